/*
 * Draws a legend for trace series as a grid of cells. Each cell shows a symbol in the series color
 * and the series name, optionally followed by the current sample value. Design-time properties
 * arrive by numeric id through SetValuesGeneric. SetVariables supplies the series handles,
 * visibility flags and count, and SetSamples supplies the values. Initialize turns Bounds into
 * ClipRegion, which hit testing, painting and the surrounding rectangle all rely on.
 * GetUpdateCounter folds everything visible into a checksum; GetUpdateRects compares it with the
 * value stored per client and invalidates the legend area only when it differs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    
    /// <summary>
    /// The element's state is held in public fields that __init rebuilds. Drawing goes through the
    /// ChartMath renderer reached from Data, so SetClientData must have stored a client data object
    /// before Paint, ContainsPoint or any Draw helper runs.
    /// </summary>
    public class TraceLegendElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement , ITraceCheck, ITraceTextData, ITraceData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuDataProvider, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        
        /// <summary>
        /// Supplies three looks. CopyEntry inflates the update rectangle and fills the background,
        /// CopySource gives the background colors, and CopyOutput is the starting line look for
        /// Kind 0 symbols. Initialize calls Style.Initialize first.
        /// </summary>
        public TraceState Style;
        
        /// <summary>
        /// Series data shared by the painting and checksum code: Handles and Flags come from
        /// SetVariables, Values and Active from SetSamples, and Count is written by both. Paint and
        /// GetUpdateCounter read every array up to index Count - 1.
        /// </summary>
        public TraceBuffer TraceData;
        
        /// <summary>
        /// Starts at -1 after __init; Initialize replaces -1 with 0, and any other value is kept.
        /// </summary>
        public int ClientDataIndex;
        
        public long ReservedValue;
        
        public int SecondaryIndex;
        
        /// <summary>
        /// Returned as the same object by GetColorScheme. __MOVE shares it with the copy instead of
        /// duplicating it.
        /// </summary>
        public TraceFlag ColorSchemeHolder;
        
        public bool ReservedFlag;
        
        /// <summary>
        /// X and Y are the element's origin. Extra1 and Extra2 act as width and height in
        /// Initialize, GetDataSource and the Paint grid. Each part is set from its own property id.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Bounds;
        
        /// <summary>
        /// Set from its own property id and copied by __MOVE.
        /// </summary>
        public short DisplayMode;
        
        /// <summary>
        /// Replaced by a new string when its property is set. __MOVE copies its contents into the
        /// existing instance, so the field must never be null.
        /// </summary>
        public __IecString TextValue;
        
        /// <summary>
        /// When true, Paint fills ClipRegion with the Style source colors before drawing any entry.
        /// </summary>
        public bool HasBackground;
        
        /// <summary>
        /// Format passed to FormatTraceValue for each appended sample value. It is set by SetText
        /// or by its property id and shared by reference in copies.
        /// </summary>
        public char[] FormatText = null;
        
        /// <summary>
        /// BaseValue is the number of grid rows and StepValue the number of columns. Kind picks the
        /// symbol type, Locked draws the text in the series color, and Visible adds a bar to each
        /// entry and enables input handling.
        /// </summary>
        public TraceSettings LegendOptions;
        
        /// <summary>
        /// Style and Size are merged in GetTextProperties. Font is copied for every entry's text,
        /// and Font.Height sets the symbol spacing and the minimum caption and bar sizes.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextStyle;
        
        /// <summary>
        /// Set only from its property id by casting the value. A null value clears it; a value of
        /// any other type is skipped.
        /// </summary>
        public ITraceBase ClickTarget = null;
        
        /// <summary>
        /// Four corner points set by Initialize from Bounds, inclusive of the far edge. Offset
        /// through GetRegionOffset, it is used for repaint and hit testing; unshifted, it is used
        /// for painting, input and the surrounding rectangle.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ClipRegion;
        
        /// <summary>
        /// Zero means no error. A non-zero value adds a tooltip, changes the update checksum, and
        /// can draw an error frame in Paint.
        /// </summary>
        protected long ErrorCode = 0;
        
        /// <summary>
        /// Text shown inside the error frame that Paint draws. Until SetErrorText is called it
        /// keeps its initial value.
        /// </summary>
        protected string ErrorText = "???";
        
        /// <summary>
        /// Activate runs __init, so every field is reset to its default on construction.
        /// </summary>
        public TraceLegendElement(IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            // Activate ignores both flags and only runs __init, so a new element starts from the
            // defaults set there.
            Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets every structured member to a fresh instance. base.__init runs first so the
        /// inherited state is in place before this class's fields are rebuilt. ClientDataIndex and
        /// SecondaryIndex start at -1.
        /// </summary>
        public override  void __init(IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            this.Style = new TraceState(GlobalContext);
            this.TraceData = new TraceBuffer(GlobalContext);
            this.ClientDataIndex = -1;
            this.ReservedValue = 0;
            this.SecondaryIndex = -1;
            this.ColorSchemeHolder = new TraceFlag(GlobalContext);
            this.ReservedFlag = false;
            this.Bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            this.DisplayMode = ((short)(0));
            this.TextValue = new __IecString();
            this.HasBackground = false;
            this.LegendOptions = new TraceSettings(GlobalContext);
            this.TextStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            this.ClickTarget = null;
            this.ClipRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        }
        
        /// <summary>
        /// The copy is built through the constructor, which runs __init, before __MOVE overwrites
        /// its fields. This matters because __MOVE copies TextValue into the instance __init
        /// created instead of replacing it.
        /// </summary>
        public override  object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            TraceLegendElement _TEMP = new TraceLegendElement(GlobalContext);
            _TEMP.__MOVE(this, GlobalContext);
            return _TEMP;
        }
        
        /// <summary>
        /// Structured settings are deep-copied, but Data, Visualisation, Owner, ColorSchemeHolder,
        /// FormatText and ClickTarget are shared with the source by reference.
        /// </summary>
        public override  void __MOVE(object obj, IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is not a TraceLegendElement, and the
            // target is then left unchanged.
            TraceLegendElement _SRC = ((TraceLegendElement)(obj));
            this.Data = _SRC.Data;
            this.Visualisation = _SRC.Visualisation;
            this.Owner = _SRC.Owner;
            // Toggle is inherited state; it is deep-copied like the other structured settings, so
            // the copy's flags change independently of the source.
            this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(_SRC.Toggle.__getDeepCopy(GlobalContext)));
            this.Style = ((TraceState)(_SRC.Style.__getDeepCopy(GlobalContext)));
            this.TraceData = ((TraceBuffer)(_SRC.TraceData.__getDeepCopy(GlobalContext)));
            this.ClientDataIndex = _SRC.ClientDataIndex;
            this.ReservedValue = _SRC.ReservedValue;
            this.SecondaryIndex = _SRC.SecondaryIndex;
            this.ColorSchemeHolder = _SRC.ColorSchemeHolder;
            this.ReservedFlag = _SRC.ReservedFlag;
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(_SRC.Bounds.__getDeepCopy(GlobalContext)));
            this.DisplayMode = _SRC.DisplayMode;
            // Copies the characters into this element's own TextValue object, so the two elements
            // never share one string instance.
            this.TextValue.__MOVE(_SRC.TextValue);
            this.HasBackground = _SRC.HasBackground;
            this.FormatText = _SRC.FormatText;
            this.LegendOptions = ((TraceSettings)(_SRC.LegendOptions.__getDeepCopy(GlobalContext)));
            this.TextStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(_SRC.TextStyle.__getDeepCopy(GlobalContext)));
            this.ClickTarget = _SRC.ClickTarget;
            this.ClipRegion = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_SRC.ClipRegion.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Applies design-time properties by numeric id. Each property is read on its own: a value
        /// of the wrong type or out of range is silently skipped and leaves the old value, so one
        /// bad entry never stops the rest.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values) {
            // _key and _value keep the id and value being processed, so the outer handler can
            // print which entry was active when it caught an exception.
            object _key = null;
            object _value = null;
            short _shortValue;
            int _intValue;
            long _longValue;
            try {
                // Keys are boxed Int64 values. Hashtable matches keys through Equals, so an entry
                // stored under an Int32 with the same number does not match and is not applied.
                _key = 1649127785L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        // Strings that parse as numbers are accepted; strings that don't parse are
                        // ignored rather than passed to Convert, which would throw.
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // Example: "12" sets 12. "abc" fails TryParse, and since it is a
                            // string the Convert branch is skipped and the old value stays.
                            // "40000" also fails TryParse, because it exceeds the short range.
                            this.Bounds.X = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                // Non-string values go through Convert.ToInt16. A double such as
                                // 12.7 rounds to 13, 40000 throws OverflowException and leaves the
                                // old value, and a null entry converts to 0.
                                this.Bounds.X = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 357335551L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            this.Bounds.Y = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.Bounds.Y = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 2422045748L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // Extra1 is the element width: Initialize, GetDataSource and the Paint
                            // grid all add it to X.
                            this.Bounds.Extra1 = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.Bounds.Extra1 = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 2134141914L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // Extra2 is the element height, added to Y in Initialize and
                            // GetDataSource and divided into rows in Paint.
                            this.Bounds.Extra2 = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.Bounds.Extra2 = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 3719097617L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // Extra3 is set from its own id in the same way as the other Bounds
                            // parts.
                            this.Bounds.Extra3 = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.Bounds.Extra3 = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 3554656946L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // The same short parsing rules apply; an unparsable string leaves
                            // DisplayMode unchanged.
                            this.DisplayMode = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.DisplayMode = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 3773266362L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        // A non-string value throws InvalidCastException here, which the per-entry
                        // handler swallows, so TextValue keeps its previous object.
                        this.TextValue = new __IecString(((string)(_value)));
                    }
                    catch {
                    }
                }
                _key = 1390634011L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        // Only a real boxed bool is accepted. The string "true" or the number 1 is
                        // silently ignored.
                        if ((_value is bool)) {
                            this.HasBackground = ((bool)(_value));
                        }
                    }
                    catch {
                    }
                }
                _key = 1134531926L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        // Strings are turned into a character array. A value of another type fails
                        // the cast and leaves FormatText as it was.
                        this.FormatText = __IecString.__toCharArray(((string)(_value)));
                    }
                    catch {
                    }
                }
                _key = 3104962818L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && int.TryParse(((string)(_value)), out _intValue))) {
                            // BaseValue is parsed as int because Paint divides the height by it
                            // and loops over it as a row count. Zero makes Paint draw no entries.
                            this.LegendOptions.BaseValue = _intValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.LegendOptions.BaseValue = System.Convert.ToInt32(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 1611741935L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && int.TryParse(((string)(_value)), out _intValue))) {
                            // StepValue is the column count. Together with BaseValue it sets how
                            // many cells the grid holds, for example 4 by 3 gives 12 cells.
                            this.LegendOptions.StepValue = _intValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.LegendOptions.StepValue = System.Convert.ToInt32(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 3816549386L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // Kind 0 draws a sample line with markers and Kind 1 a filled caption
                            // square. Any other value draws neither symbol, only the optional bar
                            // and the text.
                            this.LegendOptions.Kind = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.LegendOptions.Kind = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 2804787268L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if ((_value is bool)) {
                            // Only a real bool is taken. When true, Paint draws the text in the
                            // series color.
                            this.LegendOptions.Locked = ((bool)(_value));
                        }
                    }
                    catch {
                    }
                }
                _key = 1914306921L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if ((_value is bool)) {
                            // Only a real bool is taken. It adds the bar in front of each entry's
                            // text and is also required before HandleInput looks at mouse-up
                            // events.
                            this.LegendOptions.Visible = ((bool)(_value));
                        }
                    }
                    catch {
                    }
                }
                _key = 1234480705L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // TextStyle.Style is combined with Size by bitwise OR in
                            // GetTextProperties.
                            this.TextStyle.Style = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Style = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 3002010267L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // TextStyle.Size is the second half of the text-flag word built in
                            // GetTextProperties.
                            this.TextStyle.Size = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Size = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 596313541L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            this.TextStyle.Alignment = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Alignment = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 1251584792L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        // A non-string value fails the cast and leaves the face name unchanged.
                        this.TextStyle.Font.FaceName = new __IecString(((string)(_value)));
                    }
                    catch {
                    }
                }
                _key = 3619022897L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && short.TryParse(((string)(_value)), out _shortValue))) {
                            // Font.Height also sets the symbol spacing in Paint and the sizes of
                            // the caption square and bar, which never drop below 12.
                            this.TextStyle.Font.Height = _shortValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Font.Height = System.Convert.ToInt16(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 4045325836L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && long.TryParse(((string)(_value)), out _longValue))) {
                            // Font fields are long, so they are parsed with long.TryParse or
                            // converted with Convert.ToInt64; a string beyond the long range is
                            // ignored.
                            this.TextStyle.Font.Style = _longValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Font.Style = System.Convert.ToInt64(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 1185574227L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && long.TryParse(((string)(_value)), out _longValue))) {
                            this.TextStyle.Font.Weight = _longValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Font.Weight = System.Convert.ToInt64(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 2622345055L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && long.TryParse(((string)(_value)), out _longValue))) {
                            this.TextStyle.Font.Color = _longValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Font.Color = System.Convert.ToInt64(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 1948301239L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        if (((_value is string) 
                                    && long.TryParse(((string)(_value)), out _longValue))) {
                            // TextStyle.Color is parsed like the font fields. An unparsable string
                            // keeps the old color.
                            this.TextStyle.Color = _longValue;
                        }
                        else {
                            if ((!((_value is string)))) {
                                this.TextStyle.Color = System.Convert.ToInt64(_value);
                            }
                        }
                    }
                    catch {
                    }
                }
                _key = 288537589L;
                if (values.ContainsKey(_key)) {
                    try {
                        _value = values[_key];
                        // A value that does not implement ITraceBase throws InvalidCastException,
                        // which is caught here, so ClickTarget stays as it was.
                        this.ClickTarget = ((ITraceBase)(_value));
                    }
                    catch {
                    }
                }
            }
            catch (System.Exception exc) {
                // Reached only for exceptions outside the per-entry handlers, for example when
                // values is null and the first ContainsKey throws. The remaining ids are then not
                // applied.
                System.Console.WriteLine(((("Invalid assignment: id = " + _key) 
                                + (", value = " + _value))));
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// No animation properties are created; the try block is empty, so the method has no effect
        /// for any input.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext) {
            object _key = null;
            try {
            }
            catch (System.Exception exc) {
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext) {
            object _key = null;
            try {
            }
            catch (System.Exception exc) {
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// Any non-zero value enables the tooltip and changes the checksum, so the next
        /// GetUpdateRects repaints. Paint also draws the error frame when bit 31 is clear.
        /// </summary>
        public  void SetErrorState(long dwError) {
            this.ErrorCode = dwError;
        }
        
        /// <summary>
        /// ErrorText is read only by the error frame drawing in Paint; GetTooltip builds its text
        /// from ErrorCode instead.
        /// </summary>
        public  void SetErrorText(string stError) {
            this.ErrorText = stError;
        }
        
        /// <summary>
        /// Always returns false. Because it runs __init, calling it again discards every property
        /// set earlier by SetValuesGeneric, SetVariables or SetSamples.
        /// </summary>
        public  override bool Activate(bool initialize, bool retain, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Activate = false;
            return _Activate;
        }
        
        /// <summary>
        /// Always returns false. Its effect is the Invalidate call, made only when the element's
        /// checksum differs from the one stored for this client.
        /// </summary>
        public  override bool GetUpdateRects(short clientIndex, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            bool there_is_no_animation_class_hierachly_out_of_structured_text = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 elementData = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool hasOldRect = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            long checksum = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            // When the visualization reports that no update is needed for this client and command
            // counter, nothing is computed or invalidated.
            if ((!(TargetGlobalContext.Visuelembase.IsUpdateRequired(clientIndex, TargetGlobalContext.Visuelembase.Commands.Counter, GlobalContext)))) {
                return there_is_no_animation_class_hierachly_out_of_structured_text;
            }
            // The change counter is masked to 32 bits so it compares equal with the stored agu
            // value, which is also kept masked. A repaint region is only requested when the
            // counter differs.
            checksum = ((this.GetUpdateCounter(GlobalContext) & 4294967295));
            // clientIndex selects this client's entry in Data.Info.Items, whose Flags field stores
            // the last checksum. The index must be valid for that array.
            elementData = this.Data.Info.Items[clientIndex];
            if ((checksum != elementData.Flags)) {
                // The previous handle rectangle, if one is drawn, is merged into the update area
                // so the old handle position is repainted as well.
                if (Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext)) {
                    // hasOldRect records that a handle rectangle was produced, so it can be
                    // combined with the update rectangle below.
                    hasOldRect = true;
                }
                // The update area is the offset ClipRegion, the same shifted region that
                // ContainsPoint tests.
                updateRect = TargetGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(ClipRegion, GlobalContext), GlobalContext);
                TargetGlobalContext.Visuelembase.InflateRect(updateRect, 0, GlobalContext);
                if (hasOldRect) {
                    updateRect = TargetGlobalContext.Visuelembase.IntersectRects(updateRect, handleRect, GlobalContext);
                }
                // The entry look is deep-copied so reading its width cannot alter Style.
                look = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(Style.CopyEntry(GlobalContext).__getDeepCopy(GlobalContext)));
                // The update rectangle is grown by the line width of the entry look so thick
                // outlines are included in the repaint.
                TargetGlobalContext.Visuelembase.InflateRect(updateRect, look.Version, GlobalContext);
                // Invalidate only marks the area; the redraw happens later through Paint.
                this.Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                // Stores the counter just used, so the next call stays quiet until some input
                // changes.
                elementData.Flags = (checksum & 4294967295);
            }
            return there_is_no_animation_class_hierachly_out_of_structured_text;
        }
        
        /// <summary>
        /// Builds a 32-bit checksum over everything that changes the legend's look: series count,
        /// sample values, each series' color, type and visibility, and the error code. Any change
        /// makes GetUpdateRects request a repaint.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext) {
            // Every term goes through VisuFctAddChecksum in a fixed order: count, sample values,
            // then per series the color, type and visibility. Reordering the terms would change
            // the result for identical data.
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            long _GetUpdateCounter = 0;
            long tempVal = 0;
            short ictr0 = 0;
            long[] colors = null;
            bool isVisible = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3 traceVar = null;
            long colAndType = 0;
            long showName = 0;
            // Count is added first, so adding or removing a series changes the checksum even when
            // no values are bound.
            tempVal = ((__Predefined.__ConversionFunctions.INT_TO_UDINT(this.TraceData.Count) & 4294967295));
            _GetUpdateCounter = ((TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, tempVal, GlobalContext) & 4294967295));
            // Values is optional, and without it no sample terms are added. When it is set it must
            // hold at least Count entries, since indexes 0 to Count - 1 are read.
            if ((this.TraceData.Values != TargetGlobalContext.Visuelembase.Constants2.NullObject)) {
                ictr0 = ((short)(0));
                for (; (ictr0 <= (this.TraceData.Count - 1)); ictr0 = ((short)((ictr0 + 1)))) {
                    // Each sample is folded in as a truncated unsigned integer, so changes smaller
                    // than the conversion step do not trigger a repaint.
                    tempVal = ((__Predefined.__ConversionFunctions.REAL_TO_UDINT(this.TraceData.Values[ictr0]) & 4294967295));
                    _GetUpdateCounter = ((TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, tempVal, GlobalContext) & 4294967295));
                }
            }
            // With Count 0 the loop condition 0 <= -1 fails at once, so only the count and the
            // error code are folded in.
            ictr0 = ((short)(0));
            for (; (ictr0 <= (this.TraceData.Count - 1)); ictr0 = ((short)((ictr0 + 1)))) {
                // Handles is checked for null on every pass, so a legend with flags but no handles
                // still folds in the visibility flags.
                if ((this.TraceData.Handles != TargetGlobalContext.Visuelembase.Constants2.NullObject)) {
                    tempVal = ((__Predefined.__ConversionFunctions.DINT_TO_UDINT(this.TraceData.Handles[ictr0].GetGraphColor(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))) 
                                & 4294967295));
                    _GetUpdateCounter = ((TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, tempVal, GlobalContext) & 4294967295));
                    // The graph type is included because it selects the symbol shape that Paint
                    // draws.
                    tempVal = ((__Predefined.__ConversionFunctions.INT_TO_UDINT(this.TraceData.Handles[ictr0].GetGraphType(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))) 
                                & 4294967295));
                    _GetUpdateCounter = ((TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, tempVal, GlobalContext) & 4294967295));
                    // Handles that do not implement ITraceMgrVariable3 count as visible.
                    isVisible = true;
                    if (((traceVar = (this.TraceData.Handles[ictr0] as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3)) != null)) {
                        isVisible = traceVar.IsVisible(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    }
                    if (isVisible) {
                        // Visible and hidden states add different values, index + 15000 against
                        // index + 1, so toggling visibility always changes the checksum. The
                        // visibility-flag array uses 17000 in the same way, so its changes are
                        // kept apart from the handle-reported visibility.
                        showName = ((__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)((ictr0 + 15000)))) 
                                    & 4294967295));
                    }
                    else {
                        showName = ((__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)((ictr0 + 1)))) 
                                    & 4294967295));
                    }
                    // Example: series 2 adds 15002 when its handle reports visible and 3 when
                    // hidden, so toggling its visibility changes the checksum.
                    _GetUpdateCounter = ((TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, showName, GlobalContext) & 4294967295));
                }
                // Flags must hold at least Count entries when set, because entry ictr0 is read for
                // each series.
                if ((this.TraceData.Flags != TargetGlobalContext.Visuelembase.Constants2.NullObject)) {
                    isVisible = this.TraceData.Flags[ictr0];
                    if (isVisible) {
                        showName = ((__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)((ictr0 + 17000)))) 
                                    & 4294967295));
                    }
                    else {
                        // Hidden flags add index + 1, the same value a hidden handle adds, while
                        // visible flags add index + 17000.
                        showName = ((__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)((ictr0 + 1)))) 
                                    & 4294967295));
                    }
                    _GetUpdateCounter = ((TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, showName, GlobalContext) & 4294967295));
                }
            }
            // The error code is added without the 32-bit mask used for the other terms.
            _GetUpdateCounter = TargetGlobalContext.Visuelembase.VisuFctAddChecksum(_GetUpdateCounter, this.ErrorCode, GlobalContext);
            // The result is compared by GetUpdateRects after masking to 32 bits.
            return _GetUpdateCounter;
        }
        
        /// <summary>
        /// Tests the point against the offset ClipRegion, matching the area GetUpdateRects
        /// invalidates.
        /// </summary>
        public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            // The point is copied first, so the caller's object is never changed by this test.
            point = ((IVisuStructPoint)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point)).__getDeepCopy(GlobalContext)));
            bool _ContainsPoint = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            region = Data.GlobalData.ChartMath.GetRegionOffset(ClipRegion, GlobalContext);
            _ContainsPoint = TargetGlobalContext.Visuelembase.IsPointInRegion(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point)), region, GlobalContext);
            return _ContainsPoint;
        }
        
        public override bool SetStaticState(IGlobalContext GlobalContext) {
            bool _SetStaticState = false;
            return _SetStaticState;
        }
        
        /// <summary>
        /// Returns false without reading any state. Changes are detected through GetUpdateCounter
        /// and GetUpdateRects instead.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext) {
            bool _Update = false;
            short ui = 0;
            short nx = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3 traceVar = null;
            return _Update;
        }
        
        /// <summary>
        /// Returns null when ErrorCode is 0.
        /// </summary>
        public override  char[] GetTooltip(IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            char[] _GetTooltip = null;
            // A tooltip is offered only while an error code is set; otherwise the result is null.
            if ((this.ErrorCode != 0)) {
                // The tooltip is built from ErrorCode; ErrorText is not used here.
                _GetTooltip = TargetGlobalContext.Visuelembase.Visu_FctGetErrorTextConverted(this.ErrorCode, GlobalContext);
            }
            return _GetTooltip;
        }
        
        /// <summary>
        /// Stores the caller's array by reference, not by copy, so later writes to it show in the
        /// next checksum and paint. Example: after SetVariables with count 5, SetSamples with count
        /// 3 leaves Count at 3, and a later SetSamples with count 5 keeps it at 3 until
        /// SetVariables runs again.
        /// </summary>
        public virtual void SetSamples(float[] samples, short count, bool active, IGlobalContext GlobalContext) {
            TraceData.Values = samples;
            // The count can only shrink here, never grow past what SetVariables set, so Values is
            // never read beyond the bound series.
            TraceData.Count = System.Math.Min(this.TraceData.Count, count);
            // Active gates whether Paint appends the current value after each name.
            TraceData.Active = active;
        }
        
        /// <summary>
        /// Draws a straight segment from start to end as a region outline. All inputs are
        /// deep-copied first, so the caller's look, colors and points stay unchanged.
        /// </summary>
        public virtual void DrawCrossLines(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            // Paint passes its own look, which it has already adjusted for line width and style;
            // this copy keeps those changes local.
            look = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            start = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext)));
            end = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            bool forceClockwise = false;
            // TopLeft always receives start, in both the vertical and the general case.
            region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext)));
            // A vertical segment, where start and end share X, is ordered differently so the
            // region corners keep a consistent winding.
            if ((start.X == end.X)) {
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext)));
            }
            else {
                // For a non-vertical segment the two left corners hold start and the two right
                // corners hold end. The region collapses to the line from start to end.
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext)));
            }
            // The edges are drawn with the default date-time range interval, the given look and
            // colors, into the client's paint buffer.
            Data.GlobalData.ChartMath.DrawRegionEdges(region, TargetGlobalContext.Visuelemsdatetime.DefaultRange.Interval, look, colors, forceClockwise, Data, Data.PaintBuffer, GlobalContext);
        }
        
        /// <summary>
        /// Draws an X of two 4-pixel diagonals. Example: x = 40, y = 20 draws (38,18) to (42,22)
        /// and (38,22) to (42,18).
        /// </summary>
        public virtual void DrawDiagonalCross(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short x, short y, IGlobalContext GlobalContext) {
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            // A fresh default look is used, so this marker ignores any per-series line width or
            // style.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[2];
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            bool forceClockwise = false;
            short offset = 0;
            int[] __1DimArraySize = new int[1];
            __1DimArraySize[0] = 2;
            points = __Predefined.__ArrayCopy.__CREATE_0(__1DimArraySize, GlobalContext);
            points[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            // offset is half the stroke's extent in each axis.
            offset = ((short)(2));
            pointList.Count = 2;
            pointList.Points = points;
            // Two diagonal strokes through (x, y), each 2 pixels out from the center, form an X
            // mark.
            points[0].X = ((short)((x - offset)));
            points[0].Y = ((short)((y - offset)));
            points[1].X = ((short)((x + offset)));
            points[1].Y = ((short)((y + offset)));
            // pointList refers to the same points array, so this first stroke must be drawn before
            // the points are overwritten for the second.
            Data.GlobalData.ChartMath.DrawPolygonEdges(pointList, 1, look, colors, forceClockwise, false, Data, Data.PaintBuffer, GlobalContext);
            points[0].X = ((short)((x - offset)));
            points[0].Y = ((short)((y + offset)));
            points[1].X = ((short)((x + offset)));
            points[1].Y = ((short)((y - offset)));
            Data.GlobalData.ChartMath.DrawPolygonEdges(pointList, 1, look, colors, forceClockwise, false, Data, Data.PaintBuffer, GlobalContext);
        }
        
        /// <summary>
        /// Returns the element's rectangle from its origin to origin plus width and height, with no
        /// inclusive adjustment, unlike Initialize.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange GetDataSource(IGlobalContext GlobalContext) {
            // Example: X = 10, Y = 20, Extra1 = 100, Extra2 = 50 gives (10,20) to (110,70), while
            // Initialize would place the far corner at (109,69).
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange _TEMP12 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange(GlobalContext);
            _TEMP12.StartPoint.X = this.Bounds.X;
            _TEMP12.StartPoint.Y = this.Bounds.Y;
            // Sums are cast to short, so a sum above 32767 wraps to a negative value.
            _TEMP12.EndPoint.X = ((short)((this.Bounds.X + this.Bounds.Extra1)));
            _TEMP12.EndPoint.Y = ((short)((this.Bounds.Y + this.Bounds.Extra2)));
            return _TEMP12;
        }
        
        /// <summary>
        /// Always returns false. The cast throws InvalidCastException when clientData is not a
        /// ClientData2, and Data then stays unchanged.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext) {
            bool _SetClientData = false;
            // Data gives access to the renderer, the paint buffer and per-client info; every draw
            // helper and GetUpdateRects depend on it.
            this.Data = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData));
            return _SetClientData;
        }
        
        public override void Deactivate(IGlobalContext GlobalContext) {
        }
        
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData _tmp = null;
            _tmp = this.Data;
            return _tmp;
        }
        
        /// <summary>
        /// Draws the background, the grid of entries and, when requested, the error frame, and
        /// always returns false. Entries are filled row by row, left to right. Hidden series are
        /// skipped without using a cell, and drawing stops when the series or the cells run out.
        /// </summary>
        public override bool Paint(long flags, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            bool _Paint = false;
            short i = 0;
            short j = 0;
            short k = 0;
            short ictr1 = 0;
            short ictr2 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ru = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short globalTextLength = 0;
            short colorLineMaxLength = 0;
            __IecString value = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint valueLocationLowerLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint valueLocationUpperRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots textRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer = null;
            short forcedLineWidth = 0;
            short forcedColumnHeight = 0;
            long saveFlags = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            short nameIndexMax = 0;
            long[] colors;
            short[] styles;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorScheme;
            __IecString baseName;
            short fontIndex;
            short nameIndex;
            short color_style;
            bool show_color_text;
            bool visibleVarFound;
            short top;
            __IecString dst;
            __IecString src;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable5 fwVariable;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3 traceVar;
            bool forceClockwise;
            long nBCT_OpacityValue;
            bool isDrag;
            bool hideEvenVars;
            short globalTextOffset;
            short lineLength;
            short maxEntries;
            // Both placeholder tables are created with 25 slots, equal to maxEntries below.
            int[] __1DimArraySize = new int[1];
            __1DimArraySize[0] = 25;
            // Placeholder palette and line styles used only when no trace variables are bound;
            // colors[k] and styles[k] belong to the same entry, so both tables must keep the same
            // length and order.
            colors = __Predefined.__ArrayCopy.__CREATE_13(__1DimArraySize, GlobalContext);
            colors[0] = TargetGlobalContext.Visuelembase.Constants2.ColorArgbMagenta;
            colors[1] = TargetGlobalContext.Visuelembase.Constants2.ColorArgbBlue;
            colors[2] = TargetGlobalContext.Visuelembase.Constants2.ColorArgbGreen;
            colors[3] = 4294967040;
            colors[4] = 4294902015;
            colors[5] = 4290822144;
            colors[6] = 4278255615;
            colors[7] = 4280852125;
            colors[8] = 4287157609;
            colors[9] = 4292185449;
            colors[10] = 4294946305;
            colors[11] = 4278222848;
            colors[12] = 4294951104;
            colors[13] = 4278190208;
            colors[14] = 4286611456;
            colors[15] = 4286644096;
            colors[16] = 4290822399;
            colors[17] = 4294951167;
            colors[18] = 4294967232;
            colors[19] = 4293656513;
            colors[20] = 4283791115;
            colors[21] = 4287194874;
            colors[22] = 4291124126;
            colors[23] = 4291130459;
            colors[24] = 4283602862;
            __1DimArraySize = new int[1];
            __1DimArraySize[0] = 25;
            // styles[k] uses the same numbering as a handle's graph type, so each placeholder
            // entry picks its symbol through the same branches as a live series.
            styles = __Predefined.__ArrayCopy.__CREATE_1(__1DimArraySize, GlobalContext);
            styles[0] = 1;
            styles[1] = 8;
            styles[2] = 10;
            styles[3] = 2;
            styles[4] = 5;
            styles[5] = 5;
            styles[6] = 1;
            styles[7] = 10;
            styles[8] = 8;
            styles[9] = 8;
            styles[10] = 1;
            styles[11] = 8;
            styles[12] = 8;
            styles[13] = 8;
            styles[14] = 1;
            styles[15] = 5;
            styles[16] = 8;
            styles[17] = 1;
            styles[18] = 8;
            styles[19] = 8;
            styles[20] = 1;
            styles[21] = 8;
            styles[22] = 10;
            styles[23] = 8;
            styles[24] = 8;
            colorScheme = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // baseName holds up to 255 characters and is reloaded for every entry.
            baseName = new __IecString(255);
            fontIndex = 0;
            nameIndex = 0;
            color_style = ((short)(0));
            show_color_text = false;
            visibleVarFound = false;
            top = 0;
            dst = new __IecString();
            src = new __IecString();
            look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            fwVariable = null;
            traceVar = null;
            forceClockwise = false;
            nBCT_OpacityValue = 0;
            isDrag = false;
            hideEvenVars = false;
            globalTextOffset = 0;
            // lineLength is the Kind 0 sample line length in pixels. maxEntries is the placeholder
            // count and must not exceed the 25 table slots.
            lineLength = 30;
            maxEntries = 25;
            // When ShouldPaint refuses, all entry drawing is skipped, but the error-frame check
            // after this block still runs.
            if (ShouldPaint(flags, GlobalContext)) {
                paintBuffer = Data.PaintBuffer;
                renderer = Data.GlobalData.ChartMath;
                if (HasBackground) {
                    // The background uses the unshifted ClipRegion with the Style entry look and
                    // source colors.
                    renderer.DrawRegionEdges(ClipRegion, 0, Style.CopyEntry(GlobalContext), Style.CopySource(GlobalContext), forceClockwise, Data, paintBuffer, GlobalContext);
                }
                // With trace data bound, only the actual series count is listed; otherwise a fixed
                // set of maxEntries placeholder entries is drawn with the built-in color and style
                // tables.
                if (TargetGlobalContext.Visuelembase.Commands.IsRunning) {
                    // While running, TraceData.Flags and TraceData.Handles are indexed without
                    // null checks, so SetVariables must have supplied both arrays with at least
                    // Count entries.
                    nameIndexMax = this.TraceData.Count;
                }
                else {
                    // Outside running mode every cell shows a placeholder. A 4 by 3 grid, for
                    // example, shows entries 0 to 11 of the 25.
                    nameIndexMax = maxEntries;
                }
                // Gap between symbol and text grows with font height: 3 up to height 12, 4 up to
                // 24, and 6 above that.
                globalTextOffset = ((short)(4));
                // Font.Height is a short, so the thresholds compare pixel heights directly: 12
                // gives 3, 13 gives 4, 25 gives 6.
                if ((this.TextStyle.Font.Height > 12)) {
                    if ((this.TextStyle.Font.Height > 24)) {
                        globalTextOffset = ((short)(6));
                    }
                    else {
                        globalTextOffset = ((short)(4));
                    }
                }
                else {
                    globalTextOffset = ((short)(3));
                }
                // k is the series index shared by every cell; it starts at 0 once per paint.
                k = 0;
                // Both divisors must be non-zero, so a zero row or column count draws no entries
                // at all instead of dividing by zero.
                if (((this.LegendOptions.StepValue != 0) 
                            && (this.LegendOptions.BaseValue != 0))) {
                    // Grid geometry: cell width is the inner width split into StepValue columns,
                    // cell height the inner height split into BaseValue rows. Example: Extra1 =
                    // 202, Extra2 = 62, StepValue = 4, BaseValue = 3 gives cells 50 wide and 20
                    // high, with a 1-pixel margin on each side.
                    globalTextLength = ((short)(((this.Bounds.Extra1 - 2) 
                                / __Predefined.__ConversionFunctions.UINT_TO_INT(this.LegendOptions.StepValue))));
                    // The integer division truncates, so leftover pixels stay unused at the right
                    // and bottom edges. Example: inner width 200 over 3 columns gives 66, leaving
                    // 2 pixels.
                    colorLineMaxLength = ((short)(((this.Bounds.Extra2 - 2) 
                                / __Predefined.__ConversionFunctions.UINT_TO_INT(this.LegendOptions.BaseValue))));
                    i = 1;
                    // The outer loop walks rows and the inner loop walks columns, so entries fill
                    // a row before moving down.
                    for (; (i <= __Predefined.__ConversionFunctions.UINT_TO_INT(this.LegendOptions.BaseValue)); i = ((short)((i + 1)))) {
                        j = 1;
                        for (; (j <= __Predefined.__ConversionFunctions.UINT_TO_INT(this.LegendOptions.StepValue)); j = ((short)((j + 1)))) {
                            // Once k reaches nameIndexMax, the else branch below leaves the column
                            // loop. Every later row leaves at once as well, because k no longer
                            // changes.
                            if ((k < nameIndexMax)) {
                                // Both flags are cleared per cell so the search below runs until
                                // it finds a drawable series or runs out.
                                visibleVarFound = false;
                                show_color_text = false;
                                // This loop advances k past entries that are flagged hidden until
                                // it finds one to draw, so hidden series take no grid cell. k is
                                // shared across all cells and only ever grows, and each series is
                                // drawn at most once.
                                while ((!(visibleVarFound) 
                                            && (!(show_color_text) 
                                            && (k < nameIndexMax)))) {
                                    if (TargetGlobalContext.Visuelembase.Commands.IsRunning) {
                                        // A false flag hides the series outright, and the handle
                                        // is not asked.
                                        visibleVarFound = this.TraceData.Flags[k];
                                        if (this.TraceData.Flags[k]) {
                                            show_color_text = true;
                                            // A handle that implements ITraceMgrVariable3 can
                                            // still hide a flagged series; other handles keep it
                                            // shown.
                                            if (((traceVar = (this.TraceData.Handles[k] as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3)) != null)) {
                                                show_color_text = traceVar.IsVisible(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                                            }
                                        }
                                    }
                                    else {
                                        // Placeholders are always drawn, so each cell takes the
                                        // next k.
                                        visibleVarFound = true;
                                        show_color_text = true;
                                    }
                                    // Only an entry passing both checks is drawn in the current
                                    // cell. Otherwise the loop tries the next k in the same cell.
                                    if ((visibleVarFound && show_color_text)) {
                                        // Example: Bounds.X = 10, cell width 50, column j = 3
                                        // gives lo.X = 11 + 2 * 50 = 111, and ru.X = 161.
                                        lo.X = ((short)(((Bounds.X + 1) 
                                                        + ((j - 1) * globalTextLength))));
                                        lo.Y = ((short)(((Bounds.Y + 1) 
                                                        + ((i - 1) * colorLineMaxLength))));
                                        ru.X = ((short)((lo.X + globalTextLength)));
                                        ru.Y = ((short)((lo.Y + colorLineMaxLength)));
                                        TargetGlobalContext.Visuelembase.SetRectangleCorners(lo, ru, textRect, GlobalContext);
                                        fontIndex = ((short)(__Predefined.__ConversionFunctions.UINT_TO_INT(256)));
                                        if (TargetGlobalContext.Visuelembase.Commands.IsRunning) {
                                            // The name comes from the trace system for handle k.
                                            // Its color and graph type are read from the same
                                            // handle below.
                                            baseName.__MOVE(TargetGlobalContext.Visuelemtrace.GetTraceVariableName(this.TraceData.Handles[k], GlobalContext));
                                            // The current value is appended only while samples
                                            // exist and tracing is active; values that fail the
                                            // check below are left off, so only the name is shown.
                                            if (((this.TraceData.Values != TargetGlobalContext.Visuelembase.Constants2.NullObject) 
                                                        && this.TraceData.Active)) {
                                                if ((!(TargetGlobalContext.Visufplot.PlotElements.Legend.IsNullValue(this.TraceData.Values[k], GlobalContext)))) {
                                                    dst.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(TargetGlobalContext.Visuelemtrace.FormatTraceValue(this.TraceData.Values[k], FormatText, GlobalContext)));
                                                    // The separator and the formatted value are appended
                                                    // onto baseName, which is limited to 255 characters;
                                                    // baseName is reloaded from the handle for every
                                                    // entry, so text never carries over between entries.
                                                    src.__MOVE(__GlobalContext.QuoteColonSeparator);
                                                    TargetGlobalContext.Stringutils.AppendWString(src.value, baseName.value, fontIndex, GlobalContext);
                                                    TargetGlobalContext.Stringutils.AppendWString(dst.value, baseName.value, fontIndex, GlobalContext);
                                                }
                                            }
                                            // The handle's signed color is converted to a DWORD
                                            // and masked to 32 bits before use as the fill color.
                                            colorScheme.PrimaryColor = ((__Predefined.__ConversionFunctions.DINT_TO_DWORD(this.TraceData.Handles[k].GetGraphColor(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))) 
                                                        & 4294967295));
                                            // The graph type becomes color_style, which selects
                                            // the symbol shapes below.
                                            color_style = this.TraceData.Handles[k].GetGraphType(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                                        }
                                        else {
                                            baseName.__MOVE(new __IecString(255, "Variable"));
                                            // Example: k = 3 makes src "3", and the name becomes
                                            // "Variable3" after appending.
                                            src.__MOVE(__Predefined.__ConversionFunctions.INT_TO_STRING(k));
                                            TargetGlobalContext.Stringutils.AppendWString(src.value, baseName.value, fontIndex, GlobalContext);
                                            // k can reach at most nameIndexMax - 1 here, which is
                                            // 24 when placeholders are used, so the 25-entry
                                            // colors and styles tables are never indexed past
                                            // their end by this path.
                                            if ((k <= maxEntries)) {
                                                colorScheme.PrimaryColor = ((colors[k] & 4294967295));
                                                color_style = styles[k];
                                            }
                                        }
                                        // Outline and fill use the same color. Locked also reads
                                        // this value for the text color.
                                        colorScheme.SecondaryColor = ((colorScheme.PrimaryColor & 4294967295));
                                        valueLocationLowerLeft.X = lo.X;
                                        // The symbol baseline is the vertical middle of the cell.
                                        // Example: lo.Y = 21 and cell height 20 give Y = 31.
                                        valueLocationLowerLeft.Y = ((short)((lo.Y + (colorLineMaxLength / 2))));
                                        // Kind 0 draws a horizontal sample line of lineLength
                                        // pixels. Example: lo.X = 111 gives a line from 111 to 141
                                        // with markers centered at X = 126.
                                        if ((this.LegendOptions.Kind == 0)) {
                                            valueLocationUpperRight.X = ((short)((valueLocationLowerLeft.X + lineLength)));
                                            valueLocationUpperRight.Y = valueLocationLowerLeft.Y;
                                            // top is the horizontal midpoint of the sample line;
                                            // all markers are centered on it, at the line's Y
                                            // coordinate.
                                            top = ((short)((valueLocationLowerLeft.X + ((valueLocationUpperRight.X - valueLocationLowerLeft.X) 
                                                            / 2))));
                                            // Starts from the Style output look for every entry,
                                            // so one series' width or style never carries over to
                                            // the next.
                                            look = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(Style.CopyOutput(GlobalContext).__getDeepCopy(GlobalContext)));
                                            if ((this.TraceData.Handles != TargetGlobalContext.Visuelembase.Constants2.NullObject)) {
                                                // Only handles implementing ITraceMgrVariable5
                                                // override line width and style; others keep the
                                                // Style output look.
                                                if (((fwVariable = (this.TraceData.Handles[k] as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable5)) != null)) {
                                                    look.Version = __Predefined.__ConversionFunctions.USINT_TO_INT(fwVariable.GetLineWidth(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))));
                                                    look.ValueB = ((__Predefined.__ConversionFunctions.INT_TO_DWORD(fwVariable.GetLineStyle(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))) 
                                                                & 4294967295));
                                                }
                                            }
                                            // color_style picks the line and marker drawn. A value
                                            // can match several groups, for example 1 draws the
                                            // line plus a cross marker and 4 draws a stepped line
                                            // plus a cross marker, so the order of these blocks
                                            // sets which shape is painted on top.
                                            if (((8 == color_style) 
                                                        || ((1 == color_style) 
                                                        || ((10 == color_style) 
                                                        || ((14 == color_style) 
                                                        || (16 == color_style)))))) {
                                                this.DrawCrossLines(look, colorScheme, valueLocationLowerLeft, valueLocationUpperRight, GlobalContext);
                                            }
                                            if (((9 == color_style) 
                                                        || ((4 == color_style) 
                                                        || ((11 == color_style) 
                                                        || ((15 == color_style) 
                                                        || (17 == color_style)))))) {
                                                // The step rises a third of the cell height.
                                                // Example: height 20 gives 6 pixels, with integer
                                                // division.
                                                this.DrawPolyline(colorScheme, valueLocationLowerLeft, valueLocationUpperRight, ((short)((colorLineMaxLength / 3))), top, k, GlobalContext);
                                            }
                                            if (((1 == color_style) 
                                                        || ((5 == color_style) 
                                                        || (4 == color_style)))) {
                                                // The diamond is centered on the line midpoint top
                                                // at the baseline Y.
                                                this.DrawCrossMarker(colorScheme, top, valueLocationUpperRight.Y, GlobalContext);
                                            }
                                            if (((10 == color_style) 
                                                        || ((2 == color_style) 
                                                        || (11 == color_style)))) {
                                                // Styles 10, 2 and 11 add the 4-pixel X mark at the
                                                // line midpoint.
                                                this.DrawDiagonalCross(colorScheme, top, valueLocationUpperRight.Y, GlobalContext);
                                            }
                                            if (((14 == color_style) 
                                                        || ((12 == color_style) 
                                                        || (15 == color_style)))) {
                                                // Styles 14, 12 and 15 draw a box reaching 5 pixels
                                                // from the midpoint on each side; styles 16, 13 and
                                                // 17 below reach 3 pixels.
                                                this.DrawBoxMarker(colorScheme, top, valueLocationUpperRight.Y, 5, GlobalContext);
                                            }
                                            if (((16 == color_style) 
                                                        || ((13 == color_style) 
                                                        || (17 == color_style)))) {
                                                this.DrawBoxMarker(colorScheme, top, valueLocationUpperRight.Y, 3, GlobalContext);
                                            }
                                            // After the sample line, the text start moves past the
                                            // line plus the spacing gap so the name does not
                                            // overlap the symbol.
                                            valueLocationLowerLeft.X = ((short)((valueLocationUpperRight.X + globalTextOffset)));
                                        }
                                        // Checked separately from Kind 0, but Kind holds one
                                        // value, so at most one of the two symbol blocks runs.
                                        if ((this.LegendOptions.Kind == 1)) {
                                            forcedColumnHeight = this.TextStyle.Font.Height;
                                            if ((forcedColumnHeight < 12)) {
                                                forcedColumnHeight = 12;
                                            }
                                            // Example: Font.Height 10 is raised to 12, so the
                                            // square gets size 6 and the text moves on by 12 plus
                                            // the gap.
                                            this.DrawCaption(valueLocationLowerLeft, colorScheme, ((short)((forcedColumnHeight / 2))), GlobalContext);
                                            // In the second legend kind a filled caption square
                                            // replaces the line. Its height is the font height,
                                            // but never less than 12, and the text is shifted past
                                            // it by the same amount.
                                            valueLocationLowerLeft.X = ((short)(((valueLocationLowerLeft.X + forcedColumnHeight) 
                                                            + globalTextOffset)));
                                        }
                                        // The bar is drawn after the symbol and the text moves
                                        // past it, so the order is symbol, bar, text.
                                        if (this.LegendOptions.Visible) {
                                            forcedLineWidth = this.TextStyle.Font.Height;
                                            if ((forcedLineWidth < 12)) {
                                                forcedLineWidth = 12;
                                            }
                                            // isDrag is set to false here, so the bar is always
                                            // drawn in the unchecked style.
                                            isDrag = false;
                                            hideEvenVars = true;
                                            if (hideEvenVars) {
                                                this.DrawHighlightBar(valueLocationLowerLeft, forcedLineWidth, isDrag, GlobalContext);
                                            }
                                            // Example with Kind 0, lo.X = 11 and a gap of 3: the
                                            // line ends at 41 and the text would start at 44. The
                                            // bar adds 12 + 3 to reach 59, and taking back 3 / 2 =
                                            // 1 leaves 58.
                                            valueLocationLowerLeft.X = ((short)(((valueLocationLowerLeft.X + forcedLineWidth) 
                                                            + globalTextOffset)));
                                        }
                                        // Half the gap is taken back so the text starts a little
                                        // closer to the preceding symbol than the full spacing.
                                        valueLocationLowerLeft.X = ((short)((valueLocationLowerLeft.X - (globalTextOffset / 2))));
                                        // The text rectangle starts at the top of the cell and
                                        // ends at the cell's lower-right corner ru, so a long name
                                        // is confined to its own cell.
                                        valueLocationLowerLeft.Y = lo.Y;
                                        TargetGlobalContext.Visuelembase.SetRectangleCorners(valueLocationLowerLeft, ru, textRect, GlobalContext);
                                        // The font is copied so the Locked color change never
                                        // alters the configured TextStyle.Font.
                                        font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(TextStyle.Font.__getDeepCopy(GlobalContext)));
                                        // When Locked is set, the entry's text is drawn in the
                                        // series color instead of the configured font color.
                                        if (this.LegendOptions.Locked) {
                                            font.Color = ((colorScheme.SecondaryColor & 4294967295));
                                        }
                                        // The name, possibly with ": value" appended, is drawn
                                        // with flag value 0 | 4 = 4 into the text rectangle.
                                        renderer.DrawCharText(textRect, font, baseName.value, true, __Predefined.__ConversionFunctions.UINT_TO_DWORD((__Predefined.__ConversionFunctions.INT_TO_UINT(0) 
                                                            | __Predefined.__ConversionFunctions.INT_TO_UINT(4))), forceClockwise, Data, paintBuffer, GlobalContext);
                                    }
                                    else {
                                        // A skipped series leaves both flags false, so the while
                                        // loop continues with the next k for the same cell.
                                        visibleVarFound = false;
                                        show_color_text = false;
                                    }
                                    // k is advanced whether or not the entry was drawn; once k
                                    // reaches nameIndexMax, the remaining cells are skipped and
                                    // the error overlay below is still drawn.
                                    k = ((short)((k + 1)));
                                }
                            }
                            else {
                                // Leaving the row here still reaches the error-text drawing at
                                // the end of Paint, so the error overlay appears for any layout.
                                break;
                            }
                        }
                    }
                }
            }
            // The error text is drawn only when an error is set, its top bit (2147483648) is
            // clear, and bit 2 of the paint flags requests this pass.
            if (((ErrorCode != 0) 
                        && (((ErrorCode & 2147483648) == 0) 
                        && ((flags & 2) == 2)))) {
                // The frame covers the unshifted ClipRegion and shows ErrorText.
                TargetGlobalContext.Visuelembase.DrawErrorFrame(Data, ClipRegion, ErrorText, GlobalContext);
            }
            // Paint reports false on every path.
            return _Paint;
        }
        
        /// <summary>
        /// Stores the array by reference; later edits by the caller change the value format of the
        /// next paint.
        /// </summary>
        public virtual void SetText(char[] text, IGlobalContext GlobalContext) {
            FormatText = text;
        }
        
        /// <summary>
        /// Draws a filled square reaching size pixels from (x, y) in every direction. Example: size
        /// 5 at (126,31) spans 121 to 131 on both axes. A size of 0 or less draws nothing.
        /// </summary>
        public virtual void DrawBoxMarker(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short x, short y, short size, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint extent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            if ((size > 0)) {
                center.X = x;
                center.Y = y;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint centerRef = center;
                // center is passed to the renderer before the corner coordinates are computed from
                // it.
                Data.GlobalData.ChartMath.OnVisualChanged(centerRef, GlobalContext);
                extent.X = size;
                extent.Y = 0;
                // The corners are written in top-left, top-right, bottom-right, bottom-left order,
                // which gives a closed square outline.
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((center.X - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((center.Y - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((center.X + size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((center.Y - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((center.X + size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((center.Y + size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((center.X - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((center.Y + size)));
                // A fresh default look is used apart from ValueA, so the box ignores per-series
                // line width and style.
                look.ValueA = 1;
                Data.GlobalData.ChartMath.RenderFlagged(region, 2, look, colors, true, Data, Data.PaintBuffer, false, GlobalContext);
            }
        }
        
        /// <summary>
        /// Always returns null; the legend provides no text of its own through this call.
        /// </summary>
        public override  char[] GetText(IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            char[] _GetText = null;
            _GetText = null;
            return _GetText;
        }
        
        /// <summary>
        /// Always returns false. The caller's font receives a copy of TextStyle.Font. Example:
        /// Style 1 and Size 4 give text flags 5.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textFlags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, IGlobalContext GlobalContext) {
            bool _GetTextProperties = false;
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(font)).__MOVE(TextStyle.Font, GlobalContext);
            // Style and size are merged bitwise into one text-flag word, masked to 32 bits.
            textFlags.value = ((TextStyle.Style | TextStyle.Size) & 4294967295);
            return _GetTextProperties;
        }
        
        /// <summary>
        /// Sets handles, visibility flags and count together; Paint and GetUpdateCounter index
        /// Handles and Flags up to Count - 1, so both arrays must hold at least count entries.
        /// </summary>
        public virtual void SetVariables(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] variables, bool[] visibility, short count, IGlobalContext GlobalContext) {
            // Both arrays are stored by reference. Their lengths are not checked against count,
            // and Paint and GetUpdateCounter rely on them holding at least count entries.
            this.TraceData.Handles = variables;
            // Unlike SetSamples, this sets Count directly and can raise it, so it should run
            // before SetSamples narrows it.
            TraceData.Count = count;
            TraceData.Flags = visibility;
        }
        
        /// <summary>
        /// Always returns false. It must run after Bounds is set, because ClipRegion is derived
        /// from Bounds only here.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            bool _Initialize = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ru = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            long uObjId = 0;
            // Style is prepared before the region is computed, so its looks are available to Paint
            // and GetUpdateRects.
            this.Style.Initialize(GlobalContext);
            lo.X = this.Bounds.X;
            lo.Y = this.Bounds.Y;
            // The clip region spans Extra1 by Extra2 pixels inclusive, hence the minus one on each
            // far edge.
            ru.X = ((short)(((this.Bounds.X + this.Bounds.Extra1) - 1)));
            ru.Y = ((short)(((this.Bounds.Y + this.Bounds.Extra2) - 1)));
            // Example: X = 10, Y = 20, Extra1 = 100, Extra2 = 50 gives corners (10,20) and
            // (109,69).
            TargetGlobalContext.Visuelembase.SetRectangleCorners(lo, ru, ClipRegion, GlobalContext);
            // An unset index of -1 defaults to client 0.
            if ((this.ClientDataIndex == -1)) {
                this.ClientDataIndex = 0;
            }
            return _Initialize;
        }
        
        /// <summary>
        /// Draws a square bar of size pixels starting at position.X, styled as a checked or
        /// unchecked checkbox depending on pressed. A size of 0 or less draws nothing.
        /// </summary>
        public virtual void DrawHighlightBar(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, short size, bool pressed, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            // position is copied so the caller's point, which Paint keeps moving, is not changed
            // here.
            position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(position.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer layer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            __IecString fontSpec = new __IecString();
            if ((size > 0)) {
                layer.Layer = 1;
                layer.Offset = 0;
                topLeft.X = position.X;
                // The bar is centered on position.Y, moved down one pixel; for size 12 it spans Y
                // - 5 to Y + 7.
                topLeft.Y = ((short)(((position.Y - (size / 2)) 
                                + 1)));
                // Width and height both equal size. Example: size 12 at X = 44 spans X from 44 to
                // 56.
                bottomRight.X = ((short)((topLeft.X + size)));
                bottomRight.Y = ((short)((topLeft.Y + size)));
                TargetGlobalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
                // The style key is chosen by pressed and prefixed with the visualization style
                // namespace before drawing.
                if (pressed) {
                    fontSpec.__MOVE(__IecString.__CONCAT("__VisualizationStyle.", TargetGlobalContext.Visuelembase.StyleKeys.CheckboxChecked));
                }
                else {
                    fontSpec.__MOVE(__IecString.__CONCAT("__VisualizationStyle.", TargetGlobalContext.Visuelembase.StyleKeys.CheckboxUnchecked));
                }
                // The bar is drawn with layer 1 and offset 0 into the client's paint buffer.
                Data.GlobalData.ChartMath.DrawTextWithRange(TargetGlobalContext.Visuelembase.Commands.ResultString, fontSpec, region, TargetGlobalContext.Visuelembase.Constants2.Mask8192, layer, 0, 0, true, Data, Data.PaintBuffer, GlobalContext);
            }
        }
        
        /// <summary>
        /// clientData is not read; every caller gets the same ColorSchemeHolder object, including
        /// copies made by __MOVE.
        /// </summary>
        public virtual TraceFlag GetColorScheme(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
            TraceFlag _GetColorScheme = null;
            _GetColorScheme = ColorSchemeHolder;
            return _GetColorScheme;
        }
        
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle _GetSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // Uses the inclusive ClipRegion. Example: Bounds (10,20) with size 100 by 50 gives the
            // rectangle from (10,20) to (109,69).
            _GetSurroundingRect = TargetGlobalContext.Visuelembase.RegionToRect(ClipRegion, GlobalContext);
            return _GetSurroundingRect;
        }
        
        /// <summary>
        /// Always returns false, so the event is never consumed. Only mouse-up events are examined,
        /// and only while LegendOptions.Visible is set.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            bool _HandleInput = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short dx = 0;
            short dy = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            _HandleInput = false;
            // The event is cast to VisuEvent; an event of another type throws
            // InvalidCastException.
            if ((this.LegendOptions.Visible 
                        && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == TargetGlobalContext.Cmpvisuhandler.EventKind.MouseUp))) {
                position = TargetGlobalContext.Visuelembase.GetEventPoint(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), GlobalContext);
                // The event point is mapped through ResolveVisuHandle before the region test.
                position = Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
                // A tap inside the legend is recognized but never consumed; the result stays
                // false, so the event passes on to other elements.
                if (TargetGlobalContext.Visuelembase.IsPointInRegion(position, ClipRegion, GlobalContext)) {
                    _HandleInput = false;
                }
            }
            return _HandleInput;
        }
        
        /// <summary>
        /// Draws a four-point stepped line. Per-series width and style come from the handle at
        /// index when it implements ITraceMgrVariable5. TraceData.Handles must therefore hold an
        /// entry at index, which Paint only guarantees while running.
        /// </summary>
        public virtual void DrawPolyline(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, short height, short middleX, short index, IGlobalContext GlobalContext) {
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            start = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext)));
            end = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[4];
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable5 fwVariable = null;
            bool forceClockwise = false;
            int[] __1DimArraySize = new int[1];
            __1DimArraySize[0] = 4;
            points = __Predefined.__ArrayCopy.__CREATE_0(__1DimArraySize, GlobalContext);
            points[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            pointList.Count = 4;
            pointList.Points = points;
            // Example: start (111,31), height 6, middleX 126, end (141,31) gives points (111,37),
            // (126,37), (126,31) and (141,31).
            points[0].X = start.X;
            // Stepped shape: from the left end, raised by height, across to the midpoint, down to
            // the line, then on to the right end.
            points[0].Y = ((short)((start.Y + height)));
            points[1].X = middleX;
            points[1].Y = ((short)((start.Y + height)));
            points[2].X = middleX;
            points[2].Y = start.Y;
            points[3].X = end.X;
            points[3].Y = end.Y;
            if (((fwVariable = (this.TraceData.Handles[index] as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable5)) != null)) {
                look.Version = __Predefined.__ConversionFunctions.USINT_TO_INT(fwVariable.GetLineWidth(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))));
                look.ValueB = ((__Predefined.__ConversionFunctions.INT_TO_DWORD(fwVariable.GetLineStyle(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))) 
                            & 4294967295));
            }
            // The second argument is 1, as in DrawDiagonalCross, while DrawCrossMarker passes 0.
            Data.GlobalData.ChartMath.DrawPolygonEdges(pointList, 1, look, colors, forceClockwise, false, Data, Data.PaintBuffer, GlobalContext);
        }
        
        /// <summary>
        /// Always returns false and releases nothing.
        /// </summary>
        public override bool Destruct(IGlobalContext GlobalContext) {
            bool _Destruct = false;
            return _Destruct;
        }
        
        /// <summary>
        /// Always returns false without reading retain or any state.
        /// </summary>
        public virtual bool CheckPending(bool retain, IGlobalContext GlobalContext) {
            bool _CheckPending = false;
            TraceFlag res = null;
            return _CheckPending;
        }
        
        /// <summary>
        /// Built from Bounds through ShapeToRectangle rather than from ClipRegion, so it reflects
        /// the current Bounds even before Initialize runs again.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle _GetCompleteSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            TargetGlobalContext.Visuelembase.ShapeToRectangle(Bounds, region, GlobalContext);
            _GetCompleteSurroundingRect = TargetGlobalContext.Visuelembase.RegionToRect(region, GlobalContext);
            return _GetCompleteSurroundingRect;
        }
        
        /// <summary>
        /// Draws the Kind 1 filled caption square of half-width size. Its left edge sits one pixel
        /// before position.X. Example: position.X = 44 and size 6 give a center at 49, spanning X
        /// 43 to 55 and Y from 6 above to 6 below position.Y.
        /// </summary>
        public virtual void DrawCaption(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short size, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(position.__getDeepCopy(GlobalContext)));
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint extent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // A size of 0 or less draws nothing; Paint always passes at least 6.
            if ((size > 0)) {
                // The square is placed so its left edge starts about at position.X and it extends
                // size pixels on each side of its center.
                center.X = ((short)(((position.X + size) 
                            - 1)));
                center.Y = position.Y;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint centerRef = center;
                Data.GlobalData.ChartMath.OnVisualChanged(centerRef, GlobalContext);
                extent.X = size;
                extent.Y = 0;
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((center.X - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((center.Y - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((center.X + size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((center.Y - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((center.X + size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((center.Y + size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((center.X - size)));
                region.Items[((int)(TargetGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((center.Y + size)));
                // The look is fixed here, so the caption square ignores per-series line width and
                // style.
                look.Version = 1;
                look.ValueA = 0;
                look.ValueB = 5;
                Data.GlobalData.ChartMath.RenderFlagged(region, 2, look, colors, true, Data, Data.PaintBuffer, false, GlobalContext);
            }
        }
        
        /// <summary>
        /// Draws a four-point diamond centered on (x, y). Example: (126,31) gives (126,34),
        /// (123,31), (126,28) and (129,31).
        /// </summary>
        public virtual void DrawCrossMarker(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short x, short y, IGlobalContext GlobalContext) {
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[4];
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            bool forceClockwise = false;
            short offset = 0;
            int[] __1DimArraySize = new int[1];
            __1DimArraySize[0] = 4;
            points = __Predefined.__ArrayCopy.__CREATE_0(__1DimArraySize, GlobalContext);
            points[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            offset = ((short)(3));
            pointList.Count = 4;
            pointList.Points = points;
            // Four points 3 pixels from the center form a diamond marker.
            points[0].X = x;
            points[0].Y = ((short)((y + offset)));
            points[1].X = ((short)((x - offset)));
            points[1].Y = y;
            points[2].X = x;
            points[2].Y = ((short)((y - offset)));
            points[3].X = ((short)((x + offset)));
            points[3].Y = y;
            // A fresh default look is used, so the diamond ignores per-series width and style.
            Data.GlobalData.ChartMath.DrawPolygonEdges(pointList, 0, look, colors, forceClockwise, false, Data, Data.PaintBuffer, GlobalContext);
        }
        
        /// <summary>
        /// Always returns false and leaves result unchanged.
        /// </summary>
        public virtual bool TryCheck(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, BoolWrapper result, IGlobalContext GlobalContext) {
            bool _TryCheck = false;
            TraceFlag res = null;
            return _TryCheck;
        }
        
        /// <summary>
        /// Decides whether Paint draws entries. When the flags mark a measure-string init pass it
        /// returns false; otherwise the renderer decides from ClipRegion and Data.
        /// </summary>
        public virtual bool ShouldPaint(long flags, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            bool _ShouldPaint = false;
            long hlp = 0;
            // Painting is skipped entirely when the flags are rejected; otherwise it depends on
            // whether the clip region needs drawing.
            if ((!(TargetGlobalContext.Visuelembase.IsPaintInitMeasureString(flags, GlobalContext)))) {
                _ShouldPaint = Data.GlobalData.ChartMath.DrawRegion(ClipRegion, Data, GlobalContext);
            }
            else {
                _ShouldPaint = false;
            }
            return _ShouldPaint;
        }
        
        /// <summary>
        /// Delegates the request to HandleElementInfo, passing this element and its Bounds, and
        /// returns that call's result.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, IGlobalContext GlobalContext) {
            __GlobalContext TargetGlobalContext = ((__GlobalContext)(GlobalContext));
            short _ElementInfo = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint tempRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            int oldSwitchCase = -1;
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper switchCase = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(oldSwitchCase);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint realRect = this.Bounds;
            short _tempconv = TargetGlobalContext.Visuelembase.HandleElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)), false, false, null, this, switchCase, realRect, GlobalContext);
            // switchCase is written by HandleElementInfo; its value is copied out after the call.
            oldSwitchCase = switchCase.value;
            _ElementInfo = _tempconv;
            return _ElementInfo;
        }
    }
}
