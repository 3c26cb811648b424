/*
 * Implements an editable single-line text field: it holds geometry, colours and optional bindings,
 * paints a framed caption with a caret and selection, and turns pointer and key events into caret
 * moves. Configuration first creates binding objects in CreateMultipleUsageInstances and
 * CreateAnimationInstances, and SetValuesGeneric then fills them. On each cycle Update syncs
 * texts, colours and caret variables. GetUpdateCounter then folds that state into a checksum, and
 * GetUpdateRects invalidates the area when the checksum changes. Paint calls RenderText, which
 * requests a per-character offset table that HandleInput reads back later. CursorState holds the
 * caret, selection, blink and measurement state that all of these share.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class TextFieldElement : StatefulVisualElement, IElementLayoutHandler, IModelProvider, IElementLayout, VisuGenerated.IVisualElementIECGenericAccess, VisuGenerated.IVisualElementIEC, VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Caption and hint that are actually drawn, returned by GetText and used by GetTooltip.
        /// Update overwrites both from TextBinding on every cycle, and ProcessText may replace the
        /// whole object with a deep copy of the animation binding's buffer.
        /// </summary>
        public ElementTexts Text;
        /// <summary>
        /// Frame style used when painting. 2 draws the raised frame, 0 the deepened one, and any
        /// other value draws no 3D frame, such as the 1 that a style setting of NONE yields.
        /// Initialize and Update derive it from DisplayMode, and GetCursorPadding uses it to decide
        /// the caret inset.
        /// </summary>
        public short EmphasisMode;
        /// <summary>
        /// Colour scheme for the background and frame. Update copies its two colours from
        /// Values.NormalColors on every cycle, ValueBinding may change them afterwards, and
        /// RenderStyleVariants swaps them only for the length of its two passes.
        /// </summary>
        public OutlinedColorScheme Animation;
        /// <summary>
        /// Edge colours that CounterSample derives from the primary colour, recomputed in
        /// Initialize and Update. The deepened frame uses ColorTopLeft for its outer left and top
        /// edges and ColorBottomRight for its inner right and bottom edges. The raised frame uses
        /// them the other way round.
        /// </summary>
        public long ColorTopLeft;
        public long ColorBottomRight;
        /// <summary>
        /// Written only by SetExternalValue, masked to 32 bits, which also raises HasExternalValue.
        /// </summary>
        public long ExternalValue;
        public bool HasExternalValue;
        /// <summary>
        /// Alignment value passed to DrawRegionEdges when the background of the field is drawn.
        /// </summary>
        public short TextAlignment;
        public ElementFlags2 ElementStatus;
        /// <summary>
        /// Caret, selection, blink and measurement state. Position.Left is the 1-based caret,
        /// Position.Top and Position.Width are the selection ends, Position.IsBold marks a
        /// whole-text selection and Position.IsItalic the blink phase. Values holds per-character
        /// right-edge offsets with Rotation entries, and IsEnabled marks a drag in progress.
        /// </summary>
        public ControlState CursorState;
        /// <summary>
        /// Released through Commands.Pump by ReleaseClientMemory outside copy code. That method
        /// then puts it back to -1, so a second call releases nothing.
        /// </summary>
        public int ClientDataHandle;
        /// <summary>
        /// Selection fill colour and selected-text colour. Initialize reads them from style
        /// settings with fixed fallbacks, and the selection drawing methods use them for the
        /// highlighted block and text.
        /// </summary>
        public long BackgroundColor;
        public long ForegroundColor;
        /// <summary>
        /// Full-size rectangle from Geometry, with no pixel subtracted. Initialize sets it, and
        /// Paint uses it to place the error frame.
        /// </summary>
        public ChildSlots BoundingRect;
        /// <summary>
        /// While true, GetUpdateRects and Update skip their checks, and PaintsInThisPass receives
        /// it. SetStaticState clears it.
        /// </summary>
        public bool IsPendingRefresh;
        /// <summary>
        /// Index passed to InputElement, where -1 means none. With a negative value HandleInput
        /// does not forward unhandled events to the input element, and ShouldRedraw asks it
        /// nothing. ElementInfo may change it through HandleElementInfo.
        /// </summary>
        public int SelectedIndex;
        public IElementLayoutHandler OwnerElement;
        /// <summary>
        /// Width in pixels of the caret box and highlight bar, and the spacing passed with partial
        /// selection blocks. The default is 1.
        /// </summary>
        public short Spacing;
        /// <summary>
        /// X and Y give the top-left corner. Extra1 and Extra2 give the width and height, which
        /// every rectangle method adds to X and Y.
        /// </summary>
        public ShapePoint Geometry;
        /// <summary>
        /// Normal and alarm colour pairs from configuration. Update draws from the normal pair,
        /// while the alarm pair reaches drawing only through ValueBinding.ApplyChange.
        /// </summary>
        public StyleSet Values;
        /// <summary>
        /// Mode is the frame line width, used to inflate redraw and paint rectangles and to size
        /// the border. Position 5 selects the borderless text box. Step travels with Mode and
        /// Position in the ElementLook built by RenderText.
        /// </summary>
        public ScaleState NumericFields;
        /// <summary>
        /// Configured frame style, which Initialize and Update copy into EmphasisMode. The value 3
        /// means the style comes from the TextfieldShadow style setting.
        /// </summary>
        public short DisplayMode;
        /// <summary>
        /// Value and default text arrays, passed to jkf together with Text when Update prepares the
        /// caption while Toggle.IsEnabled is false.
        /// </summary>
        public char[] ValueText;
        public char[] DefaultText;
        /// <summary>
        /// Configured caption and hint. Update copies their array references into Text on every
        /// cycle.
        /// </summary>
        public visuelembase.ElementTexts TextBinding;
        /// <summary>
        /// Text style. It starts as the shared Commands.Texts object, and
        /// CreateMultipleUsageInstances gives it a private instance only when it sees a style or
        /// font key.
        /// </summary>
        public TextStyle LayoutBinding;
        /// <summary>
        /// Optional bindings that stay null until CreateAnimationInstances sees one of their keys.
        /// Most methods compare them with NullObject before use, and SetValuesGeneric drops any
        /// write into one that does not exist.
        /// </summary>
        public TextVariableElement AnimationBinding;
        public DynamicTexts TextSourceBinding;
        public RecordSlot BoundsBinding;
        public ElementShape ValueBinding;
        public ElementReferenceHolder StyleBinding;
        public DualElement InputStateBinding;
        /// <summary>
        /// The Header, Footer, Body and Layout slots link the caret, the selection start, the
        /// selection end and the whole-text flag to variables. Each slot exists only when one of
        /// its keys was present, and HasOutputs counts any bound slot.
        /// </summary>
        public ControlBindings OutputGroup;
        /// <summary>
        /// When set, unhandled pointer events and element-info queries go to this input element.
        /// Input-source and dialog-closed events always go to it first.
        /// </summary>
        public VisuFbInputBase InputElement;
        /// <summary>
        /// A non-zero code switches the tooltip to converted error text and enters the checksum.
        /// When its top bit is clear, Paint draws the error frame with ErrorText.
        /// </summary>
        protected long ErrorCode = 0L;
        protected string ErrorText = "???";
        /// <summary>
        /// The base constructor runs first, then Activate calls __init, so every field holds its
        /// default before any configuration is applied.
        /// </summary>
        public TextFieldElement(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// Resets every field. Nested objects are created new for this instance, LayoutBinding
        /// points at a shared global text style, and the optional bindings and InputElement start
        /// as null.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            Text = new ElementTexts(GlobalContext);
            EmphasisMode = (short)0;
            Animation = new OutlinedColorScheme(GlobalContext);
            ColorTopLeft = (long)0;
            ColorBottomRight = (long)0;
            ExternalValue = (long)0;
            HasExternalValue = false;
            TextAlignment = (short)0;
            ElementStatus = new ElementFlags2(GlobalContext);
            CursorState = new ControlState(GlobalContext);
            // -1 marks that no client handle has been assigned yet. Initialize changes it to 0.
            ClientDataHandle = (int) - 1;
            BackgroundColor = (long)0;
            ForegroundColor = (long)0;
            BoundingRect = new ChildSlots(GlobalContext);
            IsPendingRefresh = false;
            SelectedIndex = (int) - 1;
            // The element is its own layout owner by default.
            OwnerElement = this;
            Spacing = (short)1;
            Geometry = new ShapePoint(GlobalContext);
            Values = new StyleSet(GlobalContext);
            NumericFields = new ScaleState(GlobalContext);
            DisplayMode = (short)0;
            TextBinding = new visuelembase.ElementTexts(GlobalContext);
            // This object is shared by every element that keeps the default.
            // CreateMultipleUsageInstances must therefore run before SetValuesGeneric writes style
            // keys, or those writes would change the shared style.
            LayoutBinding = ((__GlobalContext)GlobalContext).Visuelembase.Commands.Texts;
            AnimationBinding = null;
            TextSourceBinding = null;
            BoundsBinding = null;
            ValueBinding = null;
            StyleBinding = new ElementReferenceHolder(GlobalContext);
            InputStateBinding = null;
            OutputGroup = new ControlBindings(GlobalContext);
            InputElement = null;
        }
        /// <summary>
        /// The constructor fully initialises the new element, and __MOVE then overwrites its state
        /// from this one.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            TextFieldElement element = new TextFieldElement(GlobalContext);
            element.__MOVE(this, GlobalContext);
            return element;
        }
        /// <summary>
        /// Nested value objects are deep-copied. Data, Visualisation, Owner, the binding objects,
        /// LayoutBinding, InputElement and the two char arrays are copied as references and stay
        /// shared with the source.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // An argument of another type throws InvalidCastException here, before any field
            // changes.
            TextFieldElement this_ = (TextFieldElement)obj;
            Data = this_.Data;
            Visualisation = this_.Visualisation;
            Owner = this_.Owner;
            Toggle = (ElementFlags2)this_.Toggle.__getDeepCopy(GlobalContext);
            Text = (ElementTexts)this_.Text.__getDeepCopy(GlobalContext);
            EmphasisMode = this_.EmphasisMode;
            Animation = (OutlinedColorScheme)this_.Animation.__getDeepCopy(GlobalContext);
            ColorTopLeft = this_.ColorTopLeft;
            ColorBottomRight = this_.ColorBottomRight;
            ExternalValue = this_.ExternalValue;
            HasExternalValue = this_.HasExternalValue;
            TextAlignment = this_.TextAlignment;
            ElementStatus = (ElementFlags2)this_.ElementStatus.__getDeepCopy(GlobalContext);
            // CursorState is copied, so each element keeps its own caret and selection.
            CursorState = (ControlState)this_.CursorState.__getDeepCopy(GlobalContext);
            ClientDataHandle = this_.ClientDataHandle;
            BackgroundColor = this_.BackgroundColor;
            ForegroundColor = this_.ForegroundColor;
            BoundingRect = (ChildSlots)this_.BoundingRect.__getDeepCopy(GlobalContext);
            IsPendingRefresh = this_.IsPendingRefresh;
            SelectedIndex = this_.SelectedIndex;
            OwnerElement = this_.OwnerElement;
            Spacing = this_.Spacing;
            Geometry = (ShapePoint)this_.Geometry.__getDeepCopy(GlobalContext);
            Values = (StyleSet)this_.Values.__getDeepCopy(GlobalContext);
            NumericFields = (ScaleState)this_.NumericFields.__getDeepCopy(GlobalContext);
            DisplayMode = this_.DisplayMode;
            // The arrays themselves are shared, so an in-place edit of one element's value or
            // default text also shows in the copy.
            ValueText = this_.ValueText;
            DefaultText = this_.DefaultText;
            TextBinding = (visuelembase.ElementTexts)this_.TextBinding.__getDeepCopy(GlobalContext);
            LayoutBinding = this_.LayoutBinding;
            AnimationBinding = this_.AnimationBinding;
            TextSourceBinding = this_.TextSourceBinding;
            BoundsBinding = this_.BoundsBinding;
            ValueBinding = this_.ValueBinding;
            StyleBinding = (ElementReferenceHolder)this_.StyleBinding.__getDeepCopy(GlobalContext);
            InputStateBinding = this_.InputStateBinding;
            OutputGroup = (ControlBindings)this_.OutputGroup.__getDeepCopy(GlobalContext);
            InputElement = this_.InputElement;
        }
        /// <summary>
        /// Applies configuration values keyed by boxed long ids. Hashtable matches keys with
        /// Equals, so an id boxed as int never matches, and a missing key leaves its field
        /// unchanged.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // obj_key and value are declared outside the try blocks so that the outer handler can
            // report the last id and value it tried.
            object obj_key = null;
            object value = null;
            try
            {
                // Each key applies only when present. A malformed value is dropped by its own
                // catch, so later keys still apply.
                obj_key = 1649127785L;
                // Shared scratch for short parsing. A string that does not parse, such as "abc",
                // leaves the field unchanged, because the else branch only handles values that are
                // not strings.
                short ccf;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // Example: the string "25" parses to 25. A boxed 3.7 goes through
                        // Convert.ToInt16 and rounds to 4, while 40000 overflows the short range,
                        // throws, and is dropped by the catch.
                        if (value is string && short.TryParse((string)value, out ccf)) Geometry.X = ccf;
                        else if (!(value is string)) Geometry.X = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 357335551L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) Geometry.Y = ccf;
                        else if (!(value is string)) Geometry.Y = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 2422045748L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) Geometry.Extra1 = ccf;
                        else if (!(value is string)) Geometry.Extra1 = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 2134141914L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) Geometry.Extra2 = ccf;
                        else if (!(value is string)) Geometry.Extra2 = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 3719097617L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) Geometry.Extra3 = ccf;
                        else if (!(value is string)) Geometry.Extra3 = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 494569607L;
                // Colour values are stored here as given, without the 32-bit mask. Update applies
                // the mask when it copies NormalColors into Animation.
                long cu;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) Values.NormalColors.PrimaryColor = cu;
                        else if (!(value is string)) Values.NormalColors.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 2812299069L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) Values.NormalColors.SecondaryColor = cu;
                        else if (!(value is string)) Values.NormalColors.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                // The alarm pair is never drawn directly. Update passes it to
                // ValueBinding.ApplyChange only when a ValueBinding exists.
                obj_key = 135947015L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) Values.AlarmColors.PrimaryColor = cu;
                        else if (!(value is string)) Values.AlarmColors.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 493260384L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) Values.AlarmColors.SecondaryColor = cu;
                        else if (!(value is string)) Values.AlarmColors.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                // Mode, Step and Position also go into the ElementLook that RenderText passes to
                // the background drawing, and Mode also sets how far rectangles are inflated.
                obj_key = 2678395525L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) NumericFields.Mode = ccf;
                        else if (!(value is string)) NumericFields.Mode = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 1782330054L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) NumericFields.Step = ccf;
                        else if (!(value is string)) NumericFields.Step = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 2827249010L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) NumericFields.Position = ccf;
                        else if (!(value is string)) NumericFields.Position = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                // DisplayMode takes effect only when Initialize or Update copies it into
                // EmphasisMode, so a change shows after the next Update.
                obj_key = 1337389588L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) DisplayMode = ccf;
                        else if (!(value is string)) DisplayMode = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 823443203L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // A value that is not a string makes the cast throw, so only strings reach
                        // __toCharArray. A null entry casts and is passed on as a null string.
                        ValueText = __IecString.__toCharArray((string)value);
                    }
                    catch { }
                }
                obj_key = 3438453433L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        DefaultText = __IecString.__toCharArray((string)value);
                    }
                    catch { }
                }
                obj_key = 390574330L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        TextBinding.Caption = __IecString.__toCharArray((string)value);
                    }
                    catch { }
                }
                obj_key = 571893170L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        TextBinding.Hint = __IecString.__toCharArray((string)value);
                    }
                    catch { }
                }
                obj_key = 2340015797L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) LayoutBinding.Style = ccf;
                        else if (!(value is string)) LayoutBinding.Style = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 2565699834L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) LayoutBinding.Size = ccf;
                        else if (!(value is string)) LayoutBinding.Size = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 4134387352L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) LayoutBinding.Alignment = ccf;
                        else if (!(value is string)) LayoutBinding.Alignment = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 1603690730L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // The face name is wrapped in a new __IecString built from the cast
                        // string, and a value that is not a string is dropped by the catch.
                        LayoutBinding.Font.FaceName = new __IecString((string)value);
                    }
                    catch { }
                }
                obj_key = 4253639993L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) LayoutBinding.Font.Height = ccf;
                        else if (!(value is string)) LayoutBinding.Font.Height = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 2729990903L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) LayoutBinding.Font.Style = cu;
                        else if (!(value is string)) LayoutBinding.Font.Style = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 1213979116L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) LayoutBinding.Font.Weight = cu;
                        else if (!(value is string)) LayoutBinding.Font.Weight = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 3488306084L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) LayoutBinding.Font.Color = cu;
                        else if (!(value is string)) LayoutBinding.Font.Color = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 663104332L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) LayoutBinding.Color = cu;
                        else if (!(value is string)) LayoutBinding.Color = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 2477733581L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // Setting the variable text marks the binding as unregistered, so it is
                        // rebound on the next registration pass.
                        AnimationBinding.VarText = (string)value;
                        AnimationBinding.OwningElement = this;
                        AnimationBinding.IsRegistered = false;
                    }
                    catch { }
                }
                // The conversion strings leave IsRegistered untouched, unlike the text variable,
                // the tooltip variable and the text list name, which mark the binding for
                // registration again.
                obj_key = 2477733598L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        AnimationBinding.TextConversion = (string)value;
                    }
                    catch { }
                }
                obj_key = 4168582468L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        AnimationBinding.VarTooltip = (string)value;
                        AnimationBinding.OwningElement = this;
                        AnimationBinding.IsRegistered = false;
                    }
                    catch { }
                }
                obj_key = 4168582485L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        AnimationBinding.TooltipConversion = (string)value;
                    }
                    catch { }
                }
                obj_key = 2589246937L;
                int dx;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // TypeCode is parsed as an int, so the string "31" sets 31, while a long
                        // beyond the int range throws in Convert.ToInt32 and is dropped.
                        if (value is string && int.TryParse((string)value, out dx)) AnimationBinding.TypeCode = dx;
                        else if (!(value is string)) AnimationBinding.TypeCode = System.Convert.ToInt32(value);
                    }
                    catch { }
                }
                obj_key = 2852968045L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        AnimationBinding.TextListName = (string)value;
                        AnimationBinding.OwningElement = this;
                        AnimationBinding.IsRegistered = false;
                    }
                    catch { }
                }
                obj_key = 2114174855L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // Every write into TextSourceBinding throws and is dropped while the
                        // binding is null. This is the case unless CreateAnimationInstances saw
                        // one of its keys first.
                        TextSourceBinding.Text = new __IecString((string)value);
                    }
                    catch { }
                }
                obj_key = 3774423699L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        TextSourceBinding.BoolTextFalse = new __IecString((string)value);
                    }
                    catch { }
                }
                obj_key = 1759708742L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        TextSourceBinding.AltText = new __IecString((string)value);
                    }
                    catch { }
                }
                obj_key = 1965383614L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && int.TryParse((string)value, out dx)) TextSourceBinding.TextIndex = dx;
                        else if (!(value is string)) TextSourceBinding.TextIndex = System.Convert.ToInt32(value);
                    }
                    catch { }
                }
                obj_key = 3913753950L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // BoundsBinding.Source holds font fields that parallel LayoutBinding.Font.
                        // Both objects are passed together to jkt whenever the text style is
                        // resolved.
                        BoundsBinding.Source.FaceName = new __IecString((string)value);
                    }
                    catch { }
                }
                obj_key = 2073431371L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && short.TryParse((string)value, out ccf)) BoundsBinding.Source.Height = ccf;
                        else if (!(value is string)) BoundsBinding.Source.Height = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 1845689383L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) BoundsBinding.Source.Style = cu;
                        else if (!(value is string)) BoundsBinding.Source.Style = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 4141274772L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) BoundsBinding.Source.Weight = cu;
                        else if (!(value is string)) BoundsBinding.Source.Weight = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 55702900L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) BoundsBinding.Source.Color = cu;
                        else if (!(value is string)) BoundsBinding.Source.Color = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 303799588L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) BoundsBinding.ColorValue = cu;
                        else if (!(value is string)) BoundsBinding.ColorValue = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 3718999670L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) BoundsBinding.RawBits = cu;
                        else if (!(value is string)) BoundsBinding.RawBits = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 518523764L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && int.TryParse((string)value, out dx)) BoundsBinding.ChangeFlags = dx;
                        else if (!(value is string)) BoundsBinding.ChangeFlags = System.Convert.ToInt32(value);
                    }
                    catch { }
                }
                obj_key = 1999528970L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // Boolean keys accept only a boxed bool. The string "true" or an integer
                        // is ignored without any exception.
                        if (value is bool) ValueBinding.IsDirty = (bool)value;
                    }
                    catch { }
                }
                obj_key = 3450524324L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) ValueBinding.Source.Primary.PrimaryColor = cu;
                        else if (!(value is string)) ValueBinding.Source.Primary.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 401380312L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) ValueBinding.Source.Primary.SecondaryColor = cu;
                        else if (!(value is string)) ValueBinding.Source.Primary.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 3092690914L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) ValueBinding.Source.Secondary.PrimaryColor = cu;
                        else if (!(value is string)) ValueBinding.Source.Secondary.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 2167032090L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && long.TryParse((string)value, out cu)) ValueBinding.Source.Secondary.SecondaryColor = cu;
                        else if (!(value is string)) ValueBinding.Source.Secondary.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch { }
                }
                obj_key = 2801311658L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && int.TryParse((string)value, out dx)) ValueBinding.ChangeFlags = dx;
                        else if (!(value is string)) ValueBinding.ChangeFlags = System.Convert.ToInt32(value);
                    }
                    catch { }
                }
                obj_key = 3796103138L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // StyleBinding exists from __init, but its Reference is created only by
                        // CreateAnimationInstances, so this write needs that call too.
                        if (value is string && short.TryParse((string)value, out ccf)) StyleBinding.Reference.CurrentValue = ccf;
                        else if (!(value is string)) StyleBinding.Reference.CurrentValue = System.Convert.ToInt16(value);
                    }
                    catch { }
                }
                obj_key = 2880254039L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is bool) InputStateBinding.Source.IsEnabled = (bool)value;
                    }
                    catch { }
                }
                obj_key = 2496894244L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is bool) InputStateBinding.Source.IsFocused = (bool)value;
                    }
                    catch { }
                }
                obj_key = 2032199554L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is bool) InputStateBinding.Source.IsVisible = (bool)value;
                    }
                    catch { }
                }
                obj_key = 684573748L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is bool) InputStateBinding.Source.IsLocked = (bool)value;
                    }
                    catch { }
                }
                // ChangeMask is parsed as an int, in the same way as the other flag fields.
                obj_key = 1992176533L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        if (value is string && int.TryParse((string)value, out dx)) InputStateBinding.ChangeMask = dx;
                        else if (!(value is string)) InputStateBinding.ChangeMask = System.Convert.ToInt32(value);
                    }
                    catch { }
                }
                obj_key = 905179711L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // Each output slot records this element as its owner after its variable
                        // name is set, so the slot can reach the element later.
                        OutputGroup.Header.VariableName = (string)value;
                        OutputGroup.Header.Element = this;
                    }
                    catch { }
                }
                obj_key = 3815007873L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        OutputGroup.Footer.VariableName = (string)value;
                        OutputGroup.Footer.Element = this;
                    }
                    catch { }
                }
                obj_key = 1425650380L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        OutputGroup.Body.VariableName = (string)value;
                        OutputGroup.Body.Element = this;
                    }
                    catch { }
                }
                obj_key = 3479897389L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        OutputGroup.Layout.VariableName = (string)value;
                        OutputGroup.Layout.Element = this;
                    }
                    catch { }
                }
                obj_key = 2831247615L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        // Two different ids set InputElement, and when both are present the one
                        // applied second wins. A value of another type throws InvalidCastException
                        // and is dropped.
                        InputElement = (VisuFbInputBase)value;
                    }
                    catch { }
                }
                obj_key = 9223372036854775793L;
                if (values.ContainsKey(obj_key))
                {
                    try
                    {
                        value = values[obj_key];
                        InputElement = (VisuFbInputBase)value;
                    }
                    catch { }
                }
            }
            catch (System.Exception e)
            {
                // Reached only for failures outside the per-key handlers. For a null table, for
                // example, the first ContainsKey throws while obj_key still holds the first id and
                // value is null.
                System.Console.WriteLine("Invalid assignment: id = " + obj_key + ", value = " + value);
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Creates the binding objects that SetValuesGeneric writes into, so it must run before
        /// that method. Running it afterwards would replace filled bindings with fresh defaults,
        /// because every present key creates a new instance unconditionally.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object obj_key = null;
            try
            {
                // Several keys create the same binding, and a later key replaces the instance an
                // earlier one created.
                obj_key = 2477733581L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                // Keys without a matching assignment in SetValuesGeneric still create the binding.
                // The binding can then exist with every field at its default.
                obj_key = 3079812980L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 4168582468L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 356777407L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 2029024410L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 1154294896L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 2589246937L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 2852968045L;
                if (values.ContainsKey(obj_key))
                {
                    AnimationBinding = new TextVariableElement(GlobalContext);
                }
                obj_key = 2114174855L;
                if (values.ContainsKey(obj_key))
                {
                    TextSourceBinding = new DynamicTexts(GlobalContext);
                }
                obj_key = 3774423699L;
                if (values.ContainsKey(obj_key))
                {
                    TextSourceBinding = new DynamicTexts(GlobalContext);
                }
                obj_key = 1759708742L;
                if (values.ContainsKey(obj_key))
                {
                    TextSourceBinding = new DynamicTexts(GlobalContext);
                }
                obj_key = 1965383614L;
                if (values.ContainsKey(obj_key))
                {
                    TextSourceBinding = new DynamicTexts(GlobalContext);
                }
                obj_key = 3913753950L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 2073431371L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 1845689383L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 4141274772L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 55702900L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 303799588L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 3718999670L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 518523764L;
                if (values.ContainsKey(obj_key))
                {
                    BoundsBinding = new RecordSlot(GlobalContext);
                }
                obj_key = 1999528970L;
                if (values.ContainsKey(obj_key))
                {
                    ValueBinding = new ElementShape(GlobalContext);
                }
                obj_key = 3450524324L;
                if (values.ContainsKey(obj_key))
                {
                    ValueBinding = new ElementShape(GlobalContext);
                }
                obj_key = 401380312L;
                if (values.ContainsKey(obj_key))
                {
                    ValueBinding = new ElementShape(GlobalContext);
                }
                obj_key = 3092690914L;
                if (values.ContainsKey(obj_key))
                {
                    ValueBinding = new ElementShape(GlobalContext);
                }
                obj_key = 2167032090L;
                if (values.ContainsKey(obj_key))
                {
                    ValueBinding = new ElementShape(GlobalContext);
                }
                obj_key = 2801311658L;
                if (values.ContainsKey(obj_key))
                {
                    ValueBinding = new ElementShape(GlobalContext);
                }
                // Only the Reference inside the existing StyleBinding is replaced. StyleBinding
                // itself keeps the instance from __init.
                obj_key = 3796103138L;
                if (values.ContainsKey(obj_key))
                {
                    StyleBinding.Reference = new ShortPairState(GlobalContext);
                }
                obj_key = 2880254039L;
                if (values.ContainsKey(obj_key))
                {
                    InputStateBinding = new DualElement(GlobalContext);
                }
                obj_key = 2496894244L;
                if (values.ContainsKey(obj_key))
                {
                    InputStateBinding = new DualElement(GlobalContext);
                }
                obj_key = 2032199554L;
                if (values.ContainsKey(obj_key))
                {
                    InputStateBinding = new DualElement(GlobalContext);
                }
                obj_key = 684573748L;
                if (values.ContainsKey(obj_key))
                {
                    InputStateBinding = new DualElement(GlobalContext);
                }
                obj_key = 1992176533L;
                if (values.ContainsKey(obj_key))
                {
                    InputStateBinding = new DualElement(GlobalContext);
                }
                // Each output slot has two keys that create it. OutputGroup itself already exists
                // from __init, so only the slot objects are new.
                obj_key = 905179711L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Header = new OnlineVariableValue(GlobalContext);
                }
                obj_key = 1793291384L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Header = new OnlineVariableValue(GlobalContext);
                }
                obj_key = 3815007873L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Footer = new OnlineVariableValue(GlobalContext);
                }
                obj_key = 3624433682L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Footer = new OnlineVariableValue(GlobalContext);
                }
                obj_key = 1425650380L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Body = new OnlineVariableValue(GlobalContext);
                }
                obj_key = 2400377336L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Body = new OnlineVariableValue(GlobalContext);
                }
                obj_key = 3479897389L;
                if (values.ContainsKey(obj_key))
                {
                    // Layout is a BoolVariable rather than a numeric value, and it carries the
                    // boolean whole-text selection flag.
                    OutputGroup.Layout = new BoolVariable(GlobalContext);
                }
                obj_key = 3319537853L;
                if (values.ContainsKey(obj_key))
                {
                    OutputGroup.Layout = new BoolVariable(GlobalContext);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Must also run before SetValuesGeneric. The replacement starts from TextStyle defaults
        /// and copies nothing from the shared object, so style fields that no key sets fall back to
        /// those defaults.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object obj_key = null;
            try
            {
                // Any font or layout key replaces the shared default style with an instance owned
                // by this element before the values are set.
                obj_key = 2340015797L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 2565699834L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 4134387352L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 1603690730L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 4253639993L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 2729990903L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 1213979116L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 3488306084L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
                obj_key = 663104332L;
                if (values.ContainsKey(obj_key))
                {
                    LayoutBinding = new TextStyle(GlobalContext);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Stores the code that GetTooltip, Paint and GetUpdateCounter read. Because the code
        /// enters the checksum, the next update pass sees a change and can invalidate the field.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.ErrorCode = dwError;
        }
        /// <summary>
        /// Text shown inside the error frame. The tooltip uses the converted text for the code
        /// instead.
        /// </summary>
        public void SetErrorText(string stError)
        {
            this.ErrorText = stError;
        }
        /// <summary>
        /// Calls __init and so resets every field, discarding any configuration already applied. It
        /// always returns false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool activate = false;
            return activate;
        }
        /// <summary>
        /// Decides whether the field needs repainting for client acb by comparing its checksum with
        /// the stored one. On a change it invalidates the new area and, where it moved, the old
        /// one. It then refreshes the caret staleness flags and always returns false.
        /// </summary>
        public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool getupdaterects = false;
            VisuElement2 updateEntry = null;
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            VisuRectangle updateRect = new VisuRectangle(GlobalContext);
            VisuRectangle clipRect = new VisuRectangle(GlobalContext);
            bool intersecting = false;
            long loAdapt = 0L;
            if (!this.IsPendingRefresh)
            {
                if (!_globalcontext.Visuelembase.IsUpdateRequired(acb, _globalcontext.Visuelembase.Commands.Counter, GlobalContext))
                {
                    return getupdaterects;
                }
                // The checksum is masked to 32 bits so that it compares equal to the stored agu
                // value, which is kept masked in the same way.
                loAdapt = GetUpdateCounter(GlobalContext) & 4294967295L;
                // GetUpdateCounter has just stored the animation checksum in
                // CursorState.Position.Color as a side effect, and the staleness test further down
                // relies on it. acb indexes the per-client entry that holds the stored checksum
                // and bounds.
                updateEntry = this.Data.Info.Items[(int)acb];
                // Example: a checksum of 4294967297 is masked to 1, which equals a stored 1, so
                // nothing is invalidated.
                if (!(loAdapt == updateEntry.Flags))
                {
                    // A true result means clipRect was filled, and the new update rectangle is
                    // later intersected with it.
                    if (this.Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) intersecting = true;
                    // The box includes the border, is moved by the region offset, and then grows
                    // by the line width NumericFields.Mode, so a thick frame is repainted in full.
                    CalculateRectangle(Geometry, elementRect, true, GlobalContext);
                    updateRect = _globalcontext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(elementRect, GlobalContext), GlobalContext);
                    _globalcontext.Visuelembase.InflateRect(updateRect, this.NumericFields.Mode, GlobalContext);
                    if (intersecting) updateRect = _globalcontext.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext);
                    this.Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                    updateEntry.Flags = loAdapt & 4294967295L;
                    // The previous rectangle is also invalidated when it differs from the new one,
                    // so that a moved or resized element leaves no stale pixels behind.
                    if (!((object)updateEntry.Bounds == _globalcontext.Visuelembase.Constants2.NullObject))
                    {
                        VisuRectangle va = updateEntry.Bounds;
                        VisuRectangle vb = updateRect;
                        bool eq = _globalcontext.Visuelembase.RectsEqual(va, vb, GlobalContext);
                        if (!eq)
                        {
                            this.Data.GlobalData.Canvas.Invalidate(updateEntry.Bounds, GlobalContext);
                        }
                        // A deep copy is stored, so that later changes to updateRect cannot alter
                        // the remembered bounds.
                        updateEntry.Bounds = (VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
                    }
                }
                // A change in the animation checksum stored in Position.Color, compared against
                // the copy in Size, marks the caret layout as stale. IsFocused carries that flag
                // into RenderText.
                this.CursorState.IsFocused = !(this.CursorState.Position.Color == this.CursorState.Size.Color);
                // Size becomes a full copy of Position, so the next pass compares against this
                // pass's checksum and zoom scale.
                this.CursorState.Size = (ControlStyle)this.CursorState.Position.__getDeepCopy(GlobalContext);
                // IsVisible is cleared on every pass, and each caret action in the input handlers
                // sets it again. Update writes caret values to the bound variables only while it
                // is set, and reads them back otherwise.
                this.CursorState.IsVisible = false;
            }
            return getupdaterects;
        }
        /// <summary>
        /// Paints the background, then the caption with any selection and caret, then the 3D frame.
        /// When the text checksum or zoom changed, it also sends the text for measurement and
        /// prepares the offset buffer that the result is read into. It always returns false.
        /// </summary>
        public virtual bool RenderText(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool rendered = false;
            char[] charBuff;
            visuelembase.VisualElement painter = null;
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            ChildSlots frameRect = new ChildSlots(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            RenderTarget paintBuffer = null;
            __IecString beforeSelection = new __IecString(255);
            __IecString selection = new __IecString(255);
            __IecString afterSelection = new __IecString(255);
            short applItemPos = (short)0;
            long tlSpecial = (long)0;
            short actPos = (short)0;
            long tlCol = (long)0;
            short beginNextSymbol = (short)0;
            bool intersectpart = false;
            ChildSlots regionRect = new ChildSlots(GlobalContext);
            VisuRectangle CursorRect = new VisuRectangle(GlobalContext);
            ChildSlots textRect = new ChildSlots(GlobalContext);
            bool doivedraw = false;
            ZoomableElement okd = new ZoomableElement(GlobalContext);
            TextStyle textStyle = new TextStyle(GlobalContext);
            paintBuffer = this.Data.PaintBuffer;
            // The ElementLook carries the line width, Step and Position, the last two masked to 32
            // bits, into the background drawing.
            look.Version = this.NumericFields.Mode;
            look.ValueA = this.NumericFields.Step & 4294967295L;
            look.ValueB = this.NumericFields.Position & 4294967295L;
            _globalcontext.Visuelembase.InflateRegion(elementRect, look.Version, GlobalContext);
            painter = this.Data.GlobalData.ChartMath;
            // The box excludes the border, so its right and bottom edges are X+Extra1-1 and
            // Y+Extra2-1. frameRect is a separate copy, so later adjustments leave elementRect as
            // it is.
            CalculateRectangle(Geometry, elementRect, false, GlobalContext);
            frameRect = (ChildSlots)elementRect.__getDeepCopy(GlobalContext);
            _globalcontext.Visuelembase.DeflateRegion(frameRect, 0, 0, -1, -1, GlobalContext);
            painter.DrawRegionEdges(frameRect, TextAlignment, look, Animation, true, this.Data, paintBuffer, GlobalContext);
            // With an empty caption only the background and frame are drawn, and the caret and
            // measurement state stay untouched.
            if (_globalcontext.Visuelembase.GetStringLength(Text.Caption, GlobalContext) > 0)
            {
                // charBuff holds the caption as painted, resolved with AnimationBinding and the
                // visualisation. jkt then builds textStyle from LayoutBinding, BoundsBinding and
                // the fill flag.
                charBuff = _globalcontext.Visuelembase.GetPaintedCaption(AnimationBinding, Visualisation, Text, GlobalContext);
                _globalcontext.Visuelembase.jkt(LayoutBinding, BoundsBinding, Animation.IsFilled, textStyle, GlobalContext);
                // IsPressed marks a measurement whose result HandleInput still has to read. When
                // cdd is 0 the mark is dropped, so the rebuild test below is not blocked.
                if (this.Data.GlobalData.cdd == 0 && this.CursorState.IsPressed) this.CursorState.IsPressed = false;
                okd = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                // The current horizontal scale is stored here so that it can be compared with the
                // copy that GetUpdateRects saved in Size.Weight.
                this.CursorState.Position.Weight = (float)okd.GetScaleX(GlobalContext);
                if (_globalcontext.Visuelembase.Commands.IsRunning)
                {
                    // Caret and selection handling happen only while Commands.IsRunning is set and
                    // some output is bound. Otherwise doivedraw stays false and the caption is
                    // drawn plainly.
                    doivedraw = HasOutputs(GlobalContext);
                }
                // The caret layout is rebuilt only when the checksum moved or the zoom scale
                // changed, no layout request is pending, and at least one output variable is
                // bound. Rebuilding on every paint would reallocate the offset table each frame.
                if ((this.CursorState.IsFocused | !(this.CursorState.Position.Weight == this.CursorState.Size.Weight)) & !this.CursorState.IsPressed & doivedraw)
                {
                    // Index counts characters and Counter counts bytes. They differ only for
                    // multi-byte narrow text, and FindCharIndexAt relies on that difference to
                    // decide whether to walk bytes.
                    this.CursorState.Index = _globalcontext.Visuelembase.Dhj(charBuff, GlobalContext);
                    if (IsUnicodeText(GlobalContext))
                    {
                        this.CursorState.Counter = this.CursorState.Index;
                    }
                    else
                    {
                        this.CursorState.Counter = _globalcontext.Visuelembase.GetStringLength(charBuff, GlobalContext);
                    }
                    beginNextSymbol = __ConversionFunctions.DINT_TO_INT(this.CursorState.Counter);
                    // If the caret or the selection start lies beyond the text end plus one, the
                    // caret moves just past the last character and the selection collapses. For
                    // example, with 4 characters and Left at 9, Left becomes 5.
                    if (this.CursorState.Position.Left > beginNextSymbol + 1 | this.CursorState.Position.Top > beginNextSymbol)
                    {
                        this.CursorState.Position.Left = (short)(beginNextSymbol + 1);
                        ResetSelection(GlobalContext);
                    }
                    if (0 < this.CursorState.Counter)
                    {
                        // One entry more than the character count. For example, Index 10 gives
                        // actPos 11.
                        actPos = __ConversionFunctions.DINT_TO_INT(this.CursorState.Index + 1);
                        // The offset buffer only grows. Scale records the largest capacity
                        // allocated so far, so shorter texts reuse the existing buffer.
                        if (this.CursorState.Scale < actPos)
                        {
                            this.CursorState.Scale = actPos;
                            // Each offset entry is a 16-bit value, so the byte size is twice the
                            // entry count. For example, 10 characters give 11 entries and 22
                            // bytes.
                            tlCol = __ConversionFunctions.INT_TO_UDINT(actPos) * 2L & 4294967295L;
                            ((VisuGenerated.IClientManager5)_globalcontext.Visuelembase.Commands.ClientManager).FreeMemoryForVisualElementAndClient(this.Owner, (VisuGenerated.IVisuStructClientData)this.Data, GlobalContext);
                            // A null result leaves Values null. Paint and HandleInput both test
                            // Values before they use it.
                            this.CursorState.Values = (short[])(object)((VisuGenerated.IClientManager5)_globalcontext.Visuelembase.Commands.ClientManager).AllocateMemory2(this.Owner, (VisuGenerated.IVisuStructClientData)this.Data, tlCol, 7L, GlobalContext);
                            // If the allocation fails, Scale is reset to 0 so that the next render
                            // retries the allocation instead of trusting a null buffer.
                            if (_globalcontext.Visuelembase.Constants2.NullObject == this.CursorState.Values) this.CursorState.Scale = 0;
                        }
                        // Rotation records the entry count that Paint, GetSegmentWidth and
                        // FindCharIndexAt walk.
                        this.CursorState.Rotation = actPos;
                        // The returned handle is kept in Flags. HandleInput passes it to
                        // ReadWordArray to fill Values when the measurement event arrives.
                        this.CursorState.Flags = this.Data.GlobalData.ChartMath.AppendTextRecord(textStyle.Font, charBuff, _globalcontext.Visuelembase.Commands.IsPaused, this.Data, GlobalContext);
                        // Opacity holds the text width taken from the last offset entry. It is
                        // cleared here and filled in again by Paint after the offsets are
                        // transformed.
                        this.CursorState.Opacity = 0;
                        // cdd 1 marks the result as pending, which HandleInput requires before it
                        // reads. cdd 2 instead zeroes the checksum held in Position.Color and
                        // clears the stale flag.
                        if (this.Data.GlobalData.cdd == 1)
                        {
                            this.CursorState.IsPressed = true;
                        }
                        else if (this.Data.GlobalData.cdd == 2)
                        {
                            this.CursorState.Position.Color = 0L;
                            this.CursorState.IsFocused = false;
                        }
                    }
                }
                // Style, size and alignment bits are combined into the flags that every text draw
                // below receives.
                tlSpecial = (textStyle.Style | textStyle.Size | textStyle.Alignment) & 4294967295L;
                if (doivedraw)
                {
                    // The three parts are written into the strings passed in, and the returned
                    // bits describe the selection and caret. The bits stay 0 when no output is
                    // bound, which selects the plain text draw further down.
                    applItemPos = FillSelectionParts(charBuff, beforeSelection, selection, afterSelection, GlobalContext);
                }
                // A clip region is needed when a selection or a caret is drawn (bit 1 or bit 8),
                // so that the highlight cannot spill outside the frame.
                intersectpart = ((1 & applItemPos) != 0) || !(0 == (8 & applItemPos));
                if (intersectpart)
                {
                    regionRect = this.Data.GlobalData.ChartMath.GetRegionOffset(frameRect, GlobalContext);
                    // The corners are deep-copied, so adjusting them leaves regionRect unchanged.
                    CursorRect.BottomRight = (cmpvisuhandler.VisuPoint)regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                    CursorRect.TopLeft = (cmpvisuhandler.VisuPoint)regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                    // The clip rectangle is shrunk by one pixel on the right and grown by one at
                    // the bottom, relative to the frame region.
                    CursorRect.BottomRight.X = (short)(CursorRect.BottomRight.X - 1);
                    CursorRect.BottomRight.Y = (short)(CursorRect.BottomRight.Y + 1);
                    paintBuffer.of(CursorRect, GlobalContext);
                }
                // textRect starts as a copy of frameRect and is narrowed for the text. frameRect
                // stays intact for the frame drawn at the end.
                textRect = (ChildSlots)frameRect.__getDeepCopy(GlobalContext);
                _globalcontext.Visuelembase.DeflateRegion(textRect, 0, 0, 0, 1, GlobalContext);
                // Style 5 has no border, so the text box is pulled one pixel up and left to use
                // the space the frame would occupy.
                if (this.NumericFields.Position == 5)
                {
                    textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y - 1);
                    textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y = (short)(textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y - 1);
                    textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X = (short)(textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X - 1);
                    textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X = (short)(textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X - 1);
                }
                if (doivedraw)
                {
                    // The left side of the text box moves to the caret X computed from the
                    // measured width and the alignment. The bottom-left corner follows, so the box
                    // stays rectangular.
                    textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X = ComputeCaretX(textRect, GlobalContext);
                    textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X = textRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X;
                    // The caret X already places the text for centre or right alignment, so the
                    // horizontal alignment bit is toggled off to keep the renderer from shifting
                    // the text a second time.
                    if (textStyle.Style == 1)
                    {
                        tlSpecial = (tlSpecial ^ 1L) & 4294967295L;
                    }
                    else if (textStyle.Style == 2)
                    {
                        tlSpecial = (tlSpecial ^ 2L) & 4294967295L;
                    }
                    tlSpecial &= 4294967295L;
                }
                if (!(0 == (1 & applItemPos)))
                {
                    // When all bits of DefaultMask are set, the whole text is selected and drawn
                    // as one highlighted block. Bit 2 alone means the selection starts at the
                    // first character.
                    if (ControlFlags.DefaultMask == (ControlFlags.DefaultMask & applItemPos))
                    {
                        // Whole-text highlight. DrawSingleLine receives the unsplit caption rather
                        // than the parts.
                        DrawSingleLine(applItemPos, charBuff, tlSpecial, textRect, textStyle, GlobalContext);
                    }
                    else if (2 == (2 & applItemPos))
                    {
                        // A selection from the first character has nothing before it, so only the
                        // selection and the remainder are drawn.
                        DrawTwoLines(applItemPos, selection, afterSelection, tlSpecial, textRect, textStyle, GlobalContext);
                    }
                    else
                    {
                        // A selection in the middle or up to the end: the part before, the
                        // selected part and the part after are drawn in turn.
                        SplitTextForRender(applItemPos, beforeSelection, selection, afterSelection, tlSpecial, textRect, textStyle, GlobalContext);
                    }
                }
                else if (!(0 == (8 & applItemPos)))
                {
                    DrawTextPair(beforeSelection, afterSelection, tlSpecial, textRect, GlobalContext);
                    // With no selection, the caret box is drawn at the very start only when the
                    // caret sits before the first character. Otherwise DrawHighlight in
                    // DrawTextPair has already placed the caret.
                    if (1 == this.CursorState.Position.Left)
                    {
                        DrawSelectionBox(16, 16, textRect, GlobalContext);
                    }
                }
                else
                {
                    // With no selection and no caret, the caption is drawn once with the combined
                    // style, size and alignment flags.
                    painter.DrawTextAligned(textRect, textStyle.Font, charBuff, _globalcontext.Visuelembase.Commands.IsPaused, (int)tlSpecial, true, this.Data, paintBuffer, true, GlobalContext);
                }
                if (intersectpart)
                {
                    // The same CursorRect that was passed before the text drawing is passed again
                    // after it.
                    paintBuffer.ps(CursorRect, GlobalContext);
                }
            }
            // The frame grows back by one pixel before the 3D border is drawn, which undoes the
            // shrink applied when the background was painted.
            _globalcontext.Visuelembase.DeflateRegion(frameRect, 0, 0, 1, 1, GlobalContext);
            // EmphasisMode 1 matches neither branch, so no 3D frame is drawn.
            if (EmphasisMode == 2)
            {
                // The frame is drawn last, over the background and text, on the regrown frameRect.
                DrawFrameRaised(frameRect, painter, this.Data, GlobalContext);
            }
            else if (EmphasisMode == 0)
            {
                DrawFrameDeepened(frameRect, painter, this.Data, GlobalContext);
            }
            return rendered;
        }
        /// <summary>
        /// Tests a point against the box without border, in region coordinates. sz is deep-copied
        /// first, so the caller's point never changes.
        /// </summary>
        public override bool ContainsPoint(VisuGenerated.IVisuStructPoint sz, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            sz = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)(object)sz).__getDeepCopy(GlobalContext);
            bool containspoint = false;
            ChildSlots regionRect = new ChildSlots(GlobalContext);
            ChildSlots appltemp = new ChildSlots(GlobalContext);
            CalculateRectangle(Geometry, appltemp, false, GlobalContext);
            regionRect = this.Data.GlobalData.ChartMath.GetRegionOffset(appltemp, GlobalContext);
            containspoint = _globalcontext.Visuelembase.IsPointInRegion((cmpvisuhandler.VisuPoint)(object)sz, regionRect, GlobalContext);
            return containspoint;
        }
        /// <summary>
        /// Clears IsPendingRefresh, so GetUpdateRects and Update resume their checks. It always
        /// returns false.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            bool setstaticstate = false;
            this.IsPendingRefresh = false;
            return setstaticstate;
        }
        /// <summary>
        /// Turns a pointer position into caret and selection changes. pac 1 is a press, 2 a move
        /// and 3 a release, and any other value changes nothing and returns false. ozk is the caret
        /// X that FindCharIndexAt subtracts from the point, and njf is deep-copied so the caller's
        /// point stays as it is.
        /// </summary>
        public virtual bool ProcessCursorInput(cmpvisuhandler.VisuPoint njf, short ozk, short pac, IGlobalContext GlobalContext)
        {
            njf = (cmpvisuhandler.VisuPoint)njf.__getDeepCopy(GlobalContext);
            bool processed = false;
            short ldex = (short)0;
            if (pac == (short)1)
            {
                // For a press (pac 1), the caret is placed at the clicked character and the
                // selection collapses. OffsetY remembers the anchor character for a later drag.
                this.CursorState.Position.Left = FindCharIndexAt(njf, ozk, GlobalContext);
                // Resetting after the new Left collapses both selection ends onto the clicked
                // position.
                ResetSelection(GlobalContext);
                this.CursorState.IsVisible = true;
                this.CursorState.OffsetY = this.CursorState.Position.Left;
                processed = true;
            }
            else if (pac == (short)2 || pac == (short)3)
            {
                // Example: after a press on character 3, which sets OffsetY to 3, a drag to
                // character 6 selects Top 3 and Width 6 and moves Left to 6. A further move to 5,
                // still right of the press X, gives Top 3 and Width 5.
                ldex = FindCharIndexAt(njf, ozk, GlobalContext);
                if (HasSelection(GlobalContext))
                {
                    // When a selection already exists, the drag direction relative to the press X
                    // decides which end the anchor OffsetY forms.
                    if (this.CursorState.OffsetX < njf.X)
                    {
                        this.CursorState.Position.Top = this.CursorState.OffsetY;
                        this.CursorState.Position.Width = ldex;
                    }
                    else
                    {
                        this.CursorState.Position.Top = ldex;
                        this.CursorState.Position.Width = this.CursorState.OffsetY;
                    }
                }
                else
                {
                    // With no selection and ldex equal to Left, nothing is selected. Only the
                    // caret moves, on the line after this block.
                    if (this.CursorState.Position.Left < ldex)
                    {
                        this.CursorState.Position.Top = this.CursorState.Position.Left;
                        this.CursorState.Position.Width = ldex;
                    }
                    else if (this.CursorState.Position.Left > ldex)
                    {
                        this.CursorState.Position.Top = ldex;
                        this.CursorState.Position.Width = this.CursorState.Position.Left;
                    }
                }
                // Left always follows the pointer, whether or not a selection was formed.
                this.CursorState.Position.Left = ldex;
                this.CursorState.IsVisible = true;
                processed = true;
            }
            return processed;
        }
        /// <summary>
        /// Runs on every cycle. It copies the configured texts and colours into the drawn state and
        /// resolves the frame mode. It then syncs the caret with the bound variables, advances the
        /// blink and recomputes the edge colours. It always returns false.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool update = false;
            __IecString styleSetting = null;
            __IecString styleName = new __IecString();
            CounterSample colorSample = new CounterSample(GlobalContext);
            long tickCount = (long)0;
            bool alwaysShowCursor = false;
            long status = (long)0;
            // The caption and hint arrays are taken by reference from TextBinding on every cycle,
            // so an edit to TextBinding shows on the next Update.
            Text.Caption = TextBinding.Caption;
            Text.Hint = TextBinding.Hint;
            Animation.SecondaryColor = Values.NormalColors.SecondaryColor & 4294967295L;
            Animation.PrimaryColor = Values.NormalColors.PrimaryColor & 4294967295L;
            // DisplayMode 3 takes the frame style from a configuration string. Both NONE and any
            // unknown value end up with a mode other than raised: NONE gives the flat mode 1, and
            // anything unrecognised gives the deepened mode 0.
            EmphasisMode = DisplayMode;
            if (DisplayMode == 3)
            {
                // The default style name is passed with the TextfieldShadow key to the style
                // lookup, and the result is compared with three fixed names.
                styleName.__MOVE(__GlobalContext.DeepenedStyle);
                styleSetting = new __IecString(_globalcontext.Visuelembase.Commands.Style.GetString(_globalcontext.Visuelembase.StyleKeys.TextfieldShadow.GetString(), styleName.GetString(), (LongWrapper)null, GlobalContext));
                if (styleSetting.Equals((object)"NONE"))
                {
                    EmphasisMode = 1;
                }
                else if (styleSetting.Equals((object)"DEEPENED"))
                {
                    EmphasisMode = 0;
                }
                else if (styleSetting.Equals((object)"RAISED"))
                {
                    EmphasisMode = 2;
                }
                else
                {
                    EmphasisMode = 0;
                }
            }
            // When the field is not being edited, the caret and selection are set to -1. The bound
            // output variables can then overwrite them in the blocks below.
            if (!CursorState.IsVisible)
            {
                this.CursorState.Position.Left = -1;
                this.CursorState.Position.Top = -1;
                this.CursorState.Position.Width = -1;
            }
            // IsFocused is cleared on every cycle, and GetUpdateRects sets it again from the
            // checksum comparison.
            CursorState.IsFocused = false;
            if (!this.IsPendingRefresh)
            {
                if (!((object)this.InputStateBinding == _globalcontext.Visuelembase.Constants2.NullObject))
                {
                    // The binding works on Toggle as its target, and the result is deep-copied
                    // back so that Toggle does not share an object with the binding.
                    InputStateBinding.Target = Toggle;
                    InputStateBinding.Commit(GlobalContext);
                    Toggle = (ElementFlags2)InputStateBinding.Target.__getDeepCopy(GlobalContext);
                }
                if (!this.Toggle.IsEnabled)
                {
                    // While Toggle.IsEnabled is false, jkf receives Text, the text source binding
                    // and both text arrays. ValueBinding then receives the alarm colours and this
                    // element's own Animation object, so any change it makes reaches the
                    // background and frame colours.
                    _globalcontext.Visuelembase.jkf(Text, TextSourceBinding, ValueText, DefaultText, Visualisation, GlobalContext);
                    if (!((object)this.ValueBinding == _globalcontext.Visuelembase.Constants2.NullObject))
                    {
                        if (0 == status)
                        {
                            OutlinedColorScheme animation = this.Animation;
                            this.ValueBinding.ApplyChange(this.Values.AlarmColors, animation, GlobalContext);
                        }
                    }
                }
                // Each output variable is written from the caret state while the user edits, and
                // read back into it otherwise. Values read back are snapped forward past
                // continuation bytes by ClampCursorPosition.
                if (!((object)this.OutputGroup.Footer == _globalcontext.Visuelembase.Constants2.NullObject))
                {
                    // Footer carries the selection start, Position.Top.
                    if (this.CursorState.IsVisible)
                    {
                        this.OutputGroup.Footer.WriteValue((float)this.CursorState.Position.Top, this.Data, 5, GlobalContext);
                    }
                    else
                    {
                        // The float variable is converted back to INT before ClampCursorPosition.
                        // A value of -1 stays -1, because clamping leaves positions at or below 0
                        // alone.
                        this.CursorState.Position.Top = __ConversionFunctions.REAL_TO_INT((float)this.OutputGroup.Footer.GetValue(GlobalContext));
                        this.CursorState.Position.Top = ClampCursorPosition(this.CursorState.Position.Top, GlobalContext);
                    }
                }
                if (!((object)this.OutputGroup.Body == _globalcontext.Visuelembase.Constants2.NullObject))
                {
                    // Body carries the selection end, Position.Width.
                    if (this.CursorState.IsVisible)
                    {
                        this.OutputGroup.Body.WriteValue((float)this.CursorState.Position.Width, this.Data, 5, GlobalContext);
                    }
                    else
                    {
                        this.CursorState.Position.Width = __ConversionFunctions.REAL_TO_INT((float)this.OutputGroup.Body.GetValue(GlobalContext));
                        this.CursorState.Position.Width = ClampCursorPosition(this.CursorState.Position.Width, GlobalContext);
                    }
                }
                if (!((object)this.OutputGroup.Header == _globalcontext.Visuelembase.Constants2.NullObject))
                {
                    // Header carries the caret, Position.Left.
                    if (this.CursorState.IsVisible)
                    {
                        this.OutputGroup.Header.WriteValue((float)this.CursorState.Position.Left, this.Data, 5, GlobalContext);
                    }
                    else
                    {
                        this.CursorState.Position.Left = __ConversionFunctions.REAL_TO_INT((float)this.OutputGroup.Header.GetValue(GlobalContext));
                        this.CursorState.Position.Left = ClampCursorPosition(this.CursorState.Position.Left, GlobalContext);
                    }
                }
                if (!((object)this.OutputGroup.Layout == _globalcontext.Visuelembase.Constants2.NullObject))
                {
                    // Layout carries the whole-text flag Position.IsBold, with no position
                    // clamping.
                    if (this.CursorState.IsVisible)
                    {
                        this.OutputGroup.Layout.ApplyValue(this.CursorState.Position.IsBold, this.Data, 5, GlobalContext);
                    }
                    else
                    {
                        this.CursorState.Position.IsBold = this.OutputGroup.Layout.GetValue(GlobalContext);
                    }
                }
                // A true setting keeps IsItalic set, so the caret stays on permanently instead of
                // blinking.
                alwaysShowCursor = _globalcontext.Visuelembase.Commands.SettingsManager.GetBoolValue(_globalcontext.Visuelembase.VariableNames.TextfieldNoCaretBlinkKey.GetString(), _globalcontext.Visuelembase.VariableNames.IsFullscreen, GlobalContext);
                if (alwaysShowCursor)
                {
                    CursorState.Position.IsItalic = true;
                }
                else
                {
                    // Example: with Timestamp 1000 and TickCount 1600 the difference is 600, so
                    // the phase flips and Timestamp becomes 1600. At 1400 nothing would change.
                    tickCount = System.Environment.TickCount;
                    // The caret blinks by toggling IsItalic every 500 ms. Abs keeps the toggle
                    // working when TickCount wraps to a negative value.
                    if (System.Math.Abs(tickCount - this.CursorState.Timestamp) > 500L)
                    {
                        CursorState.Position.IsItalic = !CursorState.Position.IsItalic;
                        CursorState.Timestamp = tickCount;
                    }
                }
            }
            // The edge colours come from Animation's primary colour after any ValueBinding change,
            // so such a change also reaches the 3D frame.
            colorSample.BaseValue = this.Animation.PrimaryColor & 4294967295L;
            colorSample.Update(GlobalContext);
            this.ColorTopLeft = colorSample.ResultLow & 4294967295L;
            this.ColorBottomRight = colorSample.ResultHigh & 4294967295L;
            return update;
        }
        /// <summary>
        /// Builds the tooltip from AnimationBinding and the hint. Whenever ErrorCode is non-zero,
        /// the converted error text replaces it entirely.
        /// </summary>
        public override char[] GetTooltip(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            char[] ElemGetTooltip = null;
            ElemGetTooltip = _globalcontext.Visuelembase.FormatTooltip(AnimationBinding, Text.Hint, GlobalContext);
            if (this.ErrorCode != 0)
            {
                ElemGetTooltip = _globalcontext.Visuelembase.Visu_FctGetErrorTextConverted(this.ErrorCode, GlobalContext);
            }
            return ElemGetTooltip;
        }
        /// <summary>
        /// Counts how many bytes the caret must move left to reach the start of the character that
        /// ends at the 0-based position. Example: for bytes 97, 226, 130, 172 and position 3, it
        /// reads 172 and 130, both continuation bytes, then 226, which is not, and returns 3. A
        /// caret at 5 therefore moves to 2.
        /// </summary>
        public virtual short CountPreviousCharacters(short position, __IecString text, IGlobalContext GlobalContext)
        {
            short count = (short)0;
            short singlechar = (short)0;
            short loop = (short)0;
            // At most four bytes are stepped back, which is the longest UTF-8 sequence. The loop
            // stops at the first byte that is not a continuation byte or at the string start, and
            // the returned count includes that byte.
            while (loop < 4)
            {
                // At the start of the text the loop ends early. For position 0, the byte there is
                // still counted, so the result is 1.
                if (position - loop < 0)
                {
                    break;
                }
                // The byte at position itself is tested first, indexed from 0, which is why
                // callers pass the caret minus 2.
                singlechar = (short)text.getCharacter(position - loop);
                loop++;
                if (!IsLeadByte(singlechar, GlobalContext))
                {
                    break;
                }
            }
            count = loop;
            return count;
        }
        public virtual bool HasOutputs(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool hasOutputs = false;
            // Outputs exist when any caret variable or the Layout flag is bound, and only then is
            // the caret drawn.
            hasOutputs = !((object)OutputGroup.Header == _globalcontext.Visuelembase.Constants2.NullObject && (object)OutputGroup.Footer == _globalcontext.Visuelembase.Constants2.NullObject && (object)OutputGroup.Body == _globalcontext.Visuelembase.Constants2.NullObject) || !((object)OutputGroup.Layout == _globalcontext.Visuelembase.Constants2.NullObject);
            return hasOutputs;
        }
        /// <summary>
        /// Draws a selection that does not start at the first character. It draws the part before,
        /// the caret at the selection start, the filled block with highlighted text, the caret at
        /// the end, and the rest in the original colour. All inputs are deep-copied first, so the
        /// font colour swap never reaches the caller's TextStyle.
        /// </summary>
        public virtual void SplitTextForRender(short selectionFlags, __IecString beforeSelection, __IecString selection, __IecString afterSelection, long bzb, ChildSlots jja, TextStyle jim, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            beforeSelection = beforeSelection.__getDeepCopy();
            selection = selection.__getDeepCopy();
            afterSelection = afterSelection.__getDeepCopy();
            jja = (ChildSlots)jja.__getDeepCopy(GlobalContext);
            jim = (TextStyle)jim.__getDeepCopy(GlobalContext);
            visuelembase.VisualElement painter = null;
            RenderTarget paintBuffer = null;
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            long oldTextColor = (long)0;
            paintBuffer = this.Data.PaintBuffer;
            painter = this.Data.GlobalData.ChartMath;
            // The part before the selection is drawn first, in the font's own colour.
            painter.DrawCharText(jja, jim.Font, beforeSelection.value, true, bzb | _globalcontext.Visuelembase.Constants2.avo, true, this.Data, paintBuffer, GlobalContext);
            DrawHighlight(selectionFlags, 16, jja, GlobalContext);
            colors.SecondaryColor = this.BackgroundColor & 4294967295L;
            colors.PrimaryColor = this.BackgroundColor & 4294967295L;
            // The block height is the text box height minus 2 pixels. The block is filled with
            // BackgroundColor and laid out with Spacing.
            painter.RenderTextBlock((short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y - jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y - 2), this.Spacing, 1, 0, _globalcontext.Visuelembase.Constants2.cbm, look, colors, selection.value, true, jja, jim.Font, bzb | _globalcontext.Visuelembase.Constants2.avp, this.Data, paintBuffer, GlobalContext);
            oldTextColor = jim.Font.Color & 4294967295L;
            // The font colour is saved and replaced by ForegroundColor for the selected text, then
            // restored for the remainder.
            jim.Font.Color = this.ForegroundColor & 4294967295L;
            painter.DrawCharText(jja, jim.Font, selection.value, true, bzb | _globalcontext.Visuelembase.Constants2.avp | _globalcontext.Visuelembase.Constants2.avo | _globalcontext.Visuelembase.Constants2.cbl, true, this.Data, paintBuffer, GlobalContext);
            DrawHighlight(selectionFlags, 32, jja, GlobalContext);
            // An empty remainder, as when the selection reaches the end, draws nothing further.
            if (!afterSelection.Equals((object)""))
            {
                jim.Font.Color = oldTextColor & 4294967295L;
                painter.DrawCharText(jja, jim.Font, afterSelection.value, true, bzb | _globalcontext.Visuelembase.Constants2.avp | _globalcontext.Visuelembase.Constants2.avo, true, this.Data, paintBuffer, GlobalContext);
            }
        }
        /// <summary>
        /// Example: Top 2 with Width 5 is a selection, while Top 3 with Width 3, or Top -1, is not.
        /// </summary>
        public virtual bool HasSelection(IGlobalContext GlobalContext)
        {
            bool hasSelection = false;
            // Positions are 1-based and 0 or -1 means unset. A selection needs both ends to be
            // positive and unequal.
            hasSelection = 0 < CursorState.Position.Top & 0 < CursorState.Position.Width & !(CursorState.Position.Top == CursorState.Position.Width);
            return hasSelection;
        }
        /// <summary>
        /// Draws a static version of the field with the given colours and look. This happens only
        /// while Toggle.IsEnabled is false and the region is dirty: first the background, then the
        /// caption unless look.ValueA is 1. It always returns false.
        /// </summary>
        public virtual bool ProcessText(VisualElementState state, FilledColorScheme fillColors, ElementLook look, short inset, short adc, long wa, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            fillColors = (FilledColorScheme)fillColors.__getDeepCopy(GlobalContext);
            look = (ElementLook)look.__getDeepCopy(GlobalContext);
            bool processed = false;
            char[] tmpText;
            long lTextLen = 0L;
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            ChildSlots frameRect = new ChildSlots(GlobalContext);
            TextStyle textStyle = new TextStyle(GlobalContext);
            if (!Toggle.IsEnabled)
            {
                CalculateRectangle(Geometry, elementRect, false, GlobalContext);
                frameRect = (ChildSlots)elementRect.__getDeepCopy(GlobalContext);
                // elementRect grows by look.Version for the dirty test and the text position.
                // frameRect shrinks by inset on every side for the background.
                _globalcontext.Visuelembase.InflateRegion(elementRect, look.Version, GlobalContext);
                _globalcontext.Visuelembase.DeflateRegion(frameRect, inset, inset, inset, inset, GlobalContext);
                if (_globalcontext.Visuelembase.IsRegionDirty(this.Data, elementRect, GlobalContext))
                {
                    this.Data.GlobalData.ChartMath.DrawRegionEdges(frameRect, TextAlignment, look, fillColors, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                    if (!(look.ValueA == __ConversionFunctions.DINT_TO_DWORD(1)))
                    {
                        if (_globalcontext.Visuelembase.GetStringLength(Text.Caption, GlobalContext) > 0)
                        {
                            _globalcontext.Visuelembase.jkt(LayoutBinding, BoundsBinding, Animation.IsFilled, textStyle, GlobalContext);
                            if (!((object)AnimationBinding == _globalcontext.Visuelembase.Constants2.NullObject))
                            {
                                // The binding receives Text, the shared source buffer and a
                                // length, is committed, and is read back. Text is then replaced by
                                // a deep copy of the binding's buffer, so the element holds no
                                // object of the binding.
                                tmpText = _globalcontext.Visuelembase.Commands.SourceBuffer;
                                lTextLen = _globalcontext.Visuelembase.Constants2.DefaultTimeout & 4294967295L;
                                AnimationBinding.Buffer = Text;
                                AnimationBinding.Characters = tmpText;
                                AnimationBinding.Length = lTextLen;
                                AnimationBinding.Commit(GlobalContext);
                                tmpText = AnimationBinding.Characters;
                                lTextLen = AnimationBinding.Length;
                                Text = (ElementTexts)AnimationBinding.Buffer.__getDeepCopy(GlobalContext);
                            }
                            this.Data.GlobalData.ChartMath.DrawCharText(elementRect, textStyle.Font, Text.Caption, _globalcontext.Visuelembase.Commands.IsPaused, textStyle.Style | textStyle.Size | textStyle.Alignment, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                        }
                    }
                }
            }
            return processed;
        }
        /// <summary>
        /// Always false, so drawing is never skipped.
        /// </summary>
        public virtual bool AllowSkipDrawing(IGlobalContext GlobalContext)
        {
            bool allowSkip = false;
            return allowSkip;
        }
        /// <summary>
        /// Stores li masked to 32 bits and marks the value as set. For example, -1 is stored as
        /// 4294967295. It always returns false.
        /// </summary>
        public virtual bool SetExternalValue(long li, IGlobalContext GlobalContext)
        {
            bool result = false;
            HasExternalValue = true;
            ExternalValue = li & 4294967295L;
            return result;
        }
        public virtual bool IsUnicodeText(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool isUnicode = false;
            // Type 31 text in narrow mode with multi-byte support enabled is converted and handled
            // as wide text.
            if (AnimationBinding.GetType(GlobalContext) == 31 & !_globalcontext.Visuelembase.Commands.IsPaused & _globalcontext.Visuelembase.Commands.StringsAreUtf8)
            {
                isUnicode = true;
            }
            return isUnicode;
        }
        /// <summary>
        /// Copies the normal colour pair of jlu into on, masked to 32 bits. jlu is deep-copied
        /// first and stays unchanged. It always returns false.
        /// </summary>
        public virtual bool CopyValuesFromStruct(StyleSet jlu, FilledColorScheme on, IGlobalContext GlobalContext)
        {
            jlu = (StyleSet)jlu.__getDeepCopy(GlobalContext);
            bool result = false;
            on.SecondaryColor = jlu.NormalColors.SecondaryColor & 4294967295L;
            on.PrimaryColor = jlu.NormalColors.PrimaryColor & 4294967295L;
            return result;
        }
        /// <summary>
        /// Stores the client data. An object that is not a ClientData2 throws InvalidCastException.
        /// It always returns false.
        /// </summary>
        public override bool SetClientData(VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext)
        {
            bool result = false;
            Data = (ClientData2)(object)qo;
            return result;
        }
        /// <summary>
        /// Runs the shared focus search step and returns its mask limited to 32 bits. If focus now
        /// rests on this element and outputs are bound, the field releases global focus through
        /// SetOwnerFocus(false), which acts only when this owner holds it.
        /// </summary>
        public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState previousState, VisualElementState currentState, long acf, long acg, short[] ach, VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            long hitMask = 0L;
            VisuGenerated.IVisualElementIEC self = null;
            hitMask = _globalcontext.Visuelembase.LeafFocusSearchStep(clientData, previousState, currentState, acf, ach, aci, ada, adb, adc, this, GlobalContext) & 4294967295L;
            self = this;
            if ((object)currentState.Element == (object)self)
            {
                if (HasOutputs(GlobalContext))
                {
                    SetOwnerFocus(false, currentState, GlobalContext);
                }
            }
            return hitMask;
        }
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// True when the global active control is this element's Owner, compared by reference.
        /// </summary>
        public virtual bool IsOwnerActive(IGlobalContext GlobalContext)
        {
            bool isActive = false;
            isActive = (object)((__GlobalContext)GlobalContext).Visuelemswincontrols.ActiveWinControl == (object)Owner;
            return isActive;
        }
        /// <summary>
        /// Draws the caret as a solid box when the mask bit is set in selectionFlags and the caret
        /// is in its visible phase. Example: a text left X of 10, padding 2 and Spacing 1 give a
        /// box from X 12 to 13 over the full text height. It returns whether it drew.
        /// </summary>
        public virtual bool DrawSelectionBox(short selectionFlags, short mask, ChildSlots jja, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            jja = (ChildSlots)jja.__getDeepCopy(GlobalContext);
            bool drawn = false;
            visuelembase.VisualElement painter = null;
            RenderTarget paintBuffer = null;
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            if (!(0 == (mask & selectionFlags)) & ShouldShowCursor(GlobalContext))
            {
                drawn = true;
                paintBuffer = Data.PaintBuffer;
                painter = Data.GlobalData.ChartMath;
                colors.SecondaryColor = _globalcontext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
                colors.PrimaryColor = _globalcontext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
                // The caret box starts after the frame padding and is Spacing pixels wide.
                jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X = (short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X + GetCursorPadding(GlobalContext));
                jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X = jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X;
                jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X = (short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X + Spacing);
                jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X = jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X;
                painter.DrawRegionEdges(jja, 0, look, colors, true, Data, paintBuffer, GlobalContext);
            }
            return drawn;
        }
        /// <summary>
        /// Splits the painted text into before, selected and after parts for the current caret and
        /// selection. The result bits are 1 selection, 2 from the first character, 4 to the end, 8
        /// caret present, 16 caret at the selection start and 32 caret at its end. The parts go
        /// into the caller's strings through __MOVE.
        /// </summary>
        public virtual short FillSelectionParts(char[] bxz, __IecString beforeSelection, __IecString selection, __IecString afterSelection, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            short result = 0;
            __IecString narrowSource = null;
            __IecString wideSource = null;
            // The working copies hold up to 255 characters, the same capacity as the part strings
            // that RenderText passes in.
            __IecString wideText = new __IecString(255);
            __IecString narrowText = new __IecString(255);
            short selStart = 0;
            short selEnd = 0;
            short cursorPos = 0;
            short textLength = 0;
            // zm selects wide text, Unicode-typed text is widened, and narrow multi-byte text is
            // kept as bytes. Any other text is widened.
            if (_globalcontext.Visuelembase.Commands.IsPaused)
            {
                wideSource = new __IecString(bxz);
                wideText.__MOVE(wideSource);
                textLength = __IecString.__LEN(wideText);
            }
            else if (IsUnicodeText(GlobalContext))
            {
                narrowSource = new __IecString(bxz);
                wideText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(narrowSource));
                textLength = __IecString.__LEN(wideText);
            }
            else if (_globalcontext.Visuelembase.Commands.StringsAreUtf8)
            {
                narrowSource = new __IecString(bxz);
                narrowText.__MOVE(narrowSource);
                textLength = __IecString.__LEN(narrowText);
            }
            else
            {
                narrowSource = new __IecString(bxz);
                wideText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(narrowSource));
                textLength = __IecString.__LEN(wideText);
            }
            cursorPos = CursorState.Position.Left;
            // A whole-text selection ignores Top and Width. The caret matters only when it sits at
            // either end.
            if (CursorState.Position.IsBold)
            {
                if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                {
                    // The complete text becomes the selection, widened from the narrow bytes in
                    // narrow multi-byte mode.
                    selection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(narrowText));
                }
                else
                {
                    selection.__MOVE(wideText);
                }
                // Full selection (IsBold) returns 7, meaning selected, from the start, to the end.
                // Bits 16 and 32 then mark a caret at the start or the end, and bit 8 marks that a
                // caret is present.
                result = 7;
                if (cursorPos == 1)
                {
                    // Example: with "abcd", a caret at 1 gives 7, 16 and 8, or 31, and a caret at
                    // 5 gives 7, 32 and 8, or 47.
                    result = (short)(result | 16 | 8);
                }
                else if (cursorPos == textLength + 1)
                {
                    result = (short)(result | 32 | 8);
                }
            }
            else
            {
                selStart = CursorState.Position.Top;
                selEnd = CursorState.Position.Width;
                // Positions run from 1 to length plus 1. For example, with text "abcd", Top 2 and
                // Width 4 select "bc", giving "a" before and "d" after.
                if (0 < selStart & 0 < selEnd & selStart < selEnd & selEnd <= textLength + 1)
                {
                    // A reversed pair, with Top above Width, fails this test, so no selection is
                    // drawn for it and only the caret branch below can apply.
                    result = 1;
                    // Example: Top 2, Width 4 and the caret at 4 give 1, 32 and 8, or 41.
                    if (cursorPos == selStart)
                    {
                        result = (short)(result | 16 | 8);
                    }
                    else if (cursorPos == selEnd)
                    {
                        result = (short)(result | 32 | 8);
                    }
                    // In narrow multi-byte mode the parts are cut by byte and then widened, so
                    // positions here are byte positions rather than character positions.
                    if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                    {
                        if (1 < selStart & selEnd <= textLength)
                        {
                            beforeSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__LEFT(narrowText, selStart - 1)));
                            // MID takes the length first and then the 1-based start, so selEnd
                            // minus selStart characters are taken from selStart.
                            selection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__MID(narrowText, selEnd - selStart, (int)selStart)));
                            afterSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__RIGHT(narrowText, 1 + textLength - selEnd)));
                        }
                        else if (1 == selStart & selEnd <= textLength)
                        {
                            result |= 2;
                            selection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__LEFT(narrowText, selEnd - 1)));
                            afterSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__RIGHT(narrowText, 1 + textLength - selEnd)));
                        }
                        else if (1 < selStart & selEnd == textLength + 1)
                        {
                            result |= 4;
                            beforeSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__LEFT(narrowText, selStart - 1)));
                            selection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__RIGHT(narrowText, 1 + textLength - selStart)));
                        }
                        else if (1 == selStart & selEnd == textLength + 1)
                        {
                            result = (short)(result | 2 | 4);
                            selection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(narrowText));
                        }
                    }
                    else
                    {
                        if (1 < selStart & selEnd <= textLength)
                        {
                            beforeSelection.__MOVE(__IecString.__LEFT(wideText, selStart - 1));
                            selection.__MOVE(__IecString.__MID(wideText, selEnd - selStart, (int)selStart));
                            afterSelection.__MOVE(__IecString.__RIGHT(wideText, 1 + textLength - selEnd));
                        }
                        else if (1 == selStart & selEnd <= textLength)
                        {
                            // Example: "abcd" with Top 1 and Width 3 gives selection "ab", after
                            // "cd" and result 3.
                            result |= 2;
                            selection.__MOVE(__IecString.__LEFT(wideText, selEnd - 1));
                            afterSelection.__MOVE(__IecString.__RIGHT(wideText, 1 + textLength - selEnd));
                        }
                        else if (1 < selStart & selEnd == textLength + 1)
                        {
                            // Example: "abcd" with Top 2 and Width 5 gives before "a", selection
                            // "bcd" and result 5.
                            result |= 4;
                            beforeSelection.__MOVE(__IecString.__LEFT(wideText, selStart - 1));
                            selection.__MOVE(__IecString.__RIGHT(wideText, 1 + textLength - selStart));
                        }
                        else if (1 == selStart & selEnd == textLength + 1)
                        {
                            result = (short)(result | 2 | 4);
                            selection.__MOVE(wideText);
                        }
                    }
                }
                else if (1 <= cursorPos & cursorPos <= textLength + 1)
                {
                    // With no valid selection but the caret within 1 to length plus 1, only the
                    // caret bit is set and the text splits at the caret. Example: "abcd" with the
                    // caret at 3 gives "ab" before and "cd" after.
                    result |= 8;
                    if (1 == cursorPos)
                    {
                        if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                        {
                            afterSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(narrowText));
                        }
                        else
                        {
                            afterSelection.__MOVE(wideText);
                        }
                    }
                    else if (cursorPos == textLength + 1)
                    {
                        if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                        {
                            beforeSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(narrowText));
                        }
                        else
                        {
                            beforeSelection.__MOVE(wideText);
                        }
                    }
                    else
                    {
                        if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                        {
                            beforeSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__LEFT(narrowText, cursorPos - 1)));
                            afterSelection.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(__IecString.__RIGHT(narrowText, 1 + textLength - cursorPos)));
                        }
                        else
                        {
                            beforeSelection.__MOVE(__IecString.__LEFT(wideText, cursorPos - 1));
                            afterSelection.__MOVE(__IecString.__RIGHT(wideText, 1 + textLength - cursorPos));
                        }
                    }
                }
            }
            return result;
        }
        public override VisuGenerated.IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
        {
            VisuGenerated.IVisuStructClientData GetClientData = null;
            GetClientData = this.Data;
            return GetClientData;
        }
        /// <summary>
        /// Builds the extra border around the complete rectangle. There is none for Position 5, and
        /// otherwise it is added on the right and bottom only.
        /// </summary>
        public virtual visuelembase.ControlState CreateBoundingRect(IGlobalContext GlobalContext)
        {
            visuelembase.ControlState boundingRect = new visuelembase.ControlState(GlobalContext);
            short border = 0;
            boundingRect.Handler = (VisuRectangle)(object)GetCompleteSurroundingRect(GlobalContext);
            if (!(NumericFields.Position == 5))
            {
                // The border is half the line width rounded up, with a minimum width of 1. For
                // example, width 3 gives 2 and width 0 gives 1.
                border = (short)((System.Math.Max((short)1, NumericFields.Mode) + 1) / 2);
                boundingRect.Right = border;
                boundingRect.Bottom = border;
            }
            return boundingRect;
        }
        /// <summary>
        /// Paints only while Toggle.IsEnabled is false and this pass covers the element. It
        /// transforms freshly read offsets once, then renders if the display rectangle is visible.
        /// The error frame is handled separately. It always returns false.
        /// </summary>
        public override bool Paint(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool painted = false;
            short index = 0;
            if (!Toggle.IsEnabled)
            {
                if (_globalcontext.Visuelembase.PaintsInThisPass(nb, IsPendingRefresh, GlobalContext))
                {
                    if (!CursorState.IsDirty)
                    {
                        CursorState.IsDirty = true;
                        // Offsets are transformed in place only once per measurement, which
                        // IsDirty guards. Opacity becomes the last offset, which is the full text
                        // width.
                        if (!(_globalcontext.Visuelembase.Constants2.NullObject == CursorState.Values) & 1 < CursorState.Rotation)
                        {
                            index = 0;
                            // Example: Rotation 11 transforms entries 0 to 9, one per character,
                            // and Opacity takes entry 9.
                            for (; !(index > CursorState.Rotation - 2); index++)
                            {
                                CursorState.Values[(int)index] = Data.GlobalData.ChartMath.ForwardLimit(CursorState.Values[(int)index], GlobalContext);
                            }
                            CursorState.Opacity = CursorState.Values[CursorState.Rotation - 2];
                        }
                    }
                    if (UpdateDisplayRect(nb, GlobalContext))
                    {
                        RenderText(GlobalContext);
                    }
                }
            }
            // The error text is drawn only for errors without the top bit set, and only on the
            // paint pass whose bit 2 is set.
            if (ErrorCode != 0L && (ErrorCode & 2147483648L) == 0L && (nb & 2L) == 2L)
            {
                _globalcontext.Visuelembase.DrawErrorFrame(Data, BoundingRect, ErrorText, GlobalContext);
            }
            return painted;
        }
        /// <summary>
        /// Draws the whole caption highlighted. It draws a filled block without spacing, the text
        /// in ForegroundColor, then the caret at the end (bit 32) and at the start (bit 16). The
        /// raw caption is passed with the IsPaused flag, in the slot where the widened parts
        /// elsewhere pass true.
        /// </summary>
        public virtual void DrawSingleLine(short selectionFlags, char[] bxz, long bzb, ChildSlots jja, TextStyle jim, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            jja = (ChildSlots)jja.__getDeepCopy(GlobalContext);
            jim = (TextStyle)jim.__getDeepCopy(GlobalContext);
            visuelembase.VisualElement painter = null;
            RenderTarget paintBuffer = null;
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            long oldTextColor = 0L;
            paintBuffer = Data.PaintBuffer;
            painter = Data.GlobalData.ChartMath;
            colors.SecondaryColor = BackgroundColor & 4294967295L;
            colors.PrimaryColor = BackgroundColor & 4294967295L;
            // Spacing 0 is passed here, while the partial selection blocks pass Spacing.
            painter.RenderTextBlock((short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y - jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y - 2), 0, 1, 0, _globalcontext.Visuelembase.Constants2.cbm, look, colors, bxz, _globalcontext.Visuelembase.Commands.IsPaused, jja, jim.Font, bzb, Data, paintBuffer, GlobalContext);
            oldTextColor = jim.Font.Color & 4294967295L;
            jim.Font.Color = ForegroundColor & 4294967295L;
            painter.DrawCharText(jja, jim.Font, bxz, _globalcontext.Visuelembase.Commands.IsPaused, bzb | _globalcontext.Visuelembase.Constants2.avo, true, Data, paintBuffer, GlobalContext);
            jim.Font.Color = oldTextColor & 4294967295L;
            DrawHighlight(selectionFlags, 32, jja, GlobalContext);
            DrawSelectionBox(selectionFlags, 16, jja, GlobalContext);
        }
        /// <summary>
        /// Draws a selection that starts at the first character. It draws the filled block and
        /// highlighted selection, the caret at its end, the rest in the original colour, and
        /// finally the caret box at the start. The inputs are deep-copied, so the caller's style is
        /// unchanged.
        /// </summary>
        public virtual void DrawTwoLines(short selectionFlags, __IecString selection, __IecString afterSelection, long bzb, ChildSlots jja, TextStyle jim, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            selection = selection.__getDeepCopy();
            afterSelection = afterSelection.__getDeepCopy();
            jja = (ChildSlots)jja.__getDeepCopy(GlobalContext);
            jim = (TextStyle)jim.__getDeepCopy(GlobalContext);
            visuelembase.VisualElement painter = null;
            RenderTarget paintBuffer = null;
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            long oldTextColor = 0L;
            paintBuffer = Data.PaintBuffer;
            painter = Data.GlobalData.ChartMath;
            colors.SecondaryColor = BackgroundColor & 4294967295L;
            colors.PrimaryColor = BackgroundColor & 4294967295L;
            painter.RenderTextBlock((short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y - jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y - 2), Spacing, 1, 0, _globalcontext.Visuelembase.Constants2.cbm, look, colors, selection.value, true, jja, jim.Font, bzb, Data, paintBuffer, GlobalContext);
            oldTextColor = jim.Font.Color & 4294967295L;
            jim.Font.Color = ForegroundColor & 4294967295L;
            painter.DrawCharText(jja, jim.Font, selection.value, true, bzb | _globalcontext.Visuelembase.Constants2.avo, true, Data, paintBuffer, GlobalContext);
            DrawHighlight(selectionFlags, 32, jja, GlobalContext);
            jim.Font.Color = oldTextColor & 4294967295L;
            painter.DrawCharText(jja, jim.Font, afterSelection.value, true, bzb | _globalcontext.Visuelembase.Constants2.avp | _globalcontext.Visuelembase.Constants2.avo, true, Data, paintBuffer, GlobalContext);
            DrawSelectionBox(selectionFlags, 16, jja, GlobalContext);
        }
        /// <summary>
        /// Draws the caret bar when the mask bit is set: red while the caret is in its visible
        /// phase, otherwise in Animation's secondary colour. Unlike DrawSelectionBox, it returns
        /// true whenever the bit is set, even in the hidden phase.
        /// </summary>
        public virtual bool DrawHighlight(short selectionFlags, short mask, ChildSlots jja, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            jja = (ChildSlots)jja.__getDeepCopy(GlobalContext);
            bool drawn = false;
            visuelembase.VisualElement painter = null;
            RenderTarget paintBuffer = null;
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            if (!(0 == (mask & selectionFlags)))
            {
                drawn = true;
                paintBuffer = Data.PaintBuffer;
                painter = Data.GlobalData.ChartMath;
                if (ShouldShowCursor(GlobalContext))
                {
                    colors.SecondaryColor = _globalcontext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
                    colors.PrimaryColor = _globalcontext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
                }
                else
                {
                    colors.SecondaryColor = Animation.SecondaryColor & 4294967295L;
                    colors.PrimaryColor = Animation.SecondaryColor & 4294967295L;
                    // Without a visible caret, the highlight falls back to the secondary colour
                    // with an outlined look.
                    look.ValueA = 1L;
                    look.ValueB = 5L;
                }
                // The bar is Spacing pixels wide, and its height is the text box height minus 2.
                painter.RenderPolyBounds(Spacing, (short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y - jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y - 2), 0, 1, 0, _globalcontext.Visuelembase.Constants2.avq, look, colors, Data, paintBuffer, GlobalContext);
            }
            return drawn;
        }
        /// <summary>
        /// Draws the sunken 3D frame on a deep copy of qk, so the caller's rectangle is unchanged.
        /// The outer left and top edges use ColorTopLeft, and the outer right and bottom edges use
        /// white. The inner right and bottom edges use ColorBottomRight, and the inner top and left
        /// edges use Animation's primary colour. It always returns false.
        /// </summary>
        public virtual bool DrawFrameDeepened(ChildSlots qk, visuelembase.VisualElement apg, ClientData2 qo, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            qk = (ChildSlots)qk.__getDeepCopy(GlobalContext);
            bool drawn = false;
            ElementLook look = new ElementLook(GlobalContext);
            LineShape line = new LineShape(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            ChildSlots regionRect = new ChildSlots(GlobalContext);
            // The deepened frame draws its outer light and dark edges first, then moves the
            // rectangle in one pixel for the inner edges.
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y + 1);
            regionRect = qo.GlobalData.ChartMath.GetRegionOffset(qk, GlobalContext);
            colors.PrimaryColor = ColorTopLeft & 4294967295L;
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft], colors, look, apg, qo, GlobalContext);
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight], colors, look, apg, qo, GlobalContext);
            colors.PrimaryColor = _globalcontext.Visuelembase.Constants2.ColorWhite & 4294967295L;
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight], colors, look, apg, qo, GlobalContext);
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight], colors, look, apg, qo, GlobalContext);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X + 1);
            regionRect = qo.GlobalData.ChartMath.GetRegionOffset(qk, GlobalContext);
            colors.PrimaryColor = ColorBottomRight & 4294967295L;
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight], colors, look, apg, qo, GlobalContext);
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight], colors, look, apg, qo, GlobalContext);
            colors.PrimaryColor = Animation.PrimaryColor & 4294967295L;
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight], colors, look, apg, qo, GlobalContext);
            line.DrawLine(regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft], regionRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft], colors, look, apg, qo, GlobalContext);
            return drawn;
        }
        /// <summary>
        /// Returns the caption array itself, not a copy, so a caller that edits it edits
        /// Text.Caption.
        /// </summary>
        public override char[] GetText(IGlobalContext GlobalContext)
        {
            char[] text = null;
            text = Text.Caption;
            return text;
        }
        /// <summary>
        /// Fills rg with the resolved font and adw with the style and size bits, without the
        /// alignment bits that RenderText also combines. It always returns false.
        /// </summary>
        public override bool GetTextProperties(VisuGenerated.IVisuStructFont rg, LongWrapper adw, LongWrapper nb, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool result = false;
            TextStyle textStyle = new TextStyle(GlobalContext);
            _globalcontext.Visuelembase.jkt(LayoutBinding, BoundsBinding, Animation.IsFilled, textStyle, GlobalContext);
            ((FontSettings)(object)rg).__MOVE(textStyle.Font, GlobalContext);
            adw.value = (textStyle.Style | textStyle.Size) & 4294967295L;
            return result;
        }
        /// <summary>
        /// Handles navigation keys on the caret, where pao is the visible width from the caret X to
        /// the right edge. It reads CursorState.Values, and HandleInput calls it only once that
        /// table exists. It returns true only for a key it acted on.
        /// </summary>
        public virtual bool HandleMouseClick(VisuEvent vk, short pao, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool handled = false;
            bool shiftPressed = false;
            short previousPos = 0;
            short endPos = 0;
            short index = 0;
            bool found = false;
            short currentChar = 0;
            VisuGenerated.IVisualElementIEC self = null;
            short step = 0;
            __IecString textString = null;
            short bytePos = 0;
            short charLen = 0;
            short charCount = 0;
            // Shift counts as pressed when the event's Sequence equals DefaultOne.
            shiftPressed = _globalcontext.Visuelembase.Constants2.DefaultOne == vk.Sequence;
            previousPos = CursorState.Position.Left;
            // Index minus 1 is the offset entry of the last character.
            index = __ConversionFunctions.DINT_TO_INT(CursorState.Index - 1);
            // The offset table is scanned from the last character back to the first offset that is
            // not right of pao, which finds the last visible character. endPos then becomes the
            // End key target.
            if (CursorState.Values[(int)index] > pao)
            {
                found = false;
                // Example: offsets 8, 16, 24 and 32 with pao 20 stop at index 1, the last
                // character ending within 20, so narrow text gives endPos 3, just after the second
                // character. If even the first character ends beyond pao, the scan stops at 0 and
                // End still goes past the first character.
                while (!found & index > 0)
                {
                    found = CursorState.Values[(int)index] <= pao;
                    if (!found)
                    {
                        index--;
                    }
                }
                if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                {
                    textString = new __IecString(_globalcontext.Visuelembase.GetPaintedCaption(AnimationBinding, Visualisation, Text, GlobalContext));
                    bytePos = 0;
                    charCount = 0;
                    // This walks bytes until index characters are counted. Sequences of four bytes
                    // count as two characters, which matches how they are measured elsewhere.
                    while (charCount < index)
                    {
                        charLen = _globalcontext.Visuelembase.GetUtf8SequenceLength((short)textString.getCharacter(bytePos), GlobalContext);
                        if (charLen < 4)
                        {
                            charCount++;
                        }
                        else
                        {
                            charCount += 2;
                        }
                        bytePos += charLen;
                    }
                    // The caret goes after the character that follows the counted ones, as a
                    // 1-based byte position.
                    endPos = (short)(bytePos + _globalcontext.Visuelembase.GetUtf8SequenceLength((short)textString.getCharacter(bytePos), GlobalContext) + 1);
                }
                else
                {
                    endPos = (short)(index + 2);
                }
            }
            else
            {
                // If the whole text fits, End goes just past the last byte or character.
                endPos = (short)(__ConversionFunctions.DINT_TO_INT(CursorState.Counter) + 1);
            }
            // Flags 36 is Home, 35 is End, 39 is right and 37 is left. Shift extends the selection
            // and any other move collapses it.
            if (vk.Flags == 36L)
            {
                CursorState.Position.Left = 1;
                CursorState.IsVisible = true;
                // Shift+Home moves the selection start to 1 and leaves the end where it was.
                if (shiftPressed)
                {
                    CursorState.Position.Top = CursorState.Position.Left;
                }
                else
                {
                    ResetSelection(GlobalContext);
                }
                handled = true;
            }
            else if (vk.Flags == 35L)
            {
                CursorState.Position.Left = endPos;
                CursorState.IsVisible = true;
                // Shift+End moves the selection end to the new caret and leaves the start where it
                // was.
                if (shiftPressed)
                {
                    CursorState.Position.Width = CursorState.Position.Left;
                }
                else
                {
                    ResetSelection(GlobalContext);
                }
                handled = true;
            }
            else if (vk.Flags == 39L)
            {
                // Right does nothing once the caret reaches endPos, so it never passes the End
                // target.
                if (CursorState.Position.Left < endPos)
                {
                    step = 1;
                    // Moving right in narrow multi-byte mode skips the whole byte sequence that
                    // starts at the caret.
                    if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext) & CursorState.Position.Left > 0)
                    {
                        textString = new __IecString(_globalcontext.Visuelembase.GetPaintedCaption(AnimationBinding, Visualisation, Text, GlobalContext));
                        currentChar = (short)textString.getCharacter(CursorState.Position.Left - 1);
                        // Example: a caret at 2, in front of a 3-byte character, reads that
                        // character's lead byte and moves to 5.
                        step = _globalcontext.Visuelembase.GetUtf8SequenceLength(currentChar, GlobalContext);
                    }
                    CursorState.Position.Left = (short)(CursorState.Position.Left + step);
                    if (shiftPressed)
                    {
                        if (HasSelection(GlobalContext))
                        {
                            // With a selection, whichever end the caret sat on moves with it.
                            // Without one, the old and new caret become the start and end.
                            if (previousPos == CursorState.Position.Top)
                            {
                                CursorState.Position.Top = CursorState.Position.Left;
                            }
                            else
                            {
                                CursorState.Position.Width = CursorState.Position.Left;
                            }
                        }
                        else
                        {
                            CursorState.Position.Top = previousPos;
                            CursorState.Position.Width = CursorState.Position.Left;
                        }
                    }
                    else
                    {
                        ResetSelection(GlobalContext);
                    }
                    // Any arrow move ends a whole-text selection.
                    CursorState.Position.IsBold = false;
                    CursorState.IsVisible = true;
                    handled = true;
                }
            }
            else if (vk.Flags == 37L)
            {
                // Left stops at 1. Only from position 3 onward can a step cover more than one
                // byte.
                if (CursorState.Position.Left > 1)
                {
                    step = 1;
                    // Moving left steps back over every continuation byte to the start of the
                    // previous character.
                    if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext) & CursorState.Position.Left > 2)
                    {
                        textString = new __IecString(_globalcontext.Visuelembase.GetPaintedCaption(AnimationBinding, Visualisation, Text, GlobalContext));
                        // CountPreviousCharacters starts at the byte just before the caret, which
                        // is 0-based Left minus 2, and counts back to the start of that character.
                        step = CountPreviousCharacters((short)(CursorState.Position.Left - 2), textString, GlobalContext);
                    }
                    CursorState.Position.Left = (short)(CursorState.Position.Left - step);
                    if (shiftPressed)
                    {
                        if (HasSelection(GlobalContext))
                        {
                            if (previousPos == CursorState.Position.Top)
                            {
                                CursorState.Position.Top = CursorState.Position.Left;
                            }
                            else
                            {
                                CursorState.Position.Width = CursorState.Position.Left;
                            }
                        }
                        else
                        {
                            // Without a selection, the new caret becomes the start and the old
                            // caret the end, which keeps Top below Width.
                            CursorState.Position.Top = CursorState.Position.Left;
                            CursorState.Position.Width = previousPos;
                        }
                    }
                    else
                    {
                        ResetSelection(GlobalContext);
                    }
                    CursorState.Position.IsBold = false;
                    CursorState.IsVisible = true;
                    handled = true;
                }
            }
            else if (vk.Flags == 13L)
            {
                // Enter locks input to this element, but only if the element already holds input
                // focus and is not yet locked.
                self = this;
                if ((object)Data != _globalcontext.Visuelembase.Constants2.NullObject && (object)Data.InputData.Animation.Element == (object)self && !Data.InputData.Animation.IsLocked)
                {
                    Data.InputData.Animation.IsLocked = true;
                    handled = true;
                }
            }
            return handled;
        }
        /// <summary>
        /// Binds the element to its visualisation and sets up state needed before the first paint:
        /// the full-size bounding rectangle, the frame mode, the edge colours, the client handle
        /// and the selection colours. It always returns false.
        /// </summary>
        public override bool Initialize(VisuGenerated.IVisualisationIEC adv, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool initialized = false;
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            __IecString styleSetting = null;
            __IecString styleName = new __IecString();
            CounterSample colorSample = new CounterSample(GlobalContext);
            long colorResult = 0L;
            Visualisation = adv;
            topLeft.X = Geometry.X;
            topLeft.Y = Geometry.Y;
            bottomRight.X = (short)(Geometry.X + Geometry.Extra1);
            bottomRight.Y = (short)(Geometry.Y + Geometry.Extra2);
            // Unlike CalculateRectangle, this rectangle uses the full width and height without
            // subtracting 1.
            _globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, BoundingRect, GlobalContext);
            // This duplicates the style lookup in Update, so that the frame mode is correct before
            // the first Update runs.
            EmphasisMode = DisplayMode;
            if (DisplayMode == 3)
            {
                styleName.__MOVE(__GlobalContext.DeepenedStyle);
                styleSetting = new __IecString(_globalcontext.Visuelembase.Commands.Style.GetString(_globalcontext.Visuelembase.StyleKeys.TextfieldShadow.GetString(), styleName.GetString(), (LongWrapper)null, GlobalContext));
                if (styleSetting.Equals((object)"NONE"))
                {
                    EmphasisMode = 1;
                }
                else if (styleSetting.Equals((object)"DEEPENED"))
                {
                    EmphasisMode = 0;
                }
                else if (styleSetting.Equals((object)"RAISED"))
                {
                    EmphasisMode = 2;
                }
                else
                {
                    EmphasisMode = 0;
                }
            }
            // The first edge colours come from the configured normal primary colour, because
            // Update has not yet copied it into Animation.
            colorSample.BaseValue = Values.NormalColors.PrimaryColor & 4294967295L;
            colorSample.Update(GlobalContext);
            ColorTopLeft = colorSample.ResultLow & 4294967295L;
            ColorBottomRight = colorSample.ResultHigh & 4294967295L;
            if (ClientDataHandle == -1)
            {
                ClientDataHandle = 0;
            }
            LongWrapper backgroundResult = new LongWrapper();
            backgroundResult.value = colorResult;
            // A colour is looked up under a configuration key, with the given constant as the
            // fallback. The result wrapper is shared only as an out value.
            long background = _globalcontext.Visuelembase.Commands.Style.GetColor(_globalcontext.Visuelembase.StyleKeys.ElementSelectionBackgroundColor.GetString(), 4278854762L, backgroundResult, GlobalContext);
            colorResult = backgroundResult.value;
            BackgroundColor = background & 4294967295L;
            LongWrapper foregroundResult = new LongWrapper();
            foregroundResult.value = colorResult;
            long foreground = _globalcontext.Visuelembase.Commands.Style.GetColor(_globalcontext.Visuelembase.StyleKeys.ElementSelectionFontColor.GetString(), 4294967295L, foregroundResult, GlobalContext);
            colorResult = foregroundResult.value;
            ForegroundColor = foreground & 4294967295L;
            return initialized;
        }
        /// <summary>
        /// Converts the shape into a rectangle stored in bdu. Example: X 10 with Extra1 100 gives a
        /// right edge of 109 without the border. With the border it gives 110 on handlers at or
        /// above ExactSizeVersion. qk is deep-copied first. It always returns false.
        /// </summary>
        public virtual bool CalculateRectangle(ShapePoint qk, ChildSlots bdu, bool includeBorder, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            qk = (ShapePoint)qk.__getDeepCopy(GlobalContext);
            bool result = false;
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft.X = qk.X;
            topLeft.Y = qk.Y;
            if (includeBorder)
            {
                // Older handler versions draw the inclusive rectangle one pixel smaller.
                if (Data.GlobalData.ProtocolVersion < _globalcontext.Cmpvisuhandler.EventKind.ExactSizeVersion)
                {
                    bottomRight.X = (short)(qk.X + qk.Extra1 - 1);
                    bottomRight.Y = (short)(qk.Y + qk.Extra2 - 1);
                }
                else
                {
                    bottomRight.X = (short)(qk.X + qk.Extra1);
                    bottomRight.Y = (short)(qk.Y + qk.Extra2);
                }
            }
            else
            {
                bottomRight.X = (short)(qk.X + qk.Extra1 - 1);
                bottomRight.Y = (short)(qk.Y + qk.Extra2 - 1);
            }
            _globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bdu, GlobalContext);
            return result;
        }
        /// <summary>
        /// Moves a 1-based caret position forward so that, in narrow multi-byte mode, it never
        /// rests inside a character. Positions at or below 0, such as the unset -1, pass through
        /// unchanged. Example: for bytes 97, 226, 130, 172, 98 and position 3, it reads 130 and
        /// 172, reaches 98 and returns 5.
        /// </summary>
        public virtual short ClampCursorPosition(short position, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            short clamped = 0;
            __IecString textString = null;
            short currentChar = 0;
            short limit = 0;
            if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext) & position > 0)
            {
                textString = new __IecString(_globalcontext.Visuelembase.GetPaintedCaption(AnimationBinding, Visualisation, Text, GlobalContext));
                // The caret advances past at most four continuation bytes and never beyond the
                // text length, so it never rests inside a multi-byte character.
                limit = (short)(position + 4);
                while (position < limit)
                {
                    currentChar = (short)textString.getCharacter(position - 1);
                    if (IsLeadByte(currentChar, GlobalContext) & position <= __IecString.__LEN(textString))
                    {
                        position++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            clamped = position;
            return clamped;
        }
        /// <summary>
        /// Writes the full-size element rectangle into esh for every event. For mouse events it
        /// also returns whether the point lies inside, and writes the point resolved through
        /// ResolveVisuHandle into njf. Other events leave njf as it was and return false.
        /// </summary>
        public virtual bool TryGetEventPoint(VisuEvent vk, cmpvisuhandler.VisuPoint njf, ChildSlots esh, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool inside = false;
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots regionRect = new ChildSlots(GlobalContext);
            topLeft.X = Geometry.X;
            topLeft.Y = Geometry.Y;
            bottomRight.X = (short)(topLeft.X + Geometry.Extra1);
            bottomRight.Y = (short)(topLeft.Y + Geometry.Extra2);
            _globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, esh, GlobalContext);
            if (_globalcontext.Visuelembase.IsMouseEvent(vk, GlobalContext))
            {
                eventPoint = _globalcontext.Visuelembase.GetEventPoint(vk, GlobalContext);
                regionRect = Data.GlobalData.ChartMath.GetRegionOffset(esh, GlobalContext);
                inside = _globalcontext.Visuelembase.IsPointInRegion(eventPoint, regionRect, GlobalContext);
                njf.__MOVE(Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint, GlobalContext), GlobalContext);
            }
            return inside;
        }
        /// <summary>
        /// Bounding rectangle without border, taken from the same box that CalculateRectangle gives
        /// with includeBorder false.
        /// </summary>
        public override VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            VisuGenerated.IVisuStructSimpleRectangle surroundingRect = null;
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            CalculateRectangle(Geometry, elementRect, false, GlobalContext);
            surroundingRect = _globalcontext.Visuelembase.RegionToRect(elementRect, GlobalContext);
            return surroundingRect;
        }
        /// <summary>
        /// While this element's owner holds global focus, the caret follows the blink phase.
        /// Otherwise it is reported as visible at all times.
        /// </summary>
        public virtual bool ShouldShowCursor(IGlobalContext GlobalContext)
        {
            bool showCursor = false;
            if (IsOwnerActive(GlobalContext))
            {
                showCursor = CursorState.Position.IsItalic;
            }
            else
            {
                showCursor = true;
            }
            return showCursor;
        }
        /// <summary>
        /// Example: a left edge of 10, a right edge of 110 and Opacity 40 give 40 for style 1
        /// (centre 60 minus 20) and 66 for style 2 (110 minus 40 minus 4). Without a measured
        /// width, or for any other style, the left X is returned.
        /// </summary>
        public virtual short ComputeCaretX(ChildSlots jja, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            short caretX = 0;
            short center = 0;
            TextStyle textStyle = new TextStyle(GlobalContext);
            caretX = jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X;
            _globalcontext.Visuelembase.ResolveTextStyle(LayoutBinding, BoundsBinding, textStyle, GlobalContext);
            // Opacity is the measured text width. Style 1 centres the caret start and style 2
            // right-aligns it with a 4-pixel margin.
            if (0 < CursorState.Opacity)
            {
                if (textStyle.Style == 1)
                {
                    center = (short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X + (jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X - jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X) / 2);
                    caretX = (short)(center - CursorState.Opacity / 2);
                }
                else if (textStyle.Style == 2)
                {
                    caretX = (short)(jja.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X - CursorState.Opacity - 4);
                }
            }
            return caretX;
        }
        /// <summary>
        /// Draws text split at the caret: the part before, then the caret bar, then the part after
        /// when it is not empty. The caret bar always matches because flags and mask are both 8.
        /// </summary>
        public virtual void DrawTextPair(__IecString beforeCursor, __IecString afterCursor, long bzb, ChildSlots jja, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            beforeCursor = beforeCursor.__getDeepCopy();
            afterCursor = afterCursor.__getDeepCopy();
            jja = (ChildSlots)jja.__getDeepCopy(GlobalContext);
            visuelembase.VisualElement painter = null;
            RenderTarget paintBuffer = null;
            TextStyle textStyle = new TextStyle(GlobalContext);
            paintBuffer = Data.PaintBuffer;
            painter = Data.GlobalData.ChartMath;
            _globalcontext.Visuelembase.jkt(LayoutBinding, BoundsBinding, Animation.IsFilled, textStyle, GlobalContext);
            painter.DrawCharText(jja, textStyle.Font, beforeCursor.value, true, bzb | _globalcontext.Visuelembase.Constants2.avo, true, Data, paintBuffer, GlobalContext);
            DrawHighlight(8, 8, jja, GlobalContext);
            if (!afterCursor.Equals((object)""))
            {
                painter.DrawCharText(jja, textStyle.Font, afterCursor.value, true, bzb | _globalcontext.Visuelembase.Constants2.avp | _globalcontext.Visuelembase.Constants2.avo, true, Data, paintBuffer, GlobalContext);
            }
        }
        /// <summary>
        /// Width of one character from the offset table. Example: offsets 8, 16 and 24 give 8 for
        /// segment 0 and 8 for segment 2 (24 minus 16).
        /// </summary>
        public virtual short GetSegmentWidth(short segment, IGlobalContext GlobalContext)
        {
            short width = 0;
            short value = 0;
            // Segment widths exist only for the Rotation minus 1 measured characters. Out-of-range
            // segments report 0.
            if (segment < CursorState.Rotation - 1)
            {
                value = CursorState.Values[(int)segment];
                if (0 < segment)
                {
                    value -= CursorState.Values[segment - 1];
                }
                width = value;
            }
            return width;
        }
        /// <summary>
        /// The caret box starts 2 pixels inside the text's left edge, except in frame mode 1, which
        /// draws no 3D frame.
        /// </summary>
        public virtual short GetCursorPadding(IGlobalContext GlobalContext)
        {
            short padding = 0;
            if (!(EmphasisMode == 1))
            {
                padding = 2;
            }
            return padding;
        }
        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public override bool Destruct(IGlobalContext GlobalContext)
        {
            bool destructed = false;
            return destructed;
        }
        public virtual bool ReleaseClientMemory(bool inCopyCode, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool released = false;
            // The client handle is released only outside copy code. Element memory is always
            // freed.
            if (!inCopyCode)
            {
                if (!(ClientDataHandle == -1))
                {
                    _globalcontext.Visuelembase.Commands.Pump.Release(ClientDataHandle, GlobalContext);
                    // The handle goes back to -1, so a second call does not release it again.
                    ClientDataHandle = -1;
                }
            }
            ((VisuGenerated.IClientManager2)_globalcontext.Visuelembase.Commands.ClientManager).FreeMemoryForVisualElement(Owner, GlobalContext);
            return released;
        }
        /// <summary>
        /// Length in units of the string type: wide characters when Commands.IsPaused is set,
        /// narrow units otherwise.
        /// </summary>
        public virtual short GetTextLength(char[] bxz, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            short length = 0;
            __IecString narrowText = null;
            __IecString wideText = null;
            if (_globalcontext.Visuelembase.Commands.IsPaused)
            {
                wideText = new __IecString(bxz);
                length = __IecString.__LEN(wideText);
            }
            else
            {
                narrowText = new __IecString(bxz);
                length = __IecString.__LEN(narrowText);
            }
            return length;
        }
        public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool redraw = false;
            VisuFbInputBase inputElement = InputElement;
            // A redraw is needed only when the element is enabled, not focused, and has an input
            // element or outputs. The input element can veto the redraw through its info result.
            if (!Toggle.IsEnabled & !Toggle.IsFocused & (!((object)InputElement == _globalcontext.Visuelembase.Constants2.NullObject) | HasOutputs(GlobalContext)))
            {
                // A negative SelectedIndex skips the query and always asks for a redraw. Otherwise
                // any info result other than ali asks for one.
                if (!((object)inputElement == _globalcontext.Visuelembase.Constants2.NullObject) & SelectedIndex >= 0)
                {
                    redraw = !(inputElement.GetElementInfo(Data, this, SelectedIndex, GlobalContext) == _globalcontext.Visuinputs.Fg.ali);
                }
                else
                {
                    redraw = true;
                }
            }
            return redraw;
        }
        /// <summary>
        /// Rectangle that includes what jlo adds for the line width NumericFields.Mode and the
        /// Position style.
        /// </summary>
        public override VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            VisuGenerated.IVisuStructSimpleRectangle surroundingRect = null;
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            _globalcontext.Visuelembase.ShapeToRectangle(Geometry, elementRect, GlobalContext);
            _globalcontext.Visuelems.jlo(NumericFields.Mode, elementRect, NumericFields.Position, GlobalContext);
            surroundingRect = _globalcontext.Visuelembase.RegionToRect(elementRect, GlobalContext);
            return surroundingRect;
        }
        /// <summary>
        /// Centre of a character from the offset table. Example: offsets 8 and 16 give 12 for
        /// segment 1, which is half its width of 8 plus the previous edge at 8.
        /// </summary>
        public virtual short ComputeSegmentCenter(short segment, IGlobalContext GlobalContext)
        {
            short center = 0;
            short width = 0;
            short position = 0;
            width = GetSegmentWidth(segment, GlobalContext);
            position = (short)(width / 2);
            if (0 < segment)
            {
                position += CursorState.Values[segment - 1];
            }
            center = position;
            return center;
        }
        /// <summary>
        /// Renders the field into indexed slots when StyleBinding.Reference is bound and its value
        /// is positive. It returns true only when it did so.
        /// </summary>
        public virtual bool RenderStyleVariants(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool rendered = false;
            OutlinedColorScheme savedAnimation = null;
            FilledColorScheme normalColors = new FilledColorScheme(GlobalContext);
            FilledColorScheme filledColors = new FilledColorScheme(GlobalContext);
            long slotCount = 0L;
            if (!((object)StyleBinding.Reference == _globalcontext.Visuelembase.Constants2.NullObject))
            {
                // Negative slot values clamp to 0, which skips the variant rendering.
                slotCount = __ConversionFunctions.INT_TO_UDINT(System.Math.Max((short)0, StyleBinding.Reference.CurrentValue)) & 4294967295L;
                Data.GlobalData.ChartMath.ClearNamedSlot(slotCount, Data.PaintBuffer, GlobalContext);
            }
            // When the slot count is positive, the text is rendered twice, first in outline
            // colours into slot 0 and then in fill colours into slot 1. Animation is restored
            // afterwards.
            if (slotCount > 0L)
            {
                _globalcontext.Visuelembase.jlt(Values, ValueBinding, normalColors, filledColors, GlobalContext);
                savedAnimation = (OutlinedColorScheme)Animation.__getDeepCopy(GlobalContext);
                Data.GlobalData.ChartMath.ClearIndexedSlot(0, Data.PaintBuffer, GlobalContext);
                Animation.PrimaryColor = normalColors.PrimaryColor & 4294967295L;
                Animation.SecondaryColor = normalColors.SecondaryColor & 4294967295L;
                Animation.IsFilled = false;
                RenderText(GlobalContext);
                Data.GlobalData.ChartMath.ClearIndexedSlot(1, Data.PaintBuffer, GlobalContext);
                Animation.PrimaryColor = filledColors.PrimaryColor & 4294967295L;
                Animation.SecondaryColor = filledColors.SecondaryColor & 4294967295L;
                Animation.IsFilled = true;
                RenderText(GlobalContext);
                Animation = (OutlinedColorScheme)savedAnimation.__getDeepCopy(GlobalContext);
                rendered = true;
            }
            return rendered;
        }
        /// <summary>
        /// Draws the raised 3D frame on a deep copy of qk. After the outer edges, the right and
        /// bottom move back in and the top-right corner moves down, and an inner right and bottom
        /// edge is drawn in Animation's primary colour. It always returns false.
        /// </summary>
        public virtual bool DrawFrameRaised(ChildSlots qk, visuelembase.VisualElement apg, ClientData2 qo, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            qk = (ChildSlots)qk.__getDeepCopy(GlobalContext);
            bool drawn = false;
            LineShape line = new LineShape(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y + 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y + 1);
            colors.PrimaryColor = ColorBottomRight & 4294967295L;
            // The raised frame swaps the colours, drawing the dark edge at the top left and the
            // light edge at the bottom right.
            line.DrawVerticalLine(apg, qo, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y, (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y + 1), colors.PrimaryColor, GlobalContext);
            line.DrawHorizontalLine(apg, qo, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].Y, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopLeft].X, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X, colors.PrimaryColor, GlobalContext);
            colors.PrimaryColor = ColorTopLeft & 4294967295L;
            line.DrawVerticalLine(apg, qo, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y, colors.PrimaryColor, GlobalContext);
            line.DrawHorizontalLine(apg, qo, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X, colors.PrimaryColor, GlobalContext);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y - 1);
            qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y = (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y + 1);
            colors.PrimaryColor = Animation.PrimaryColor & 4294967295L;
            line.DrawVerticalLine(apg, qo, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].Y, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].Y, colors.PrimaryColor, GlobalContext);
            line.DrawHorizontalLine(apg, qo, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].Y, qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomLeft].X, (short)(qk.Items[(int)_globalcontext.Visuelembase.Constants2.CornerBottomRight].X + 1), colors.PrimaryColor, GlobalContext);
            return drawn;
        }
        /// <summary>
        /// Entry point for all events. A pending measurement is consumed first, and input-element
        /// sources go straight to InputElement. Otherwise, with Toggle.IsEnabled false, pointer and
        /// key events drive the caret, and unhandled events fall back to InputElement or the
        /// default handler.
        /// </summary>
        public override bool HandleInput(VisuGenerated.IVisuStructEvent vk, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool handled = false;
            VisuFbInputBase inputElement = InputElement;
            VisuEvent visuEvent = (VisuEvent)(object)vk;
            cmpvisuhandler.VisuPoint eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            bool insideElement = false;
            short caretOffset = 0;
            // A pending text-measure result is consumed once. Flags is then reset to -1 and
            // IsDirty is cleared, so that Paint transforms the new offsets.
            if (visuEvent.Source == _globalcontext.Cmpvisuhandler.EventKind.bve && CursorState.IsPressed)
            {
                _globalcontext.Visuelembase.ReadWordArray(Data, visuEvent, CursorState.Flags, CursorState.Values, CursorState.Rotation, GlobalContext);
                CursorState.Flags = -1;
                CursorState.IsPressed = false;
                CursorState.IsDirty = false;
            }
            // When an input element is bound, mouse sources go straight to it and skip caret
            // handling entirely.
            if ((object)InputElement != _globalcontext.Visuelembase.Constants2.NullObject && (visuEvent.Source == _globalcontext.Visuelembase.Constants2.InputSource || visuEvent.Source == _globalcontext.Cmpvisuhandler.EventKind.DialogClosed))
            {
                handled = InputElement.DispatchMouseEvent(visuEvent, Data, this, SelectedIndex, GlobalContext);
                return handled;
            }
            if (!Toggle.IsEnabled)
            {
                if (HasOutputs(GlobalContext))
                {
                    // Caret hit-testing needs the offset table. Until RenderText allocates it,
                    // pointer events fall through to the input handlers.
                    if (!(CursorState.Values == _globalcontext.Visuelembase.Constants2.NullObject))
                    {
                        insideElement = TryGetEventPoint(visuEvent, eventPoint, elementRect, GlobalContext);
                        // The caret X is computed from elementRect, which TryGetEventPoint fills
                        // for every event, so it is valid for key events as well.
                        caretOffset = ComputeCaretX(elementRect, GlobalContext);
                        if (_globalcontext.Cmpvisuhandler.EventKind.MouseDown == visuEvent.Source)
                        {
                            if (insideElement)
                            {
                                Data.InputData.Palette.RegisterInputEvent(Owner, visuEvent, GlobalContext);
                                // IsEnabled marks a drag in progress. A press inside sets it, move
                                // and release check it, and release clears it.
                                CursorState.IsEnabled = true;
                                // The press X is kept so that later moves can tell which way the
                                // drag runs.
                                CursorState.OffsetX = eventPoint.X;
                                handled = ProcessCursorInput(eventPoint, caretOffset, 1, GlobalContext);
                            }
                        }
                        else if (_globalcontext.Cmpvisuhandler.EventKind.MouseMove == visuEvent.Source)
                        {
                            if (CursorState.IsEnabled)
                            {
                                handled = ProcessCursorInput(eventPoint, caretOffset, 2, GlobalContext);
                            }
                        }
                        else if (_globalcontext.Cmpvisuhandler.EventKind.MouseUp == visuEvent.Source)
                        {
                            if (CursorState.IsEnabled)
                            {
                                if (insideElement && (object)Data != _globalcontext.Visuelembase.Constants2.NullObject)
                                {
                                    // Releasing inside the field gives it global focus and locks
                                    // input to it.
                                    SetOwnerFocus(true, Data.InputData.Animation, GlobalContext);
                                }
                                CursorState.IsEnabled = false;
                                // The release point is tested again with scratch buffers, so that
                                // eventPoint and elementRect, already used for the caret offset,
                                // stay untouched.
                                bool releasedInside = TryGetEventPoint(visuEvent, new cmpvisuhandler.VisuPoint(GlobalContext), new ChildSlots(GlobalContext), GlobalContext);
                                if (releasedInside)
                                {
                                    // The release still uses the point from the first
                                    // TryGetEventPoint call. A release outside ends the drag
                                    // without moving the caret.
                                    handled = ProcessCursorInput(eventPoint, caretOffset, 3, GlobalContext);
                                }
                                else
                                {
                                    handled = true;
                                }
                            }
                        }
                        else if (_globalcontext.Cmpvisuhandler.EventKind.akn == visuEvent.Source & IsOwnerActive(GlobalContext))
                        {
                            // The width passed in is the visible text width, measured from the
                            // caret X to the right edge.
                            handled = HandleMouseClick(visuEvent, (short)(elementRect.Items[(int)_globalcontext.Visuelembase.Constants2.CornerTopRight].X - caretOffset), GlobalContext);
                        }
                    }
                    // Keys not handled as caret moves are checked here, while this field holds
                    // focus.
                    if (!handled && _globalcontext.Cmpvisuhandler.EventKind.akn == visuEvent.Source && IsOwnerActive(GlobalContext))
                    {
                        // Escape, the arrows, Enter and Tab release the field's global focus and
                        // unlock input, handing the keys back to the screen.
                        if (27L == visuEvent.Flags | 38L == visuEvent.Flags | 13L == visuEvent.Flags | 9L == visuEvent.Flags | 38L == visuEvent.Flags | 40L == visuEvent.Flags && (object)Data != _globalcontext.Visuelembase.Constants2.NullObject)
                        {
                            _globalcontext.Visuelemswincontrols.ActiveWinControl = null;
                            Data.InputData.Animation.IsLocked = false;
                            handled = true;
                        }
                    }
                }
                if (!handled)
                {
                    if (!((object)InputElement == _globalcontext.Visuelembase.Constants2.NullObject))
                    {
                        // With an input element but no selected index, the event stays unhandled.
                        if (!(SelectedIndex < 0))
                        {
                            handled = inputElement.DispatchMouseEvent(visuEvent, Data, this, SelectedIndex, GlobalContext);
                        }
                    }
                    else
                    {
                        // Without an input element, unhandled events go to the shared default
                        // handler for this owner.
                        handled = _globalcontext.Visuelembase.DefaultHandleInput(visuEvent, Data, Owner, GlobalContext);
                    }
                }
            }
            return handled;
        }
        /// <summary>
        /// Collapses the selection onto the caret and clears the whole-text flag. HasSelection is
        /// false afterwards because both ends are equal.
        /// </summary>
        public virtual void ResetSelection(IGlobalContext GlobalContext)
        {
            CursorState.Position.Top = CursorState.Position.Left;
            CursorState.Position.Width = CursorState.Position.Left;
            CursorState.Position.IsBold = false;
        }
        /// <summary>
        /// Returns whether DrawRegion reports that the border-inclusive box, grown by the line
        /// width, is drawn in this pass.
        /// </summary>
        public virtual bool UpdateDisplayRect(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            bool visible = false;
            ChildSlots elementRect = new ChildSlots(GlobalContext);
            CalculateRectangle(Geometry, elementRect, true, GlobalContext);
            _globalcontext.Visuelembase.InflateRegion(elementRect, NumericFields.Mode, GlobalContext);
            visible = Data.GlobalData.ChartMath.DrawRegion(elementRect, Data, GlobalContext);
            return visible;
        }
        /// <summary>
        /// Answers element-info queries. The focus query returns Toggle.IsFocused as 0 or 1 in
        /// Param1 with read access. Every other query goes to the shared handler.
        /// </summary>
        public override short ElementInfo(VisuGenerated.IVisu_StructElementInfo nd, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            short result = 0;
            VisuGenerated.IVisualisationDialogIEC dialog = null;
            IElementInfoProvider2 infoProvider = InputElement;
            visuelembase.ElementInfo info = (visuelembase.ElementInfo)(object)nd;
            // The focus query is answered directly, before the shared info handler runs.
            if (_globalcontext.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo)
            {
                info.Param1 = __ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 4294967295L;
                result = _globalcontext.Visuelembase.InfoCodeSet.AccessRead;
                return result;
            }
            IntWrapper selectedIndex = new IntWrapper(SelectedIndex);
            ShapePoint geometry = Geometry;
            short infoResult = _globalcontext.Visuelembase.HandleElementInfo(info, Toggle.IsEnabled, Toggle.IsFocused, infoProvider, this, selectedIndex, geometry, GlobalContext);
            // The wrapper lets HandleElementInfo change SelectedIndex, and the value is copied
            // back here.
            SelectedIndex = selectedIndex.value;
            result = infoResult;
            if (_globalcontext.Visuelembase.InfoCodeSet.yy == info.RequestedInfo)
            {
                // Param1 values 3 and 1 in a dialog give this field focus when it has outputs.
                if (3L == info.Param1 | 1L == info.Param1)
                {
                    if ((object)Visualisation != _globalcontext.Visuelembase.Constants2.NullObject && (dialog = Visualisation as VisuGenerated.IVisualisationDialogIEC) != null)
                    {
                        if ((object)Data != _globalcontext.Visuelembase.Constants2.NullObject && HasOutputs(GlobalContext))
                        {
                            SetOwnerFocus(true, Data.InputData.Animation, GlobalContext);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Maps a pointer X to a 1-based caret position using the offset table, where ozk is the
        /// caret X of the text start.
        /// </summary>
        public virtual short FindCharIndexAt(cmpvisuhandler.VisuPoint njf, short ozk, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            njf = (cmpvisuhandler.VisuPoint)njf.__getDeepCopy(GlobalContext);
            short charIndex = 0;
            __IecString textString = null;
            short lastSegment = 0;
            short offset = 0;
            short lastCenter = 0;
            short segmentCenter = 0;
            bool found = false;
            short segment = 0;
            short charCount = 0;
            short bytePos = 0;
            short charLen = 0;
            // The last offset entry is at Rotation minus 2. A click right of its centre puts the
            // caret after the last character.
            lastSegment = (short)(CursorState.Rotation - 2);
            offset = (short)(njf.X - ozk);
            // Example: offsets 8, 16, 24, 32 (Rotation 5) and a click 17 pixels right of ozk. The
            // last centre is 28, the walk stops at segment 2, which spans 16 to 24, and its centre
            // is 20. Since 17 lies left of 20, the result is 3. A click at 30 lies beyond 28 and
            // gives 5.
            lastCenter = ComputeSegmentCenter(lastSegment, GlobalContext);
            if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !IsUnicodeText(GlobalContext))
            {
                textString = new __IecString(_globalcontext.Visuelembase.GetPaintedCaption(AnimationBinding, Visualisation, Text, GlobalContext));
            }
            if (!(offset > lastCenter))
            {
                found = false;
                segment = lastSegment;
                // The walk runs back to the segment whose span contains the offset and stops at
                // segment 0, so a click left of all characters lands on the first character.
                while (!found)
                {
                    if (0 < segment)
                    {
                        if (CursorState.Values[segment - 1] < offset & offset <= CursorState.Values[(int)segment])
                        {
                            found = true;
                        }
                        else
                        {
                            segment--;
                        }
                    }
                    else
                    {
                        found = true;
                    }
                }
                segmentCenter = ComputeSegmentCenter(segment, GlobalContext);
                if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext) & !(CursorState.Index == CursorState.Counter))
                {
                    // In narrow multi-byte text the character index becomes a byte position.
                    // Four-byte sequences count as two characters, as in HandleMouseClick.
                    bytePos = 0;
                    charCount = 0;
                    while (charCount < segment)
                    {
                        charLen = _globalcontext.Visuelembase.GetUtf8SequenceLength((short)textString.getCharacter(bytePos), GlobalContext);
                        if (charLen < 4)
                        {
                            charCount++;
                        }
                        else
                        {
                            charCount += 2;
                        }
                        bytePos += charLen;
                    }
                    // From here on, segment holds a byte position, so the results below are
                    // byte-based.
                    segment = bytePos;
                }
                // A click left of a character's centre places the caret before that character, and
                // otherwise after it. The result is 1-based.
                if (offset < segmentCenter)
                {
                    charIndex = (short)(segment + 1);
                }
                else if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext) & !(CursorState.Index == CursorState.Counter))
                {
                    // A click right of the centre puts the caret after the character's whole byte
                    // sequence.
                    charIndex = (short)(segment + _globalcontext.Visuelembase.GetUtf8SequenceLength((short)textString.getCharacter(bytePos), GlobalContext) + 1);
                }
                else
                {
                    charIndex = (short)(segment + 2);
                }
            }
            else
            {
                // Right of the last character, the caret goes after the whole text. In multi-byte
                // mode that is one past eba's result, and otherwise lastSegment plus 2.
                if (_globalcontext.Visuelembase.Commands.StringsAreUtf8 & !_globalcontext.Visuelembase.Commands.IsPaused & !IsUnicodeText(GlobalContext))
                {
                    charIndex = (short)(__ConversionFunctions.DINT_TO_INT(_globalcontext.Stringutils.eba(textString.value, GlobalContext)) + 1);
                }
                else
                {
                    charIndex = (short)(lastSegment + 2);
                }
            }
            return charIndex;
        }
        /// <summary>
        /// Gives or takes the global text focus for this element's owner and records it in der. A
        /// NullObject der does nothing.
        /// </summary>
        public virtual void SetOwnerFocus(bool focused, VisualElementState der, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            if ((object)der == _globalcontext.Visuelembase.Constants2.NullObject)
            {
                return;
            }
            if (focused)
            {
                // Focus is a single global owner. Clearing it happens only when this owner holds
                // it, so another field's focus is never reset.
                _globalcontext.Visuelemswincontrols.ActiveWinControl = Owner;
                der.IsLocked = focused;
                der.Element = this;
            }
            else if (IsOwnerActive(GlobalContext))
            {
                _globalcontext.Visuelemswincontrols.ActiveWinControl = null;
                der.Element = null;
                der.IsLocked = focused;
            }
        }
        /// <summary>
        /// Example: 130 returns true, while 97 and 226 return false.
        /// </summary>
        public virtual bool IsLeadByte(short dhl, IGlobalContext GlobalContext)
        {
            bool isLeadByte = false;
            // The range 128 to 191 is the UTF-8 continuation byte range 0x80 to 0xBF. Despite the
            // method name, true means the byte cannot start a character.
            if (dhl > 127 & dhl < 192)
            {
                isLeadByte = true;
            }
            else
            {
                isLeadByte = false;
            }
            return isLeadByte;
        }
        /// <summary>
        /// Folds everything that affects the picture into one 32-bit checksum. That covers binding
        /// checksums, texts, frame mode, caret and selection, focus, blink phase while focused,
        /// measured width, drag state and error code. As a side effect it stores the animation
        /// checksum in CursorState.Position.Color, which GetUpdateRects compares with its saved
        /// copy.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            long cs = (long)0;
            long loAdapt = (long)0;
            long alAdapt = (long)0;
            bool ownerActive = false;
            if (!((object)this.InputStateBinding == _globalcontext.Visuelembase.Constants2.NullObject))
            {
                cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, this.InputStateBinding.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!((object)this.BoundsBinding == _globalcontext.Visuelembase.Constants2.NullObject))
            {
                cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, this.BoundsBinding.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // Without an animation binding, a fixed value stands in for the text checksum so that
            // the stale-layout comparison stays stable.
            if ((object)this.AnimationBinding == _globalcontext.Visuelembase.Constants2.NullObject)
            {
                this.CursorState.Position.Color = 3410968L;
            }
            else
            {
                alAdapt = this.AnimationBinding.GetChecksum(GlobalContext) & 4294967295L;
                this.CursorState.Position.Color = alAdapt & 4294967295L;
                cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, alAdapt, GlobalContext) & 4294967295L;
            }
            if (!((object)this.ValueBinding == _globalcontext.Visuelembase.Constants2.NullObject))
            {
                cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, this.ValueBinding.Checksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // The text checksum covers both the text source binding and the drawn texts.
            loAdapt = _globalcontext.Visuelembase.GetTextsChecksum(TextSourceBinding, Text, GlobalContext) & 4294967295L;
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, loAdapt, GlobalContext) & 4294967295L;
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, EmphasisMode, GlobalContext) & 4294967295L;
            // The caret and selection positions enter the sum, so every caret move changes it and
            // GetUpdateRects invalidates the field.
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.INT_TO_UDINT(this.CursorState.Position.Left), GlobalContext) & 4294967295L;
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.INT_TO_UDINT(this.CursorState.Position.Top), GlobalContext) & 4294967295L;
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.INT_TO_UDINT(this.CursorState.Position.Width), GlobalContext) & 4294967295L;
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.BOOL_TO_UDINT(this.CursorState.Position.IsBold), GlobalContext) & 4294967295L;
            ownerActive = IsOwnerActive(GlobalContext);
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.BOOL_TO_UDINT(ownerActive), GlobalContext) & 4294967295L;
            // The blink state counts toward the checksum only while this field owns focus.
            // Otherwise blinking would force a redraw that shows nothing.
            if (ownerActive)
            {
                cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.BOOL_TO_UDINT(this.CursorState.Position.IsItalic), GlobalContext) & 4294967295L;
            }
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.INT_TO_UDINT(this.CursorState.Opacity), GlobalContext) & 4294967295L;
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, __ConversionFunctions.BOOL_TO_UDINT(this.CursorState.IsEnabled), GlobalContext) & 4294967295L;
            // The error code is added without the 32-bit mask that the other steps apply.
            cs = _globalcontext.Visuelembase.VisuFctAddChecksum(cs, this.ErrorCode, GlobalContext);
            return cs;
        }
    }
}
