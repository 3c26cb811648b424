// Stand-in for the IDE platform: a dictionary of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>Adds or replaces each entry of the other.</summary>
        public void AddRange(IDictionary<TKey, TValue> other)
        {
            foreach (KeyValuePair<TKey, TValue> entry in other)
                this[entry.Key] = entry.Value;
        }

        public LDictionary()
        {
        }

        public LDictionary(IEqualityComparer<TKey> comparer)
            : base(comparer)
        {
        }

        public LDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        /// <summary>Moves the value of the old key to the new key.</summary>
        public void ChangeKey(TKey oldKey, TKey newKey)
        {
            TValue value = this[oldKey];
            Remove(oldKey);
            Add(newKey, value);
        }
    }
}
