/*
 * Base for every chart item, with a serialized id, bounds and element group, and an owning list
 * that is not serialized. The owning list links the item into a tree: following OwningList.Owner
 * up through items reaches the implementation object, and that is how items look up pins and pages
 * by id. Compare flags and the generated statement strings are plain settable properties with no
 * logic of their own.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// The base of all chart items: id, bounds in grid units, owning list, element group, the
    /// statements generated for the item and its compare state.
    /// </summary>
    public abstract class CFCItem : GenericObject2, ICFCItem5, ICFCModification
    {
        [DefaultSerialization("Id")]
        private long _lId = -1;

        [DefaultSerialization("X")]
        private int _nX;

        [DefaultSerialization("Y")]
        private int _nY;

        [DefaultSerialization("Width")]
        private int _nWidth;

        [DefaultSerialization("Height")]
        private int _nHeight;

        [DefaultSerialization("ElementGroupId")]
        private Guid? _elementGroupId;

        /// <summary>
        /// Not serialized; CFCItemList.AfterDeserialize sets it again.
        /// </summary>
        private ICFCItemList _owningList;

        public long Id
        {
            get { return _lId; }
            set { _lId = value; }
        }

        public virtual Rectangle Bounds
        {
            // Rebuilt on each get; Rectangle is a value type, so changing the returned value does
            // not move the item.
            get { return new Rectangle(_nX, _nY, _nWidth, _nHeight); }
            set
            {
                _nX = value.X;
                _nY = value.Y;
                _nWidth = value.Width;
                _nHeight = value.Height;
            }
        }

        public ICFCItemList OwningList
        {
            get { return _owningList; }
            set { _owningList = value; }
        }

        public virtual IInputAssistantCategory[] InputAssistantCategories
        {
            get { return null; }
        }

        public string StatementsNoErrors { get; set; }

        public string FullStatementsNotImplicit { get; set; }

        public virtual bool HasExecutionOrder
        {
            get { return false; }
        }

        public Guid? ElementGroupId
        {
            get { return _elementGroupId; }
            set { _elementGroupId = value; }
        }

        public bool IsPartOfAGroup
        {
            get { return _elementGroupId.HasValue; }
        }

        public abstract void Accept(ICFCItemVisitor visitor);

        /// <summary>The implementation object that holds the item, found through the owning lists.</summary>
        public ICFCImplementationObject ImplementationObject
        {
            get
            {
                object owner = _owningList?.Owner;
                // For a pin of a top-level element, the pin's list is owned by the element, and
                // the element's list by the chart, so one step of the loop reaches it. A break in
                // the chain gives null.
                while (owner is ICFCItem)
                    owner = ((ICFCItem)owner).OwningList?.Owner;
                return owner as ICFCImplementationObject;
            }
        }

        #region ICFCModification

        public bool Added { get; set; }

        public bool Deleted { get; set; }

        public bool DeletedBefore { get; set; }

        public bool DeletedAfter { get; set; }

        public bool Changed { get; set; }

        public bool Accepted { get; set; }

        public bool IsModified
        {
            // Accepted does not count as a modification.
            get { return Added || Deleted || DeletedBefore || DeletedAfter || Changed; }
        }

        #endregion

        /// <summary>A deep copy without owning list; the compare state is not copied.</summary>
        public override object Clone()
        {
            CFCItem clone = (CFCItem)base.Clone();
            // The clone is in no list until it is added, so until then it has no implementation
            // object.
            clone._owningList = null;
            return clone;
        }
    }
}
