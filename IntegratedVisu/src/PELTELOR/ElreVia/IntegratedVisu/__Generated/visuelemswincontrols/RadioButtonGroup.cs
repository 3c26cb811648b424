/*
 * Implements a radio-button group. AttachVisualisation places the entries in Children.mas.jci on a
 * grid of ColumnCount columns, row by row when Direction is 0 and column by column otherwise.
 * PaintContent draws a checked or unchecked box and text for each entry, and HandleInput writes
 * the clicked entry's index to Animation. CreateAnimationInstances and
 * CreateMultipleUsageInstances must run before SetValuesGeneric, since they allocate the objects
 * it writes into. GetUpdateRects repaints when the checksum from GetUpdateCounter changes, which
 * is why clicks and navigation raise NavigationCount.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols  {
using System;
using System.Text;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using IecString = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

    /// <summary>
    /// Holds the layout, paint and input state of the group. The fields are public and are written
    /// directly by the Hashtable setters, so their defaults in __init are what an unconfigured
    /// group uses.
    /// </summary>
    public class RadioButtonGroup : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementSource , PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Inset in pixels applied to an entry's check box when IsMultiUsage is set.
        /// AttachVisualisation sets it to 0 otherwise, or to PaddingValue, or to the style frame
        /// size with a fallback of 2 when PaddingValue is -1.
        /// </summary>
        public short Padding;
        /// <summary>
        /// Entry last hit while the input element handled the mouse. HandleInput resets the input
        /// bindings when a hit lands on a different entry, and GetTooltip reads the tooltip of the
        /// entry at this index.
        /// </summary>
        public short FocusedIndex;
        /// <summary>
        /// Only its Version is read here, as the amount by which GetUpdateRects inflates the
        /// invalidated rectangle.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook RenderState;
        /// <summary>
        /// Change counter folded into the checksum from GetUpdateCounter. Navigation commands and
        /// committed clicks raise it, so the next GetUpdateRects sees a new checksum and
        /// invalidates the element. The increments are cast back to short, so under default
        /// unchecked arithmetic it wraps instead of throwing.
        /// </summary>
        public short NavigationCount;
        /// <summary>
        /// Loop cursor shared by PaintContent, HandleInput and AttachVisualisation instead of a
        /// local variable. After a loop it holds the last index reached, and a call that runs one
        /// of these loops changes it for the others.
        /// </summary>
        public short ItemIndex;
        /// <summary>
        /// Row height of an entry: the layout stores it in the entry rect's Extra2 and advances Y
        /// by it, and PaintContent draws the check box as a square of this side. It is set from
        /// font height plus 12, from ItemWidthValue, or from the style row height with a fallback
        /// of 30.
        /// </summary>
        public short ItemWidth;
        /// <summary>
        /// Column width, Position.Extra1 divided by ColumnCount with integer division. For a
        /// 300-pixel wide group with 3 columns it is 100, and entries in neighbouring columns lie
        /// CellSize apart in X.
        /// </summary>
        public short CellSize;
        /// <summary>
        /// Fallback font passed to the style lookup when the standard font is read.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings DefaultFont;
        /// <summary>
        /// ApplyTextFormat and AttachVisualisation overwrite its content with the alignment keys
        /// during the style lookup. Afterwards it holds the content of
        /// __GlobalContext.VerticalCenter.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString StyleName;
        /// <summary>
        /// Set on a mouse-down inside an entry, or anywhere in Bounds for multi-usage groups, and
        /// cleared when a mouse-up commits a value. While it is set, a mouse-up over any entry
        /// commits that entry.
        /// </summary>
        public bool HasSelection;
        /// <summary>
        /// True after __init. AttachVisualisation lays out the entries only while this is true and
        /// the group has non-zero size, then clears it; within this class only __init sets it back
        /// to true.
        /// </summary>
        public bool NeedsLayout;
        /// <summary>
        /// Index of the entry that last received focus through NavigateFocus or HandleFocusRequest;
        /// it is -1 until then.
        /// </summary>
        public short LastIndex2;
        /// <summary>
        /// Row and Column hold the grid position of the focused entry as computed by
        /// SetPositionFromIndex, and both are -1 until the first navigation. GetNextIndex,
        /// GetPreviousIndex and GetIndexBelow read these fields instead of deriving them from the
        /// index, so they have to be updated whenever the focused index changes.
        /// </summary>
        public short Row;
        public short Column;
        /// <summary>
        /// Number of lines needed for the entries: the entry count divided by ColumnCount, rounded
        /// up, so 7 entries in 3 columns give 3. It is 0 until AttachVisualisation runs, and the
        /// column-major selection moves divide by it.
        /// </summary>
        public short LineCount;
        /// <summary>
        /// Selection.Index holds the pressed or committed entry and is mixed into the update
        /// checksum. The MoveSelection methods shift it within the grid.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementSelection Selection;
        /// <summary>
        /// Stays -1 until Initialize runs while Commands.IsRunning is true; it is then set to 0.
        /// </summary>
        public int ClientDataId;
        /// <summary>
        /// Variable binding for the chosen entry. It is null after __init and created by
        /// CreateAnimationInstances. PaintContent marks the entry whose index equals its value as
        /// checked, and a committed click writes the entry index into it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Animation;
        /// <summary>
        /// Number of columns, 1 by default. AttachVisualisation clamps it to the range 1 to the
        /// entry count, so 5 columns for 3 entries become 3.
        /// </summary>
        public short ColumnCount;
        /// <summary>
        /// A value of 0 fills the grid row by row. Any other value fills it column by column and
        /// changes the steps used by the index helpers.
        /// </summary>
        public short Direction;
        /// <summary>
        /// PaddingValue and ItemWidthValue use -1 to mean that AttachVisualisation reads Padding
        /// and ItemWidth from the style instead.
        /// </summary>
        public short PaddingValue;
        public short ItemWidthValue;
        /// <summary>
        /// Status 1 makes AttachVisualisation and RefreshContent copy SharedInstance into
        /// TextFormat instead of reading the alignment from the style.
        /// </summary>
        public PlaceholderElement MultiUsageSettings;
        /// <summary>
        /// Null after __init and created by CreateAnimationInstances. RefreshContent lets it commit
        /// its flags into Toggle, and its checksum is added to the update checksum.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement EventAction;
        public Mar Children;
        /// <summary>
        /// Switches the group into a mode with different rules. The check boxes are padded and
        /// clipped, and row height and padding come from settings. On mouse-down the whole Bounds
        /// is tested instead of single entries.
        /// </summary>
        public bool IsMultiUsage;
        /// <summary>
        /// Input handler consulted by HandleInput and ShouldRedraw. When an event's source is
        /// Constants2.InputSource, this handler receives the event before the built-in click logic
        /// runs.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputElement;
        /// <summary>
        /// Text layout for the entry labels. Style holds the horizontal code (1 for centre, 2 for
        /// right, 0 for anything else) and Size holds the vertical code (0 for top, 8 for bottom, 4
        /// for anything else). PaintContent ORs Style, Size and Alignment into the draw flags.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextFormat;
        /// <summary>
        /// Style key for the check box. When Animation exists it is rebuilt for each drawn entry
        /// from the checked or unchecked key; otherwise it keeps the unchecked key set by
        /// AttachVisualisation.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString StyleKey;

        /// <summary>
        /// A non-zero value replaces the tooltip with the converted error text and is folded into
        /// the update checksum, so setting it changes what GetUpdateRects compares.
        /// </summary>
        protected long ErrorState = 0;
        protected string ErrorText = "???";

        /// <summary>
        /// Runs the base constructor and then Activate, which calls __init, so a new group starts
        /// with the defaults set in __init.
        /// </summary>
        public RadioButtonGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext; 
            Activate(false, false, GlobalContext);        
        }

        /// <summary>
        /// Resets the public fields of this class to their defaults after the base fields. Activate
        /// calls this method, so activating an existing group discards its configuration and its
        /// layout.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)        
        {  
            base.__init( GlobalContext);
            __GlobalContext g = (__GlobalContext)GlobalContext; 
            Padding = (short)0; 
            FocusedIndex = (short)0; 
            RenderState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext); 
            NavigationCount = (short)0; 
            ItemIndex = (short)0; 
            ItemWidth = (short)0; 
            CellSize = (short)0; 
            DefaultFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext); 
            StyleName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); 
            HasSelection = (bool)false; 
            // Set so that the first AttachVisualisation call performs the layout.
            NeedsLayout = (bool)true; 
            LastIndex2 = (short)-1; 
            Row = (short)-1; 
            Column = (short)-1; 
            LineCount = (short)0; 
            Selection =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementSelection(GlobalContext);             
            ClientDataId = (int)-1; 
            // Left null here. CreateAnimationInstances has to allocate it before SetValuesGeneric
            // can set its variable name; otherwise that assignment throws inside its try block and
            // is dropped.
            Animation = null; 
            // Starting at 1 keeps the divisions and modulo by ColumnCount in SetPositionFromIndex
            // and the selection moves from dividing by zero before layout.
            ColumnCount = (short)1; 
            Direction = (short)0; 
            PaddingValue = (short)-1; 
            ItemWidthValue = (short)-1; 
            MultiUsageSettings =  new PlaceholderElement(GlobalContext);             
            EventAction = null; 
            Children =  new Mar(GlobalContext);             
            IsMultiUsage = (bool)false; 
            InputElement = g.Visuinputs.ToggleInputDefinition.ToggleElement; 
            TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
            StyleKey = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); 
        }

        /// <summary>
        /// Builds a fresh group, which runs __init through the constructor, and then overwrites its
        /// fields from this one with __MOVE.
        /// </summary>
        public override object __getDeepCopy(
            PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext; 
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonGroup i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonGroup(GlobalContext); 
            i.__MOVE(this, GlobalContext); 
            return i;        
        }

        /// <summary>
        /// Copies state from obj, which must be a RadioButtonGroup or the cast throws
        /// InvalidCastException. Toggle, Position, Bounds, RenderState, DefaultFont,
        /// MultiUsageSettings, Children and TextFormat go through __getDeepCopy, and the two
        /// strings are moved into the existing IecString objects. Data, Visualisation, Owner,
        /// Selection, Animation, EventAction and InputElement are assigned directly.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonGroup i = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonGroup)obj; 
            Data = i.Data; 
            Visualisation = i.Visualisation; 
            Owner = i.Owner; 
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)i.Toggle.__getDeepCopy(GlobalContext); 
            StaticStateSet = i.StaticStateSet; 
            IsEnabled = i.IsEnabled; 
            LineWidth = i.LineWidth; 
            LastIndex = i.LastIndex; 
            Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)i.Position.__getDeepCopy(GlobalContext); 
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)i.Bounds.__getDeepCopy(GlobalContext); 
            Padding = i.Padding; 
            FocusedIndex = i.FocusedIndex; 
            RenderState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)i.RenderState.__getDeepCopy(GlobalContext); 
            NavigationCount = i.NavigationCount; 
            ItemIndex = i.ItemIndex; 
            ItemWidth = i.ItemWidth; 
            CellSize = i.CellSize; 
            DefaultFont = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)i.DefaultFont.__getDeepCopy(GlobalContext); 
            StyleName.__MOVE(i.StyleName); 
            HasSelection = i.HasSelection; 
            NeedsLayout = i.NeedsLayout; 
            LastIndex2 = i.LastIndex2; 
            Row = i.Row; 
            Column = i.Column; 
            LineCount = i.LineCount; 
            Selection = i.Selection; 
            ClientDataId = i.ClientDataId; 
            Animation = i.Animation; 
            ColumnCount = i.ColumnCount; 
            Direction = i.Direction; 
            PaddingValue = i.PaddingValue; 
            ItemWidthValue = i.ItemWidthValue; 
            MultiUsageSettings = (PlaceholderElement)i.MultiUsageSettings.__getDeepCopy(GlobalContext); 
            EventAction = i.EventAction; 
            Children = (Mar)i.Children.__getDeepCopy(GlobalContext); 
            IsMultiUsage = i.IsMultiUsage; 
            InputElement = i.InputElement; 
            TextFormat = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)i.TextFormat.__getDeepCopy(GlobalContext); 
            StyleKey.__MOVE(i.StyleKey); 
        }

        /// <summary>
        /// Applies configured values from a Hashtable keyed by boxed long ids. A boxed long never
        /// equals a boxed int, so keys must be stored as long for ContainsKey to match. Each id has
        /// its own try/catch, so a bad value leaves that field unchanged and processing continues
        /// with the next id.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            object id = null;
            object value = null;
            try
            {
                id = 397264524L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        // Throws, and the exception is swallowed, if CreateAnimationInstances has
                        // not created Animation yet. Setting Element ties the binding back to this
                        // group.
                        Animation.VariableName = (string)value; 
                        Animation.Element = this;
                    }
                    catch
                    {
                    }
                }
                id = 2539963283L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        // String values are parsed with short.TryParse and ignored when they
                        // cannot be parsed; other values go through Convert.ToInt16. So "3" gives
                        // 3, "x" leaves ColumnCount as it was, and an int of 40000 throws
                        // OverflowException, which the catch drops.
                        if (value is string && short.TryParse((string)value, out parsedShort)) ColumnCount = parsedShort; else if (!(value is string)) ColumnCount = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 1119343303L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) Direction = parsedShort; else if (!(value is string)) Direction = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 1722894619L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) PaddingValue = parsedShort; else if (!(value is string)) PaddingValue = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 867425343L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) ItemWidthValue = parsedShort; else if (!(value is string)) ItemWidthValue = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 686910351L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) MultiUsageSettings.Status = parsedShort; else if (!(value is string)) MultiUsageSettings.Status = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 2028009121L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        // CreateMultipleUsageInstances replaces SharedInstance with a new
                        // TextStyle when this id or any other SharedInstance id is present, so
                        // running it after this method would discard the values set here.
                        if (value is string && short.TryParse((string)value, out parsedShort)) MultiUsageSettings.SharedInstance.Style = parsedShort; else if (!(value is string)) MultiUsageSettings.SharedInstance.Style = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 3191134607L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) MultiUsageSettings.SharedInstance.Size = parsedShort; else if (!(value is string)) MultiUsageSettings.SharedInstance.Size = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 3218484809L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) MultiUsageSettings.SharedInstance.Alignment = parsedShort; else if (!(value is string)) MultiUsageSettings.SharedInstance.Alignment = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 2919971128L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        // A value that is not a string makes the cast throw, and FaceName stays
                        // unchanged.
                        MultiUsageSettings.SharedInstance.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); 
                    }
                    catch
                    {
                    }
                }
                id = 1546705513L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) MultiUsageSettings.SharedInstance.Font.Height = parsedShort; else if (!(value is string)) MultiUsageSettings.SharedInstance.Font.Height = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 3398726742L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        long parsedLong;
                        // The font style, font weight and the colours below are parsed as long
                        // instead of short.
                        if (value is string && long.TryParse((string)value, out parsedLong)) MultiUsageSettings.SharedInstance.Font.Style = parsedLong; else if (!(value is string)) MultiUsageSettings.SharedInstance.Font.Style = Convert.ToInt64(value); 
                    }
                    catch
                    {
                    }
                }
                id = 596717991L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        long parsedLong;
                        if (value is string && long.TryParse((string)value, out parsedLong)) MultiUsageSettings.SharedInstance.Font.Weight = parsedLong; else if (!(value is string)) MultiUsageSettings.SharedInstance.Font.Weight = Convert.ToInt64(value); 
                    }
                    catch
                    {
                    }
                }
                id = 2814868741L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        long parsedLong;
                        if (value is string && long.TryParse((string)value, out parsedLong)) MultiUsageSettings.SharedInstance.Font.Color = parsedLong; else if (!(value is string)) MultiUsageSettings.SharedInstance.Font.Color = Convert.ToInt64(value); 
                    }
                    catch
                    {
                    }
                }
                id = 1336542701L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        long parsedLong;
                        if (value is string && long.TryParse((string)value, out parsedLong)) MultiUsageSettings.SharedInstance.Color = parsedLong; else if (!(value is string)) MultiUsageSettings.SharedInstance.Color = Convert.ToInt64(value); 
                    }
                    catch
                    {
                    }
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        // Only a boxed bool is accepted. A string such as "true", or a number, is
                        // ignored without conversion, unlike the numeric ids above.
                        if (value is bool) EventAction.Source.IsEnabled = (bool)value; 
                    }
                    catch
                    {
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        if (value is bool) EventAction.Source.IsFocused = (bool)value; 
                    }
                    catch
                    {
                    }
                }
                id = 2032199554L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        if (value is bool) EventAction.Source.IsVisible = (bool)value; 
                    }
                    catch
                    {
                    }
                }
                id = 684573748L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        if (value is bool) EventAction.Source.IsLocked = (bool)value; 
                    }
                    catch
                    {
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        int parsedInt;
                        if (value is string && int.TryParse((string)value, out parsedInt)) EventAction.ChangeMask = parsedInt; else if (!(value is string)) EventAction.ChangeMask = Convert.ToInt32(value); 
                    }
                    catch
                    {
                    }
                }
                id = 3013784314L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        // The cast fails unless the value is exactly a RadioButtonEntry array,
                        // and then Items keeps its previous value.
                        Children.mas.jci = (RadioButtonEntry[])value; 
                    }
                    catch
                    {
                    }
                }
                id = 1124813175L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        // The count is set separately from the array assigned just above. The
                        // paint, input and layout loops index Children.mas.jci from 0 to this
                        // value minus one, so the two have to agree.
                        if (value is string && short.TryParse((string)value, out parsedShort)) Children.mas.jcj = parsedShort; else if (!(value is string)) Children.mas.jcj = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 4010712728L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        if (value is bool) IsMultiUsage = (bool)value; 
                    }
                    catch
                    {
                    }
                }
                id = 2831247615L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        // A value of another type makes the cast throw, and InputElement stays as
                        // it was.
                        InputElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value; 
                    }
                    catch
                    {
                    }
                }
                id = 1649127785L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        // Position X and Y are the top-left corner; ToBoundingBox treats Extra1 as
                        // the width and Extra2 as the height.
                        if (value is string && short.TryParse((string)value, out parsedShort)) Position.X = parsedShort; else if (!(value is string)) Position.X = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 357335551L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) Position.Y = parsedShort; else if (!(value is string)) Position.Y = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 2422045748L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) Position.Extra1 = parsedShort; else if (!(value is string)) Position.Extra1 = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 2134141914L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) Position.Extra2 = parsedShort; else if (!(value is string)) Position.Extra2 = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                id = 3719097617L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        short parsedShort;
                        if (value is string && short.TryParse((string)value, out parsedShort)) Position.Extra3 = parsedShort; else if (!(value is string)) Position.Extra3 = Convert.ToInt16(value); 
                    }
                    catch
                    {
                    }
                }
                // A second id that also sets InputElement. It is handled last, so its value wins
                // when both ids are present.
                id = 9223372036854775793L;
                if (values.ContainsKey(id)) 
                {
                    try
                    {
                        value = values[id]; 
                        InputElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value; 
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Reached only for exceptions outside the per-id blocks, such as a null values
                // table, because the inner catches swallow everything.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                System.Console.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Allocates the binding objects that SetValuesGeneric fills. Animation is created when
        /// either of its two ids is present, and EventAction when any of the five state or mask ids
        /// is present. Each hit creates a new instance, so anything written into an earlier
        /// instance is lost.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object id = null;
            try
            {
                id = 397264524L;
                if (values.ContainsKey(id)) 
                {
                    Animation =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext); 
                }
                id = 2203921616L;
                if (values.ContainsKey(id)) 
                {
                    Animation =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext); 
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) 
                {
                    EventAction =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); 
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) 
                {
                    EventAction =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); 
                }
                id = 2032199554L;
                if (values.ContainsKey(id)) 
                {
                    EventAction =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); 
                }
                id = 684573748L;
                if (values.ContainsKey(id)) 
                {
                    EventAction =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); 
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) 
                {
                    EventAction =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); 
                }
            }
            catch (System.Exception exception)
            {
                System.Console.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Gives MultiUsageSettings a newly constructed SharedInstance when any shared style or
        /// font id is present. Further hits replace it again with another new TextStyle.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object id = null;
            try
            {
                id = 2028009121L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 3191134607L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 3218484809L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 2919971128L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 1546705513L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 3398726742L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 596717991L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 2814868741L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
                id = 1336542701L;
                if (values.ContainsKey(id)) 
                {
                    MultiUsageSettings.SharedInstance =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext); 
                }
            }
            catch (System.Exception exception)
            {
                System.Console.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Sets the error code read by GetTooltip and GetUpdateCounter. A new value changes the
        /// checksum, so the next GetUpdateRects invalidates the element.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            ErrorState = dwError;
        }

        public void SetErrorText(string stError)
        {
            ErrorText = stError;
        }

        /// <summary>
        /// Ignores retain and initial, resets the group through __init and returns false.
        /// </summary>
        public override bool Activate(bool retain, bool initial, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init( GlobalContext);

            bool GenReturn;
            GenReturn = false;
            return GenReturn;
        }

        /// <summary>
        /// Invalidates the group's screen area for one client when its checksum has changed. It
        /// compares the value from GetUpdateCounter with the Flags stored for that client. It then
        /// invalidates the element rectangle: offset by ChartMath, inflated by RenderState.Version,
        /// and joined with the handle rectangle when there is one. It stores the new checksum and
        /// also invalidates the previously stored rectangle when that differs. The return value
        /// stays false.
        /// </summary>
        public override bool GetUpdateRects(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext; 
            bool ulRetVal;
            ulRetVal = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientState;
            clientState = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
            region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect;
            updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect;
            handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool hasHandle;
            hasHandle = false;
            
            long checksum;
            checksum = 0;
            
            // Nothing happens unless IsUpdateRequired reports an update for this client and the
            // current command counter.
            if (g.Visuelembase.IsUpdateRequired(clientIndex, g.Visuelembase.Commands.Counter, GlobalContext)) 
            {
                // Masked to 32 bits to match the stored Flags, which are also written masked to 32
                // bits.
                checksum = GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
                
                clientState = Data.Info.Items[(int)clientIndex];
                if (checksum != clientState.Flags)
                {
                    if (Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext))
                    {
                        hasHandle = true;
                    }
                    ToBoundingBox(Position, region, GlobalContext);
                    updateRect = g.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(region, GlobalContext), GlobalContext);
                    g.Visuelembase.InflateRect(updateRect, RenderState.Version, GlobalContext);
                    
                    if (hasHandle)
                    {
                        updateRect = g.Visuelembase.UnionRect(updateRect, handleRect, GlobalContext);
                    }
                    
                    Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                    clientState.Flags = checksum & 0xFFFFFFFF;
                    // When the new rectangle differs from the stored one, the old area is
                    // invalidated too so its pixels are repainted. The stored rectangle is then
                    // replaced with a copy of the new one.
                    if (clientState.Bounds != g.Visuelembase.Constants2.NullObject)
                    {
                        bool sameRect = g.Visuelembase.RectsEqual(clientState.Bounds, updateRect, GlobalContext);
                        if (!sameRect)
                        {
                            Data.GlobalData.Canvas.Invalidate(clientState.Bounds, GlobalContext);
                        }
                        clientState.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
                    }
                }
            }
            
            return ulRetVal;
        }

        /// <summary>
        /// Builds the change checksum step by step with VisuFctAddChecksum. It combines
        /// NavigationCount, the EventAction and Animation checksums when those objects exist,
        /// Selection.Index and ErrorState. State outside these inputs, such as entry text or
        /// layout, does not enter the checksum, so GetUpdateRects cannot notice it.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext; 
            long GenReturn;
            GenReturn = 0;
            
            long checksum;
            checksum = 0;
            
            checksum = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(NavigationCount) & 0xFFFFFFFF;
            if (EventAction != g.Visuelembase.Constants2.NullObject)
            {
                checksum = g.Visuelembase.VisuFctAddChecksum(checksum, EventAction.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            if (Animation != g.Visuelembase.Constants2.NullObject)
            {
                checksum = g.Visuelembase.VisuFctAddChecksum(checksum, Animation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            checksum = g.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(Selection.Index), GlobalContext) & 0xFFFFFFFF;
            checksum = g.Visuelembase.VisuFctAddChecksum(checksum, ErrorState, GlobalContext);
            
            GenReturn = checksum;
            return GenReturn;
        }

        /// <summary>
        /// Tests a copy of the point against the group's bounding box after the ChartMath region
        /// offset.
        /// </summary>
        public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext; 
            point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
            bool GenReturn;
            GenReturn = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots offsetRegion;
            offsetRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
            region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

            ToBoundingBox(Position, region, GlobalContext);
            offsetRegion = Data.GlobalData.ChartMath.GetRegionOffset(region, GlobalContext);
            GenReturn = g.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point, offsetRegion, GlobalContext);
            return GenReturn;
        }
        
        /// <summary>
        /// Derives Row and Column from a linear index. With Direction 0 and ColumnCount 3, index 7
        /// gives Row 2 and Column 1. With other Direction values the quotient and remainder swap,
        /// giving Row 1 and Column 2. The result is false in both cases.
        /// </summary>
        public virtual bool SetPositionFromIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            if (Direction == 0)
            {
                Row = (short)(index / ColumnCount);
                Column = (short)(index % ColumnCount);
            }
            else
            {
                Row = (short)(index % ColumnCount);
                Column = (short)(index / ColumnCount);
            }
            return result;
        }

/// <summary>
/// Clears StaticStateSet so that the next RefreshContent repeats its flag commit and text
/// translation.
/// </summary>
public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 bool result;
 result = false;

 StaticStateSet = false;
 return result;
}

/// <summary>
/// Returns the tooltip of the entry at FocusedIndex, or the converted error text when ErrorState is
/// non-zero. The entry is read even in the error case.
/// </summary>
public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 char[] tooltip = null; 

tooltip = Children.mas.jci[FocusedIndex].GetTooltip(GlobalContext);
if (ErrorState != 0)
{
tooltip = g.Visuelembase.Visu_FctGetErrorTextConverted(ErrorState, GlobalContext);
}

return tooltip;
} 

/// <summary>
/// Reads the standard font and the radio-button alignment settings from the style into TextFormat,
/// with the same mapping that AttachVisualisation uses. RefreshContent calls it for multi-usage
/// groups whose MultiUsageSettings.Status is not 1.
/// </summary>
public virtual void ApplyTextFormat(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 IecString alignment;
 alignment = null;
 IecString styleName;
 styleName = null;

TextFormat.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)g.Visuelembase.Commands.Style.GetFont(g.Visuelembase.StyleKeys.FontStandard.GetString(), DefaultFont, null, GlobalContext);
// styleName refers to the same IecString object as StyleName, so the __MOVE on the next line also
// changes what styleName.GetString() passes to the lookup. The horizontal lookup receives the
// content of HorizontalCenter, and the vertical lookup the content of VerticalCenter.
styleName = StyleName;
StyleName.__MOVE(__GlobalContext.HorizontalCenter);
alignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.RadioButtonHorizontalAlignment.GetString(), styleName.GetString(), null, GlobalContext));
   // "HCENTER" maps to Style 1, "RIGHT" maps to 2, and any other answer maps to 0.
   if (alignment.Equals("HCENTER")) 
  {
  TextFormat.Style = 1;
   }
   else
   {
if (alignment.Equals("RIGHT")) 
  {
  TextFormat.Style = 2;
   }
   else
   {
  TextFormat.Style = 0;
   }
   }
StyleName.__MOVE(__GlobalContext.VerticalCenter);
alignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.RadioButtonVerticalAlignment.GetString(), styleName.GetString(), null, GlobalContext));
   // "TOP" maps to Size 0, "BOTTOM" maps to 8, and any other answer maps to 4.
   if (alignment.Equals("TOP")) 
  {
  TextFormat.Size = 0;
   }
   else
   {
if (alignment.Equals("BOTTOM")) 
  {
  TextFormat.Size = (short)8;
   }
   else
   {
  TextFormat.Size = (short)4;
   }
   }
}

/// <summary>
/// Draws the entries. For each entry the loop reaches, it paints a square check box in the entry's
/// row using the checked or unchecked style. If the entry has text, it then draws the text to the
/// right of the box, within the column width. Multi-usage groups pad the box by Padding and skip
/// entries outside the clip rectangle. The return value stays false.
/// </summary>
public override bool PaintContent(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 bool ulRetVal;
 ulRetVal = false;

 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter;
 painter = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
 region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
 target = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer layer;
 layer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
 long textFlags;
 textFlags = g.Visuelembase.Constants2.NoneLong;
 long textRange;
 textRange = 0;
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint itemRect;
 itemRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint textRect;
 textRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect;
 clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle itemBounds;
 itemBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 short textIndent;
 textIndent = 0;
 short marginX;
 marginX = 0;
 short marginY;
 marginY = 0;

target = Data.PaintBuffer;
 ToBoundingBox(Position, region, GlobalContext);
// The clip rectangle is built from the first and third corner entries of the group's region and is
// used only in multi-usage mode.
if (IsMultiUsage)
{
clipRect.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)region.Items[0].__getDeepCopy(GlobalContext);
clipRect.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)region.Items[2].__getDeepCopy(GlobalContext);
}

 painter = Data.GlobalData.ChartMath;
 
 // With an entry count of zero or less nothing is drawn.
 if (Children.mas.jcj > 0)
 {
  layer.Layer = (short)1;
  layer.Offset = 0;

  ItemIndex = 0;
  for (; !(ItemIndex > Children.mas.jcj - 1); ItemIndex++)
  {
   // The entry rect is copied so that padding does not alter the stored layout. Setting Extra1 to
   // Extra2 makes the box a square whose side is the row height.
   itemRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)Children.mas.jci[(int)ItemIndex].gyn.__getDeepCopy(GlobalContext);
   itemRect.Extra1 = itemRect.Extra2;
   if (IsMultiUsage)
   {
    if (Padding > 0)
    {
     // With a row height of 30 and Padding 2, the box starts 2 pixels right and 2 pixels down, and
     // its side shrinks to 26.
     itemRect.X = (short)(itemRect.X + Padding);
     itemRect.Y = (short)(itemRect.Y + Padding);
     itemRect.Extra2 = (short)(itemRect.Extra2 - 2 * Padding);
     itemRect.Extra1 = itemRect.Extra2;
    }
   }
   if (IsMultiUsage)
   {
    itemBounds.TopLeft.X = itemRect.X;
    itemBounds.TopLeft.Y = itemRect.Y;
    itemBounds.BottomRight.X = (short)(itemRect.X + itemRect.Extra2);
    itemBounds.BottomRight.Y = (short)(itemRect.Y + itemRect.Extra1);
    // An entry whose box does not meet the clip rectangle is skipped, with neither box nor text
    // drawn.
    if (!g.Visuelembase.RectsIntersect(itemBounds, clipRect, GlobalContext))
    {
     continue;
    }
   }

   if (Animation != g.Visuelembase.Constants2.NullObject)
   {
    // The entry whose index equals the Animation value gets the checked style key. Without
    // Animation, StyleKey keeps its previous value.
    if (Animation.GetValue(GlobalContext) == ItemIndex)
    {
     StyleKey.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", g.Visuelembase.StyleKeys.RadioButtonChecked));
    }
    else
    {
     StyleKey.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", g.Visuelembase.StyleKeys.RadioButtonUnchecked));
    }
   }

   ToBoundingBox(itemRect, region, GlobalContext);
   textFlags = (textFlags | g.Visuelembase.Constants2.Mask8192) & 0xFFFFFFFF;
   textRange = 4286578943L;
   // The box is drawn through DrawTextWithRange, with the style key selecting its look. The
   // Mask8192 bit is ORed into textFlags on every pass, so the flags do not change after the first
   // entry.
   painter.DrawTextWithRange(g.Visuelembase.Commands.ResultString, StyleKey, region, textFlags, layer, 0, textRange, true, Data, target, GlobalContext);

   if (g.Visuelembase.GetStringLength(Children.mas.jci[(int)ItemIndex].GetText(GlobalContext), GlobalContext) > 0)
   {
    // The text starts 5 pixels after the box unless a larger left margin replaces that indent.
    textIndent = 5;
    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper width = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0); 
    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper height = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0); 
    g.Visuelembase.GetTextMargins(true, width, height, GlobalContext);
    marginX = width.value;
    marginY = height.value;
    // For left-aligned text, a positive horizontal margin becomes the indent, with a minimum of 5,
    // and is not applied again as a margin. A margin of 8 gives an indent of 8.
    if (TextFormat.Style == 0 & marginX > 0)
    {
     textIndent = (short)Math.Max(marginX, textIndent);
     marginX = 0;
    }
    textRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)Children.mas.jci[(int)ItemIndex].gyn.__getDeepCopy(GlobalContext);
    // The text area starts after the box and the indent and spans the rest of the column. X 100,
    // CellSize 120, row height 30 and indent 5 give a text X of 135 and a width of 85.
    textRect.Extra1 = (short)(textRect.Extra1 - textRect.Extra2 - textIndent);
    textRect.X = (short)(Children.mas.jci[(int)ItemIndex].gyn.X + Children.mas.jci[(int)ItemIndex].gyn.Extra2 + textIndent);
    ToBoundingBox(textRect, region, GlobalContext);
    if (marginX > 0 | marginY > 0)
    {
     g.Visuelembase.ApplyTextMargins(region, TextFormat, marginX, marginY, 0, null, GlobalContext);
    }
    // The horizontal code, the vertical code and Alignment are ORed into one format argument.
    painter.DrawCharText(region, TextFormat.Font, Children.mas.jci[(int)ItemIndex].GetText(GlobalContext), g.Visuelembase.Commands.IsPaused, TextFormat.Style | TextFormat.Size | TextFormat.Alignment, true, Data, target, GlobalContext);
   }
  }
 }
 
 return ulRetVal;
}

/// <summary>
/// Moves keyboard focus between entries for one navigation command, and only when ShouldRedraw
/// allows it; otherwise it returns LevelOne. When StatesEqual matches the two states for this path,
/// the current index comes from SecondarySlots[pathIndex + 1] and the command picks a neighbour. A
/// move returns LevelFive, reaching an edge returns LevelOne, and both raise NavigationCount. When
/// the states do not match, focus enters at entry 0.
/// </summary>
public virtual long NavigateFocus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState currentState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, long command, long parameter, short pathLength, short elementId, short pathIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 long GenReturn;
 GenReturn = 0;
 
short index;
 index = 0;
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
 region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle itemRect;
 itemRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 long result;
 result = g.Visuelembase.Constants.LevelZero;
 short target;
 target = 0;

if (ShouldRedraw(GlobalContext))
{
  if (g.Visuelembase.StatesEqual(currentState, newState, pathLength, elementId, pathIndex, GlobalContext))
  {
  	index = currentState.SecondarySlots[pathIndex + 1];
  	// StatusOne steps to index + 1, and at the last entry returns LevelOne instead. With 5
  	// entries, index 2 moves to 3 while index 4 stays.
  	if (command == g.Visuelembase.Constants.StatusOne)
	{
		if (index >= 0 & index <= Children.mas.jcj)
		{
			if (index == Children.mas.jcj - 1)
			{
				result = g.Visuelembase.Constants.LevelOne;
				NavigationCount = (short)(NavigationCount+1);
			}
			else
			{
				index = (short)(index+1);
				result = g.Visuelembase.Constants.LevelFive;
				NavigationCount = (short)(NavigationCount+1);
				SetPositionFromIndex(index, GlobalContext);
			}
		}
	}
	else
	if (command == g.Visuelembase.Constants.StatusTwo)
	{
		// StatusTwo steps to index - 1, and at entry 0 returns LevelOne instead.
		if (index >= 0 & index <= Children.mas.jcj)
		{
			if (index == 0)
			{
				result = g.Visuelembase.Constants.LevelOne;
				NavigationCount = (short)(NavigationCount+1);
			}
			else
			{
				index = (short)(index-1);
				result = g.Visuelembase.Constants.LevelFive;
				NavigationCount = (short)(NavigationCount+1);
				SetPositionFromIndex(index, GlobalContext);
			}
		}
	}
	else
	if (command == g.Visuelembase.Constants.StatusEight)
	{
		if (index >= 0 & index <= Children.mas.jcj)
		{
			// StatusEight moves to the entry one line down, or returns LevelOne when GetIndexBelow
			// reports -1 at the bottom edge.
			target = GetIndexBelow(index, GlobalContext);
			if (target <= Children.mas.jcj & target > -1)
			{
				index = target;
				result = g.Visuelembase.Constants.LevelFive;
				NavigationCount = (short)(NavigationCount+1);
				SetPositionFromIndex(index, GlobalContext);
			}
			else
			{
				result = g.Visuelembase.Constants.LevelOne;
				NavigationCount = (short)(NavigationCount+1);
			}
		}
	}
	else
	if (command == g.Visuelembase.Constants.StatusSix)
	{
		if (index >= 0 & index <= Children.mas.jcj)
		{
			// StatusSix moves to the entry one line up. GetIndexAbove has no edge check, so a
			// negative result (index 1 with 3 columns gives -2) is rejected here and yields
			// LevelOne.
			target = GetIndexAbove(index, GlobalContext);
			if (target >= 0)
			{
				index = target;
				result = g.Visuelembase.Constants.LevelFive;
				NavigationCount = (short)(NavigationCount+1);
				SetPositionFromIndex(index, GlobalContext);
			}
			else
			{
				result = g.Visuelembase.Constants.LevelOne;
				NavigationCount = (short)(NavigationCount+1);
			}
		}
	}
	else
		if (command == g.Visuelembase.Constants.StatusFive)
	{
		if (index >= 0 & index <= Children.mas.jcj)
		{
			// StatusFive and StatusSeven use GetPreviousIndex and GetNextIndex, which decide from
			// the stored Column, so they depend on SetPositionFromIndex having run for the current
			// index.
			target = GetPreviousIndex(index, GlobalContext);
			if (target >= 0 & target <= Children.mas.jcj & target > -1)
			{
				index = target;
				result = g.Visuelembase.Constants.LevelFive;
				NavigationCount = (short)(NavigationCount+1);
				SetPositionFromIndex(index, GlobalContext);
			}
			else
			{
				result = g.Visuelembase.Constants.LevelOne;
				NavigationCount = (short)(NavigationCount+1);
			}
		}
	}
	else
		if (command == g.Visuelembase.Constants.StatusSeven)
	{
		if (index >= 0 & index <= Children.mas.jcj)
		{
			target = GetNextIndex(index, GlobalContext);
			if (target >= 0 & target <= Children.mas.jcj & target > -1)
			{
				index = target;
				result = g.Visuelembase.Constants.LevelFive;
				NavigationCount = (short)(NavigationCount+1);
				SetPositionFromIndex(index, GlobalContext);
			}
			else
			{
				result = g.Visuelembase.Constants.LevelOne;
				NavigationCount = (short)(NavigationCount+1);
			}
		}
	}
  }
  else
  {
   // Entering the group focuses entry 0, so Row and Column are reset to match it.
   index = 0;
   Row = (short)0;
   Column = (short)0;
  }
}
else
{
 result = g.Visuelembase.Constants.LevelOne;
}

// LevelZero is the initial result, so focus is also set when the states did not match, or when the
// command matched none of the cases.
if (result == g.Visuelembase.Constants.LevelZero | result == g.Visuelembase.Constants.LevelFive)
 {
  g.Visuelembase.SetFocusedElement(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext), pathLength, elementId, pathIndex, this, GlobalContext);
  // The focused entry's rectangle is passed on as the focus item, with the entry index given for
  // both index arguments.
  ToBoundingBox(Children.mas.jci[index].gyn, region, GlobalContext);
  itemRect = g.Visuelembase.RegionToRect(region, GlobalContext);
  g.Visuelembase.SetFocusedItem(Data, newState, itemRect, index, index, (short)(pathIndex + 1), GlobalContext);
  LastIndex2 = index;
 }
 
 GenReturn = result & 0xFFFFFFFF;
 return GenReturn;
}

/// <summary>
/// Draws a frame around the entry named in state.SecondarySlots[pathIndex + 1] when Toggle does not
/// mark the group disabled. The region is inflated by look.Version for the dirty test, and the
/// frame is drawn inside the entry, deflated by inflate on all four sides. The method works on
/// copies of colors and look and returns false.
/// </summary>
public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short inflate, short pathIndex, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
 look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
 bool GenReturn;
 GenReturn = false;
 
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
 region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
 short index;
 index = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frameRegion;
 frameRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
 bool hasItem;
 hasItem = false;

// Here a set Toggle.IsEnabled marks the group as disabled, matching RefreshContent, which stores
// its negation in IsEnabled.
if (!Toggle.IsEnabled)
 {
  index = state.SecondarySlots[pathIndex + 1];
  if (index >= 0 & index <= Children.mas.jcj)
  {
  ToBoundingBox(Children.mas.jci[(int)index].gyn, region, GlobalContext);
 frameRegion = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)region.__getDeepCopy(GlobalContext);
 g.Visuelembase.InflateRegion(region, look.Version, GlobalContext);
 g.Visuelembase.DeflateRegion(frameRegion, inflate, inflate, inflate, inflate, GlobalContext);
  hasItem = true;
  }
  
  if (hasItem)
  {
   // The frame is drawn only when the inflated region is reported dirty.
   if (g.Visuelembase.IsRegionDirty(Data, region, GlobalContext))
   {
    Data.GlobalData.ChartMath.DrawRegionEdges(frameRegion, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
   }
  }
 }
 
 return GenReturn;
}

/// <summary>
/// Handles a pointer event in three stages. An event whose source is Constants2.InputSource goes
/// straight to InputElement. Otherwise, if the group is neither disabled nor Toggle.IsFocused, a
/// mouse-down inside an entry records it, and a mouse-up inside an entry writes its index to
/// Animation. Both need Animation and at least one entry. Events not consumed there go to
/// InputElement for the entry under the point when LastIndex is not negative.
/// </summary>
public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 
 bool ulRetVal;
 ulRetVal = false;
 
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
 region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point;
 point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputHandler;
 inputHandler = InputElement;
 
if (InputElement != g.Visuelembase.Constants2.NullObject && ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == g.Visuelembase.Constants2.InputSource)
{
 // This early path passes Owner, whereas the later input path passes this group.
 ulRetVal = InputElement.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, Owner, LastIndex, GlobalContext);
 return ulRetVal;
}

if (!Toggle.IsEnabled)
{
 if (!Toggle.IsFocused)
 {
 // Starts input handling for Data. The click paths finish it with EndInputHandling before they
 // return.
 g.Visuelembase.BeginInputHandling(Data, GlobalContext);
 
 // The point is read once and resolved through ChartMath, then reused by the mouse-down, mouse-up
 // and input loops.
 point = g.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, GlobalContext);
 point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);

 if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == g.Cmpvisuhandler.EventKind.MouseDown)
 {
	if (Children.mas.jcj > 0)
	{
  	if (Animation != g.Visuelembase.Constants2.NullObject)
	{
		// A group that is not multi-usage records which entry was pressed. Multi-usage groups only
		// check the whole Bounds and leave Selection.Index alone.
		if (!IsMultiUsage)
		{
			ItemIndex = 0;
  			for (; !(ItemIndex > Children.mas.jcj - 1); ItemIndex++)
  			{
   				ToBoundingBox(Children.mas.jci[(int)ItemIndex].gyn, region, GlobalContext);
   
				if (g.Visuelembase.IsPointInRegion(point, region, GlobalContext))
				{
					Selection.Index = ItemIndex;

					HasSelection = true;
					ulRetVal = true;

					g.Visuelembase.EndInputHandling(ulRetVal, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, GlobalContext);
					return ulRetVal;
				}
  			}
		}
        else
	    {
            if (g.Visuelembase.IsPointInRegion(point, Bounds, GlobalContext))
			{
				HasSelection = true;
				ulRetVal = true;

				g.Visuelembase.EndInputHandling(ulRetVal, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, GlobalContext);
				return ulRetVal;
			}
	    }
	}
	}
 }
 
 if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == g.Cmpvisuhandler.EventKind.MouseUp)
 {
 	if (Children.mas.jcj > 0)
 	{ 
	if (Animation != g.Visuelembase.Constants2.NullObject)
	{
	 ItemIndex = 0;
	 for (; !(ItemIndex > Children.mas.jcj - 1); ItemIndex++)
	 {
	  // A mouse-up commits when a press was recorded or the event's Sequence has the
	  // Constants2.bmq bit set. The hit test uses the release point alone, so pressing entry 2 and
	  // releasing over entry 3 writes 3.
	  if (HasSelection | !((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Sequence & g.Visuelembase.Constants2.bmq) == 0))
	  {
	   ToBoundingBox(Children.mas.jci[(int)ItemIndex].gyn, region, GlobalContext);

	   if (g.Visuelembase.IsPointInRegion(point, region, GlobalContext))
	   {
	    // The index is written to the bound variable and mirrored into Selection.Index. Raising
	    // NavigationCount changes the checksum so that the new check mark is repainted.
	    Animation.WriteValue(ItemIndex, Data, (short)0, GlobalContext);
	    Selection.Index = ItemIndex;
	    NavigationCount = (short)(NavigationCount + 1);

	    HasSelection = false;
	    ulRetVal = true;
	    g.Visuelembase.EndInputHandling(ulRetVal, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, GlobalContext);
	    return ulRetVal;
	   }

	  }
	}
  	}
	}
 }
 
if (InputElement != g.Visuelembase.Constants2.NullObject)
{
 // The input element is asked to handle the event for the entry under the point. Moving to a
 // different entry first updates FocusedIndex and resets the bindings of Data.InputData.
 if (LastIndex >= 0)
 {
  ItemIndex = 0;
  for (; !(ItemIndex > Children.mas.jcj - 1); ItemIndex++)
  {
      ToBoundingBox(Children.mas.jci[(int)ItemIndex].gyn, region, GlobalContext);
   
	  if (g.Visuelembase.IsPointInRegion(point, region, GlobalContext))
	  {
       if (FocusedIndex != ItemIndex)
       {
        FocusedIndex = ItemIndex;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuInputData inputData;
        inputData = Data.InputData;
        Data.InputData.Bindings.Reset(inputData, GlobalContext);        
       }
	   // There is no return here and the loop continues, so the handler is called for every entry
	   // whose region contains the point. ulRetVal keeps the last answer.
	   ulRetVal = inputHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, LastIndex, GlobalContext);
	  }
  }
 }
}
 
 }
}
 
 return ulRetVal;
}

/// <summary>
/// Passes the client data to the base class and returns false, whatever the base call does.
/// </summary>
public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 bool GenReturn;
 GenReturn = false;

base.SetClientData(clientData, GlobalContext);

 return GenReturn;
}

/// <summary>
/// Dispatches a focus command. StatusNine goes to HandleFocusRequest, StatusSixteen returns
/// LevelOne without any action, and other commands go to NavigateFocus. Results are masked to 32
/// bits.
/// </summary>
public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState currentState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, long command, long parameter, short[] path, IVisualElementIEC element, short pathLength, short elementId, short pathIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 long GenReturn;
 GenReturn = 0;

 GenReturn = g.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
 if (command == g.Visuelembase.Constants.StatusNine)
 {
  GenReturn = HandleFocusRequest(clientData, currentState, newState, path, pathLength, elementId, pathIndex, GlobalContext) & 0xFFFFFFFF;
 }
 else if (command == g.Visuelembase.Constants.StatusSixteen)
 {

 }
 else
 {
 GenReturn = NavigateFocus(clientData, currentState, newState, command, parameter, pathLength, elementId, pathIndex, GlobalContext) & 0xFFFFFFFF;
 }

 return GenReturn;
}

public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}

/// <summary>
/// Returns the index to the right in the grid, or -1 at the last column. It decides from the stored
/// Column, not from index, so Column has to describe index. With Direction 0, ColumnCount 3 and
/// Column 1, index 4 gives 5; with Column 2 it gives -1. With other Direction values it steps by
/// ColumnCount.
/// </summary>
public virtual short GetNextIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 short GenReturn;
 GenReturn = 0;
 if (Direction == 0)
 {
  if (Column < ColumnCount - 1)
  {
   GenReturn = (short)(index + 1);
  }
  else
  {
   GenReturn = -1;
  }
 }
 else
 {
  if (Column < ColumnCount - 1)
  {
   GenReturn = (short)(index + ColumnCount);
  }
  else
  {
   GenReturn = -1;
  }
 }
 return GenReturn;
}

/// <summary>
/// Returns the element rectangle after the ChartMath region offset, the same rectangle
/// GetUpdateRects invalidates before inflating it. GetSurroundingRect returns the rectangle without
/// that offset.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GenReturn;
 GenReturn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

ToBoundingBox(Position, region, GlobalContext);
GenReturn = g.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(region, GlobalContext), GlobalContext);
return GenReturn;
}

/// <summary>
/// Moves Selection.Index one cell right unless it is already on the last entry. Row by row it stops
/// at the last column: with 3 columns, index 2 stays. Column by column it jumps by LineCount while
/// that stays below the count: with 7 entries and LineCount 3, index 1 moves to 4, but index 4
/// stays.
/// </summary>
public virtual void MoveSelectionRight(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 if (Selection.Index < Children.mas.jcj - 1)
 {
  if (Direction == 0)
  {
   if (Selection.Index % ColumnCount < ColumnCount - 1)
   {
    Selection.Index = (short)(Selection.Index + 1);
   }
  }
  else
  {
   if (Selection.Index + LineCount < Children.mas.jcj)
   {
    Selection.Index = (short)(Selection.Index + LineCount);
   }
  }
 }
}

/// <summary>
/// Row by row it stops at column 0, so with 3 columns index 3 stays. Column by column it steps back
/// by LineCount when the index is at least LineCount.
/// </summary>
public virtual void MoveSelectionLeft(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 if (Selection.Index > 0)
 {
  if (Direction == 0)
  {
   if (Selection.Index % ColumnCount > 0)
   {
    Selection.Index = (short)(Selection.Index - 1);
   }
  }
  else
  {
   if (!(Selection.Index < LineCount))
   {
    Selection.Index = (short)(Selection.Index - LineCount);
   }
  }
 }
}

/// <summary>
/// Moves one line down. Row by row it adds ColumnCount while the result stays below the count.
/// Column by column it adds 1 unless index % LineCount is LineCount - 1. LineCount must already be
/// set by AttachVisualisation, since a LineCount of 0 makes that modulo throw
/// DivideByZeroException.
/// </summary>
public virtual void MoveSelectionDown(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 if (Selection.Index < Children.mas.jcj - 1)
 {
  if (Direction == 0)
  {
   if (Selection.Index + ColumnCount < Children.mas.jcj)
   {
    Selection.Index = (short)(Selection.Index + ColumnCount);
   }
  }
  else
  {
   if (Selection.Index % LineCount < LineCount - 1)
   {
    Selection.Index = (short)(Selection.Index + 1);
   }
  }
 }
}

/// <summary>
/// Stores the visualisation and runs the layout in AttachVisualisation. It turns a ClientDataId of
/// -1 into 0 when Commands.IsRunning is true, and returns false.
/// </summary>
public override bool Initialize(IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
  
 bool GenReturn;
GenReturn = false;
 
 Visualisation = visualisation;

 AttachVisualisation(visualisation, GlobalContext);

if (ClientDataId == -1 & g.Visuelembase.Commands.IsRunning)
 {
  ClientDataId = 0;
 }

return GenReturn;
}

/// <summary>
/// Turns a shape (X, Y, Extra1 as width, Extra2 as height) into a region with inclusive corners. X
/// 10, Y 20, width 50 and height 30 give corners (10, 20) and (59, 49). The shape is copied first,
/// and the method returns false.
/// </summary>
public virtual bool ToBoundingBox(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 shape = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)shape.__getDeepCopy(GlobalContext);

bool GenReturn;
GenReturn = false;

PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight;
 bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft;
 topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

topLeft.X = shape.X;
topLeft.Y = shape.Y;
 bottomRight.X = (short)(shape.X + shape.Extra1 - 1);
 bottomRight.Y = (short)(shape.Y + shape.Extra2 - 1);
g.Visuelembase.SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
return GenReturn;
}

/// <summary>
/// Returns the element rectangle from Position without the ChartMath offset that GetBounds and
/// ContainsPoint apply. The focus-setting calls pass this rectangle.
/// </summary>
public override IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 
 IVisuStructSimpleRectangle GenReturn;
 GenReturn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

ToBoundingBox(Position, region, GlobalContext);
GenReturn = g.Visuelembase.RegionToRect(region, GlobalContext);
return GenReturn;
}

/// <summary>
/// Answers only the ToggleState request: it puts Toggle.IsFocused into Param1 as 0 or 1 and returns
/// AccessRead. Other requests get AccessNone.
/// </summary>
public override short GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 
 short GenReturn;
 GenReturn = 0;

GenReturn = g.Visuelembase.InfoCodeSet.AccessNone;
if (g.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo)
{
 info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 0xFFFFFFFF;
 GenReturn = g.Visuelembase.InfoCodeSet.AccessRead;
 return GenReturn;
}

 return GenReturn;
}

/// <summary>
/// Focuses the entry named by a focus path. If path[pathIndex] is this element's id and
/// ShouldRedraw allows it, the index comes from path[pathIndex + 1]. The element and entry
/// rectangles are then set as focus, LastIndex2 records the index, and LevelZero is returned. An id
/// mismatch or a refusal returns LevelOne. An index out of range leaves GenReturn at its initial 0.
/// </summary>
public virtual long HandleFocusRequest(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState currentState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, short[] path, short pathLength, short elementId, short pathIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 long GenReturn;
 GenReturn = 0;
 
short index;
 index = 0;
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle itemRect;
 itemRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
 region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

 if (path[(int)pathIndex] == elementId)
 { 
if (ShouldRedraw(GlobalContext))
{
 index = path[pathIndex + 1];
 if (index >= 0 & index <= Children.mas.jcj)
 {
  GenReturn = g.Visuelembase.SetFocusedElement(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext), pathLength, elementId, pathIndex, this, GlobalContext) & 0xFFFFFFFF;
 
  ToBoundingBox(Children.mas.jci[(int)index].gyn, region, GlobalContext);
  itemRect = g.Visuelembase.RegionToRect(region, GlobalContext);
  g.Visuelembase.SetFocusedItem(Data, newState, itemRect, index, index, (short)(pathIndex + 1), GlobalContext);
 
  LastIndex2 = index;
  GenReturn = g.Visuelembase.Constants.LevelZero & 0xFFFFFFFF;
 }
}
else
{
 GenReturn = g.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
}
 }
 else
 {
  GenReturn = g.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
 }

return GenReturn;
}

/// <summary>
/// Returns the index to the left, or -1 at column 0. Like GetNextIndex it tests the stored Column,
/// stepping by 1 row by row and by ColumnCount otherwise.
/// </summary>
public virtual short GetPreviousIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 short GenReturn;
 GenReturn = 0;
 if (Direction == 0)
 {
  if (Column > 0)
  {
   GenReturn = (short)(index - 1);
  }
  else
  {
   GenReturn = -1;
  }
 }
 else
 {
  if (Column > 0)
  {
   GenReturn = (short)(index - ColumnCount);
  }
  else
  {
   GenReturn = -1;
  }
 }
 return GenReturn;
}

/// <summary>
/// NavigateFocus and HandleFocusRequest use this as their gate for focus changes. It needs a group
/// that is neither disabled nor Toggle.IsFocused, and an InputElement that differs from
/// Constants2.NullObject. With a LastIndex of 0 or more, the handler's element info must differ
/// from g.Visuinputs.Fg.ali; with a negative LastIndex the result is true. In every other case it
/// is false.
/// </summary>
public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 

 bool GenReturn;
 GenReturn = false;

 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputHandler;
 inputHandler = InputElement;
 
if (!Toggle.IsEnabled & !Toggle.IsFocused & InputElement != g.Visuelembase.Constants2.NullObject)
{
 if (inputHandler != g.Visuelembase.Constants2.NullObject & LastIndex >= 0)
 {
  GenReturn = !(inputHandler.GetElementInfo(Data, this, LastIndex, GlobalContext) == g.Visuinputs.Fg.ali);
 }
 else
 {
  GenReturn = true;
 }
}
return GenReturn;
}

public virtual void MoveSelectionUp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 if (Selection.Index > 0)
 {
  if (Direction == 0)
  {
   if (!(Selection.Index - ColumnCount < 0))
   {
    Selection.Index = (short)(Selection.Index - ColumnCount);
   }
  }
  else
  {
   if (Selection.Index % LineCount > 0)
   {
    Selection.Index = (short)(Selection.Index - 1);
   }
  }
 }
}

/// <summary>
/// Returns the index one line down, or -1 at the bottom. Row by row it adds ColumnCount while below
/// the count: with 7 entries and 3 columns, index 3 gives 6 and index 5 gives -1. Column by column
/// it adds 1 while the stored Row is below LineCount - 1.
/// </summary>
public virtual short GetIndexBelow(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 short GenReturn;
 GenReturn = 0;
 if (Direction == 0)
 {
  if (index + ColumnCount < Children.mas.jcj)
  {
   GenReturn = (short)(index + ColumnCount);
  }
  else
  {
   GenReturn = -1;
  }
 }
 else
 {
  if (Row < LineCount - 1)
  {
   GenReturn = (short)(index + 1);
  }
  else
  {
   GenReturn = -1;
  }
 }
 return GenReturn;
}

/// <summary>
/// Draws the frame edges of one entry using copies of look and colors. An index outside the range 0
/// to count minus one draws nothing.
/// </summary>
public virtual void RedrawItemAt(short itemIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
 colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);

PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region;
region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

if (0 <= itemIndex & itemIndex < Children.mas.jcj)
{
  ToBoundingBox(Children.mas.jci[(int)itemIndex].gyn, region, GlobalContext);

  Data.GlobalData.ChartMath.DrawRegionEdges(region, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
}

}

/// <summary>
/// Refreshes per-cycle state. Bounds gets the group rectangle, with inclusive corners for protocol
/// versions before ExactSizeVersion and exclusive corners from that version on, so X 10 with width
/// 50 gives a right edge of 59 or 60. Multi-usage groups reload TextFormat on every call. While
/// StaticStateSet is false, EventAction commits its flags into Toggle, entry texts are translated
/// for an enabled group, and IsEnabled becomes the negation of Toggle.IsEnabled.
/// </summary>
public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
 bool ulRetVal;
 
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight;
 bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft;
 topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
 short index;
 index = 0;

 topLeft.X = Position.X;
 topLeft.Y = Position.Y;
if (Data.GlobalData.ProtocolVersion < g.Cmpvisuhandler.EventKind.ExactSizeVersion)
{
 bottomRight.X = (short)(Position.X + Position.Extra1 - 1);
 bottomRight.Y = (short)(Position.Y + Position.Extra2 - 1);
}
else
{
 bottomRight.X = (short)(Position.X + Position.Extra1);
 bottomRight.Y = (short)(Position.Y + Position.Extra2);
}

if (IsMultiUsage)
 {
  if (MultiUsageSettings.Status == 1)
  {
   TextFormat = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)MultiUsageSettings.SharedInstance.__getDeepCopy(GlobalContext);
  }
  else
  {
   ApplyTextFormat(GlobalContext);
  }
 }
 
 g.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
if (!StaticStateSet)
 {
if (EventAction != g.Visuelembase.Constants2.NullObject)
{
 // Toggle is handed to EventAction as its target, and the committed target is stored back into
 // Toggle through __getDeepCopy.
 EventAction.Target = Toggle;
 EventAction.Commit(GlobalContext);
 Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)EventAction.Target.__getDeepCopy(GlobalContext);
}
if (!Toggle.IsEnabled)
{
 index = 0;
  for (; !(index > Children.mas.jcj - 1); index++)
  {
  	Children.mas.jci[index].TranslateTexts(Visualisation, GlobalContext);
  }
}
 IsEnabled = !Toggle.IsEnabled;
 }

ulRetVal = false;
return ulRetVal;
}

/// <summary>
/// Returns the index one line up: index - ColumnCount row by row, or index - 1 otherwise. There is
/// no edge check here; NavigateFocus rejects negative results.
/// </summary>
public virtual short GetIndexAbove(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 short GenReturn;
 GenReturn = 0;
 if (Direction == 0)
 {
  GenReturn = (short)(index - ColumnCount);
 }
 else
 {
  GenReturn = (short)(index - 1);
 }
 return GenReturn;
}

/// <summary>
/// Lays out the entries once, while NeedsLayout is set and Position has non-zero width and height.
/// It sets the unchecked style key, fills TextFormat, picks the row height and padding, and clamps
/// ColumnCount. It computes CellSize and LineCount, then gives the entries their X, Y, Extra1
/// (CellSize) and Extra2 (row height), row by row or column by column. Each entry's may value is
/// added to its Y offset.
/// </summary>
public override bool AttachVisualisation(IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext g = (__GlobalContext)GlobalContext; 
   
 bool GenReturn;
GenReturn = false;
 short col;
 col = 0;
 short lastRowCount;
 lastRowCount = 0;
  IecString styleName;
  styleName = null;
 short row;
 row = 0;
 short lastColumnCount;
 lastColumnCount = 0;
 short nextIndex;
 nextIndex = 0;
 bool columnsDone;
 columnsDone = false;
 long defaultValue;
 defaultValue = 0;
 IecString styleValue;
 styleValue = null;

 bool applyStyle;
 applyStyle = false;

 if (NeedsLayout & Position.Extra2 != 0 & Position.Extra1 != 0)
 {
  Visualisation = visualisation;
  // Starts the shared StyleKey at the unchecked style.
  StyleKey.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", g.Visuelembase.StyleKeys.RadioButtonUnchecked));
  applyStyle = true;
  if (IsMultiUsage)
  {
   // Status 1 copies the shared text style and skips the style lookups below.
   if (MultiUsageSettings.Status == 1)
   {
    TextFormat = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)MultiUsageSettings.SharedInstance.__getDeepCopy(GlobalContext);
    applyStyle = false;
   }
  }
  
  if (applyStyle)
  {
   // Same style lookup and mapping as ApplyTextFormat, including the reuse of StyleName for the
   // alignment keys.
   TextFormat.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)g.Visuelembase.Commands.Style.GetFont(g.Visuelembase.StyleKeys.FontStandard.GetString(), DefaultFont, null, GlobalContext);
   styleName = StyleName;
   StyleName.__MOVE(__GlobalContext.HorizontalCenter);
   styleValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.RadioButtonHorizontalAlignment.GetString(), styleName.GetString(), null, GlobalContext));
   if (styleValue.Equals("HCENTER"))
   {
    TextFormat.Style = 1;
   }
   else
   {
    if (styleValue.Equals("RIGHT"))
    {
     TextFormat.Style = 2;
    }
    else
    {
     TextFormat.Style = 0;
    }
   }
   StyleName.__MOVE(__GlobalContext.VerticalCenter);
   styleValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.RadioButtonVerticalAlignment.GetString(), styleName.GetString(), null, GlobalContext));
   if (styleValue.Equals("TOP"))
   {
    TextFormat.Size = 0;
   }
   else
   {
    if (styleValue.Equals("BOTTOM"))
    {
     TextFormat.Size = (short)8;
    }
    else
    {
     TextFormat.Size = (short)4;
    }
   }
  }
 
  if (!IsMultiUsage)
  {
   // A group that is not multi-usage uses the font height plus 12 as its row height, so a 14-pixel
   // font gives 26.
   ItemWidth = (short)(TextFormat.Font.Height + 12);
  }
  else
  {
   // A value of -1 means the row height is read from the style, falling back to 30.
   if (ItemWidthValue == -1)
   {
    defaultValue = 30;
    ItemWidth = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(g.Visuelembase.Commands.Style.GetUDINT(g.Visuelembase.StyleKeys.RadioButtonRowheight.GetString(), defaultValue, null, GlobalContext));
   }
   else
   {
    ItemWidth = ItemWidthValue;
   }
  }
  if (!IsMultiUsage)
  {
   Padding = 0;
  }
  else
  {
   // A value of -1 means the frame size is read from the style, falling back to 2.
   if (PaddingValue == -1)
   {
    defaultValue = 2;
    Padding = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(g.Visuelembase.Commands.Style.GetUDINT(g.Visuelembase.StyleKeys.RadioButtonFramesize.GetString(), defaultValue, null, GlobalContext));
   }
   else
   {
    Padding = PaddingValue;
   }
  }

  // With no entries the layout block is skipped, but the flags below are still cleared.
  if (Children.mas.jcj > 0)
  {
   // ColumnCount is clamped to the range 1 to the entry count, so 0 columns become 1 and 5 columns
   // for 3 entries become 3.
   if (ColumnCount < 1)
   {
    ColumnCount = 1;
   }
   else
   {
    if (ColumnCount > Children.mas.jcj)
    {
     ColumnCount = Children.mas.jcj;
    }
   }

   // Integer division: 7 entries in 3 columns give a LineCount of 2, which the remainder raises to
   // 3, and a 300-pixel width gives a CellSize of 100.
   CellSize = (short)(Position.Extra1 / ColumnCount);
   LineCount = (short)(Children.mas.jcj / ColumnCount);
   if (Children.mas.jcj % ColumnCount != 0)
   {
    LineCount++;
   }

   // Entry 0 starts at the group's top-left corner, moved down by its own may value; later entries
   // are placed relative to earlier ones.
   Children.mas.jci[0].gyn.Y = (short)(Position.Y + Children.mas.jci[0].may);
   Children.mas.jci[0].gyn.X = Position.X;
   Children.mas.jci[0].gyn.Extra2 = ItemWidth;
   Children.mas.jci[0].gyn.Extra1 = CellSize;
   
   lastRowCount = 1;
   lastColumnCount = 1;
   nextIndex = 1;
   columnsDone = false;
   if (Direction == 0)
   {
    ItemIndex = 1;
	// Row by row. On line ItemIndex, columns 1 to ColumnCount - 1 copy Y from their left neighbour
	// and move CellSize to the right. The first entry of the next line then goes one row height
	// plus its own may below the line's last entry, back in column 0. For 7 entries in 3 columns
	// this places entries 1 and 2, then 3, then 4 and 5, then 6, and stops.
	for (; !(ItemIndex > LineCount); ItemIndex++)
    {
     col = 1;
     for (; !(col > ColumnCount - 1); col++)
     {
      Children.mas.jci[(int)((ItemIndex - 1) * ColumnCount + col)].gyn.Y = Children.mas.jci[(int)((ItemIndex - 1) * ColumnCount + col - 1)].gyn.Y;
      Children.mas.jci[(int)((ItemIndex - 1) * ColumnCount + col)].gyn.X = (short)(Children.mas.jci[(int)((ItemIndex - 1) * ColumnCount + col - 1)].gyn.X + CellSize);
      Children.mas.jci[(int)((ItemIndex - 1) * ColumnCount + col)].gyn.Extra2 = ItemWidth;
      Children.mas.jci[(int)((ItemIndex - 1) * ColumnCount + col)].gyn.Extra1 = CellSize;
      // On the last line, lastRowCount counts the placed entries, and the loop stops when it
      // reaches the remainder count % ColumnCount. So a partly filled last line gets no extra
      // entries.
      if (LineCount == ItemIndex)
      {
       lastRowCount = (short)(lastRowCount + 1);
      }
      if (lastRowCount == Children.mas.jcj % ColumnCount & LineCount == ItemIndex)
      {
       break;
      }
     }

     if (!(ItemIndex == LineCount))
     {
      Children.mas.jci[(int)(ItemIndex * ColumnCount)].gyn.Y = (short)(Children.mas.jci[(int)(ItemIndex * ColumnCount - 1)].gyn.Y + ItemWidth + Children.mas.jci[(int)(ItemIndex * ColumnCount)].may);
      // X goes back by (ColumnCount - 1) cells from the previous line's last entry, which puts it
      // in column 0.
      Children.mas.jci[(int)(ItemIndex * ColumnCount)].gyn.X = (short)(Children.mas.jci[(int)(ItemIndex * ColumnCount - 1)].gyn.X - (ColumnCount - 1) * CellSize);
      Children.mas.jci[(int)(ItemIndex * ColumnCount)].gyn.Extra2 = ItemWidth;
      Children.mas.jci[(int)(ItemIndex * ColumnCount)].gyn.Extra1 = CellSize;
      // When the next line is the last one and holds a single entry, that entry was just placed,
      // so the loop ends before filling any columns.
      if (LineCount - 1 == ItemIndex & Children.mas.jcj % ColumnCount == 1)
      {
       break;
      }
     }
    }
   }
   else
   {
    // Column by column. In column ItemIndex, rows 1 to LineCount - 1 go one row height plus their
    // may below the entry above, at the same X, and nextIndex tracks the next unplaced entry. The
    // top entry of the next column then goes back to Position.Y plus its may, CellSize to the
    // right. For 5 entries in 3 columns (LineCount 2) the columns hold entries 0 and 1, 2 and 3,
    // and 4.
    ItemIndex = 1;
    for (; !(ItemIndex > ColumnCount); ItemIndex++)
    {
     if (!columnsDone)
     {
      row = 1;
      for (; !(row > LineCount - 1); row++)
      {
       nextIndex = (short)(nextIndex + 1);
       Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row)].gyn.Y = (short)(Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row - 1)].gyn.Y + ItemWidth + Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row)].may);
       Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row)].gyn.X = Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row - 1)].gyn.X;
       Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row)].gyn.Extra2 = ItemWidth;
       Children.mas.jci[(int)((ItemIndex - 1) * LineCount + row)].gyn.Extra1 = CellSize;
       if (ItemIndex == ColumnCount)
       {
        lastColumnCount = (short)(lastColumnCount + 1);
       }
       // In the last column, row filling stops once the remainder count % LineCount is reached.
       if (lastColumnCount == Children.mas.jcj % LineCount & ItemIndex == ColumnCount)
       {
        break;
       }
      }
     }
     if (!(ItemIndex == ColumnCount))
     {
      Children.mas.jci[(int)nextIndex].gyn.Y = (short)(Position.Y + Children.mas.jci[(int)nextIndex].may);
      Children.mas.jci[(int)nextIndex].gyn.X = (short)(Children.mas.jci[nextIndex - 1].gyn.X + CellSize);
      Children.mas.jci[(int)nextIndex].gyn.Extra2 = ItemWidth;
      Children.mas.jci[(int)nextIndex].gyn.Extra1 = CellSize;
      nextIndex = (short)(nextIndex + 1);
      // When the last column holds a single entry, that entry was just placed, so the loop ends.
      if (ItemIndex == ColumnCount - 1 & Children.mas.jcj % LineCount == 1)
      {
       break;
      }
      // Once the entries still to place equal the columns still to start, each later column holds
      // only its top entry, so columnsDone stops the row filling.
      if (Children.mas.jcj - nextIndex == ColumnCount - ItemIndex - 1)
      {
       columnsDone = true;
      }
     }
    }
   }
  }
  // Clearing StaticStateSet makes the next RefreshContent commit the flags and translate the
  // texts; clearing NeedsLayout stops this block from running again.
  StaticStateSet = false;
  NeedsLayout = false;
 }

return GenReturn;
}

    }
} // PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
