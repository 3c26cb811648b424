/*
 * Wraps an untyped ArrayList in a GenericObject2 so that, as its attributes declare, the list is
 * stored under the "TraceSignals" key and copied deeply when the object is duplicated. Count, Add,
 * Remove and the indexer all pass straight through to that one list.
 */
using System.Collections;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    [TypeGuid("{3112E610-45BB-4342-8438-EDBE1280748B}")]
    [StorageVersion("3.5.9.0")]
    public class ArchivableArrayList : GenericObject2
    {
		/// <summary>
		/// Elements are held as plain objects; nothing in this class checks their type before
		/// storing them.
		/// </summary>
		[StorageVersion("3.5.9.0")]
        [DefaultSerialization("TraceSignals")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        private System.Collections.ArrayList _traceVariables;

        public ArchivableArrayList()
        {
            _traceVariables = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The setter swaps in the caller's list object itself, so later Add, Remove and indexer
        /// calls act on that list.
        /// </summary>
        public ArrayList TraceVariables
        {
            get
            {
                return _traceVariables;
            }

            set
            {
                _traceVariables = value;
            }
        }

        public int Count 
        {
            get 
            {
                return _traceVariables.Count;
            }
        }

        public void Add(object obj)
        {
            _traceVariables.Add(obj);
        }

        public void Remove(object obj)
        {
            _traceVariables.Remove(obj);
        }

        public object this[int nIndex] 
        {
            get 
            {
                return _traceVariables[nIndex];
            }

            set
            {
                _traceVariables[nIndex] = value;
            }
        }
    }
}
