/*
 * Each closed subclass gets its own static instance, built by Fill on the first read of Map and
 * kept afterwards. Add writes every pair into two dictionaries, so a lookup runs either way.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// A two-way table between the values of two enumerations (or other keys), filled once by
    /// the subclass's Fill and shared through Map.
    /// </summary>
    public abstract class MappingTable<TMap, TKey, TValue> where TMap : MappingTable<TMap, TKey, TValue>, new()
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory is thread-safe by default, so concurrent first reads
        /// of Map run Fill once.
        /// </summary>
        private static readonly Lazy<TMap> map = new Lazy<TMap>(() =>
        {
            var table = new TMap();
            table.Fill();
            return table;
        });

        private readonly Dictionary<TKey, TValue> keyToValue = new Dictionary<TKey, TValue>();
        private readonly Dictionary<TValue, TKey> valueToKey = new Dictionary<TValue, TKey>();

        public static TMap Map
        {
            get { return map.Value; }
        }

        protected virtual void Fill()
        {
        }

        /// <summary>
        /// Keys and values must each be unique; repeating either throws ArgumentException from
        /// Dictionary.Add.
        /// </summary>
        protected void Add(TKey key, TValue value)
        {
            keyToValue.Add(key, value);
            valueToKey.Add(value, key);
        }

        /// <summary>
        /// An unknown key or value throws KeyNotFoundException, so callers unsure of an entry check
        /// HasValueForKey or HasKeyForValue first.
        /// </summary>
        public TValue MapKeyToValue(TKey key)
        {
            return keyToValue[key];
        }

        public TKey MapValueToKey(TValue value)
        {
            return valueToKey[value];
        }

        public bool HasValueForKey(TKey key)
        {
            return keyToValue.ContainsKey(key);
        }

        public bool HasKeyForValue(TValue value)
        {
            return valueToKey.ContainsKey(value);
        }
    }
}
