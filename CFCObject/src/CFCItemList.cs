/*
 * An ordered, serialized list of chart items that keeps each item's OwningList pointing at the
 * list that holds it. Inserting and removing raise ItemAdded and ItemRemoved, and a removal from a
 * list owned by an item is also reported to the chart through OnItemRemoved. Items are matched
 * first by reference and then by id, so a copy with the same id counts as the same item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// An ordered list of chart items. Adding an item makes this list its owning list; the owner
    /// (an item or the implementation object) is set by whoever holds the list.
    /// </summary>
    public class CFCItemList : GenericObject2, ICFCItemList
    {
        [DefaultSerialization("Items")]
        private List<ICFCItem> _items = new List<ICFCItem>();

        /// <summary>
        /// Not serialized; the holder sets it after construction and again after deserialization.
        /// </summary>
        private object _owner;

        public CFCItemList()
        {
        }

        public CFCItemList(object owner)
        {
            _owner = owner;
        }

        public object Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public ICFCItem this[int index]
        {
            get { return _items[index]; }
            set
            {
                // Replacing detaches the old item but raises no added or removed event.
                ICFCItem old = _items[index];
                if (old != null)
                    old.OwningList = null;
                _items[index] = value;
                if (value != null)
                    value.OwningList = this;
            }
        }

        public bool Contains(ICFCItem item)
        {
            return _items.Contains(item);
        }

        public bool Contains(long id)
        {
            return IndexOf(id) >= 0;
        }

        public int IndexOf(ICFCItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            int index = _items.IndexOf(item);
            // Falls back to the id so that another object with the same id is found.
            return index >= 0 ? index : IndexOf(item.Id);
        }

        public int IndexOf(long id)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].Id == id)
                    return i;
            }
            return -1;
        }

        public int Add(ICFCItem item)
        {
            Insert(_items.Count, item);
            // The index of the item just appended.
            return _items.Count - 1;
        }

        public void Insert(int nIndex, ICFCItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            _items.Insert(nIndex, item);
            item.OwningList = this;
            // Raised only after the item is in the list and owned by it.
            ItemAdded?.Invoke(this, new CFCItemEventArgs(item));
        }

        /// <summary>Removes the item, or the item of its id (a copy of the chart holds other objects of the same ids).</summary>
        public void Remove(ICFCItem item)
        {
            int index = item == null ? -1 : IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
        }

        public void Remove(long nId)
        {
            int index = IndexOf(nId);
            if (index >= 0)
                RemoveAt(index);
        }

        public void RemoveAt(int nIndex)
        {
            ICFCItem item = _items[nIndex];
            _items.RemoveAt(nIndex);
            // Cleared only if the item still points here, so an item already moved to another list
            // keeps that list.
            if (item.OwningList == this)
                item.OwningList = null;
            ItemRemoved?.Invoke(this, new CFCItemEventArgs(item));
            ((_owner as CFCItem)?.ImplementationObject as CFCImplementationObject)?.OnItemRemoved(item);
        }

        public void Clear()
        {
            // Removes from the end, one removal event per item.
            while (_items.Count > 0)
                RemoveAt(_items.Count - 1);
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_items).CopyTo(array, index);
        }

        public event CFCItemEventHandler ItemAdded;

        public event CFCItemEventHandler ItemRemoved;

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>Gives the items back their owning list after the list was read or cloned.</summary>
        public override void AfterDeserialize()
        {
            foreach (ICFCItem item in _items)
                item.OwningList = this;
        }
    }
}
