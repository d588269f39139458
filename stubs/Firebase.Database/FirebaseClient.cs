// Stand-in for FirebaseDatabase.net's client and the Realtime Database server behind it: the
// database is one JSON tree in a file, which the environment variable FIREBASE_DATABASE_FILE names
// (by default a file in the LocalApplicationData folder). A file that doesn't exist yet starts as
// a copy of sample-database.json, shipped beside this assembly. The base URL names no server here
// and is never contacted.
using System;
using System.IO;
using System.Threading.Tasks;
using Firebase.Database.Query;
using Newtonsoft.Json.Linq;

namespace Firebase.Database
{
    public class FirebaseOptions
    {
        public Func<Task<string>> AuthTokenAsyncFactory { get; set; }
    }

    public class FirebaseClient
    {
        internal static readonly object FileLock = new object();

        public FirebaseClient(string baseUrl, FirebaseOptions options)
        {
        }

        public ChildQuery Child(string name)
        {
            return new ChildQuery(name);
        }

        static string FilePath =>
            Environment.GetEnvironmentVariable("FIREBASE_DATABASE_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "firebase-database.json");

        internal static JObject Read()
        {
            string path = FilePath;
            if (!File.Exists(path))
            {
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FirebaseClient).Assembly.Location), "sample-database.json"), path);
            }
            return JObject.Parse(File.ReadAllText(path));
        }

        internal static void Write(JObject root)
        {
            File.WriteAllText(FilePath, root.ToString());
        }
    }
}
