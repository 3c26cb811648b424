/*
 * Builds the meter element's runtime object on top of MeterElement2, adding a Settings text block
 * and ways to configure and copy the whole element. Callers configure an element by passing a
 * Hashtable keyed by boxed Int64 IDs to SetValuesGeneric, which writes each present entry into one
 * nested field and skips entries it cannot convert. CreateAnimationInstances creates the
 * ValueSource and LinkedElement objects that some of those keys write into, so it has to run
 * before SetValuesGeneric for those writes to land. Copies go through __getDeepCopy, which builds
 * a fresh element and lets __MOVE overwrite it field by field from the source. CreateEmptyText
 * hands out the current Settings text.
 */
using System;
using peltelor = PELTELOR.ElreVia.ConvertedIECCode;
using _vgen = PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
  /// <summary>
  /// Most fields that __MOVE and SetValuesGeneric touch are inherited from MeterElement2; this
  /// class adds Settings, the error fields and the generic setter and factory methods for the three
  /// visu interfaces.
  /// </summary>
  public class MeterElement : MeterElement2, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
  {
    /// <summary>
    /// Created anew by __init; its Text is written by key 4062784938 in SetValuesGeneric and read
    /// back by CreateEmptyText.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterText Settings;
    
    /// <summary>
    /// Starts at 0 and changes only through SetErrorState.
    /// </summary>
    protected Int64 ErrorCode = 0;
    
    /// <summary>
    /// Starts as "???" and changes only through SetErrorText.
    /// </summary>
    protected String ErrorText = "???";
    
    /// <summary>
    /// The base constructor runs first, then Activate(false, false) runs __init, so a new element
    /// has a fresh Settings object.
    /// </summary>
    public MeterElement(peltelor.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      // This cast throws InvalidCastException when GlobalContext is some other IGlobalContext
      // implementation; a null context passes the cast.
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      Activate(false, false, GlobalContext);
    }
    public override void __init(peltelor.IGlobalContext GlobalContext)
    {
      // Inherited fields are initialised before Settings is created, so the base part is ready
      // when this class adds its own field.
      base.__init(GlobalContext);
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      Settings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterText(GlobalContext);
    }
    /// <summary>
    /// Produces an independent element: a new instance is constructed and then __MOVE fills it from
    /// this one.
    /// </summary>
    public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement localInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement(GlobalContext);
      // The order matters because construction runs __init, which creates a blank Settings; __MOVE
      // runs afterwards and replaces it with the copy of this element's Settings, so swapping the
      // steps would lose the copied text.
      localInstance.__MOVE(this, GlobalContext);
      return localInstance;
    }
    /// <summary>
    /// Makes this element match obj, which must be a MeterElement or the cast throws
    /// InvalidCastException. Fields are handled in three ways: plain assignment, which leaves both
    /// elements pointing at the same object when the field is a reference type; __getDeepCopy,
    /// which puts a new object in this element; and __MOVE into this element's existing object.
    /// Every nested object read through __getDeepCopy must be non-null on the source, or a
    /// NullReferenceException ends the move partway through.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement localInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement) obj;
      // Data, Visualisation and Owner are assigned directly, so the copy refers to the same
      // objects as the source.
      this.Data = localInstance.Data;
      this.Visualisation = localInstance.Visualisation;
      this.Owner = localInstance.Owner;
      // Toggle gets its own object via __getDeepCopy, so changing Toggle on the copy does not
      // reach the source's Toggle object.
      this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) localInstance.Toggle.__getDeepCopy(GlobalContext);
      this.ElementKind = localInstance.ElementKind;
      this.NeedleColor = localInstance.NeedleColor;
      this.NeedleShadowColor = localInstance.NeedleShadowColor;
      this.LineWidth = localInstance.LineWidth;
      // Both format strings are written into this element's existing objects rather than taking
      // the source's references, so this.ValueFormat and this.ValueFormatAlt must already be
      // non-null.
      ValueFormat.__MOVE(localInstance.ValueFormat);
      ValueFormatAlt.__MOVE(localInstance.ValueFormatAlt);
      // Each label gets its own object through __getDeepCopy, like Toggle above.
      this.MinLabel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) localInstance.MinLabel.__getDeepCopy(GlobalContext);
      this.MaxLabel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) localInstance.MaxLabel.__getDeepCopy(GlobalContext);
      this.CurrentValue = ((System.Single) (localInstance.CurrentValue));
      this.IsBelowRange = localInstance.IsBelowRange;
      this.FrameColorA = localInstance.FrameColorA;
      this.FrameColorB = localInstance.FrameColorB;
      this.FaceColor = localInstance.FaceColor;
      this.BorderColor = localInstance.BorderColor;
      this.HighlightColor = localInstance.HighlightColor;
      this.ShadowColor = localInstance.ShadowColor;
      this.TickCount = localInstance.TickCount;
      this.SubTickCount = localInstance.SubTickCount;
      this.TickSpacing = ((System.Single) (localInstance.TickSpacing));
      this.HasCustomLabel = localInstance.HasCustomLabel;
      this.ScaleStartX = localInstance.ScaleStartX;
      this.ScaleStartY = localInstance.ScaleStartY;
      this.ScaleEndX = localInstance.ScaleEndX;
      this.ScaleEndY = localInstance.ScaleEndY;
      this.FrameThickness = localInstance.FrameThickness;
      this.BoxLeft = localInstance.BoxLeft;
      this.BoxTop = localInstance.BoxTop;
      this.BoxRight = localInstance.BoxRight;
      this.BoxBottom = localInstance.BoxBottom;
      this.ScaleSpacingX = ((System.Single) (localInstance.ScaleSpacingX));
      this.ScaleSpacingY = ((System.Single) (localInstance.ScaleSpacingY));
      this.ContentLeft = localInstance.ContentLeft;
      this.ContentTop = localInstance.ContentTop;
      this.InnerLeft = localInstance.InnerLeft;
      this.InnerBottom = localInstance.InnerBottom;
      this.PointerLeft = localInstance.PointerLeft;
      this.PointerRight = localInstance.PointerRight;
      this.IsReversed = localInstance.IsReversed;
      this.ShowsLabels = localInstance.ShowsLabels;
      // Point list, child slots and text renderer are rebuilt through __getDeepCopy, so the copy's
      // geometry objects are separate from the source's.
      this.TickLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList) localInstance.TickLine.__getDeepCopy(GlobalContext);
      this.ScaleFrame = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) localInstance.ScaleFrame.__getDeepCopy(GlobalContext);
      this.TextRenderer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable) localInstance.TextRenderer.__getDeepCopy(GlobalContext);
      this.ElementIndex = localInstance.ElementIndex;
      // All three rectangles are copied individually, so the current, previous and surrounding
      // bounds of the copy can change without touching the source.
      this.CurrentBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) localInstance.CurrentBounds.__getDeepCopy(GlobalContext);
      this.PreviousBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) localInstance.PreviousBounds.__getDeepCopy(GlobalContext);
      this.SurroundingBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) localInstance.SurroundingBounds.__getDeepCopy(GlobalContext);
      this.ProgressSteps = localInstance.ProgressSteps;
      ValueText.__MOVE(localInstance.ValueText);
      this.UseSpecialColor = localInstance.UseSpecialColor;
      // DataConnection and ClientDataSlot are assigned directly and are shared with the source.
      this.DataConnection = localInstance.DataConnection;
      this.ClientDataSlot = localInstance.ClientDataSlot;
      // Each of the four pointer layers is deep-copied, while its matching View field next to it
      // is assigned directly.
      this.LowerPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) localInstance.LowerPointer.__getDeepCopy(GlobalContext);
      this.LowerPointerView = localInstance.LowerPointerView;
      this.UpperPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) localInstance.UpperPointer.__getDeepCopy(GlobalContext);
      this.UpperPointerView = localInstance.UpperPointerView;
      this.MarkerPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) localInstance.MarkerPointer.__getDeepCopy(GlobalContext);
      this.MarkerPointerView = localInstance.MarkerPointerView;
      this.CursorPointer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) localInstance.CursorPointer.__getDeepCopy(GlobalContext);
      this.CursorPointerView = localInstance.CursorPointerView;
      this.TextHandler = localInstance.TextHandler;
      // Elements are moved into this element's existing PointerArray instead of taking over the
      // source's array reference.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(localInstance.PointerArray, PointerArray, GlobalContext);
      // ValueSource holds a MeterReading, a reference type, so after this line the copy and the
      // source read and write the same reading object; LinkedElement on the line below is also
      // assigned directly.
      this.ValueSource = localInstance.ValueSource;
      this.SpareSelector = localInstance.SpareSelector;
      this.ElementBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) localInstance.ElementBounds.__getDeepCopy(GlobalContext);
      this.AnchorPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) localInstance.AnchorPoint.__getDeepCopy(GlobalContext);
      // The meter's own configuration objects (margins, scale, style, bounds and data set) each
      // get a separate instance through __getDeepCopy.
      this.MeterConfig = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterMargins) localInstance.MeterConfig.__getDeepCopy(GlobalContext);
      this.ScaleRange = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterScale) localInstance.ScaleRange.__getDeepCopy(GlobalContext);
      this.StyleSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement3) localInstance.StyleSettings.__getDeepCopy(GlobalContext);
      this.Margins = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterBounds) localInstance.Margins.__getDeepCopy(GlobalContext);
      this.DataSet = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterStyle) localInstance.DataSet.__getDeepCopy(GlobalContext);
      this.LinkedElement = localInstance.LinkedElement;
      // Replaces the blank MeterText that construction created with a copy of the source's
      // Settings.
      this.Settings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterText) localInstance.Settings.__getDeepCopy(GlobalContext);
    }
    
    /// <summary>
    /// Goes through a fixed sequence of IDs; for each ID present in values it converts the entry to
    /// the target field's type and assigns it. Every entry has its own try with an empty catch, so
    /// a value that fails to convert leaves that field unchanged and the remaining IDs are still
    /// processed. IDs missing from values leave their fields untouched, so a partial table updates
    /// only part of the element.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
      // key and value are declared outside the outer try so the outer catch can print the last ID
      // and value that were looked up.
      System.Object key = null;
      System.Object value = null;
      // Failures inside an entry's own try never reach this level; it catches what happens outside
      // those blocks, for example a null values table, where the first ContainsKey throws and
      // every later ID is skipped.
      try {
        // Keys are boxed as Int64, and Hashtable compares keys with Equals, so a caller entry
        // stored under a boxed Int32 with the same number is not found.
        key = ((System.Object) ((System.Int64) (4062784938)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // The value is cast to String, so any non-string value throws InvalidCastException
            // here and Settings.Text keeps its old content.
            this.Settings.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2216112)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // ValueSource is the object that CreateAnimationInstances creates for this same ID; if
            // it is null, the write throws, the inner catch absorbs it and the reading is not
            // stored. Convert.ToSingle parses strings with the current culture and turns a null
            // value into 0.
            this.ValueSource.Reading = ((System.Single) (System.Convert.ToSingle(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3549563837)));
        // One parse target is shared by every Int16 entry; each TryParse call overwrites it before
        // it is read.
        System.Int16 typed_value_4;
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Int16 pattern used throughout: a string is applied only if Int16.TryParse accepts
            // it, and any other value goes through Convert.ToInt16. Traces: "7" gives 7; "x7"
            // fails TryParse, matches neither branch and leaves the field as it was; the double
            // 7.5 rounds to the even 8; 40000 throws OverflowException and is skipped; null is not
            // a string, so Convert.ToInt16 gives 0.
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.SpareSelector = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.SpareSelector = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1649127785)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // ElementBounds must already hold an object, because X, Y and the three Extra values
            // are written into it rather than replacing it.
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.ElementBounds.X = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.ElementBounds.X = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (357335551)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.ElementBounds.Y = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.ElementBounds.Y = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2422045748)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.ElementBounds.Extra1 = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.ElementBounds.Extra1 = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2134141914)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.ElementBounds.Extra2 = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.ElementBounds.Extra2 = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3719097617)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.ElementBounds.Extra3 = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.ElementBounds.Extra3 = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (550940142)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.AnchorPoint.X = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.AnchorPoint.X = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1473355128)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.AnchorPoint.Y = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.AnchorPoint.Y = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3087024125)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Both the alignment and the three margins below are written into the existing
            // MeterConfig object and follow the Int16 pattern.
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.MeterConfig.Alignment = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.MeterConfig.Alignment = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2640826223)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.MeterConfig.LeftMargin = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.MeterConfig.LeftMargin = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3675497837)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.MeterConfig.TopMargin = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.MeterConfig.TopMargin = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3841252171)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.MeterConfig.RightMargin = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.MeterConfig.RightMargin = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2429759797)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Boolean entries are applied only when the value is a boxed Boolean; "true" or 1
            // matches no branch, throws nothing, and the flag is left unchanged.
            if (value is System.Boolean) this.MeterConfig.IsVisible = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1404881523)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // The four scale values are floats set through Convert.ToSingle, with the same culture
            // and null handling as the reading above.
            this.ScaleRange.Value = ((System.Single) (System.Convert.ToSingle(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3837067714)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            this.ScaleRange.ScaleMax = ((System.Single) (System.Convert.ToSingle(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2867424708)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            this.ScaleRange.MajorTick = ((System.Single) (System.Convert.ToSingle(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (440407611)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            this.ScaleRange.MinorTick = ((System.Single) (System.Convert.ToSingle(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2114303691)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.ScaleRange.Precision = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.ScaleRange.Precision = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1527935698)));
        // Int64 entries follow the Int16 pattern with Int64 parsing: "5000000000" is stored as is,
        // while a value beyond the Int64 range throws OverflowException and is skipped.
        System.Int64 typed_value_50;
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int64.TryParse((value as System.String), out typed_value_50)) this.ScaleRange.MaxValue = typed_value_50; else if (!(value is System.String)) this.ScaleRange.MaxValue = System.Convert.ToInt64(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3242473866)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.ScaleRange.IsLocked = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2835560641)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.ScaleRange.IsReadOnly = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2431819421)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.StyleSettings.Mode = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.StyleSettings.Mode = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (518627256)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Chars and Text of Label come from two separate IDs, each read from a string; a
            // non-string value throws on the cast and leaves that part of the label as it was.
            this.StyleSettings.Label.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2750573338)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            this.StyleSettings.Label.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2798229494)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // The font fields of StyleSettings.Element are set by type: the face name from a
            // string, the height as Int16, and style, weight and color as Int64.
            this.StyleSettings.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (942122628)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.StyleSettings.Element.Height = typed_value_4; else if (!(value is System.String)) this.StyleSettings.Element.Height = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3057670479)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int64.TryParse((value as System.String), out typed_value_50)) this.StyleSettings.Element.Style = typed_value_50; else if (!(value is System.String)) this.StyleSettings.Element.Style = System.Convert.ToInt64(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (4249794590)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int64.TryParse((value as System.String), out typed_value_50)) this.StyleSettings.Element.Weight = typed_value_50; else if (!(value is System.String)) this.StyleSettings.Element.Weight = System.Convert.ToInt64(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (3675475996)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int64.TryParse((value as System.String), out typed_value_50)) this.StyleSettings.Element.Color = typed_value_50; else if (!(value is System.String)) this.StyleSettings.Element.Color = System.Convert.ToInt64(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1500670465)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Caption works like Label: separate IDs for Chars and Text, both read from a string.
            this.StyleSettings.Caption.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (637329562)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            this.StyleSettings.Caption.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (993465544)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.StyleSettings.Width = typed_value_4; else if (!(value is System.String)) this.StyleSettings.Width = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (743178379)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.StyleSettings.Height = typed_value_4; else if (!(value is System.String)) this.StyleSettings.Height = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1424605876)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Left and Top are cast to Int16 after conversion, while Right and Bottom below are
            // assigned directly; both forms produce the same Int16 value.
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.Margins.Left = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.Margins.Left = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (602862114)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.Margins.Top = ((System.Int16) (typed_value_4)); else if (!(value is System.String)) this.Margins.Top = ((System.Int16) (System.Convert.ToInt16(value)));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1014894607)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.Margins.Right = typed_value_4; else if (!(value is System.String)) this.Margins.Right = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1266229401)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.Margins.Bottom = typed_value_4; else if (!(value is System.String)) this.Margins.Bottom = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (4034249374)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // Colors in DataSet are Int64 values, so an unsigned number above the Int64 range
            // throws OverflowException and the old color stays.
            if (value is System.String && System.Int64.TryParse((value as System.String), out typed_value_50)) this.DataSet.BorderColor = typed_value_50; else if (!(value is System.String)) this.DataSet.BorderColor = System.Convert.ToInt64(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2170283381)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.DataSet.ShowBorder = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2193440500)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int64.TryParse((value as System.String), out typed_value_50)) this.DataSet.FillColor = typed_value_50; else if (!(value is System.String)) this.DataSet.FillColor = System.Convert.ToInt64(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2517998836)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.DataSet.Blink = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1765149973)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.DataSet.Visible = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1796243933)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.DataSet.Thickness = typed_value_4; else if (!(value is System.String)) this.DataSet.Thickness = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2264771898)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // The array is stored by reference, not copied, so later changes the caller makes to
            // that array show up in Scale.Segments; a null value passes the cast and clears
            // Segments, and any other type throws and is skipped.
            this.DataSet.Scale.Segments = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSegment[]) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (27094815)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int16.TryParse((value as System.String), out typed_value_4)) this.DataSet.Scale.Index = typed_value_4; else if (!(value is System.String)) this.DataSet.Scale.Index = System.Convert.ToInt16(value);
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2880254039)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            // LinkedElement must already exist before these four flags and ChangeMask can be set;
            // CreateAnimationInstances creates it for exactly these five IDs.
            if (value is System.Boolean) this.LinkedElement.Source.IsEnabled = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2496894244)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.LinkedElement.Source.IsFocused = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (2032199554)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.LinkedElement.Source.IsVisible = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (684573748)));
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.Boolean) this.LinkedElement.Source.IsLocked = ((System.Boolean) (value));
          }
          catch {
          }
        }
        key = ((System.Object) ((System.Int64) (1992176533)));
        // Used only by ChangeMask, the one Int32 field here; it follows the same pattern with
        // Int32 parsing.
        System.Int32 typed_value_92;
        if (values.ContainsKey(key)) {
          try {
            value = values[key];
            if (value is System.String && System.Int32.TryParse((value as System.String), out typed_value_92)) this.LinkedElement.ChangeMask = typed_value_92; else if (!(value is System.String)) this.LinkedElement.ChangeMask = System.Convert.ToInt32(value);
          }
          catch {
          }
        }
      }
      catch (System.Exception e1) {
        // Concatenating a null value prints nothing after "value = ". Because value is not reset
        // between IDs, the printed value may belong to an earlier ID than the printed key.
        System.Console.WriteLine((("Invalid assignment: id = " + key) + (", value = " + value)));
        System.Console.WriteLine(e1.StackTrace);
      }
    }
    /// <summary>
    /// Builds the objects that some SetValuesGeneric IDs write into, but only for IDs present in
    /// values, so it has to be called with the same table before SetValuesGeneric. A failure is
    /// caught by the single try, which writes its stack trace and stops creating the remaining
    /// objects.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, peltelor.IGlobalContext GlobalContext)
    {
      System.Object key = null;
      try {
        key = ((System.Object) ((System.Int64) (2216112)));
        if (values.ContainsKey(key)) {
          // Any existing ValueSource is replaced, so calling this after SetValuesGeneric throws
          // away a reading that had already been set.
          this.ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading(GlobalContext);
        }
        key = ((System.Object) ((System.Int64) (2880254039)));
        if (values.ContainsKey(key)) {
          // Any one of the five LinkedElement IDs causes a new DualElement to be created. When
          // several are present, each later match replaces the previous new instance, so the
          // element ends up with a single fresh DualElement holding none of its earlier settings.
          this.LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = ((System.Object) ((System.Int64) (2496894244)));
        if (values.ContainsKey(key)) {
          this.LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = ((System.Object) ((System.Int64) (2032199554)));
        if (values.ContainsKey(key)) {
          this.LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = ((System.Object) ((System.Int64) (684573748)));
        if (values.ContainsKey(key)) {
          this.LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = ((System.Object) ((System.Int64) (1992176533)));
        if (values.ContainsKey(key)) {
          this.LinkedElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
      }
      catch (System.Exception e1) {
        System.Console.WriteLine(e1.StackTrace);
      }
    }
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, peltelor.IGlobalContext GlobalContext)
    {
      System.Object key = null;
      try {
      }
      catch (System.Exception e1) {
        System.Console.WriteLine(e1.StackTrace);
      }
    }
    /// <summary>
    /// Overwrites the previous error code with dwError; nothing else changes.
    /// </summary>
    public void SetErrorState(System.Int64 dwError)
    {
      this.ErrorCode = dwError;
    }
    /// <summary>
    /// Overwrites ErrorText, which starts as "???", with stError, including a null value.
    /// </summary>
    public void SetErrorText(System.String stError)
    {
      this.ErrorText = stError;
    }
    
    /// <summary>
    /// Resets the element through __init, so calling it on an element that is already configured
    /// replaces Settings with a new MeterText and loses a Text set earlier. It returns false
    /// whatever the arguments are.
    /// </summary>
    public override bool Activate(System.Boolean initRetains, System.Boolean inCopyCode, peltelor.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      System.Boolean result;
      result = false;
      return result;
    }
    
    /// <summary>
    /// Returns false without changing any field, ClientDataSlot included.
    /// </summary>
    public override bool ReleaseClientData(System.Boolean inCopyCode, peltelor.IGlobalContext GlobalContext)
    {
      System.Boolean result;
      result = false;
      return result;
    }
    
    /// <summary>
    /// Despite its name, the result holds the current Settings.Text, and is empty only when that
    /// text is empty.
    /// </summary>
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CreateEmptyText(peltelor.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString locallyDefinedReturnValue;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text;
      locallyDefinedReturnValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      // The text passes through two fresh __IecString objects via __MOVE, so the object returned
      // is a new instance and not the Settings.Text reference itself.
      text.__MOVE(this.Settings.Text);
      locallyDefinedReturnValue.__MOVE(text);
      result = locallyDefinedReturnValue;
      return result;
    }
    
    public override void Deactivate(peltelor.IGlobalContext GlobalContext)
    {
    }
  }
}
