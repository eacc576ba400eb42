using System.Collections.Generic;

namespace DaltaNix.Helpers
{
    public static class KeyValuePairListExtensions
    {
        /// <summary>Adds a key and value to a list of pairs, as a dictionary would, but keeps repeats and order.</summary>
        public static void Add<TKey, TValue>(this List<KeyValuePair<TKey, TValue>> list, TKey key, TValue value)
        {
            list.Add(new KeyValuePair<TKey, TValue>(key, value));
        }
    }
}
