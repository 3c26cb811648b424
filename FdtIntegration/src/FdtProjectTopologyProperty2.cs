/*
 * Stores topology engineering data as one persistable dictionary from composite string keys to
 * byte arrays. It exposes that dictionary both through ProjectTopologyDictionary and through the
 * non-generic IDictionary members. Keys take the form "<top-level object>.<device object>.<DTM
 * ID>", the same form the topology record builds when reading and writing. The IDictionary members
 * accept only string keys and byte-array values and quietly skip other types.
 * ProjectTopologyDictionary hands out the live dictionary, so changes made through it go straight
 * into the stored state.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Objects;
     
    [TypeGuid("{394A3E1B-743F-4F4B-9CD2-1C9DA62BE63A}"), StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
    public class FdtProjectTopologyProperty2: GenericObject2, IDictionary, IObjectProperty
    {
        /// <summary>
        /// The only state, serialized as "ProjectTopologyDictionary" and created empty, so a new
        /// instance starts with no entries.
        /// </summary>
        [DefaultSerialization("ProjectTopologyDictionary"), DefaultDuplication(DuplicationMethod.Copy), 
        StorageVersion(FdtConstants.Version_3_5_SP7_Patch_0)]
        Dictionary<string, byte[]> _dictProjectTopology = new Dictionary<string, byte[]>();

        public FdtProjectTopologyProperty2()
            : base()
        {

        }

        /// <summary>
        /// Example: arguments "P", "O", "D" and bytes B give the single entry "P.O.D" → B; a null
        /// argument concatenates as empty, giving for instance "P..D".
        /// </summary>
        public FdtProjectTopologyProperty2(string stTopLevelObjectGuid, string stDeviceObjectGuid, string stDtmID, byte[] engineeringData) : base()
        {
            _dictProjectTopology.Add(stTopLevelObjectGuid + "." + stDeviceObjectGuid + "." + stDtmID, engineeringData);
        }

        #region IDictionary Member
        public Dictionary<string, byte[]> ProjectTopologyDictionary
        {
            get
            {
                return _dictProjectTopology;
            }
        }

        #endregion

        #region IDictionary Member

        /// <summary>
        /// Does nothing for a non-string key or a non-byte[] value; a string key that is already
        /// present throws from Dictionary.Add.
        /// </summary>
        public void Add(object key, object value)
        {
            if (key is string && value is byte[])
                _dictProjectTopology.Add((string)key, (byte[])value);
        }

        public void Clear()
        {
            _dictProjectTopology.Clear();
        }

        public bool Contains(object key)
        {
            return (key is string && _dictProjectTopology.ContainsKey((string)key));
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return new ProjectTopologyEnumerator(_dictProjectTopology);
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public ICollection Keys
        {
            get { return _dictProjectTopology.Keys; }
        }

        /// <summary>
        /// Non-string or absent keys are ignored, so removing the same key twice is harmless.
        /// </summary>
        public void Remove(object key)
        {
            if (key is string && _dictProjectTopology.ContainsKey((string)key))
                _dictProjectTopology.Remove((string)key);
        }

        public ICollection Values
        {
            get { return _dictProjectTopology.Values; }
        }

        /// <summary>
        /// Linear scan. Returns the stored byte array, or null when the key
        /// is absent or not a string.
        /// </summary>
        public object this[object key]
        {
            get
            {
                if (key is string)
                {
                    foreach (DictionaryEntry de in (IDictionary)_dictProjectTopology)
                    {
                        if ((string)de.Key == (string)key)
                            return de.Value;
                    }
                }

                return null;
            }
            // Adds only: a key that already exists keeps its old value and the assignment is
            // dropped. Non-string keys are ignored, and a value that is not a byte array fails at
            // the cast.
            set
            { 
                if (key is string)
                {
                    // do only add if it contains a not already contained key
                    if (_dictProjectTopology.ContainsKey((string)key))
                        return;

                    _dictProjectTopology.Add((string)key, (byte[])value);
                }
            }
        }

        #endregion

        #region ICollection Member

        /// <summary>
        /// Writes one boxed DictionaryEntry per entry into consecutive slots from index upward, so
        /// array needs Count free slots from there; an element type that cannot hold
        /// DictionaryEntry makes SetValue throw.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            foreach (DictionaryEntry de in (IDictionary)_dictProjectTopology)
            {
                array.SetValue(de, index++);
            }
        }

        public int Count
        {
            get { return _dictProjectTopology.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        #endregion

        #region IEnumerable Member

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new ProjectTopologyEnumerator(_dictProjectTopology);
        }

        #endregion
    }

    /// <summary>
    /// Wraps the enumerator of a generic string-to-bytes dictionary; MoveNext, Reset and Current
    /// pass straight through to it.
    /// </summary>
    internal class FdtProjectTopologyEnumerator2 : IDictionaryEnumerator
    {
        IEnumerator _enumerator;

        internal FdtProjectTopologyEnumerator2(IDictionary<string, byte[]> dict)
        {
            _enumerator = dict.GetEnumerator();
        }

        #region IDictionaryEnumerator Member

        public DictionaryEntry Entry
        {
            get
            {
                return (DictionaryEntry)this.Current;
            }
        }

        public object Key
        {
            get
            {
                return ((DictionaryEntry)this.Current).Key;
            }
        }

        public object Value
        {
            get
            {
                return ((DictionaryEntry)this.Current).Value;
            }
        }

        #endregion

        #region IEnumerator Member

        public object Current
        {
            get { return _enumerator.Current; }
        }

        public bool MoveNext()
        {
            return _enumerator.MoveNext();
        }

        public void Reset()
        {
            _enumerator.Reset();
        }

        #endregion
    }
}
