// Stand-in for the IDE platform: converts between a dictionary and the hashtable that archives store it as (null stays null).
using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class DictionaryHashtableConverter<TKey, TValue>
    {
        public static DictionaryHashtableConverter<TKey, TValue> Singleton { get; } = new DictionaryHashtableConverter<TKey, TValue>();

        public Dictionary<TKey, TValue> this[Hashtable table, IEqualityComparer<TKey> comparer]
        {
            get
            {
                if (table == null)
                    return null;
                Dictionary<TKey, TValue> dict = new Dictionary<TKey, TValue>(comparer);
                foreach (DictionaryEntry entry in table)
                    dict[(TKey)entry.Key] = (TValue)entry.Value;
                return dict;
            }
        }

        public Hashtable this[Dictionary<TKey, TValue> dict]
        {
            get
            {
                if (dict == null)
                    return null;
                Hashtable table = new Hashtable();
                foreach (KeyValuePair<TKey, TValue> entry in dict)
                    table[entry.Key] = entry.Value;
                return table;
            }
        }
    }
}
