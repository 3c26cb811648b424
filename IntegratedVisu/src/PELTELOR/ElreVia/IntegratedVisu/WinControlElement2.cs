/*
 * A visual element that takes its settings from a hashtable keyed by boxed long values, forwards
 * mouse events to an input object and paints through the element base class. The host first calls
 * CreateAnimationInstances and CreateMultipleUsageInstances, which build fresh helper objects for
 * the keys present. SetValuesGeneric then writes each keyed value into those helpers, so the
 * creation calls must come first: running them later replaces the filled helpers with blank ones.
 * HandleInput sends an event to InputSource when one is set and the event comes from the expected
 * source, and otherwise to the base class. UpdateValues and Paint both prepare the client data
 * before calling the base update or paint, and __getDeepCopy builds a new element and fills it
 * through __MOVE.
 */
using System;
using System.Runtime.CompilerServices;


using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu {
namespace __Generated {
namespace visuelemswincontrols {
  /// <summary>
  /// Adds InputSource and an error code and text to the element base. Fields such as Data,
  /// Position, TextFormat and the variable helpers are not declared in this class and are inherited
  /// from the base.
  /// </summary>
  public class WinControlElement2 : visuelembase.ElementBase2, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
    
    /// <summary>
    /// Receives mouse events in HandleInput, which forwards only while this differs from the
    /// context's NullObject, so assigning that value turns forwarding off. __init and Activate
    /// reset it, two keys in SetValuesGeneric can replace it, and __MOVE makes copies share one
    /// object.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputSource;
    
    /// <summary>
    /// Holds the last code passed to SetErrorState. It starts at 0 and each call overwrites it.
    /// </summary>
    protected long ErrorCode = 0;
    /// <summary>
    /// Holds the last text passed to SetErrorText, with a placeholder until the first call.
    /// </summary>
    protected string ErrorText = "???";
    
    /// <summary>
    /// The constructor runs Activate, which calls __init. That runs the base initialization and sets
    /// InputSource to the null input before any configured values are applied.
    /// </summary>
    public WinControlElement2(IGlobalContext GlobalContext) : base(GlobalContext) {
      // The cast throws InvalidCastException when the context is not a __GlobalContext, so
      // construction fails at once for any other context type.
      __GlobalContext _GlobalContext = (__GlobalContext) GlobalContext;
      // Activate and __init are virtual, so an override in a subclass runs here, before that
      // subclass's own constructor body. The false that Activate returns is ignored.
      Activate(false, false, GlobalContext);
    }
    
    /// <summary>
    /// Activate calls this at construction and again on every later Activate. Each run therefore
    /// sets InputSource back to the toggle input.
    /// </summary>
    public override void __init(IGlobalContext GlobalContext) {
      // The base setup runs first, so this class's own field is assigned after the inherited state
      // is in place.
      base.__init(GlobalContext);
      __GlobalContext _GlobalContext = (__GlobalContext) GlobalContext;
      // InputSource starts as the shared toggle input. SetValuesGeneric can replace it later.
      InputSource = _GlobalContext.Visuinputs.ToggleInputDefinition.ToggleElement;
    }
    
    public override object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext _GlobalContext = (__GlobalContext) GlobalContext;
      // The new element runs its constructor, and with it __init, before __MOVE. Every field that
      // __MOVE assigns then overwrites what __init set, InputSource included.
      WinControlElement2 _Result = new WinControlElement2(GlobalContext);
      _Result.__MOVE(this, GlobalContext);
      // The result is typed object, so callers cast it back to WinControlElement2.
      return _Result;
    }
    
    /// <summary>
    /// Copies every field from obj. Fields of helper types are duplicated through __getDeepCopy.
    /// All other fields, including Data, Parent, the variable helpers and InputSource, are
    /// assigned directly, so the copy refers to the same objects for those that are reference
    /// types. obj must be a WinControlElement2, or the cast throws.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext) {
      WinControlElement2 _obj = (WinControlElement2)obj;
      this.Data = _obj.Data;
      this.Visualisation = _obj.Visualisation;
      this.Owner = _obj.Owner;
      // Toggle and PreviousFlags are cloned, so changing a flag on the copy leaves the source
      // element unchanged.
      this.Toggle = (ElementFlags2)_obj.Toggle.__getDeepCopy(GlobalContext);
      this.PreviousFlags = (ElementFlags2)_obj.PreviousFlags.__getDeepCopy(GlobalContext);
      this.Parent = _obj.Parent;
      this.ColorScheme = (FilledColorScheme)_obj.ColorScheme.__getDeepCopy(GlobalContext);
      this.Index = _obj.Index;
      this.Dragging = (DragHandler)_obj.Dragging.__getDeepCopy(GlobalContext);
      this.Motion = _obj.Motion;
      this.MotionMode = _obj.MotionMode;
      this.MotionStart = _obj.MotionStart;
      this.MotionEnd = _obj.MotionEnd;
      this.MotionActive = _obj.MotionActive;
      this.MotionEnabled = _obj.MotionEnabled;
      this.MotionCount = _obj.MotionCount;
      this.Slots1 = (ChildSlots)_obj.Slots1.__getDeepCopy(GlobalContext);
      this.Slots2 = (ChildSlots)_obj.Slots2.__getDeepCopy(GlobalContext);
      this.Slots3 = (ChildSlots)_obj.Slots3.__getDeepCopy(GlobalContext);
      this.Slots4 = (ChildSlots)_obj.Slots4.__getDeepCopy(GlobalContext);
      this.Slots5 = (ChildSlots)_obj.Slots5.__getDeepCopy(GlobalContext);
      this.Selected = _obj.Selected;
      this.Hovered = _obj.Hovered;
      this.Slots6 = (ChildSlots)_obj.Slots6.__getDeepCopy(GlobalContext);
      this.IsPressed = _obj.IsPressed;
      this.IsToggled = _obj.IsToggled;
      this.IsHidden = _obj.IsHidden;
      this.IsDisabled = _obj.IsDisabled;
      this.HasFocus = _obj.HasFocus;
      this.HasFrame = _obj.HasFrame;
      this.HasShadow = _obj.HasShadow;
      this.IsDirty = _obj.IsDirty;
      this.IsMoved = _obj.IsMoved;
      this.IsResized = _obj.IsResized;
      this.IsSelectable = _obj.IsSelectable;
      this.IsTransparent = _obj.IsTransparent;
      this.IsClipped = _obj.IsClipped;
      this.Record = (ValueRecord2)_obj.Record.__getDeepCopy(GlobalContext);
      // Points is copied by the array helper into this element's Points field rather than by
      // assigning the reference.
      __Predefined.__ArrayCopy.__MOVE(_obj.Points, this.Points, GlobalContext);
      this.PointCount = _obj.PointCount;
      this.PointIndex = _obj.PointIndex;
      this.Slots7 = (ChildSlots)_obj.Slots7.__getDeepCopy(GlobalContext);
      this.Rotation = _obj.Rotation;
      this.Scale = _obj.Scale;
      this.Angle = _obj.Angle;
      this.Pivot = _obj.Pivot;
      this.Visible = _obj.Visible;
      // The variable helpers are shared. A later SetValuesGeneric on either element renames the
      // variable for both, and Element then points at whichever element was configured last.
      this.ValueVariable = _obj.ValueVariable;
      this.MinVariable = _obj.MinVariable;
      this.MaxVariable = _obj.MaxVariable;
      this.MinValue = _obj.MinValue;
      this.MaxValue = _obj.MaxValue;
      this.ScaleVariable = _obj.ScaleVariable;
      this.Inverted = _obj.Inverted;
      this.Position = (ShapePoint)_obj.Position.__getDeepCopy(GlobalContext);
      this.Counters = (ElementCounters)_obj.Counters.__getDeepCopy(GlobalContext);
      this.Masks = (ColorMasks)_obj.Masks.__getDeepCopy(GlobalContext);
      this.Text = _obj.Text;
      this.Tooltip = _obj.Tooltip;
      this.Texts = (visuelembase.ElementTexts)_obj.Texts.__getDeepCopy(GlobalContext);
      this.TextFormat = _obj.TextFormat;
      this.TextVariable = _obj.TextVariable;
      this.DynamicText = _obj.DynamicText;
      this.ColorSlot = _obj.ColorSlot;
      this.Highlight = _obj.Highlight;
      this.StateElement = _obj.StateElement;
      this.Bounds = (ChildSlots)_obj.Bounds.__getDeepCopy(GlobalContext);
      this.DefaultTextFormat = (TextStyle)_obj.DefaultTextFormat.__getDeepCopy(GlobalContext);
      this.Captions = (ElementTexts)_obj.Captions.__getDeepCopy(GlobalContext);
      this.IsInitialized = _obj.IsInitialized;
      this.Times = (TimeValues)_obj.Times.__getDeepCopy(GlobalContext);
      this.Look = (ElementLook)_obj.Look.__getDeepCopy(GlobalContext);
      this.Value = _obj.Value;
      // InputSource is shared, so the source and the copy send events to the same input object.
      this.InputSource = _obj.InputSource;
    }
    
    /// <summary>
    /// Copies settings from a hashtable keyed by boxed longs into this element's fields and helper
    /// objects. Each key is checked separately inside its own try. A missing key leaves its field
    /// as it was, and a value of the wrong type is dropped silently without stopping later keys.
    /// Lookups match only boxed long keys: a key stored as an int with the same number is not
    /// found. The outer catch only sees failures outside those inner blocks, such as a null
    /// hashtable, and logs the current key and value.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
      object key = null;
      object tmp = null;
      try {
        key = 2831247615L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // The cast accepts null or any object derived from the input base type. Anything else
            // throws inside the inner try and the previous InputSource stays.
            InputSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)tmp;
          } catch { }
        }
        key = 1057716461L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // This throws if ValueVariable is null, and the inner catch swallows the error.
            // CreateAnimationInstances creates ValueVariable under this same key, so it has to run
            // first. Element links the helper back to this element.
            ValueVariable.VariableName = ((string)tmp);
            ValueVariable.Element = this;
          } catch { }
        }
        key = 3598130195L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Same rule as ValueVariable: MinVariable must already exist, or the name is silently
            // lost.
            MinVariable.VariableName = ((string)tmp);
            MinVariable.Element = this;
          } catch { }
        }
        key = 2245068023L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Same rule as ValueVariable: MaxVariable must already exist, or the name is silently
            // lost.
            MaxVariable.VariableName = ((string)tmp);
            MaxVariable.Element = this;
          } catch { }
        }
        key = 270203676L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Convert.ToSingle turns an int 3 into 3.0f and a null value into 0. It reads strings
            // with the current culture, so "2.5" gives 2.5f only where a dot is the decimal
            // separator.
            MinValue = System.Convert.ToSingle(tmp);
          } catch { }
        }
        key = 1427683486L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // MaxValue is not checked against MinValue, so it can end up below MinValue.
            MaxValue = System.Convert.ToSingle(tmp);
          } catch { }
        }
        key = 2541109501L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // ScaleVariable follows the same rule: it must exist before its name is set here.
            ScaleVariable.VariableName = ((string)tmp);
            ScaleVariable.Element = this;
          } catch { }
        }
        key = 681815230L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Only an actual bool is taken. The string "true" or the number 1 leaves Inverted
            // unchanged and raises no error.
            if (tmp is bool) Inverted = (bool)tmp;
          } catch { }
        }
        key = 1649127785L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            // Strings go through TryParse, so "abc" or "40000" leaves Position.X unchanged. Other
            // values go through Convert.ToInt16. That call rounds fractions to the nearest even
            // number on ties (2.5 becomes 2, 3.5 becomes 4), throws on out-of-range numbers such
            // as 40000 (caught, no change) and turns null into 0.
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Position.X = _visu_temp;
            } else {
              Position.X = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 357335551L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            // Position.Y and the three Extra entries below use the same string and number rules as
            // Position.X.
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Position.Y = _visu_temp;
            } else {
              Position.Y = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 2422045748L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Position.Extra1 = _visu_temp;
            } else {
              Position.Extra1 = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 2134141914L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Position.Extra2 = _visu_temp;
            } else {
              Position.Extra2 = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 3719097617L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Position.Extra3 = _visu_temp;
            } else {
              Position.Extra3 = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 2640826223L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // Same short parsing rules as Position. Counters is not created by this class, so it
              // must already exist or the value is dropped.
              if (short.TryParse((string)tmp, out _visu_temp)) Counters.Row = _visu_temp;
            } else {
              Counters.Row = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 3675497837L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Counters.Column = _visu_temp;
            } else {
              Counters.Column = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 3841252171L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) Counters.Layer = _visu_temp;
            } else {
              Counters.Layer = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 2341735680L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // The long range applies here, so "4294967295" parses. A double such as 1e20 makes
              // Convert.ToInt64 throw, and the entry is skipped.
              if (long.TryParse((string)tmp, out _visu_temp)) Masks.ColorMaskHigh = _visu_temp;
            } else {
              Masks.ColorMaskHigh = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 438423234L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) Masks.ColorMaskLow = _visu_temp;
            } else {
              Masks.ColorMaskLow = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 823443203L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // The IEC string helper turns the string into a char array. A value that is not a
            // string fails the cast and leaves Text as it was.
            Text = __Predefined.__IecString.__toCharArray((string)tmp);
          } catch { }
        }
        key = 3438453433L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            Tooltip = __Predefined.__IecString.__toCharArray((string)tmp);
          } catch { }
        }
        key = 390574330L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Texts is not recreated here, so the caption goes into whatever Texts object the
            // element already holds.
            Texts.Caption = __Predefined.__IecString.__toCharArray((string)tmp);
          } catch { }
        }
        key = 571893170L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            Texts.Hint = __Predefined.__IecString.__toCharArray((string)tmp);
          } catch { }
        }
        key = 2340015797L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // TextFormat may have been replaced by CreateMultipleUsageInstances under this same
              // key. Writing here before that call would go into an object that is later
              // discarded.
              if (short.TryParse((string)tmp, out _visu_temp)) TextFormat.Style = _visu_temp;
            } else {
              TextFormat.Style = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 2565699834L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) TextFormat.Size = _visu_temp;
            } else {
              TextFormat.Size = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 4134387352L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) TextFormat.Alignment = _visu_temp;
            } else {
              TextFormat.Alignment = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 1603690730L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // FaceName gets a new IEC string object rather than an edit of the old one. Anything
            // else still holding the previous object keeps the old name.
            TextFormat.Font.FaceName = new __Predefined.__IecString((string)tmp);
          } catch { }
        }
        key = 4253639993L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) TextFormat.Font.Height = _visu_temp;
            } else {
              TextFormat.Font.Height = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 2729990903L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // Font Style, Weight and Color take longs with the same TryParse or Convert.ToInt64
              // split as the masks.
              if (long.TryParse((string)tmp, out _visu_temp)) TextFormat.Font.Style = _visu_temp;
            } else {
              TextFormat.Font.Style = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 1213979116L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) TextFormat.Font.Weight = _visu_temp;
            } else {
              TextFormat.Font.Weight = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 3488306084L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) TextFormat.Font.Color = _visu_temp;
            } else {
              TextFormat.Font.Color = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 663104332L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) TextFormat.Color = _visu_temp;
            } else {
              TextFormat.Color = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 2477733581L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Changing the variable text sets IsRegistered back to false, and so do the tooltip
            // and text list entries. The conversion and type code entries leave the flag alone.
            TextVariable.VarText = ((string)tmp);
            TextVariable.OwningElement = this;
            TextVariable.IsRegistered = false;
          } catch { }
        }
        key = 2477733598L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Sets only the conversion. OwningElement is neither set nor checked, so linking the
            // helper depends on one of the other text entries.
            TextVariable.TextConversion = ((string)tmp);
          } catch { }
        }
        key = 4168582468L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            TextVariable.VarTooltip = ((string)tmp);
            TextVariable.OwningElement = this;
            TextVariable.IsRegistered = false;
          } catch { }
        }
        key = 4168582485L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            TextVariable.TooltipConversion = ((string)tmp);
          } catch { }
        }
        key = 2589246937L;
        if (values.ContainsKey(key)) {
          int _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // Int range applies: "3000000000" fails TryParse and is ignored, while the same
              // number as a long makes Convert.ToInt32 throw, which is caught.
              if (int.TryParse((string)tmp, out _visu_temp)) TextVariable.TypeCode = _visu_temp;
            } else {
              TextVariable.TypeCode = System.Convert.ToInt32(tmp);
            }
          } catch { }
        }
        key = 2852968045L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            TextVariable.TextListName = ((string)tmp);
            TextVariable.OwningElement = this;
            TextVariable.IsRegistered = false;
          } catch { }
        }
        key = 2114174855L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // If DynamicText is null here, the NullReferenceException is swallowed and the text is
            // lost. CreateAnimationInstances builds it under this same key.
            DynamicText.Text = new __Predefined.__IecString((string)tmp);
          } catch { }
        }
        key = 3774423699L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            DynamicText.BoolTextFalse = new __Predefined.__IecString((string)tmp);
          } catch { }
        }
        key = 1759708742L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            DynamicText.AltText = new __Predefined.__IecString((string)tmp);
          } catch { }
        }
        key = 1965383614L;
        if (values.ContainsKey(key)) {
          int _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (int.TryParse((string)tmp, out _visu_temp)) DynamicText.TextIndex = _visu_temp;
            } else {
              DynamicText.TextIndex = System.Convert.ToInt32(tmp);
            }
          } catch { }
        }
        key = 3913753950L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // The ColorSlot entries below write into ColorSlot.Source and ColorSlot itself. All
            // eight of their keys also create ColorSlot in CreateAnimationInstances.
            ColorSlot.Source.FaceName = new __Predefined.__IecString((string)tmp);
          } catch { }
        }
        key = 2073431371L;
        if (values.ContainsKey(key)) {
          short _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (short.TryParse((string)tmp, out _visu_temp)) ColorSlot.Source.Height = _visu_temp;
            } else {
              ColorSlot.Source.Height = System.Convert.ToInt16(tmp);
            }
          } catch { }
        }
        key = 1845689383L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) ColorSlot.Source.Style = _visu_temp;
            } else {
              ColorSlot.Source.Style = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 4141274772L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) ColorSlot.Source.Weight = _visu_temp;
            } else {
              ColorSlot.Source.Weight = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 55702900L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) ColorSlot.Source.Color = _visu_temp;
            } else {
              ColorSlot.Source.Color = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 303799588L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // ColorValue and RawBits take longs, and ChangeFlags below takes an int, each with
              // the usual TryParse or Convert split.
              if (long.TryParse((string)tmp, out _visu_temp)) ColorSlot.ColorValue = _visu_temp;
            } else {
              ColorSlot.ColorValue = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 3718999670L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) ColorSlot.RawBits = _visu_temp;
            } else {
              ColorSlot.RawBits = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 518523764L;
        if (values.ContainsKey(key)) {
          int _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (int.TryParse((string)tmp, out _visu_temp)) ColorSlot.ChangeFlags = _visu_temp;
            } else {
              ColorSlot.ChangeFlags = System.Convert.ToInt32(tmp);
            }
          } catch { }
        }
        key = 1999528970L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // Only an actual bool changes IsActive. Other types are ignored without an exception.
            if (tmp is bool) Highlight.IsActive = (bool)tmp;
          } catch { }
        }
        key = 2175578022L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) Highlight.Source.ColorMaskHigh = _visu_temp;
            } else {
              // The two Highlight mask entries are long values and follow the same rules as the
              // element's own Masks.
              Highlight.Source.ColorMaskHigh = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 573394764L;
        if (values.ContainsKey(key)) {
          long _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (long.TryParse((string)tmp, out _visu_temp)) Highlight.Source.ColorMaskLow = _visu_temp;
            } else {
              Highlight.Source.ColorMaskLow = System.Convert.ToInt64(tmp);
            }
          } catch { }
        }
        key = 2801311658L;
        if (values.ContainsKey(key)) {
          int _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              if (int.TryParse((string)tmp, out _visu_temp)) Highlight.Flags = _visu_temp;
            } else {
              Highlight.Flags = System.Convert.ToInt32(tmp);
            }
          } catch { }
        }
        key = 2880254039L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            // The four StateElement.Source flags accept only real bools. Strings such as "false"
            // are ignored.
            if (tmp is bool) StateElement.Source.IsEnabled = (bool)tmp;
          } catch { }
        }
        key = 2496894244L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            if (tmp is bool) StateElement.Source.IsFocused = (bool)tmp;
          } catch { }
        }
        key = 2032199554L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            if (tmp is bool) StateElement.Source.IsVisible = (bool)tmp;
          } catch { }
        }
        key = 684573748L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            if (tmp is bool) StateElement.Source.IsLocked = (bool)tmp;
          } catch { }
        }
        key = 1992176533L;
        if (values.ContainsKey(key)) {
          int _visu_temp;
          try {
            tmp = values[key];
            if (tmp is string) {
              // ChangeMask is an int. Like the other numbers, a null non-string value becomes 0.
              if (int.TryParse((string)tmp, out _visu_temp)) StateElement.ChangeMask = _visu_temp;
            } else {
              StateElement.ChangeMask = System.Convert.ToInt32(tmp);
            }
          } catch { }
        }
        // This is a second key for InputSource, checked last. When both InputSource keys are
        // present, this value is the one kept.
        key = 9223372036854775793L;
        if (values.ContainsKey(key)) {
          try {
            tmp = values[key];
            InputSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)tmp;
          } catch { }
        }
      } catch (Exception ex) {
        // The concatenation prints the boxed key as digits and the value through ToString. A null
        // value prints as nothing.
        Console.WriteLine("Invalid assignment: id = " + key + ", value = " + tmp);
        Console.WriteLine(ex.StackTrace);
      }
    }
    
    /// <summary>
    /// Replaces helper objects with fresh instances for each key present, before SetValuesGeneric
    /// writes into them. Several keys map to the same field, and each match builds a new object.
    /// With two such keys present the field is replaced twice and only the last object stays, which
    /// loses nothing because no values are set yet. Some keys, such as the second key of each
    /// variable helper, are not read by SetValuesGeneric and only cause creation. A constructor
    /// that throws stops the remaining keys.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext) {
      object key = null;
      try {
        key = 1057716461L;
        if (values.ContainsKey(key)) {
          // The same key later names this variable in SetValuesGeneric, which is why this call has
          // to run first.
          ValueVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 1510655228L;
        if (values.ContainsKey(key)) {
          ValueVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 3598130195L;
        if (values.ContainsKey(key)) {
          MinVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 3407713029L;
        if (values.ContainsKey(key)) {
          MinVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 2245068023L;
        if (values.ContainsKey(key)) {
          MaxVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 3481772591L;
        if (values.ContainsKey(key)) {
          MaxVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 2541109501L;
        if (values.ContainsKey(key)) {
          ScaleVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 897732306L;
        if (values.ContainsKey(key)) {
          ScaleVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
        key = 2477733581L;
        if (values.ContainsKey(key)) {
          // TextVariable has eight creation keys, and any one of them yields a new
          // TextVariableElement with default contents.
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 3079812980L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 4168582468L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 356777407L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 2029024410L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 1154294896L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 2589246937L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 2852968045L;
        if (values.ContainsKey(key)) {
          TextVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
        }
        key = 2114174855L;
        if (values.ContainsKey(key)) {
          // DynamicText is created for any of its four keys, and all four are also written by
          // SetValuesGeneric.
          DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
        }
        key = 3774423699L;
        if (values.ContainsKey(key)) {
          DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
        }
        key = 1759708742L;
        if (values.ContainsKey(key)) {
          DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
        }
        key = 1965383614L;
        if (values.ContainsKey(key)) {
          DynamicText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
        }
        key = 3913753950L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 2073431371L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 1845689383L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 4141274772L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 55702900L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 303799588L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 3718999670L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 518523764L;
        if (values.ContainsKey(key)) {
          ColorSlot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
        }
        key = 1999528970L;
        if (values.ContainsKey(key)) {
          // Highlight is created for any of its four keys. A later SetValuesGeneric then writes
          // its flag, masks and flags into this new object.
          Highlight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
        }
        key = 2175578022L;
        if (values.ContainsKey(key)) {
          Highlight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
        }
        key = 573394764L;
        if (values.ContainsKey(key)) {
          Highlight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
        }
        key = 2801311658L;
        if (values.ContainsKey(key)) {
          Highlight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
        }
        key = 2880254039L;
        if (values.ContainsKey(key)) {
          // StateElement is created for any of its five keys, matching the four Source flags and
          // ChangeMask in SetValuesGeneric.
          StateElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = 2496894244L;
        if (values.ContainsKey(key)) {
          StateElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = 2032199554L;
        if (values.ContainsKey(key)) {
          StateElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = 684573748L;
        if (values.ContainsKey(key)) {
          StateElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
        key = 1992176533L;
        if (values.ContainsKey(key)) {
          StateElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
        }
      } catch (Exception ex) {
        // Unlike SetValuesGeneric, this logs only the stack trace, not the key that failed.
        Console.WriteLine(ex.StackTrace);
      }
    }
    
    /// <summary>
    /// Builds a new TextStyle for TextFormat when any of its nine keys is present. These are the
    /// keys SetValuesGeneric uses for TextFormat and TextFormat.Font, so this call must come first
    /// or the written values are lost with the replaced object. With no such key present,
    /// TextFormat stays as it was.
    /// </summary>
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext) {
      object key = null;
      try {
        key = 2340015797L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 2565699834L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 4134387352L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 1603690730L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 4253639993L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 2729990903L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 1213979116L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 3488306084L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        key = 663104332L;
        if (values.ContainsKey(key)) {
          TextFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
      } catch (Exception ex) {
        // Only the stack trace is logged, and no key after the failing one is checked.
        Console.WriteLine(ex.StackTrace);
      }
    }
    
    public void SetErrorState(long dwError) {
      // No validation: any long, including a negative one, is stored as it is.
      ErrorCode = dwError;
    }

    public void SetErrorText(string stError) {
      // A null argument is stored as null, replacing the placeholder.
      ErrorText = stError;
    }

    /// <summary>
    /// Runs __init again on every call, which resets InputSource to the toggle input and discards
    /// any configured source. The init and bVisible arguments are ignored, and the result is always
    /// false.
    /// </summary>
    public override bool Activate(bool init, bool bVisible, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool _Result = false;
      return _Result;
    }
    
    /// <summary>
    /// Empty, so calling it changes nothing.
    /// </summary>
    public virtual void UpdateState(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Always returns false and changes nothing, whatever the arguments.
    /// </summary>
    public override bool ProcessFlag(bool bVisible, IGlobalContext GlobalContext) {
      bool _Result = false;
      return _Result;
    }
    
    /// <summary>
    /// InputControl is cast to VisuEvent on both paths, so any other event type throws. Forwarding
    /// needs both an InputSource other than NullObject and an event whose Source equals the
    /// context's InputSource constant. An event from any other source goes to base.HandleInput even
    /// while InputSource is set.
    /// </summary>
    public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent InputControl, IGlobalContext GlobalContext) {
      __GlobalContext _GlobalContext = (__GlobalContext) GlobalContext;
      bool _Result = false;
      if (((object) InputSource != _GlobalContext.Visuelembase.Constants2.NullObject) && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) InputControl).Source == _GlobalContext.Visuelembase.Constants2.InputSource)) {
        // Passes the event on together with this element's Data and Index, and returns the input
        // source's result unchanged.
        _Result = InputSource.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) InputControl), Data, this, Index, GlobalContext);
        return _Result;
      } else {
        _Result = base.HandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) InputControl), GlobalContext);
        return _Result;
      }
    }
    
    /// <summary>
    /// Always true. No field of the element is checked.
    /// </summary>
    public virtual bool IsInputEnabled(IGlobalContext GlobalContext) {
      bool _Result = false;
      bool _TmpComp1981 = false;
      _TmpComp1981 = true;
      _Result = _TmpComp1981;
      return _Result;
    }
    
    /// <summary>
    /// The base result is discarded and false is returned. Visible is set after the base call, so
    /// it ends true whatever the base did with it.
    /// </summary>
    public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualization, IGlobalContext GlobalContext) {
      bool _Result = false;
      base.Initialize(visualization, GlobalContext);
      Visible = true;
      return _Result;
    }
    
    /// <summary>
    /// Hands Data and its PaintBuffer to the chart math helper held in Data.GlobalData. Data,
    /// GlobalData and ChartMath must all be non-null. The result is always false.
    /// </summary>
    public virtual bool PreparePaint(IGlobalContext GlobalContext) {
      bool _Result = false;
      Data.GlobalData.ChartMath.Prepare(Data, Data.PaintBuffer, GlobalContext);
      return _Result;
    }
    
    /// <summary>
    /// Empty, so bSpecial has no effect.
    /// </summary>
    public virtual void Refresh(bool bSpecial, IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// PrepareClient runs before base.Update, so the update works on prepared client data for this
    /// element.
    /// </summary>
    public virtual void UpdateValues(IGlobalContext GlobalContext) {
      __GlobalContext _GlobalContext = (__GlobalContext) GlobalContext;
      _GlobalContext.Visuelembase.PrepareClient(Data, GlobalContext);
      base.Update(GlobalContext);
      // The write happens only when ValueVariable is not NullObject. Motion.Position is cast to
      // float and written at index 0 into Data.
      if ((object) ValueVariable != _GlobalContext.Visuelembase.Constants2.NullObject) {
        ValueVariable.WriteValue((float) Motion.Position, Data, 0, GlobalContext);
      }
    }
    
    /// <summary>
    /// Empty, so nothing is stored on commit.
    /// </summary>
    public virtual void Commit(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Always 0, whatever the element's state.
    /// </summary>
    public virtual short GetPaintState(IGlobalContext GlobalContext) {
      short _Result = 0;
      _Result = 0;
      return _Result;
    }
    
    public override long Paint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState parentState, long offsetX, long offsetY, short[] clip, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC parent, short layer, short options, short flags, IGlobalContext GlobalContext) {
      __GlobalContext _GlobalContext = (__GlobalContext) GlobalContext;
      long _Result = 0;
      // The layer goes onto the element's own Data, not the client argument, and it is set
      // before PrepareClient and the base paint so both see the current layer.
      Data.InputData.Paint.Layer = layer;
      _GlobalContext.Visuelembase.PrepareClient(Data, GlobalContext);
      // The mask keeps only the low 32 bits of the base result, so -1 becomes 4294967295 and
      // 4294967296 becomes 0. The result is never negative.
      _Result = base.Paint(client, state, parentState, offsetX, offsetY, clip, parent, layer, options, flags, GlobalContext) & 4294967295L;
      return _Result;
    }
  }
  
}
}
}
