/*
 * Holds a chart's top-level items, its routing path table and its canvas settings, and is the root
 * where item lookups and ImplementationObject walks end. It relays its item list's events as its
 * own ItemAdded and ItemRemoved, and removals inside elements reach it through OnItemRemoved. Find
 * searches depth-first through the lists of elements and through the name and description of
 * pages. Declarations and statements come from a code generator created for each call, and the
 * statements are wrapped in a text document for the language model.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// The CFC body of a POU, action, method, property accessor or transition: its items, the
    /// routed paths of its connections and its working sheet. The order of the items that take
    /// part in the execution order is their execution order.
    /// </summary>
    [TypeGuid("{32D3375E-C010-41e2-9E43-B2FBF4F2B374}")]
    public class CFCImplementationObject : GenericObject2, ICFCImplementationObject2, ICFCRoutingImplementationObject, ICloneable, ILanguageModelProvider
    {
        [DefaultSerialization("Items")]
        private CFCItemList _items = new CFCItemList();

        [DefaultSerialization("RoutingPaths")]
        private ICFCConnectionPathTable _routingPaths = new CFCConnectionPathTable();

        [DefaultSerialization("AutoSizeCanvas")]
        private bool _bAutoSizeCanvas = true;

        [DefaultSerialization("CanvasWidth")]
        private int _nCanvasWidth;

        [DefaultSerialization("CanvasHeight")]
        private int _nCanvasHeight;

        public CFCImplementationObject()
        {
            // Wires the list to this object; neither the owner nor the handlers are serialized, so
            // AfterDeserialize repeats this.
            Connect();
        }

        private void Connect()
        {
            _items.Owner = this;
            // Raised again with this object as sender, so listeners see the chart rather than the
            // list.
            _items.ItemAdded += (sender, e) => ItemAdded?.Invoke(this, e);
            _items.ItemRemoved += (sender, e) => ItemRemoved?.Invoke(this, e);
        }

        public override void AfterDeserialize()
        {
            Connect();
        }

        public IObject OwnerObject { get; set; }

        /// <summary>A body is renamed with its POU.</summary>
        public override bool CanRename
        {
            get { return false; }
        }

        /// <summary>What the language model (a build) reads of the chart: its statements as ST text.</summary>
        public ITextDocument[] GetSourceDocuments()
        {
            // A new document is built from freshly generated statements on every call, so it
            // reflects the chart as it is now.
            return new ITextDocument[] { new TextDocument.TextDocument(new UniqueIdGenerator(), GetImplementationSnippet()) };
        }

        public ICFCItemList Items
        {
            get { return _items; }
        }

        public ICFCConnectionPathTable RoutingPaths
        {
            get { return _routingPaths; }
            // Null is replaced by an empty table, so RoutingPaths is never null after a set.
            set { _routingPaths = value ?? new CFCConnectionPathTable(); }
        }

        public bool AutoSizeCanvas
        {
            get { return _bAutoSizeCanvas; }
            set { _bAutoSizeCanvas = value; }
        }

        public Size CanvasSize
        {
            get { return new Size(_nCanvasWidth, _nCanvasHeight); }
            set
            {
                _nCanvasWidth = value.Width;
                _nCanvasHeight = value.Height;
            }
        }

        public ICFCItem Find(long id)
        {
            return Find(_items, id);
        }

        /// <summary>
        /// Depth-first in list order: each item, then its lists, before the next item; the first
        /// match wins.
        /// </summary>
        private static ICFCItem Find(ICFCItemList list, long id)
        {
            if (list == null)
                return null;
            foreach (ICFCItem item in list)
            {
                if (item.Id == id)
                    return item;
                ICFCItem found = null;
                if (item is ICFCElement)
                {
                    ICFCElement element = (ICFCElement)item;
                    // Within an element the search order is inputs, outputs, texts, parameters,
                    // then nested items.
                    found = Find(element.Inputs, id) ?? Find(element.Outputs, id) ?? Find(element.Texts, id)
                        ?? Find(element.Parameters, id) ?? Find(element.Items, id);
                }
                else if (item is ICFCPage)
                {
                    ICFCPage page = (ICFCPage)item;
                    // Only a page's name and description are checked, not anything inside them.
                    if (page.Name != null && page.Name.Id == id)
                        found = page.Name;
                    else if (page.Description != null && page.Description.Id == id)
                        found = page.Description;
                }
                if (found != null)
                    return found;
            }
            return null;
        }

        public int GetExecutionOrder(ICFCItem item)
        {
            // Items without an execution order get -1.
            if (!(item is ICFCItem4) || !((ICFCItem4)item).HasExecutionOrder)
                return -1;
            // Counts only the earlier items that have an execution order: for A (none), then B and
            // C (both ordered), B gets 0 and C gets 1.
            int nOrder = 0;
            foreach (ICFCItem other in _items)
            {
                // Matching by id as well lets a copy of an item with the same id find its place.
                if (other == item || other.Id == item.Id)
                    return nOrder;
                if (other is ICFCItem4 && ((ICFCItem4)other).HasExecutionOrder)
                    nOrder++;
            }
            // Only top-level items are counted, so a nested item also gets -1.
            return -1;
        }

        public void Accept(ICFCItemVisitor visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");
            visitor.Visit((ICFCImplementationObject)this);
        }

        /// <summary>The text of the item whose id is the position (an element's first text); its length is the text's.</summary>
        public string GetContentString(ref long position, ref int length, bool word)
        {
            // The position is an item id; a missing item, or one with no text, gives an empty
            // string and length 0. The position itself is not changed.
            ICFCItem item = Find(position);
            ICFCText text = item as ICFCText ?? (item is ICFCElement && ((ICFCElement)item).Texts.Count > 0 ? ((ICFCElement)item).Texts[0] as ICFCText : null);
            string content = text != null ? text.Text : string.Empty;
            length = content.Length;
            return content;
        }

        public string GetPositionText(long position)
        {
            ICFCItem item = Find(position);
            if (item == null)
                return string.Empty;
            int nOrder = GetExecutionOrder(item);
            // An item with id 12 that is the third ordered item gives "Element 12 (execution order
            // 2)".
            return nOrder >= 0 ? string.Format("Element {0} (execution order {1})", item.Id, nOrder) : string.Format("Element {0}", item.Id);
        }

        public string GetDeclarationSnippet()
        {
            return new CFCCodeGenerator(this).GetDeclarations();
        }

        public string GetImplementationSnippet()
        {
            return new CFCCodeGenerator(this).GetStatements();
        }

        public event CFCItemEventHandler ItemAdded;

        public event CFCItemEventHandler ItemRemoved;

        /// <summary>Reports an item removed from a list of an element (a pin, a text) as removed from the chart.</summary>
        internal void OnItemRemoved(ICFCItem item)
        {
            ItemRemoved?.Invoke(this, new CFCItemEventArgs(item));
        }

        public event CFCItemChangedEventHandler ItemChanged;

        public override object Clone()
        {
            CFCImplementationObject clone = (CFCImplementationObject)base.Clone();
            // The clone refers to the same owner object as this one.
            clone.OwnerObject = OwnerObject;
            return clone;
        }
    }
}
