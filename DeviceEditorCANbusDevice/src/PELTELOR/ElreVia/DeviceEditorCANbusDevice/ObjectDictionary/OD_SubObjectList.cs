/*
 * Wraps the sorted subindex-to-object list of one StructuredObject, which hands the same list to
 * each new wrapper, so every change made here lands directly in the parent. Adding stamps the
 * sub-object with its subindex, the parent's dictionary and the parent, then raises the
 * dictionary's added event. Removing raises the removed event and detaches the object again. The
 * wrapper also acts as its own enumerator, holding one lazily created enumerator over the list's
 * values that Reset drops and Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class OD_SubObjectList : IODSubObjectList
    {
        #region CTOR
        public OD_SubObjectList(StructuredObject ParentObject, SortedList<uint, SimpleObject> lSubObjectList)
        {
            _ParentObject = ParentObject;
            _lSubObjectList = lSubObjectList;
        }
        #endregion CTOR

        #region functions
        public ISimpleObject AddSubObject(uint uiSubindex, string stParameterName, ObjectTypes eObjectType, DataTypes eDataType, AccessTypes eAccessType)
        {
            SimpleObject obj = new SimpleObject(_ParentObject.Index, stParameterName, eObjectType, eDataType, eAccessType, _ParentObject.Owner);
            AddSubObject(uiSubindex, obj);
            return obj;
        }

        public ISimpleObject AddSubObject(uint uiSubindex, string stParameterName, ObjectTypes eObjectType, DataTypes eDataType, AccessTypes eAccessType, ObjectOwner owner)
        {
            SimpleObject obj = new SimpleObject(_ParentObject.Index, stParameterName, eObjectType, eDataType, eAccessType, owner);
            AddSubObject(uiSubindex, obj);
            return obj;
        }
        /// <summary>
        /// Subindexes 0 to 254 are accepted. The object must be a SimpleObject not yet in any list,
        /// and a subindex already present makes the sorted list's Add throw.
        /// </summary>
        public void AddSubObject(uint uiSubIndex, ISimpleObject SubObject)
        {
            if (uiSubIndex >= 255)
                throw new Exception("Invalid SubIndex!");
            if (SubObject.ParentObject != null)
                throw new Exception("Object already in a SubObjectList!");

            SimpleObject obj = SubObject as SimpleObject;

            // SubIndex is set while Parent is still null, so its setter only stores the value and
            // does not try to move a key in this list.
            obj.SubIndex = (int)uiSubIndex;

            obj.OD = _ParentObject.OD;
            _lSubObjectList.Add(uiSubIndex, obj);
            // Parent is set only after the object is in the list. From then on, with a dictionary
            // attached, SubIndex changes move its key in this list, and Index reads the parent's
            // index.
            obj.Parent = _ParentObject;
            // No event is raised when the parent has no dictionary, since obj.OD is then null.
            if (obj.OD != null)
                obj.OD.OnODObjectAdded(new ODObjectEventArgs(obj));
        }

        public void RemoveSubObject(uint uiSubIndex)
        {
            if (uiSubIndex >= 255)
                throw new Exception("Invalid SubIndex!");
            SimpleObject obj;

            // The subindex must be present: an absent key leaves obj null, and the next access to
            // it throws.
            _lSubObjectList.TryGetValue(uiSubIndex, out obj);

            _lSubObjectList.Remove(uiSubIndex);

            CANObjectDictionary od = obj.OD;
            if (od != null)
                od.OnODObjectRemoved(new ODObjectEventArgs(obj));

            // The dictionary is cleared before Index is assigned, so the Index setter only stores
            // the parent's index instead of asking a dictionary to move the object. The detached
            // object thus keeps that index and subindex 0.
            obj.OD = null;
            obj.Parent = null;
            obj.Index = _ParentObject.Index;
            obj.SubIndex = 0;
        }

        public void RemoveAll(Predicate<ISimpleObject> match)
        {
            // Collected first so the sorted list is not changed while being enumerated; each one
            // is then removed through RemoveSubObject.
            List<SimpleObject> subObjectsToRemove = _lSubObjectList.Values.Where(obj => match(obj)).ToList();

            foreach (SimpleObject obj in subObjectsToRemove)
            {
                RemoveSubObject((uint)obj.SubIndex);
            }
        }

        /// <summary>
        /// Evaluated lazily over the live list, so later additions or removals show up when it is
        /// enumerated.
        /// </summary>
        public IEnumerable<ISimpleObject> Where(Func<ISimpleObject, bool> predicate)
        {
            return _lSubObjectList.Values.Where(predicate);
        }

        internal void ChangeSubObjectIndex(SimpleObject obj, byte byNewSubIndex)
        {
            // Called from SimpleObject.SubIndex before its field changes, so obj.SubIndex still
            // gives the old key. The new key must be free, or Add throws after the old entry is
            // already gone.
            _lSubObjectList.Remove((uint)obj.SubIndex);
            _lSubObjectList.Add((uint)byNewSubIndex, obj);
        }

        public ISimpleObject GetSubObject(uint uiSubIndex)
        {
            SimpleObject obj = null;

            _lSubObjectList.TryGetValue(uiSubIndex, out obj);
            return obj;
        }

        #endregion

        #region IEnumerable<ISimpleObject> Members

        public ISimpleObject Current
        {
            get { return CurrentEnumerator.Current; }
        }

        public void Dispose()
        {
            if (_enumerator != null)
                _enumerator.Dispose();
            _enumerator = null;
        }

        /// <summary>
        /// Created on first use by Current or MoveNext and kept until Reset or Dispose clears it.
        /// </summary>
        private IEnumerator<ISimpleObject> CurrentEnumerator
        {
            get
            {
                if (_enumerator == null)
                    _enumerator = GetEnumerator();
                return _enumerator;
            }
        }

        #endregion

        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get { return CurrentEnumerator.Current; }
        }

        public bool MoveNext()
        {
            return CurrentEnumerator.MoveNext();
        }

        public void Reset()
        {
            // Only drops the enumerator, so the next MoveNext starts again from the lowest
            // subindex.
            _enumerator = null;
        }

        #endregion


        #region IEnumerable<ISimpleObject> Members

        public IEnumerator<ISimpleObject> GetEnumerator()
        {
            return _lSubObjectList.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable<ISimpleObject> Members


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _lSubObjectList.Values.GetEnumerator();

        }

        #endregion

        public void Clear()
        {
            // Count is read once because each removal shrinks the list. Each pass removes the
            // lowest remaining subindex.
            int nCount = Count;
            for (int i = 0; i < nCount; i++)
            {
                RemoveSubObject(_lSubObjectList.Keys[0]);
            }

        }
        public bool Contains(uint uiSubIndex)
        {
            return _lSubObjectList.ContainsKey(uiSubIndex);
        }
        public int Count
        {
            get { return _lSubObjectList.Count; }
        }

        public ISimpleObject this[uint uiSubIndex]
        {
            // Unlike GetSubObject, which returns null, an absent subindex throws from the sorted
            // list.
            get { return this._lSubObjectList[uiSubIndex]; }
        }

        public int HighestSubIndex
        {
            get
            {
                // Gives -1 when empty. Otherwise it gives the last key, which is the largest
                // because the list is sorted, so keys 0, 1 and 5 give 5.
                int iHighestSubIndex = -1;
                if (_lSubObjectList.Keys.Count > 0)
                    iHighestSubIndex = (int)_lSubObjectList.Keys[_lSubObjectList.Keys.Count - 1];
                return iHighestSubIndex;
            }
        }

        public LList<uint> Gaps
        {
            get
            {
                LList<uint> gaps = new LList<uint>();
                // An empty list yields no gaps at all. Otherwise every number 0 to 254 not in use
                // is listed, so keys 0 and 2 give 1 and 3 to 254.
                if (_lSubObjectList.Keys.Count > 0)
                {
                    for (uint i = 0; i < 255; i++)
                        if (!_lSubObjectList.Keys.Contains(i))
                            gaps.Add(i);
                }
                return gaps;
            }
        }

        StructuredObject _ParentObject = null;
        SortedList<uint, SimpleObject> _lSubObjectList;
        IEnumerator<ISimpleObject> _enumerator = null;
    }
}
