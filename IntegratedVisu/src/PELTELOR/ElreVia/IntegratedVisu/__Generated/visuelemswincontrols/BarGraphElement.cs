/*
 * Draws a framed bar graph whose fill is either a row of equal segments (displayMode 0) or one
 * continuous bar (displayMode 1), sized from an online variable value between valueMin and
 * valueMax. Set-up runs in a fixed order: the constructor runs Activate and so __init,
 * CreateAnimationInstances allocates animation and inputAction for the keys present,
 * SetValuesGeneric copies hashtable values into the fields, and Initialize then chooses colours by
 * styleKind and decides whether a fill is drawn. Per cycle, Update derives the clip rectangle and
 * fill amount, Paint draws from those fields, and GetUpdateRects compares GetUpdateCounter with
 * the stored slot flags to invalidate the canvas. The methods share state through the public
 * fields, Data, Toggle and errorCode.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.VisuGenerated;
  
  
  public class BarGraphElement : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess {
    
    /// <summary>
    /// A nonzero value shows up in three places: Paint draws the error frame (only while bit 31 is
    /// clear), GetTooltip returns its text, and GetUpdateCounter folds it in, so a change forces a
    /// repaint.
    /// </summary>
    protected long errorCode = 0;
    
    /// <summary>
    /// Text handed to DrawErrorFrame in Paint; replaced through SetErrorText.
    /// </summary>
    protected string errorText = "???";
    
    /// <summary>
    /// Initialize copies textData.Caption into this Caption. Paint checks only this Caption's
    /// length to decide whether any text is drawn at all.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts textLayer;
    
    /// <summary>
    /// Colours for the segments or bar. Initialize sets them by styleKind, and styles 9 and 10 pair
    /// them with accentColor.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillColors;
    
    /// <summary>
    /// Colours of the outer frame that Paint draws in every style.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme borderColors;
    
    /// <summary>
    /// Set from GetVisuMode in Initialize. Values 8, 9 and 10 each take their own colour, margin
    /// and drawing paths; any other value takes the default path, which has a one-pixel shadow.
    /// </summary>
    public short styleKind;
    
    /// <summary>
    /// Only Version is read here: GetUpdateRects inflates the invalidated rectangle by it.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle;
    
    /// <summary>
    /// Starting value of the checksum in GetUpdateCounter. This class only ever sets it to 0 or
    /// copies it.
    /// </summary>
    public short baseChecksum;
    
    /// <summary>
    /// Written by SetStaticState. When true, Update skips the inputAction commit, and Paint passes
    /// it to PaintsInThisPass to pick the pass the element is drawn in.
    /// </summary>
    public bool isStatic;
    
    /// <summary>
    /// Starts at -1. ElementInfo passes it in by wrapper and stores back whatever HandleElementInfo
    /// leaves there.
    /// </summary>
    public int infoIndex;
    
    /// <summary>
    /// Height inside the frame, computed by Update in displayMode 0 as bounds.Extra2 - 6. Paint
    /// derives the segment height from it, with a per-style adjustment.
    /// </summary>
    public short innerHeight;
    
    /// <summary>
    /// Number of segments that would fit: the smaller of half the height and half the width minus
    /// 2. Paint uses the same value as the width of each segment.
    /// </summary>
    public short segmentCount;
    
    /// <summary>
    /// For a 150x30 default-style element, Update gives innerWidth 144 and segmentCount 12, so this
    /// is 144 / 14 = 10. It is both the maximum of segmentLimit and the divisor that turns the
    /// value range into segments.
    /// </summary>
    public short segmentSize;
    
    /// <summary>
    /// Number of segments Paint actually draws, kept between 0 and segmentSize by Update.
    /// </summary>
    public short segmentLimit;
    
    /// <summary>
    /// Pixel width of the continuous bar in displayMode 1, kept between 0 and innerWidth by Update.
    /// </summary>
    public short valueMarker;
    
    /// <summary>
    /// Passed to the style's GetFont in Initialize to build textStyle.Font.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings fontSettings;
    
    /// <summary>
    /// Initialize sets this when both sides of bounds exceed 6. Update clears it when the geometry
    /// leaves no room for segments, and only a later Initialize sets it again. Paint draws no fill
    /// while it is false.
    /// </summary>
    public bool hasSegments;
    
    /// <summary>
    /// Second colour passed to atz for styles 9 and 10. Style 9 derives it from the fill colour;
    /// style 10 reads it from the style.
    /// </summary>
    public long accentColor;
    
    /// <summary>
    /// Colours of the inner frame, which Paint draws only for style 10, two pixels inside the outer
    /// frame.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme highlightColors;
    
    /// <summary>
    /// Null until CreateAnimationInstances finds one of its keys. Update reads the displayed value
    /// through GetValue, and GetUpdateCounter adds its checksum.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue animation;
    
    /// <summary>
    /// Together with valueMax, this defines the input range mapped onto the fill. Update takes
    /// range = valueMax - valueMin as a short.
    /// </summary>
    public short valueMin;
    
    public short valueMax;
    
    /// <summary>
    /// 0 draws segments and 1 draws a continuous bar. Any other value makes both Update and Paint
    /// skip the fill.
    /// </summary>
    public short displayMode;
    
    /// <summary>
    /// X and Y are the top-left corner; Extra1 is the width and Extra2 the height, as Update's
    /// corner arithmetic shows. It is filled from SetValuesGeneric and read by every geometry
    /// method.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds;
    
    public char[] textValue;
    
    /// <summary>
    /// Its Caption is the text Paint draws, and its Hint comes from SetValuesGeneric.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts textData;
    
    /// <summary>
    /// Null unless CreateAnimationInstances finds one of its keys. Update pushes Toggle through it,
    /// and SetValuesGeneric writes its Source flags and ChangeMask.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement inputAction;
    
    /// <summary>
    /// Rectangle built from bounds by Update. GetUpdateRects invalidates it, and Paint hands it to
    /// DrawErrorFrame.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clipRegion;
    
    /// <summary>
    /// Initialize sets Font, Style 1 and Size 4. Paint ORs Style and Size into the flags of
    /// DrawCharText.
    /// </summary>
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle;
    
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iecText;
    
    /// <summary>
    /// The base constructor runs first. Activate then calls __init, so every field already holds
    /// its default before the constructor returns.
    /// </summary>
    public BarGraphElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
        base(GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      {
        Activate(false, false, GlobalContext);
      }
    }
    
    /// <summary>
    /// The base part is reset before this class's fields, which are then rebuilt as fresh objects.
    /// That discards anything SetValuesGeneric or Initialize stored earlier.
    /// </summary>
    public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      base.__init(GlobalContext);
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      {
        textLayer = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
        fillColors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        borderColors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        styleKind = 0;
        lineStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        baseChecksum = 0;
        isStatic = false;
        // -1 is the starting index handed to HandleElementInfo through ElementInfo.
        infoIndex = -1;
        innerHeight = 0;
        segmentCount = 0;
        segmentSize = 0;
        segmentLimit = 0;
        valueMarker = 0;
        fontSettings = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
        hasSegments = false;
        accentColor = 0;
        highlightColors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        // Left null on purpose: CreateAnimationInstances allocates it only when a matching key
        // exists, and the null checks in Update and GetUpdateCounter depend on that.
        animation = null;
        valueMin = 0;
        // With valueMin 0, a fresh element maps the values 0 to 100 onto its full fill.
        valueMax = 100;
        displayMode = 0;
        bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        textData = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
        inputAction = null;
        clipRegion = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        textStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        iecText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      }
    }
    
    /// <summary>
    /// The new instance is already initialised by its constructor. __MOVE then overwrites its state
    /// with this one's.
    /// </summary>
    public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      BarGraphElement tmp = new BarGraphElement(GlobalContext);
      tmp.__MOVE(this, GlobalContext);
      return tmp;
    }
    
    /// <summary>
    /// Nested structures such as the colours, bounds, texts and Toggle are deep-copied, so later
    /// edits to the copy do not reach the source. Data, Visualisation, Owner, animation,
    /// inputAction and textValue are assigned by reference, so both instances share those objects.
    /// </summary>
    public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      BarGraphElement tmp = ((BarGraphElement)(obj));
      {
        Data = tmp.Data;
        Visualisation = tmp.Visualisation;
        Owner = tmp.Owner;
        Toggle = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(tmp.Toggle.__getDeepCopy(GlobalContext)));
        textLayer = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(tmp.textLayer.__getDeepCopy(GlobalContext)));
        fillColors = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(tmp.fillColors.__getDeepCopy(GlobalContext)));
        borderColors = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(tmp.borderColors.__getDeepCopy(GlobalContext)));
        styleKind = tmp.styleKind;
        lineStyle = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(tmp.lineStyle.__getDeepCopy(GlobalContext)));
        baseChecksum = tmp.baseChecksum;
        isStatic = tmp.isStatic;
        infoIndex = tmp.infoIndex;
        innerHeight = tmp.innerHeight;
        segmentCount = tmp.segmentCount;
        segmentSize = tmp.segmentSize;
        segmentLimit = tmp.segmentLimit;
        valueMarker = tmp.valueMarker;
        fontSettings = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(tmp.fontSettings.__getDeepCopy(GlobalContext)));
        hasSegments = tmp.hasSegments;
        accentColor = tmp.accentColor;
        highlightColors = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(tmp.highlightColors.__getDeepCopy(GlobalContext)));
        animation = tmp.animation;
        valueMin = tmp.valueMin;
        valueMax = tmp.valueMax;
        displayMode = tmp.displayMode;
        bounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(tmp.bounds.__getDeepCopy(GlobalContext)));
        textValue = tmp.textValue;
        textData = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(tmp.textData.__getDeepCopy(GlobalContext)));
        inputAction = tmp.inputAction;
        clipRegion = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(tmp.clipRegion.__getDeepCopy(GlobalContext)));
        textStyle = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(tmp.textStyle.__getDeepCopy(GlobalContext)));
        // iecText keeps its own instance and receives tmp's content through its own __MOVE.
        iecText.__MOVE(tmp.iecText);
      }
    }
    
    /// <summary>
    /// Each numeric key is looked up on its own and written inside its own try. A bad value is
    /// therefore dropped silently, and the later keys are still applied. Numeric fields accept
    /// either a string parsed with TryParse or any other object passed to Convert.ToInt16. For
    /// example, "abc" leaves the field unchanged, while the int 40000 overflows Int16, throws, and
    /// is likewise ignored.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
      object g = null;
      object o1 = null;
      try {
        // The key is boxed as a long, so the hashtable must hold long keys. An int key with the
        // same number would not match.
        g = 397264524L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            // Works only after CreateAnimationInstances has allocated animation for this key.
            // While animation is null this line throws, and the inner catch drops the value.
            animation.VariableName = ((string)(o1));
            // Ties the animation back to this element once the variable name has been stored.
            animation.Element = this;
          }
          catch {
          }
        }
        g = 1975726888L;
        short o2;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            // Strings go through short.TryParse, and a failed parse leaves the field as it was.
            // The inner if keeps a string from ever reaching Convert.ToInt16.
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              valueMin = o2;
            }
            else {
              if (!(o1 is string)) {
                valueMin = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 817983658L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              valueMax = o2;
            }
            else {
              if (!(o1 is string)) {
                valueMax = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 2174865440L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              displayMode = o2;
            }
            else {
              if (!(o1 is string)) {
                displayMode = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 1649127785L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              // The four shape keys write directly into bounds. Initialize and Update read it
              // later, so these values must be present before Initialize runs.
              bounds.X = o2;
            }
            else {
              if (!(o1 is string)) {
                bounds.X = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 357335551L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              bounds.Y = o2;
            }
            else {
              if (!(o1 is string)) {
                bounds.Y = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 2422045748L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              bounds.Extra1 = o2;
            }
            else {
              if (!(o1 is string)) {
                bounds.Extra1 = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 2134141914L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              bounds.Extra2 = o2;
            }
            else {
              if (!(o1 is string)) {
                bounds.Extra2 = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 3719097617L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if (((o1 is string) 
                        && short.TryParse(((string)(o1)), out o2))) {
              // Extra3 is set only here; no other method in this class reads it.
              bounds.Extra3 = o2;
            }
            else {
              if (!(o1 is string)) {
                bounds.Extra3 = System.Convert.ToInt16(o1);
              }
            }
          }
          catch {
          }
        }
        g = 823443203L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            // The string is turned into a char array. A non-string value fails the cast and is
            // ignored.
            textValue = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(o1)));
          }
          catch {
          }
        }
        g = 390574330L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            // This Caption becomes the drawn text after Initialize copies it into textLayer.
            textData.Caption = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(o1)));
          }
          catch {
          }
        }
        g = 571893170L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            textData.Hint = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(o1)));
          }
          catch {
          }
        }
        g = 2880254039L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            // Only a boxed bool is accepted, so the string "true" is ignored. The write also needs
            // inputAction to have been created by CreateAnimationInstances.
            if ((o1 is bool)) {
              inputAction.Source.IsEnabled = ((bool)(o1));
            }
          }
          catch {
          }
        }
        g = 2496894244L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if ((o1 is bool)) {
              inputAction.Source.IsFocused = ((bool)(o1));
            }
          }
          catch {
          }
        }
        g = 2032199554L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if ((o1 is bool)) {
              inputAction.Source.IsVisible = ((bool)(o1));
            }
          }
          catch {
          }
        }
        g = 684573748L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            if ((o1 is bool)) {
              inputAction.Source.IsLocked = ((bool)(o1));
            }
          }
          catch {
          }
        }
        g = 1992176533L;
        if (values.ContainsKey(g)) {
          try {
            o1 = values[g];
            int o3;
            if (((o1 is string) 
                        && int.TryParse(((string)(o1)), out o3))) {
              // The same string-or-convert pattern as the short keys, but at Int32 width.
              inputAction.ChangeMask = o3;
            }
            else {
              if (!(o1 is string)) {
                inputAction.ChangeMask = System.Convert.ToInt32(o1);
              }
            }
          }
          catch {
          }
        }
      }
      catch (Exception e) {
        // Reached only for exceptions outside the per-key try blocks. For example, a null values
        // table fails on the first ContainsKey, and the log then shows the first key with a null
        // value.
        object[] arr = new object[] {
            "Invalid assignment: id = ",
            g,
            ", value = ",
            o1};
        System.Console.WriteLine(string.Concat(arr));
        System.Console.WriteLine(e.StackTrace);
      }
    }
    
    /// <summary>
    /// Allocates the objects that SetValuesGeneric later writes into, so it must run before that
    /// method. If several keys for the same field are present, each new instance replaces the
    /// previous one, and the last allocation wins.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      object g = null;
      try {
        g = 397264524L;
        if (values.ContainsKey(g)) {
          animation = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        // A second key that also creates animation. SetValuesGeneric does not read this key.
        g = 2203921616L;
        if (values.ContainsKey(g)) {
          animation = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        // The five keys that follow are exactly the ones SetValuesGeneric writes through
        // inputAction, so any one of them is enough to allocate it.
        g = 2880254039L;
        if (values.ContainsKey(g)) {
          inputAction = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        g = 2496894244L;
        if (values.ContainsKey(g)) {
          inputAction = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        g = 2032199554L;
        if (values.ContainsKey(g)) {
          inputAction = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        g = 684573748L;
        if (values.ContainsKey(g)) {
          inputAction = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        g = 1992176533L;
        if (values.ContainsKey(g)) {
          inputAction = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
      }
      catch (Exception e) {
        System.Console.WriteLine(e.StackTrace);
      }
    }
    
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      try {
      }
      catch (Exception e) {
        System.Console.WriteLine(e.StackTrace);
      }
    }
    
    /// <summary>
    /// Paint, GetTooltip and GetUpdateCounter all read this value. Setting a new code therefore
    /// changes the counter and triggers a redraw on the next GetUpdateRects.
    /// </summary>
    public void SetErrorState(long dwError) {
      errorCode = dwError;
    }
    
    public void SetErrorText(string stError) {
      errorText = stError;
    }
    
    /// <summary>
    /// Re-runs __init, so calling it later resets every field to its defaults, including values
    /// already applied. Both flag arguments are ignored, and the result is always false.
    /// </summary>
    public override bool Activate(bool dtl, bool baj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool result = false;
      return result;
    }
    
    /// <summary>
    /// Folds the state that changes the picture into one 32-bit value: the base checksum, the
    /// checksums of inputAction and animation when they exist, and errorCode. Each &amp;
    /// 4294967295L keeps only the low 32 bits. GetUpdateRects compares the result with the value
    /// stored for the element.
    /// </summary>
    public override long GetUpdateCounter(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      long counter = 0;
      counter = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(baseChecksum) 
                  & 4294967295L);
      // A null animation or inputAction is skipped, so an element without them still gets a
      // counter.
      if ((((object)(inputAction)) != l.Visuelembase.Constants2.NullObject)) {
        counter = (l.Visuelembase.VisuFctAddChecksum(counter, inputAction.GetChecksum(GlobalContext), GlobalContext) 
                    & 4294967295L);
      }
      if ((((object)(animation)) != l.Visuelembase.Constants2.NullObject)) {
        counter = (l.Visuelembase.VisuFctAddChecksum(counter, animation.GetChecksum(GlobalContext), GlobalContext) 
                    & 4294967295L);
      }
      counter = l.Visuelembase.VisuFctAddChecksum(counter, errorCode, GlobalContext);
      return counter;
    }
    
    /// <summary>
    /// The event goes to DefaultHandleInput only while Toggle.IsEnabled is false; otherwise it is
    /// ignored and false is returned. Paint uses the same flag to skip drawing.
    /// </summary>
    public override bool HandleInput(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool _3s_internal_hi = false;
      if ((Toggle.IsEnabled == false)) {
        _3s_internal_hi = l.Visuelembase.DefaultHandleInput(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), Data, Owner, GlobalContext);
      }
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// Returns the area the element can cover. Unlike GetSurroundingRect, it adjusts the region for
    /// styles outside 8, 9 and 10, which are the same styles Paint draws with a one-pixel shadow.
    /// </summary>
    public override global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle _3s_returnvalue = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      bool addMargin = true;
      bool infoSkipped = false;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo elementInfo = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
      if ((infoSkipped == false)) {
        elementInfo.Prepare(false, false, GlobalContext);
        elementInfo.RequestedInfo = l.Visuelembase.InfoCodeSet.TypeReference;
        if (((((global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(Visualisation)).ElementInfo(((global::PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)(elementInfo)), ((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) 
                    == l.Visuelembase.InfoCodeSet.AccessRead) 
                    && (elementInfo.Param1 >= 2))) {
          l.Visuelembase.ShapeToRectangle(bounds, region, GlobalContext);
        }
        else {
          l.Visuelembase.ShapeToRectangle(bounds, region, GlobalContext);
        }
      }
      // Styles 8, 9 and 10 draw no shadow, so they keep the plain bounds rectangle.
      if ((((styleKind == 9) 
                  || (styleKind == 10)) 
                  || (styleKind == 8))) {
        addMargin = false;
      }
      if ((addMargin == true)) {
        // Changes only the last two sides, by -1, leaving the top-left corner where bounds puts
        // it.
        l.Visuelembase.DeflateRegion(region, 0, 0, -1, -1, GlobalContext);
      }
      _3s_returnvalue = l.Visuelembase.RegionToRect(region, GlobalContext);
      return _3s_returnvalue;
    }
    
    public override void Deactivate(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Draws in a fixed order: shadow, outer frame, inner frame for style 10, fill, then text. All
    /// of that happens only while Toggle.IsEnabled is false, PaintsInThisPass accepts this pass,
    /// and CanPaint accepts the region. The error frame below is checked separately and can appear
    /// even when the element itself is not drawn.
    /// </summary>
    public override bool Paint(long nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool _3s_internal_hi = false;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme shadowColors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint textBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shadowBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint segmentBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
      short segmentIndex = 0;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gradientPoint = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint frameBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
      if ((Toggle.IsEnabled == false)) {
        if ((l.Visuelembase.PaintsInThisPass(nb, isStatic, GlobalContext) == true)) {
          // Every draw call below targets this buffer from the client data, so SetClientData must
          // already have run.
          renderTarget = Data.PaintBuffer;
          if ((CanPaint(nb, GlobalContext) == true)) {
            // A copy, so the shadow and text geometry can be changed without touching bounds.
            frameBounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            if ((((styleKind != 8) 
                        & (styleKind != 9)) 
                        & (styleKind != 10))) {
              shadowColors.PrimaryColor = 4290690750;
              shadowBounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(frameBounds.__getDeepCopy(GlobalContext)));
              // The shadow is the frame moved one pixel right and down. For X=10, Y=20 it is drawn
              // from 11, 21, before the frame so the frame lies on top.
              shadowBounds.X = ((short)((shadowBounds.X + 1)));
              shadowBounds.Y = ((short)((shadowBounds.Y + 1)));
              l.Visuelembase.ShapeToRectangle(shadowBounds, region, GlobalContext);
              Data.GlobalData.ChartMath.DrawRegionEdges(region, 1, look, shadowColors, true, Data, renderTarget, GlobalContext);
              // The frame below is then drawn with ValueA 1. Styles 8, 9 and 10 skip this line and
              // keep the ElementLook default.
              look.ValueA = 1;
            }
            l.Visuelembase.ShapeToRectangle(frameBounds, region, GlobalContext);
            Data.GlobalData.ChartMath.DrawRegionEdges(region, 1, look, borderColors, true, Data, renderTarget, GlobalContext);
            if ((styleKind == 10)) {
              // Style 10 gets a second frame two pixels inside each side, drawn in
              // highlightColors.
              l.Visuelembase.DeflateRegion(region, 2, 2, 2, 
                      2, GlobalContext);
              Data.GlobalData.ChartMath.DrawRegionEdges(region, 1, look, highlightColors, true, Data, renderTarget, GlobalContext);
            }
            // Reset before any fill, so segments and the bar never use the frame's ValueA.
            look.ValueA = 0;
            if ((hasSegments == true)) {
              // The offsets depend on the style. Style 10 starts 4 pixels in; the others start 3
              // pixels in. The segment height is innerHeight - 2, + 1 or unchanged, according to
              // the style.
              if ((displayMode == 0)) {
                if ((styleKind == 10)) {
                  segmentBounds.X = ((short)((frameBounds.X + 4)));
                  segmentBounds.Y = ((short)((frameBounds.Y + 4)));
                  segmentBounds.Extra2 = ((short)((innerHeight - 2)));
                  segmentBounds.Extra1 = segmentCount;
                }
                else {
                  if ((((styleKind != 8) 
                              & (styleKind != 9)) 
                              == true)) {
                    segmentBounds.X = ((short)((frameBounds.X + 3)));
                    segmentBounds.Y = ((short)((frameBounds.Y + 3)));
                    segmentBounds.Extra2 = ((short)((innerHeight + 1)));
                    segmentBounds.Extra1 = segmentCount;
                  }
                  else {
                    segmentBounds.X = ((short)((frameBounds.X + 3)));
                    segmentBounds.Y = ((short)((frameBounds.Y + 3)));
                    segmentBounds.Extra2 = innerHeight;
                    segmentBounds.Extra1 = segmentCount;
                  }
                }
                // Draws segmentLimit segments from left to right. Each is segmentCount wide, and
                // the next one starts two pixels further on. With X=10, segmentCount 12 and
                // segmentLimit 3, the segments start at 13, 27 and 41. A segmentLimit of 0 draws
                // nothing.
                segmentIndex = 1;
                for (; (segmentIndex <= segmentLimit); segmentIndex = ((short)((segmentIndex + 1)))) {
                  l.Visuelembase.ShapeToRectangle(segmentBounds, region, GlobalContext);
                  // Styles 9 and 10 draw through atz with accentColor and 90 and differ only in
                  // the eighth argument (2 versus 0). All other styles draw plain edges in
                  // fillColors.
                  if ((styleKind == 9)) {
                    Data.GlobalData.ChartMath.atz(region, 1, look, fillColors, accentColor, 90, gradientPoint, 2, 
                            true, true, 0, 0, 0, Data, renderTarget, GlobalContext);
                  }
                  else {
                    if ((styleKind == 10)) {
                      Data.GlobalData.ChartMath.atz(region, 1, look, fillColors, accentColor, 90, gradientPoint, 0, 
                              true, true, 0, 0, 0, Data, renderTarget, GlobalContext);
                    }
                    else {
                      Data.GlobalData.ChartMath.DrawRegionEdges(region, 1, look, fillColors, true, Data, renderTarget, GlobalContext);
                    }
                  }
                  segmentBounds.X = ((short)(((segmentBounds.X + segmentBounds.Extra1) 
                              + 2)));
                }
              }
              else {
                // A single bar valueMarker wide, with its height shrunk by 8, 3 or 4 according to
                // the style.
                if ((displayMode == 1)) {
                  if ((styleKind == 10)) {
                    segmentBounds.X = ((short)((frameBounds.X + 4)));
                    segmentBounds.Y = ((short)((frameBounds.Y + 4)));
                    segmentBounds.Extra2 = ((short)((frameBounds.Extra2 - 8)));
                    segmentBounds.Extra1 = valueMarker;
                  }
                  else {
                    if ((((styleKind != 8) 
                                & (styleKind != 9)) 
                                == true)) {
                      segmentBounds.X = ((short)((frameBounds.X + 2)));
                      segmentBounds.Y = ((short)((frameBounds.Y + 2)));
                      segmentBounds.Extra2 = ((short)((frameBounds.Extra2 - 3)));
                      segmentBounds.Extra1 = valueMarker;
                    }
                    else {
                      segmentBounds.X = ((short)((frameBounds.X + 2)));
                      segmentBounds.Y = ((short)((frameBounds.Y + 2)));
                      segmentBounds.Extra2 = ((short)((frameBounds.Extra2 - 4)));
                      segmentBounds.Extra1 = valueMarker;
                    }
                  }
                  l.Visuelembase.ShapeToRectangle(segmentBounds, region, GlobalContext);
                  if ((styleKind == 9)) {
                    Data.GlobalData.ChartMath.atz(region, 1, look, fillColors, accentColor, 90, gradientPoint, 2, 
                            true, true, 0, 0, 0, Data, renderTarget, GlobalContext);
                  }
                  else {
                    if ((styleKind == 10)) {
                      // Only style 10 skips a zero-width bar; the other styles still call their
                      // draw routine with width 0.
                      if ((valueMarker > 0)) {
                        Data.GlobalData.ChartMath.atz(region, 1, look, fillColors, accentColor, 90, gradientPoint, 0, 
                                true, true, 0, 0, 0, Data, renderTarget, GlobalContext);
                      }
                    }
                    else {
                      Data.GlobalData.ChartMath.DrawRegionEdges(region, 1, look, fillColors, true, Data, renderTarget, GlobalContext);
                    }
                  }
                }
              }
            }
            // The length comes from textLayer.Caption but the text drawn is textData.Caption.
            // Initialize makes them equal, and they stay in step unless one of them is changed
            // afterwards.
            if ((l.Visuelembase.GetStringLength(textLayer.Caption, GlobalContext) > 0)) {
              textBounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(frameBounds.__getDeepCopy(GlobalContext)));
              l.Visuelembase.ShapeToRectangle(textBounds, region, GlobalContext);
              Data.GlobalData.ChartMath.DrawCharText(region, textStyle.Font, textData.Caption, l.Visuelembase.Commands.IsPaused, 
                      (textStyle.Style | textStyle.Size), true, Data, renderTarget, GlobalContext);
            }
          }
        }
      }
      // Needs a nonzero errorCode with bit 31 (2147483648) clear, and a pass number nb with bit 1
      // set. For example, errorCode 5 with nb 3 draws the frame, while the same code with nb 1
      // does not.
      if (((errorCode != 0) 
                  && ((errorCode & 2147483648L) == 0))) {
        if (((nb & 2) 
                    == 2)) {
          l.Visuelembase.DrawErrorFrame(Data, clipRegion, errorText, GlobalContext);
        }
      }
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// The plain bounds rectangle, with none of the style-dependent adjustment of
    /// GetCompleteSurroundingRect.
    /// </summary>
    public override global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle _3s_returnvalue = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      l.Visuelembase.ShapeToRectangle(bounds, region, GlobalContext);
      _3s_returnvalue = l.Visuelembase.RegionToRect(region, GlobalContext);
      return _3s_returnvalue;
    }
    
    /// <summary>
    /// acb indexes this element's slot in Data.Info.Items. The canvas is invalidated only when the
    /// current update counter differs from the one stored in slot.Flags, so an unchanged element
    /// costs no redraw. The result is always false.
    /// </summary>
    public override bool GetUpdateRects(short acb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool _3s_internal_hi = false;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 slot = null;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      bool hasClip = false;
      long counter = 0;
      if ((l.Visuelembase.IsUpdateRequired(acb, l.Visuelembase.Commands.Counter, GlobalContext) == false)) {
        return _3s_internal_hi;
      }
      // The mask keeps the counter in the same 32-bit range as the value stored in slot.Flags.
      counter = (GetUpdateCounter(GlobalContext) & 4294967295L);
      slot = Data.Info.Items[acb];
      if ((counter != slot.Flags)) {
        // When DrawElementHandle returns true, it also fills clipRect, and the invalidated area is
        // cut down to it below.
        if ((Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext) == true)) {
          hasClip = true;
        }
        // Starts from the offset clip region set up by Update, grown by lineStyle.Version so the
        // edges of thick lines are included.
        updateRect = l.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(clipRegion, GlobalContext), GlobalContext);
        l.Visuelembase.InflateRect(updateRect, lineStyle.Version, GlobalContext);
        if ((hasClip == true)) {
          updateRect = l.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext);
        }
        Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
        // Stored so the next call sees no change until the counter moves again.
        slot.Flags = (counter & 4294967295L);
        // When the area has moved since the last update, the old area is invalidated too, so stale
        // pixels are cleared. The new area is stored only if a previous one already exists.
        if ((((object)(slot.Bounds)) != l.Visuelembase.Constants2.NullObject)) {
          global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previous = slot.Bounds;
          global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle current = updateRect;
          bool same = l.Visuelembase.RectsEqual(previous, current, GlobalContext);
          if ((same == false)) {
            Data.GlobalData.Canvas.Invalidate(slot.Bounds, GlobalContext);
          }
          // A copy, so later changes to updateRect cannot alter the stored bounds.
          slot.Bounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(updateRect.__getDeepCopy(GlobalContext)));
        }
      }
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// The element offers no text, so the result is always null.
    /// </summary>
    public override char[] GetText(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      char[] _3s_returnvalue = null;
      _3s_returnvalue = null;
      return _3s_returnvalue;
    }
    
    /// <summary>
    /// Must run after SetValuesGeneric, because it reads bounds, textData.Caption and fontSettings,
    /// and before Update and Paint, which depend on styleKind, the colours and hasSegments. Every
    /// colour falls back to the literal default passed to GetColor, and each result is masked to 32
    /// bits.
    /// </summary>
    public override bool Initialize(global::PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool _3s_internal_hi = false;
      Visualisation = adv;
      styleKind = l.Visuelembase.GetVisuMode(GlobalContext);
      textLayer.Caption = textData.Caption;
      textStyle.Font = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(l.Visuelembase.Commands.Style.GetFont(l.Visuelembase.StyleKeys.FontStandard.GetString(), ((global::PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)(fontSettings)), ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext)));
      textStyle.Style = 1;
      textStyle.Size = 4;
      if ((styleKind == 8)) {
        fillColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarColor.GetString(), 4278239232L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                        & 4294967295L);
        // Style 8 uses one colour for both halves of the fill and one for both halves of the
        // frame.
        fillColors.PrimaryColor = (fillColors.SecondaryColor & 4294967295L);
        borderColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarFrameColor.GetString(), 4285032552L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                        & 4294967295L);
        borderColors.PrimaryColor = (borderColors.SecondaryColor & 4294967295L);
      }
      else {
        if ((styleKind == 9)) {
          fillColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarColor.GetString(), 4278239232L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                          & 4294967295L);
          fillColors.PrimaryColor = (fillColors.SecondaryColor & 4294967295L);
          // Style 9 derives the gradient's second colour by passing the fill colour with 192 to
          // AdjustBrightness.
          accentColor = (l.Visuelembase.AdjustBrightness(fillColors.SecondaryColor, 192, GlobalContext) & 4294967295L);
          borderColors.PrimaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarFrameColor.GetString(), 4285032552L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                          & 4294967295L);
        }
        else {
          if ((styleKind == 10)) {
            fillColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarColor.GetString(), 4278239232L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
            fillColors.PrimaryColor = (fillColors.SecondaryColor & 4294967295L);
            // Style 10 reads every colour from the style: the fill, its dark companion, the frame,
            // a white-defaulted frame fill and the background box.
            accentColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarColorDark.GetString(), 4278221311L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
            borderColors.PrimaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarFrameColor.GetString(), 4288256409L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
            borderColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4294967295L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
            highlightColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarBackgroundColor.GetString(), 4293322470L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
            highlightColors.PrimaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarBackgroundFrameColor.GetString(), 4289967027L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
          }
          else {
            fillColors.SecondaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarColor.GetString(), 4278239232L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
            // The default style keeps the style colour as SecondaryColor and a brightness-adjusted
            // variant as PrimaryColor.
            fillColors.PrimaryColor = (l.Visuelembase.AdjustBrightness(fillColors.SecondaryColor, 192, GlobalContext) & 4294967295L);
            borderColors.PrimaryColor = (l.Visuelembase.Commands.Style.GetColor(l.Visuelembase.StyleKeys.ProgressbarFrameColor.GetString(), 4285032552L, ((global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                            & 4294967295L);
          }
        }
      }
      // A 1x1 shape is replaced by 150 wide and 30 high, and the segment rule below is then
      // applied to that size.
      if (((bounds.Extra2 == 1) 
                  & (bounds.Extra1 == 1))) {
        bounds.Extra2 = 30;
        bounds.Extra1 = 150;
      }
      // Both sides must exceed 6, because Update subtracts 6 from each side for the interior. A
      // 6x50 element therefore never gets a fill.
      if (((bounds.Extra2 > 6) 
                  & (bounds.Extra1 > 6))) {
        hasSegments = true;
      }
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// Builds the rectangle from bounds and lets ChartMath.DrawRegion decide, from the client data,
    /// whether Paint should draw.
    /// </summary>
    public virtual bool CanPaint(long nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool canPaint = false;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      l.Visuelembase.ShapeToRectangle(bounds, region, GlobalContext);
      canPaint = Data.GlobalData.ChartMath.DrawRegion(region, Data, GlobalContext);
      return canPaint;
    }
    
    public override bool Destruct(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      bool _3s_internal_hi = false;
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// The cast means the argument must be a ClientData2. Paint, HandleInput, CanPaint and
    /// GetUpdateRects all go through Data, so this has to be set before they run.
    /// </summary>
    public override bool SetClientData(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      bool _3s_internal_hi = false;
      Data = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(qo));
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// Reports no text properties and leaves both wrappers untouched.
    /// </summary>
    public override bool GetTextProperties(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructFont rg, global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper adw, global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      bool _3s_internal_hi = false;
      _3s_internal_hi = false;
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// Recomputes, from bounds, the state that Paint reads: the clip rectangle and either the
    /// segment geometry or the bar width. It also syncs Toggle through inputAction. The result is
    /// always false.
    /// </summary>
    public override bool Update(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool _3s_internal_hi = false;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      short range = 0;
      short widthLimit = 0;
      short heightLimit = 0;
      short innerWidth = 0;
      topLeft.X = bounds.X;
      topLeft.Y = bounds.Y;
      // Older protocol versions expect an inclusive bottom-right corner. For X=10 and width 150,
      // the corner is 159 in that case and 160 otherwise.
      if ((Data.GlobalData.ProtocolVersion < l.Cmpvisuhandler.EventKind.ExactSizeVersion)) {
        bottomRight.X = ((short)(((bounds.X + bounds.Extra1) 
                        - 1)));
        bottomRight.Y = ((short)(((bounds.Y + bounds.Extra2) 
                        - 1)));
      }
      else {
        bottomRight.X = ((short)((bounds.X + bounds.Extra1)));
        bottomRight.Y = ((short)((bounds.Y + bounds.Extra2)));
      }
      l.Visuelembase.SetRectangleCorners(topLeft, bottomRight, clipRegion, GlobalContext);
      if ((isStatic == false)) {
        if ((((object)(inputAction)) != l.Visuelembase.Constants2.NullObject)) {
          // Toggle is handed to inputAction, committed, and then copied back. The deep copy leaves
          // Toggle as its own object rather than the one held by inputAction.Target.
          inputAction.Target = Toggle;
          inputAction.Commit(GlobalContext);
          Toggle = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(inputAction.Target.__getDeepCopy(GlobalContext)));
        }
      }
      // Computed as a short; Update uses it only as a divisor when scaling the animation value.
      range = ((short)((valueMax - valueMin)));
      if ((hasSegments == true)) {
        if ((displayMode == 0)) {
          // For a 150x30 default-style element, innerHeight is 24 and innerWidth is 144, giving
          // limits of 70 (width) and 12 (height). That makes segmentCount 12 and segmentSize 144 /
          // 14 = 10.
          innerHeight = ((short)((bounds.Extra2 - 6)));
          innerWidth = ((short)((bounds.Extra1 - 6)));
          if ((styleKind == 10)) {
            innerWidth = ((short)((bounds.Extra1 - 8)));
          }
          widthLimit = ((short)(((innerWidth / 2) 
                      - 2)));
          heightLimit = ((short)((innerHeight / 2)));
          segmentCount = System.Math.Min(widthLimit, heightLimit);
          if ((segmentCount > 0)) {
            segmentSize = ((short)((innerWidth / (segmentCount + 2))));
            if ((segmentSize > 0)) {
              // The live value is used only while animation exists and the runtime reports
              // IsRunning; otherwise half the segments are shown. The & evaluates both sides even
              // when animation is null.
              if (((((object)(animation)) != l.Visuelembase.Constants2.NullObject) 
                          & (l.Visuelembase.Commands.IsRunning == true))) {
                // Scales the value by range / segmentSize. With value 50, range 0 to 100 and
                // segmentSize 10, that is 50 / 10 = 5 segments.
                segmentLimit = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((animation.GetValue(GlobalContext) - valueMin) 
                                / (((float)(range)) / ((float)(segmentSize)))))));
              }
              else {
                segmentLimit = ((short)((segmentSize / 2)));
              }
              // The clamp to 0 through segmentSize keeps values outside the range from drawing
              // negative or overflowing segment counts.
              segmentLimit = System.Math.Max(((short)(0)), segmentLimit);
              segmentLimit = System.Math.Min(segmentLimit, segmentSize);
            }
            else {
              // No room for segments. The flag now stays false until Initialize runs again, so
              // Paint draws no fill even if the size later grows.
              hasSegments = false;
            }
          }
          else {
            hasSegments = false;
          }
        }
        else {
          if ((displayMode == 1)) {
            // The bar may use the width minus 3, less another 4 for style 10. Unlike displayMode
            // 0, the live value is used whenever animation exists, whether or not the runtime is
            // running.
            innerWidth = ((short)((bounds.Extra1 - 3)));
            if ((styleKind == 10)) {
              innerWidth -= 4;
            }
            if ((((object)(animation)) != l.Visuelembase.Constants2.NullObject)) {
              // With width 103, innerWidth is 100. A value of 25 in the range 0 to 100 then gives
              // 25 / (100 / 100) = 25 pixels.
              valueMarker = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((animation.GetValue(GlobalContext) - valueMin) 
                              / (((float)(range)) / ((float)(innerWidth)))))));
            }
            else {
              valueMarker = ((short)((innerWidth / 2)));
            }
            // Clamped to 0 through innerWidth, so the bar never leaves the frame.
            valueMarker = System.Math.Max(((short)(0)), valueMarker);
            valueMarker = System.Math.Min(valueMarker, innerWidth);
          }
        }
      }
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// Returns the converted error text for any nonzero errorCode, including codes with bit 31 set
    /// that Paint does not frame; otherwise it returns null.
    /// </summary>
    public override char[] GetTooltip(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      char[] _3s_returnvalue = null;
      _3s_returnvalue = null;
      if ((errorCode != 0)) {
        _3s_returnvalue = l.Visuelembase.Visu_FctGetErrorTextConverted(errorCode, GlobalContext);
      }
      return _3s_returnvalue;
    }
    
    public override short ElementInfo(global::PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      short _3s_returnvalue = 0;
      global::PELTELOR.ElreVia.ConvertedIECCode.IntWrapper indexWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(infoIndex);
      // Passes bounds itself, not a copy, so HandleElementInfo works on the live shape.
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape = bounds;
      short result = l.Visuelembase.HandleElementInfo(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)), false, false, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2)(null)), this, indexWrapper, shape, GlobalContext);
      // HandleElementInfo may change the index, so it is read back from the wrapper and kept for
      // the next call.
      infoIndex = indexWrapper.value;
      _3s_returnvalue = result;
      return _3s_returnvalue;
    }
    
    /// <summary>
    /// Offsets the bounds rectangle with GetRegionOffset, as GetUpdateRects does with clipRegion,
    /// before testing the point.
    /// </summary>
    public override bool ContainsPoint(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint sz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      // The point is copied before use, so the caller's object is not modified here.
      sz = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz)).__getDeepCopy(GlobalContext)));
      bool _3s_internal_hi = false;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots hitRegion = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      l.Visuelembase.ShapeToRectangle(bounds, region, GlobalContext);
      hitRegion = Data.GlobalData.ChartMath.GetRegionOffset(region, GlobalContext);
      _3s_internal_hi = l.Visuelembase.IsPointInRegion(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz)), hitRegion, GlobalContext);
      return _3s_internal_hi;
    }
    
    /// <summary>
    /// Returns the object that SetClientData stored, or null before that call.
    /// </summary>
    public override global::PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      global::PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData _3s_returnvalue = null;
      _3s_returnvalue = Data;
      return _3s_returnvalue;
    }
    
    /// <summary>
    /// An element with no inputAction is treated as static, and Paint passes isStatic on to PaintsInThisPass.
    /// </summary>
    public override bool SetStaticState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext l = ((__GlobalContext)(GlobalContext));
      bool _3s_internal_hi = false;
      // inputAction is allocated only by CreateAnimationInstances, so calling this earlier always
      // marks the element static.
      if ((((object)(inputAction)) != l.Visuelembase.Constants2.NullObject)) {
        isStatic = false;
      }
      else {
        isStatic = true;
      }
      return _3s_internal_hi;
    }
  }
}
