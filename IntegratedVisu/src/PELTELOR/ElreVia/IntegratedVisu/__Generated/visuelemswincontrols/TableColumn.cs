/*
 * Models one table column as a WinControlGroup whose cells are visual elements, along with
 * ElementSet, a column array with a count, and TableColumnOptions. A host configures a column by
 * string keys through SetValueGeneric and reads them back through GetValueGeneric. Those keys fill
 * fields such as ScrollOffset, ChangesVariable and TemplateElement, which later decide how each
 * cell is bound. CanAcceptNode stores a WinControlState; while that state is set and reports
 * IsModified, GetChildren2 and GetChildCount take cells and count from it instead of Children and
 * ChildCount. CanAcceptSlotChild and TryAttachChild prepare one row's cell element, and both ask
 * IsChildSelectable whether to apply selection colours.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

/*
 * Implementations of the WinControls Visual Elements (namespace visuelemswincontrols).
 */

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// __init points Columns at Constants2.NullObject rather than at an allocated array. __MOVE
    /// assigns the source's array itself, so after a copy both objects refer to the same Columns
    /// array.
    /// </summary>
    public class ElementSet
    {
        public TableColumn[] Columns;

        public short ColumnCount;

        public ElementSet(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            // HINT: This call could be an overwritten method (virtual call in constructor)
            ResetState(false, false, (__GlobalContext)GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            Columns = (TableColumn[])__inst.Visuelembase.Constants2.NullObject;
            ColumnCount = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            ElementSet tmp = new ElementSet(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ElementSet typedObj = (ElementSet)obj;
            Columns = typedObj.Columns;
            ColumnCount = typedObj.ColumnCount;
        }

        public virtual bool ResetState(bool retain, bool copying, IGlobalContext GlobalContext)
        {
            // Start with default initialization
            __init(GlobalContext);

            bool result = false;

            return result;
        }
    }

    public class TableColumn : WinControlGroup, IGenericSetterProvider, IGenericGetterProvider
    {
        public ChangeTrackedRecord ColumnTypeRecord;

        /// <summary>
        /// Set through CanAcceptNode and null after __init. While it is not NullObject and
        /// IsModified, its Items and Index replace Children and ChildCount as the cell source.
        /// </summary>
        public WinControlState ControlState;

        /// <summary>
        /// Set through SetSelectedTextStyle. When it is not NullObject, it replaces Handler as a
        /// selected row's BoundsInfo in CanAcceptSlotChild.
        /// </summary>
        public TextStyle SelectedTextStyle;

        public ColumnTitle Title;

        /// <summary>
        /// Defaults to 1. CanAcceptSlotChild writes it into the cell's style, and GetZOrder returns
        /// it as the z-order.
        /// </summary>
        public short TextAlignment;

        /// <summary>
        /// IsOverflowing returns this flag unchanged.
        /// </summary>
        public bool UseTemplate;

        /// <summary>
        /// Set by the key m_textchangescolumn. Both cell-binding methods pass it to the cell
        /// EventHandler's AssignString.
        /// </summary>
        public __IecString ChangesVariable;

        /// <summary>
        /// Starts at -1 and is set by the key m_imaxvisiblerowsfinally. GetChildCountOverride
        /// returns it unchanged.
        /// </summary>
        public short MaxVisibleRows;

        /// <summary>The column's text drawing options (ComboBoxElement draws a column's cell text by them).</summary>
        public TableColumnOptions opt;

        public TableColumn(IGlobalContext GlobalContext) :
            base(GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            // HINT: This call could be an overwritten method (virtual call in constructor)
            ResetState(false, false, (__GlobalContext)GlobalContext);
        }

        /// <summary>
        /// base.__init runs first, so the group's own fields are in place before this class sets
        /// its defaults. Title, ColumnTypeRecord, ChangesVariable and opt each get a new object,
        /// and ControlState and SelectedTextStyle start null.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            ColumnTypeRecord = new ChangeTrackedRecord(GlobalContext);
            ControlState = null;
            SelectedTextStyle = null;
            Title = new ColumnTitle(GlobalContext);
            TextAlignment = 1;
            UseTemplate = false;
            ChangesVariable = new __IecString();
            MaxVisibleRows = -1;
            opt = new TableColumnOptions();
        }

        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            TableColumn tmp = new TableColumn(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Copies the group's fields first and then this class's. Nested objects such as
        /// DisplayRect, Layout, Handler, Title and ColumnTypeRecord are cloned with __getDeepCopy,
        /// so each must be non-null in the source or a NullReferenceException follows. Label, Text,
        /// EmptyText, the two format fields, ValueBuffer and ChangesVariable are moved into this
        /// object's existing instances through their own __MOVE. Arrays such as Children and Slots,
        /// and also ControlState and SelectedTextStyle, are assigned directly.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TableColumn typedObj = (TableColumn)obj;
            StepSize = typedObj.StepSize;
            DisplayRect = (ChildSlots)typedObj.DisplayRect.__getDeepCopy(GlobalContext);
            ScrollEnabled = typedObj.ScrollEnabled;
            ClipFlag = typedObj.ClipFlag;
            MaxY = typedObj.MaxY;
            Layout = (FilledColorScheme)typedObj.Layout.__getDeepCopy(GlobalContext);
            ListPanel = (ButtonElement)typedObj.ListPanel.__getDeepCopy(GlobalContext);
            Style = (ElementTransform)typedObj.Style.__getDeepCopy(GlobalContext);
            Visualisation = typedObj.Visualisation;
            ClientData = typedObj.ClientData;
            Visible = typedObj.Visible;
            Binding = (ElementLook)typedObj.Binding.__getDeepCopy(GlobalContext);
            Handler = (TextStyle)typedObj.Handler.__getDeepCopy(GlobalContext);
            ElementLayout = (FilledColorScheme)typedObj.ElementLayout.__getDeepCopy(GlobalContext);
            FirstRow = typedObj.FirstRow;
            RowCount = typedObj.RowCount;
            TextBuffer = typedObj.TextBuffer;
            ShowFlag = typedObj.ShowFlag;
            Selection = typedObj.Selection;
            ColumnIndex = typedObj.ColumnIndex;
            ExtentX = typedObj.ExtentX;
            ExtentY = typedObj.ExtentY;
            ExtentZ = typedObj.ExtentZ;
            ForceRedraw = typedObj.ForceRedraw;
            ActionHandler = (TextStyle)typedObj.ActionHandler.__getDeepCopy(GlobalContext);
            Offset = (cmpvisuhandler.VisuPoint)typedObj.Offset.__getDeepCopy(GlobalContext);
            SecondOffset = (cmpvisuhandler.VisuPoint)typedObj.SecondOffset.__getDeepCopy(GlobalContext);
            OriginalRect = (ChildSlots)typedObj.OriginalRect.__getDeepCopy(GlobalContext);
            Tick = typedObj.Tick;
            Label.__MOVE(typedObj.Label);
            Text.__MOVE(typedObj.Text);
            RenderState = (ElementTransform)typedObj.RenderState.__getDeepCopy(GlobalContext);
            SelectedIndex = typedObj.SelectedIndex;
            EmptyText.__MOVE(typedObj.EmptyText);
            PrefixFormat.__MOVE(typedObj.PrefixFormat);
            SuffixFormat.__MOVE(typedObj.SuffixFormat);
            ValueBuffer.__MOVE(typedObj.ValueBuffer);
            ItemHeight = typedObj.ItemHeight;
            HasTextOverride = typedObj.HasTextOverride;
            Ownership = (OwnershipState)typedObj.Ownership.__getDeepCopy(GlobalContext);
            IsHovered2 = typedObj.IsHovered2;
            IsFocused = typedObj.IsFocused;
            TemplateElement = (visuelems.VisualElement)typedObj.TemplateElement.__getDeepCopy(GlobalContext);
            ItemCount = typedObj.ItemCount;
            ScrollOffset = typedObj.ScrollOffset;
            Children = typedObj.Children;
            ChildCount = typedObj.ChildCount;
            Slots = typedObj.Slots;
            SlotCount = typedObj.SlotCount;
            ColumnTypeRecord = (ChangeTrackedRecord)typedObj.ColumnTypeRecord.__getDeepCopy(GlobalContext);
            ControlState = typedObj.ControlState;
            SelectedTextStyle = typedObj.SelectedTextStyle;
            Title = (ColumnTitle)typedObj.Title.__getDeepCopy(GlobalContext);
            TextAlignment = typedObj.TextAlignment;
            UseTemplate = typedObj.UseTemplate;
            ChangesVariable.__MOVE(typedObj.ChangesVariable);
            MaxVisibleRows = typedObj.MaxVisibleRows;
        }

        // IGenericSetterProvider
        public void SetValueGeneric(string key, object value)
        {
            // Keys match without regard to case, because the key is lower-cased once with the
            // invariant culture, and an unknown key changes nothing. Any failure inside is caught
            // and logged to the console with the key, the value and the stack trace; the target
            // field then keeps its old value. Examples are a null key, a wrong cast, or
            // Convert.ToInt16(40000) overflowing.
            try {
                string keyInLower = key.ToLowerInvariant();
                if (keyInLower.Equals("title.pstcolumntitle")) {
                    Title.TitleText = (char[])(value);
                } else if (keyInLower.Equals("title.stextid")) {
                    // String values arrive as plain .NET strings and are wrapped in a new
                    // __IecString rather than written into the existing one.
                    Title.TitleTextId = new __IecString((string)value);
                } else if (keyInLower.Equals("textalignment")) {
                    TextAlignment = Convert.ToInt16(value);
                } else if (keyInLower.Equals("usetemplate")) {
                    UseTemplate = (bool)(value);
                } else if (keyInLower.Equals("m_textchangescolumn")) {
                    ChangesVariable = new __IecString((string)value);
                } else if (keyInLower.Equals("m_imaxvisiblerowsfinally")) {
                    MaxVisibleRows = Convert.ToInt16(value);
                } else if (keyInLower.Equals("m_scolumnvariable")) {
                    ValueBuffer = new __IecString((string)value);
                } else if (keyInLower.Equals("width")) {
                    // The key width writes ItemHeight, and GetValueGeneric reads that same field
                    // back for width.
                    ItemHeight = Convert.ToInt16(value);
                } else if (keyInLower.Equals("m_bbitmapcolumn")) {
                    HasTextOverride = (bool)(value);
                } else if (keyInLower.Equals("bitmapconfiguration.drawmode")) {
                    // The three bitmapconfiguration keys write into the Ownership object's Kind,
                    // IsOwned and OwnerHandle, so Ownership must be non-null.
                    Ownership.Kind = Convert.ToInt16(value);
                } else if (keyInLower.Equals("bitmapconfiguration.m_btransparent")) {
                    Ownership.IsOwned = (bool)(value);
                } else if (keyInLower.Equals("bitmapconfiguration.m_dwtransparentcolor")) {
                    Ownership.OwnerHandle = Convert.ToInt64(value);
                } else if (keyInLower.Equals("editable")) {
                    IsHovered2 = (bool)(value);
                } else if (keyInLower.Equals("selected")) {
                    IsFocused = (bool)(value);
                } else if (keyInLower.Equals("template")) {
                    // The element is stored as given. TryAttachChild later takes its look from it
                    // for each row.
                    TemplateElement = (visuelems.VisualElement)(value);
                } else if (keyInLower.Equals("rowcount")) {
                    ItemCount = Convert.ToInt16(value);
                } else if (keyInLower.Equals("columntype")) {
                    // The key columntype fills ScrollOffset. Both cell-binding methods pass this
                    // value to Visu_FctGetVisuType to get the cell EventHandler's RawValue.
                    ScrollOffset = Convert.ToInt16(value);
                } else if (keyInLower.Equals("m_arrcells")) {
                    Children = (visuelems.VisualElement[])(value);
                } else if (keyInLower.Equals("m_icountcells")) {
                    ChildCount = Convert.ToInt16(value);
                } else if (keyInLower.Equals("m_arrvisufbanalyzetextvars")) {
                    Slots = (DateTimeVariable[])(value);
                } else if (keyInLower.Equals("m_iarrayindex")) {
                    SlotCount = Convert.ToInt16(value);
                }
            } catch (Exception ex) {
                System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        // IGenericGetterProvider
        public object GetValueGeneric(string key)
        {
            object resultObj = null;
            // Uses the same key table as SetValueGeneric, and an unknown key returns null. This
            // method has no try block, so a null key throws NullReferenceException here. Short and
            // bool fields come back boxed.
            string keyInLower = key.ToLowerInvariant();
            if (keyInLower.Equals("title.pstcolumntitle")) {
                resultObj = Title.TitleText;
            } else if (keyInLower.Equals("title.stextid")) {
                resultObj = Title.TitleTextId;
            } else if (keyInLower.Equals("textalignment")) {
                resultObj = TextAlignment;
            } else if (keyInLower.Equals("usetemplate")) {
                resultObj = UseTemplate;
            } else if (keyInLower.Equals("m_textchangescolumn")) {
                resultObj = ChangesVariable;
            } else if (keyInLower.Equals("m_imaxvisiblerowsfinally")) {
                resultObj = MaxVisibleRows;
            } else if (keyInLower.Equals("m_scolumnvariable")) {
                resultObj = ValueBuffer;
            } else if (keyInLower.Equals("width")) {
                resultObj = ItemHeight;
            } else if (keyInLower.Equals("m_bbitmapcolumn")) {
                resultObj = HasTextOverride;
            } else if (keyInLower.Equals("bitmapconfiguration.drawmode")) {
                resultObj = Ownership.Kind;
            } else if (keyInLower.Equals("bitmapconfiguration.m_btransparent")) {
                resultObj = Ownership.IsOwned;
            } else if (keyInLower.Equals("bitmapconfiguration.m_dwtransparentcolor")) {
                resultObj = Ownership.OwnerHandle;
            } else if (keyInLower.Equals("editable")) {
                resultObj = IsHovered2;
            } else if (keyInLower.Equals("selected")) {
                resultObj = IsFocused;
            } else if (keyInLower.Equals("template")) {
                resultObj = TemplateElement;
            } else if (keyInLower.Equals("rowcount")) {
                resultObj = ItemCount;
            } else if (keyInLower.Equals("columntype")) {
                resultObj = ScrollOffset;
            } else if (keyInLower.Equals("m_arrcells")) {
                resultObj = Children;
            } else if (keyInLower.Equals("m_icountcells")) {
                resultObj = ChildCount;
            } else if (keyInLower.Equals("m_arrvisufbanalyzetextvars")) {
                resultObj = Slots;
            } else if (keyInLower.Equals("m_iarrayindex")) {
                resultObj = SlotCount;
            }


            return resultObj;
        }

        /// <summary>
        /// Resets every field, the base group's included, through __init and returns false.
        /// </summary>
        public override bool ResetState(bool retain, bool copying, IGlobalContext GlobalContext)
        {
            // Start with default initialization
            __init(GlobalContext);

            bool result = false;

            return result;
        }

        public override bool ValidateFlag(bool flag, IGlobalContext GlobalContext)
        {
            bool result = false;

            return result;
        }

        /// <summary>
        /// Returns ControlState as CanAcceptNode stored it, which is null after __init.
        /// </summary>
        public override WinControlState GetBounds(IGlobalContext GlobalContext)
        {
            WinControlState result = null;
            WinControlState state = null;

            state = this.ControlState;
            result = state;

            return result;
        }

        public override bool IsOverflowing(IGlobalContext GlobalContext)
        {
            bool result = false;
            bool useTemplate = false;

            useTemplate = this.UseTemplate;
            result = useTemplate;
            return result;
        }

        /// <summary>
        /// Indexes the array that GetChildren2 picks, so the index refers to ControlState.Items
        /// while that state is modified. An index outside that array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual IVisualElementIEC GetCell(short index, IGlobalContext GlobalContext)
        {
            IVisualElementIEC result = null;
            visuelems.VisualElement[] cells = null;

            cells = this.GetChildren2(GlobalContext);
            result = cells[index];
            return result;
        }

        /// <summary>
        /// Returns null whatever the column's state.
        /// </summary>
        public override TextStyle GetStyle(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            TextStyle result = null;
            result = null;


            return result;
        }

        /// <summary>
        /// Returns the cell's ChoiceState.Source.IsFocused. A cell whose ChoiceState is
        /// Constants2.NullObject counts as unchecked. The index rules are the same as GetCell's.
        /// </summary>
        public virtual bool IsCellChecked(short index, IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            bool result = false;
            bool isChecked = false;
            visuelems.VisualElement[] cells = null;

            cells = this.GetChildren2(GlobalContext);
            if(!(cells[index].ChoiceState == __inst.Visuelembase.Constants2.NullObject)) {
                isChecked = cells[index].ChoiceState.Source.IsFocused;
            }
            result = isChecked;
            return result;
        }

        /// <summary>
        /// Returns MaxVisibleRows as it is, so -1 after __init.
        /// </summary>
        public override short GetChildCountOverride(IGlobalContext GlobalContext)
        {
            short result = 0;
            short maxRows = 0;

            maxRows = this.MaxVisibleRows;
            result = maxRows;
            return result;
        }

        /// <summary>
        /// A row is selectable only when Selection is not NullObject, Selection.Priority is 2, the
        /// row equals Selection.GetIndex, and Selection.IsActive holds. Example: row 5 with
        /// GetIndex 5, IsActive true and Priority 2 gives true; the same with Priority 1 gives
        /// false.
        /// </summary>
        public override bool IsChildSelectable(short row, IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            bool result = false;
            bool selectable = false;
            bool rowSelected = false;
            bool rowMatches = false;
            bool columnMatches = false;

            if(!(Selection == __inst.Visuelembase.Constants2.NullObject)) {
                // The non-short-circuit & runs both Selection calls whatever the first comparison
                // gives.
                rowMatches = (row == this.Selection.GetIndex(GlobalContext)) & this.Selection.IsActive(GlobalContext);
                columnMatches = (ColumnIndex == this.Selection.GetShortValue(GlobalContext)) & this.Selection.IsChecked(GlobalContext);
                if(this.Selection.Priority == 2) {
                    rowSelected = rowMatches;
                }
            }
            selectable = rowSelected;

            result = selectable;
            return result;
        }

        /// <summary>
        /// Prepares a row's cell element and binds it to variable, and always returns false. With
        /// ForceRedraw set, the primary colour comes from ExtentZ; otherwise it comes from
        /// ElementLayout. Every colour is masked with 4294967295 so that only its low 32 bits are
        /// kept.
        /// </summary>
        public override bool CanAcceptSlotChild(short row, DateTimeVariable variable, visuelems.VisualElement element, IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            bool result = false;

            if(this.ForceRedraw) {
                element.ValueSnapshot.NormalColors.PrimaryColor = ExtentZ & 4294967295;
            } else {
                element.ValueSnapshot.NormalColors.PrimaryColor = this.ElementLayout.PrimaryColor & 4294967295;
            }

            // BoundsInfo starts as Handler, so the alignment written further down has a style to
            // go into even when the row is not selected.
            element.BoundsInfo = this.Handler;
            element.LayoutMetrics.Mode = 1;
            // A selected row takes Selection.ForeColor as its secondary colour. It takes
            // SelectedLineWidth as its line mode when Selection.IsEnabled, and SelectedTextStyle
            // when one is set.
            if(this.IsChildSelectable(row, GlobalContext)) {
                element.ValueSnapshot.NormalColors.SecondaryColor = this.Selection.ForeColor & 4294967295;

                if(this.Selection.IsEnabled) {
                    element.LayoutMetrics.Mode = __inst.Visuelemswincontrols.VisuConstants.SelectedLineWidth;
                }

                if(!(SelectedTextStyle == __inst.Visuelembase.Constants2.NullObject)) {
                    element.BoundsInfo = SelectedTextStyle;
                }

            } else {
                if(this.ForceRedraw) {
                    // With ForceRedraw the rows alternate: even rows take ExtentX and odd rows
                    // ExtentY, so row 3 gets ExtentY. A negative odd row also gets ExtentY,
                    // because -1 % 2 is -1 in C#.
                    if((row % 2) == 0) {
                        element.ValueSnapshot.NormalColors.SecondaryColor = this.ExtentX & 4294967295;
                    } else {
                        element.ValueSnapshot.NormalColors.SecondaryColor = this.ExtentY & 4294967295;
                    }
                } else {
                    element.ValueSnapshot.NormalColors.SecondaryColor = this.ElementLayout.SecondaryColor & 4294967295;
                }
            }

            // The caption is SuffixFormat while Commands.IsPaused is set, and PrefixFormat
            // otherwise.
            if(__inst.Visuelembase.Commands.IsPaused) {
                element.TextData.Caption = SuffixFormat.value;
            } else {
                element.TextData.Caption = PrefixFormat.value;
            }

            element.Label = EmptyText.value;

            // This must come after the selection branch, so that the alignment lands on whichever
            // style BoundsInfo ended up holding.
            element.BoundsInfo.Style = this.TextAlignment;
            // The variable is cast through object to TextVariableElement. If it is not one,
            // InvalidCastException is thrown.
            element.EventHandler = (TextVariableElement)(object)variable;
            // RawValue is the type code that Visu_FctGetVisuType returns for ScrollOffset,
            // converted to DWORD and masked to 32 bits.
            element.EventHandler.RawValue = __ConversionFunctions.INT_TO_DWORD(__inst.Visuelembase.Visu_FctGetVisuType(__ConversionFunctions.INT_TO_UINT(this.ScrollOffset), GlobalContext)) & 4294967295;
            element.EventHandler.TypeCode = 1;

            element.EventHandler.AssignString(ChangesVariable, GlobalContext);

            return result;
        }

        /// <summary>
        /// Builds a row's cell from TemplateElement, which the key template sets and which must be
        /// non-null. ValueSnapshot, LayoutMetrics, DynamicData and TextData come through
        /// __getDeepCopy, while DisplayMode, UsesDynamicValues and BoundsInfo are assigned
        /// directly. The method always returns false.
        /// </summary>
        public override bool TryAttachChild(short row, visuelems.VisualElement element, IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            bool result = false;

            element.DisplayMode = this.TemplateElement.DisplayMode;

            element.ValueSnapshot = (StyleSet)this.TemplateElement.ValueSnapshot.__getDeepCopy(GlobalContext);

            element.LayoutMetrics = (ScaleState)this.TemplateElement.LayoutMetrics.__getDeepCopy(GlobalContext);
            // This runs after ValueSnapshot and LayoutMetrics are copied, so the selection colour
            // and mode are written into the copies. Selection.IsEnabled chooses between
            // SelectedLineWidth and the template's own mode.
            if(this.IsChildSelectable(row, GlobalContext)) {
                element.ValueSnapshot.NormalColors.SecondaryColor = this.Selection.ForeColor & 4294967295;
                if(this.Selection.IsEnabled) {
                    element.LayoutMetrics.Mode = __inst.Visuelemswincontrols.VisuConstants.SelectedLineWidth;
                } else {
                    element.LayoutMetrics.Mode = this.TemplateElement.LayoutMetrics.Mode;
                }
            }

            element.UsesDynamicValues = this.TemplateElement.UsesDynamicValues;

            element.DynamicData = (GradientData)this.TemplateElement.DynamicData.__getDeepCopy(GlobalContext);

            element.TextData = (visuelembase.ElementTexts)this.TemplateElement.TextData.__getDeepCopy(GlobalContext);

            element.Label = EmptyText.value;

            element.BoundsInfo = this.TemplateElement.BoundsInfo;

            // Unlike CanAcceptSlotChild, this keeps the element's existing EventHandler and only
            // fills its RawValue, TypeCode and string. TextAlignment is not applied here.
            element.EventHandler.RawValue = __ConversionFunctions.INT_TO_DWORD(__inst.Visuelembase.Visu_FctGetVisuType(__ConversionFunctions.INT_TO_UINT(this.ScrollOffset), GlobalContext)) & 4294967295;
            element.EventHandler.TypeCode = 1;

            element.EventHandler.AssignString(this.ChangesVariable, GlobalContext);

            return result;
        }

        /// <summary>
        /// Returns TextAlignment as the z-order, which is 1 after __init.
        /// </summary>
        public override short GetZOrder(IGlobalContext GlobalContext)
        {
            short result = 0;
            result = this.TextAlignment;
            return result;
        }

        /// <summary>
        /// Returns null whatever the column's state.
        /// </summary>
        public override CellBlock GetActiveItem(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            CellBlock result = null;
            CellBlock cell = null;

            cell = null;
            result = cell;
            return result;
        }

        /// <summary>
        /// Follows the same source rule as GetChildren2, so the count and the cell array come from
        /// the same place. The count is ControlState.Index while ControlState is set and
        /// IsModified, and otherwise ChildCount, which the key m_icountcells sets.
        /// </summary>
        public override short GetChildCount(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            short result = 0;
            short count = 0;

            // The && keeps IsModified from being read when ControlState is the NullObject.
            if((ControlState != __inst.Visuelembase.Constants2.NullObject) && ControlState.IsModified) {
                count = ControlState.Index;
            } else {
                count = this.ChildCount;
            }
            result = count;
            return result;
        }

        /// <summary>
        /// Stores state as ControlState and returns false. This is what switches GetChildren2,
        /// GetChildCount and GetBounds over to the state's data.
        /// </summary>
        public override bool CanAcceptNode(WinControlState state, IGlobalContext GlobalContext)
        {
            bool result = false;
            ControlState = state;
            return result;
        }

        /// <summary>
        /// Stores the style that CanAcceptSlotChild gives selected rows, and returns false.
        /// </summary>
        public virtual bool SetSelectedTextStyle(TextStyle style, IGlobalContext GlobalContext)
        {
            bool result = false;
            SelectedTextStyle = style;
            return result;
        }

        /// <summary>
        /// Passes the bounds and options to the base initialization, then keeps visualisation in
        /// this column's Visualisation field. It returns false whatever the base call returns.
        /// </summary>
        public override bool Initialize(IVisualisationIEC visualisation, long left, long top, long right, long bottom, bool option1, bool option2, IGlobalContext GlobalContext)
        {
            bool result = false;
            base.Initialize(visualisation, left, top, right, bottom, option1, option2, GlobalContext);
            this.Visualisation = visualisation;

            return result;
        }

        /// <summary>
        /// Returns ControlState.Items while ControlState is set and IsModified; otherwise it
        /// returns Children, which the key m_arrcells sets. GetCell and IsCellChecked index into
        /// whichever array this returns.
        /// </summary>
        public override visuelems.VisualElement[] GetChildren2(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            visuelems.VisualElement[] result = null;
            visuelems.VisualElement[] cells = null;

            if((ControlState != __inst.Visuelembase.Constants2.NullObject) && ControlState.IsModified) {
                cells = ControlState.Items;
            } else {
                cells = this.Children;
            }
            result = cells;
            return result;
        }

        /// <summary>
        /// Does nothing for a table column.
        /// </summary>
        public override void OnEmptyHook(IGlobalContext GlobalContext)
        {
        }
    }

    /// <summary>
    /// A column's text drawing options, as ComboBoxElement reads them when it draws a cell's formatted text:
    /// bbw adds the FourLong draw flag, olf 1 centres
    /// the marker on the cell (Mask4096, else Mask8192), bbx goes to the text drawer as Cwa's bbx does. The code only reads
    /// them: this build's own values, the plain draw (no extra flag, marker over the whole cell, no extra text flags).
    /// </summary>
    public class TableColumnOptions
    {
        public bool bbw = false;
        public short olf = 0;
        public long bbx = 0;
    }
}
