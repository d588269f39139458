// Stand-in for FirebaseDatabase.net's child queries, run against the JSON file of FirebaseClient.
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Firebase.Database.Query
{
    /// <summary>
    /// A path in the database tree, such as ResultContents/Letter Means/A.
    /// </summary>
    public class ChildQuery
    {
        const string PushChars = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";
        static readonly Random _random = new Random();
        readonly string[] _path;

        internal ChildQuery(params string[] path)
        {
            _path = path;
        }

        public ChildQuery Child(string name)
        {
            var path = new string[_path.Length + 1];
            _path.CopyTo(path, 0);
            path[_path.Length] = name;
            return new ChildQuery(path);
        }

        /// <summary>
        /// The node at the path, or default(T) where there is none, as the server answers null.
        /// </summary>
        public Task<T> OnceSingleAsync<T>()
        {
            lock (FirebaseClient.FileLock)
            {
                JToken node = FirebaseClient.Read();
                foreach (string name in _path)
                {
                    node = (node as JObject)?[name];
                }
                return Task.FromResult(node == null || node.Type == JTokenType.Null ? default(T) : node.ToObject<T>());
            }
        }

        /// <summary>
        /// Stores the object under a new key that sorts by time, below the path.
        /// </summary>
        public Task PostAsync(object obj, bool generateKeyOffline)
        {
            lock (FirebaseClient.FileLock)
            {
                JObject root = FirebaseClient.Read();
                JObject node = root;
                foreach (string name in _path)
                {
                    if (!(node[name] is JObject child))
                    {
                        child = new JObject();
                        node[name] = child;
                    }
                    node = child;
                }
                node[NewKey()] = JToken.FromObject(obj);
                FirebaseClient.Write(root);
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Eight characters of the time in milliseconds, in an alphabet that sorts as text, then
        /// twelve random ones.
        /// </summary>
        static string NewKey()
        {
            var key = new char[20];
            long time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            for (int i = 7; i >= 0; i--)
            {
                key[i] = PushChars[(int)(time % 64)];
                time /= 64;
            }
            for (int i = 8; i < 20; i++)
            {
                key[i] = PushChars[_random.Next(64)];
            }
            return new string(key);
        }
    }
}
