/*
 * Keeps a multi-row text in a character buffer, shows the rows that fit in a scrolled view with a
 * blinking caret and a selection, edits it from keys and pointer events, and writes the result
 * back to a bound text variable. Initialize lays out the two scroll bars and binds their values to
 * the shared EditorState. SetClientData then takes the buffer from that state. Each client cycle
 * GetUpdateRects runs Process, which reloads the text variable, turns a change of the first
 * visible row into a reload of rows, and moves the selection. After that it invalidates what
 * changed, and SaveState snapshots the state into state.Selection for the next cycle to compare
 * against. Character size is unknown until PaintContent's measure request is answered in
 * HandleInput, and no rows are drawn before that.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    public class TextEditorElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementArrayProvider, ITextEditor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Colour source for painting: selection, border, highlight, text, cursor and margin
        /// colours are all read from it when rows, backgrounds and the frame are drawn.
        /// </summary>
        public TextEditorState editorState;

        /// <summary>
        /// Right-hand scroll bar, placed by LayoutScrollBars and bound to verticalScrollValue;
        /// Process reads its last interaction to decide how to reload rows after a vertical scroll.
        /// </summary>
        public ElementBase2 verticalScrollBar;

        /// <summary>
        /// Bottom scroll bar, placed by LayoutScrollBars and bound to horizontalScrollValue; its
        /// height (Position.Extra2) is subtracted from the element height in ComputeVisibleRows.
        /// </summary>
        public ElementBase2 horizontalScrollBar;

        /// <summary>
        /// The small square where the two bars meet, computed in LayoutScrollBars from a copy of
        /// Bounds and filled in PaintContent after the rows are drawn.
        /// </summary>
        public ChildSlots scrollCorner;

        /// <summary>
        /// The buffer being edited: Data holds the characters followed by a zero, and EndOffset is
        /// the text length. It is null after __init and is taken from state.PrimaryBuffer in
        /// SetClientData, so every method that reads it needs that call first.
        /// </summary>
        public TextBuffer textBuffer;

        /// <summary>
        /// Maps a first visible row to a buffer offset (ComputeOffset, SetCount), used when a
        /// scroll is too far to walk row by row.
        /// </summary>
        public ScrollBarState scrollBarState;

        /// <summary>
        /// Start offsets in textBuffer of the rows currently loaded, one entry per visible row;
        /// Length is their count, filled by ReadLines and read by painting, caret placement and
        /// FindLine.
        /// </summary>
        public TextIndexer lineIndex;

        /// <summary>
        /// Its GetStateCode is the number of buffer units per character (set to 1 by
        /// UpdateTextVariable), by which caret offsets and columns are scaled; it also cuts and
        /// restores row text around each partial draw.
        /// </summary>
        public TextMatcher textMatcher;

        /// <summary>
        /// Font handed to MeasureText and DrawText; its Color is overwritten before each text
        /// segment is drawn, and its face and height come from fontSettings in Initialize.
        /// </summary>
        public FontSettings font;

        /// <summary>
        /// Variable link bound in Initialize to the state's first visible row, read and written by
        /// the vertical bar.
        /// </summary>
        public VariableLink verticalScrollValue;

        /// <summary>
        /// Variable link bound in Initialize to the state's first visible column, read and written
        /// by the horizontal bar.
        /// </summary>
        public VariableLink horizontalScrollValue;

        public VariableLink auxScrollValue1;

        public VariableLink auxScrollValue2;

        /// <summary>
        /// The shared editor state: view position, caret row and column, selection offsets,
        /// character size and the state.Selection snapshot. __MOVE copies the reference, so a copy
        /// made by __getDeepCopy edits the same state.
        /// </summary>
        public EditorState state;

        /// <summary>
        /// -1 while no handle is held. Initialize moves it to 0, and SetClientData only does its
        /// buffer and bar setup once it is no longer -1; ReleaseClientData releases it and puts -1
        /// back.
        /// </summary>
        public int clientDataHandle;

        /// <summary>
        /// Answers the handle of the variable named by state.Content.Text; a handle of 0 after a
        /// non-zero one makes Process call HandleVariableLost.
        /// </summary>
        public ClientRegistry clientRegistry;

        public bool extraFlag;

        /// <summary>
        /// True from a pointer press that HandleMouse took until its release. While true, the
        /// scroll bars get no pointer events, MoveUp, MoveDown and the page keys do not scroll the
        /// view, and UpdateSelection extends the range instead of collapsing it.
        /// </summary>
        public bool isSelecting;

        /// <summary>
        /// Direction of the last navigation key, 1 forward and 2 backward, set by
        /// HandleNavigationKey. UpdateSelection extends a selection only when it is non-zero.
        /// </summary>
        public short moveDirection;

        public __IecString placeholderText;

        public char[] textData;

        public long textLength;

        /// <summary>
        /// This element typed as the listener interface, registered with the client manager in
        /// Initialize and removed in ReleaseClientData.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IClientManagerListener clientManagerListener;

        /// <summary>
        /// This element typed as IVisualElementIEC; focus is tested by comparing it, by reference,
        /// with the global EditorReference1 and EditorReference2 slots.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC selfElement;

        public ITextEditor selfEditor;

        /// <summary>
        /// The two child elements given out by GetChildElements: horizontal bar at index 0 and
        /// vertical bar at index 1, filled in Initialize.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] childElements;

        /// <summary>
        /// Visualisation mode read in Initialize; values 8, 9 and 10 make DrawFrame use the cursor
        /// colour as primary colour and skip the inner edge lines.
        /// </summary>
        public short visuStyle;

        public ClientBinding[] clientBindings;

        public EditorContext editorContext;

        public TimedRequest timedRequest;

        /// <summary>
        /// Bound to the state in SetClientData; its TryUpdate starts each Process run and can end
        /// it early while scrollBarState is not initialized.
        /// </summary>
        public TextEditorElement2 elementUpdater;

        public ElementLayer2[] layers;

        public IPaintable[] paintables;

        /// <summary>
        /// Set by Subscribe; one observer is kept, and a later call replaces it.
        /// </summary>
        public IObserver observer;

        /// <summary>
        /// Added with bottomMargin to the height of the rectangle InvalidateLines invalidates below
        /// the last affected row.
        /// </summary>
        public short topMargin;

        public short bottomMargin;

        /// <summary>
        /// Caret width in pixels, used by DrawCaret and as the caret rectangle's width in
        /// UpdateCaretRectangle (scaled through ForwardIndex when the caret is not at column 0).
        /// </summary>
        public short caretWidth;

        /// <summary>
        /// Vertical inset of the caret within its row, used by DrawCaret and UpdateCaretRectangle.
        /// </summary>
        public short caretPadding;

        /// <summary>
        /// Key codes compared by IsCopyCommand against an event's key, and keyCut also by IsCutKey
        /// against state.LineStart, together with a modifier constant.
        /// </summary>
        public short keyCopy;

        public short keyPaste;

        public short keyCut;

        /// <summary>
        /// Configured font name and size, set through SetValuesGeneric and copied into font by
        /// Initialize.
        /// </summary>
        public TextFontSettings fontSettings;

        /// <summary>
        /// Variable bindings set up through CreateAnimationInstances and SetValuesGeneric: text
        /// value, flags, caret numbers, selection numbers and the error code that GoTo and key
        /// handling write.
        /// </summary>
        public TextEditorBindings bindings;

        /// <summary>
        /// Upper bound on columns. GoTo clamps columns below it, ComputeVisibleColumns derives the
        /// largest first visible column from it (maxLineLength − ScrollColumns), and
        /// ScrollUpOneLine uses it to limit its backward scan.
        /// </summary>
        public short maxLineLength;

        /// <summary>
        /// Set by Process from bindings.SecondaryFlag: 0 while the flag is true, 1 while it is
        /// false.
        /// </summary>
        public short inputMode;

        public CursorState cursor;

        /// <summary>
        /// Thickness in pixels of both scroll bars and of the corner square in LayoutScrollBars.
        /// </summary>
        public short scrollBarWidth;

        // The handle of the request that measures the font's character (MeasureText), whose answer
        // HandleInput takes.
        public short measureHandle;

        /// <summary>
        /// Error code shown by Paint: a frame is drawn when it is non-zero and its top bit is
        /// clear. It is also folded into GetUpdateCounter, so setting it forces a redraw.
        /// </summary>
        protected long errorState = 0;

        /// <summary>
        /// Text given to the error frame drawn in Paint.
        /// </summary>
        protected string errorText = "???";

        /// <summary>
        /// The base constructor runs first, then Activate calls __init, so every field below
        /// already has its default when the constructor returns.
        /// </summary>
        public TextEditorElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            // Activate only re-runs __init here; its false result is ignored.
            Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// Resets every field to its default. Because Activate calls it too, calling Activate later
        /// also discards the text buffer reference, the layout and the caret state.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            // Base initialisation first, so the inherited Position, Bounds and Data fields exist
            // before anything here refers to them.
            base.__init(GlobalContext);
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            editorState = new TextEditorState(GlobalContext);
            verticalScrollBar = new ElementBase2(GlobalContext);
            horizontalScrollBar = new ElementBase2(GlobalContext);
            scrollCorner = new ChildSlots(GlobalContext);
            // No buffer until SetClientData takes state.PrimaryBuffer.
            textBuffer = null;
            scrollBarState = new ScrollBarState(GlobalContext);
            lineIndex = new TextIndexer(GlobalContext);
            textMatcher = new TextMatcher(GlobalContext);
            font = new FontSettings(GlobalContext);
            verticalScrollValue = new VariableLink(GlobalContext);
            horizontalScrollValue = new VariableLink(GlobalContext);
            auxScrollValue1 = new VariableLink(GlobalContext);
            auxScrollValue2 = new VariableLink(GlobalContext);
            state = new EditorState(GlobalContext);
            // No client handle yet; Initialize turns -1 into 0, which lets SetClientData do its
            // setup.
            clientDataHandle = -(1);
            clientRegistry = new ClientRegistry(GlobalContext);
            extraFlag = false;
            isSelecting = false;
            moveDirection = 0;
            placeholderText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Sono un po stanco, ma spero che vada meglio nei prossimi giorni");
            textLength = 0;
            clientManagerListener = this;
            selfElement = this;
            selfEditor = this;
            // Two slots, filled with the bars by Initialize; GetChildElements always reports a
            // count of 2.
            this.childElements = __ArrayCopy.__CREATE_40(new int[] { 2 }, GlobalContext);
            visuStyle = 0;
            this.clientBindings = __ArrayCopy.__CREATE_42(new int[] { 2 }, GlobalContext);
            clientBindings[0] = new ClientBinding(GlobalContext);
            clientBindings[1] = new ClientBinding(GlobalContext);
            editorContext = new EditorContext(GlobalContext);
            timedRequest = new TimedRequest(GlobalContext);
            elementUpdater = new TextEditorElement2(GlobalContext);
            this.layers = __ArrayCopy.__CREATE_43(new int[] { 2 }, GlobalContext);
            layers[0] = new ElementLayer2(GlobalContext);
            layers[1] = new ElementLayer2(GlobalContext);
            this.paintables = __ArrayCopy.__CREATE_34(new int[] { 2 }, GlobalContext);
            observer = null;
            topMargin = 0;
            // With topMargin 0, InvalidateLines extends its rectangles by 2 pixels below the last
            // row.
            bottomMargin = 2;
            caretWidth = 1;
            caretPadding = 1;
            // Copy, paste and cut key codes compared by IsCopyCommand and IsCutKey.
            keyCopy = 67;
            keyPaste = 86;
            keyCut = 88;
            fontSettings = new TextFontSettings(GlobalContext);
            bindings = new TextEditorBindings(GlobalContext);
            // A limit of 200 columns: GoTo clamps to 199, and with 35 visible columns the largest
            // first visible column is 165.
            maxLineLength = 200;
            inputMode = 1;
            cursor = new CursorState(GlobalContext);
            // Both scroll bars are 20 pixels thick unless a configured value replaces this.
            scrollBarWidth = 20;
            // A negative handle means no measure request has been made; PaintContent sends one
            // only while it is negative.
            measureHandle = -1;
        }

        /// <summary>
        /// The new instance runs __init in its constructor, and __MOVE then overwrites its fields
        /// from this one.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            TextEditorElement Temp0;
            Temp0 = new TextEditorElement(GlobalContext);
            Temp0.__MOVE(this, GlobalContext);
            return Temp0;
        }

        /// <summary>
        /// Copies another editor into this one. Nested state objects (bars, scroll state, line
        /// index, matcher, font, bindings) are deep-copied, while Data, Visualisation, Owner,
        /// textBuffer, state and observer are taken by reference, so both editors share the text
        /// buffer and the EditorState.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TextEditorElement Temp;
            Temp = (TextEditorElement)obj;
            Data = Temp.Data;
            Visualisation = Temp.Visualisation;
            Owner = Temp.Owner;
            Toggle = (ElementFlags2)Temp.Toggle.__getDeepCopy(GlobalContext);
            StaticStateSet = Temp.StaticStateSet;
            IsEnabled = Temp.IsEnabled;
            LineWidth = Temp.LineWidth;
            LastIndex = Temp.LastIndex;
            Position = (ShapePoint)Temp.Position.__getDeepCopy(GlobalContext);
            Bounds = (ChildSlots)Temp.Bounds.__getDeepCopy(GlobalContext);
            editorState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorState)Temp.editorState.__getDeepCopy(GlobalContext);
            verticalScrollBar = (ElementBase2)Temp.verticalScrollBar.__getDeepCopy(GlobalContext);
            horizontalScrollBar = (ElementBase2)Temp.horizontalScrollBar.__getDeepCopy(GlobalContext);
            scrollCorner = (ChildSlots)Temp.scrollCorner.__getDeepCopy(GlobalContext);
            // The buffer reference is shared, not copied, so edits through either editor change
            // the same characters.
            textBuffer = Temp.textBuffer;
            scrollBarState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollBarState)Temp.scrollBarState.__getDeepCopy(GlobalContext);
            lineIndex = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextIndexer)Temp.lineIndex.__getDeepCopy(GlobalContext);
            textMatcher = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextMatcher)Temp.textMatcher.__getDeepCopy(GlobalContext);
            font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)Temp.font.__getDeepCopy(GlobalContext);
            verticalScrollValue = (VariableLink)Temp.verticalScrollValue.__getDeepCopy(GlobalContext);
            horizontalScrollValue = (VariableLink)Temp.horizontalScrollValue.__getDeepCopy(GlobalContext);
            auxScrollValue1 = (VariableLink)Temp.auxScrollValue1.__getDeepCopy(GlobalContext);
            auxScrollValue2 = (VariableLink)Temp.auxScrollValue2.__getDeepCopy(GlobalContext);
            // The same EditorState object, so view position, caret and selection stay common to
            // both editors.
            state = Temp.state;
            clientDataHandle = Temp.clientDataHandle;
            clientRegistry = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientRegistry)Temp.clientRegistry.__getDeepCopy(GlobalContext);
            extraFlag = Temp.extraFlag;
            isSelecting = Temp.isSelecting;
            moveDirection = Temp.moveDirection;
            placeholderText.__MOVE(Temp.placeholderText);
            textData = Temp.textData;
            textLength = Temp.textLength;
            clientManagerListener = Temp.clientManagerListener;
            selfElement = Temp.selfElement;
            selfEditor = Temp.selfEditor;
            __ArrayCopy.__MOVE(Temp.childElements, childElements, GlobalContext);
            visuStyle = Temp.visuStyle;
            __ArrayCopy.__MOVE(Temp.clientBindings, clientBindings, GlobalContext);
            editorContext = (EditorContext)Temp.editorContext.__getDeepCopy(GlobalContext);
            timedRequest = (TimedRequest)Temp.timedRequest.__getDeepCopy(GlobalContext);
            elementUpdater = (TextEditorElement2)Temp.elementUpdater.__getDeepCopy(GlobalContext);
            __ArrayCopy.__MOVE(Temp.layers, layers, GlobalContext);
            __ArrayCopy.__MOVE(Temp.paintables, paintables, GlobalContext);
            observer = Temp.observer;
            topMargin = Temp.topMargin;
            bottomMargin = Temp.bottomMargin;
            caretWidth = Temp.caretWidth;
            caretPadding = Temp.caretPadding;
            keyCopy = Temp.keyCopy;
            keyPaste = Temp.keyPaste;
            keyCut = Temp.keyCut;
            fontSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextFontSettings)Temp.fontSettings.__getDeepCopy(GlobalContext);
            bindings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorBindings)Temp.bindings.__getDeepCopy(GlobalContext);
            maxLineLength = Temp.maxLineLength;
            inputMode = Temp.inputMode;
            cursor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.CursorState)Temp.cursor.__getDeepCopy(GlobalContext);
            scrollBarWidth = Temp.scrollBarWidth;
        }

        /// <summary>
        /// Applies configuration values from a Hashtable keyed by boxed long ids. Each present key
        /// sets one field. Short fields accept a numeric string (parsed with TryParse) or any value
        /// Convert.ToInt16 takes. Binding keys set a variable name and point the binding at this
        /// element. Each key has its own empty catch, so a bad value only skips that key; the outer
        /// catch prints the key and value that were current.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            object ValueKey = null;
            object Value = null;
            try
            {
                // The keys are long literals, so the table must be keyed by longs: a boxed int of
                // the same value does not Equal a boxed long and would not be found.
                ValueKey = 4127561890L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        // A non-string value fails the cast and is ignored by the empty catch,
                        // leaving the font name unchanged.
                        fontSettings.FontName = new __IecString((string)Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1984918409L;
                // Shared target of the TryParse calls for all short-valued keys below.
                short newVar;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        // "14" gives 14. A string that does not parse, such as "abc", matches
                        // neither branch and leaves the size unchanged. A double 12.7 converts to
                        // 13, and 40000 overflows a short and throws into the empty catch.
                        if (Value is string && short.TryParse((string)Value, out newVar)) fontSettings.FontSize = newVar; else if (!(Value is string)) fontSettings.FontSize = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3844697057L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        // The text binding gets its variable name and this element as its owner;
                        // the name is only kept if CreateAnimationInstances does not replace the
                        // binding object afterwards.
                        bindings.FlagBindings.TextValue.VariableName = (string)Value;
                        bindings.FlagBindings.TextValue.OwningElement = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 2773717400L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.FlagBindings.EnabledFlag.VariableName = (string)Value;
                        bindings.FlagBindings.EnabledFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3363031502L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.FlagBindings.VisibleFlag.VariableName = (string)Value;
                        bindings.FlagBindings.VisibleFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 656806963L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.FlagBindings.ActiveFlag.VariableName = (string)Value;
                        bindings.FlagBindings.ActiveFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 244359812L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.FlagBindings.LockedFlag.VariableName = (string)Value;
                        bindings.FlagBindings.LockedFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 4132196440L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.TextBinding.TextValue.VariableName = (string)Value;
                        bindings.TextBinding.TextValue.OwningElement = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1204353502L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.TextBinding.ReadyFlag.VariableName = (string)Value;
                        bindings.TextBinding.ReadyFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3432595691L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.TextBinding.EnabledFlag.VariableName = (string)Value;
                        bindings.TextBinding.EnabledFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 2740536970L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.NumericBinding.RealValue.VariableName = (string)Value;
                        bindings.NumericBinding.RealValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 123609923L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.NumericBinding.IntValue.VariableName = (string)Value;
                        bindings.NumericBinding.IntValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 20794913L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.NumericBinding.LongValue.VariableName = (string)Value;
                        bindings.NumericBinding.LongValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1903412763L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.NumericBinding.BoolFlag.VariableName = (string)Value;
                        bindings.NumericBinding.BoolFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3040124908L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.FirstValue.VariableName = (string)Value;
                        bindings.EventBinding.FirstValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 2490138821L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.SecondValue.VariableName = (string)Value;
                        bindings.EventBinding.SecondValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 752466370L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.ThirdValue.VariableName = (string)Value;
                        bindings.EventBinding.ThirdValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 2144758302L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.FourthValue.VariableName = (string)Value;
                        bindings.EventBinding.FourthValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3851881092L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.FifthValue.VariableName = (string)Value;
                        bindings.EventBinding.FifthValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3768631304L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.SixthValue.VariableName = (string)Value;
                        bindings.EventBinding.SixthValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 4003330562L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.SeventhValue.VariableName = (string)Value;
                        bindings.EventBinding.SeventhValue.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 720702088L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.EventBinding.Flag.VariableName = (string)Value;
                        bindings.EventBinding.Flag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 4191017272L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.ErrorHandling.ValueRef.VariableName = (string)Value;
                        bindings.ErrorHandling.ValueRef.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3573892134L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.PrimaryFlag.VariableName = (string)Value;
                        bindings.PrimaryFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1876760264L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        bindings.SecondaryFlag.VariableName = (string)Value;
                        bindings.SecondaryFlag.Element = this;
                    }
                    catch
                    {
                    }
                }
                ValueKey = 4129786484L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        // Same parse rule as the font size; a negative value is taken as it
                        // stands, and GoTo then clamps columns against it.
                        if (Value is string && short.TryParse((string)Value, out newVar)) maxLineLength = newVar; else if (!(Value is string)) maxLineLength = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 601473629L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) inputMode = newVar; else if (!(Value is string)) inputMode = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 33937721L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) cursor.Step = newVar; else if (!(Value is string)) cursor.Step = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1058055463L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) cursor.Index = newVar; else if (!(Value is string)) cursor.Index = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1580344149L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) scrollBarWidth = newVar; else if (!(Value is string)) scrollBarWidth = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 1649127785L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        // Position.X and Y are the top-left corner; LayoutScrollBars takes Extra1
                        // as the width and Extra2 as the height (bottom-right = X + Extra1, Y +
                        // Extra2).
                        if (Value is string && short.TryParse((string)Value, out newVar)) Position.X = newVar; else if (!(Value is string)) Position.X = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 357335551L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) Position.Y = newVar; else if (!(Value is string)) Position.Y = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 2422045748L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) Position.Extra1 = newVar; else if (!(Value is string)) Position.Extra1 = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 2134141914L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) Position.Extra2 = newVar; else if (!(Value is string)) Position.Extra2 = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
                ValueKey = 3719097617L;
                if (values.ContainsKey(ValueKey))
                {
                    try
                    {
                        Value = values[ValueKey];
                        if (Value is string && short.TryParse((string)Value, out newVar)) Position.Extra3 = newVar; else if (!(Value is string)) Position.Extra3 = System.Convert.ToInt16(Value);
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reached only by a failure outside the per-key catches; ValueKey and Value hold
                // the last key tried.
                System.Console.WriteLine("Invalid assignment: id = " + ValueKey + ", value = " + Value);
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a fresh binding object for each binding whose key is present; only the presence
        /// of a key matters, not its value. Two keys lead to each binding (three for the two text
        /// values), and a later one replaces the object an earlier one made. Because the binding
        /// objects are replaced, names set by SetValuesGeneric survive only if this runs first.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object ValueKey = null;
            try
            {
                ValueKey = 3844697057L;
                if (values.ContainsKey(ValueKey))
                {
                    // A new, empty binding; SetValuesGeneric must run afterwards to give it its
                    // variable name.
                    bindings.FlagBindings.TextValue = new OnlineVariableBinding(GlobalContext);
                }
                ValueKey = 1848272564L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.TextValue = new OnlineVariableBinding(GlobalContext);
                }
                ValueKey = 355735031L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.TextValue = new OnlineVariableBinding(GlobalContext);
                }
                ValueKey = 2773717400L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.EnabledFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 2951001096L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.EnabledFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 3363031502L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.VisibleFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 3267685470L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.VisibleFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 656806963L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.ActiveFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 764490147L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.ActiveFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 244359812L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.LockedFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 69699348L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.FlagBindings.LockedFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 4132196440L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.TextValue = new OnlineVariableBinding(GlobalContext);
                }
                ValueKey = 1044360542L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.TextValue = new OnlineVariableBinding(GlobalContext);
                }
                ValueKey = 1159847453L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.TextValue = new OnlineVariableBinding(GlobalContext);
                }
                ValueKey = 1204353502L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.ReadyFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 1300225102L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.ReadyFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 3432595691L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.EnabledFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 3324929403L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.TextBinding.EnabledFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 2740536970L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.RealValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3542147067L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.RealValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 123609923L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.IntValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 4109974792L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.IntValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 20794913L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.LongValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3264013316L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.LongValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 1903412763L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.BoolFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 2076500875L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.NumericBinding.BoolFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 3040124908L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.FirstValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3264824993L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.FirstValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 2490138821L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.SecondValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3892455158L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.SecondValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 752466370L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.ThirdValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 948458886L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.ThirdValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 2144758302L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.FourthValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3668350979L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.FourthValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3851881092L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.FifthValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 2160121302L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.FifthValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3768631304L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.SixthValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 2977268087L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.SixthValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 4003330562L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.SeventhValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3596868190L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.SeventhValue = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 720702088L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.Flag = new BoolVariable(GlobalContext);
                }
                ValueKey = 541208344L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.EventBinding.Flag = new BoolVariable(GlobalContext);
                }
                ValueKey = 4191017272L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.ErrorHandling.ValueRef = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3863662735L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.ErrorHandling.ValueRef = new OnlineVariableValue(GlobalContext);
                }
                ValueKey = 3573892134L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.PrimaryFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 3753009590L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.PrimaryFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 1876760264L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.SecondaryFlag = new BoolVariable(GlobalContext);
                }
                ValueKey = 1701458776L;
                if (values.ContainsKey(ValueKey))
                {
                    bindings.SecondaryFlag = new BoolVariable(GlobalContext);
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is printed; bindings created before the failure are kept.
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Paint reads the code each time, and GetUpdateCounter folds it in, so a new code
        /// invalidates the element on the next cycle.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.errorState = dwError;
        }

        public void SetErrorText(string stError)
        {
            this.errorText = stError;
        }

        /// <summary>
        /// Re-runs __init, putting every field back to its default; the result is always false.
        /// </summary>
        public override bool Activate(bool initial, bool retain, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            result = false;
            return result;
        }

        public virtual void HandleVariableLost(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Length of the caret's row among the loaded rows, with trailing spaces and carriage
        /// returns kept; 0 when the caret row is not loaded.
        /// </summary>
        public virtual short GetCurrentLineLength(IGlobalContext GlobalContext)
        {
            short result;
            result = 0;
            result = GetLineLength(state.SelectionStartRow, false, GlobalContext);
            return result;
        }

        public virtual void SetCaret(short caret, IGlobalContext GlobalContext)
        {
            bindings.ErrorHandling.SetValue(caret, Data, GlobalContext);
        }

        public virtual bool HasTextVariable(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            result = !"".Equals(this.GetVariableName(GlobalContext));
            return result;
        }

        /// <summary>
        /// Hit test against the text rows only: GetTextArea cuts Bounds at the last visible row,
        /// GetRegionOffset turns it into screen coordinates, and the event point is tested in that
        /// region.
        /// </summary>
        public virtual bool IsInTextArea(VisuEvent inputEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            cmpvisuhandler.VisuPoint eventPoint;
            eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots screenArea;
            screenArea = new ChildSlots(GlobalContext);
            ChildSlots area;
            area = new ChildSlots(GlobalContext);
            eventPoint = Temp.Visuelembase.GetEventPoint(inputEvent, GlobalContext);
            ShortWrapper bottom;
            bottom = new ShortWrapper((short)(0));
            ChildSlots textArea;
            textArea = this.GetTextArea(bottom, GlobalContext);
            area = textArea;
            screenArea = this.Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext);
            result = Temp.Visuelembase.IsPointInRegion(eventPoint, screenArea, GlobalContext);
            return result;
        }

        /// <summary>
        /// Reads up to lineCount rows of the buffer from offset: each row's start offset into the
        /// line index, rows split at the new-line character (lineIndex.Length is the count read).
        /// state.Start is the text's line count (CountLines), which also sets the vertical range (SetMaxLength).
        /// </summary>
        public virtual bool ReadLines(long offset, short lineCount, LongWrapper linesRead, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            short row = 0;
            long start = offset;
            // `start <= EndOffset` lets a row begin exactly at the text's end, so "ab\n"
            // (EndOffset 3) loads two rows, starting at 0 and 3, and an empty text loads one empty
            // row.
            while (row < lineCount && start <= textBuffer.EndOffset)
            {
                lineIndex.SetValueAt(row, start, GlobalContext);
                row++;
                // Scans to the row's new-line or the text's end; for "ab\ncd" the first row stops
                // at index 2.
                while (start < textBuffer.EndOffset && textBuffer.Data[start] != Temp.Visuelemtexteditor.TextEditorDefaults.NewLineCharacter)
                {
                    start++;
                }
                // Steps over the new-line, so the next row starts just after it (3 in the
                // example); at the text's end it passes EndOffset and ends the loop.
                start++;
            }
            lineIndex.Length = row;
            // With no rows read this sets -1, and FindLine then finds no row.
            lineIndex.SetLastUsedIndex((short)(row - 1), GlobalContext);
            LongWrapper lines = new LongWrapper(0);
            // The whole buffer is counted on every read, so the line count and the vertical range
            // follow each edit.
            this.CountLines(textBuffer.Data, lines, GlobalContext);
            state.Start = lines.value;
            this.SetMaxLength(lines.value, GlobalContext);
            linesRead.value = row;
            // False only when offset lies past the text's end and no row could be read.
            result = (0 < row);
            return result;
        }

        /// <summary>
        /// Draws a row with no partial selection. selectionMode 1 paints the whole row in selection
        /// colours; anything else uses the normal background and textColor. When the caret is
        /// visible on this row at a column above 0, the text is drawn in two parts with the caret
        /// between them; at column 0 the caret frame is drawn after the text.
        /// </summary>
        public virtual void DrawLineWithCaret(short row, char[] text, ChildSlots area, FilledColorScheme colors, long textColor, ElementLook look, bool clip, short selectionMode, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool splitAtCaret;
            bool caretAtStart;
            int savedIndex;
            bool selected;
            // Only mode 1 (the whole row selected) reaches here as selected; modes 2 to 4 go to
            // the other draw methods.
            selected = (1 == selectionMode);
            this.DrawBackground(area, selected, true, (short)(0), GlobalContext);
            if (selected)
            {
                // Colours are kept to their low 32 bits (& 4294967295), as an unsigned 32-bit
                // value, throughout the painting code.
                font.Color = this.editorState.GetSelectionColor(GlobalContext) & 4294967295;
            }
            else
            {
                font.Color = (textColor & 4294967295);
            }
            splitAtCaret = false;
            caretAtStart = false;
            if (row == state.SelectionStartRow)
            {
                if (IsCaretVisible(GlobalContext))
                {
                    // A caret column above 0 splits the text at the caret; at column 0 nothing
                    // precedes it, so the caret is framed at the start instead.
                    splitAtCaret = (0 < state.SelectionStartColumn);
                    caretAtStart = !splitAtCaret;
                }
            }
            if (splitAtCaret)
            {
                // The matcher cuts the row after SelectionStartColumn characters so DrawText stops
                // there, and savedIndex (kept to 16 bits) lets InsertSegment restore the cut text
                // afterwards. Row text is already shifted by the first visible column, which is
                // why the view-relative caret column is used.
                savedIndex = this.textMatcher.FindIndex(text, state.SelectionStartColumn, GlobalContext) & 65535;
                this.textMatcher.WriteSegment(text, (0), __ConversionFunctions.INT_TO_UDINT(state.SelectionStartColumn), GlobalContext);
                this.Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avo, Data, Data.PaintBuffer, GlobalContext);
                this.textMatcher.InsertSegment(text, savedIndex, __ConversionFunctions.INT_TO_UDINT(state.SelectionStartColumn), GlobalContext);
                this.DrawCaret(GlobalContext);
                // The rest of the row after the caret, drawn with avp instead of avo, as every
                // later part of a row is drawn in the other row methods.
                text = this.SkipChars(text, state.SelectionStartColumn, GlobalContext);
                this.Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avp, Data, Data.PaintBuffer, GlobalContext);
            }
            else
            {
                this.Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avo, Data, Data.PaintBuffer, GlobalContext);
            }
            if (caretAtStart)
            {
                this.Data.GlobalData.ChartMath.DrawElementFrame(state.Caret, (0), look, colors, Data, Data.PaintBuffer, GlobalContext);
            }
        }

        /// <summary>
        /// Focus lives in one global slot, EditorReference1, so only one editor holds it at a time.
        /// Gaining focus puts this element there and locks the element state onto it. Losing focus
        /// clears the slot only if this element holds it, so another editor's focus is never
        /// cleared from here. A NullObject state changes nothing.
        /// </summary>
        public virtual void SetFocus(bool focus, VisualElementState elementState, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            if ((object)elementState == Temp.Visuelembase.Constants2.NullObject)
            {
            }
            else if (focus)
            {
                ((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference1 = this.selfElement;
                elementState.IsLocked = focus;
                elementState.Element = this;
            }
            else
            {
                if (this.HasFocus(GlobalContext))
                {
                    ((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference1 = null;
                    elementState.Element = null;
                    elementState.IsLocked = focus;
                }
            }
        }

        public virtual void ResetFlags(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// The millisecond tick that the clipboard requests time their timer with (TimedRequest's
        /// TryCopy/TryPaste), the same TickCount as the caret blink in Paint, kept
        /// to 32 bits.
        /// </summary>
        public virtual long GetTickCount(IGlobalContext GlobalContext)
        {
            long result;
            // Environment.TickCount turns negative after about 24.9 days of uptime; the mask reads
            // it as unsigned, so -1 becomes 4294967295 and counting stays continuous across the
            // wrap.
            result = (System.Environment.TickCount & 4294967295L);
            return result;
        }

        public virtual long GetStatus(IGlobalContext GlobalContext)
        {
            long result;
            result = 0;
            return result;
        }

        public virtual void ClientDestroyed(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            // The registry forgets the client first, then the client manager frees the memory it
            // held for that client.
            this.clientRegistry.ClientDestroyed((ClientData2)clientData, GlobalContext);
            ((IClientManager2)Temp.Visuelembase.Commands.ClientManager).FreeMemoryForClient((IVisuStructClientData)(ClientData2)clientData, (IGlobalContext)GlobalContext);
        }

        /// <summary>
        /// Moves the caret or the view for the navigation keys 33 to 40. moveDirection (1 forward,
        /// 2 backward) tells UpdateSelection which way a selection grows. Only the view fields
        /// (FirstVisibleRow, first visible column) and the caret fields change here. The rows
        /// themselves are read again by Process on the next cycle, when FirstVisibleRow differs
        /// from its snapshot.
        /// </summary>
        public virtual void HandleNavigationKey(long key, bool resetError, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            short lineLength = 0;
            short step = 0;
            int lastRow = 0;
            // Only keys 35 and 39 need the current row's length, and it is read before the caret
            // moves.
            if ((35 == key) | (39 == key))
            {
                lineLength = this.GetCurrentLineLength(GlobalContext);
            }
            // Marks a caret move; when no drag is active, UpdateSelection then collapses the
            // selection onto the new caret and clears the mark.
            state.IsInsertMode = true;
            // BufferHandle is the largest first visible row set by SetMaxLength (line count minus
            // visible rows, or 0): 50 lines with 10 visible give 40.
            lastRow = __ConversionFunctions.UDINT_TO_DINT(state.BufferHandle);
            if (resetError)
            {
                this.bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.NoError, Data, GlobalContext);
            }
            // Key 36: first visible column and caret column both go to 0.
            if (key == 36)
            {
                moveDirection = 2;
                this.MoveToLineStart(GlobalContext);
            }
            else if (key == 35)
            {
                moveDirection = 1;
                // Key 35: the caret goes just after the row's last character, and ScrollToColumn
                // scrolls the view if that column is outside it.
                this.ScrollToColumn(lineLength, GlobalContext);
            }
            else if (key == 37)
            {
                moveDirection = 2;
                // Key 37: inside the view the caret steps left; at the view's left edge the view
                // scrolls one column; at column 0 of an unscrolled view the caret goes to the end
                // of the previous row, if there is one.
                if (0 < state.SelectionStartColumn)
                {
                    this.SetCaretColumn((short)(state.SelectionStartColumn - 1), GlobalContext);
                }
                else
                {
                    if (0 < this.GetFirstVisibleColumn(GlobalContext))
                    {
                        this.SetFirstVisibleColumn((short)(this.GetFirstVisibleColumn(GlobalContext) - 1), GlobalContext);
                    }
                    else
                    {
                        ShortWrapper previousLength;
                        previousLength = new ShortWrapper((short)(0));
                        bool movedUp;
                        movedUp = this.MoveUp(previousLength, GlobalContext);
                        lineLength = previousLength.value;
                        if (movedUp)
                        {
                            this.ScrollToColumn(lineLength, GlobalContext);
                        }
                    }
                }
            }
            else if (key == 39)
            {
                moveDirection = 1;
                // Key 39: below the row's length the caret moves right, or at the last visible
                // column (ScrollColumns − 1) the view scrolls, but never beyond ScrollRows, the
                // largest first visible column. At or past the row's end the caret wraps to the
                // start of the next row.
                if (this.GetFirstVisibleColumn(GlobalContext) + state.SelectionStartColumn < lineLength)
                {
                    if (state.SelectionStartColumn < (state.ScrollColumns - 1))
                    {
                        this.SetCaretColumn((short)(state.SelectionStartColumn + 1), GlobalContext);
                    }
                    else
                    {
                        if (this.GetFirstVisibleColumn(GlobalContext) < state.ScrollRows)
                        {
                            this.SetFirstVisibleColumn((short)(this.GetFirstVisibleColumn(GlobalContext) + 1), GlobalContext);
                        }
                    }
                }
                else
                {
                    ShortWrapper nextLength;
                    nextLength = new ShortWrapper((short)(0));
                    bool movedDown;
                    movedDown = this.MoveDown(nextLength, GlobalContext);
                    if (movedDown)
                    {
                        this.MoveToLineStart(GlobalContext);
                    }
                }
            }
            else if (key == 38)
            {
                moveDirection = 2;
                ShortWrapper upLength;
                upLength = new ShortWrapper((short)(0));
                bool movedUp;
                // Key 38: up one row (scrolling at the top unless dragging); EnsureColumnVisible
                // then pulls a caret past the shorter row's end back to that end.
                movedUp = this.MoveUp(upLength, GlobalContext);
                lineLength = upLength.value;
                if (movedUp)
                {
                    this.EnsureColumnVisible(lineLength, GlobalContext);
                }
            }
            else if (key == 40)
            {
                moveDirection = 1;
                ShortWrapper downLength;
                downLength = new ShortWrapper((short)(0));
                bool movedDown;
                movedDown = this.MoveDown(downLength, GlobalContext);
                lineLength = downLength.value;
                if (movedDown)
                {
                    this.EnsureColumnVisible(lineLength, GlobalContext);
                }
            }
            else if (key == 33)
            {
                moveDirection = 2;
                // Key 33: scrolls up one page of TabWidth rows, the visible row count. From
                // FirstVisibleRow 4 with TabWidth 10 the step is 4, reaching 0. Already at 0 the
                // step is 0 and the caret goes to the top row. Nothing happens while dragging.
                if (!isSelecting)
                {
                    if (state.FirstVisibleRow < state.TabWidth)
                    {
                        step = __ConversionFunctions.DINT_TO_INT(state.FirstVisibleRow);
                        if (0 == state.FirstVisibleRow)
                        {
                            state.SelectionStartRow = (0);
                        }
                    }
                    else
                    {
                        step = state.TabWidth;
                    }
                    state.FirstVisibleRow = (state.FirstVisibleRow - step);
                }
            }
            else if (key == 34)
            {
                moveDirection = 1;
                if (!isSelecting)
                {
                    // Key 34: scrolls down one page, or only as far as lastRow. From 35 with
                    // TabWidth 10 and lastRow 40 the step is 5. Already at 40 the step is 0, and
                    // the caret goes to the last visible row instead.
                    if (!(state.FirstVisibleRow + state.TabWidth > lastRow))
                    {
                        step = state.TabWidth;
                    }
                    else
                    {
                        step = __ConversionFunctions.DINT_TO_INT(lastRow - state.FirstVisibleRow);
                    }
                    if (0 == step)
                    {
                        state.SelectionStartRow = (short)(state.TabWidth - 1);
                    }
                    state.FirstVisibleRow = (state.FirstVisibleRow + step);
                }
            }
        }

        public virtual void ReplaceSegment(char[] target, long targetLength, char[] search, long searchLength, char[] replacement, long replacementLength, IGlobalContext GlobalContext)
        {
        }

        public virtual bool RemoveSegment(char[] text, long textLength, short count, char[] buffer, LongWrapper bufferLength, BoolWrapper changed, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            return result;
        }

        /// <summary>
        /// Logs only a code other than ErrorCode0. Code 5 with action 2 gives "Error code = 5,
        /// action = 2" under the source "prvNewFile"; the message is held in a 255-character
        /// string.
        /// </summary>
        public virtual void LogNewFileError(long errorCode, short action, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            __IecString message;
            message = new __IecString(255);
            if (!(Temp.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode))
            {
                message.__MOVE(__IecString.__CONCAT("Error code = ", __ConversionFunctions.UDINT_TO_STRING(errorCode)));
                message.__MOVE(__IecString.__CONCAT(message, ", action = "));
                message.__MOVE(__IecString.__CONCAT(message, __ConversionFunctions.INT_TO_STRING(action)));
                this.LogError(new __IecString(10, "prvNewFile"), message, GlobalContext);
            }
        }

        public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle rect;
            rect = new VisuRectangle(GlobalContext);
            ChildSlots slots;
            slots = new ChildSlots(GlobalContext);
            Temp.Visuelembase.ShapeToRectangle(Position, slots, GlobalContext);
            Temp.Visuelembase.DeflateRegion(slots, (0), (0), (-1), (-1), GlobalContext);
            rect = Temp.Visuelembase.RegionToRect(slots, GlobalContext);
            return rect;
        }

        /// <summary>
        /// Keeps one observer; subscribing again replaces it.
        /// </summary>
        public virtual void Subscribe(IObserver newObserver, IGlobalContext GlobalContext)
        {
            observer = newObserver;
        }

        /// <summary>
        /// Used for scroll command 5 in Process. scrollBarState turns FirstVisibleRow into a buffer
        /// offset and may answer a different row for it. That row replaces FirstVisibleRow, and the
        /// rows are read from the offset.
        /// </summary>
        public virtual void RecomputeOffset(IGlobalContext GlobalContext)
        {
            long firstRow;
            LongWrapper firstRowWrapper;
            firstRowWrapper = new LongWrapper(0);
            long offset;
            offset = scrollBarState.ComputeOffset(__ConversionFunctions.DINT_TO_UDINT(state.FirstVisibleRow), firstRowWrapper, GlobalContext);
            firstRow = firstRowWrapper.value;
            state.Elapsed = (offset & 4294967295);
            state.FirstVisibleRow = __ConversionFunctions.UDINT_TO_DINT(firstRow);
            LongWrapper linesRead;
            linesRead = new LongWrapper(0);
            this.ReadLines(state.Elapsed, state.TabWidth, linesRead, GlobalContext);
        }

        /// <summary>
        /// The count of characters of a loaded row up to its new-line character (with trimmed,
        /// without the carriage returns and spaces at its end); 0 for a row not loaded.
        /// </summary>
        public virtual short GetLineLength(short row, bool trimmed, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            short result;
            result = 0;
            // Only loaded rows have a start; a caret row past lineIndex.Length yields 0.
            if (0 <= row && row < lineIndex.Length)
            {
                long start = lineIndex.GetValueAt(row, GlobalContext);
                long end = start;
                while (end < textBuffer.EndOffset && textBuffer.Data[end] != Temp.Visuelemtexteditor.TextEditorDefaults.NewLineCharacter)
                {
                    end++;
                }
                // For a row "ab \r\n", untrimmed gives 4 and trimmed drops the carriage return and
                // the space, giving 2.
                while (trimmed && start < end && (textBuffer.Data[end - 1] == Temp.Visuelemtexteditor.TextEditorDefaults.CarriageReturnCharacter || textBuffer.Data[end - 1] == Temp.Visuelemtexteditor.TextEditorDefaults.SpaceCharacter))
                {
                    end--;
                }
                result = (short)(end - start);
            }
            return result;
        }

        public virtual void LogSaveFileError(long errorCode, short action, IGlobalContext GlobalContext)
        {
            // InsertText builds and logs the same "Error code, action" message as LogNewFileError,
            // under the source "prvSaveFile".
            InsertText(new __IecString(11, "prvSaveFile"), errorCode, action, GlobalContext);
        }

        public virtual void CloseFile(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Places both bars inside Bounds, 2 pixels from the frame, and only when the element has a
        /// height (Extra2 ≠ 0). The vertical bar runs down the right edge and stops one bar width
        /// short of the bottom. The horizontal bar runs along the bottom and stops one bar width
        /// short of the right. scrollCorner is the square between them. Bounds (0,0)–(300,200) with
        /// width 20 puts the vertical bar at x 278, y 2, height 176, and the horizontal bar at x 2,
        /// y 178, width 276.
        /// </summary>
        public virtual void LayoutScrollBars(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuPoint bottomRight;
            bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft;
            topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            if (!(0 == Position.Extra2))
            {
                topLeft.X = Position.X;
                topLeft.Y = Position.Y;
                bottomRight.X = (short)(Position.X + Position.Extra1);
                bottomRight.Y = (short)(Position.Y + Position.Extra2);
                // Bounds is rebuilt from Position here, so every method that reads Bounds depends
                // on this having run after a move or resize.
                Temp.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
                // Both bars take the editor's background colour, and SetModified makes them redraw
                // with it.
                verticalScrollBar.Masks.ColorMaskHigh = this.editorState.GetBackColor(GlobalContext) & 4294967295;
                horizontalScrollBar.Masks.ColorMaskHigh = this.editorState.GetBackColor(GlobalContext) & 4294967295;
                verticalScrollBar.SetModified(true, GlobalContext);
                horizontalScrollBar.SetModified(true, GlobalContext);
                verticalScrollBar.Counters.Row = (1);
                verticalScrollBar.Counters.Layer = (0);
                verticalScrollBar.Position.X = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerTopRight].X - this.scrollBarWidth - 2);
                verticalScrollBar.Position.Y = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerTopRight].Y + 2);
                verticalScrollBar.Position.Extra2 = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y - 4);
                // The vertical bar's height loses one bar width, so it ends where the horizontal
                // bar begins.
                verticalScrollBar.Position.Extra2 = (short)(verticalScrollBar.Position.Extra2 - this.scrollBarWidth);
                verticalScrollBar.Position.Extra1 = scrollBarWidth;
                verticalScrollBar.Initialize(Visualisation, GlobalContext);
                // The editor paints both bars and leaves them their room (PaintContent, GetTextArea, ComputeVisibleRows):
                // shown, as the stand-alone bar's Initialize makes itself (WinControlElement2).
                verticalScrollBar.SetVisible(true, GlobalContext);
                horizontalScrollBar.Counters.Row = (0);
                horizontalScrollBar.Counters.Column = (0);
                horizontalScrollBar.Position.X = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].X + 2);
                horizontalScrollBar.Position.Y = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y - this.scrollBarWidth - 2);
                horizontalScrollBar.Position.Extra2 = scrollBarWidth;
                horizontalScrollBar.Position.Extra1 = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X - Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].X - 4);
                horizontalScrollBar.Position.Extra1 = (short)(horizontalScrollBar.Position.Extra1 - this.scrollBarWidth);
                horizontalScrollBar.Initialize(Visualisation, GlobalContext);
                horizontalScrollBar.SetVisible(true, GlobalContext);
                // A deep copy, so shaping the corner square leaves Bounds untouched.
                scrollCorner = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                // The corner starts 2 pixels plus one bar width left of and above the bottom-right
                // corner and stops 1 pixel inside the right and bottom edges: (278,178)–(299,199)
                // in the example above.
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X = (short)(scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopRight].X - scrollBarWidth - 2);
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y = (short)(scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y - scrollBarWidth - 2);
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].X = scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X;
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopRight].X = (short)(scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopRight].X - 1);
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopRight].Y = scrollCorner.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y;
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X = (short)(scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X - 1);
                scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomRight].Y = (short)(scrollCorner.Items[Temp.Visuelembase.Constants2.CornerBottomRight].Y - 1);
            }
        }

        /// <summary>
        /// Moves the caret down one row, or scrolls the view one row when the caret is already on
        /// the last usable row, and returns whether anything moved. visibleRows is the smaller of
        /// TabWidth and the text's line count (state.Start), so in a 3-line text with 10 visible
        /// rows the caret stops at row 2. Scrolling needs FirstVisibleRow below BufferHandle, more
        /// lines than visible rows, and no drag in progress.
        /// </summary>
        public virtual bool MoveDown(ShortWrapper lineLength, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            bool moved;
            moved = false;
            short visibleRows;
            visibleRows = System.Math.Min(state.TabWidth, __ConversionFunctions.UDINT_TO_INT(state.Start));
            if (state.SelectionStartRow < (visibleRows - 1))
            {
                state.SelectionStartRow = (short)(state.SelectionStartRow + 1);
                moved = true;
            }
            else
            {
                if (!isSelecting)
                {
                    if (state.FirstVisibleRow < __ConversionFunctions.UDINT_TO_DINT(state.BufferHandle) & __ConversionFunctions.INT_TO_UDINT(state.TabWidth) < state.Start)
                    {
                        state.FirstVisibleRow = (state.FirstVisibleRow + 1);
                        moved = true;
                    }
                }
            }
            result = moved;
            if (moved)
            {
                // The length is that of the caret row's entry in lineIndex, which after a scroll
                // still holds the rows of the old view until Process reads them again.
                lineLength.value = this.GetCurrentLineLength(GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// Hands the client data to the element and to both bars. Once Initialize has set the
        /// handle, it also binds the context and updater to the state, forces both bars to refresh,
        /// and takes the state's primary buffer as textBuffer. It also restores the matcher state
        /// that Paint saved in ActiveTabStop.
        /// </summary>
        public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            Data = (ClientData2)clientData;
            horizontalScrollBar.SetClientData((ClientData2)clientData, GlobalContext);
            verticalScrollBar.SetClientData((ClientData2)clientData, GlobalContext);
            if (!(clientDataHandle == -1))
            {
                editorContext.SetEditor(state, GlobalContext);
                elementUpdater.SetElement(state, GlobalContext);
                verticalScrollBar.SetForced(true, GlobalContext);
                verticalScrollBar.SetModified(true, GlobalContext);
                verticalScrollBar.Update(GlobalContext);
                horizontalScrollBar.SetForced(true, GlobalContext);
                horizontalScrollBar.SetModified(true, GlobalContext);
                horizontalScrollBar.Update(GlobalContext);
                this.CheckFileOpen(GlobalContext);
                // Only here does textBuffer get a value, so reading rows, painting and editing all
                // need this call after Initialize.
                textBuffer = state.PrimaryBuffer;
                lineIndex.SetText(textBuffer.Data, GlobalContext);
                if (state.ActiveTabStop != 0)
                {
                    textMatcher.SetState(state.ActiveTabStop, GlobalContext);
                }
            }
            return result;
        }

        public virtual void CopyRange(long source, long length, IGlobalContext GlobalContext)
        {
        }

        public virtual void ExpandTabs(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Moves the selection range (RangeStart to RangeEnd) after a caret move. caretOffset is
        /// the caret's buffer offset (state.RangeLength, set in Process); offset is the first
        /// visible row's offset (state.Elapsed). The previous values come from the state.Selection
        /// snapshot of the last cycle.
        /// </summary>
        public virtual void UpdateSelection(IGlobalContext GlobalContext)
        {
            long offset;
            long previousOffset;
            long previousCaret;
            long caretOffset;
            long swap;
            caretOffset = (state.RangeLength & 4294967295);
            previousCaret = (state.Selection.RangeLength & 4294967295);
            offset = (state.Elapsed & 4294967295);
            previousOffset = (state.Selection.Elapsed & 4294967295);
            if (isSelecting)
            {
                if (!(0 == moveDirection))
                {
                    // View not scrolled: the range end that sat at the old caret follows the
                    // caret. Range 10..20 with old caret 20 and new caret 15 becomes 10..15. With
                    // new caret 5 it becomes 5..10 after the swap below.
                    if (offset == previousOffset)
                    {
                        if (state.RangeEnd == previousCaret)
                        {
                            state.RangeEnd = (caretOffset & 4294967295);
                        }
                        else
                        {
                            if (state.RangeStart == previousCaret)
                            {
                                state.RangeStart = (caretOffset & 4294967295);
                            }
                        }
                        if (state.RangeEnd < state.RangeStart)
                        {
                            swap = (state.RangeEnd & 4294967295);
                            state.RangeEnd = (state.RangeStart & 4294967295);
                            state.RangeStart = (swap & 4294967295);
                        }
                    }
                    else
                    {
                        // View scrolled: scrolling forward keeps the old start and ends at the
                        // caret; scrolling backward starts at the caret and keeps the old end.
                        if (offset > previousOffset)
                        {
                            state.RangeStart = (state.Selection.RangeStart & 4294967295);
                            state.RangeEnd = (caretOffset & 4294967295);
                        }
                        else
                        {
                            state.RangeStart = (caretOffset & 4294967295);
                            state.RangeEnd = (state.Selection.RangeEnd & 4294967295);
                        }
                    }
                }
            }
            else
            {
                // No drag: a caret move marked by a navigation key or a press collapses the range
                // to an empty one at the caret.
                if (state.IsInsertMode)
                {
                    state.RangeStart = (caretOffset & 4294967295);
                    state.RangeEnd = (caretOffset & 4294967295);
                }
            }
            // The mark of a caret move is taken once: a drag's release keeps its selection.
            state.IsInsertMode = false;
            // A range with neither end at the caret, for example after the text changed, collapses
            // onto the caret.
            if (!((caretOffset == state.RangeStart) | (caretOffset == state.RangeEnd)))
            {
                state.RangeStart = (caretOffset & 4294967295);
                state.RangeEnd = (caretOffset & 4294967295);
            }
        }

        /// <summary>
        /// Lets the shared HandleElementInfo answer, then overrides two request kinds. For zb it
        /// stores Param1 as LastIndex and answers AccessRead. For zd it applies the position
        /// request and lays the scroll bars out again for the new position.
        /// </summary>
        public override short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            short result;
            result = 0;
            ElementFlags2 flags;
            flags = new ElementFlags2(GlobalContext);
            result = Temp.Visuelembase.InfoCodeSet.AccessNone;
            IntWrapper lastIndex;
            lastIndex = new IntWrapper(LastIndex);
            ShapePoint position;
            position = Position;
            short infoResult;
            infoResult = Temp.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info, flags.IsEnabled, flags.IsFocused, null, this, lastIndex, position, GlobalContext);
            LastIndex = lastIndex.value;
            result = infoResult;
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).RequestedInfo == Temp.Visuelembase.InfoCodeSet.zb)
            {
                LastIndex = __ConversionFunctions.DWORD_TO_DINT(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).Param1);
                result = Temp.Visuelembase.InfoCodeSet.AccessRead;
            }
            else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).RequestedInfo == Temp.Visuelembase.InfoCodeSet.zd)
            {
                ShapePoint newPosition;
                newPosition = Position;
                short layoutResult;
                layoutResult = Temp.Visuelembase.HandlePositionRequest((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info, newPosition, GlobalContext);
                result = layoutResult;
                this.LayoutScrollBars(GlobalContext);
            }
            return result;
        }

        public virtual bool RequestFocus(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            // Opens this element as the input target if it is not already, then takes the focus on
            // the input state; the result is always false.
            this.ActivateInput(GlobalContext);
            SetFocus(true, Data.InputData.Animation, GlobalContext);
            return result;
        }

        public virtual void ComputeVisibleRows(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            if (Temp.Visuelembase.Commands.IsRunning & !(0 == Position.Extra2))
            {
                // Visible rows = (element height − horizontal bar height) / character height,
                // truncated: (200 − 20) / 16 = 11.25 gives 11. This only happens while running and
                // when the element has a height.
                state.TabWidth = __ConversionFunctions.DINT_TO_INT((int)((Position.Extra2 - horizontalScrollBar.Position.Extra2) / state.CharHeight));
            }
        }

        public virtual void OnReset(IGlobalContext GlobalContext)
        {
        }

        public virtual void MoveToLineStart(IGlobalContext GlobalContext)
        {
            SetFirstVisibleColumn((0), GlobalContext);
            SetCaretColumn((0), GlobalContext);
            state.EditMode = (0);
            // Recording the new first column in the snapshot keeps Process from treating the
            // change as a scroll, so AdjustAfterScroll does not shift the caret back.
            state.Selection.FirstColumn = GetFirstVisibleColumn(GlobalContext);
        }

        /// <summary>
        /// Derives the visible column count from the element's width less the vertical bar's width.
        /// It sets ScrollRows = maxLineLength − ScrollColumns as the largest first visible column,
        /// and makes that the horizontal bar's range. Width 300, bar 20 and character width 8 give
        /// 280 / 8 = 35 columns and a largest first column of 165.
        /// </summary>
        public virtual void ComputeVisibleColumns(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            ChildSlots screenBounds;
            screenBounds = new ChildSlots(GlobalContext);
            ChildSlots scrollBarBounds;
            scrollBarBounds = new ChildSlots(GlobalContext);
            // Before the character size is known the column count is left as it is; the bar range
            // is still recomputed from it.
            if (state.CharWidth > 0.001f)
            {
                screenBounds = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
                scrollBarBounds = Data.GlobalData.ChartMath.GetRegionOffset(verticalScrollBar.Bounds, GlobalContext);
                state.ScrollColumns = __ConversionFunctions.REAL_TO_INT((float)((screenBounds.Items[Temp.Visuelembase.Constants2.CornerTopRight].X - screenBounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X - scrollBarBounds.Items[Temp.Visuelembase.Constants2.CornerTopRight].X + scrollBarBounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X) / state.CharWidth));
            }
            state.ScrollRows = (short)(maxLineLength - state.ScrollColumns);
            horizontalScrollBar.ValueVariable = this.horizontalScrollValue;
            horizontalScrollBar.MinValue = 0.0f;
            horizontalScrollBar.MaxValue = (float)state.ScrollRows;
            this.horizontalScrollValue.RawValue = __ConversionFunctions.INT_TO_DWORD(1) & 4294967295;
            horizontalScrollValue.SetForced(true, GlobalContext);
        }

        /// <summary>
        /// With keepHandle false the registered handle is released and reset to -1. The listener and
        /// element memory are always removed.
        /// </summary>
        public virtual bool ReleaseClientData(bool keepHandle, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            if (!keepHandle)
            {
                if (!(clientDataHandle == -1))
                {
                    Temp.Visuelembase.Commands.Pump.Release(clientDataHandle, GlobalContext);
                    clientDataHandle = -1;
                }
            }
            ((IClientManager2)Temp.Visuelembase.Commands.ClientManager).RemoveClientManagerListener(clientManagerListener, (IGlobalContext)GlobalContext);
            ((IClientManager2)Temp.Visuelembase.Commands.ClientManager).FreeMemoryForVisualElement(selfElement, (IGlobalContext)GlobalContext);
            return result;
        }

        /// <summary>
        /// Runs the shared leaf focus search and returns its mask. If this editor is the current
        /// focus element and ShouldRedraw is true, the focus is taken from it.
        /// </summary>
        public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState currentState, VisualElementState focusState, long mask, long flags, short[] hits, IVisualElementIEC element, short x, short y, short level, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            long result;
            result = 0;
            IVisualElementIEC self;
            result = (Temp.Visuelembase.LeafFocusSearchStep(clientData, currentState, focusState, mask, hits, element, x, y, level, this, GlobalContext) & 4294967295);
            self = this;
            if ((object)focusState.Element == (object)self)
            {
                if (ShouldRedraw(GlobalContext))
                {
                    SetFocus(false, focusState, GlobalContext);
                }
            }
            return result;
        }

        public virtual void ProcessPendingText(IGlobalContext GlobalContext)
        {
        }

        public virtual bool HasFocus(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            // Reference comparison with the global focus slot that SetFocus fills.
            result = (object)((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference1 == (object)this.selfElement;
            return result;
        }

        public virtual bool FindPosition(long offset, LongWrapper row, LongWrapper column, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            return result;
        }

        /// <summary>
        /// Invalidates from the caret's top-left to the element's right edge at the caret's bottom,
        /// so the caret and the rest of its row are redrawn. The left edge moves back by charWidth
        /// − charWidth/2 (4 for a width of 8) and the top up by 4.
        /// </summary>
        public virtual void InvalidateCaret(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            ChildSlots caret;
            caret = new ChildSlots(GlobalContext);
            VisuRectangle rect;
            rect = new VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft;
            topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint bottomRight;
            bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            short charWidth;
            short halfWidth;
            caret = (ChildSlots)state.Caret.__getDeepCopy(GlobalContext);
            topLeft = (cmpvisuhandler.VisuPoint)caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
            bottomRight = (cmpvisuhandler.VisuPoint)caret.Items[Temp.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
            bottomRight.X = Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X;
            rect.TopLeft = (cmpvisuhandler.VisuPoint)topLeft.__getDeepCopy(GlobalContext);
            rect.BottomRight = (cmpvisuhandler.VisuPoint)bottomRight.__getDeepCopy(GlobalContext);
            charWidth = __ConversionFunctions.REAL_TO_INT((float)state.CharWidth);
            halfWidth = (short)(charWidth / 2);
            rect.TopLeft.X = (short)(rect.TopLeft.X - charWidth + halfWidth);
            rect.TopLeft.Y = (short)(rect.TopLeft.Y - 4);
            rect = Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
            Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
        }

        public override bool PaintContent(long paintFlags, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            FilledColorScheme colors;
            colors = new FilledColorScheme(GlobalContext);
            ElementLook look;
            look = new ElementLook(GlobalContext);
            FilledColorScheme scheme;
            scheme = new FilledColorScheme(GlobalContext);
            // Frame first, then the rows over it, then the corner square and the bars last, so the
            // bars stay on top.
            this.DrawFrame(GlobalContext);
            if (this.HasTextVariable(GlobalContext))
            {
                // Caret and selection values are written to their bindings on each paint.
                this.PublishState(GlobalContext);
            }
            // The character size of the (fixed-pitch) font is asked of the host once (until a
            // request is made); when it is known, each loaded row is drawn in its line of the text area.
            if (state.CharHeight < 0.001f)
            {
                if (measureHandle < 0)
                {
                    // A one-character, zero-terminated sample; the answer arrives later as an
                    // event and is taken in HandleInput.
                    measureHandle = Data.GlobalData.ChartMath.MeasureText(font, "X\0".ToCharArray(), Temp.Visuelembase.Commands.IsPaused, Data.PaintBuffer, GlobalContext);
                }
            }
            else
            {
                ShortWrapper bottom = new ShortWrapper((short)(0));
                ChildSlots textArea = this.GetTextArea(bottom, GlobalContext);
                // The rows stand inside the frame's two lines (DrawFrame), where the caret stands (UpdateCaretRectangle: column 0
                // 2 px inside the left bound, its top 2 * caretPadding below the row's) and the scroll bars (LayoutScrollBars).
                Temp.Visuelembase.DeflateRegion(textArea, 2, 2, 0, 0, GlobalContext);
                long textColor = font.Color;
                // Each row's top is computed from its number times CharHeight rather than by
                // adding heights, so a fractional height such as 13.5 does not build up an error
                // down the rows.
                for (short row = 0; row < lineIndex.Length; row++)
                {
                    ChildSlots rowArea = (ChildSlots)textArea.__getDeepCopy(GlobalContext);
                    rowArea.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y = __ConversionFunctions.REAL_TO_INT(textArea.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + row * state.CharHeight);
                    rowArea.Items[Temp.Visuelembase.Constants2.CornerTopRight].Y = rowArea.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y;
                    rowArea.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y = __ConversionFunctions.REAL_TO_INT(rowArea.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + state.CharHeight);
                    rowArea.Items[Temp.Visuelembase.Constants2.CornerBottomRight].Y = rowArea.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y;
                    short length = this.GetLineLength(row, false, GlobalContext);
                    // One extra character stays zero and ends the row for the drawing and matcher
                    // calls.
                    char[] text = new char[length + 1];
                    System.Array.Copy(textBuffer.Data, lineIndex.GetValueAt(row, GlobalContext), text, 0, length);
                    // Drops the columns scrolled off to the left.
                    text = this.SkipChars(text, this.GetFirstVisibleColumn(GlobalContext), GlobalContext);
                    ShortWrapper selectionMode = new ShortWrapper((short)(0)), selectionStart = new ShortWrapper((short)(0)), selectionEnd = new ShortWrapper((short)(0));
                    // Bounds are given in the row's visible columns; a row shorter than the
                    // horizontal scroll gets a negative length.
                    this.GetSelectionBounds(row, (short)(length - this.GetFirstVisibleColumn(GlobalContext)), selectionMode, selectionStart, selectionEnd, GlobalContext);
                    if (2 == selectionMode.value)
                        this.DrawLineWithSelection(row, text, rowArea, colors, textColor, look, Temp.Visuelembase.Commands.IsPaused, selectionStart.value, selectionEnd.value, GlobalContext);
                    else if (3 == selectionMode.value)
                        this.DrawLineWithLeadingSelection(row, text, rowArea, colors, textColor, look, Temp.Visuelembase.Commands.IsPaused, selectionEnd.value, GlobalContext);
                    else if (4 == selectionMode.value)
                        this.DrawLineWithTrailingSelection(row, text, rowArea, colors, textColor, look, Temp.Visuelembase.Commands.IsPaused, selectionStart.value, GlobalContext);
                    else
                        this.DrawLineWithCaret(row, text, rowArea, colors, textColor, look, Temp.Visuelembase.Commands.IsPaused, selectionMode.value, GlobalContext);
                }
            }
            // Caret blink: a paint more than 500 ms after the last toggle flips state.IsModified,
            // which IsCaretVisible requires, so the caret shows and hides in phases of at least
            // half a second.
            state.ScrollOffset = System.Environment.TickCount;
            if ((state.ScrollOffset - state.Selection.ScrollOffset) > 500)
            {
                state.IsModified = !state.IsModified;
                state.Selection.ScrollOffset = state.ScrollOffset;
            }
            // The corner square is filled in one colour, CopyCaret's secondary colour used as both
            // colours.
            scheme = (FilledColorScheme)this.editorState.CopyCaret(GlobalContext).__getDeepCopy(GlobalContext);
            colors.SecondaryColor = (scheme.SecondaryColor & 4294967295);
            colors.PrimaryColor = (scheme.SecondaryColor & 4294967295);
            this.Data.GlobalData.ChartMath.DrawElementFrame(this.scrollCorner, (0), look, colors, Data, Data.PaintBuffer, GlobalContext);
            // Each bar is painted only when DrawRegion answers true for its bounds.
            if (this.Data.GlobalData.ChartMath.DrawRegion(this.verticalScrollBar.Bounds, Data, GlobalContext))
            {
                verticalScrollBar.Paint(paintFlags, GlobalContext);
            }
            if (this.Data.GlobalData.ChartMath.DrawRegion(this.horizontalScrollBar.Bounds, Data, GlobalContext))
            {
                horizontalScrollBar.Paint(paintFlags, GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// One client's update per cycle. It skips entirely when no update is due, then runs
        /// Process. The whole element is invalidated when the checksum differs from the one stored
        /// for this client, after a focus loss, when IsControlDown is set, or when focus changed.
        /// The caret and selection areas are then invalidated, and the state is snapshotted last so
        /// the next cycle compares against this one.
        /// </summary>
        public override bool GetUpdateRects(short clientIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            VisuElement2 clientElement;
            clientElement = null;
            VisuRectangle updateRect;
            updateRect = new VisuRectangle(GlobalContext);
            bool hasClip;
            hasClip = false;
            VisuRectangle clipRect;
            clipRect = new VisuRectangle(GlobalContext);
            long checksum;
            if (!Temp.Visuelembase.IsUpdateRequired(clientIndex, Temp.Visuelembase.Commands.Counter, GlobalContext))
            {
                return result;
            }
            this.CheckPendingRequest(GlobalContext);
            Process(GlobalContext);
            checksum = (GetUpdateCounter(GlobalContext) & 4294967295);
            clientElement = Data.Info.Items[clientIndex];
            // In C#, & binds tighter than |, so this reads: checksum changed, or (focus lost and a
            // text variable), or IsControlDown, or focus flag changed.
            if (!(checksum == clientElement.Flags) | LostFocus(GlobalContext) & this.HasTextVariable(GlobalContext) | state.IsControlDown | !(state.Selection.IsFocused == state.IsFocused))
            {
                state.IsControlDown = false;
                if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext))
                {
                    hasClip = true;
                }
                updateRect = Temp.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
                Temp.Visuelembase.InflateRect(updateRect, (0), GlobalContext);
                if (hasClip)
                {
                    updateRect = Temp.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext);
                }
                Temp.Visuelembase.InflateRect(updateRect, LineWidth, GlobalContext);
                Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                // The stored checksum lets the next cycle skip the full invalidation when nothing
                // in GetUpdateCounter changed.
                clientElement.Flags = (checksum & 4294967295);
            }
            InvalidateCaretIfFocused(GlobalContext);
            InvalidateSelection(GlobalContext);
            if (state.IsShiftDown)
            {
                InvalidateCaret(GlobalContext);
            }
            // Must come after all comparisons against state.Selection, since it overwrites the
            // snapshot they read.
            SaveState(GlobalContext);
            return result;
        }

        /// <summary>
        /// GetFirstVisibleColumn reads CursorColumn, so both fields are set; StoreScrollPosition,
        /// called from Update, copies FirstVisibleColumn into CursorColumn again.
        /// </summary>
        public virtual void SetFirstVisibleColumn(short column, IGlobalContext GlobalContext)
        {
            state.FirstVisibleColumn = column;
            state.CursorColumn = column;
        }

        /// <summary>
        /// Works on copies of colors and look, so the caller's objects are not changed. When the
        /// area grown by look.Version is dirty, it draws the edges of the area shrunk by inset on
        /// every side.
        /// </summary>
        public virtual bool ProcessText(VisualElementState elementState, FilledColorScheme colors, ElementLook look, short inset, short level, long flags, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            colors = (FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            look = (ElementLook)look.__getDeepCopy(GlobalContext);
            bool result;
            result = false;
            ChildSlots testArea;
            testArea = new ChildSlots(GlobalContext);
            testArea = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
            ChildSlots drawArea;
            drawArea = new ChildSlots(GlobalContext);
            drawArea = (ChildSlots)testArea.__getDeepCopy(GlobalContext);
            Temp.Visuelembase.InflateRegion(testArea, look.Version, GlobalContext);
            Temp.Visuelembase.DeflateRegion(drawArea, inset, inset, inset, inset, GlobalContext);
            if (Temp.Visuelembase.IsRegionDirty(Data, testArea, GlobalContext))
            {
                Data.GlobalData.ChartMath.DrawRegionEdges(drawArea, (0), look, colors, true, Data, Data.PaintBuffer, GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// The count of rows of the text up to its end (textBuffer.EndOffset, as ReadLines reads it): one more than its
        /// new-line characters.
        /// </summary>
        public virtual long CountLines(char[] text, LongWrapper lineCount, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            long result;
            result = 1;
            // Bounded by textBuffer.EndOffset rather than text's own length, so text must be at
            // least that long: "a\nb" gives 2 and an empty text gives 1.
            for (long i = 0; i < textBuffer.EndOffset; i++)
            {
                if (text[i] == Temp.Visuelemtexteditor.TextEditorDefaults.NewLineCharacter)
                {
                    result++;
                }
            }
            lineCount.value = result;
            return result;
        }

        public virtual bool IsCutKey(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            // state.LineEnd is compared with modifier constants and state.LineStart with key
            // codes: keyCut with DefaultFour, or 46 with DefaultOne.
            result = (((Temp.Visuelembase.Constants2.DefaultFour == state.LineEnd) & (keyCut == state.LineStart)) | ((Temp.Visuelembase.Constants2.DefaultOne == state.LineEnd) & (46 == state.LineStart)));
            return result;
        }

        public virtual void MoveCaretTo(short column, long offset, IGlobalContext GlobalContext)
        {
        }

        public virtual bool ActivateInput(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            IVisualElementIEC element;
            element = null;
            IVisualElementIEC self;
            self = this;
            element = self;
            // The element is opened as the input target only when it is not already the input
            // animation's element; the result is always false.
            if (self != null && (object)Data.InputData.Animation.Element != (object)element)
            {
                Temp.Visuelembase.Commands.ItemHolder.OpenElement(Data, element, GlobalContext);
            }
            return result;
        }

        public virtual void ApplyText(bool force, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Paints a row's background: the border colour when selected, the highlight colour when
        /// disabled, otherwise the text colour, as both primary and secondary colour. Filled draws
        /// a frame over the whole area. Otherwise RenderPolyBounds gets the area's width and height
        /// plus caretOffset, which is 2 right after a caret was drawn.
        /// </summary>
        public virtual void DrawBackground(ChildSlots area, bool selected, bool filled, short caretOffset, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            // A copy, so the caller's row rectangle is not changed.
            area = (ChildSlots)area.__getDeepCopy(GlobalContext);
            FilledColorScheme colors;
            colors = new FilledColorScheme(GlobalContext);
            ElementLook look;
            look = new ElementLook(GlobalContext);
            if (selected)
            {
                colors.SecondaryColor = this.editorState.GetBorderColor(GlobalContext) & 4294967295;
            }
            else
            {
                if (IsDisabled(GlobalContext))
                {
                    colors.SecondaryColor = this.editorState.GetHighlightColor(GlobalContext) & 4294967295;
                }
                else
                {
                    colors.SecondaryColor = this.editorState.GetTextColor(GlobalContext) & 4294967295;
                }
            }
            colors.PrimaryColor = (colors.SecondaryColor & 4294967295);
            if (filled)
            {
                Data.GlobalData.ChartMath.DrawElementFrame(area, (0), look, colors, Data, Data.PaintBuffer, GlobalContext);
            }
            else
            {
                Data.GlobalData.ChartMath.RenderPolyBounds((short)(area.Items[Temp.Visuelembase.Constants2.CornerTopRight].X - area.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X), (short)(area.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y - area.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y), caretOffset, (0), (0), Temp.Visuelembase.Constants2.avq, look, colors, Data, Data.PaintBuffer, GlobalContext);
            }
        }

        /// <summary>
        /// Snapshot into state.Selection of everything the next cycle compares against: view row
        /// and column, first-row offset, caret offset, caret row, column and rectangle, selection
        /// range, focus and the text variable's handle.
        /// </summary>
        public virtual void SaveState(IGlobalContext GlobalContext)
        {
            state.Selection.Row = state.FirstVisibleRow;
            state.Selection.FirstColumn = GetFirstVisibleColumn(GlobalContext);
            state.Selection.Elapsed = (state.Elapsed & 4294967295);
            state.Selection.RangeLength = (state.RangeLength & 4294967295);
            state.Selection.Flags = (EditFlags)state.Flags.__getDeepCopy(GlobalContext);
            state.Selection.StartRow = state.SelectionStartRow;
            state.Selection.StartColumn = state.SelectionStartColumn;
            state.Selection.Caret = (ChildSlots)state.Caret.__getDeepCopy(GlobalContext);
            state.Selection.RangeStart = (state.RangeStart & 4294967295);
            state.Selection.RangeEnd = (state.RangeEnd & 4294967295);
            state.Selection.IsFocused = state.IsFocused;
            // Kept so Process can see the handle drop to 0 on the next cycle and call
            // HandleVariableLost.
            state.Selection.Column = (clientRegistry.GetVariableHandle(state.Content.Text, GlobalContext) & 4294967295);
            ((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference2 = ((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference1;
        }

        public virtual void DrawCaret(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            ElementLook look;
            look = new ElementLook(GlobalContext);
            FilledColorScheme colors;
            colors = new FilledColorScheme(GlobalContext);
            // Caret in a fixed red, caretWidth wide and one character high, inset by caretPadding.
            colors.SecondaryColor = (Temp.Visuelembase.Constants2.ColorArgbRed & 4294967295);
            colors.PrimaryColor = (Temp.Visuelembase.Constants2.ColorArgbRed & 4294967295);
            Data.GlobalData.ChartMath.RenderPolyBounds(caretWidth, __ConversionFunctions.REAL_TO_INT((float)state.CharHeight), (0), caretPadding, (0), Temp.Visuelembase.Constants2.avq, look, colors, Data, Data.PaintBuffer, GlobalContext);
        }

        public virtual IVisualElementIEC[] GetChildElements(ShortWrapper Count, IGlobalContext GlobalContext)
        {
            IVisualElementIEC[] result;
            result = null;
            result = childElements;
            // Always 2: the horizontal bar, then the vertical bar.
            Count.value = (2);
            return result;
        }

        /// <summary>
        /// Places the caret on an absolute line and column, clamping both into range and writing an
        /// error code to bindings.ErrorHandling for each clamp. When both are clamped, the column's
        /// code is written last. The view scrolls only as far as needed to show the target.
        /// </summary>
        public virtual void GoTo(short column, int line, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool outsideView;
            short lineLength;
            int lastRow;
            bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.NoError, Data, GlobalContext);
            lastRow = __ConversionFunctions.UDINT_TO_DINT(state.BufferHandle);
            if (!(line < lastRow + state.TabWidth))
            {
                line = (lastRow + state.TabWidth) - 1;
                bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.LineAfterEnd, Data, GlobalContext);
            }
            else
            {
                if ((0) > line)
                {
                    line = 0;
                    bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.LineBelowStart, Data, GlobalContext);
                }
            }
            if (!(column < maxLineLength))
            {
                column = (short)(maxLineLength - 1);
                bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.ColumnAfterEnd, Data, GlobalContext);
            }
            else
            {
                if ((0) > column)
                {
                    column = (0);
                    bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.ColumnBelowStart, Data, GlobalContext);
                }
            }
            // A caret column already at or past maxLineLength is pulled back first.
            if (!(maxLineLength > state.SelectionStartColumn))
            {
                this.SetCaretColumn((short)(maxLineLength - 1), GlobalContext);
            }
            outsideView = true;
            // A line already in view only moves the caret row.
            if ((state.FirstVisibleRow <= line) & (line < (state.FirstVisibleRow + state.TabWidth)))
            {
                outsideView = false;
                state.SelectionStartRow = __ConversionFunctions.DINT_TO_INT(line - state.FirstVisibleRow);
            }
            else
            {
                if (line < state.TabWidth)
                {
                    state.FirstVisibleRow = (0);
                    state.SelectionStartRow = __ConversionFunctions.DINT_TO_INT(line);
                }
                else
                {
                    if (!(line < lastRow))
                    {
                        state.FirstVisibleRow = __ConversionFunctions.UDINT_TO_DINT(state.BufferHandle);
                        state.SelectionStartRow = __ConversionFunctions.DINT_TO_INT(line - state.FirstVisibleRow);
                    }
                    else
                    {
                        state.FirstVisibleRow = line;
                        state.SelectionStartRow = (0);
                    }
                }
            }
            // Columns follow the same rule: with 35 visible columns and a largest first column of
            // 165, column 100 gives first column 100 and caret column 0, and column 180 gives
            // first column 165 and caret column 15.
            if ((GetFirstVisibleColumn(GlobalContext) <= column) & (column < (GetFirstVisibleColumn(GlobalContext) + state.ScrollColumns)))
            {
                this.SetCaretColumn((short)(column - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
            }
            else
            {
                if (column < state.ScrollColumns)
                {
                    this.SetFirstVisibleColumn((0), GlobalContext);
                    this.SetCaretColumn(column, GlobalContext);
                }
                else
                {
                    if (column > state.ScrollRows)
                    {
                        this.SetFirstVisibleColumn(state.ScrollRows, GlobalContext);
                        this.SetCaretColumn((short)(column - state.ScrollRows), GlobalContext);
                    }
                    else
                    {
                        this.SetFirstVisibleColumn(column, GlobalContext);
                        this.SetCaretColumn((0), GlobalContext);
                    }
                }
            }
            // Only for a line already in view: lineIndex holds the rows of the old view until
            // Process reads them again, so another line's length is not known yet.
            if (!outsideView) {
                lineLength = this.GetCurrentLineLength(GlobalContext);
                this.EnsureColumnVisible(lineLength, GlobalContext);
            }
        }

        /// <summary>
        /// Handles a pointer event. Inside the text rows it places the caret and returns true,
        /// which HandleInput takes as the start of a drag. A press outside drops the focus. A move
        /// outside but within the columns and below the last row puts the caret on the last visible
        /// row, which lets a drag extend downward.
        /// </summary>
        public virtual bool HandleMouse(VisuEvent inputEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            cmpvisuhandler.VisuPoint eventPoint;
            eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint localPoint;
            localPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots screenArea;
            screenArea = new ChildSlots(GlobalContext);
            short targetY;
            short bottom;
            ChildSlots area;
            area = new ChildSlots(GlobalContext);
            eventPoint = Temp.Visuelembase.GetEventPoint(inputEvent, GlobalContext);
            ShortWrapper bottomWrapper;
            bottomWrapper = new ShortWrapper((short)(0));
            ChildSlots textArea;
            textArea = this.GetTextArea(bottomWrapper, GlobalContext);
            bottom = bottomWrapper.value;
            area = textArea;
            screenArea = this.Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext);
            if (Temp.Visuelembase.IsPointInRegion(eventPoint, screenArea, GlobalContext))
            {
                localPoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint, GlobalContext);
                this.PlaceCaretAt(inputEvent, localPoint.Y, GlobalContext);
                result = true;
            }
            else
            {
                if (inputEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseDown)
                {
                    SetFocus(false, Data.InputData.Animation, GlobalContext);
                }
                else if (inputEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseMove)
                {
                    if ((screenArea.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X <= eventPoint.X) && (eventPoint.X <= screenArea.Items[Temp.Visuelembase.Constants2.CornerTopRight].X))
                    {
                        if (eventPoint.Y > bottom)
                        {
                            // Half a character above the text bottom, so PlaceCaretAt's division
                            // lands on the last visible row.
                            targetY = (short)(bottom - __ConversionFunctions.REAL_TO_INT((float)(state.CharHeight / 2)));
                            this.PlaceCaretAt(inputEvent, targetY, GlobalContext);
                        }
                        state.IsPressed = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds "Error code = N, action = M" for a code other than ErrorCode0 and hands it to
        /// LogError with the copied source name.
        /// </summary>
        public virtual void InsertText(__IecString source, long errorCode, short action, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            source = source.__getDeepCopy();
            __IecString message;
            message = new __IecString(255);
            if (!(Temp.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode))
            {
                message.__MOVE(__IecString.__CONCAT("Error code = ", __ConversionFunctions.UDINT_TO_STRING(errorCode)));
                message.__MOVE(__IecString.__CONCAT(message, ", action = "));
                message.__MOVE(__IecString.__CONCAT(message, __ConversionFunctions.INT_TO_STRING(action)));
                this.LogError(source, message, GlobalContext);
            }
        }

        public virtual __IecString GetNextVariableName(IGlobalContext GlobalContext)
        {
            __IecString result;
            result = new __IecString(255);
            // Name for the next index: with Content.Text "Var" and TextLength 2 this gives
            // "Var.3".
            result.__MOVE(this.GetIndexedVariableName((short)(state.Content.TextLength + 1), GlobalContext));
            return result;
        }

        /// <summary>
        /// Setup that has to come before SetClientData. It lays out the bars and binds their values
        /// to the state, sets the font and registers with the client manager. It also fills the
        /// child slots, initialises the context with the line limit and scroll state, and moves
        /// clientDataHandle off -1 so that SetClientData does its work.
        /// </summary>
        public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            this.Visualisation = visualisation;
            visuStyle = (Temp.Visuelembase.GetVisuMode(GlobalContext));
            editorState.Initialize(GlobalContext);
            this.LayoutScrollBars(GlobalContext);
            // The scroll bars' values are the state's first visible column and row, under the names
            // that the state (an IVariableOwner) serves.
            horizontalScrollValue.SetVariable("m_ifirstvisiblecolumn", state, GlobalContext);
            verticalScrollValue.SetVariable("m_difirstvisiblerow", state, GlobalContext);
            font.FaceName.__MOVE(fontSettings.FontName);
            // Integer arithmetic: size 12 gives height 16, and size 10 gives 40 / 3 = 13.
            font.Height = (short)(fontSettings.FontSize * 4 / 3);
            if (clientDataHandle == -1)
            {
                // A handle already held is kept; only -1 becomes 0.
                clientDataHandle = 0;
            }
            ((IClientManager2)Temp.Visuelembase.Commands.ClientManager).AddClientManagerListener(clientManagerListener, (IGlobalContext)GlobalContext);
            clientRegistry.Initialize(10, GlobalContext);
            childElements[0] = horizontalScrollBar;
            childElements[1] = verticalScrollBar;
            editorContext.Initialize(maxLineLength, textMatcher, scrollBarState, selfEditor, GlobalContext);
            timedRequest.Host = this;
            return result;
        }

        public virtual void ClientCreated(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
        }

        public virtual void CheckFileOpen(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Finds the loaded row containing a buffer offset, or -1 when no row is loaded. Searching
        /// from the start gives the last row whose start is at or before the offset. With row
        /// starts 0, 3 and 6, offset 4 gives row 1 and offset 10 gives row 2; an offset before the
        /// first start gives 0. Searching from the end treats a row's start as the end of the
        /// previous row, which suits selection ends.
        /// </summary>
        public virtual short FindLine(long offset, bool fromStart, IGlobalContext GlobalContext)
        {
            short result;
            result = 0;
            short index = 0;
            short found = 0;
            short limit = 0;
            short last = 0;
            bool matched;
            long lineOffset = 0;
            result = (-1);
            matched = false;
            if (fromStart)
            {
                index = (0);
                limit = lineIndex.GetLastUsedIndex(GlobalContext);
                // Stops at the first row starting after offset; found is then the row before it.
                while ((index <= limit) && !matched)
                {
                    lineOffset = (lineIndex.GetValueAt(index, GlobalContext) & 4294967295);
                    if (!(lineOffset > offset))
                    {
                        found = (index);
                        index = ((short)(index + 1));
                    }
                    else
                    {
                        matched = true;
                    }
                }
                // Every row started at or before offset: the last row is the answer if its start
                // is at or before offset.
                if (!matched & (found == limit))
                {
                    matched = (lineOffset <= offset);
                }
            }
            else
            {
                last = (lineIndex.GetLastUsedIndex(GlobalContext));
                index = last;
                limit = (0);
                // Walks back while offset is at or before each row's start. With starts 0, 3 and
                // 6, offset 3 passes rows 2 and 1 and stops at row 0, returning 0, so a selection
                // ending exactly at a row's start belongs to the row above.
                while ((limit <= index) && !matched)
                {
                    lineOffset = (lineIndex.GetValueAt(index, GlobalContext) & 4294967295);
                    if (!(offset > lineOffset))
                    {
                        found = (index);
                        index = ((short)(index - 1));
                    }
                    else
                    {
                        matched = true;
                    }
                }
                if (matched)
                {
                    // Stopping at the last row itself means offset lies after its start, so that
                    // row is the answer; offset 7 gives row 2.
                    if (index == last)
                    {
                        found = (last);
                    }
                    else
                    {
                        // found is the first row whose start is at or after offset; the row before
                        // it holds the offset (offset 4 gives 2 − 1 = 1).
                        found = ((short)(found - 1));
                    }
                }
                else
                {
                    if (found == limit)
                    {
                        matched = (lineOffset <= offset);
                    }
                }
            }
            if (matched)
            {
                result = (found);
            }
            return result;
        }

        /// <summary>
        /// Writes the buffer's text to the text variable (TextBinding.TextValue).
        /// </summary>
        public virtual void WriteBack(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            if (!(Temp.Visuelembase.Constants2.NullObject == (object)bindings.TextBinding.TextValue))
            {
                // Only the first EndOffset characters are written; the zero after them is left
                // out.
                bindings.TextBinding.TextValue.SetValue(new __IecString(new string(textBuffer.Data, 0, (int)textBuffer.EndOffset)), GlobalContext);
            }
        }

        /// <summary>
        /// Keeps the caret on the same text after the view moved. A column change shifts the caret
        /// column the other way, so first column 10 → 15 moves caret column 8 to 3; a shift below 0
        /// leaves the caret alone. A row change of exactly one moves the caret row one the other
        /// way, within the visible rows. Larger row jumps leave it.
        /// </summary>
        public virtual void AdjustAfterScroll(IGlobalContext GlobalContext)
        {
            short previousColumn;
            short column;
            short caretColumn;
            int previousRow;
            int row;
            short delta;
            short newColumn;
            column = (GetFirstVisibleColumn(GlobalContext));
            previousColumn = (state.Selection.FirstColumn);
            row = (state.FirstVisibleRow);
            previousRow = (state.Selection.Row);
            if (!(column == previousColumn))
            {
                delta = ((short)(column - previousColumn));
                newColumn = ((short)(state.SelectionStartColumn - delta));
                if (!((0) > newColumn))
                {
                    this.SetCaretColumn(newColumn, GlobalContext);
                    caretColumn = ((short)(state.SelectionStartColumn + GetFirstVisibleColumn(GlobalContext)));
                    if (caretColumn < 0)
                    {
                        state.EditMode = ((short)((0) - caretColumn));
                    }
                    else
                    {
                        state.EditMode = (0);
                    }
                }
            }
            else
            {
                if (row == (previousRow + 1))
                {
                    if ((0) < state.SelectionStartRow)
                    {
                        state.SelectionStartRow = ((short)(state.SelectionStartRow - 1));
                    }
                }
                else
                {
                    if ((row + 1) == previousRow)
                    {
                        if (state.SelectionStartRow < (state.TabWidth - 1))
                        {
                            state.SelectionStartRow = ((short)(state.SelectionStartRow + 1));
                        }
                    }
                }
            }
        }

        public virtual void SetCaretColumn(short column, IGlobalContext GlobalContext)
        {
            // View-relative caret column: the absolute column is GetFirstVisibleColumn() plus
            // this.
            state.SelectionStartColumn = column;
        }

        public virtual short GetFirstVisibleColumn(IGlobalContext GlobalContext)
        {
            short result;
            result = 0;
            result = state.CursorColumn;
            return result;
        }

        public virtual bool SplitLine(char[] text, long textLength, ShortWrapper lineCount, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            return result;
        }

        public virtual bool LostFocus(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            // True from the moment another element takes the focus until SaveState copies
            // EditorReference1 into EditorReference2, which is at the end of the same update.
            result = (object)((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference2 == (object)this.selfElement & !((object)((__GlobalContext)GlobalContext).Visuelemtexteditor.EditorReference1 == (object)this.selfElement);
            return result;
        }

        /// <summary>
        /// Inserts the first count characters of text into the buffer at the caret (its row's
        /// start, plus its column, at most the row's length) and reads the rows again.
        /// </summary>
        public virtual void InsertChars(char[] text, long textLength, short count, IGlobalContext GlobalContext)
        {
            // A caret past the row's end inserts at the end: row start 10, caret column 5 and row
            // length 3 give offset 13.
            long offset = lineIndex.GetValueAt(state.SelectionStartRow, GlobalContext) + System.Math.Min(GetFirstVisibleColumn(GlobalContext) + state.SelectionStartColumn, GetCurrentLineLength(GlobalContext));
            // The new array keeps room for the zero after the text.
            char[] data = new char[textBuffer.EndOffset + count + 1];
            System.Array.Copy(textBuffer.Data, 0, data, 0, offset);
            System.Array.Copy(text, 0, data, offset, count);
            // Copies the tail including the character at EndOffset, so the terminating zero moves
            // along with the text.
            System.Array.Copy(textBuffer.Data, offset, data, offset + count, textBuffer.EndOffset - offset + 1);
            textBuffer.Data = data;
            textBuffer.EndOffset = textBuffer.EndOffset + count;
            // The line index gets the new array, since the old one is no longer the buffer.
            lineIndex.SetText(textBuffer.Data, GlobalContext);
            // Rows are read again from the same first-row offset, so rows after the insert point
            // get their new starts.
            this.ReadLines(state.Elapsed, state.TabWidth, new LongWrapper(0), GlobalContext);
        }

        /// <summary>
        /// Invalidates a caret rectangle widened so a blinking or moved caret leaves no trace.
        /// Horizontally it grows by charWidth − half on the left and charWidth + half on the right
        /// (−4 and +12 for width 8), vertically by 4. A caret rectangle with no height, as before
        /// the first UpdateCaretRectangle, invalidates nothing.
        /// </summary>
        public virtual void InvalidateCaretArea(ChildSlots caret, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            caret = (ChildSlots)caret.__getDeepCopy(GlobalContext);
            VisuRectangle rect;
            rect = new VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft;
            topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint bottomRight;
            bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            short charWidth;
            short halfWidth;
            topLeft = (cmpvisuhandler.VisuPoint)caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
            bottomRight = (cmpvisuhandler.VisuPoint)caret.Items[Temp.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
            if ((topLeft.Y < bottomRight.Y))
            {
                rect.TopLeft = (cmpvisuhandler.VisuPoint)(topLeft.__getDeepCopy(GlobalContext));
                rect.BottomRight = (cmpvisuhandler.VisuPoint)(bottomRight.__getDeepCopy(GlobalContext));
                charWidth = (__ConversionFunctions.REAL_TO_INT((float)state.CharWidth));
                halfWidth = ((short)(charWidth / 2));
                rect.TopLeft.X = (short)((rect.TopLeft.X - charWidth) + halfWidth);
                rect.BottomRight.X = (short)((rect.BottomRight.X + charWidth) + halfWidth);
                rect.TopLeft.Y = (short)(rect.TopLeft.Y - 4);
                rect.BottomRight.Y = (short)(rect.BottomRight.Y + 4);
                rect = (VisuRectangle)(Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext));
                Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
            }
        }

        public virtual bool IsCopyCommand(long eventType, long key, long modifiers, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            // True for a key event whose modifiers equal DefaultFour with the copy or cut key, or
            // equal DefaultOne with key 46.
            result = ((((Temp.Cmpvisuhandler.EventKind.akm == eventType) && (((Temp.Visuelembase.Constants2.DefaultFour == modifiers) && (((keyCopy == key) || (keyCut == key))) || (Temp.Visuelembase.Constants2.DefaultOne == modifiers) && (46 == key))))));
            return result;
        }

        public virtual object GetCurrentText(LongWrapper length, IGlobalContext GlobalContext)
        {
            object result;
            result = null;
            return result;
        }

        /// <summary>
        /// Makes an absolute column the caret column, scrolling when needed. In view (one past the
        /// last visible column counts) only the caret moves. Left of the view and within the first
        /// page, the view goes to 0. Otherwise the view puts the column two short of its right
        /// edge: with 35 visible columns, column 50 gives first column 17 and caret column 33.
        /// </summary>
        public virtual void ScrollToColumn(short column, IGlobalContext GlobalContext)
        {
            if ((GetFirstVisibleColumn(GlobalContext) <= column) && (column <= (GetFirstVisibleColumn(GlobalContext) + state.ScrollColumns)))
            {
                this.SetCaretColumn((short)(column - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
            }
            else
            {
                if ((column < GetFirstVisibleColumn(GlobalContext)) & column < state.ScrollColumns)
                {
                    this.SetFirstVisibleColumn((0), GlobalContext);
                    this.SetCaretColumn(column, GlobalContext);
                    // Recorded in the snapshot so Process does not treat this scroll as a bar move
                    // and shift the caret back.
                    state.Selection.FirstColumn = GetFirstVisibleColumn(GlobalContext);
                }
                else
                {
                    this.SetFirstVisibleColumn((short)((column - state.ScrollColumns) + 2), GlobalContext);
                    this.SetCaretColumn((short)(state.ScrollColumns - 2), GlobalContext);
                }
            }
        }

        public virtual __IecString GetVariableName(IGlobalContext GlobalContext)
        {
            __IecString result;
            result = new __IecString(255);
            // With no index (TextLength 0) the name is Content.Text itself; otherwise the indexed
            // name, such as "Var.2".
            if (0 == state.Content.TextLength)
            {
                result.__MOVE(state.Content.Text);
            }
            else
            {
                result.__MOVE(this.GetIndexedVariableName(state.Content.TextLength, GlobalContext));
            }
            return result;
        }

        public virtual void InvalidateSelection(IGlobalContext GlobalContext)
        {
            // Redraws the rows of both the old and the new range only when either end moved.
            if (!(state.Selection.RangeStart == state.RangeStart) | !(state.Selection.RangeEnd == state.RangeEnd))
            {
                this.InvalidateLines(state.Selection.RangeStart, state.Selection.RangeEnd, GlobalContext);
                this.InvalidateLines(state.RangeStart, state.RangeEnd, GlobalContext);
            }
        }

        public virtual short GetCaretColumn(IGlobalContext GlobalContext)
        {
            short result;
            result = 0;
            // EditMode is added on top of the view-relative column; UpdateCaretRectangle and
            // PublishState use this sum.
            result = (short)(state.SelectionStartColumn + state.EditMode);
            return result;
        }

        public virtual void LogFindError(long errorCode, short action, IGlobalContext GlobalContext)
        {
            // Same message format as the other log methods, under the source "prvFind".
            InsertText(new __IecString(7, "prvFind"), errorCode, action, GlobalContext);
        }

        /// <summary>
        /// Removes the selection (RangeStart to RangeEnd) from the buffer: the caret is put at
        /// offset (the selection's start), RemoveChars removes the selection's length there and the
        /// selection collapses onto the caret. False when nothing is selected.
        /// </summary>
        public virtual bool DeleteSelection(long offset, IGlobalContext GlobalContext)
        {
            bool result;
            result = state.RangeStart != state.RangeEnd;
            if (result)
            {
                // The caret goes to the selection's start row and, through its column in that row,
                // to the selection's start column.
                state.SelectionStartRow = FindLine(offset, true, GlobalContext);
                SetCaretColumn((short)(GetColumnInLine(offset, state.SelectionStartRow, GlobalContext) - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
                // Removes RangeEnd − RangeStart characters at the caret, which now sits at the
                // selection's start.
                RemoveChars(null, 0, (short)(state.RangeEnd - state.RangeStart), GlobalContext);
                // Selection and caret offset all collapse onto the former start.
                state.RangeStart = state.RangeEnd = state.RangeLength = offset;
            }
            return result;
        }

        public virtual void LogTempFileError(long errorCode, short action, IGlobalContext GlobalContext)
        {
            InsertText(new __IecString(24, "prvSaveIntoTemporaryFile"), errorCode, action, GlobalContext);
        }

        public virtual void MoveSelection(long offset, short count, bool forward, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// A typed character: inserted at the caret, the caret moved after it (as the Right key
        /// moves it), and the text written back to its variable.
        /// </summary>
        public virtual void HandleCharacter(long key, IGlobalContext GlobalContext)
        {
            // A selection is replaced by the typed character: it is removed first, and the
            // character goes in at its start.
            this.DeleteSelection(state.RangeStart, GlobalContext);
            this.InsertChars(new char[] { (char)key }, 1, (short)(1), GlobalContext);
            // resetError true also clears the error code written by an earlier GoTo or key.
            this.HandleNavigationKey(39, true, GlobalContext);
            this.WriteBack(GlobalContext);
        }

        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Where the selection (RangeStart to RangeEnd) lies in the row of the given length, in the
        /// row's visible columns: selectionMode 0 none, 1 the whole row (DrawLineWithCaret's
        /// selected mode), 2 inside it (DrawLineWithSelection), 3 from before it to selectionEnd
        /// (DrawLineWithLeadingSelection), 4 from selectionStart past its end
        /// (DrawLineWithTrailingSelection).
        /// </summary>
        public virtual void GetSelectionBounds(short row, short length, ShortWrapper selectionMode, ShortWrapper selectionStart, ShortWrapper selectionEnd, IGlobalContext GlobalContext)
        {
            // rowStart is the buffer offset of the row's first visible column, so the returned
            // bounds are in visible columns. With row start 100, no scroll and length 10, range
            // 103..107 gives 3 and 7, mode 2. Range 95..105 gives mode 3, range 105..120 gives
            // mode 4, and range 95..120 gives mode 1.
            long rowStart = lineIndex.GetValueAt(row, GlobalContext) + GetFirstVisibleColumn(GlobalContext);
            selectionStart.value = (short)(state.RangeStart - rowStart);
            selectionEnd.value = (short)(state.RangeEnd - rowStart);
            // An empty range, one ending at or before the row, or one starting past its end leaves
            // the row unselected; a range ending exactly at the row's end (110) is still mode 2,
            // not 4.
            if (state.RangeStart == state.RangeEnd || state.RangeEnd <= rowStart || rowStart + length < state.RangeStart)
                selectionMode.value = 0;
            else if (state.RangeStart <= rowStart)
                selectionMode.value = (short)(rowStart + length < state.RangeEnd ? 1 : 3);
            else
                selectionMode.value = (short)(rowStart + length < state.RangeEnd ? 4 : 2);
        }

        public virtual void ScrollUpOneLine(IGlobalContext GlobalContext)
        {
            long offset;
            long lineLength;
            // Lower bound of the backward scan: one row (maxLineLength characters, times the
            // matcher's units per character) before the first visible row.
            lineLength = (__ConversionFunctions.INT_TO_UDINT((short)(maxLineLength * textMatcher.GetStateCode(GlobalContext))) & 4294967295);
            offset = (state.Elapsed & 4294967295);
            if (offset < lineLength)
            {
                offset = (0);
            }
            else
            {
                offset = ((offset - lineLength) & 4294967295);
            }
            // The previous row starts after the last new-line before the one that ends it, not before offset (a row is
            // at most maxLineLength long); the rows are read from there.
            long start = state.Elapsed - 1;
            // With a previous row "abc\n" at 46 to 49 and Elapsed 50, start goes 49 → 48 → 47 → 46
            // and stops because Data[45] is the new-line before it. At Elapsed 0 start is −1 and
            // nothing changes.
            while (offset < start && textBuffer.Data[start - 1] != ((__GlobalContext)GlobalContext).Visuelemtexteditor.TextEditorDefaults.NewLineCharacter)
            {
                start--;
            }
            if (0 <= start)
            {
                state.Elapsed = start;
                this.ReadLines(state.Elapsed, state.TabWidth, new LongWrapper(0), GlobalContext);
            }
        }

        public virtual void GoToCaret(IGlobalContext GlobalContext)
        {
            // Re-places the caret through GoTo at its own absolute position, which clamps it and
            // scrolls it into view.
            this.GoTo((short)(GetFirstVisibleColumn(GlobalContext) + state.SelectionStartColumn), state.FirstVisibleRow + state.SelectionStartRow, GlobalContext);
            state.Selection.FirstColumn = GetFirstVisibleColumn(GlobalContext);
        }

        public virtual bool CaretMoved(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            // True when the caret row or column differs from the last snapshot.
            result = !(state.Selection.StartRow == state.SelectionStartRow) | !(state.Selection.StartColumn == state.SelectionStartColumn);
            return result;
        }

        public virtual void ClearSelection(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// A running checksum of everything that needs a full redraw: the base element, both bars,
        /// the text variable's handle, IsRunning, SecondaryFlag, whether there is a text variable,
        /// and the error code. GetUpdateRects compares it with the value stored per client.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            long result;
            result = 0;
            long part;
            long handle;
            part = (base.GetUpdateCounter(GlobalContext) & 4294967295);
            result = (Temp.Visuelembase.VisuFctAddChecksum(result, part, GlobalContext) & 4294967295);
            part = (verticalScrollBar.GetUpdateCounter(GlobalContext) & 4294967295);
            result = (Temp.Visuelembase.VisuFctAddChecksum(result, part, GlobalContext) & 4294967295);
            part = (horizontalScrollBar.GetUpdateCounter(GlobalContext) & 4294967295);
            result = (Temp.Visuelembase.VisuFctAddChecksum(result, part, GlobalContext) & 4294967295);
            handle = (clientRegistry.GetVariableHandle(state.Content.Text, GlobalContext) & 4294967295);
            result = (Temp.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.DWORD_TO_UDINT(handle), GlobalContext) & 4294967295);
            result = (Temp.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.BOOL_TO_UDINT(state.IsRunning), GlobalContext) & 4294967295);
            if (!(Temp.Visuelembase.Constants2.NullObject == (object)bindings.SecondaryFlag))
            {
                result = (Temp.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.BOOL_TO_UDINT(bindings.SecondaryFlag.GetValue(GlobalContext)), GlobalContext) & 4294967295);
            }
            result = (Temp.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.BOOL_TO_UDINT(HasTextVariable(GlobalContext)), GlobalContext) & 4294967295);
            result = Temp.Visuelembase.VisuFctAddChecksum(result, errorState, GlobalContext);
            return result;
        }

        /// <summary>
        /// Takes the text variable's value (TextBinding.TextValue, key 4132196440) into the primary
        /// buffer when it differs from the buffer; the rows are read again on the next cycle (the
        /// pending reload of Process).
        /// </summary>
        public virtual void UpdateTextVariable(IGlobalContext GlobalContext)
        {
            string text = bindings.TextBinding.GetText(GlobalContext).GetString();
            // Only a different text replaces the buffer, so an unchanged variable does not reset
            // the view each cycle.
            if (textBuffer.Data == null || !text.Equals(new string(textBuffer.Data, 0, (int)textBuffer.EndOffset)))
            {
                // The array ends with a zero, which InsertChars and RemoveChars copy along with
                // the text.
                textBuffer.Data = (text + "\0").ToCharArray();
                textBuffer.EndOffset = text.Length;
                lineIndex.SetText(textBuffer.Data, GlobalContext);
                // One buffer unit per character: the matcher's code 1, by which caret offsets and columns are scaled.
                textMatcher.SetState(1, GlobalContext);
                // The rows are read again from the view's first row (FirstVisibleRow), which a scroll may have moved, at
                // once: a row start of the old text may lie past a new-line of the new one (a row of no characters).
                state.Elapsed = this.AdvanceLines(0, state.FirstVisibleRow, GlobalContext);
                this.ReadLines(state.Elapsed, state.TabWidth, new LongWrapper(0), GlobalContext);
                state.IsRunning = true;
            }
        }

        /// <summary>
        /// The caret's buffer offset: start of the caret row plus the absolute column (first
        /// visible column + caret column) plus EditMode. inBytes scales the column and EditMode by
        /// the matcher's units per character; otherwise the row start goes through
        /// textMatcher.GetOffset. Row start 120, first column 4, caret column 6 and 1 unit per
        /// character give 130.
        /// </summary>
        public virtual long GetCaretOffset(bool inBytes, IGlobalContext GlobalContext)
        {
            long result;
            result = 0;
            short column;
            result = (lineIndex.GetValueAt(state.SelectionStartRow, GlobalContext) & 4294967295);
            column = (short)(state.SelectionStartColumn + GetFirstVisibleColumn(GlobalContext));
            if(inBytes)
            {
                column *= textMatcher.GetStateCode(GlobalContext);
                    result = (result + (__ConversionFunctions.INT_TO_UDINT((short)(textMatcher.GetStateCode(GlobalContext) * state.EditMode))) & 4294967295);
                }
            else
            {
                    result = (textMatcher.GetOffset(result, GlobalContext) & 4294967295);
                    result = (result + (__ConversionFunctions.INT_TO_UDINT(state.EditMode)) & 4294967295);
                }
            result = (result + (__ConversionFunctions.INT_TO_UDINT(column)) & 4294967295);
            return result;
        }

        public virtual void UpdateFileName(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Draws a row with a selection inside it in three parts: the part before selectionStart in
        /// textColor, the selected part in the selection colour, and the rest in textColor. Each
        /// part is cut with WriteSegment, drawn, restored with InsertSegment, then skipped with
        /// SkipChars. The caret is drawn at whichever boundary it sits on.
        /// </summary>
        public virtual bool DrawLineWithSelection(short row, char[] text, ChildSlots area, FilledColorScheme colors, long textColor, ElementLook look, bool clip, short selectionStart, short selectionEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            int savedIndex;
            short caretOffset;
            font.Color = (textColor & 4294967295);
            savedIndex = textMatcher.FindIndex(text, selectionStart, GlobalContext) & 65535;
            textMatcher.WriteSegment(text, (0), __ConversionFunctions.INT_TO_UDINT(selectionStart), GlobalContext);
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avo, Data, Data.PaintBuffer, GlobalContext);
            textMatcher.InsertSegment(text, savedIndex, __ConversionFunctions.INT_TO_UDINT(selectionStart), GlobalContext);
            caretOffset = (0);
            if (IsCaretVisible(GlobalContext) & (selectionStart == state.SelectionStartColumn))
            {
                DrawCaret(GlobalContext);
                caretOffset = (2);
            }
            // Background behind the selected part; caretOffset is 2 when the caret was drawn just
            // before it.
            this.DrawBackground(area, true, false, caretOffset, GlobalContext);
            text = SkipChars(text, selectionStart, GlobalContext);
            // Counts are relative to the text after SkipChars, so the selected part is
            // selectionEnd − selectionStart characters long.
            savedIndex = textMatcher.FindIndex(text, (short)(selectionEnd - selectionStart), GlobalContext) & 65535;
            textMatcher.WriteSegment(text, (0), __ConversionFunctions.INT_TO_UDINT((short)(selectionEnd - selectionStart)), GlobalContext);
            font.Color = editorState.GetSelectionColor(GlobalContext) & 4294967295;
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avp | Temp.Visuelembase.Constants2.avo, Data, Data.PaintBuffer, GlobalContext);
            textMatcher.InsertSegment(text, savedIndex, __ConversionFunctions.INT_TO_UDINT((short)(selectionEnd - selectionStart)), GlobalContext);
            caretOffset = (0);
            if (IsCaretVisible(GlobalContext) & (selectionEnd == state.SelectionStartColumn))
            {
                DrawCaret(GlobalContext);
                caretOffset = (2);
            }
            this.DrawBackground(area, false, false, caretOffset, GlobalContext);
            text = SkipChars(text, (short)(selectionEnd - selectionStart), GlobalContext);
            font.Color = (textColor & 4294967295);
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avp, Data, Data.PaintBuffer, GlobalContext);
            return result;
        }

        /// <summary>
        /// One update step, run from GetUpdateRects: it reloads rows when a measure or text change
        /// asked for it, turns a change of FirstVisibleRow into a reload of rows, and keeps the
        /// caret on its text after a scroll. It also takes the text variable, recomputes the caret
        /// rectangle and offset, and finally moves the selection. All of it compares against the
        /// snapshot SaveState took at the end of the previous cycle.
        /// </summary>
        public virtual bool Process(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            short scrollCommand;
            bool positionChanged;
            bool hasRequestedLine = false;
            int requestedLine = 0;
            long handle;
            long rowDelta;
            long firstOffset;
            int lineCount;
            // While the updater has work and scrollBarState is not yet initialized, the whole step
            // is skipped.
            if ((elementUpdater.TryUpdate(true, GlobalContext)))
            {
                if (!(scrollBarState.GetIsInitialized(GlobalContext)))
                {
                    return result;
                }
            }
            if (HasTextVariable(GlobalContext))
            {
                IntWrapper requestedLineWrapper;
                requestedLineWrapper = new IntWrapper(0);
                bool found;
                found = (TryGetRequestedLine(requestedLineWrapper, GlobalContext));
                requestedLine = (requestedLineWrapper.value);
                hasRequestedLine = (found);
                // IsRunning is set by HandleInput after measuring and by UpdateTextVariable, and
                // asks for the rows to be read again here once.
                if (state.IsRunning)
                {
                    this.OnScrolled(GlobalContext);
                    LongWrapper linesRead;
                    linesRead = new LongWrapper(0);
                    this.ReadLines(state.Elapsed, state.TabWidth, linesRead, GlobalContext);
                    state.IsRunning = false;
                }
                handle = (clientRegistry.GetVariableHandle(state.Content.Text, GlobalContext) & 4294967295);
                // A handle that was non-zero at the last snapshot and is now 0 means the variable
                // went away.
                if ((0 == handle) && !(0 == state.Selection.Column))
                {
                    this.HandleVariableLost(GlobalContext);
                }
                // The first visible row moved since the last cycle: by a key, GoTo or the bar
                // writing the state's first visible row. The bar's own last interaction decides
                // how to reload; failing that, the distance does: more than one row gives 6, one
                // row down gives 2, one row up gives 1.
                if (!(state.FirstVisibleRow == state.Selection.Row))
                {
                    scrollCommand = this.verticalScrollBar.GetScrollBarInteraction(GlobalContext);
                    if ((0) == scrollCommand)
                    {
                        if ((1) < System.Math.Abs(state.FirstVisibleRow - state.Selection.Row))
                        {
                            scrollCommand = (6);
                        }
                        else
                        {
                            if ((1) == System.Math.Abs(state.FirstVisibleRow - state.Selection.Row))
                            {
                                if (state.FirstVisibleRow > state.Selection.Row)
                                {
                                    scrollCommand = (2);
                                }
                                else
                                {
                                    scrollCommand = (1);
                                }
                            }
                        }
                    }
                    if (!(state.FirstVisibleRow == state.Selection.Row))
                    {
                        OnScrolled(GlobalContext);
                    }
                    if ((2) == scrollCommand)
                    {
                        this.ScrollDownLines((1), GlobalContext);
                    }
                    else if ((1) == scrollCommand)
                    {
                        this.ScrollUpOneLine(GlobalContext);
                    }
                    else if ((5) == scrollCommand)
                    {
                        this.RecomputeOffset(GlobalContext);
                    }
                    else if ((6) == scrollCommand) {
                        rowDelta = (state.FirstVisibleRow - state.Selection.Row);
                        // A jump of more than two pages starts from an offset and row count that
                        // scrollBarState gives, instead of walking every row. With 10 visible rows
                        // a jump of 25 takes this path, a jump of 7 calls ScrollDownLines(7), and
                        // a jump of −3 calls ScrollUpOneLine three times.
                        if ((2 * state.TabWidth) < System.Math.Abs(rowDelta))
                        {
                            LongWrapper offsetWrapper;
                            offsetWrapper = new LongWrapper(0);
                            IntWrapper countWrapper;
                            countWrapper = new IntWrapper(0);
                            scrollBarState.SetCount(state.FirstVisibleRow, offsetWrapper, countWrapper, GlobalContext);
                            firstOffset = offsetWrapper.value;
                            lineCount = countWrapper.value;
                            state.Elapsed = (AdvanceLines(firstOffset, lineCount, GlobalContext) & 4294967295);
                            LongWrapper linesRead;
                            linesRead = new LongWrapper(0);
                            this.ReadLines(state.Elapsed, state.TabWidth, linesRead, GlobalContext);
                        }
                        else
                        {
                            if ((0) < rowDelta)
                            {
                                this.ScrollDownLines((int)(rowDelta), GlobalContext);
                            }
                            else
                            {
                                int step;
                                step = (int)(rowDelta);
                                // Runs −rowDelta times: for −3, step takes −3, −2, −1.
                                while (!(step > -1))
                                {
                                    this.ScrollUpOneLine(GlobalContext);
                                    step++;
                                }
                            }
                        }
                    }
                }
            }
            if ((hasRequestedLine))
            {
                this.SelectLine(requestedLine, GlobalContext);
            }
            // Either the first visible column or the first visible row differs from the snapshot.
            positionChanged = !(state.Selection.FirstColumn == GetFirstVisibleColumn(GlobalContext)) | !(state.Selection.Row == state.FirstVisibleRow);
            if (positionChanged)
            {
                this.AdjustAfterScroll(GlobalContext);
            }
            this.UpdateBindings(GlobalContext);
            this.UpdateFileName(GlobalContext);
            this.UpdateTextVariable(GlobalContext);
            this.UpdateFocusElement(GlobalContext);
            this.ProcessPendingText(GlobalContext);
            if (this.CaretMoved(GlobalContext)) {
                // The caret rectangle is recomputed only when the caret row or column changed, and
                // InvalidateCaretIfFocused then redraws old and new positions.
                UpdateCaretRectangle(GlobalContext);
            }
            if (HasTextVariable(GlobalContext))
            {
                // IsDirty makes PublishState write the caret's column and row to their bindings.
                state.IsDirty = !(state.Selection.StartRow == state.SelectionStartRow) | !(state.Selection.StartColumn == state.SelectionStartColumn) | positionChanged;
                // The caret's offset is stored before UpdateSelection, which reads it.
                state.RangeLength = (GetCaretOffset(true, GlobalContext) & 4294967295);
                if (!(Temp.Visuelembase.Constants2.NullObject == (object)bindings.SecondaryFlag))
                {
                    if (bindings.SecondaryFlag.GetValue(GlobalContext))
                    {
                        inputMode = (0);
                    }
                    else
                    {
                        inputMode = (1);
                    }
                }
            }
            UpdateSelection(GlobalContext);
            return result;
        }

        public virtual __IecString GetIndexedVariableName(short index, IGlobalContext GlobalContext)
        {
            __IecString result;
            result = new __IecString(255);
            __IecString suffix;
            suffix = new __IecString();
            suffix.__MOVE(__ConversionFunctions.INT_TO_STRING(index));
            suffix.__MOVE(__IecString.__CONCAT(".", suffix));
            // Content.Text "Var" with index 3 gives "Var.3".
            result.__MOVE(__IecString.__CONCAT(state.Content.Text, suffix));
            return result;
        }

        public virtual short GetColumnInLine(long offset, short line, IGlobalContext GlobalContext)
        {
            short result;
            result = 0;
            long lineOffset;
            result = (short)(-(1));
            if (!((0) > line))
            {
                lineOffset = (lineIndex.GetValueAt(line, GlobalContext) & 4294967295);
                // Characters from the row's start: offset 13, row start 10 and 1 unit per
                // character give 3. A negative row gives −1.
                result = (__ConversionFunctions.UDINT_TO_INT((offset - lineOffset) / __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))));
            }
            return result;
        }

        public virtual bool IsDisabled(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            return result;
        }

        /// <summary>
        /// Invalidates full-width rows covering a buffer range, using the start row from a forward
        /// search and the end row from a backward search. The rectangle runs from Bounds' top +
        /// firstLine × CharHeight down to (lastLine + 1) × CharHeight plus both margins, grown by
        /// 4. Rows 2 to 3 with height 16 span 32 to 66 before growing. A range 0..0 invalidates
        /// nothing.
        /// </summary>
        public virtual void InvalidateLines(long startOffset, long endOffset, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            short firstLine;
            short lastLine;
            VisuRectangle rect;
            rect = new VisuRectangle(GlobalContext);
            short height;
            if (!((0 == startOffset) & (0 == endOffset)))
            {
                firstLine = FindLine(startOffset, true, GlobalContext);
                lastLine = FindLine(endOffset, false, GlobalContext);
                if (!(firstLine > lastLine))
                {
                    lastLine = ((short)(lastLine + 1));
                    rect.TopLeft = (cmpvisuhandler.VisuPoint)this.Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                    rect.BottomRight = (cmpvisuhandler.VisuPoint)this.Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                    height = (short)(firstLine * __ConversionFunctions.REAL_TO_INT((float)state.CharHeight));
                    rect.TopLeft.Y = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + height);
                    height = (short)((lastLine * __ConversionFunctions.REAL_TO_INT((float)state.CharHeight)) + topMargin + bottomMargin);
                    rect.BottomRight.Y = (short)(Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + height);
                    Temp.Visuelembase.InflateRect(rect, 4, GlobalContext);
                    rect = (VisuRectangle)(Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext));
                    Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                }
            }
        }

        /// <summary>
        /// Selects the word around the caret. The caret's offset is made relative to the first
        /// visible row less textMatcher.ComputeLength(textBuffer). From there it walks back, then
        /// forward, in matcher units until MatchesAnyCode is true at a position of
        /// textBuffer.Label, moving the caret column with each step back. If a non-empty span
        /// remains, the range is set from it and the caret offset is put at its start; otherwise
        /// the caret column is restored.
        /// </summary>
        public virtual void SelectWord(IGlobalContext GlobalContext)
        {
            long
            caretOffset;
            long relative;
            long wordStart;
            long wordEnd;
            short savedColumn;
            caretOffset = (GetCaretOffset(true, GlobalContext) & 4294967295);
            relative = (caretOffset - state.Elapsed) & 4294967295;
            relative = (relative - textMatcher.ComputeLength(textBuffer, GlobalContext)) & 4294967295;
            savedColumn = (state.SelectionStartColumn);
            wordStart = (relative & 4294967295);
            // A caret on a matching position first looks one position back, so a caret just after
            // a word still selects that word.
            if (textMatcher.MatchesAnyCode(textBuffer.Label, __ConversionFunctions.UDINT_TO_INT(wordStart), GlobalContext))
            {
                wordStart = (wordStart - __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295;
                if (textMatcher.MatchesAnyCode(textBuffer.Label, __ConversionFunctions.UDINT_TO_INT(wordStart), GlobalContext))
                {
                    wordStart = (wordStart + __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295;
                }
                else
                {
                    relative = (relative - __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295;
                    SetCaretColumn((short)(state.SelectionStartColumn - 1), GlobalContext);
                }
            }
            while (!textMatcher.MatchesAnyCode(textBuffer.Label, __ConversionFunctions.UDINT_TO_INT(wordStart), GlobalContext) & (wordStart > (0)))
            {
                wordStart = (wordStart - __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295;
                SetCaretColumn((short)(state.SelectionStartColumn - 1), GlobalContext);
            }
            if (textMatcher.MatchesAnyCode(textBuffer.Label, __ConversionFunctions.UDINT_TO_INT(wordStart), GlobalContext))
            {
                wordStart = (wordStart + __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295;
                SetCaretColumn((short)(state.SelectionStartColumn + 1), GlobalContext);
            }
            wordEnd = (relative & 4294967295);
            for (; !textMatcher.MatchesAnyCode(textBuffer.Label, __ConversionFunctions.UDINT_TO_INT(wordEnd), GlobalContext) & wordEnd < textBuffer.EndOffset; wordEnd = (wordEnd + __ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295)
            {
            }
            if (wordStart < wordEnd)
            {
                // Back in buffer offsets: the matcher length and the first visible row's offset
                // are added back to both ends.
                state.RangeStart = (textMatcher.ComputeLength(textBuffer, GlobalContext) + (wordStart + state.Elapsed) & 4294967295);
                state.RangeEnd = (textMatcher.ComputeLength(textBuffer, GlobalContext) + (wordEnd + state.Elapsed) & 4294967295);
                state.RangeLength = ((state.RangeStart) * (__ConversionFunctions.INT_TO_UDINT(textMatcher.GetStateCode(GlobalContext))) & 4294967295);
            }
            else
            {
                SetCaretColumn(savedColumn, GlobalContext);
            }
        }

        /// <summary>
        /// The offset of the row count rows after the one at offset (at most the text's end).
        /// </summary>
        public virtual long AdvanceLines(long offset, int count, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            long result;
            result = offset;
            // For "ab\ncd\nef", offset 0 and count 2, the new-lines at 2 and 5 are passed and the
            // result is 6, a row start. A count of 0 returns offset unchanged, and the text's end
            // stops the walk early.
            while (0 < count && result < textBuffer.EndOffset)
            {
                if (textBuffer.Data[result] == Temp.Visuelemtexteditor.TextEditorDefaults.NewLineCharacter)
                {
                    count--;
                }
                result++;
            }
            return result;
        }

        public override bool Paint(long paintFlags, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            base.Paint(paintFlags, GlobalContext);
            // The matcher state is saved in the shared state, so SetClientData can restore it.
            state.ActiveTabStop = textMatcher.GetState(GlobalContext);
            // The error frame needs a non-zero code with its top bit clear and paint flag bit 2
            // set.
            if ((this.errorState != 0) && ((this.errorState & 2147483648) == 0) && ((paintFlags & 2) == 2))
            {
                Temp.Visuelembase.DrawErrorFrame(Data, Bounds, this.errorText, GlobalContext);
            }
            return result;
        }

        public virtual void SetSelection(short code, IGlobalContext GlobalContext)
        {
            bindings.ErrorHandling.SetValue(code, Data, GlobalContext);
            this.CloseFile(GlobalContext);
            // Clears the variable name in Content.Text after the code is written and CloseFile
            // runs.
            state.Content.Text.__MOVE(new __IecString(255, ""));
        }

        /// <summary>
        /// Selects a whole line that lies in the view and moves the caret to its column 0 through
        /// GoTo. The row is the line minus FirstVisibleRow, so it must be a loaded row. The range
        /// runs from the row's start over its length times the matcher's units per character: a
        /// 12-character row starting at 80 gives 80..92.
        /// </summary>
        public virtual void SelectLine(int line, IGlobalContext GlobalContext)
        {
            short row;
            short column;
            short lineLength;
            row = __ConversionFunctions.DINT_TO_INT(line - state.FirstVisibleRow);
            state.RangeStart = (lineIndex.GetValueAt(row, GlobalContext) & 4294967295);
            lineLength = (GetLineLength(row, false, GlobalContext));
            state.RangeEnd = (state.RangeStart + (__ConversionFunctions.INT_TO_UDINT((short)(lineLength * textMatcher.GetStateCode(GlobalContext)))) & 4294967295);
            column = (0);
            GoTo(column, line, GlobalContext);
        }

        /// <summary>
        /// Draws a straight line between two points as a four-corner region. Equal X gives a
        /// vertical pair of edges; otherwise from is used as both left corners and to as both right
        /// ones. The copies keep the caller's Bounds points unchanged.
        /// </summary>
        public virtual void DrawLine(RenderTarget target, ElementLook look, FilledColorScheme colors, cmpvisuhandler.VisuPoint from, cmpvisuhandler.VisuPoint to, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            from = (cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
            to = (cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
            ChildSlots line;
            line = new ChildSlots(GlobalContext);
            line.Items[Temp.Visuelembase.Constants2.CornerTopLeft] = (cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
            if (from.X 
== to.X)
            {
                line.Items[Temp.Visuelembase.Constants2.CornerTopRight] = (cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
                line.Items[Temp.Visuelembase.Constants2.CornerBottomLeft] = (cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
                line.Items[Temp.Visuelembase.Constants2.CornerBottomRight] = (cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
            }
            else
            {
                line.Items[Temp.Visuelembase.Constants2.CornerBottomLeft] = (cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
                line.Items[Temp.Visuelembase.Constants2.CornerTopRight] = (cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
                line.Items[Temp.Visuelembase.Constants2.CornerBottomRight] = (cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
            }
            Data.GlobalData.ChartMath.DrawElementFrame(line, Temp.Visuelemtexteditor.TextEditorDefaults.TabWidth, look, colors, Data, target, GlobalContext);
        }

        /// <summary>
        /// Places the caret from a pointer position. The column comes from the event's X less the
        /// element's screen left, divided by CharWidth: 143 − 100 = 43 and 43 / 8 gives column 5.
        /// The row comes from y less the element's top, divided by CharHeight, and is clamped to
        /// the text's last line. A press without Shift sets the anchor (RangeOffset) to the caret.
        /// The selection always runs from anchor to caret, whichever is smaller first.
        /// </summary>
        public virtual void PlaceCaretAt(VisuEvent inputEvent, short y, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuPoint eventPoint;
            eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint localPoint;
            localPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots screenBounds;
            screenBounds = new ChildSlots(GlobalContext);
            short lineLength;
            bool shiftPressed;
            eventPoint = Temp.Visuelembase.GetEventPoint(inputEvent, GlobalContext);
            screenBounds = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
            localPoint =  Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint, GlobalContext);
            SetCaretColumn(__ConversionFunctions.DINT_TO_INT((int)((eventPoint.X - screenBounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X) / state.CharWidth)), GlobalContext);
            state.SelectionStartRow =  __ConversionFunctions.DINT_TO_INT((int)((y - Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y) / state.CharHeight));
            state.EditMode = (0);
            // Rows past the text's line count are pulled back to its last line, and to row 0 for a
            // count of 0.
            if (!(__ConversionFunctions.INT_TO_UDINT(state.SelectionStartRow) < state.Start))
            {
                if ((0) == state.Start)
                {
                    state.SelectionStartRow = (0);
                }
                else
                {
                    state.SelectionStartRow = (__ConversionFunctions.UDINT_TO_INT(state.Start - 1));
                }
            }
            lineLength = GetCurrentLineLength(GlobalContext);
            EnsureColumnVisible(lineLength, GlobalContext);
            state.RangeLength = (GetCaretOffset(true, GlobalContext) & 4294967295);
            // The Shift state is read from the event's Sequence bits.
            shiftPressed = (!((inputEvent.Sequence & Temp.Visuelembase.Constants2.StepEight) == 0));
            // A release with Shift held takes the focus and keeps the earlier anchor, so the range
            // grows from it to the new caret.
            if (Temp.Cmpvisuhandler.EventKind.MouseUp == inputEvent.Source && shiftPressed)
            {
                bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.NoError, Data, GlobalContext);
                RequestFocus(GlobalContext);
            }
            if (Temp.Cmpvisuhandler.EventKind.MouseDown == inputEvent.Source && !shiftPressed)
            {
                state.RangeOffset = (state.RangeLength & 4294967295);
                state.IsInsertMode = true;
                bindings.ErrorHandling.SetValue(Temp.Visuelemtexteditor.TextEditorDefaults.NoError, Data, GlobalContext);
                RequestFocus(GlobalContext);
            }
            // Anchor 40 and caret 25 give range 25..40; equal values give an empty range at the
            // caret.
            if (!(state.RangeOffset > state.RangeLength))
            {
                state.RangeStart = (state.RangeOffset & 4294967295);
                state.RangeEnd = (state.RangeLength & 4294967295);
            }
            else
            {
                state.RangeStart = (state.RangeLength & 4294967295);
                state.RangeEnd = (state.RangeOffset & 4294967295);
            }
        }

        public virtual void CopyText(long offset, long length, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Moves the caret up one row, or at the top row scrolls the view up one row unless a drag
        /// is in progress, and returns whether anything moved. The length reported is that of the
        /// caret row's entry in lineIndex.
        /// </summary>
        public virtual bool MoveUp(ShortWrapper lineLength, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            bool moved;
            moved = false;
            if ((0) < state.SelectionStartRow)
            {
                state.SelectionStartRow = (short)(state.SelectionStartRow - 1);
                moved = true;
            }
            else
            {
                if (!isSelecting)
                {
                    if ((0) < state.FirstVisibleRow)
                    {
                        state.FirstVisibleRow = (state.FirstVisibleRow - 1);
                        moved = true;
                    }
                }
            }
            result = moved;
            if (moved)
            {
                lineLength.value = this.GetCurrentLineLength(GlobalContext);
            }
            return result;
        }

        public virtual void OnScrolled(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// A caret past the row's end goes to the end: row length 5, first column 0 and caret
        /// column 12 give caret column 5. A caret within the row stays where it is.
        /// </summary>
        public virtual void EnsureColumnVisible(short lineLength, IGlobalContext GlobalContext)
        {
            if (GetFirstVisibleColumn(GlobalContext) + state.SelectionStartColumn > lineLength)
            {
                this.ScrollToColumn(lineLength, GlobalContext);
            }
        }

        /// <summary>
        /// Draws a row whose selection starts before it and ends at selectionEnd. The whole
        /// background is painted selected, and the selected part is drawn in the selection colour.
        /// The caret is drawn if it is on this row, then the rest of the row gets the normal
        /// background and textColor.
        /// </summary>
        public virtual bool DrawLineWithLeadingSelection(short row, char[] text, ChildSlots area, FilledColorScheme colors, long textColor, ElementLook look, bool clip, short selectionEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            int savedIndex;
            short caretOffset;
            this.DrawBackground(area, true, true, (short)(0), GlobalContext);
            savedIndex = textMatcher.FindIndex(text, selectionEnd, GlobalContext) & 65535;
            textMatcher.WriteSegment(text, (0), __ConversionFunctions.INT_TO_UDINT(selectionEnd), GlobalContext);
            font.Color = editorState.GetSelectionColor(GlobalContext) & 4294967295;
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avo, Data, Data.PaintBuffer, GlobalContext);
            textMatcher.InsertSegment(text, savedIndex, __ConversionFunctions.INT_TO_UDINT(selectionEnd), GlobalContext);
            caretOffset = (0);
            if (IsCaretVisible(GlobalContext) & (row == state.SelectionStartRow))
            {
                DrawCaret(GlobalContext);
                caretOffset = (2);
            }
            this.DrawBackground(area, false, false, caretOffset, GlobalContext);
            text = this.SkipChars(text, selectionEnd, GlobalContext);
            font.Color = (textColor & 4294967295);
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avp, Data, Data.PaintBuffer, GlobalContext);
            return result;
        }

        /// <summary>
        /// Updates the base element and both bars, then copies the view position into the cursor
        /// fields read by GetFirstVisibleColumn.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            base.Update(GlobalContext);
            verticalScrollBar.Update(GlobalContext);
            horizontalScrollBar.Update(GlobalContext);
            StoreScrollPosition(GlobalContext);
            return result;
        }

        /// <summary>
        /// Recomputes the caret rectangle from GetCaretColumn and the caret row. At column 0 it
        /// stands 2 pixels inside the element's left bound, caretWidth wide. Otherwise its X is the
        /// screen left plus column × CharWidth, and its corners are converted back from screen
        /// coordinates. With CharHeight 16, padding 1, row 2 and top 50, the top is 50 + 32 + 1 + 1
        /// = 84 and the bottom is 84 + 16 − 1 = 99.
        /// </summary>
        public virtual void UpdateCaretRectangle(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            short index;
            ChildSlots screenCaret;
            screenCaret = new ChildSlots(GlobalContext);
            ChildSlots localCaret;
            localCaret = new ChildSlots(GlobalContext);
            short scaledCaretWidth;
            short caretColumn;
            caretColumn = GetCaretColumn(GlobalContext);
            if ((0) == caretColumn)
            {
                state.Caret = (ChildSlots)(Bounds.__getDeepCopy(GlobalContext));
                state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT(state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X + 2);
                state.Caret.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].X = (state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X);
                state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopRight].X = (short)(state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X + caretWidth);
                state.Caret.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X = (state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopRight].X);
            }
            else
            {
                scaledCaretWidth = Data.GlobalData.ChartMath.ForwardIndex(caretWidth, GlobalContext);
                screenCaret = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
                screenCaret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT((float)(screenCaret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X + caretColumn * state.CharWidth));
                screenCaret.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].X = (screenCaret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X);
                screenCaret.Items[Temp.Visuelembase.Constants2.CornerTopRight].X = (short)(screenCaret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].X + scaledCaretWidth);
                screenCaret.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X = (screenCaret.Items[Temp.Visuelembase.Constants2.CornerTopRight].X);
                index = 0;
                for (; !(index > 3); index++)
                {
                    localCaret.Items[index] = Data.GlobalData.ChartMath.ResolveVisuHandle(screenCaret.Items[index], GlobalContext);
                }
                state.Caret = (ChildSlots)localCaret.__getDeepCopy(GlobalContext);
            }
            state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y = (short)(state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + state.SelectionStartRow * __ConversionFunctions.REAL_TO_INT((float)state.CharHeight) + caretPadding);
            state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y = (short)(state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + caretPadding);
            state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopRight].Y = (state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y);
            state.Caret.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y = (__ConversionFunctions.REAL_TO_INT((float)(state.Caret.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + state.CharHeight - caretPadding)));
            state.Caret.Items[Temp.Visuelembase.Constants2.CornerBottomRight].Y = (state.Caret.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y);
        }

        public virtual void UpdateBindings(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Removes count characters of the buffer at the caret (where InsertChars inserts), at most
        /// to the text's end, and reads the rows again.
        /// </summary>
        public virtual void RemoveChars(char[] text, long textLength, short count, IGlobalContext GlobalContext)
        {
            // Same caret offset as InsertChars, so a caret past the row's end removes from the
            // row's end.
            long offset = lineIndex.GetValueAt(state.SelectionStartRow, GlobalContext) + System.Math.Min(GetFirstVisibleColumn(GlobalContext) + state.SelectionStartColumn, GetCurrentLineLength(GlobalContext));
            // At most the characters left before the text's end: 10 at offset 8 of a 12-character
            // text removes 4.
            count = (short)System.Math.Min(count, textBuffer.EndOffset - offset);
            // The tail and its terminating zero move down within the same array: "abcdef" with
            // offset 2 and count 2 becomes "abef" with EndOffset 4. The array keeps its length.
            System.Array.Copy(textBuffer.Data, offset + count, textBuffer.Data, offset, textBuffer.EndOffset - offset - count + 1);
            textBuffer.EndOffset = textBuffer.EndOffset - count;
            lineIndex.SetText(textBuffer.Data, GlobalContext);
            this.ReadLines(state.Elapsed, state.TabWidth, new LongWrapper(0), GlobalContext);
        }

        /// <summary>
        /// The tail of GetUpdateRects without the checksum test: clears IsControlDown, invalidates
        /// caret and selection, and snapshots the state.
        /// </summary>
        public virtual void FinishUpdate(IGlobalContext GlobalContext)
        {
            state.IsControlDown = (false);
            InvalidateCaretIfFocused(GlobalContext);
            InvalidateSelection(GlobalContext);
            SaveState(GlobalContext);
        }

        public virtual bool CheckPendingRequest(IGlobalContext GlobalContext)
        {
            return false;
        }

        public virtual void LogError(__IecString source, __IecString message, IGlobalContext GlobalContext)
        {
        }

        public virtual void UpdateFocusElement(IGlobalContext GlobalContext)
        {
        }

        public virtual void WriteBuffer(TextBuffer buffer, bool flush, IGlobalContext GlobalContext)
        {
        }

        public virtual bool IsCaretVisible(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            // The caret shows only in the visible phase of the blink, while this editor holds the
            // focus and when there is a text variable.
            result = (state.IsModified & HasFocus(GlobalContext) & HasTextVariable(GlobalContext));
            return result;
        }

        public virtual void ScrollDownLines(int count, IGlobalContext GlobalContext)
        {
            // Moves the first-row offset forward count rows, stopping at the text's end, and reads
            // the rows from there.
            state.Elapsed = AdvanceLines(state.Elapsed, count, GlobalContext) & 4294967295;
            LongWrapper
linesRead;
            linesRead = new LongWrapper(0);
            ReadLines(state.Elapsed, state.TabWidth, linesRead, GlobalContext);
        }

        public virtual void DrawFrame(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            RenderTarget target;
            ElementLook look;
            look = new ElementLook(GlobalContext);
            FilledColorScheme colors;
            colors = new FilledColorScheme(GlobalContext);
            cmpvisuhandler.VisuPoint from;
            from = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint to;
            to = new cmpvisuhandler.VisuPoint(GlobalContext);
            target = Data.PaintBuffer;
            look.ValueA = (0);
            look.ValueB = (1);
            if (((visuStyle == 8) || (visuStyle == 9)) || (visuStyle == 10))
            {
                look.ValueB = (0);
                colors.PrimaryColor = (editorState.GetCursorColor(GlobalContext) & 4294967295);
            }
            look.Version = (1);
            if (IsDisabled(GlobalContext) & HasTextVariable(GlobalContext) & (0 < textBuffer.EndOffset))
            {
                colors.SecondaryColor = (editorState.GetHighlightColor(GlobalContext) & 4294967295);
            }
            else
            {
                colors.SecondaryColor = (editorState.GetTextColor(GlobalContext) & 4294967295);
            }
            Data.GlobalData.ChartMath.DrawElementFrame(Bounds, (0), look, colors, Data, target, GlobalContext);
            look.ValueA = (0);
            look.ValueB = (0);
            colors.SecondaryColor = (editorState.GetCursorColor(GlobalContext) & 4294967295);
            colors.PrimaryColor = (editorState.GetCursorColor(GlobalContext) & 4294967295);
            this.DrawLine(target, look, colors, Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft], Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft], GlobalContext);
            this.DrawLine(target, look, colors, Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft], Bounds.Items[Temp.Visuelembase.Constants2.CornerTopRight], GlobalContext);
            if (((visuStyle == 8) || (visuStyle == 9)) || (visuStyle == 10))
            {
            }
            else
            {
                colors.SecondaryColor = (editorState.GetScrollOffsetY(GlobalContext) & 4294967295);
                colors.PrimaryColor = (editorState.GetScrollOffsetY(GlobalContext) & 4294967295);
                from = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                to = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
                from.X = (short)(from.X + 1);
                from.Y = (short)(from.Y + 1);
                to.X = (short)(to.X + 1);
                this.DrawLine(target, look, colors, from, to, GlobalContext);
                from = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                to = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
                from.X = (short)(from.X + 1);
                from.Y = (short)(from.Y + 1);
                to.Y = (short)(to.Y + 1);
                this.DrawLine(target, look, colors, from, to, GlobalContext);
                colors.SecondaryColor = (editorState.GetMargin(GlobalContext) & 4294967295);
                colors.PrimaryColor = (editorState.GetMargin(GlobalContext) & 4294967295);
                DrawLine(target, look, colors, Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft], Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight], GlobalContext);
                this.DrawLine(target, look, colors, Bounds.Items[Temp.Visuelembase.Constants2.CornerTopRight], Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight], GlobalContext);
                colors.SecondaryColor = (editorState.GetScrollOffsetX(GlobalContext) & 4294967295);
                colors.PrimaryColor = (editorState.GetScrollOffsetX(GlobalContext) & 4294967295);
                from = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
                to = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                from.X = (short)(from.X + 1);
                from.Y = (short)(from.Y - 1);
                to.X = (short)(to.X - 1);
                to.Y = (short)(to.Y - 1);
                this.DrawLine(target, look, colors, from, to, GlobalContext);
                from = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
                to = (cmpvisuhandler.VisuPoint)Bounds.Items[Temp.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                from.X = (short)(from.X - 1);
                from.Y = (short)(from.Y + 1);
                to.X = (short)(to.X - 1);
                to.Y = (short)(to.Y - 1);
                this.DrawLine(target, look, colors, from, to, GlobalContext);
            }
        }

        public virtual void AppendChars(char[] text, long textLength, bool flush, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Handles a measure answer, pointer events and keys, in that order of precedence.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            bool result;
            result = false;
            // The host's answer to the font's measuring: the character size, and from it the
            // visible rows and columns; the rows are read again.
            Offsets size = new Offsets(GlobalContext);
            if (Temp.Visuelembase.TryGetMeasureResult((VisuEvent)inputEvent, measureHandle, size, GlobalContext))
            {
                state.CharWidth = size.X;
                state.CharHeight = size.Y;
                this.ComputeVisibleRows(GlobalContext);
                this.ComputeVisibleColumns(GlobalContext);
                state.IsRunning = true;
                // The measure answer consumes the event; IsRunning asks Process to read the rows
                // again with the new size.
                return result;
            }
            // Pointer events to HandleMouse: a press that it takes starts a drag (isSelecting), the
            // moves of which it takes until the release. Keys only while the editor has the focus:
            // the navigation keys (33 to 40), Backspace and Delete, and the typed characters.
            VisuEvent visuEvent = (VisuEvent)inputEvent;
            // The scroll bars (the children of GetChildElements; Process reads the vertical one's last action, GetScrollBarInteraction) take
            // the pointer events on them and those of a press they hold, as the alarm table hands its bars theirs.
            if ((visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseDown || visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseUp || visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseMove) && !isSelecting
                && (this.verticalScrollBar.HandleInput(visuEvent, GlobalContext) || this.horizontalScrollBar.HandleInput(visuEvent, GlobalContext)))
            {
                // Outside a drag, a pointer event that either bar takes goes no further, so a
                // click on a bar does not move the caret.
                return true;
            }
            if (visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseDown)
            {
                result = this.HandleMouse(visuEvent, GlobalContext);
                // A press starts a drag only when HandleMouse took it, that is when it was inside
                // the text rows.
                isSelecting = result;
            }
            else if (visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseUp || (visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseMove && isSelecting))
            {
                result = this.HandleMouse(visuEvent, GlobalContext);
                // A release ends the drag; moves keep it going.
                isSelecting = isSelecting && visuEvent.Source == Temp.Cmpvisuhandler.EventKind.MouseMove;
            }
            else if (this.HasFocus(GlobalContext))
            {
                // The key code arrives in Flags; 33 to 40 are the keys HandleNavigationKey
                // handles.
                if (visuEvent.Source == Temp.Cmpvisuhandler.EventKind.akm && 33 <= visuEvent.Flags && visuEvent.Flags <= 40)
                {
                    this.HandleNavigationKey(visuEvent.Flags, true, GlobalContext);
                    result = true;
                }
                else if (visuEvent.Source == Temp.Cmpvisuhandler.EventKind.akm && (8 == visuEvent.Flags || 46 == visuEvent.Flags))
                {
                    // Backspace (8) moves the caret back as Left does and removes the character there,
                    // but not at the text's start; Delete (46) removes the one at the caret.
                    if (this.DeleteSelection(state.RangeStart, GlobalContext))
                    {
                        this.WriteBack(GlobalContext);
                    }
                    else if (46 == visuEvent.Flags || 0 < lineIndex.GetValueAt(state.SelectionStartRow, GlobalContext) + GetFirstVisibleColumn(GlobalContext) + state.SelectionStartColumn)
                    {
                        if (8 == visuEvent.Flags)
                        {
                            this.HandleNavigationKey(37, true, GlobalContext);
                        }
                        this.RemoveChars(null, 0, 1, GlobalContext);
                        this.WriteBack(GlobalContext);
                    }
                    result = true;
                }
                else if (visuEvent.Source == Temp.Cmpvisuhandler.EventKind.KeyText)
                {
                    // For typed text, Flags carries the character code.
                    this.HandleCharacter(visuEvent.Flags, GlobalContext);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the largest first visible row, BufferHandle, to the line count less the visible
        /// rows, or 0 when everything fits: 50 lines with 11 visible give 39, 8 lines give 0. It
        /// also makes that the vertical bar's range.
        /// </summary>
        public virtual void SetMaxLength(long lineCount, IGlobalContext GlobalContext)
        {
            if (!(lineCount > __ConversionFunctions.INT_TO_UDINT(state.TabWidth)))
            {
                state.BufferHandle = (0);
            }
            else
            {
                state.BufferHandle = ((lineCount - __ConversionFunctions.INT_TO_UDINT(state.TabWidth)) & 4294967295);
            }
            verticalScrollBar.ValueVariable = this.verticalScrollValue;
            verticalScrollBar.MinValue = 0.0f;
            verticalScrollBar.MaxValue = (float)state.BufferHandle;
            this.verticalScrollValue.RawValue = __ConversionFunctions.INT_TO_DWORD(4) & 4294967295;
            verticalScrollValue.SetForced(true, GlobalContext);
            // The thumb shows the visible rows of the lines (Abh.gsi).
            verticalScrollBar.SetScrollRange(lineCount, __ConversionFunctions.INT_TO_UDINT(state.TabWidth), GlobalContext);
            verticalScrollBar.Update(GlobalContext);
        }

        public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            result = HasTextVariable(GlobalContext);
            return result;
        }

        public virtual bool TryGetRequestedLine(IntWrapper line, IGlobalContext GlobalContext)
        {
            bool result;
            result = false;
            return result;
        }

        /// <summary>
        /// Writes caret and selection values to their bindings. When IsDirty, it writes the caret's
        /// absolute column and row. Every time, it writes the caret's offset, the range's two
        /// offsets, and the line and column of each range end, with the end's line found by the
        /// backward search. PrimaryFlag gets true when the text changed or is indexed, and false
        /// when disabled.
        /// </summary>
        public virtual void PublishState(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            short line;
            short column;
            long offset;
            bool flagValue = false;
            bindings.NumericBinding.SetClientData(Data, GlobalContext);
            bindings.EventBinding.SetClientData(Data, GlobalContext);
            if (state.IsDirty)
            {
                bindings.NumericBinding.SetInt((short)(GetFirstVisibleColumn(GlobalContext) + GetCaretColumn(GlobalContext)), GlobalContext);
                // The row is absolute: view row plus caret row.
                bindings.NumericBinding.SetReal(state.SelectionStartRow + state.FirstVisibleRow, GlobalContext);
            }
            offset = (GetCaretOffset(false, GlobalContext) & 4294967295);
            bindings.NumericBinding.SetLong(offset, GlobalContext);
            offset = (textMatcher.GetOffset(state.RangeStart, GlobalContext) & 4294967295);
            bindings.EventBinding.SetTimestamp(offset, GlobalContext);
            offset = (textMatcher.GetOffset(state.RangeEnd, GlobalContext) & 4294967295);
            bindings.EventBinding.SetStamp(offset, GlobalContext);
            line = (FindLine(state.RangeStart, true, GlobalContext));
            column = (GetColumnInLine(state.RangeStart, line, GlobalContext));
            // Lines are written as absolute line numbers by adding the first visible row to the
            // loaded-row index.
            bindings.EventBinding.SetCount(line + state.FirstVisibleRow, GlobalContext);
            bindings.EventBinding.SetOffset(column, GlobalContext);
            line = (FindLine(state.RangeEnd, false, GlobalContext));
            column = (GetColumnInLine(state.RangeEnd, line, GlobalContext));
            bindings.EventBinding.SetIndex(line + state.FirstVisibleRow, GlobalContext);
            bindings.EventBinding.SetMode(column, GlobalContext);
            if (!(Temp.Visuelembase.Constants2.NullObject == (object)bindings.PrimaryFlag))
            {
                if (!IsDisabled(GlobalContext))
                {
                    flagValue = (state.Content.IsTextChanged | 0 < state.Content.TextLength);
                }
                bindings.PrimaryFlag.ApplyValue(flagValue, Data, 8, GlobalContext);
            }
        }

        /// <summary>
        /// Draws a row whose selection starts at selectionStart and runs past the row's end. The
        /// part before it is drawn in textColor, the caret if it is on this row, then the selected
        /// background and the rest in the selection colour.
        /// </summary>
        public virtual void DrawLineWithTrailingSelection(short row, char[] text, ChildSlots area, FilledColorScheme colors, long textColor, ElementLook look, bool clip, short selectionStart, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            int savedIndex;
            short caretOffset;
            font.Color = (textColor & 4294967295);
            savedIndex = textMatcher.FindIndex(text, selectionStart, GlobalContext) & 65535;
            textMatcher.WriteSegment(text, (0), __ConversionFunctions.INT_TO_UDINT(selectionStart), GlobalContext);
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avo, Data, Data.PaintBuffer, GlobalContext);
            textMatcher.InsertSegment(text, savedIndex, __ConversionFunctions.INT_TO_UDINT(selectionStart), GlobalContext);
            caretOffset = (0);
            if (IsCaretVisible(GlobalContext) & (row == state.SelectionStartRow))
            {
                DrawCaret(GlobalContext);
                caretOffset = (2);
            }
            this.DrawBackground(area, true, false, caretOffset, GlobalContext);
            text = SkipChars(text, selectionStart, GlobalContext);
            font.Color = (editorState.GetSelectionColor(GlobalContext) & 4294967295);
            Data.GlobalData.ChartMath.DrawText(area, font, text, clip, Temp.Visuelembase.Constants2.avp, Data, Data.PaintBuffer, GlobalContext);
        }

        /// <summary>
        /// The text after its first count characters (the rest of a row after the caret or the
        /// selection), ending at the text's zero.
        /// </summary>
        public virtual char[] SkipChars(char[] text, short count, IGlobalContext GlobalContext)
        {
            char[] result;
            result = null;
            // Skips count characters, but never past the first zero and never a negative count.
            // "abc\0" with count 2 gives "c\0", with count 10 gives "\0", and with −1 gives the
            // whole text. The result always keeps the terminator.
            int skipped = System.Math.Min(System.Math.Max((int)count, 0), System.Array.IndexOf(text, '\0') < 0 ? text.Length : System.Array.IndexOf(text, '\0'));
            result = new char[text.Length - skipped];
            System.Array.Copy(text, skipped, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// The text rows' area: Bounds, narrowed by the vertical bar's width when that bar's Toggle
        /// is not enabled, and cut at the bottom of the last visible row. The bottom is also
        /// returned: top + CharHeight × TabWidth, so 16 × 11 = 176 below the top.
        /// </summary>
        public virtual ChildSlots GetTextArea(ShortWrapper bottom, IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            ChildSlots result;
            result = new ChildSlots(GlobalContext);
            short textHeight;
            result = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
            if (!verticalScrollBar.Toggle.IsEnabled)
            {
                result.Items[Temp.Visuelembase.Constants2.CornerTopRight].X = (short)(result.Items[Temp.Visuelembase.Constants2.CornerTopRight].X - verticalScrollBar.Position.Extra1);
                result.Items[Temp.Visuelembase.Constants2.CornerBottomRight].X = (result.Items[Temp.Visuelembase.Constants2.CornerTopRight].X);
            }
            textHeight = __ConversionFunctions.REAL_TO_INT((float)(state.CharHeight * state.TabWidth));
            bottom.value = ((short)(result.Items[Temp.Visuelembase.Constants2.CornerTopLeft].Y + textHeight));
            result.Items[Temp.Visuelembase.Constants2.CornerBottomLeft].Y = bottom.value;
            result.Items[Temp.Visuelembase.Constants2.CornerBottomRight].Y = bottom.value;
            return result;
        }

        public virtual void InvalidateCaretIfFocused(IGlobalContext GlobalContext)
        {
            // Redraws the caret only for the focused editor with a text variable; a moved caret
            // also gets its old rectangle redrawn.
            if (this.HasFocus(GlobalContext) & HasTextVariable(GlobalContext))
            {
                this.InvalidateCaretArea(state.Caret, GlobalContext);
                if (CaretMoved(GlobalContext))
                {
                    InvalidateCaretArea(state.Selection.Caret, GlobalContext);
                }
            }
        }

        public virtual void StoreScrollPosition(IGlobalContext GlobalContext)
        {
            __GlobalContext Temp = (__GlobalContext)GlobalContext;
            if (!((object)state == Temp.Visuelembase.Constants2.NullObject))
            {
                // Copies the view position into the cursor fields; GetFirstVisibleColumn reads
                // CursorColumn, so this makes a bar-set FirstVisibleColumn the column used by the
                // caret and drawing code.
                state.CursorRow = state.FirstVisibleRow;
                state.CursorColumn = state.FirstVisibleColumn;
            }
        }
    }
}
