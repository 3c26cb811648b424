/*
 * Base for chart elements that own five item lists (inputs, outputs, texts, parameters and nested
 * items), plus an EN/ENO flag, a kind of call, an owning page id and a page area. Each list's
 * owner is set to the element both on construction and after deserialization, and the walk from an
 * item up to its implementation object depends on it. The pin count limits default to the current
 * list sizes, one less when EnEno is set. Pin expressions go to the code generator with an index
 * that counts inputs before outputs.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// An element of a chart. Its texts follow its pins: one text for each input, one for each
    /// output, then the element's own texts (a box: its type, then its instance).
    /// </summary>
    public abstract class CFCElement : CFCItem, ICFCElement2
    {
        [DefaultSerialization("Inputs")]
        private CFCItemList _inputs = new CFCItemList();

        [DefaultSerialization("Outputs")]
        private CFCItemList _outputs = new CFCItemList();

        [DefaultSerialization("Texts")]
        private CFCItemList _texts = new CFCItemList();

        [DefaultSerialization("Parameters")]
        private CFCItemList _parameters = new CFCItemList();

        [DefaultSerialization("Items")]
        private CFCItemList _items = new CFCItemList();

        [DefaultSerialization("EnEno")]
        private bool _bEnEno;

        [DefaultSerialization("KindOfCall")]
        private KindOfCall _kindOfCall;

        [DefaultSerialization("OwningPageId")]
        private long _lOwningPageId = -1;

        [DefaultSerialization("PageArea")]
        private PageArea _pageArea;

        protected CFCElement()
        {
            // Without an owner, the ImplementationObject walk of any pin or text stops at this
            // list and returns null, so page and pin lookups fail.
            SetOwners();
        }

        private void SetOwners()
        {
            _inputs.Owner = this;
            _outputs.Owner = this;
            _texts.Owner = this;
            _parameters.Owner = this;
            _items.Owner = this;
        }

        public override void AfterDeserialize()
        {
            // The list owners are not serialized, so they are set again here.
            SetOwners();
        }

        protected void AddText(string stText, bool bModifiable)
        {
            // Adding through the list makes it the text's owning list and raises the list's
            // ItemAdded.
            _texts.Add(new CFCText { Text = stText, Modifiable = bModifiable });
        }

        public ICFCItemList Inputs
        {
            get { return _inputs; }
        }

        public ICFCItemList Outputs
        {
            get { return _outputs; }
        }

        public ICFCItemList Texts
        {
            get { return _texts; }
        }

        public ICFCItemList Parameters
        {
            get { return _parameters; }
        }

        public ICFCItemList Items
        {
            get { return _items; }
        }

        public virtual bool HasEnEno
        {
            get { return false; }
        }

        public bool EnEno
        {
            get { return _bEnEno; }
            set { _bEnEno = value; }
        }

        public KindOfCall KindOfCall
        {
            get { return _kindOfCall; }
            set { _kindOfCall = value; }
        }

        public virtual int MinInputPinCount
        {
            // With EnEno set, one entry of the list is not counted: 3 inputs give 2. Min and max
            // are equal here, so the count is fixed unless a subclass overrides them.
            get { return _inputs.Count - (_bEnEno ? 1 : 0); }
        }

        public virtual int MaxInputPinCount
        {
            get { return _inputs.Count - (_bEnEno ? 1 : 0); }
        }

        public virtual int MinOutputPinCount
        {
            get { return _outputs.Count - (_bEnEno ? 1 : 0); }
        }

        public virtual int MaxOutputPinCount
        {
            get { return _outputs.Count - (_bEnEno ? 1 : 0); }
        }

        public long OwningPageId
        {
            get { return _lOwningPageId; }
            set { _lOwningPageId = value; }
        }

        public ICFCPage OwningPage
        {
            // A negative id means no page and skips the search; otherwise the page is looked up in
            // the chart that holds the element, and the result is null if that item is not a page.
            get { return _lOwningPageId < 0 ? null : ImplementationObject?.Find(_lOwningPageId) as ICFCPage; }
            // A null page stores -1.
            set { _lOwningPageId = value != null ? value.Id : -1; }
        }

        public PageArea PageArea
        {
            get { return _pageArea; }
            set { _pageArea = value; }
        }

        /// <summary>
        /// The expression of the pin at the given index (inputs first, then outputs): what the
        /// language model of the chart names for it.
        /// </summary>
        public virtual string GetExpression(int nIndex)
        {
            return CFCCodeGenerator.GetPinExpression(this, nIndex);
        }

        public override void Accept(ICFCItemVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
