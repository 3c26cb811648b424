/*
 * Implements a frame-style visual element that shows one child visualisation out of ChildElements
 * and draws an optional frame, caption and error marker around it. Setup runs in a fixed order:
 * the constructor calls Activate, which runs __init; CreateMultipleUsageInstances and
 * CreateAnimationInstances then create the objects that the property table needs; SetValuesGeneric
 * writes the table's values into them; and Initialize copies the designer values into the runtime
 * fields. RefreshContent repeats those copies and applies each animation part that exists.
 * GetUpdateCounter and SetStaticState use the same set of parts to decide whether the element must
 * be redrawn. ComputeHitMask passes input events down to the shown child, and Paint draws the
 * child or a placeholder. Bounds, ActiveLayer, FillColor and ErrorCode are shared across these
 * steps.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
using System;
using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
/// <summary>
/// Frame element that shows one of the sub-screens in ChildElements, picked by
/// GetCurrentElementIndex. Optional animation parts (Transform, Rotation, TextVariable,
/// DynamicText, DynamicFont, ColorAnimation, LayerDispatcher) stay null until
/// CreateAnimationInstances finds a matching key.
/// </summary>
public class VisuElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.FrameVisualElement, IVisualElementStaticIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILongProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess {
  /// <summary>
  /// Runtime texts. Initialize and RefreshContent overwrite Caption and Hint from StaticTexts,
  /// GetText returns Caption, GetTooltip formats Hint, and Paint draws the caption only when its
  /// length is above zero.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts Texts;
  /// <summary>
  /// Pivot point handed to RotateRegion, TransformPoints and GetPlacementRect. It is set only
  /// through two keys of the property table and is deep-copied by __MOVE.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CenterPoint;
  /// <summary>
  /// Designer colours. ColorMaskHigh is the starting value for FillColor in Initialize and
  /// RefreshContent, and ColorMaskLow is read only by the colour animation.
  /// </summary>
  public ColorMasks ColorSettings;

  /// <summary>
  /// Designer layer settings. Mode becomes ActiveLayer.Layer and LineWidth. Position becomes
  /// ActiveLayer.Offset, and GetCompleteSurroundingRect also passes it directly when LayoutMode is
  /// 1.
  /// </summary>
  public PlayState LayerSettings;
  /// <summary>
  /// Set from a string in the property table and passed to the text update in RefreshContent.
  /// Whenever it is not the context's empty value, SetStaticState treats the element as non-static.
  /// </summary>
  public System.Char[] TextFormat;
  /// <summary>
  /// Handled like TextFormat: it is passed to the same text update call and also counts against the
  /// static state.
  /// </summary>
  public System.Char[] TooltipFormat;
  /// <summary>
  /// Designer copy of the caption and hint. Texts is refilled from it on every Initialize and
  /// RefreshContent, so writing to Texts directly lasts only until the next refresh.
  /// </summary>
  public visuelembase.ElementTexts StaticTexts;
  /// <summary>
  /// Base text style. Paint, PaintPlaceholder and GetTextProperties do not draw with it directly:
  /// they first merge it with DynamicFont through ResolveTextStyle into a temporary style.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextAttributes;
  /// <summary>
  /// Created only by CreateAnimationInstances. When present, it adds to the update counter, makes
  /// the element non-static, sets IsCaptured in Initialize, transforms the corners of Bounds in
  /// RefreshContent, and is passed to GetPlacementRect.
  /// </summary>
  public ElementTransform Transform;
  /// <summary>
  /// Created only by CreateAnimationInstances. RefreshContent hands it Bounds as its geometry and
  /// copies the result back, so it changes the shape used by every later step.
  /// </summary>
  public RotationHandles Rotation;
  /// <summary>
  /// Holds the variable names for the caption and tooltip. FormatTooltip and GetPaintedCaption
  /// receive it even when it is still the empty value.
  /// </summary>
  public TextVariableElement TextVariable;
  /// <summary>
  /// Dynamic text values. They reach the update counter through GetTextsChecksum together with
  /// Texts, rather than through their own checksum step.
  /// </summary>
  public DynamicTexts DynamicText;
  /// <summary>
  /// Font overrides merged into the text style by ResolveTextStyle whenever a caption or text
  /// properties are produced.
  /// </summary>
  public RecordSlot DynamicFont;
  /// <summary>
  /// When present, RefreshContent feeds it the low mask and the current fill, then takes its output
  /// as the new FillColor.
  /// </summary>
  public FlaggedValue ColorAnimation;
  /// <summary>
  /// When present, RefreshContent lets it write into ActiveLayer, and GetCompleteSurroundingRect
  /// then takes the layer from ActiveLayer instead of from LayerSettings.
  /// </summary>
  public ChangeTrackedRecord LayerDispatcher;
  /// <summary>
  /// Runtime fill colour. Initialize and RefreshContent set it to ColorMaskHigh masked to 32 bits,
  /// the colour animation may replace it, Paint uses it as the primary colour, and GetStateBits
  /// returns it.
  /// </summary>
  public System.Int64 FillColor;
  /// <summary>
  /// Runtime layer. Layer feeds LineWidth, GetValue and the drawing attributes. Offset feeds
  /// GetElementIndex when LayoutMode is 1.
  /// </summary>
  public ElementLayer ActiveLayer;
  /// <summary>
  /// Any non-zero value changes the update counter, replaces the tooltip and can draw the error
  /// marker in Paint.
  /// </summary>
  protected System.Int64 ErrorCode = 0;
  /// <summary>
  /// Text handed to DrawErrorFrame in Paint. Only SetErrorText changes it, and SetErrorState does
  /// not touch it, so a code set without a text draws this default.
  /// </summary>
  protected System.String ErrorMessage = "???";
  /// <summary>
  /// The constructor goes through Activate, which runs __init, so every field is set up before the
  /// object is first used.
  /// </summary>
  public VisuElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    // The reset and keepState arguments have no effect, because this class's Activate only runs
    // __init. The base constructor has already run at this point, so __init can rely on the base
    // set-up.
    Activate(false, false, GlobalContext);
  }
  public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // The base fields are set up first, and the fields of this class are then reset. Because each
    // call builds new objects, calling __init again discards everything the table wrote earlier.
    base.__init(GlobalContext);
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    // A new ElementTexts is created on each run of __init, so Texts and StaticTexts are never the
    // same object unless a caller assigns them.
    Texts = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
    CenterPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    ColorSettings = new ColorMasks(GlobalContext);
    // High and low colour masks start out equal. Initialize copies the high mask into FillColor,
    // and ColorAnimation uses the low one as its default.
    ColorSettings.ColorMaskHigh = 4292137160;
    // Both masks get the same number. Until the table changes one of them, the colour animation's
    // default and the initial fill are equal.
    ColorSettings.ColorMaskLow = 4292137160;
    LayerSettings = new PlayState(GlobalContext);
    StaticTexts = new visuelembase.ElementTexts(GlobalContext);
    // This takes the style object held by the context instead of a new one.
    // CreateMultipleUsageInstances replaces it before SetValuesGeneric writes any text-style
    // field.
    TextAttributes = f_Context.Visuelembase.Commands.Texts;
    // The animation parts start as null. GetUpdateCounter, SetStaticState, RefreshContent and
    // GetCompleteSurroundingRect test them against the context's empty value before using them.
    Transform = null;
    Rotation = null;
    TextVariable = null;
    DynamicText = null;
    DynamicFont = null;
    ColorAnimation = null;
    LayerDispatcher = null;
    // Stays zero until Initialize copies the high mask into it, so a Paint before Initialize draws
    // with a zero primary colour.
    FillColor = 0;
    // The runtime layer is always a new object. Initialize later fills Layer and Offset from
    // LayerSettings.
    ActiveLayer = new ElementLayer(GlobalContext);
  }
  /// <summary>
  /// The copy starts from a freshly constructed element, so __init has run on it. __MOVE then
  /// overwrites its fields from this one.
  /// </summary>
  public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    // Building the copy through the constructor means every owned object already exists on the
    // target. This matters because FrameName and Templates are copied into existing objects, not
    // assigned.
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement f_value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement(GlobalContext);
    // The source is this element, so the copy takes this element's current values, including
    // anything set by the table and by Initialize.
    f_value.__MOVE(this, GlobalContext);
    return f_value;
  }
  /// <summary>
  /// Structured parts such as Toggle, Position, Bounds, Texts and ActiveLayer are deep-copied.
  /// Plain assignments leave the source and the copy sharing one object, including the animation
  /// parts, TextFormat and TooltipFormat.
  /// </summary>
  public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    VisuElement f_srcObj = (VisuElement)obj;
    // Data, Visualisation and Owner are assigned as references, so the copy paints into the same
    // data and belongs to the same owner as the source.
    Data = f_srcObj.Data;
    Visualisation = f_srcObj.Visualisation;
    Owner = f_srcObj.Owner;
    // A deep copy, so toggling flags on the copy does not change the source.
    Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)f_srcObj.Toggle.__getDeepCopy(GlobalContext);
    StaticStateSet = f_srcObj.StaticStateSet;
    IsEnabled = f_srcObj.IsEnabled;
    LineWidth = f_srcObj.LineWidth;
    LastIndex = f_srcObj.LastIndex;
    Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)f_srcObj.Position.__getDeepCopy(GlobalContext);
    Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)f_srcObj.Bounds.__getDeepCopy(GlobalContext);
    Pressed = f_srcObj.Pressed;
    Owner2 = f_srcObj.Owner2;
    // ClientData is shared by reference. The table keys for StartIndex, EndIndex, IsHidden and
    // IsLocked then affect the source and the copy alike.
    ClientData = f_srcObj.ClientData;
    SelectedIndex = f_srcObj.SelectedIndex;
    RegistrationId = f_srcObj.RegistrationId;
    // Copies into the copy's own FrameName object. The target object must already exist, which the
    // fresh construction in __getDeepCopy guarantees.
    FrameName.__MOVE(f_srcObj.FrameName);
    PlacementJob = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Job)f_srcObj.PlacementJob.__getDeepCopy(GlobalContext);
    SecondRegistrationId = f_srcObj.SecondRegistrationId;
    MarginSize = f_srcObj.MarginSize;
    IsRefreshing = f_srcObj.IsRefreshing;
    NeedsRepaint = f_srcObj.NeedsRepaint;
    PendingRefresh = f_srcObj.PendingRefresh;
    LayoutHandler = f_srcObj.LayoutHandler;
    FrameBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState)f_srcObj.FrameBounds.__getDeepCopy(GlobalContext);
    LayoutHandle = f_srcObj.LayoutHandle;
    ViewSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)f_srcObj.ViewSize.__getDeepCopy(GlobalContext);
    // ScrollState is shared, so SetPosition2 on either element changes the scroll offset that
    // RecalculatePosition reads for both.
    ScrollState = f_srcObj.ScrollState;
    ScrollIndex = f_srcObj.ScrollIndex;
    ParentBinding = f_srcObj.ParentBinding;
    ActiveState = f_srcObj.ActiveState;
    OnlineFlag = f_srcObj.OnlineFlag;
    ScrollController = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementController)f_srcObj.ScrollController.__getDeepCopy(GlobalContext);
    ChildTemplate = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2)f_srcObj.ChildTemplate.__getDeepCopy(GlobalContext);
    // Templates is copied element by element into the array this object already owns, so the array
    // reference itself is kept.
    __ArrayCopy.__MOVE(f_srcObj.Templates, this.Templates, GlobalContext);
    IsActive6 = f_srcObj.IsActive6;
    LayoutMode = f_srcObj.LayoutMode;
    DisplayMode = f_srcObj.DisplayMode;
    SizeSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementSelection)f_srcObj.SizeSource.__getDeepCopy(GlobalContext);
    IsCaptured = f_srcObj.IsCaptured;
    ScrollPhase = f_srcObj.ScrollPhase;
    IsScrollRequested = f_srcObj.IsScrollRequested;
    // The child collection is deep-copied. Setting Level or Elements on one element then leaves
    // the other's collection as it was.
    ChildElements = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCollection)f_srcObj.ChildElements.__getDeepCopy(GlobalContext);
    ValueBinding = f_srcObj.ValueBinding;
    OwnerFrame = f_srcObj.OwnerFrame;
    PreviousIndex = f_srcObj.PreviousIndex;
    Texts = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)f_srcObj.Texts.__getDeepCopy(GlobalContext);
    CenterPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)f_srcObj.CenterPoint.__getDeepCopy(GlobalContext);
    ColorSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks)f_srcObj.ColorSettings.__getDeepCopy(GlobalContext);
    LayerSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState)f_srcObj.LayerSettings.__getDeepCopy(GlobalContext);
    // Both elements keep the same char array. Replacing the array through SetValuesGeneric affects
    // only the element written to, while changing characters in place affects both.
    TextFormat = f_srcObj.TextFormat;
    TooltipFormat = f_srcObj.TooltipFormat;
    StaticTexts = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)f_srcObj.StaticTexts.__getDeepCopy(GlobalContext);
    // TextAttributes is assigned, not copied, so both elements keep using the same style object.
    TextAttributes = f_srcObj.TextAttributes;
    // The animation parts are shared with the source, so changing one in place also changes the
    // other element.
    Transform = f_srcObj.Transform;
    Rotation = f_srcObj.Rotation;
    TextVariable = f_srcObj.TextVariable;
    DynamicText = f_srcObj.DynamicText;
    DynamicFont = f_srcObj.DynamicFont;
    ColorAnimation = f_srcObj.ColorAnimation;
    LayerDispatcher = f_srcObj.LayerDispatcher;
    // FillColor is a value, so the copy starts with the source's current fill and the two diverge
    // after that.
    FillColor = f_srcObj.FillColor;
    // The layer is deep-copied, because RefreshContent and the dispatcher write into ActiveLayer
    // on each element separately.
    ActiveLayer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)f_srcObj.ActiveLayer.__getDeepCopy(GlobalContext);
  }
  /// <summary>
  /// Applies the designer's property table, keyed by Int64 ids. Each key has its own try/catch, so
  /// a bad value skips only that property. A key that is missing leaves the current value
  /// unchanged.
  /// </summary>
  public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
    // f_key and f_value are kept outside the try blocks so the outer handler can log the last id
    // it tried.
    System.Object f_key = null;
    System.Object f_value = null;
    try {
      // Keys are boxed as Int64, and a Hashtable matches a boxed Int64 only against another Int64
      // key. A table built with Int32 keys of the same number would therefore match nothing here.
      f_key = (System.Int64)550940142;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          // A string is parsed with TryParse. If the string does not parse, nothing is assigned.
          // Any other type goes through Convert, and a value out of range (for example 40000 for
          // Int16) throws. The inner catch swallows that, so the field keeps its old value.
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            CenterPoint.X = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            CenterPoint.X = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // For non-string numbers, Convert.ToInt16 rounds to the nearest even value. For example 12.6
      // stores 13, 12.5 stores 12 and 13.5 stores 14.
      f_key = (System.Int64)1473355128;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            CenterPoint.Y = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            CenterPoint.Y = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // TryParse uses the default integer style, so a hex string such as "0xFF" does not parse and
      // the high mask keeps its value. The number 255 works.
      f_key = (System.Int64)2341735680;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            ColorSettings.ColorMaskHigh = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            ColorSettings.ColorMaskHigh = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      // Initialize does not read the low mask. It matters only when a colour animation exists,
      // which uses it as its default in RefreshContent.
      f_key = (System.Int64)438423234;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            ColorSettings.ColorMaskLow = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            ColorSettings.ColorMaskLow = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      // Mode becomes ActiveLayer.Layer and LineWidth at the next Initialize or RefreshContent, not
      // immediately.
      f_key = (System.Int64)2678395525;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            LayerSettings.Mode = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            LayerSettings.Mode = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // This value becomes ActiveLayer.Offset at the next refresh. It is also used directly by
      // GetCompleteSurroundingRect when LayoutMode is 1.
      f_key = (System.Int64)2827249010;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            LayerSettings.Position = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            LayerSettings.Position = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)823443203;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          // The value must be a string. Any other type makes the cast throw, and the property is
          // skipped.
          TextFormat = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)3438453433;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          TooltipFormat = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)f_value);
        }
        catch {
        }
      }
      // The designer caption only reaches drawing after Initialize or RefreshContent copies it
      // into Texts.Caption. Setting it also makes SetStaticState report non-static.
      f_key = (System.Int64)390574330;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          StaticTexts.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)f_value);
        }
        catch {
        }
      }
      // The designer hint is copied into Texts.Hint, which GetTooltip formats unless an error code
      // is set.
      f_key = (System.Int64)571893170;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          StaticTexts.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)f_value);
        }
        catch {
        }
      }
      // Style, Size and Alignment are later ORed together into one flag value for DrawTextAligned.
      // GetTextProperties uses only Style and Size.
      f_key = (System.Int64)2340015797;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Style = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Style = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)2565699834;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Size = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Size = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)4134387352;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Alignment = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Alignment = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1603690730;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          // A new IEC string is built from the value, so later changes to the table entry do not
          // reach the font.
          TextAttributes.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)f_value);
        }
        catch {
        }
      }
      // Font height, face name, style, weight and colour go into the style's own font, which
      // ResolveTextStyle combines with any DynamicFont values.
      f_key = (System.Int64)4253639993;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Font.Height = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Font.Height = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)2729990903;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Font.Style = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Font.Style = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1213979116;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Font.Weight = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Font.Weight = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)3488306084;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Font.Color = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Font.Color = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      // This colour belongs to the style itself. The one at the font colour key above belongs to
      // its font, and the two are stored separately.
      f_key = (System.Int64)663104332;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            TextAttributes.Color = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            TextAttributes.Color = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      // Transform is null unless CreateAnimationInstances has seen this same key. Otherwise the
      // write throws and the inner catch skips it, so CreateAnimationInstances has to run first.
      f_key = (System.Int64)3560616238;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Transform.Effect.Movement.X = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Transform.Effect.Movement.X = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Movement Y pairs with the X key above. Both need the Transform created from the same
      // table.
      f_key = (System.Int64)2738717112;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Transform.Effect.Movement.Y = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Transform.Effect.Movement.Y = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Stored in the transform effect and read back when RefreshContent transforms the corners of
      // Bounds.
      f_key = (System.Int64)2277200375;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Transform.Effect.Rotation = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Transform.Effect.Rotation = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1097714728;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Transform.Effect.Scale = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Transform.Effect.Scale = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // This is the base value. RefreshContent adds Position.Extra3 to it only for the duration of
      // TransformPoints.
      f_key = (System.Int64)2858320360;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Transform.Effect.InteriorRotation = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Transform.Effect.InteriorRotation = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Rotation has the same rule: it must have been created from the same table beforehand, or
      // these four values are dropped.
      f_key = (System.Int64)3528305787;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Rotation.StartHandle.X = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Rotation.StartHandle.X = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Each of the four handle coordinates belongs to the same Rotation object, so any one of
      // these keys in the table is enough to create it.
      f_key = (System.Int64)2773130477;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Rotation.StartHandle.Y = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Rotation.StartHandle.Y = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)874137650;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Rotation.EndHandle.X = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Rotation.EndHandle.X = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1126004900;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Rotation.EndHandle.Y = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Rotation.EndHandle.Y = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Setting the variable text also binds the owning element and clears IsRegistered, so the
      // variable is registered again with the new name.
      f_key = (System.Int64)2477733581;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          TextVariable.VarText = (System.String)f_value;
          TextVariable.OwningElement = this;
          TextVariable.IsRegistered = false;
        }
        catch {
        }
      }
      // The conversion strings only store the value. They do not reset IsRegistered, unlike the
      // name keys above and below.
      f_key = (System.Int64)2477733598;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          TextVariable.TextConversion = (System.String)f_value;
        }
        catch {
        }
      }
      // The tooltip variable resets registration the same way the text variable does.
      f_key = (System.Int64)4168582468;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          TextVariable.VarTooltip = (System.String)f_value;
          TextVariable.OwningElement = this;
          TextVariable.IsRegistered = false;
        }
        catch {
        }
      }
      f_key = (System.Int64)4168582485;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          TextVariable.TooltipConversion = (System.String)f_value;
        }
        catch {
        }
      }
      // The type code is stored without clearing IsRegistered, unlike the name keys, so an
      // existing registration stays in place.
      f_key = (System.Int64)2589246937;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int32 tmp_Value;
          if (f_value is System.String && System.Int32.TryParse((System.String)f_value, out tmp_Value) == true)
            TextVariable.TypeCode = (System.Int32)(tmp_Value);
          else if (f_value is System.String == false)
            TextVariable.TypeCode = System.Convert.ToInt32(f_value);
        }
        catch {
        }
      }
      // Changing the text list name also forces registration again.
      f_key = (System.Int64)2852968045;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          TextVariable.TextListName = (System.String)f_value;
          TextVariable.OwningElement = this;
          TextVariable.IsRegistered = false;
        }
        catch {
        }
      }
      // The DynamicText values are written only if CreateAnimationInstances created DynamicText.
      // Otherwise they are skipped silently.
      f_key = (System.Int64)2114174855;
      // Each DynamicText string is wrapped in a new IEC string, so the object stored does not
      // change when the table entry changes later.
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          DynamicText.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)3774423699;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          DynamicText.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1759708742;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          DynamicText.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)f_value);
        }
        catch {
        }
      }
      // A numeric index stored with the dynamic texts. Like the other DynamicText keys, it also
      // creates DynamicText in CreateAnimationInstances.
      f_key = (System.Int64)1965383614;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int32 tmp_Value;
          if (f_value is System.String && System.Int32.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicText.TextIndex = (System.Int32)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicText.TextIndex = System.Convert.ToInt32(f_value);
        }
        catch {
        }
      }
      // The DynamicFont keys have the same dependency on an earlier CreateAnimationInstances call.
      f_key = (System.Int64)3913753950;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          DynamicFont.Source.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)2073431371;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.Source.Height = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.Source.Height = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1845689383;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.Source.Style = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.Source.Style = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)4141274772;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.Source.Weight = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.Source.Weight = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)55702900;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.Source.Color = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.Source.Color = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      // ColorValue, RawBits and ChangeFlags are set on DynamicFont directly, not on its Source
      // font, so they are not part of the face, height, style, weight and colour group.
      f_key = (System.Int64)303799588;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.ColorValue = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.ColorValue = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)3718999670;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.RawBits = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.RawBits = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)518523764;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int32 tmp_Value;
          if (f_value is System.String && System.Int32.TryParse((System.String)f_value, out tmp_Value) == true)
            DynamicFont.ChangeFlags = (System.Int32)(tmp_Value);
          else if (f_value is System.String == false)
            DynamicFont.ChangeFlags = System.Convert.ToInt32(f_value);
        }
        catch {
        }
      }
      // Boolean keys accept only a real Boolean. The string "true" or the number 1 is ignored
      // rather than converted.
      f_key = (System.Int64)1999528970;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            ColorAnimation.IsActive = (Boolean)f_value;
        }
        catch {
        }
      }
      // The ColorAnimation keys are silently skipped when ColorAnimation is still null.
      f_key = (System.Int64)2175578022;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            ColorAnimation.Source.ColorMaskHigh = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            ColorAnimation.Source.ColorMaskHigh = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)573394764;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            ColorAnimation.Source.ColorMaskLow = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            ColorAnimation.Source.ColorMaskLow = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      // Flags for the colour animation. This key alone is enough for CreateAnimationInstances to
      // create ColorAnimation.
      f_key = (System.Int64)2801311658;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int32 tmp_Value;
          if (f_value is System.String && System.Int32.TryParse((System.String)f_value, out tmp_Value) == true)
            ColorAnimation.Flags = (System.Int32)(tmp_Value);
          else if (f_value is System.String == false)
            ColorAnimation.Flags = System.Convert.ToInt32(f_value);
        }
        catch {
        }
      }
      // LayerDispatcher must exist for these three keys to take effect.
      f_key = (System.Int64)1271844420;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            LayerDispatcher.Current.Version = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            LayerDispatcher.Current.Version = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // ValueB and Version go into the dispatcher's current record, while ChangeFlags sits on the
      // dispatcher itself.
      f_key = (System.Int64)4110469609;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int64 tmp_Value;
          if (f_value is System.String && System.Int64.TryParse((System.String)f_value, out tmp_Value) == true)
            LayerDispatcher.Current.ValueB = (System.Int64)(tmp_Value);
          else if (f_value is System.String == false)
            LayerDispatcher.Current.ValueB = System.Convert.ToInt64(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)3812933378;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int32 tmp_Value;
          if (f_value is System.String && System.Int32.TryParse((System.String)f_value, out tmp_Value) == true)
            LayerDispatcher.ChangeFlags = (System.Int32)(tmp_Value);
          else if (f_value is System.String == false)
            LayerDispatcher.ChangeFlags = System.Convert.ToInt32(f_value);
        }
        catch {
        }
      }
      // Only a Boolean is accepted. IsActive6 decides in CreateBoundingRect whether DisplayMode
      // can enlarge the refresh size.
      f_key = (System.Int64)1165035537;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            IsActive6 = (Boolean)f_value;
        }
        catch {
        }
      }
      // LayoutMode 1 turns on the frame drawing in Paint, makes GetElementIndex return the offset,
      // and passes LayerSettings.Position to the layer step in GetCompleteSurroundingRect.
      f_key = (System.Int64)2322377816;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            LayoutMode = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            LayoutMode = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // DisplayMode 0 or 1, together with IsActive6 off, gives a 2 by 2 refresh size in
      // CreateBoundingRect. For example, DisplayMode 2 gives 1 by 1.
      f_key = (System.Int64)3549563837;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            DisplayMode = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            DisplayMode = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // SizeSource.First gets its variable name and an owner back-reference. The object comes from
      // CreateAnimationInstances.
      f_key = (System.Int64)3549101943;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          SizeSource.First.VariableName = (System.String)f_value;
          SizeSource.First.Element = this;
        }
        catch {
        }
      }
      // The second variable holder gets its name and owner the same way. It exists only if one of
      // its two creation keys was present.
      f_key = (System.Int64)236726002;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          SizeSource.Second.VariableName = (System.String)f_value;
          SizeSource.Second.Element = this;
        }
        catch {
        }
      }
      f_key = (System.Int64)1831690182;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            SizeSource.Index = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            SizeSource.Index = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // A value false here can still be replaced with true by Initialize when a Transform,
      // Rotation or OwnerFrame exists.
      f_key = (System.Int64)2455048015;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            IsCaptured = (Boolean)f_value;
        }
        catch {
        }
      }
      f_key = (System.Int64)3560389811;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            ScrollPhase = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            ScrollPhase = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1537399681;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            IsScrollRequested = (Boolean)f_value;
        }
        catch {
        }
      }
      f_key = (System.Int64)1547928903;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          // The value must already be an array of the visualisation interface. No conversion is
          // done, and any other type is skipped.
          ChildElements.Elements = (PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[])f_value;
        }
        catch {
        }
      }
      // Level is the number of used entries in Elements. The loops and index checks elsewhere rely
      // on it not being larger than the array.
      f_key = (System.Int64)87295452;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          // For example, Level 3 means Elements[0] to Elements[2] are used. With Level 0,
          // SetStaticState visits no child and every index check fails, so Paint draws the
          // placeholder.
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            ChildElements.Level = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            ChildElements.Level = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // ValueBinding is replaced in CreateAnimationInstances when this key or its partner is
      // present. Here it only receives the name and the owner.
      f_key = (System.Int64)1311860368;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          ValueBinding.VariableName = (System.String)f_value;
          ValueBinding.Element = this;
        }
        catch {
        }
      }
      // The OwnerFrame flags need the DualElement that CreateAnimationInstances creates for these
      // keys.
      f_key = (System.Int64)2880254039;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            OwnerFrame.Source.IsEnabled = (Boolean)f_value;
        }
        catch {
        }
      }
      f_key = (System.Int64)2496894244;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            OwnerFrame.Source.IsFocused = (Boolean)f_value;
        }
        catch {
        }
      }
      f_key = (System.Int64)2032199554;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            OwnerFrame.Source.IsVisible = (Boolean)f_value;
        }
        catch {
        }
      }
      f_key = (System.Int64)684573748;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            OwnerFrame.Source.IsLocked = (Boolean)f_value;
        }
        catch {
        }
      }
      // The change mask sits on OwnerFrame itself, not on its Source, and it also needs the
      // DualElement to exist.
      f_key = (System.Int64)1992176533;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int32 tmp_Value;
          if (f_value is System.String && System.Int32.TryParse((System.String)f_value, out tmp_Value) == true)
            OwnerFrame.ChangeMask = (System.Int32)(tmp_Value);
          else if (f_value is System.String == false)
            OwnerFrame.ChangeMask = System.Convert.ToInt32(f_value);
        }
        catch {
        }
      }
      // ClientData is shared by reference between an element and its deep copies, so these four
      // keys affect all of them.
      f_key = (System.Int64)2243351759;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            ClientData.StartIndex = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            ClientData.StartIndex = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)1336470337;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            ClientData.EndIndex = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            ClientData.EndIndex = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)4110668744;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            ClientData.IsHidden = (Boolean)f_value;
        }
        catch {
        }
      }
      f_key = (System.Int64)2770889155;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          if (f_value is System.Boolean)
            ClientData.IsLocked = (Boolean)f_value;
        }
        catch {
        }
      }
      // Owner2 can be set from two keys. The table is read in this order, so when both are present
      // the value at the second key wins.
      f_key = (System.Int64)2831247615;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          // A value of another type makes the cast throw, and the key is skipped. A null entry
          // casts without error and sets Owner2 to null.
          Owner2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)f_value;
        }
        catch {
        }
      }
      // Position.X and Y are the origin used by RecalculatePosition and by
      // GetCompleteSurroundingRect.
      f_key = (System.Int64)1649127785;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Position.X = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Position.X = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)357335551;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Position.Y = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Position.Y = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Extra1 is the horizontal extent and Extra2 the vertical one. RecalculatePosition adds them
      // to X and Y to get the far corner.
      f_key = (System.Int64)2422045748;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Position.Extra1 = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Position.Extra1 = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      f_key = (System.Int64)2134141914;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Position.Extra2 = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Position.Extra2 = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // Extra3 is passed to RotateRegion and GetPlacementRect and is added to the interior
      // rotation during RefreshContent. Initialize resets it to 0 while Commands.IsRunning is set.
      f_key = (System.Int64)3719097617;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          System.Int16 tmp_Value;
          if (f_value is System.String && System.Int16.TryParse((System.String)f_value, out tmp_Value) == true)
            Position.Extra3 = (System.Int16)(tmp_Value);
          else if (f_value is System.String == false)
            Position.Extra3 = System.Convert.ToInt16(f_value);
        }
        catch {
        }
      }
      // This id is the last one read, so its Owner2 overrides the earlier key.
      f_key = (System.Int64)9223372036854775793;
      if (values.ContainsKey(f_key) == true) {
        try {
          f_value = values[f_key];
          Owner2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)f_value;
        }
        catch {
        }
      }
    }
    catch (System.Exception ex) {
      // Reached only when code outside the inner try blocks throws. For example, a null table
      // makes the first ContainsKey throw, so the log shows the first id and an empty value, and
      // nothing is set.
      System.Console.WriteLine("Invalid assignment: id = " + f_key + ", value = " + f_value);
      System.Console.WriteLine(ex.StackTrace);
    }
  }
  /// <summary>
  /// Creates each optional animation part whose properties appear in the table. It must run before
  /// SetValuesGeneric, which writes into these objects. Several keys map to the same part. Each hit
  /// builds a new instance, which is harmless because no values have been written yet.
  /// </summary>
  public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Object f_key = null;
    try {
      // The ids are the same as in SetValuesGeneric. Running this method after SetValuesGeneric
      // would replace the parts and lose the values already written into them.
      f_key = (System.Int64)3560616238;
      if (values.ContainsKey(f_key) == true) {
        // A table holding both the first and the second transform key creates a Transform twice.
        // The second instance replaces the first, and only it receives values.
        Transform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
      f_key = (System.Int64)2738717112;
      if (values.ContainsKey(f_key) == true) {
        Transform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
      f_key = (System.Int64)2277200375;
      if (values.ContainsKey(f_key) == true) {
        Transform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
      f_key = (System.Int64)1097714728;
      if (values.ContainsKey(f_key) == true) {
        Transform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
      f_key = (System.Int64)2858320360;
      if (values.ContainsKey(f_key) == true) {
        Transform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
      f_key = (System.Int64)3528305787;
      if (values.ContainsKey(f_key) == true) {
        // The four rotation handle keys all map to Rotation, so the last one present decides which
        // instance remains.
        Rotation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
      f_key = (System.Int64)2773130477;
      if (values.ContainsKey(f_key) == true) {
        Rotation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
      f_key = (System.Int64)874137650;
      if (values.ContainsKey(f_key) == true) {
        Rotation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
      f_key = (System.Int64)1126004900;
      if (values.ContainsKey(f_key) == true) {
        Rotation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
      f_key = (System.Int64)2477733581;
      if (values.ContainsKey(f_key) == true) {
        // The text, tooltip, type-code and text-list keys all create TextVariable, together with
        // the extra ids below that SetValuesGeneric never reads.
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      // Some ids here are not read by SetValuesGeneric. Their presence alone is enough to create
      // the part.
      f_key = (System.Int64)3079812980;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)4168582468;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)356777407;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)2029024410;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)1154294896;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)2589246937;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)2852968045;
      if (values.ContainsKey(f_key) == true) {
        TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
      f_key = (System.Int64)2114174855;
      if (values.ContainsKey(f_key) == true) {
        // The four DynamicText keys match the four writes in SetValuesGeneric.
        DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
      f_key = (System.Int64)3774423699;
      if (values.ContainsKey(f_key) == true) {
        DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
      f_key = (System.Int64)1759708742;
      if (values.ContainsKey(f_key) == true) {
        DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
      f_key = (System.Int64)1965383614;
      if (values.ContainsKey(f_key) == true) {
        DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
      f_key = (System.Int64)3913753950;
      if (values.ContainsKey(f_key) == true) {
        // All eight DynamicFont keys create the same part, covering both its Source font and its
        // own flags.
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)2073431371;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)1845689383;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)4141274772;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)55702900;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)303799588;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)3718999670;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)518523764;
      if (values.ContainsKey(f_key) == true) {
        DynamicFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
      f_key = (System.Int64)1999528970;
      if (values.ContainsKey(f_key) == true) {
        ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
      f_key = (System.Int64)2175578022;
      if (values.ContainsKey(f_key) == true) {
        ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
      f_key = (System.Int64)573394764;
      if (values.ContainsKey(f_key) == true) {
        ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
      f_key = (System.Int64)2801311658;
      if (values.ContainsKey(f_key) == true) {
        ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
      f_key = (System.Int64)1271844420;
      if (values.ContainsKey(f_key) == true) {
        // All three LayerDispatcher keys create one dispatcher, which RefreshContent then commits
        // into ActiveLayer.
        LayerDispatcher = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
      }
      f_key = (System.Int64)4110469609;
      if (values.ContainsKey(f_key) == true) {
        LayerDispatcher = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
      }
      f_key = (System.Int64)3812933378;
      if (values.ContainsKey(f_key) == true) {
        LayerDispatcher = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
      }
      // SizeSource and ValueBinding come from the base class. Only their variable holders are
      // replaced here.
      f_key = (System.Int64)3549101943;
      if (values.ContainsKey(f_key) == true) {
        SizeSource.First = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      f_key = (System.Int64)2735650968;
      if (values.ContainsKey(f_key) == true) {
        SizeSource.First = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      f_key = (System.Int64)236726002;
      if (values.ContainsKey(f_key) == true) {
        SizeSource.Second = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      f_key = (System.Int64)1281101433;
      if (values.ContainsKey(f_key) == true) {
        SizeSource.Second = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      f_key = (System.Int64)1311860368;
      if (values.ContainsKey(f_key) == true) {
        // The name key and a second id both replace ValueBinding, so the binding written by
        // SetValuesGeneric lands in the newly created holder.
        ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      f_key = (System.Int64)567044261;
      if (values.ContainsKey(f_key) == true) {
        ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      f_key = (System.Int64)2880254039;
      if (values.ContainsKey(f_key) == true) {
        // Creating OwnerFrame also affects the rest of the element: it adds to the update counter,
        // makes the element non-static and sets IsCaptured in Initialize.
        OwnerFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
      f_key = (System.Int64)2496894244;
      if (values.ContainsKey(f_key) == true) {
        OwnerFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
      f_key = (System.Int64)2032199554;
      if (values.ContainsKey(f_key) == true) {
        OwnerFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
      f_key = (System.Int64)684573748;
      if (values.ContainsKey(f_key) == true) {
        OwnerFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
      f_key = (System.Int64)1992176533;
      if (values.ContainsKey(f_key) == true) {
        OwnerFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
    }
    catch (System.Exception ex) {
      // A null table throws at the first ContainsKey. Only the stack trace is logged, and no part
      // is created.
      System.Console.WriteLine(ex.StackTrace);
    }
  }
  /// <summary>
  /// Gives this element its own TextStyle before any style key is written, so those writes do not
  /// land in the style object that __init took from the context.
  /// </summary>
  public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Object f_key = null;
    try {
      // All nine ids that SetValuesGeneric writes into TextAttributes appear here, so any style
      // key in the table gives the element its own style first.
      f_key = (System.Int64)2340015797;
      if (values.ContainsKey(f_key) == true) {
        // The new style is constructed with its own defaults, not copied from the context's style.
        // Fields the table does not set therefore do not inherit the shared values.
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)2565699834;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)4134387352;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)1603690730;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)4253639993;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)2729990903;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)1213979116;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)3488306084;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      f_key = (System.Int64)663104332;
      if (values.ContainsKey(f_key) == true) {
        TextAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
    }
    catch (System.Exception ex) {
      System.Console.WriteLine(ex.StackTrace);
    }
  }
  /// <summary>
  /// Any non-zero code changes the update counter and replaces the tooltip. The marker in Paint
  /// also needs bit 31 clear and paint flag bit 2.
  /// </summary>
  public void SetErrorState(long dwError) {
    ErrorCode = dwError;
  }
  /// <summary>
  /// Only stores the text. Nothing is redrawn until the counter or a paint pass picks up the error
  /// code.
  /// </summary>
  public void SetErrorText(string stError) {
    ErrorMessage = stError;
  }
  /// <summary>
  /// Resets the element by running __init again, which drops any animation parts and property
  /// values applied earlier. It always returns false.
  /// </summary>
  public override System.Boolean Activate(System.Boolean reset, System.Boolean keepState, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // Because __init replaces every part, calling Activate after the table has been applied
    // returns the element to its constructed state. The setup steps would then have to run again.
    __init(GlobalContext);
    System.Boolean f_ret = false;
    return f_ret;
  }
  /// <summary>
  /// Builds a 32-bit change counter from each animation part that exists, the texts, the base
  /// counter and ErrorCode. A change in any of them gives a different value, which signals that the
  /// element needs updating.
  /// </summary>
  public override System.Int64 GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Int64 f_cs = 0;
    System.Int64 f_csm = 0;
    if ((System.Object)Transform != f_Context.Visuelembase.Constants2.NullObject) {
      // Each step is masked to the low 32 bits, so the counter stays within DWORD range even
      // though it is held in an Int64.
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, Transform.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    if ((System.Object)Rotation != f_Context.Visuelembase.Constants2.NullObject) {
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, Rotation.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    if ((System.Object)ColorAnimation != f_Context.Visuelembase.Constants2.NullObject) {
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, ColorAnimation.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    if ((System.Object)LayerDispatcher != f_Context.Visuelembase.Constants2.NullObject) {
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, LayerDispatcher.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    // DynamicText is not among the parts added here. It enters the counter through
    // GetTextsChecksum in the next step, together with Texts.
    if ((System.Object)OwnerFrame != f_Context.Visuelembase.Constants2.NullObject) {
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, OwnerFrame.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    if ((System.Object)DynamicFont != f_Context.Visuelembase.Constants2.NullObject) {
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, DynamicFont.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    if ((System.Object)TextVariable != f_Context.Visuelembase.Constants2.NullObject) {
      f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, TextVariable.GetChecksum(GlobalContext), GlobalContext)) & 0x00000000FFFFFFFF;
    }
    f_csm = (f_Context.Visuelembase.GetTextsChecksum(DynamicText, Texts, GlobalContext)) & 0x00000000FFFFFFFF;
    f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, f_csm, GlobalContext)) & 0x00000000FFFFFFFF;
    // The base counter is masked to 32 bits and then added after the texts, so a change in the
    // base fields also changes this element's result.
    f_csm = (base.GetUpdateCounter(GlobalContext)) & 0x00000000FFFFFFFF;
    f_cs = (f_Context.Visuelembase.VisuFctAddChecksum(f_cs, f_csm, GlobalContext)) & 0x00000000FFFFFFFF;
    // ErrorCode is added last and without a mask, so an error code above 32 bits can carry into
    // the result.
    f_cs = f_Context.Visuelembase.VisuFctAddChecksum(f_cs, ErrorCode, GlobalContext);
    return f_cs;
  }
  /// <summary>
  /// An element is static only when no animation part or format string exists. Otherwise
  /// StaticStateSet is cleared and the base check is skipped.
  /// </summary>
  public override System.Boolean SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Boolean f_SetStaticState = false;
    System.Int16 f_i = 0;
    // TextFormat and TooltipFormat are compared as references against the empty value. For
    // example, a table that sets only TextFormat is enough to make the element non-static.
    if ((System.Object)Transform != f_Context.Visuelembase.Constants2.NullObject | (System.Object)ColorAnimation != f_Context.Visuelembase.Constants2.NullObject | (System.Object)LayerDispatcher != f_Context.Visuelembase.Constants2.NullObject | (System.Object)Rotation != f_Context.Visuelembase.Constants2.NullObject | (System.Object)OwnerFrame != f_Context.Visuelembase.Constants2.NullObject | (System.Object)TextVariable != f_Context.Visuelembase.Constants2.NullObject | (System.Object)DynamicFont != f_Context.Visuelembase.Constants2.NullObject | (System.Object)DynamicText != f_Context.Visuelembase.Constants2.NullObject | TextFormat != f_Context.Visuelembase.Constants2.NullObject | TooltipFormat != f_Context.Visuelembase.Constants2.NullObject) {
      // The base check is skipped here, and the later checks both require StaticStateSet to be
      // true, so the result stays false for the rest of the method.
      StaticStateSet = false;
    }
    else {
      // The base call decides StaticStateSet. Its return value is not used, and the field is read
      // back afterwards.
      base.SetStaticState(GlobalContext);
    }
    // Every child screen up to Level gets its own static check, whatever this element's result is.
    f_i = 0;
    // With Level 0 the condition is 0 <= -1, so the loop does not run. Each entry up to Level must
    // be cast to IVisualElementIEC before its own SetStaticState can be called.
    while (f_i <= (ChildElements.Level - 1)) {
      ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[f_i]).SetStaticState((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
      f_i = (System.Int16)(f_i + 1);
    }
    // With more than one child screen, the context flag decides whether the frame can still count
    // as static.
    if (StaticStateSet & ChildElements.Level > 1 & f_Context.Visuelembase.Commands.IsDirty) {
      // For example, with Level 2 and the context flag set, a frame that passed every other check
      // still becomes non-static.
      StaticStateSet = false;
    }
    // A static caption text also makes the element non-static.
    if (StaticStateSet & StaticTexts.Caption != f_Context.Visuelembase.Constants2.NullObject) {
      StaticStateSet = false;
    }
    // The field and the return value agree, so IsStaticElement later returns this same result
    // without checking again.
    f_SetStaticState = StaticStateSet;
    return f_SetStaticState;
  }
  public override System.Char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Char[] f_GetTooltip = null;
    // The error text replaces the normal tooltip whenever ErrorCode is non-zero.
    f_GetTooltip = f_Context.Visuelembase.FormatTooltip(TextVariable, Texts.Hint, GlobalContext);
    // FormatTooltip still runs on every call, and its result is simply replaced when an error is
    // set.
    if (ErrorCode != 0) {
      f_GetTooltip = f_Context.Visuelembase.Visu_FctGetErrorTextConverted(ErrorCode, GlobalContext);
    }
    return f_GetTooltip;
  }
  /// <summary>
  /// The state code is exactly the result of GetScrollStep, passed through unchanged.
  /// </summary>
  public virtual System.Int16 GetStateCode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Int16 f_ret = 0;
    System.Int16 f_smDecomp = 0;
    f_smDecomp = GetScrollStep(GlobalContext);
    f_ret = f_smDecomp;
    return f_ret;
  }
  /// <summary>
  /// Builds the bounds from Position (origin) and Extra1/Extra2 (extent). Below the context
  /// threshold, the far corner is inclusive. For example, X=10 and Extra1=100 give 109 there and
  /// 110 otherwise.
  /// </summary>
  public override void RecalculatePosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint f_homeTo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint f_Origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    f_Origin.X = Position.X;
    f_Origin.Y = Position.Y;
    if (Data.GlobalData.ProtocolVersion < f_Context.Cmpvisuhandler.EventKind.ExactSizeVersion) {
      // The Int16 cast wraps instead of throwing, in C#'s default unchecked arithmetic. For
      // example, X 32000 plus Extra1 1000, minus 1, becomes -32537.
      f_homeTo.X = (System.Int16)(Position.X + Position.Extra1 - 1);
      f_homeTo.Y = (System.Int16)(Position.Y + Position.Extra2 - 1);
    }
    else {
      f_homeTo.X = (System.Int16)(Position.X + Position.Extra1);
      f_homeTo.Y = (System.Int16)(Position.Y + Position.Extra2);
      // From the threshold upward, the scroll offset is added to the far corner only, so scrolling
      // grows the area instead of moving it.
      if ((System.Object)ScrollState != f_Context.Visuelembase.Constants2.NullObject) {
        // For example, X 10, Extra1 100 and scroll Low 20 give an origin of 10 and a far corner of
        // 130.
        f_homeTo.X = (System.Int16)(f_homeTo.X + ScrollState.Low);
        f_homeTo.Y = (System.Int16)(f_homeTo.Y + ScrollState.High);
      }
    }
    // Bounds is the result read by Paint, PaintPlaceholder, RefreshContent and the error marker,
    // so every change to the corners comes through here or through RefreshContent.
    f_Context.Visuelembase.SetRectangleCorners(f_Origin, f_homeTo, Bounds, GlobalContext);
  }
  /// <summary>
  /// Returns the value last computed by SetStaticState without checking again, so it is stale until
  /// SetStaticState runs.
  /// </summary>
  public virtual System.Boolean IsStaticElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Boolean f_ret = false;
    f_ret = StaticStateSet;
    return f_ret;
  }
  /// <summary>
  /// Routes an input event to the shown sub-screen and reports whether this frame itself needs a
  /// redraw. The result starts as the context's default mask.
  /// </summary>
  public override System.Int64 ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, System.Int64 eventType, System.Int64 eventParam, System.Int16[] elementPath, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC sourceElement, System.Int16 primaryId, System.Int16 secondaryId, System.Int16 depth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Int64 f_acz = 0;
    PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] f_ChildArray = null;
    System.Int16[] f_ChildIdArray = null;
    System.Int16 f_ChildCountWrap = 0;
    System.Boolean f_refresh = false;
    System.Boolean f_isDependentAction = false;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget f_env = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider f_scrollElem = null;
    System.Int16[] f_scrollArray = null;
    System.Int16 f_cnt = 0;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState f_acttabelem = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
    System.Int16 f_frameIndex = 0;
    // The default result, kept when the event is not passed on and no refresh is needed.
    f_acz = f_Context.Visuelembase.Constants.LevelOne & 0x00000000FFFFFFFF;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementContainer f_FrameLink = null;
    // If LayoutHandler does not implement IElementContainer, the link is empty. A handler with a
    // valid LayoutHandle then gets neither Contains nor the root-region call.
    f_FrameLink = (System.Object)LayoutHandler as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementContainer;
    // For this event type, the element is the target only if the path at this depth names it. A
    // deeper path that does not end here marks the event as one to pass on to the child.
    if (eventType == f_Context.Visuelembase.Constants.StatusNine) {
      // elementPath must have an entry at depth, and at depth+1 while depth is below MaxIndex.
      if (elementPath[depth] == secondaryId) {
        f_refresh = true;
        if (depth < f_Context.Visuelembase.Constants.MaxIndex) {
          // For example, with path [3, 7, NoIndex], depth 1 and secondaryId 7, the next entry is
          // NoIndex. The frame itself is the target and the event is not passed on.
          f_refresh = elementPath[depth + 1] == f_Context.Visuelembase.Constants.NoIndex;
        }
        if (f_refresh == false) {
          f_isDependentAction = true;
        }
      }
      else {
        f_refresh = false;
      }
    }
    else if (eventType == f_Context.Visuelembase.Constants.StatusSixteen) {
      // This is a reference comparison. Only an event whose source is this element's Owner
      // refreshes the frame, and all others go to the child.
      if ((System.Object)sourceElement == (System.Object)Owner) {
        f_refresh = true;
      }
      else {
        f_isDependentAction = true;
      }
    }
    else {
      // For other events, a refresh happens only if the state check fails and a redraw is wanted.
      // Otherwise the event goes to the child.
      if (f_Context.Visuelembase.StatesEqual(oldState, newState, primaryId, secondaryId, depth, GlobalContext) == false & ShouldRedraw(GlobalContext)) {
        f_refresh = true;
      }
      else {
        f_isDependentAction = true;
      }
    }
    // Events pass to the child only when the element is neither disabled nor focused, and only
    // when the current index falls inside 0..Level-1.
    if (Toggle.IsEnabled == false & Toggle.IsFocused ==     false) { 
      // The index is read again on each use. Because of the non-short-circuit &, both range tests
      // run even when the first fails.
      if (GetCurrentElementIndex(GlobalContext) >= 0 & GetCurrentElementIndex(GlobalContext) < ChildElements.Level & f_isDependentAction) {
        // Keeps depth+1 within the path and the state slot arrays used by the child.
        if (depth < f_Context.Visuelembase.Constants.MaxIndex) {
          f_env = Data.PaintBuffer;
          // The frame region is entered before the child is handled and left afterwards (Contains
          // then IsEmpty, or the RefreshRootRegion pair). Both calls must stay paired around the
          // child dispatch.
          if ((System.Object)LayoutHandler != f_Context.Visuelembase.Constants2.NullObject & LayoutHandle != -1) {
            if ((System.Object)f_FrameLink != f_Context.Visuelembase.Constants2.NullObject) {
              f_FrameLink.Contains(LayoutHandle, GlobalContext);
            }
          }
          else {
            RefreshRootRegion(false, GlobalContext);
          }
          PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wEM_1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((System.Int16)0);
          // The shared wrapper receives the element count. The id array call runs second, so its
          // count overwrites the first.
          PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] tmp_Child = ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetElementArray((PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper)wEM_1, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
          if (wEM_1 != null) {
            f_ChildCountWrap = wEM_1.value;
          }
          f_ChildArray = tmp_Child;
          PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wEM_2 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((System.Int16)0);
          System.Int16[] tmp_ChildId = ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetElementIdArray((PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper)wEM_2, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
          if (wEM_2 != null) {
            f_ChildCountWrap = wEM_2.value;
          }
          f_ChildIdArray = tmp_ChildId;
          // This element's ids are stored at the current depth, so the child sees its path when it
          // handles the event at depth+1.
          newState.PrimarySlots[depth] = primaryId;
          // The current depth slot of newState is overwritten, so a caller that reuses newState
          // sees this element's ids there after the call.
          newState.SecondarySlots[depth] = secondaryId;
          // Stores the primary id as the pending index in the shared input styles before the child
          // is reached.
          Data.InputData.Styles.PendingIndex = primaryId;
          // The input scope is opened before and closed after the child dispatch, using the same
          // state object both times.
          SetInputScope(true, f_acttabelem, false, GlobalContext);
          // Only a child that implements IArrayProvider supplies a scroll array and count.
          // Otherwise an empty array and 0 are passed on.
          if ((f_scrollElem = ChildElements.Elements[GetCurrentElementIndex(GlobalContext)] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider) != null) {
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wEM_3 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((System.Int16)0);
            System.Int16[] tmp_scrollArray = f_scrollElem.GetArray(wEM_3, GlobalContext);
            if (wEM_3 != null) {
              f_cnt = wEM_3.value;
            }
            f_scrollArray = tmp_scrollArray;
          }
          // The child's hit result replaces the default mask. A refresh below can still replace it
          // again.
          f_acz = f_Context.Visuelembase.FindNearestElement(Data, f_ChildArray, f_ChildIdArray, f_ChildCountWrap, oldState, newState, eventType, eventParam, elementPath, sourceElement, primaryId, secondaryId, (System.Int16)(depth + 1), ChildElements.Elements[GetCurrentElementIndex(GlobalContext)], false, f_scrollArray, f_cnt, GlobalContext) & 0x00000000FFFFFFFF;
          SetInputScope(false, f_acttabelem, false, GlobalContext);
          if ((System.Object)LayoutHandler != f_Context.Visuelembase.Constants2.NullObject & LayoutHandle != -1) {
            if ((System.Object)f_FrameLink != f_Context.Visuelembase.Constants2.NullObject) {
              f_FrameLink.IsEmpty(GlobalContext);
            }
          }
          else {
            RefreshRootRegionFlags(false, GlobalContext);
          }
        }
      }
    }
    else {
      // A disabled or focused frame skips the child entirely and keeps the default result.
      f_acz = f_Context.Visuelembase.Constants.LevelOne & 0x00000000FFFFFFFF;
    }
    // A refresh still in progress forces a redraw, even if the event was passed to the child.
    if (IsRefreshing | (ShouldRedraw(GlobalContext) & f_refresh)) {
      // The rectangle comes from GetSurroundingRect, which covers the shown child. This result
      // replaces whatever the child returned.
      f_acz = (f_Context.Visuelembase.SetFocusedElement(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext), primaryId, secondaryId, depth, this, GlobalContext)) & 0x00000000FFFFFFFF;
    }
    return f_acz;
  }
  /// <summary>
  /// The refresh width and height are 1, or 2 when IsActive6 is off and DisplayMode is 0 or 1.
  /// </summary>
  public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState CreateBoundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState f_retRefreshReq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState(GlobalContext);
    // The refresh area is the full outer rectangle, including layer, rotation and transform.
    f_retRefreshReq.Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetCompleteSurroundingRect(GlobalContext);
    f_retRefreshReq.Right = 1;
    f_retRefreshReq.Bottom = 1;
    // For example, IsActive6 false and DisplayMode 1 give 2 by 2, while IsActive6 true always
    // gives 1 by 1.
    if (IsActive6 ==     false &     (DisplayMode == 0 | DisplayMode == 1)) { 
      f_retRefreshReq.Right = 2;
      f_retRefreshReq.Bottom = 2;
    }
    return f_retRefreshReq;
  }
  /// <summary>
  /// Draws the frame, its caption and a possible error marker. It always returns false.
  /// </summary>
  public override System.Boolean Paint(System.Int64 paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Boolean f_Paint = false;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme f_PaintFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook f_PaintAttribute = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots f_PaintData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
    System.Char[] f_text = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget f_env = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f_Origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f_intersect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_TempVisAttr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValidatable f_FrameChildComponent = null;
    // When Toggle.IsEnabled is true, nothing but the error marker can be drawn.
    if (Toggle.IsEnabled ==     false) { 
      // Painting stops here when the shown child reports itself valid, so its drawing is not
      // covered.
      if ((ChildElements.Elements != f_Context.Visuelembase.Constants2.NullObject) && GetCurrentElementIndex(GlobalContext) >= 0 && GetCurrentElementIndex(GlobalContext) < ChildElements.Level && ((System.Object)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)] != f_Context.Visuelembase.Constants2.NullObject) && (f_FrameChildComponent = ChildElements.Elements[GetCurrentElementIndex(GlobalContext)] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValidatable) != null) {
        // The && tests before this line check the array and the index range before any entry is
        // read, so an index out of range is never used here.
        if (f_FrameChildComponent.IsValid(GlobalContext)) {
          return f_Paint;
        }
      }
      // A deep copy, so InflateRegion works on a copy and Bounds itself keeps its corners.
      f_PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
      f_Context.Visuelembase.InflateRegion(f_PaintData, ActiveLayer.Layer, GlobalContext);
      // Fill colour, layer offset and layer are set up once and used by both the frame drawing and
      // the placeholder.
      f_PaintFlags.PrimaryColor = FillColor & 0x00000000FFFFFFFF;
      f_PaintAttribute.ValueB = ActiveLayer.Offset & 0x00000000FFFFFFFF;
      f_PaintAttribute.Version = ActiveLayer.Layer;
      f_env = Data.PaintBuffer;
      // An index outside 0..Level-1 means there is no sub-screen to show, so the placeholder is
      // drawn instead.
      if (GetCurrentElementIndex(GlobalContext) >= 0 & GetCurrentElementIndex(GlobalContext) < ChildElements.Level) {
        // A fresh copy of Bounds for the frame, so DrawElementFrame never changes the element's
        // own corners.
        f_PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
        f_PaintData.Items[1].X = f_PaintData.Items[1].X;
        f_PaintData.Items[2].X = f_PaintData.Items[1].X;
        f_PaintData.Items[2].Y = f_PaintData.Items[2].Y;
        f_PaintData.Items[3].Y = f_PaintData.Items[2].Y;
        // The shown child is painted before the frame and caption calls run.
        PaintElement(paintFlags, f_env, GlobalContext);
        // Bit 0x10000, or the context check, stops painting after the child so the frame and
        // caption are not drawn.
        if ((paintFlags & 65536) == 65536 | f_Context.Visuelembase.IsPaintInitMeasureString(paintFlags, GlobalContext)) {
          return f_Paint;
        }
        // The frame is drawn only when LayoutMode is 1, with ValueA set to 1 in the drawing
        // attributes.
        if (LayoutMode == 1) {
          f_PaintAttribute.ValueA = 1;
          Data.GlobalData.ChartMath.DrawElementFrame(f_PaintData, 0, f_PaintAttribute, f_PaintFlags, Data, f_env, GlobalContext);
        }
        if (f_Context.Visuelembase.GetStringLength(Texts.Caption, GlobalContext) > 0) {
          PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_Attrib = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
          // Points f_Attrib at f_TempVisAttr, so the style ResolveTextStyle writes into f_Attrib
          // is the one DrawTextAligned reads through f_TempVisAttr.
          f_Attrib = f_TempVisAttr;
          f_Context.Visuelembase.ResolveTextStyle(TextAttributes, DynamicFont, f_Attrib, GlobalContext);
          PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts f_texts = Texts;
          // The painted caption is built from the text variable and the runtime texts, so it can
          // differ from Texts.Caption.
          System.Char[] tmp_GetText = f_Context.Visuelembase.GetPaintedCaption(TextVariable, Visualisation, f_texts, GlobalContext);
          f_text = tmp_GetText;
          // The caption is laid out in Bounds itself, with Style, Size and Alignment combined into
          // one flag value.
          Data.GlobalData.ChartMath.DrawTextAligned(Bounds, f_TempVisAttr.Font, f_text, f_Context.Visuelembase.Commands.IsPaused, f_TempVisAttr.Style | f_TempVisAttr.Size | f_TempVisAttr.Alignment, true, Data, f_env, true, GlobalContext);
        }
      }
      else {
        // The placeholder is drawn only in the pass that matches the element's static state.
        if (f_Context.Visuelembase.PaintsDynamic(paintFlags, GlobalContext) == !StaticStateSet | f_Context.Visuelembase.Do(paintFlags, GlobalContext) == StaticStateSet) {
          PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme f_fillColors = f_PaintFlags;
          PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook f_look = f_PaintAttribute;
          PaintPlaceholder(f_env, f_fillColors, f_look, GlobalContext);
        }
      }
    }
    // The error marker needs a non-zero ErrorCode with bit 31 clear, and paint flag bit 2 set.
    if (ErrorCode != 0 && (ErrorCode & 0x80000000) == 0 && (paintFlags & 2) == 2) {
      // For example, code 0x80000001 has bit 31 set, so no marker is drawn, although the tooltip
      // still shows the error text.
      f_Context.Visuelembase.DrawErrorFrame(Data, Bounds, ErrorMessage, GlobalContext);
    }
    return f_Paint;
  }
  public override System.Char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Char[] f_getText = null;
    // Returns the caption array itself, so a caller that changes it in place changes
    // Texts.Caption.
    f_getText = Texts.Caption;
    return f_getText;
  }
  /// <summary>
  /// Fills the font and text flags from the style merged with DynamicFont. It always returns false.
  /// </summary>
  public override System.Boolean GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textFlags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Boolean f_GetTextProperties = false;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_TempVisAttr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_Attribute = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    // Makes f_Attribute point to f_TempVisAttr, so the merged style is read back from
    // f_TempVisAttr below.
    f_Attribute = f_TempVisAttr;
    f_Context.Visuelembase.ResolveTextStyle(TextAttributes, DynamicFont, f_Attribute, GlobalContext);
    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(System.Object)font).__MOVE(f_TempVisAttr.Font, GlobalContext);
    // Unlike Paint, the flags include only Style and Size, without Alignment. The paintFlags
    // argument is left unchanged.
    textFlags.value = (f_TempVisAttr.Style | f_TempVisAttr.Size) & 0x00000000FFFFFFFF;
    return f_GetTextProperties;
  }
  /// <summary>
  /// Copies the designer values into the runtime fields. RefreshContent repeats the same copies
  /// later.
  /// </summary>
  public override System.Boolean Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Boolean f_Initialize = false;
    // The base initialisation runs first. This element's runtime copies then follow and overwrite
    // any matching fields.
    base.Initialize(visualisation, GlobalContext);
    // Any part that moves or changes the frame marks it as captured.
    if ((System.Object)Transform != f_Context.Visuelembase.Constants2.NullObject | (System.Object)Rotation != f_Context.Visuelembase.Constants2.NullObject | (System.Object)OwnerFrame != f_Context.Visuelembase.Constants2.NullObject) {
      IsCaptured = true;
    }
    // While Commands.IsRunning is set, Extra3 is reset, so rotation and transform steps that read
    // it get 0.
    if (f_Context.Visuelembase.Commands.IsRunning) {
      Position.Extra3 = 0;
    }
    Texts.Caption = StaticTexts.Caption;
    Texts.Hint = StaticTexts.Hint;
    ActiveLayer.Layer = LayerSettings.Mode;
    // LineWidth follows the designer layer here. RefreshContent later takes it from ActiveLayer
    // instead, which the dispatcher may have changed.
    LineWidth = LayerSettings.Mode;
    // The offset is masked to 32 bits so a negative Int16 becomes its DWORD pattern. For example,
    // -1 becomes 0xFFFFFFFF.
    ActiveLayer.Offset = (System.Int64)(LayerSettings.Position) & 0x00000000FFFFFFFF;
    // For example, the initial high mask 4292137160 is below 2^32, so the mask leaves it
    // unchanged.
    FillColor = (System.Int64)(ColorSettings.ColorMaskHigh) & 0x00000000FFFFFFFF;
    return f_Initialize;
  }
  public virtual void SetRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler handler, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // Only stores the handler. Nothing in this class reads ParentBinding apart from __MOVE.
    ParentBinding = handler;
  }
  /// <summary>
  /// Returns 5 unless LayoutMode is 1. In that case it returns the offset, converted to INT.
  /// </summary>
  public virtual System.Int16 GetElementIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Int16 f_ret = 0;
    System.Int16 f_tempResult1 = 0;
    if (LayoutMode == 1) {
      // The offset was masked from LayerSettings.Position (or written by the dispatcher) and is
      // converted back to INT here.
      f_tempResult1 = __ConversionFunctions.DWORD_TO_INT(ActiveLayer.Offset);
    }
    else {
      // The same 5 that GetCompleteSurroundingRect passes to the layer step when LayoutMode is not
      // 1.
      f_tempResult1 = 5;
    }
    f_ret = f_tempResult1;
    return f_ret;
  }
  public override System.Boolean UnregisterFrame(System.Boolean keepState, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // Does nothing and reports false.
    System.Boolean f_retval = false;
    return f_retval;
  }
  /// <summary>
  /// Returns the shown child's area with the top-left clamped so it is no greater than 0. The
  /// bottom-right is then grown to at least the child's own size, so the result always covers the
  /// frame origin.
  /// </summary>
  public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle f_GetSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f_area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint f_size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f_childArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement f_flags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement(GlobalContext);
    if (GetCurrentElementIndex(GlobalContext) >= 0 & GetCurrentElementIndex(GlobalContext) < ChildElements.Level) {
      f_childArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).GetSurroundingRect(GlobalContext);
      // For example, a child area of (20,30)-(200,150) becomes (0,0)-(200,150) after the two
      // clamps.
      if (f_childArea.TopLeft.X > 0) {
        f_childArea.TopLeft.X = 0;
      }
      if (f_childArea.TopLeft.Y > 0) {
        f_childArea.TopLeft.Y = 0;
      }
      f_size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(System.Object)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetSize(GlobalContext);
      f_area.TopLeft.X = 0;
      f_area.TopLeft.Y = 0;
      // A deep copy, so changing f_area does not change the size object returned by the child.
      f_area.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)f_size.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement f_element = f_flags;
      // RefreshAll fills f_flags through the alias f_element. That same object then transforms
      // both rectangles, so the child area and the size go through one transform.
      RefreshAll(f_element, GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f_childRect = f_childArea;
      f_flags.TransformRect(f_childRect, GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f_areaRect = f_area;
      f_flags.TransformRect(f_areaRect, GlobalContext);
      // Continuing the example, if the transform leaves the values as they are, a size of
      // (180,120) does not exceed (200,150), and the corner stays (200,150).
      if (f_area.BottomRight.X > f_childArea.BottomRight.X) {
        f_childArea.BottomRight.X = f_area.BottomRight.X;
      }
      if (f_area.BottomRight.Y > f_childArea.BottomRight.Y) {
        f_childArea.BottomRight.Y = f_area.BottomRight.Y;
      }
    }
    // If there is no valid child, the result is an empty, newly built rectangle.
    f_GetSurroundingRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)f_childArea.__getDeepCopy(GlobalContext);
    // A deep copy is returned, so callers can change the result without touching any internal
    // rectangle.
    return f_GetSurroundingRect;
  }
  /// <summary>
  /// Recomputes only when the scroll offset actually changes. A running scroll is finished in
  /// either case.
  /// </summary>
  public virtual void SetPosition2(System.Int16 x, System.Int16 y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    if ((System.Object)ScrollState != f_Context.Visuelembase.Constants2.NullObject) {
      // With the same offset nothing is recomputed. For example, moving from (0,0) to (0,5)
      // changes High only and triggers the recomputation.
      if ((ScrollState.Low != x) | (ScrollState.High != y)) {
        ScrollState.Low = x;
        ScrollState.High = y;
        // Bounds is rebuilt with the new offset before Update is called.
        RecalculatePosition(GlobalContext);
        Update(GlobalContext);
      }
      if (IsScrollActive(GlobalContext)) {
        ScrollController.Finish(GlobalContext);
      }
    }
  }
  /// <summary>
  /// Returns the runtime layer, which follows LayerSettings.Mode or the dispatcher's output after a
  /// refresh.
  /// </summary>
  public virtual System.Int16 GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Int16 f_ret = 0;
    f_ret = ActiveLayer.Layer;
    return f_ret;
  }

  /// <summary>
  /// Draws a placeholder frame with a fixed note and the caption, for when there is no sub-screen
  /// to show.
  /// </summary>
  public virtual void PaintPlaceholder(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorScheme, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_TempVisAttr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    // The fixed note is always drawn in the placeholder, whatever the caption.
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString f_text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Will be a Frame");
    System.Char[] f_demoText;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_Attrib = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);

    if (f_Context.Visuelembase.Commands.IsRunning ==     false) { 
      // While Commands.IsRunning is set, Bounds, Extra3 and CenterPoint are not passed to
      // RotateRegion.
      f_Context.Visuelembase.RotateRegion(Bounds, Position.Extra3, CenterPoint, GlobalContext);
    }
    Data.GlobalData.ChartMath.DrawElementFrame(Bounds, 0, look, colorScheme, Data, paintBuffer, GlobalContext);
    // The note uses a fresh style that was not resolved from TextAttributes, combined with an
    // extra flag from Constants2.
    Data.GlobalData.ChartMath.DrawText2(Bounds, f_TempVisAttr.Font, f_text.value, false, f_TempVisAttr.Style | f_TempVisAttr.Size | f_Context.Visuelembase.Constants2.biy | f_TempVisAttr.Alignment, Data, paintBuffer, true, GlobalContext);
    if (f_Context.Visuelembase.GetStringLength(Texts.Caption, GlobalContext) > 0) {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle f_Attrib2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      // Makes f_Attrib2 point to f_Attrib, so the resolved style lands in f_Attrib, which the
      // caption call reads.
      f_Attrib2 = f_Attrib;
      f_Context.Visuelembase.ResolveTextStyle(TextAttributes, DynamicFont, f_Attrib2, GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts f_texts = Texts;
      System.Char[] tmp_GetText = f_Context.Visuelembase.GetPaintedCaption(TextVariable, Visualisation, f_texts, GlobalContext);
      f_demoText = tmp_GetText;
      Data.GlobalData.ChartMath.DrawTextAligned(Bounds, f_Attrib.Font, f_demoText, f_Context.Visuelembase.Commands.IsPaused, f_Attrib.Style | f_Attrib.Size | f_Attrib.Alignment, true, Data, paintBuffer, true, GlobalContext);
    }
  }
  /// <summary>
  /// Builds the full outer rectangle from Position. It applies the layer and offset, then applies
  /// rotation and transform.
  /// </summary>
  public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle f_GetCompleteSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots f_PaintData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint f_PaintStructure = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint f_Size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer f_visAttr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
    // A deep copy, so ShapeToRectangle works on a copy of Position and the designer geometry stays
    // as it was.
    f_PaintStructure = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)Position.__getDeepCopy(GlobalContext);
    f_Context.Visuelembase.ShapeToRectangle(f_PaintStructure, f_PaintData, GlobalContext);
    // Uses the designer layer unless a dispatcher exists, in which case the live ActiveLayer is
    // used.
    f_visAttr.Layer = LayerSettings.Mode;
    // With a LayerDispatcher present, the live ActiveLayer is used in place of the designer layer.
    if ((System.Object)LayerDispatcher != f_Context.Visuelembase.Constants2.NullObject) {
      f_visAttr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)ActiveLayer.__getDeepCopy(GlobalContext);
    }
    // For example, LayoutMode 0 passes 5, while LayoutMode 1 passes LayerSettings.Position.
    if (LayoutMode != 1) {
      f_Context.Visuelems.jlo(f_visAttr.Layer, f_PaintData, 5, GlobalContext);
    }
    else {
      f_Context.Visuelems.jlo(f_visAttr.Layer, f_PaintData, LayerSettings.Position, GlobalContext);
    }
    // Transform and Rotation are passed as they are, which may be the empty value when the table
    // did not create them.
    f_GetCompleteSurroundingRect = f_Context.Visuelembase.GetPlacementRect(f_PaintData, Position.Extra3, CenterPoint, Transform, Rotation, GlobalContext);
    return f_GetCompleteSurroundingRect;
  }
  public virtual System.Int64 GetStateBits(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    System.Int64 f_ret = 0;
    System.Int64 f_tempResult1 = 0;
    // Returns the low 32 bits of FillColor, so a colour animation output above 32 bits is cut off
    // here.
    f_tempResult1 = FillColor & 0x00000000FFFFFFFF;
    f_ret = f_tempResult1 & 0x00000000FFFFFFFF;
    return f_ret;
  }
  /// <summary>
  /// Does nothing, so the animation parts and runtime values remain after deactivation.
  /// </summary>
  public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
  }
  /// <summary>
  /// Copies the designer values again, then applies the animation parts in order: transform,
  /// rotation, base refresh, texts, layer, colour. It always returns false.
  /// </summary>
  public override System.Boolean RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __GlobalContext f_Context = (__GlobalContext)GlobalContext;
    System.Boolean f_CopyToAsynchronous = false;
    System.Boolean f_tempResult2 = false;
    Texts.Caption = StaticTexts.Caption;
    Texts.Hint = StaticTexts.Hint;
    ActiveLayer.Layer = LayerSettings.Mode;
    ActiveLayer.Offset = (System.Int64)(LayerSettings.Position) & 0x00000000FFFFFFFF;
    FillColor = (System.Int64)(ColorSettings.ColorMaskHigh) & 0x00000000FFFFFFFF;
    if ((System.Object)Transform != f_Context.Visuelembase.Constants2.NullObject) {
      // Extra3 is added only while the points are transformed, then removed, so the stored
      // transform value stays the same between refreshes.
      Transform.Effect.InteriorRotation = (System.Int16)(Transform.Effect.InteriorRotation + Position.Extra3);
      // Only the first four entries of Bounds.Items are transformed. For example, InteriorRotation
      // 30 and Extra3 15 give 45 during the call and 30 afterwards.
      Transform.TransformPoints(4, Bounds.Items, CenterPoint, GlobalContext);
      Transform.Effect.InteriorRotation = (System.Int16)(Transform.Effect.InteriorRotation - Position.Extra3);
      f_tempResult2 = true;
    }
    if ((System.Object)Rotation != f_Context.Visuelembase.Constants2.NullObject) {
      // Rotation receives Bounds itself, so Refresh may change it directly before the deep copy
      // below separates the two objects.
      Rotation.Geometry = Bounds;
      Rotation.Refresh(GlobalContext);
      // The rotated corners are copied back into Bounds, so the next steps work on the rotated
      // shape.
      Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Rotation.Geometry.__getDeepCopy(GlobalContext);
      // After this copy, Rotation.Geometry and Bounds are separate objects, so the next refresh
      // starts by handing Bounds over again.
      f_tempResult2 = true;
    }
    // The base refresh runs after the geometry steps and before the enabled check, so disabled
    // elements still get it.
    base.RefreshContent(GlobalContext);
    // A disabled element stops here, before the text, layer and colour animations.
    if (IsEnabled ==     false) { 
      return f_CopyToAsynchronous;
    }
    // Runs only for enabled elements. It receives the runtime texts, DynamicText and both format
    // arrays.
    f_Context.Visuelembase.jkf(Texts, DynamicText, TextFormat, TooltipFormat, Visualisation, GlobalContext);
    if ((System.Object)LayerDispatcher != f_Context.Visuelembase.Constants2.NullObject) {
      // The dispatcher writes into the layer it is given. The result is copied back so ActiveLayer
      // does not share the dispatcher's object.
      LayerDispatcher.dd = ActiveLayer;
      // The dispatcher works on ActiveLayer through its dd field, and the result is copied back
      // below.
      LayerDispatcher.Commit(GlobalContext);
      ActiveLayer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)LayerDispatcher.dd.__getDeepCopy(GlobalContext);
    }
    // LineWidth follows the layer after the dispatcher, so a dispatched layer also changes the
    // line width.
    LineWidth = ActiveLayer.Layer;
    if ((System.Object)ColorAnimation != f_Context.Visuelembase.Constants2.NullObject) {
      // The colour animation falls back to the low mask and starts from the current FillColor. Its
      // output becomes the new fill.
      ColorAnimation.DefaultValue = ColorSettings.ColorMaskLow;
      ColorAnimation.OutputValue = FillColor;
      ColorAnimation.Commit(GlobalContext);
      // The animation output is taken without masking it to 32 bits, unlike the copies from
      // ColorMaskHigh.
      FillColor = ColorAnimation.OutputValue;
      FillColor = ColorAnimation.OutputValue;
    }
    return f_CopyToAsynchronous;
  }
}
}
