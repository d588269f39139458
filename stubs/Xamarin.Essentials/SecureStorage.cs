// Stand-in for Xamarin.Essentials' SecureStorage: the values are kept in a JSON file in the
// LocalApplicationData folder, across runs. The file is not encrypted (the device's keystore does
// that).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object _fileLock = new object();

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "secure-storage.json");

        /// <summary>
        /// null when nothing is stored under the key.
        /// </summary>
        public static Task<string> GetAsync(string key)
        {
            lock (_fileLock)
            {
                Read(FilePath).TryGetValue(key, out string value);
                return Task.FromResult(value);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (_fileLock)
            {
                string path = FilePath;
                Dictionary<string, string> values = Read(path);
                values[key] = value;
                File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
                return Task.CompletedTask;
            }
        }

        public static void Remove(string key)
        {
            lock (_fileLock)
            {
                string path = FilePath;
                Dictionary<string, string> values = Read(path);
                values.Remove(key);
                File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
            }
        }

        /// <summary>
        /// Callers take the path once, so a write from another thread stays in the folder it
        /// started in when the LocalApplicationData folder changes meanwhile.
        /// </summary>
        static Dictionary<string, string> Read(string path)
        {
            return File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }
    }
}
