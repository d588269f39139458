// Stand-in for Prism's ParametersBase.
using System.Collections;
using System.Collections.Generic;

namespace Prism.Common
{
    /// <summary>
    /// Named values handed from one page to the next.
    /// </summary>
    public abstract class ParametersBase : IEnumerable<KeyValuePair<string, object>>
    {
        readonly Dictionary<string, object> _entries = new Dictionary<string, object>();

        public void Add(string key, object value)
        {
            _entries.Add(key, value);
        }

        public bool ContainsKey(string key)
        {
            return _entries.ContainsKey(key);
        }

        /// <summary>
        /// The value under key, or default(T) when there is none.
        /// </summary>
        public T GetValue<T>(string key)
        {
            return _entries.TryGetValue(key, out object value) ? (T)value : default(T);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
