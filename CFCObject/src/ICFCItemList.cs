using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An ordered list of items with the item or object that owns it.</summary>
    public interface ICFCItemList : IEnumerable
    {
        object Owner { get; set; }

        int Count { get; }

        ICFCItem this[int index] { get; set; }

        bool Contains(ICFCItem item);

        bool Contains(long id);

        /// <summary>The index of the item with the id of the given item, or -1.</summary>
        int IndexOf(ICFCItem item);

        /// <summary>The index of the item with the given id, or -1.</summary>
        int IndexOf(long id);

        int Add(ICFCItem item);

        void Insert(int nIndex, ICFCItem item);

        void Remove(ICFCItem item);

        void Remove(long nId);

        void RemoveAt(int nIndex);

        void Clear();

        void CopyTo(Array array, int index);

        event CFCItemEventHandler ItemAdded;

        event CFCItemEventHandler ItemRemoved;
    }
}
