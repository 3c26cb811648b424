/*
 * Implements a table element on top of ScrollListElement, where each column is a
 * TableColumnControl in Columns.Children and most overridden hooks forward to one column, to
 * LayoutBuffer, or to the DataBinding and EventBinding helpers. Construction runs Activate, which
 * runs __init and resets every own field to its default. Configuration arrives as a Hashtable
 * keyed by boxed Int64 ids. CreateMultipleUsageInstances and CreateAnimationInstances are meant to
 * run before SetValuesGeneric, so that writes land in private instances rather than in shared
 * defaults. __getDeepCopy builds a fresh element and fills it through __MOVE, which deep-copies
 * record fields but shares plain references. HandleInput passes events to the base first and turns
 * an unhandled dialog-closed event into a cell call on CallHandler.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// Table element over a scroll list: columns of cells with header, footer and scroll bar;
	/// settings arrive through SetValuesGeneric keyed by numeric ids.
	/// </summary>
	public class TableVisualElement : ScrollListElement, IElementArrayProvider, IActivatable, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess, PELTELOR.ElreVia.VisuGenerated.IDynamicArrayElementGetterProvider
	{
		/// <summary>
		/// Two-slot array filled by GetChildElements. __MOVE copies entries into it, so the array
		/// instance made in __init stays for the life of the element.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ChildElements;
		/// <summary>
		/// Holds the Children array of columns and the Level count. Per-column overrides index
		/// Children directly with no range check, so a column outside the array throws from the
		/// array access itself.
		/// </summary>
		public ElementList Columns;
		/// <summary>
		/// Returned by HasScrollBar. It therefore decides whether IsHovered and HasPendingEdit
		/// consult LayoutBuffer and whether NewBoundsCopy subtracts the scroll offset from the
		/// width.
		/// </summary>
		public Boolean HeaderVisible;
		/// <summary>
		/// Returned by HasSelection; within this class only SetValuesGeneric and __MOVE write it.
		/// </summary>
		public Boolean FooterVisible;
		/// <summary>
		/// Returned by GetZeroOffset. Configured through an Int16 key, so values outside
		/// -32768..32767 are dropped.
		/// </summary>
		public Int16 MaxRows;
		/// <summary>
		/// __init does not assign HeaderText or FooterText. They stay null until a key sets them,
		/// and a later Activate leaves whatever they hold.
		/// </summary>
		public Char[] HeaderText;
		public Char[] FooterText;
		/// <summary>
		/// A private instance made in __init, so its Caption and Hint can be written without first
		/// creating an instance.
		/// </summary>
		public visuelembase.ElementTexts LabelElement;
		/// <summary>
		/// Returned by GetOwnerLink. Font and style keys write into it, so it must be replaced by
		/// CreateMultipleUsageInstances before any of those writes.
		/// </summary>
		public TextStyle Geometry;
		/// <summary>
		/// Returned by GetCaptionElement. SetStaticState treats its presence as one of the six
		/// optional groups.
		/// </summary>
		public DynamicTexts CaptionElement;
		/// <summary>
		/// Returned by GetItemElement, which may therefore hand out null.
		/// </summary>
		public RecordSlot ItemElement;
		/// <summary>
		/// Most methods that write through it first call SetClientData(Data), so each write goes to
		/// this element's current client data.
		/// </summary>
		public OnlineVariableControl DataBinding;
		/// <summary>
		/// Edge polling (PollFirstEdge…PollSixthEdge) and the matching Clear calls go through this
		/// binding. The clears also set client data to Data first.
		/// </summary>
		public VisuBoolOnlineBinding EventBinding;
		/// <summary>
		/// Row, cursor, style and paint operations that are not tied to one column go to this
		/// buffer.
		/// </summary>
		public ItemListElement LayoutBuffer;
		/// <summary>
		/// Replaced outright by its key, but copied in place by __MOVE.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Label;
		
		/// <summary>
		/// Set only by SetErrorState. __init does not reset it, so it survives Activate.
		/// </summary>
		protected Int64 ErrorCode = 0;
		/// <summary>
		/// Set only by SetErrorText; like ErrorCode, it survives Activate.
		/// </summary>
		protected String ErrorText = "???";
        /// <summary>
        /// Stores the code as given, with no range check.
        /// </summary>
        public void SetErrorState(Int64 dwError)
        {
	      this.ErrorCode = dwError;
        }
        /// <summary>
        /// Stores the text as given; a null argument is stored as null.
        /// </summary>
        public void SetErrorText(String stError)
        {
         this.ErrorText = stError;
        }

        /// <summary>
        /// The constructor calls Activate, which runs __init, so every field has its default before
        /// the first property set arrives.
        /// </summary>
        public TableVisualElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			// The cast throws InvalidCastException if the context is not a __GlobalContext, so an
			// element can only be built with that context type.
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			// Runs after the base constructor has finished, so base fields already exist when
			// __init calls base.__init.
			this.Activate(false, false, GlobalContext);
		}

        /// <summary>
        /// Resets all own fields to defaults; Activate runs it again, so anything set before
        /// activation is overwritten.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Runs first so base-class defaults are in place before this class sets its own. The
            // base record fields that __MOVE later deep-copies come from here.
            base.__init(GlobalContext);
			// Needed below to reach the shared default instances assigned to Geometry and
			// CaptionElement.
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
            // Creates ChildElements with two slots, the most GetChildElements can fill (end column
            // and content element).
            this.ChildElements = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_40(new Int32[1] {(Int32)2},GlobalContext);
            // A new list per element. HasElements later checks its Children against NullObject,
            // and its Level against zero.
            Columns = new ElementList(GlobalContext);
            // Both flags start false, so HasScrollBar and HasSelection report false until the
            // matching keys arrive.
            HeaderVisible = false;
            FooterVisible = false;
            // Default of 40 is the value GetZeroOffset returns until a configured value replaces
            // it.
            MaxRows = 40;
            // Unlike Geometry, LabelElement gets its own instance at once, so its keys need no
            // prior instance-creation step.
            LabelElement = new visuelembase.ElementTexts(GlobalContext);
            // Geometry and CaptionElement start as shared default instances;
            // CreateMultipleUsageInstances and CreateAnimationInstances replace them before
            // element-specific values are written, so the shared defaults are not changed.
            Geometry = ctx.Visuelembase.Commands.Texts;
            CaptionElement = ctx.Visuelembase.Commands.Resources;
            // ItemElement stays null until CreateAnimationInstances makes one; properties aimed at
            // it before that throw and are swallowed by their own catch.
            ItemElement = null;
            // DataBinding, EventBinding and LayoutBuffer are private from the start; no
            // instance-creation step replaces them.
            DataBinding = new OnlineVariableControl(GlobalContext);
            EventBinding = new VisuBoolOnlineBinding(GlobalContext);
            LayoutBuffer = new ItemListElement(GlobalContext);
            // Label starts as an empty IecString owned by this element.
            Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
		
        /// <summary>
        /// The copy is built by the constructor, so it holds fresh defaults, and then takes over
        /// this element's state through __MOVE.
        /// </summary>
        public override object __getDeepCopy (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // Because the constructor runs Activate and so __init, the copy already owns a
            // two-slot ChildElements array and fresh helpers before any state is taken over.
            TableVisualElement copy =  new TableVisualElement(GlobalContext);
            // Overwrites the copy's fresh defaults with the source's state; the return value is
            // the fully moved copy.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
		
        /// <summary>
        /// Mixes two copy kinds: value fields and plain references (Data, Owner, CallHandler,
        /// bindings, Geometry, CaptionElement, ItemElement, header/footer char arrays) are shared
        /// with the source, while record fields are deep-copied. A change to a shared object shows
        /// in both elements.
        /// </summary>
        public override void __MOVE (Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws if obj is not a TableVisualElement, so __MOVE only accepts another
            // table element.
            TableVisualElement source = (TableVisualElement) obj;
            // Data, Visualisation and Owner are plain references, so both elements point at the
            // same objects afterwards.
            this.Data = source.Data;
            this.Visualisation = source.Visualisation;
            this.Owner = source.Owner;
            // Each __getDeepCopy call is made on the source's field, so every deep-copied record
            // field must be non-null on the source or the move stops with a
            // NullReferenceException.
            this.Toggle = (ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
            this.Binding = (ElementTexts)source.Binding.__getDeepCopy(GlobalContext);
            this.ElementBorder = (ElementFlags2)source.ElementBorder.__getDeepCopy(GlobalContext);
            this.CachedRectangle = (ZoomableElement)source.CachedRectangle.__getDeepCopy(GlobalContext);
            this.Indicator = (FilledColorScheme)source.Indicator.__getDeepCopy(GlobalContext);
            this.ContentElement = (WinControlElement)source.ContentElement.__getDeepCopy(GlobalContext);
            this.EndColumn = (ElementBase2)source.EndColumn.__getDeepCopy(GlobalContext);
            // Value-type fields such as counts, indexes and flags are copied by value; later
            // changes on either element stay local.
            this.ColumnCount = source.ColumnCount;
            this.ChildIndex = source.ChildIndex;
            this.SelectedPage = source.SelectedPage;
            this.HasScrollbar = source.HasScrollbar;
            this.HasChildUpdate = source.HasChildUpdate;
            this.BorderTop = (VariableLink)source.BorderTop.__getDeepCopy(GlobalContext);
            this.BorderBottom = (VariableLink)source.BorderBottom.__getDeepCopy(GlobalContext);
            this.BorderLeft = (VariableLink)source.BorderLeft.__getDeepCopy(GlobalContext);
            this.BorderRight = (VariableLink)source.BorderRight.__getDeepCopy(GlobalContext);
            this.HorizontalPageSize = source.HorizontalPageSize;
            this.ScrollOffset = source.ScrollOffset;
            // ClipRect, ContentEnd, Backdrop and Bounds are each cloned, so rectangle edits on the
            // copy do not move the source's geometry.
            this.ClipRect = (ChildSlots)source.ClipRect.__getDeepCopy(GlobalContext);
            this.ContentEnd = (ChildSlots)source.ContentEnd.__getDeepCopy(GlobalContext);
            this.CallArgs = (TableCallParam)source.CallArgs.__getDeepCopy(GlobalContext);
            // Cursor and ClientDataHandle are assigned directly; if they are reference types, both
            // elements share them.
            this.Cursor = source.Cursor;
            this.ClientDataHandle = source.ClientDataHandle;
            this.SelectionState = source.SelectionState;
            this.AnchorRow = source.AnchorRow;
            this.AnchorColumn = source.AnchorColumn;
            this.AnchorPage = source.AnchorPage;
            this.ColumnLayout = (ValueWinControl)source.ColumnLayout.__getDeepCopy(GlobalContext);
            this.IsMultiSelect = source.IsMultiSelect;
            this.CurrentRegion = (ZoomableElement)source.CurrentRegion.__getDeepCopy(GlobalContext);
            this.ColumnOffset = source.ColumnOffset;
            this.RowOffset = source.RowOffset;
            this.Backdrop = (ChildSlots)source.Backdrop.__getDeepCopy(GlobalContext);
            this.IsSorted = source.IsSorted;
            this.HasHeader = source.HasHeader;
            this.IsFiltered = source.IsFiltered;
            this.SelectedIndex = source.SelectedIndex;
            // LastState is cloned, so cell-state changes on the copy stay separate.
            this.LastState = (TableCellState)source.LastState.__getDeepCopy(GlobalContext);
            this.BackColor = source.BackColor;
            this.BorderColor = source.BorderColor;
            this.TextColor = source.TextColor;
            this.AccentColor = source.AccentColor;
            this.ElementData = (TextStyle)source.ElementData.__getDeepCopy(GlobalContext);
            this.BorderStyle = source.BorderStyle;
            this.BorderWidth = source.BorderWidth;
            this.EndTicks = source.EndTicks;
            this.LastStamp = source.LastStamp;
            this.BytesRead = source.BytesRead;
            this.BytesWritten = source.BytesWritten;
            this.BytesSkipped = source.BytesSkipped;
            this.DefaultSelection = source.DefaultSelection;
            this.MaxRowHeight = source.MaxRowHeight;
            this.IsDisabled = source.IsDisabled;
            this.EditingIndex = source.EditingIndex;
            // CellEditor is deep-copied like the other record fields.
            this.CellEditor = (Nop)source.CellEditor.__getDeepCopy(GlobalContext);
            this.HasUnboundBindings = source.HasUnboundBindings;
            this.ParentIndex = source.ParentIndex;
            this.Owner5 = source.Owner5;
            this.Tooltip = (ScrollValueProvider)source.Tooltip.__getDeepCopy(GlobalContext);
            this.ContextMenu = (ValueRecord2)source.ContextMenu.__getDeepCopy(GlobalContext);
            this.DragSource = source.DragSource;
            // The eight item slots are each cloned separately; the ItemSlots array below is
            // instead filled in place.
            this.ItemSlotOne = (ElementLayer2)source.ItemSlotOne.__getDeepCopy(GlobalContext);
            this.ItemSlotTwo = (ElementLayer2)source.ItemSlotTwo.__getDeepCopy(GlobalContext);
            this.ItemHeightMetric = (ElementLayer2)source.ItemHeightMetric.__getDeepCopy(GlobalContext);
            this.ItemSlotFour = (ElementLayer2)source.ItemSlotFour.__getDeepCopy(GlobalContext);
            this.ItemSlotFive = (ElementLayer2)source.ItemSlotFive.__getDeepCopy(GlobalContext);
            this.ItemSlotSix = (ElementLayer2)source.ItemSlotSix.__getDeepCopy(GlobalContext);
            this.ItemSlotSeven = (ElementLayer2)source.ItemSlotSeven.__getDeepCopy(GlobalContext);
            this.ItemSlotEight = (ElementLayer2)source.ItemSlotEight.__getDeepCopy(GlobalContext);
            // Copies array contents into the existing target array instead of replacing the
            // reference.
            __Generated.__Predefined.__ArrayCopy.__MOVE (source.ItemSlots, this.ItemSlots,GlobalContext);
            this.ItemTemplate = source.ItemTemplate;
            this.IsTemplateLoaded = source.IsTemplateLoaded;
            this.CurrentValue = (ZoomableElement)source.CurrentValue.__getDeepCopy(GlobalContext);
            this.LastUpdateTicks = source.LastUpdateTicks;
            this.SavedState = (ShapePoint)source.SavedState.__getDeepCopy(GlobalContext);
            this.HasSavedState = source.HasSavedState;
            this.IsDirty3 = source.IsDirty3;
            this.ZOrder = source.ZOrder;
            // Copies the source text into this element's existing string object instead of
            // replacing the reference, the same way Label is handled at the end.
            this.SelectionModeLabel.__MOVE (source.SelectionModeLabel);
            // CallHandler is shared, so a dialog-closed cell call from the copy reaches the same
            // handler object as one from the source.
            this.CallHandler = source.CallHandler;
            // ElementBinding is shared. Its Element back-reference, set by SetValuesGeneric, is
            // not changed here.
            this.ElementBinding = source.ElementBinding;
            this.DefaultIndex = source.DefaultIndex;
            this.ColumnCount2 = source.ColumnCount2;
            this.LastSelectedIndex = source.LastSelectedIndex;
            this.BaseState = (ShapePoint)source.BaseState.__getDeepCopy(GlobalContext);
            this.PointerState = (StyleSet)source.PointerState.__getDeepCopy(GlobalContext);
            this.BoundsData = (ScaleState)source.BoundsData.__getDeepCopy(GlobalContext);
            // ClickBinding, OverlayPen, HelpElement and DataBinder are the groups
            // CreateAnimationInstances replaces. Shared here, a key written on the copy without
            // re-running that step also changes the source.
            this.ClickBinding = source.ClickBinding;
            this.OverlayPen = source.OverlayPen;
            this.HelpElement = source.HelpElement;
            this.DataBinder = source.DataBinder;
            this.InputBinding = source.InputBinding;
            this.BaseRow = source.BaseRow;
            this.CurrentValue2 = source.CurrentValue2;
            this.VisibleRowCount = source.VisibleRowCount;
            this.IsSorting = source.IsSorting;
            // Bounds is the rectangle NewBoundsCopy reads for the element width, and it is cloned
            // here.
            this.Bounds = (ChildSlots)source.Bounds.__getDeepCopy(GlobalContext);
            this.CachedParams = (TextStyle)source.CachedParams.__getDeepCopy(GlobalContext);
            this.BackgroundRect = (FilledColorScheme)source.BackgroundRect.__getDeepCopy(GlobalContext);
            this.BackgroundBrush = (ElementLook)source.BackgroundBrush.__getDeepCopy(GlobalContext);
            this.HasChanged = source.HasChanged;
            // ChildElements keeps its own array and only takes the source's entries.
            __Generated.__Predefined.__ArrayCopy.__MOVE (source.ChildElements, this.ChildElements,GlobalContext);
            // Columns is deep-copied, so per-column edits on the copy do not reach the source's
            // columns.
            this.Columns = (ElementList)source.Columns.__getDeepCopy(GlobalContext);
            this.HeaderVisible = source.HeaderVisible;
            this.FooterVisible = source.FooterVisible;
            this.MaxRows = source.MaxRows;
            // Header and footer text arrays are shared, not cloned.
            this.HeaderText = source.HeaderText;
            this.FooterText = source.FooterText;
            this.LabelElement = (visuelembase.ElementTexts)source.LabelElement.__getDeepCopy(GlobalContext);
            // Geometry, CaptionElement and ItemElement are shared, so a source still on the shared
            // default instances leaves the copy on them too.
            this.Geometry = source.Geometry;
            this.CaptionElement = source.CaptionElement;
            this.ItemElement = source.ItemElement;
            // DataBinding, EventBinding and LayoutBuffer get their own cloned instances, unlike
            // ClickBinding and ElementBinding above.
            this.DataBinding = (OnlineVariableControl)source.DataBinding.__getDeepCopy(GlobalContext);
            this.EventBinding = (VisuBoolOnlineBinding)source.EventBinding.__getDeepCopy(GlobalContext);
            this.LayoutBuffer = (ItemListElement)source.LayoutBuffer.__getDeepCopy(GlobalContext);
            // Copies the label text into the copy's existing Label object.
            this.Label.__MOVE (source.Label);
        }
		
        /// <summary>
        /// Resolves an indexed array path for generic setters; only "columns.column" is known,
        /// matched case-insensitively. Any other key returns null.
        /// </summary>
        public PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider GetDynamicArrayElementGeneric(String key, Int32 iIndex)
        {
            // Stays null unless the one known key resolves to a column.
            PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider returnValue = null;

            try
            {
                // A null key throws here and is handled by the same catch, so the method returns
                // null.
                String s = key.ToLowerInvariant();
                // Compared after lowercasing: "Columns.Column" matches, while "columns.column "
                // with a trailing space does not.
                if (s.Equals("columns.column"))
                {
                    // An index outside Columns.Children throws and is caught below, so callers get
                    // null instead of an exception.
                    returnValue = this.Columns.Children[iIndex];
                }
            }
            catch (Exception stack)
            {
                 // Logs the failing key and index to the console, then the stack trace. Nothing is
                 // rethrown.
                 Console.WriteLine("Index out of range: " + key + "[" + iIndex + "]");
                 Console.WriteLine(stack.StackTrace);
            }
            // Either the column at iIndex or null.
            return returnValue;
        }
		
        /// <summary>
        /// Applies configured values by numeric key. Each key has its own try/catch, so a value of
        /// the wrong type or out of range is dropped and the remaining keys are still applied; the
        /// outer catch only logs.
        /// </summary>
        public virtual void SetValuesGeneric (System.Collections.Hashtable values)
        {
	        // property and val are declared outside the try so the outer catch can print the last
	        // key and value it saw.
	        object property = null;
	        object val = null;
	        
	        // If values is null, the first ContainsKey throws, the outer catch logs it, and no key
	        // is applied.
	        try
	        {
	            // Keys are boxed Int64 values. Hashtable matching uses Equals on the boxed type,
	            // so an entry stored under an Int32 with the same number is not found.
	            property = 2702530833L;
	            // Each key is looked up with ContainsKey before the indexer is read, so an absent
	            // key leaves its target untouched.
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // The value must already be a TableColumnControl array; the cast throws on
		                // any other type and the key is skipped.
		                Columns.Children = (TableColumnControl[])val;
	                }
	                catch
	                {
	                }
	            }
	            // Level is the column count that GetItemCount2 returns and that several loops use
	            // as their bound.
	            property = 1217457711L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // Strings are parsed; other values go through Convert.ToInt16. A string
		                // that does not parse leaves the field as it was, while a non-string out
		                // of Int16 range throws and is skipped. The other numeric keys follow the
		                // same pattern with their own width.
		                if (val is string && Int16.TryParse((string)val, out i)) Columns.Level = i;
                        else if(!(val is string)) Columns.Level = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3866084034L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Only real booleans are taken; strings such as "true" are ignored, as in
		                // the other bool keys.
		                if (val is bool) this.HeaderVisible = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 538318008L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // FooterVisible follows the same bool-only rule, and through HasSelection
		                // it is the value the base sees.
		                if (val is bool) this.FooterVisible = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 1055805281L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // For example, "25" sets MaxRows to 25; "abc" fails TryParse and MaxRows
		                // keeps its value, for example the default 40; a boxed 70000 overflows
		                // Int16 and is skipped.
		                if (val is string && Int16.TryParse((string)val, out i)) MaxRows = i;
                        else if(!(val is string)) MaxRows = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 823443203L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // A non-string value makes the cast throw and the text is left as it was.
		                HeaderText = __Generated.__Predefined.__IecString.__toCharArray((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3438453433L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Same pattern as HeaderText: only a string value is converted, and
		                // anything else throws and is dropped.
		                FooterText = __Generated.__Predefined.__IecString.__toCharArray((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 390574330L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // LabelElement already exists from __init, so this write needs no earlier
		                // instance-creation step.
		                LabelElement.Caption = __Generated.__Predefined.__IecString.__toCharArray((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 571893170L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // The hint follows the caption pattern, and a non-string value leaves the
		                // hint unchanged.
		                LabelElement.Hint = __Generated.__Predefined.__IecString.__toCharArray((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2340015797L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // Geometry is only private if CreateMultipleUsageInstances saw one of the
		                // text-style keys. Otherwise this writes to the instance from
		                // ctx.Visuelembase.Commands.Texts.
		                if (val is string && Int16.TryParse((string)val, out i)) Geometry.Style = i;
                        else if(!(val is string)) Geometry.Style = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2565699834L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // Size is handled like Style: a parsed string or an Int16 conversion, with
		                // failures leaving the old value.
		                if (val is string && Int16.TryParse((string)val, out i)) Geometry.Size = i;
                        else if(!(val is string)) Geometry.Size = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 4134387352L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // Alignment is Int16 as well. A string such as "1" parses to 1, and a
		                // boxed 1.0 converts to 1.
		                if (val is string && Int16.TryParse((string)val, out i)) Geometry.Alignment = i;
                        else if(!(val is string)) Geometry.Alignment = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1603690730L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Writes into Geometry, which must be the element's own TextStyle from
		                // CreateMultipleUsageInstances, not the shared default.
		                Geometry.Font.FaceName =  new __Generated.__Predefined.__IecString((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 4253639993L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // Font height uses the Int16 width, unlike the Int64 font fields that
		                // follow.
		                if (val is string && Int16.TryParse((string)val, out i)) Geometry.Font.Height = i;
                        else if(!(val is string)) Geometry.Font.Height = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2729990903L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // Flags, charset and colours are Int64 so 32-bit unsigned values such as
		                // 4278190080 fit without sign trouble.
		                if (val is string && Int64.TryParse((string)val, out i)) Geometry.Font.Style = i;
                        else if(!(val is string)) Geometry.Font.Style = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1213979116L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // Weight is Int64, so a value like 4294967295 converts without overflow.
		                if (val is string && Int64.TryParse((string)val, out i)) Geometry.Font.Weight = i;
                        else if(!(val is string)) Geometry.Font.Weight = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3488306084L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // Font colour and the Geometry colour below both take strings or numbers
		                // through the Int64 path.
		                if (val is string && Int64.TryParse((string)val, out i)) Geometry.Font.Color = i;
                        else if(!(val is string)) Geometry.Font.Color = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 663104332L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // Geometry.Color is written to whichever TextStyle Geometry currently
		                // points at.
		                if (val is string && Int64.TryParse((string)val, out i)) Geometry.Color = i;
                        else if(!(val is string)) Geometry.Color = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2114174855L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // CaptionElement must have been replaced by CreateAnimationInstances
		                // first, otherwise this writes into the shared default texts.
		                CaptionElement.Text =  new __Generated.__Predefined.__IecString((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3774423699L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Each CaptionElement text is wrapped in a new IecString, replacing any
		                // earlier instance rather than copying into it.
		                CaptionElement.BoolTextFalse =  new __Generated.__Predefined.__IecString((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1759708742L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // AltText needs the same prior CaptionElement replacement as Text.
		                CaptionElement.AltText =  new __Generated.__Predefined.__IecString((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1965383614L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int32 i;
		                // TextIndex uses Int32, so, for example, 100000 fits here where it would
		                // overflow the Int16 keys.
		                if (val is string && Int32.TryParse((string)val, out i)) CaptionElement.TextIndex = i;
                        else if(!(val is string)) CaptionElement.TextIndex = System.Convert.ToInt32(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3913753950L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Throws while ItemElement is null; the catch drops the value.
		                ItemElement.Source.FaceName =  new __Generated.__Predefined.__IecString((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2073431371L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // ItemElement.Source is reached through ItemElement, so, like FaceName,
		                // this needs CreateAnimationInstances to have created ItemElement.
		                if (val is string && Int16.TryParse((string)val, out i)) ItemElement.Source.Height = i;
                        else if(!(val is string)) ItemElement.Source.Height = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1845689383L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // Style and Weight on the item source use the Int64 width.
		                if (val is string && Int64.TryParse((string)val, out i)) ItemElement.Source.Style = i;
                        else if(!(val is string)) ItemElement.Source.Style = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 4141274772L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) ItemElement.Source.Weight = i;
                        else if(!(val is string)) ItemElement.Source.Weight = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 55702900L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) ItemElement.Source.Color = i;
                        else if(!(val is string)) ItemElement.Source.Color = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 303799588L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // ColorValue sits directly on ItemElement rather than on its Source.
		                if (val is string && Int64.TryParse((string)val, out i)) ItemElement.ColorValue = i;
                        else if(!(val is string)) ItemElement.ColorValue = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3718999670L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // RawBits is Int64 and follows the same parse-or-convert rule.
		                if (val is string && Int64.TryParse((string)val, out i)) ItemElement.RawBits = i;
                        else if(!(val is string)) ItemElement.RawBits = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 518523764L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int32 i;
		                // ChangeFlags is Int32, so a boxed 4294967295 overflows and is skipped.
		                if (val is string && Int32.TryParse((string)val, out i)) ItemElement.ChangeFlags = i;
                        else if(!(val is string)) ItemElement.ChangeFlags = System.Convert.ToInt32(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1176519758L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // GetLayoutMask reads ForeColor and GetAuxValue reads BackColor, both
		                // masked to 32 bits.
		                if (val is string && Int64.TryParse((string)val, out i)) DataBinding.ForeColor = i;
                        else if(!(val is string)) DataBinding.ForeColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1905889384L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) DataBinding.BackColor = i;
                        else if(!(val is string)) DataBinding.BackColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1041310536L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // Priority is what GetElementSpacing returns.
		                if (val is string && Int16.TryParse((string)val, out i)) DataBinding.Priority = i;
                        else if(!(val is string)) DataBinding.Priority = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 113939054L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // IsEnabled is what IsDirty2 returns.
		                if (val is bool) DataBinding.IsEnabled = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 1420305297L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         // Casting a null entry to string gives null without throwing, so a null
				         // value clears the name and still sets VisualElement.
				         DataBinding.IntVariableName = (string)val;
				         // Every variable-name key also points the binding back to this element.
				         DataBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 1137915858L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         // The second integer name follows the same rule and also re-points
				         // VisualElement.
				         DataBinding.SecondIntVariableName = (string)val;
				         DataBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 4052804203L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         DataBinding.BoolVariableName = (string)val;
				         DataBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 1822360349L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         DataBinding.SecondBoolVariableName = (string)val;
				         DataBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 1561790565L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         // The six EventBinding names are read in a fixed order (first, fifth,
				         // sixth, third, fourth, second). Each is independent, so any subset may
				         // be set.
				         EventBinding.FirstVariableName = (string)val;
				         EventBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 377120329L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         EventBinding.FifthVariableName = (string)val;
				         EventBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 2933006030L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         EventBinding.SixthVariableName = (string)val;
				         EventBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 3077449456L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         EventBinding.ThirdVariableName = (string)val;
				         EventBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 3976850363L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         EventBinding.FourthVariableName = (string)val;
				         EventBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 2533643609L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         EventBinding.SecondVariableName = (string)val;
				         EventBinding.VisualElement = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 1032896603L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Needs an exact ButtonElement array. IsRefreshNeeded reports whether it
		                // is set, and SetAnchorCopy indexes into it.
		                this.LayoutBuffer.RowElements = (__Generated.visuelems.ButtonElement[]) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 135702470L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // VisibleRows can also be set later through SetItemSpacing.
		                if (val is string && Int16.TryParse((string)val, out i)) LayoutBuffer.VisibleRows = i;
                        else if(!(val is string)) LayoutBuffer.VisibleRows = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2444347858L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // TotalItems is what GetRowCount returns; IsPageVisible can also overwrite
		                // it.
		                if (val is string && Int16.TryParse((string)val, out i)) LayoutBuffer.TotalItems = i;
                        else if(!(val is string)) LayoutBuffer.TotalItems = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3195096111L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // An object[] holding IecString entries is not an IecString[], so the cast
		                // throws and the labels are left as they were.
		                this.LayoutBuffer.Labels = (__Generated.__Predefined.__IecString[]) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 1531342056L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                this.LayoutBuffer.SecondaryLabels = (__Generated.__Predefined.__IecString[]) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 2217004565L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // Tick takes an Int64 from either a string or a number.
		                if (val is string && Int64.TryParse((string)val, out i)) LayoutBuffer.Tick = i;
                        else if(!(val is string)) LayoutBuffer.Tick = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3867015221L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Replaces Label with a new object, unlike __MOVE, which copies into the
		                // existing one.
		                Label =  new __Generated.__Predefined.__IecString((string)val);
	                }
	                catch
	                {
	                }
	            }
	            property = 72808681L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // A value of another type throws and is skipped. A null value casts to
		                // null, clears CallHandler, and so stops HandleInput from making cell
		                // calls.
		                this.CallHandler = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 1128707560L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         // ElementBinding must have been created by CreateAnimationInstances; if
				         // it is still null, this throws and the key is skipped.
				         ElementBinding.VariableName = (string)val;
				         ElementBinding.Element = this;
	                }
	                catch
	                {
	                }
	            }
	            property = 1890135627L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // DefaultIndex takes an Int16, parsed or converted.
		                if (val is string && Int16.TryParse((string)val, out i)) DefaultIndex = i;
                        else if(!(val is string)) DefaultIndex = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3649724534L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // ColumnCount2 is the tab index SetStaticState pushes into every column
		                // when there is no call handler.
		                if (val is string && Int16.TryParse((string)val, out i)) ColumnCount2 = i;
                        else if(!(val is string)) ColumnCount2 = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1970058906L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // LastSelectedIndex is subtracted from the usable width in NewBoundsCopy
		                // when HasChildUpdate and IsEvenRow are both true.
		                if (val is string && Int16.TryParse((string)val, out i)) LastSelectedIndex = i;
                        else if(!(val is string)) LastSelectedIndex = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1649127785L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // BaseState is a base-class record that __MOVE deep-copies. Its X, Y and
		                // three extra values are all Int16.
		                if (val is string && Int16.TryParse((string)val, out i)) BaseState.X = i;
                        else if(!(val is string)) BaseState.X = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 357335551L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) BaseState.Y = i;
                        else if(!(val is string)) BaseState.Y = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2422045748L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) BaseState.Extra1 = i;
                        else if(!(val is string)) BaseState.Extra1 = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2134141914L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) BaseState.Extra2 = i;
                        else if(!(val is string)) BaseState.Extra2 = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3719097617L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) BaseState.Extra3 = i;
                        else if(!(val is string)) BaseState.Extra3 = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 494569607L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // PointerState is written directly, with no instance-creation step in this
		                // class.
		                if (val is string && Int64.TryParse((string)val, out i)) PointerState.NormalColors.PrimaryColor = i;
                        else if(!(val is string)) PointerState.NormalColors.PrimaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2812299069L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) PointerState.NormalColors.SecondaryColor = i;
                        else if(!(val is string)) PointerState.NormalColors.SecondaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 135947015L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) PointerState.AlarmColors.PrimaryColor = i;
                        else if(!(val is string)) PointerState.AlarmColors.PrimaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 493260384L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) PointerState.AlarmColors.SecondaryColor = i;
                        else if(!(val is string)) PointerState.AlarmColors.SecondaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2678395525L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // BoundsData mode, step and position are Int16 fields on a base record.
		                if (val is string && Int16.TryParse((string)val, out i)) BoundsData.Mode = i;
                        else if(!(val is string)) BoundsData.Mode = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1782330054L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) BoundsData.Step = i;
                        else if(!(val is string)) BoundsData.Step = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2827249010L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) BoundsData.Position = i;
                        else if(!(val is string)) BoundsData.Position = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2477733581L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         ClickBinding.VarText = (string)val;
				         ClickBinding.OwningElement = this;
				         // A new variable name clears IsRegistered so the binding is set up again
				         // with the new text.
				         ClickBinding.IsRegistered = false;
	                }
	                catch
	                {
	                }
	            }
	            property = 2477733598L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // The conversion keys do not reset registration; they are read the next
		                // time the binding registers.
		                ClickBinding.TextConversion = (string) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 4168582468L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         ClickBinding.VarTooltip = (string)val;
				         ClickBinding.OwningElement = this;
				         // Setting the tooltip variable also clears IsRegistered, the same way the
				         // text variable key does.
				         ClickBinding.IsRegistered = false;
	                }
	                catch
	                {
	                }
	            }
	            property = 4168582485L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // The tooltip conversion string is stored as-is, and registration is left
		                // untouched.
		                ClickBinding.TooltipConversion = (string) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 2589246937L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int32 i;
		                // TypeCode is Int32 and does not clear IsRegistered.
		                if (val is string && Int32.TryParse((string)val, out i)) ClickBinding.TypeCode = i;
                        else if(!(val is string)) ClickBinding.TypeCode = System.Convert.ToInt32(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2852968045L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
				         ClickBinding.TextListName = (string)val;
				         ClickBinding.OwningElement = this;
				         // The text-list name also forces re-registration by clearing
				         // IsRegistered.
				         ClickBinding.IsRegistered = false;
	                }
	                catch
	                {
	                }
	            }
	            property = 1999528970L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // Only a boxed bool is taken; OverlayPen must already exist from
		                // CreateAnimationInstances.
		                if (val is bool) OverlayPen.IsDirty = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 3450524324L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                // The four OverlayPen colours sit under Source.Primary and
		                // Source.Secondary and use Int64.
		                if (val is string && Int64.TryParse((string)val, out i)) OverlayPen.Source.Primary.PrimaryColor = i;
                        else if(!(val is string)) OverlayPen.Source.Primary.PrimaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 401380312L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) OverlayPen.Source.Primary.SecondaryColor = i;
                        else if(!(val is string)) OverlayPen.Source.Primary.SecondaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3092690914L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) OverlayPen.Source.Secondary.PrimaryColor = i;
                        else if(!(val is string)) OverlayPen.Source.Secondary.PrimaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2167032090L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) OverlayPen.Source.Secondary.SecondaryColor = i;
                        else if(!(val is string)) OverlayPen.Source.Secondary.SecondaryColor = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2801311658L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int32 i;
		                // OverlayPen.ChangeFlags is Int32.
		                if (val is string && Int32.TryParse((string)val, out i)) OverlayPen.ChangeFlags = i;
                        else if(!(val is string)) OverlayPen.ChangeFlags = System.Convert.ToInt32(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1271844420L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // HelpElement.Current fields are written only if CreateAnimationInstances
		                // created HelpElement; otherwise each write throws and is skipped.
		                if (val is string && Int16.TryParse((string)val, out i)) HelpElement.Current.Version = i;
                        else if(!(val is string)) HelpElement.Current.Version = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2257300284L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) HelpElement.Current.ValueA = i;
                        else if(!(val is string)) HelpElement.Current.ValueA = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 4110469609L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int64 i;
		                if (val is string && Int64.TryParse((string)val, out i)) HelpElement.Current.ValueB = i;
                        else if(!(val is string)) HelpElement.Current.ValueB = System.Convert.ToInt64(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1417691004L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                // These two keys are read but have no target; the value is dropped.
		                val = values[property];
	                }
	                catch
	                {
	                }
	            }
	            property = 1395034673L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
	                }
	                catch
	                {
	                }
	            }
	            property = 1357845152L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // DefaultFlags is Int16, unlike the Int64 values above it.
		                if (val is string && Int16.TryParse((string)val, out i)) HelpElement.Current.DefaultFlags = i;
                        else if(!(val is string)) HelpElement.Current.DefaultFlags = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 3812933378L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int32 i;
		                // HelpElement.ChangeFlags is Int32.
		                if (val is string && Int32.TryParse((string)val, out i)) HelpElement.ChangeFlags = i;
                        else if(!(val is string)) HelpElement.ChangeFlags = System.Convert.ToInt32(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2880254039L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // The four DataBinder.Source flags accept only real booleans.
		                if (val is bool) DataBinder.Source.IsEnabled = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 2496894244L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                if (val is bool) DataBinder.Source.IsFocused = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 2032199554L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                if (val is bool) DataBinder.Source.IsVisible = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 684573748L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                if (val is bool) DataBinder.Source.IsLocked = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 1992176533L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int32 i;
		                // ChangeMask is Int32 and needs DataBinder to exist.
		                if (val is string && Int32.TryParse((string)val, out i)) DataBinder.ChangeMask = i;
                        else if(!(val is string)) DataBinder.ChangeMask = System.Convert.ToInt32(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2831247615L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // The value must be a VisuFbInputBase or null; a null value clears
		                // InputBinding.
		                this.InputBinding = (__Generated.visuinputs.VisuFbInputBase) val;
	                }
	                catch
	                {
	                }
	            }
	            property = 1636615684L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                // BaseRow, CurrentValue2 and VisibleRowCount are plain Int16 fields on the
		                // element.
		                if (val is string && Int16.TryParse((string)val, out i)) BaseRow = i;
                        else if(!(val is string)) BaseRow = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 953738271L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) CurrentValue2 = i;
                        else if(!(val is string)) CurrentValue2 = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 1484488602L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                Int16 i;
		                if (val is string && Int16.TryParse((string)val, out i)) VisibleRowCount = i;
                        else if(!(val is string)) VisibleRowCount = System.Convert.ToInt16(val);
	                }
	                catch
	                {
	                }
	            }
	            property = 2337894125L;
	            if (values.ContainsKey(property))
	            {
	                try
	                {
		                val = values[property];
		                // IsSorting, together with HasScrollbar, decides whether GetChildElements
		                // adds EndColumn.
		                if (val is bool) IsSorting = (bool) val;
	                }
	                catch
	                {
	                }
	            }
	        }
            catch (Exception stack)
            {
	            // Only reached if something outside the per-key try blocks throws, so it reports
	            // the last key tried.
	            Console.WriteLine("Invalid assignment: id = " + property + ", value = " + val);
	            // Prints the stack trace after the key and value, and nothing is rethrown.
	            Console.WriteLine(stack.StackTrace);
            }
        }
		
        /// <summary>
        /// Gives the element its own instance of each property group that a key in values will
        /// write, so later writes do not touch shared defaults. Several keys can map to one group;
        /// the repeated new instance is harmless since no values are set yet. Must run before
        /// SetValuesGeneric.
        /// </summary>
        public virtual void CreateAnimationInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
	        // Assigned before each test, following the same key order as SetValuesGeneric; the
	        // catch below prints only the stack trace.
	        object property = null;
	        // A null values table throws on the first ContainsKey and is caught, so no group is
	        // replaced.
	        try
	        {
	            property = 2114174855L;
	            if (values.ContainsKey(property))
	            {
	                this.CaptionElement = new DynamicTexts(GlobalContext);
	            }
	            property = 3774423699L;
	            if (values.ContainsKey(property))
	            {
	                this.CaptionElement = new DynamicTexts(GlobalContext);
	            }
	            property = 1759708742L;
	            if (values.ContainsKey(property))
	            {
	                this.CaptionElement = new DynamicTexts(GlobalContext);
	            }
	            property = 1965383614L;
	            if (values.ContainsKey(property))
	            {
	                this.CaptionElement = new DynamicTexts(GlobalContext);
	            }
	            property = 3913753950L;
	            if (values.ContainsKey(property))
	            {
	                // Apart from __MOVE, this is the only place in this class that makes
	                // ItemElement non-null.
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 2073431371L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 1845689383L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 4141274772L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 55702900L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 303799588L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 3718999670L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 518523764L;
	            if (values.ContainsKey(property))
	            {
	                this.ItemElement = new RecordSlot(GlobalContext);
	            }
	            property = 1128707560L;
	            if (values.ContainsKey(property))
	            {
	                // Key 3976549694 creates ElementBinding here but has no branch in
	                // SetValuesGeneric, so it only makes the instance.
	                this.ElementBinding = new OnlineVariableValue(GlobalContext);
	            }
	            property = 3976549694L;
	            if (values.ContainsKey(property))
	            {
	                this.ElementBinding = new OnlineVariableValue(GlobalContext);
	            }
	            property = 2477733581L;
	            if (values.ContainsKey(property))
	            {
	                // Keys 3079812980, 356777407, 2029024410 and 1154294896 below also create
	                // ClickBinding but are not written by SetValuesGeneric.
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 3079812980L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 4168582468L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 356777407L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 2029024410L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 1154294896L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 2589246937L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 2852968045L;
	            if (values.ContainsKey(property))
	            {
	                this.ClickBinding = new TextVariableElement(GlobalContext);
	            }
	            property = 1999528970L;
	            if (values.ContainsKey(property))
	            {
	                // Any of the six OverlayPen keys gives the element its own ElementShape.
	                this.OverlayPen = new ElementShape(GlobalContext);
	            }
	            property = 3450524324L;
	            if (values.ContainsKey(property))
	            {
	                this.OverlayPen = new ElementShape(GlobalContext);
	            }
	            property = 401380312L;
	            if (values.ContainsKey(property))
	            {
	                this.OverlayPen = new ElementShape(GlobalContext);
	            }
	            property = 3092690914L;
	            if (values.ContainsKey(property))
	            {
	                this.OverlayPen = new ElementShape(GlobalContext);
	            }
	            property = 2167032090L;
	            if (values.ContainsKey(property))
	            {
	                this.OverlayPen = new ElementShape(GlobalContext);
	            }
	            property = 2801311658L;
	            if (values.ContainsKey(property))
	            {
	                this.OverlayPen = new ElementShape(GlobalContext);
	            }
	            property = 1271844420L;
	            if (values.ContainsKey(property))
	            {
	                // Seven keys lead to a new HelpElement, including the two whose values
	                // SetValuesGeneric reads and drops.
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 2257300284L;
	            if (values.ContainsKey(property))
	            {
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 4110469609L;
	            if (values.ContainsKey(property))
	            {
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 1417691004L;
	            if (values.ContainsKey(property))
	            {
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 1395034673L;
	            if (values.ContainsKey(property))
	            {
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 1357845152L;
	            if (values.ContainsKey(property))
	            {
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 3812933378L;
	            if (values.ContainsKey(property))
	            {
	                this.HelpElement = new ChangeTrackedRecord(GlobalContext);
	            }
	            property = 2880254039L;
	            if (values.ContainsKey(property))
	            {
	                // Any DataBinder key gives the element its own DualElement before its flags
	                // are written.
	                this.DataBinder = new DualElement(GlobalContext);
	            }
	            property = 2496894244L;
	            if (values.ContainsKey(property))
	            {
	                this.DataBinder = new DualElement(GlobalContext);
	            }
	            property = 2032199554L;
	            if (values.ContainsKey(property))
	            {
	                this.DataBinder = new DualElement(GlobalContext);
	            }
	            property = 684573748L;
	            if (values.ContainsKey(property))
	            {
	                this.DataBinder = new DualElement(GlobalContext);
	            }
	            property = 1992176533L;
	            if (values.ContainsKey(property))
	            {
	                this.DataBinder = new DualElement(GlobalContext);
	            }
	        }
	        catch(Exception stack)
	        {
            	// Only the stack trace is printed; the element keeps any groups already replaced
            	// before the failure.
            	Console.WriteLine(stack.StackTrace);
	        }
        }
		
        /// <summary>
        /// Same idea for Geometry: any text-style key replaces the shared DefaultTextStyle with a
        /// private TextStyle before values are written.
        /// </summary>
        public virtual void CreateMultipleUsageInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
	        // property mirrors the other setup methods, though the catch does not print it.
	        object property = null;
	        try
	        {
	            property = 2340015797L;
	            if (values.ContainsKey(property))
	            {
	                // Each of the nine keys is tested on its own, so Geometry may be replaced
	                // several times; the last new TextStyle is kept.
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 2565699834L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 4134387352L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 1603690730L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 4253639993L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 2729990903L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 1213979116L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 3488306084L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	            property = 663104332L;
	            if (values.ContainsKey(property))
	            {
	                this.Geometry = new TextStyle(GlobalContext);
	            }
	        }
	        catch(Exception stack)
	        {
            	Console.WriteLine(stack.StackTrace);
	        }
        }
        /// <summary>
        /// Appends the end column and/or content element to ChildElements starting at Count and
        /// advances Count. With both present Count goes up by two, which is the most ChildElements
        /// can hold when Count starts at 0.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] GetChildElements(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast requires a __GlobalContext, as in the other methods.
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] returnValue = null;
		
            // Scrollable tables report no fixed children; null means the caller gets none.
            if (IsScrollable(GlobalContext))
            {
				returnValue = null;
				return returnValue;
            }
	
	        // HasScrollbar is a base field, separate from the HasScrollBar method, which returns
	        // HeaderVisible.
	        if (this.HasScrollbar || this.IsSorting)
	        {
	            // Example: with Count at 0 and both conditions true, EndColumn goes to slot 0 and
	            // ContentElement to slot 1, and Count ends at 2.
	            this.ChildElements[Count.value] = this.EndColumn;
	            // short plus int yields int in C#, hence the cast back to Int16.
	            Count.value = (Int16)(Count.value + 1);
	        }
	        if (this.HasChildUpdate)
	        {
	            this.ChildElements[Count.value] = this.ContentElement;
	            Count.value = (Int16)(Count.value + 1);
	        }
        
	        // Returns the same array every time. Slots not written in this call keep entries from
	        // an earlier call.
	        returnValue =  this.ChildElements;
	        return returnValue;
        }
		
        public virtual  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts GetCaptionElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts returnValue =  null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts __result =  null;
            // Returns the shared default from __init unless CreateAnimationInstances replaced it.
            __result = this.CaptionElement;
            returnValue = __result;			
			
			return returnValue;
        }
		
        /// <summary>
        /// Always reports not dirty, whatever the flag.
        /// </summary>
        public override bool IsDirty(bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { bool returnValue =  false; return returnValue;}
        public virtual Boolean IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Boolean returnValue =  false;
            Boolean __result =  false;
            // Always false; IsActive reads no state.
            __result = false;
            returnValue = __result;			
			
			return returnValue;
        }
		
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot GetItemElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot returnValue =  null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot __result =  null;
            // Null until CreateAnimationInstances creates an item element or __MOVE takes one
            // over.
            __result = this.ItemElement;
            returnValue = __result;			
			
			return returnValue;
        }

        /// <summary>
        /// Activation reinitialises every field through __init and always returns false; reset and
        /// retain are not used.
        /// </summary>
        public override bool Activate(bool reset, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool returnValue = false;
            return returnValue;
        }

        public override short GetDefaultScrollPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reads through GetFlags, which returns DataBinding's short value.
            short returnValue = GetFlags(GlobalContext);
            return returnValue;
        }

        public override bool IsHitTestable(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Visibility comes from the column itself; the column index is not range-checked.
            bool returnValue = Columns.Children[column].IsVisible(GlobalContext);
            return returnValue;
        }

        public override short GetItemCount2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The same Level that SetValuesGeneric and SetColumnCount write; GetScrollStep starts
            // one below it.
            short returnValue = Columns.Level;
            return returnValue;
        }

        public override long GetRowFlags(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Masks to the low 32 bits so the result reads as an unsigned 32-bit value, e.g. -1
            // becomes 4294967295.
            long returnValue = Columns.Children[column].GetChildFlags(row, GlobalContext) & 4294967295L;
            return returnValue;
        }

        public override bool HasSubItems(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // True when the column has a Children array distinct from NullObject.
            bool returnValue = Columns.Children[column].Children != ctx.Visuelembase.Constants2.NullObject;
            return returnValue;
        }

        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetItemCaption(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A new IecString of capacity 255 is filled from the column's ValueBuffer, so the
            // caller gets its own instance.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString returnValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            returnValue.__MOVE(Columns.Children[column].ValueBuffer);
            return returnValue;
        }

        public override short GetMinimumX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The value comes from GetTopOffset, which reads DataBinding.GetIndex.
            short returnValue = GetTopOffset(GlobalContext);
            return returnValue;
        }

        public override bool CloneStates(short column, TextStyle style, TextStyle selectionStyle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Deep copies let the column keep the styles without sharing the caller's objects;
            // reassigning the parameters does not change the caller's references.
            style = (TextStyle)style.__getDeepCopy(GlobalContext);
            selectionStyle = (TextStyle)selectionStyle.__getDeepCopy(GlobalContext);
            // The column receives the copied style, then the copied selection style.
            Columns.Children[column].TryAttach(style, GlobalContext);
            Columns.Children[column].SetActionHandler(selectionStyle, GlobalContext);
            return true;
        }

        public override bool CanDrop(short column, ValueWinControl target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column's own result is ignored; the method always reports true.
            Columns.Children[column].TryMoveTo(target, GlobalContext);
            return true;
        }

        public override bool CanScrollTo(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reflects the focus flag that SetRowState writes.
            bool returnValue = Columns.Children[column].IsFocused;
            return returnValue;
        }

        /// <summary>
        /// A row counts only if the layout buffer allows it (when the header is shown) and every
        /// column accepts it; on the first rejecting column pending edits are flushed first.
        /// </summary>
        public override bool IsHovered(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = false;
            // HasScrollBar returns HeaderVisible, so the LayoutBuffer row check only applies while
            // the header is visible.
            if (HasScrollBar(GlobalContext))
            {
                if (!LayoutBuffer.IsRowSelectable(row, GlobalContext))
                {
                    returnValue = false;
                    return returnValue;
                }
            }
            // Loops over Columns.Level, so Children must hold at least that many entries.
            for (short column = 0; column < Columns.Level; column++)
            {
                if (!Columns.Children[column].CanAcceptChildC(row, GlobalContext))
                {
                    // HasPendingEdit's result is discarded; the row is reported as rejected
                    // whatever it returns.
                    HasPendingEdit(GlobalContext);
                    returnValue = false;
                    return returnValue;
                }
            }
            returnValue = true;
            return returnValue;
        }

        public override bool GetPagingMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Result of polling EventBinding's sixth edge.
            bool returnValue = EventBinding.PollSixthEdge(GlobalContext);
            return returnValue;
        }

        public override bool IsFocusable(short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Only Y is set; X keeps the VisuPoint default.
            __Generated.cmpvisuhandler.VisuPoint point = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            point.Y = y;
            LayoutBuffer.TryFocus(point, GlobalContext);
            return true;
        }

        public override bool IsSelectable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always true, so in NewBoundsCopy only HasScrollBar decides whether the scroll offset
            // is taken off.
            bool returnValue = true;
            return returnValue;
        }

        public override long GetCellFlags(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Masked to the low 32 bits, so a timestamp of -1 reads as 4294967295.
            long returnValue = Columns.Children[column].GetTimestamp(GlobalContext) & 4294967295L;
            return returnValue;
        }

        public override bool IsPageEnabled(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set before the flag write so the flag goes to this element's data;
            // CanScrollDown, AcceptPageOutput and AcceptPageInput follow the same order.
            DataBinding.SetClientData(Data, GlobalContext);
            DataBinding.SetFlag(value, GlobalContext);
            return true;
        }

        public override bool SetAnchorCopy(short index, __Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The copy keeps the hit test from holding the caller's point.
            point = (__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
            // RowElements must be set, by key 1032896603 or otherwise, and index must be inside
            // it; neither is checked here.
            __Generated.visuelems.ButtonElement[] rows = LayoutBuffer.RowElements;
            bool returnValue = rows[index].ContainsPoint(point, GlobalContext);
            return returnValue;
        }

        /// <summary>
        /// Scroll-bar presence is tied to HeaderVisible.
        /// </summary>
        public override bool HasScrollBar(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = HeaderVisible;
            return returnValue;
        }

        /// <summary>
        /// Selection presence is tied to FooterVisible.
        /// </summary>
        public override bool HasSelection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = FooterVisible;
            return returnValue;
        }

        public override void ReplaceBounds(short column, ChildSlots bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy is handed on, so the column does not share the caller's rectangle.
            bounds = (ChildSlots)bounds.__getDeepCopy(GlobalContext);
            Columns.Children[column].SetOriginalRect(bounds, GlobalContext);
        }

        public override bool CanSelectRange(short column, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // ChildCount is the row limit HandleInput scans and the value GetPreferredHeight
            // returns.
            Columns.Children[column].ChildCount = count;
            return true;
        }

        public override bool CanScrollDown(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DataBinding.SetClientData(Data, GlobalContext);
            DataBinding.WriteBool(value, GlobalContext);
            return true;
        }

        public virtual bool IsSelectionAllowed(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reports whether LayoutBuffer is dirty.
            bool returnValue = LayoutBuffer.IsDirty(GlobalContext);
            return returnValue;
        }

        /// <summary>
        /// A column counts as editable only when it uses a template and that template has change
        /// flags, a choice state on its first cell, or primary colours that differ from 4278190080;
        /// without a template the result is always false.
        /// </summary>
        public override bool CanEditRow(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            bool returnValue = false;
            // Holds the masked change flags of whichever template record is being tested.
            int flags = 0;
            // Fetched once; the column index is not range-checked.
            TableColumnControl columnControl = Columns.Children[column];
            if (columnControl.UseTemplate)
            {
                // The scroll-state test runs only if the template has a ScrollState.
                if (columnControl.TemplateElement.ScrollState != ctx.Visuelembase.Constants2.NullObject)
                {
                    // Only the low 16 bits of the change flags are tested.
                    flags = columnControl.TemplateElement.ScrollState.ChangeFlags & 65535;
                    // Example: ChangeFlags 65540 masks to 4, and the result is true if 4 shares a
                    // bit with either scroll flag. The | evaluates both sides.
                    returnValue = (flags & ctx.Visuelembase.ChangeFlagBits.ScrollFlagA) != 0 | (flags & ctx.Visuelembase.ChangeFlagBits.ScrollFlagB) != 0;
                }
                // Non-short-circuit &, so both sides are evaluated; later checks run only while
                // the result is still false.
                if (columnControl.TemplateElement.ValueSet != ctx.Visuelembase.Constants2.NullObject & !returnValue)
                {
                    // The value-set flags are masked to 16 bits the same way.
                    flags = columnControl.TemplateElement.ValueSet.ChangeFlags & 65535;
                    returnValue = (flags & ctx.Visuelembase.ChangeFlagBits.ValueFlagA) != 0 | (flags & ctx.Visuelembase.ChangeFlagBits.ValueFlagB) != 0;
                }
                // Reads Children[0], so a templated column must have at least one cell.
                if (columnControl.Children[0].ChoiceState != ctx.Visuelembase.Constants2.NullObject & !returnValue)
                {
                    // A choice state on the first cell is enough to make the column editable.
                    returnValue = true;
                }
                if (!returnValue)
                {
                    // True if either primary colour is anything other than 4278190080.
                    returnValue = 4278190080L != columnControl.TemplateElement.ValueSnapshot.NormalColors.PrimaryColor | 4278190080L != columnControl.TemplateElement.ValueSnapshot.AlarmColors.PrimaryColor;
                }
            }
            return returnValue;
        }

        public override bool HasElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // No columns or a level of 0 means nothing to draw.
            bool returnValue = Columns.Children != ctx.Visuelembase.Constants2.NullObject && Columns.Level > 0;
            return returnValue;
        }

        public override bool IsDirty2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Mirrors DataBinding.IsEnabled, which key 113939054 sets.
            bool returnValue = DataBinding.IsEnabled;
            return returnValue;
        }

        public override bool SetColumnCount(short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = false;
            // Always returns false after storing the count in Level.
            Columns.Level = count;
            return returnValue;
        }

        public override short GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Delegates to DataBinding; GetDefaultScrollPosition goes through this method.
            short returnValue = DataBinding.GetShortValue(GlobalContext);
            return returnValue;
        }

        public override bool CanAdvance(bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Passes visibility to LayoutBuffer and always reports true.
            LayoutBuffer.SetVisible(visible, GlobalContext);
            return true;
        }

        public override bool AcceptPageOutput(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DataBinding.SetClientData(Data, GlobalContext);
            // Writes the index into this element's client data; GetTopOffset later reads it
            // through GetIndex.
            DataBinding.SetIndex(value, GlobalContext);
            return true;
        }

        public override bool SelectPage(short column, short row, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer paints the cell and its result is returned unchanged.
            bool returnValue = LayoutBuffer.PaintCell(column, row, color, GlobalContext);
            return returnValue;
        }

        public override bool SetRowState(short column, bool focused, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = false;
            // Stores focus on the column and always returns false; CanScrollTo reads the flag
            // back.
            Columns.Children[column].IsFocused = focused;
            return returnValue;
        }

        public override bool IsSelectable(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column answers for the given row.
            bool returnValue = Columns.Children[column].GetCellFlag(row, GlobalContext);
            return returnValue;
        }

        public override bool HasLabel(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Fresh frame bounds are built on every call and passed to the column as its second
            // offset.
            Columns.Children[column].SetSecondOffset(CreateFrameBounds(false, GlobalContext), GlobalContext);
            // Only columns with a positive tab index are updated after the offset is set.
            if (Columns.Children[column].GetTabIndex(GlobalContext) > 0)
            {
                Columns.Children[column].Update(GlobalContext);
            }
            return true;
        }

        public override void OnAttach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set first so the clear acts on this element's data.
            EventBinding.SetClientData(Data, GlobalContext);
            EventBinding.ClearSecond(GlobalContext);
        }

        public override bool CanSelectRow2(short column, bool locked, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column's own result is ignored; always true.
            Columns.Children[column].TrySetLocked(locked, GlobalContext);
            return true;
        }

        /// <summary>
        /// Returns the first column whose tab index is positive. With no such column the loop reads
        /// past Children and throws.
        /// </summary>
        public override short GetSelectedIndex2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short column = 0;
            // GetItemHeight returns the tab index. Example: tab indexes 0, 0, 3 make the loop stop
            // at column 2 and return 2.
            while (!(GetItemHeight(column, GlobalContext) > 0))
            {
                column++;
            }
            return column;
        }

        public override short GetElementSpacing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns DataBinding.Priority as set by key 1041310536.
            short returnValue = DataBinding.Priority;
            return returnValue;
        }

        public override __Generated.cmpvisuhandler.VisuRectangle CreateCanvas(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The canvas rectangle comes straight from LayoutBuffer.
            __Generated.cmpvisuhandler.VisuRectangle returnValue = LayoutBuffer.GetContentRegion(GlobalContext);
            return returnValue;
        }

        public override bool IsRefreshNeeded(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // True once LayoutBuffer.RowElements holds an array other than NullObject.
            bool returnValue = LayoutBuffer.RowElements != ctx.Visuelembase.Constants2.NullObject;
            return returnValue;
        }

        public override short GetScrollOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // NewBoundsCopy subtracts this value from the width when the header is visible.
            short returnValue = LayoutBuffer.GetTabIndex(GlobalContext);
            return returnValue;
        }

        public override bool HasPendingChanges2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Result of polling EventBinding's second edge.
            bool returnValue = EventBinding.PollSecondEdge(GlobalContext);
            return returnValue;
        }

        public override bool CanMovePage(short column, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = false;
            // Columns with a tab index of zero or less are not painted, and the method returns
            // false for them.
            if (GetItemHeight(column, GlobalContext) > 0)
            {
                returnValue = Columns.Children[column].Paint(value, GlobalContext);
            }
            return returnValue;
        }

        public override bool CanRefresh(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer decides whether the width was taken.
            bool returnValue = LayoutBuffer.TrySetWidth(value, GlobalContext);
            return returnValue;
        }

        public override bool IsValidIndex(short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // GetItemAt(0) requires at least one column in Children.
            __Generated.visuelems.ButtonElement child = GetItemAt(0, GlobalContext).GetChildren(GlobalContext);
            // Checks y against the vertical span of the first column's layout, inclusive at both
            // ends.
            bool returnValue = child.Bounds.Items[ctx.Visuelembase.Constants2.CornerTopLeft].Y <= y & y <= child.Bounds.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y;
            return returnValue;
        }

        public override bool IsReadOnly(short height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Height goes to LayoutBuffer and the result is always true.
            LayoutBuffer.TrySetHeight(height, GlobalContext);
            return true;
        }

        public override bool CanRemoveItem(FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the colours is stored, so later changes to the caller's object are not
            // seen.
            colors = (FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            LayoutBuffer.TrySetStyle(colors, GlobalContext);
            return true;
        }

        public override bool HasPendingChanges(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reports whether DataBinding has a text binding.
            bool returnValue = DataBinding.HasTextBinding(GlobalContext);
            return returnValue;
        }

        public override bool SetSelectionPending(short column, short tabIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Tab index goes to one column; SetStaticState does the same for every column.
            Columns.Children[column].TrySetTabIndex(tabIndex, GlobalContext);
            return true;
        }

        public override short GetRowCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // TotalItems comes from key 2444347858 or from IsPageVisible.
            short returnValue = LayoutBuffer.TotalItems;
            return returnValue;
        }

        public override short GetPageSize(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column's TextAlignment as a short.
            short returnValue = Columns.Children[column].TextAlignment;
            return returnValue;
        }

        public override bool IsAnyChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Result of polling EventBinding's third edge.
            bool returnValue = EventBinding.PollThirdEdge(GlobalContext);
            return returnValue;
        }

        public override void OnFocus(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set, then EventBinding's first flag is cleared.
            EventBinding.SetClientData(Data, GlobalContext);
            EventBinding.ClearFirst(GlobalContext);
        }

        public override bool HitTest(short offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer applies the offset and reports success.
            bool returnValue = LayoutBuffer.SetScrollOffset(offset, GlobalContext);
            return returnValue;
        }

        public override IWinControl GetItemAt(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column object itself, not a copy.
            IWinControl returnValue = Columns.Children[column];
            return returnValue;
        }

        public override bool IsPageVisible(short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Overwrites TotalItems, which GetRowCount then returns.
            LayoutBuffer.TotalItems = count;
            return true;
        }

        public override bool SetContentHeight(short zOrder, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Z order goes to LayoutBuffer; always true.
            LayoutBuffer.TrySetZOrder(zOrder, GlobalContext);
            return true;
        }

        public override bool IsRowFocusable(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column's UseTextAlignmentInTitle flag.
            bool returnValue = Columns.Children[column].UseTextAlignmentInTitle;
            return returnValue;
        }

        public override bool CanScrollBack(short tabIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Tab index goes to LayoutBuffer; GetScrollOffset reads it back.
            LayoutBuffer.TrySetTabIndex(tabIndex, GlobalContext);
            return true;
        }

        public override bool SetItemSpacing(short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Overwrites VisibleRows, which key 135702470 also sets.
            LayoutBuffer.VisibleRows = count;
            return true;
        }

        public override bool SetCursorPosition(short column, short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Both coordinates are set before the column tries to take focus.
            __Generated.cmpvisuhandler.VisuPoint point = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            point.X = x;
            point.Y = y;
            bool returnValue = Columns.Children[column].TryFocus(point, GlobalContext);
            return returnValue;
        }

        public override short GetVisibleRowCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Row count as LayoutBuffer reports it, as distinct from TotalItems.
            short returnValue = LayoutBuffer.GetRowCount(GlobalContext);
            return returnValue;
        }

        /// <summary>
        /// Builds a row rectangle from the first column's cell, with its right edge taken from the
        /// selected column but clipped to the usable width.
        /// </summary>
        public override ChildSlots NewBoundsCopy(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // Replaced by the deep copy at the end; this first instance is not returned.
            ChildSlots returnValue = new ChildSlots(GlobalContext);
            // Overwritten by the copy of the first visible column's cell.
            ChildSlots rowBounds = new ChildSlots(GlobalContext);
            __Generated.visuelems.VisualElement[] cells = null;
            short width = 0;
            short scrollOffset = 0;
            // Usable width is the element width less the scroll offset when a scroll bar is shown,
            // and less LastSelectedIndex when HasChildUpdate and an even row apply.
            width = (short)(Bounds.Items[ctx.Visuelembase.Constants2.CornerTopRight].X - Bounds.Items[ctx.Visuelembase.Constants2.CornerTopLeft].X);
            if (HasScrollBar(GlobalContext) && IsSelectable(GlobalContext))
            {
                // GetScrollOffset reads LayoutBuffer's tab index.
                scrollOffset = GetScrollOffset(GlobalContext);
                width -= scrollOffset;
            }
            else
            {
                // With no header, no offset is taken off and none is added back when clipping.
                scrollOffset = 0;
            }
            // The single & means IsEvenRow is called even when HasChildUpdate is false.
            if (HasChildUpdate & IsEvenRow(GlobalContext))
            {
                width -= LastSelectedIndex;
            }
            // row is not checked against the cell array length, so it must be a valid cell index
            // in both columns.
            cells = Columns.Children[GetFirstVisibleColumn(GlobalContext)].GetChildren2(GlobalContext);
            // Copied so that the clipping below does not move the cell's own CurrentRect.
            rowBounds = (ChildSlots)cells[row].CurrentRect.__getDeepCopy(GlobalContext);
            // The right edge comes from the column GetSelectedIndex returns.
            cells = Columns.Children[GetSelectedIndex(GlobalContext)].GetChildren2(GlobalContext);
            // Example: left 100, width 300 after a 20 offset, cell right 450 gives min(450,
            // 100+300+20) = 420.
            rowBounds.Items[ctx.Visuelembase.Constants2.CornerTopRight].X = Math.Min(cells[row].CurrentRect.Items[ctx.Visuelembase.Constants2.CornerTopRight].X, (short)(Bounds.Items[ctx.Visuelembase.Constants2.CornerTopLeft].X + width + scrollOffset));
            // Keeps the bottom-right corner in line with the clipped top-right so the rectangle
            // stays rectangular.
            rowBounds.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X = rowBounds.Items[ctx.Visuelembase.Constants2.CornerTopRight].X;
            // The caller gets a separate copy of the clipped rectangle.
            returnValue = (ChildSlots)rowBounds.__getDeepCopy(GlobalContext);
            return returnValue;
        }

        public override short GetPageOffset(short column, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short returnValue = 0;
            // Stores count on the column and always returns 0.
            Columns.Children[column].ItemCount = count;
            return returnValue;
        }

        public override short GetItemSpacing(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reads back the ItemCount that GetPageOffset writes.
            short returnValue = Columns.Children[column].ItemCount;
            return returnValue;
        }

        public override bool SetTextBounds(ChildSlots bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the rectangle goes to LayoutBuffer as its cursor.
            bounds = (ChildSlots)bounds.__getDeepCopy(GlobalContext);
            LayoutBuffer.TrySetCursor(bounds, GlobalContext);
            return true;
        }

        public override bool OnDataChanged(ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer takes the new client data and reports success.
            bool returnValue = LayoutBuffer.SetClientData(clientData, GlobalContext);
            return returnValue;
        }

        public override bool CanStartDrag(short column, FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the colours goes to one column.
            colors = (FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            Columns.Children[column].TrySetStyle(colors, GlobalContext);
            return true;
        }

        public override bool SetFrameSnapshot(short column, ChildSlots bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column gets a copy, and its result is returned.
            bounds = (ChildSlots)bounds.__getDeepCopy(GlobalContext);
            bool returnValue = Columns.Children[column].TrySetCursor(bounds, GlobalContext);
            return returnValue;
        }

        public override bool CanHandleKey(short enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Enabled state goes to LayoutBuffer; always true.
            LayoutBuffer.TrySetEnabled(enabled, GlobalContext);
            return true;
        }

        public override bool IsFocusable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reports whether DataBinding has secondary text.
            bool returnValue = DataBinding.HasSecondaryText(GlobalContext);
            return returnValue;
        }

        public override bool PollFirstEdge(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Result of polling EventBinding's first edge.
            bool returnValue = EventBinding.PollFirstEdge(GlobalContext);
            return returnValue;
        }

        public override bool IsActionPending(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always true, whatever the state.
            return true;
        }

        public override bool IsChecksumValid(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer paints with the value and its result is returned.
            bool returnValue = LayoutBuffer.Paint(value, GlobalContext);
            return returnValue;
        }

        public override bool IsHovered(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            // row is not range-checked against the returned cells.
            __Generated.visuelems.VisualElement[] cells = Columns.Children[column].GetChildren2(GlobalContext);
            // A cell counts as hovered when it has a choice state.
            bool returnValue = cells[row].ChoiceState != ctx.Visuelembase.Constants2.NullObject;
            return returnValue;
        }

        public override short GetZeroOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // MaxRows is 40 after __init unless a key changed it.
            short returnValue = MaxRows;
            return returnValue;
        }

        public override bool SetEnabledFlag(bool locked, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Lock state goes to LayoutBuffer; always true.
            LayoutBuffer.TrySetLocked(locked, GlobalContext);
            return true;
        }

        public override char[] GetRowText(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column supplies the tooltip characters for the row.
            char[] returnValue = Columns.Children[column].GetCellTooltip(row, GlobalContext);
            return returnValue;
        }

        public override void ClearStates(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set, then EventBinding's sixth flag is cleared.
            EventBinding.SetClientData(Data, GlobalContext);
            EventBinding.ClearSixth(GlobalContext);
        }

        public override long ReadCellValue(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Masked to 32 bits, like GetRowFlags and GetCellFlags.
            long returnValue = Columns.Children[column].GetBaseLength(row, GlobalContext) & 4294967295L;
            return returnValue;
        }

        public override bool CopyLayoutFrom(ChildSlots bounds, short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns false whatever the arguments.
            bounds = (ChildSlots)bounds.__getDeepCopy(GlobalContext);
            bool returnValue = false;
            return returnValue;
        }

        public override bool IsSelectable2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Updates LayoutBuffer and always reports true.
            LayoutBuffer.Update(GlobalContext);
            return true;
        }

        public override void ResetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set, then EventBinding's fourth flag is cleared.
            EventBinding.SetClientData(Data, GlobalContext);
            EventBinding.ClearFourth(GlobalContext);
        }

        public override bool IsAllVisible(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer applies the left value and reports success.
            bool returnValue = LayoutBuffer.TrySetLeft(value, GlobalContext);
            return returnValue;
        }

        public override bool HasPendingEdit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer is asked about pending scroll only while the header is visible.
            if (HasScrollBar(GlobalContext))
            {
                LayoutBuffer.HasPendingScroll(GlobalContext);
            }
            // Every column up to Level is asked in turn, so Children must hold at least Level
            // entries.
            for (short column = 0; column < Columns.Level; column++)
            {
                Columns.Children[column].HasPendingChildren(GlobalContext);
            }
            // Always true, whatever the columns reported.
            return true;
        }

        public override bool CanStartDrag(short column, short enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Enabled state goes to one column; always true.
            Columns.Children[column].TrySetEnabled(enabled, GlobalContext);
            return true;
        }

        public override bool RenderElement(short column, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnValue = false;
            // As in CanMovePage, only columns with a positive tab index take the width.
            if (GetItemHeight(column, GlobalContext) > 0)
            {
                returnValue = Columns.Children[column].TrySetWidth(value, GlobalContext);
            }
            return returnValue;
        }

        public override short GetTopOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the index last written through AcceptPageOutput's SetIndex.
            short returnValue = DataBinding.GetIndex(GlobalContext);
            return returnValue;
        }

        public override bool SetBorder(bool border, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer takes the border flag and reports success.
            bool returnValue = LayoutBuffer.TrySetBorder(border, GlobalContext);
            return returnValue;
        }

        /// <summary>
        /// Refreshes the static layout. Without a call handler it also works out one row count and
        /// tab index and pushes them into every column.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            bool returnValue = false;
            // True when a CallHandler is set. In that case the per-column tab index and row count
            // are not pushed.
            bool hasCallHandler = false;
            short rowCount = 0;
            // HasUnboundBindings is true only when none of the six optional property groups
            // exists.
            if (OverlayPen != ctx.Visuelembase.Constants2.NullObject | HelpElement != ctx.Visuelembase.Constants2.NullObject | DataBinder != ctx.Visuelembase.Constants2.NullObject | ClickBinding != ctx.Visuelembase.Constants2.NullObject | ItemElement != ctx.Visuelembase.Constants2.NullObject | CaptionElement != ctx.Visuelembase.Constants2.NullObject)
            {
                HasUnboundBindings = false;
            }
            else
            {
                HasUnboundBindings = true;
            }
            // The content element refreshes its own static state before the columns are touched.
            ContentElement.SetStaticState(GlobalContext);
            hasCallHandler = CallHandler != ctx.Visuelembase.Constants2.NullObject;
            if (!hasCallHandler)
            {
                // ShortWrapper lets ComputeRowCount return the count through its argument.
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rows = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                ComputeRowCount(rows, GlobalContext);
                rowCount = rows.value;
            }
            if (Columns.Children != ctx.Visuelembase.Constants2.NullObject)
            {
                // Loops over ColumnCount rather than Columns.Level; Children must have at least
                // ColumnCount entries.
                for (short column = 0; column < ColumnCount; column++)
                {
                    // Every column gets the border flag whether or not a handler is set.
                    Columns.Children[column].TrySetBorder(hasCallHandler, GlobalContext);
                    if (!hasCallHandler)
                    {
                        // Without a handler, every column gets the same tab index (ColumnCount2)
                        // and row count.
                        Columns.Children[column].TrySetTabIndex(ColumnCount2, GlobalContext);
                        Columns.Children[column].ChildCount = rowCount;
                    }
                }
            }
            // Always returns false.
            return returnValue;
        }

        public override bool CanSelectRow(short column, bool border, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Border state goes to one column; always true.
            Columns.Children[column].TrySetBorder(border, GlobalContext);
            return true;
        }

        public override bool CanCommit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Result of polling EventBinding's fifth edge.
            bool returnValue = EventBinding.PollFifthEdge(GlobalContext);
            return returnValue;
        }

        public override bool IsRangeValid(short column, short height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Height goes to one column; always true.
            Columns.Children[column].TrySetHeight(height, GlobalContext);
            return true;
        }

        public override void SetElementRenderData(short column, ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column takes the client data directly, without a copy.
            Columns.Children[column].SetClientData(clientData, GlobalContext);
        }

        /// <summary>
        /// Walks back from the last column to the last one with a positive tab index; if none, it
        /// runs below zero and the index throws.
        /// </summary>
        public override short GetScrollStep(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Example: Level 4 with tab indexes 2, 0, 5, 0 starts at column 3, steps to 2, and
            // returns 2.
            short column = (short)(GetItemCount2(GlobalContext) - 1);
            while (!(GetItemHeight(column, GlobalContext) > 0))
            {
                column--;
            }
            return column;
        }

        public override bool CanPage(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Result of polling EventBinding's fourth edge.
            bool returnValue = EventBinding.PollFourthEdge(GlobalContext);
            return returnValue;
        }

        public override __Generated.cmpvisuhandler.VisuRectangle CreateDrawContext(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column builds the rectangle for the row.
            __Generated.cmpvisuhandler.VisuRectangle returnValue = Columns.Children[column].CreateRenderFrameFor(row, GlobalContext);
            return returnValue;
        }

        public override bool CanAcceptDrop(TextStyle style, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the style goes to LayoutBuffer; always true.
            style = (TextStyle)style.__getDeepCopy(GlobalContext);
            LayoutBuffer.TryAttach(style, GlobalContext);
            return true;
        }

        public override bool CanExpand(short column, short top, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Top value goes to one column; always true.
            Columns.Children[column].TrySetTop(top, GlobalContext);
            return true;
        }

        public override short GetPreferredHeight(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the ChildCount set by CanSelectRange or SetStaticState.
            short returnValue = Columns.Children[column].ChildCount;
            return returnValue;
        }

        public override __Generated.visuelems.ButtonElement GetChildView(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer's child view is returned directly.
            __Generated.visuelems.ButtonElement returnValue = LayoutBuffer.GetChildren(GlobalContext);
            return returnValue;
        }

        public override __Generated.visuelems.ButtonElement GetLayout(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column's layout element; IsValidIndex reads column 0 the same way.
            __Generated.visuelems.ButtonElement returnValue = Columns.Children[column].GetChildren(GlobalContext);
            return returnValue;
        }

        public override void InitializeElement(short column, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long arg1, long arg2, long arg3, long arg4, bool option1, bool option2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // All arguments are passed to the column unchanged.
            Columns.Children[column].Initialize(visualisation, arg1, arg2, arg3, arg4, option1, option2, GlobalContext);
        }

        public override long GetAuxValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Masked to 32 bits, for example -16777216 reads as 4278190080.
            long returnValue = DataBinding.BackColor & 4294967295L;
            return returnValue;
        }

        public override bool CanDrawOn(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long arg1, long arg2, long arg3, long arg4, bool option1, bool option2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Same arguments as InitializeElement, applied to LayoutBuffer instead of a column.
            bool returnValue = LayoutBuffer.Initialize(visualisation, arg1, arg2, arg3, arg4, option1, option2, GlobalContext);
            return returnValue;
        }

        /// <summary>
        /// Replaces the target column with a deep copy of the source column, so later edits to one
        /// do not reach the other.
        /// </summary>
        public override void NotifyResize(short target, short source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // When target equals source, the column is replaced by its own copy. Both indexes must
            // be inside Children.
            Columns.Children[target] = (TableColumnControl)Columns.Children[source].__getDeepCopy(GlobalContext);
        }

        public override PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetElementInstance(short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC returnValue = null;
            // A negative or too-large row returns null; the column itself is not range-checked and
            // must exist.
            if (0 <= column && 0 <= row && row < Columns.Children[column].GetChildCount(GlobalContext))
            {
                // The cell is returned as the interface, not copied.
                returnValue = Columns.Children[column].GetCell(row, GlobalContext);
            }
            return returnValue;
        }

        public override bool CheckCellHit(short column, short opacity, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column applies the opacity and reports success.
            bool returnValue = Columns.Children[column].TrySetOpacity(opacity, GlobalContext);
            return returnValue;
        }

        public override void CloneItem(ChildSlots bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the rectangle becomes LayoutBuffer's original rectangle.
            bounds = (ChildSlots)bounds.__getDeepCopy(GlobalContext);
            LayoutBuffer.SetOriginalRect(bounds, GlobalContext);
        }

        public override void OnDetach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set, then EventBinding's fifth flag is cleared.
            EventBinding.SetClientData(Data, GlobalContext);
            EventBinding.ClearFifth(GlobalContext);
        }

        public override short GetOffsetStep(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column's SlotCount.
            short returnValue = Columns.Children[column].SlotCount;
            return returnValue;
        }

        public override bool ShouldRepaintRow(short opacity, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer applies the opacity and reports success.
            bool returnValue = LayoutBuffer.TrySetOpacity(opacity, GlobalContext);
            return returnValue;
        }

        public override bool AcceptPageInput(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set first so the integer write goes to this element's data.
            DataBinding.SetClientData(Data, GlobalContext);
            DataBinding.WriteInt(value, GlobalContext);
            return true;
        }

        public override bool TryApplyState(ElementLook margin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the margin goes to LayoutBuffer; always true.
            margin = (ElementLook)margin.__getDeepCopy(GlobalContext);
            LayoutBuffer.TrySetMargin(margin, GlobalContext);
            return true;
        }

        public override bool IsCellVisible(short column, short zOrder, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Z order goes to one column; always true.
            Columns.Children[column].TrySetZOrder(zOrder, GlobalContext);
            return true;
        }

        public override bool ValidateCell(short column, ElementLook margin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the margin goes to one column; always true.
            margin = (ElementLook)margin.__getDeepCopy(GlobalContext);
            Columns.Children[column].TrySetMargin(margin, GlobalContext);
            return true;
        }

        public override bool IsReadOnly2(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The same UseTemplate flag CanEditRow tests first.
            bool returnValue = Columns.Children[column].UseTemplate;
            return returnValue;
        }

        /// <summary>
        /// Does nothing; fields keep their values until the next Activate runs __init.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public override bool IsItemActive(short column, bool focusable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Focusable flag goes to one column; always true.
            Columns.Children[column].SetFocusable(focusable, GlobalContext);
            return true;
        }

        public override bool CanScrollPage(short column, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The column applies the left value and reports success.
            bool returnValue = Columns.Children[column].TrySetLeft(value, GlobalContext);
            return returnValue;
        }

        /// <summary>
        /// Lets the base handle the event first; only an unhandled dialog-closed event is then
        /// matched to a cell.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Needed for the event kinds, NullObject and the call constants used below.
            __GlobalContext ctx = (__GlobalContext)GlobalContext;
            bool returnValue = false;
            // The cast requires a VisuEvent and throws for any other event type.
            __Generated.cmpvisuhandler.VisuEvent visuEvent = (__Generated.cmpvisuhandler.VisuEvent)vk;
            // Empty events are ignored before reaching the base handler.
            if (visuEvent.Source == ctx.Cmpvisuhandler.EventKind.akf)
            {
                return returnValue;
            }
            // The base gets the event first; the dialog search below runs only if the base did not
            // handle it.
            returnValue = base.HandleInput(vk, GlobalContext);
            if (!returnValue && visuEvent.Source == ctx.Cmpvisuhandler.EventKind.DialogClosed)
            {
                // The event's flags object is read as the dialog state.
                DialogVisualState dialogState = (DialogVisualState)visuEvent.__Flags;
                if (dialogState != ctx.Visuelembase.Constants2.NullObject)
                {
                    PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC dialogElement = dialogState.Element;
                    if (dialogElement != ctx.Visuelembase.Constants2.NullObject)
                    {
                        // Only columns below Level are searched.
                        short columnCount = Columns.Level;
                        short column = 0;
                        short row = 0;
                        bool found = false;
                        // Scans columns then rows for the cell that is the dialog's element,
                        // compared by reference. On a match column and row point at that cell;
                        // without one nothing is reported.
                        while (!found && column < columnCount)
                        {
                            // Each column is searched up to its ChildCount rows.
                            short rowCount = Columns.Children[column].ChildCount;
                            row = 0;
                            while (!found && row < rowCount)
                            {
                                PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC cell = Columns.Children[column].GetCell(row, GlobalContext);
                                // Compared by reference: an equal but separate element does not
                                // match.
                                found = (object)cell == (object)dialogElement;
                                if (!found)
                                {
                                    row++;
                                }
                            }
                            if (!found)
                            {
                                column++;
                            }
                        }
                        if (found)
                        {
                            // CallArgs is filled only on a match, so a miss leaves the previous
                            // call arguments in place.
                            CallArgs.CallType = ctx.Visuelemswincontrols.VisuConstants.CellCall;
                            CallArgs.Column = column;
                            CallArgs.Row = row;
                            CallArgs.Method = ctx.Visuelemswincontrols.VisuConstants.DialogClosedMethod;
                            // The call is made only when a handler has been set.
                            if (CallHandler != ctx.Visuelembase.Constants2.NullObject)
                            {
                                // The element itself, its visualisation and the filled CallArgs
                                // are passed to the handler.
                                CallHandler.ElementCall(this, Visualisation, CallArgs, GlobalContext);
                            }
                        }
                    }
                }
            }
            // The dialog call does not change the result, so after a matched dialog the method
            // still returns the base's false.
            return returnValue;
        }

        public override long GetLayoutMask(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Masked to 32 bits, like GetAuxValue.
            long returnValue = DataBinding.ForeColor & 4294967295L;
            return returnValue;
        }

        public override void OnReset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Client data is set, then EventBinding's third flag is cleared.
            EventBinding.SetClientData(Data, GlobalContext);
            EventBinding.ClearThird(GlobalContext);
        }

        public override OwnershipState CreateRowState(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A copy of the column's ownership state is returned, so the caller cannot change the
            // column's own copy.
            OwnershipState returnValue = (OwnershipState)Columns.Children[column].Ownership.__getDeepCopy(GlobalContext);
            return returnValue;
        }

        public override short GetItemHeight(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column's tab index. GetSelectedIndex2, GetScrollStep, CanMovePage and
            // RenderElement treat a positive result as the column taking part.
            short returnValue = Columns.Children[column].GetTabIndex(GlobalContext);
            return returnValue;
        }

        public override bool IsEnabledAt(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // LayoutBuffer sets its first index and reports success.
            bool returnValue = LayoutBuffer.SetFirstIndex(index, GlobalContext);
            return returnValue;
        }

        public override TextStyle GetOwnerLink(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns Geometry itself, which may be the shared default TextStyle.
            TextStyle returnValue = Geometry;
            return returnValue;
        }

        public override bool IsRowLocked(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns the column's HasTextOverride flag.
            bool returnValue = Columns.Children[column].HasTextOverride;
            return returnValue;
        }

        public override bool SetHighlight(short column, bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Visibility goes to one column; always true.
            Columns.Children[column].SetVisible(visible, GlobalContext);
            return true;
        }
    }
}
