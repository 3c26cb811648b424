using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  /// <summary>
  /// The scroll bar element (the factory's visufbelemscrollbar, WinControlElement2, derives from
  /// it; the list, table, combo box, text editor and alarm table hold their scroll bars as it).
  /// Its fields follow the base element's in the order that WinControlElement's and
  /// WinControlElement2's copies list them.
  /// </summary>
  public class ElementBase2 : StatefulVisualElement
  {
    #region Interface variables
    public ElementFlags2 PreviousFlags;
    // The fields marked (*) stand only in the copies (WinControlElement2, WinControlElement), which
    // assign them and no more; their types are this build's own.
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Parent; // (*)
    public FilledColorScheme ColorScheme;
    public int Index;
    public DragHandler Dragging;
    public ScaleState Motion; // (*) WinControlElement2.UpdateValues writes its Position back
    public short MotionMode; // (*)
    public float MotionStart;
    public float MotionEnd;
    public bool MotionActive; // (*)
    public bool MotionEnabled; // (*)
    public short MotionCount; // (*)
    public ChildSlots Slots1;
    public ChildSlots Slots2;
    public ChildSlots Slots3;
    public ChildSlots Slots4;
    public ChildSlots Slots5;
    public bool Selected; // (*)
    public bool Hovered; // (*)
    public ChildSlots Slots6;
    public bool IsPressed; // (*)
    public bool IsToggled; // (*)
    public bool IsHidden; // (*)
    public bool IsDisabled; // (*)
    public bool HasFocus; // (*)
    public bool HasFrame; // (*)
    public bool HasShadow; // (*)
    public bool IsDirty; // (*) SetModified sets it, Update clears it
    public bool IsMoved; // (*)
    public bool IsResized; // (*)
    public bool IsSelectable; // (*)
    public bool IsTransparent; // (*)
    public bool IsClipped; // (*)
    public ValueRecord2 Record;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] Points; // (*)
    public short PointCount; // (*)
    public short PointIndex; // (*)
    public ChildSlots Slots7;
    public short Rotation; // (*)
    public float Scale; // (*)
    public short Angle; // (*)
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Pivot; // (*)
    public bool Visible;
    public OnlineVariableValue ValueVariable;
    public OnlineVariableValue MinVariable;
    public OnlineVariableValue MaxVariable;
    public float MinValue;
    public float MaxValue;
    public OnlineVariableValue ScaleVariable;
    public bool Inverted;
    public ShapePoint Position;
    public ElementCounters Counters;
    public ColorMasks Masks;
    public char[] Text;
    public char[] Tooltip;
    public ElementTexts Texts;
    public TextStyle TextFormat;
    public TextVariableElement TextVariable;
    public DynamicTexts DynamicText;
    public RecordSlot ColorSlot;
    public FlaggedValue Highlight;
    public DualElement StateElement;
    public ChildSlots Bounds;
    public TextStyle DefaultTextFormat;
    public ElementTexts Captions;
    public bool IsInitialized; // (*)
    public TimeValues Times;
    public ElementLook Look;
    public long Value; // (*) the DWORD of the copies' last slot
    // The bar's own state; no line of the tree names these (see SetScrollRange).
    public long ScrollTotal;
    public long ScrollPage;
    #endregion
    
    #region General
    /// <summary>
    /// The records that the copies duplicate are created anew; the variable helpers, the text
    /// helpers and the texts stay null until the element's setters create them (the copies share
    /// them, and WinControlElement2 writes its value only where one was created).
    /// </summary>
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      
      this.PreviousFlags = new ElementFlags2(GlobalContext);
      this.Parent = null;
      this.ColorScheme = new FilledColorScheme(GlobalContext);
      this.Index = (int)0;
      this.Dragging = new DragHandler(GlobalContext);
      this.Motion = new ScaleState(GlobalContext);
      this.MotionMode = (short)0;
      this.MotionStart = (float)0;
      this.MotionEnd = (float)0;
      this.MotionActive = (bool)false;
      this.MotionEnabled = (bool)false;
      this.MotionCount = (short)0;
      this.Slots1 = new ChildSlots(GlobalContext);
      this.Slots2 = new ChildSlots(GlobalContext);
      this.Slots3 = new ChildSlots(GlobalContext);
      this.Slots4 = new ChildSlots(GlobalContext);
      this.Slots5 = new ChildSlots(GlobalContext);
      this.Selected = (bool)false;
      this.Hovered = (bool)false;
      this.Slots6 = new ChildSlots(GlobalContext);
      this.IsPressed = (bool)false;
      this.IsToggled = (bool)false;
      this.IsHidden = (bool)false;
      this.IsDisabled = (bool)false;
      this.HasFocus = (bool)false;
      this.HasFrame = (bool)false;
      this.HasShadow = (bool)false;
      this.IsDirty = (bool)false;
      this.IsMoved = (bool)false;
      this.IsResized = (bool)false;
      this.IsSelectable = (bool)false;
      this.IsTransparent = (bool)false;
      this.IsClipped = (bool)false;
      this.Record = new ValueRecord2(GlobalContext);
      this.Points = __Predefined.__ArrayCopy.__CREATE_0(new int[] { 0 }, GlobalContext);
      this.PointCount = (short)0;
      this.PointIndex = (short)0;
      this.Slots7 = new ChildSlots(GlobalContext);
      this.Rotation = (short)0;
      this.Scale = (float)0;
      this.Angle = (short)0;
      this.Pivot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      this.Visible = (bool)false;
      this.ValueVariable = (OnlineVariableValue)__globalContext.Visuelembase.Constants2.NullObject;
      this.MinVariable = (OnlineVariableValue)__globalContext.Visuelembase.Constants2.NullObject;
      this.MaxVariable = (OnlineVariableValue)__globalContext.Visuelembase.Constants2.NullObject;
      this.MinValue = (float)0;
      this.MaxValue = (float)0;
      this.ScaleVariable = (OnlineVariableValue)__globalContext.Visuelembase.Constants2.NullObject;
      this.Inverted = (bool)false;
      this.Position = new ShapePoint(GlobalContext);
      this.Counters = new ElementCounters(GlobalContext);
      this.Masks = new ColorMasks(GlobalContext);
      this.Texts = new ElementTexts(GlobalContext);
      this.Bounds = new ChildSlots(GlobalContext);
      this.DefaultTextFormat = new TextStyle(GlobalContext);
      this.Captions = new ElementTexts(GlobalContext);
      this.IsInitialized = (bool)false;
      this.Times = new TimeValues(GlobalContext);
      this.Look = new ElementLook(GlobalContext);
      this.Value = (long)0;
      this.ScrollTotal = (long)0;
      this.ScrollPage = (long)0;
      // The drag helper works on a state record that its own __init leaves null.
      this.Dragging.State = new DragState(GlobalContext);
      #pragma warning restore 219
      
    }
    
    public ElementBase2(IGlobalContext GlobalContext) : 
        base(GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Activate(false, false, GlobalContext);
    }
    
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    { // Type-safe version
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      ElementBase2 __deepCopy = new ElementBase2(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }

    
    #pragma warning restore 219
    #endregion
    
    #region ClassMethod
    public override void __MOVE(object obj, IGlobalContext GlobalContext)            
    { // Type-safe version
      ElementBase2 __item=(ElementBase2)obj;
      this.Data = __item.Data;
      this.Visualisation = __item.Visualisation;
      this.Owner = __item.Owner;
      this.Toggle = (ElementFlags2)__item.Toggle.__getDeepCopy(GlobalContext);
      this.PreviousFlags = (ElementFlags2)__item.PreviousFlags.__getDeepCopy(GlobalContext);
      this.Parent = __item.Parent;
      this.ColorScheme = (FilledColorScheme)__item.ColorScheme.__getDeepCopy(GlobalContext);
      this.Index = __item.Index;
      this.Dragging = (DragHandler)__item.Dragging.__getDeepCopy(GlobalContext);
      this.Motion = __item.Motion;
      this.MotionMode = __item.MotionMode;
      this.MotionStart = __item.MotionStart;
      this.MotionEnd = __item.MotionEnd;
      this.MotionActive = __item.MotionActive;
      this.MotionEnabled = __item.MotionEnabled;
      this.MotionCount = __item.MotionCount;
      this.Slots1 = (ChildSlots)__item.Slots1.__getDeepCopy(GlobalContext);
      this.Slots2 = (ChildSlots)__item.Slots2.__getDeepCopy(GlobalContext);
      this.Slots3 = (ChildSlots)__item.Slots3.__getDeepCopy(GlobalContext);
      this.Slots4 = (ChildSlots)__item.Slots4.__getDeepCopy(GlobalContext);
      this.Slots5 = (ChildSlots)__item.Slots5.__getDeepCopy(GlobalContext);
      this.Selected = __item.Selected;
      this.Hovered = __item.Hovered;
      this.Slots6 = (ChildSlots)__item.Slots6.__getDeepCopy(GlobalContext);
      this.IsPressed = __item.IsPressed;
      this.IsToggled = __item.IsToggled;
      this.IsHidden = __item.IsHidden;
      this.IsDisabled = __item.IsDisabled;
      this.HasFocus = __item.HasFocus;
      this.HasFrame = __item.HasFrame;
      this.HasShadow = __item.HasShadow;
      this.IsDirty = __item.IsDirty;
      this.IsMoved = __item.IsMoved;
      this.IsResized = __item.IsResized;
      this.IsSelectable = __item.IsSelectable;
      this.IsTransparent = __item.IsTransparent;
      this.IsClipped = __item.IsClipped;
      this.Record = (ValueRecord2)__item.Record.__getDeepCopy(GlobalContext);
      __Predefined.__ArrayCopy.__MOVE(__item.Points, this.Points, GlobalContext);
      this.PointCount = __item.PointCount;
      this.PointIndex = __item.PointIndex;
      this.Slots7 = (ChildSlots)__item.Slots7.__getDeepCopy(GlobalContext);
      this.Rotation = __item.Rotation;
      this.Scale = __item.Scale;
      this.Angle = __item.Angle;
      this.Pivot = __item.Pivot;
      this.Visible = __item.Visible;
      this.ValueVariable = __item.ValueVariable;
      this.MinVariable = __item.MinVariable;
      this.MaxVariable = __item.MaxVariable;
      this.MinValue = __item.MinValue;
      this.MaxValue = __item.MaxValue;
      this.ScaleVariable = __item.ScaleVariable;
      this.Inverted = __item.Inverted;
      this.Position = (ShapePoint)__item.Position.__getDeepCopy(GlobalContext);
      this.Counters = (ElementCounters)__item.Counters.__getDeepCopy(GlobalContext);
      this.Masks = (ColorMasks)__item.Masks.__getDeepCopy(GlobalContext);
      this.Text = __item.Text;
      this.Tooltip = __item.Tooltip;
      this.Texts = (ElementTexts)__item.Texts.__getDeepCopy(GlobalContext);
      this.TextFormat = __item.TextFormat;
      this.TextVariable = __item.TextVariable;
      this.DynamicText = __item.DynamicText;
      this.ColorSlot = __item.ColorSlot;
      this.Highlight = __item.Highlight;
      this.StateElement = __item.StateElement;
      this.Bounds = (ChildSlots)__item.Bounds.__getDeepCopy(GlobalContext);
      this.DefaultTextFormat = (TextStyle)__item.DefaultTextFormat.__getDeepCopy(GlobalContext);
      this.Captions = (ElementTexts)__item.Captions.__getDeepCopy(GlobalContext);
      this.IsInitialized = __item.IsInitialized;
      this.Times = (TimeValues)__item.Times.__getDeepCopy(GlobalContext);
      this.Look = (ElementLook)__item.Look.__getDeepCopy(GlobalContext);
      this.Value = __item.Value;
      this.ScrollTotal = __item.ScrollTotal;
      this.ScrollPage = __item.ScrollPage;
    }

    #pragma warning restore 219
    #endregion
    
    #region Methods and Properties
    /// <summary>
    /// The counterpart of Activate that the owners call with the same copy-code flag
    /// (WinControlElement overrides it); the scroll bar itself holds nothing to release.
    /// </summary>
    public virtual bool ProcessFlag(bool inCopyCode, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __result;
      #endregion
    }
    
    /// <summary>
    /// Lays the bar out again from its position: Bounds takes the corners of Position (X, Y, Extra1
    /// wide, Extra2 high), as the list's and the text editor's own layout lines do. The owners call it
    /// after they move the bar: the combo box when its list opens the other way, the list for its
    /// content bar, ScrollBarElement.UpdateFromScroll for its slider.
    /// </summary>
    public virtual void UpdateLayout(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      topLeft.X = this.Position.X;
      topLeft.Y = this.Position.Y;
      bottomRight.X = (short)(this.Position.X + this.Position.Extra1);
      bottomRight.Y = (short)(this.Position.Y + this.Position.Extra2);
      __globalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, this.Bounds, GlobalContext);
    }
    
    /// <summary>
    /// Stores the content size and the visible part of it that the thumb shows: the thumb takes
    /// page/total of the track (AlarmScrollBox passes the alarm count and its page step, or the
    /// total and the visible width of the columns in pixels; ScrollListElement.Pages the item heights
    /// and the height available). A total of 0 leaves the thumb size to the page variable.
    /// </summary>
    public virtual void SetScrollRange(long total, long page, IGlobalContext GlobalContext)
    {
      this.ScrollTotal = total & 4294967295;
      this.ScrollPage = page & 4294967295;
      this.IsDirty = true;
    }
    
    /// <summary>
    /// Makes the bar follow its variables (the name that the value bindings carry
    /// for SetForced): with true a press or drag in progress is dropped and the bindings are
    /// forced, so the next Update places the thumb from the bound value. The owners call it after
    /// they bind new variables or client data (AlarmScrollBox.SetTableState,
    /// TextEditorElement.SetClientData, ScrollBarElement.Initialize).
    /// </summary>
    public virtual void SetForced(bool forced, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      if (forced)
      {
        this.Dragging.ResetDragState(GlobalContext);
        this.Dragging.ResetEdgeHits(GlobalContext);
        this.IsDirty = true;
      }
      if ((object)this.ValueVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        this.ValueVariable.SetForced(forced, GlobalContext);
      }
      if ((object)this.ScaleVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        this.ScaleVariable.SetForced(forced, GlobalContext);
      }
    }
    
    /// <summary>
    /// Marks the bar as modified, so that its parts are laid out again from the range and the
    /// value (ColumnsVisualElement calls it SetModified on the line where
    /// ScrollListElement.ChangedCells calls kfm: after moving the bar, before Initialize). The list, the
    /// table, the combo box, the text editor, the alarm table and ScrollBarElement call it with
    /// true during their set-up, and whenever they changed the range, the page size or the offset.
    /// </summary>
    public virtual void SetModified(bool modified, IGlobalContext GlobalContext)
    {
      this.IsDirty = modified;
    }
    
    /// <summary>
    /// The last user action on the bar, the drag helper's state code, which runs
    /// as __EnumValueLookup's VISUENUMSCROLLBARINTERACTION: 1..4 SCROLLED_UP/DOWN (the arrow
    /// buttons of a bar with Counters.Row 1)/LEFT/RIGHT, 5 KNOB_DRAGGED, 6 PAGE_JUMP (a release
    /// after a page step), 7 COMPLETE_JUMP, 0 NONE. Fyi and ScrollBarElement test it for non-zero;
    /// the text editor derives 1, 2 or 6 itself when it is 0.
    /// </summary>
    public virtual short GetScrollBarInteraction(IGlobalContext GlobalContext)
    {
      return this.Dragging.GetStateCode(GlobalContext);
    }
    
    /// <summary>
    /// True while the user holds the bar and pages it (ScrollBarElement.IsActive).
    /// </summary>
    public virtual bool IsPaging(IGlobalContext GlobalContext)
    {
      return this.Dragging.IsActive(GlobalContext);
    }
    
    /// <summary>
    /// Moves the bar to value (ScrollBarElement.SetOffsetFromPosition): clamped to
    /// the range, written to the value variable.
    /// </summary>
    public virtual void MoveToValue(float value, IGlobalContext GlobalContext)
    {
      this.WriteBarValue(value, GlobalContext);
    }
    
    public virtual float GetBarMinimum(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      if ((object)this.MinVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        return this.MinVariable.GetValue(GlobalContext);
      }
      return this.MinValue;
    }
    
    public virtual float GetBarMaximum(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      if ((object)this.MaxVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        return this.MaxVariable.GetValue(GlobalContext);
      }
      return this.MaxValue;
    }
    
    /// <summary>
    /// The bound value; without a value variable the bar stands at its minimum.
    /// </summary>
    public virtual float GetBarValue(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      if ((object)this.ValueVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        return this.ValueVariable.GetValue(GlobalContext);
      }
      return this.GetBarMinimum(GlobalContext);
    }
    
    /// <summary>
    /// The page that one click on the track moves: the page variable (the owners bind their page
    /// sizes as ScaleVariable), else 1.
    /// </summary>
    public virtual float GetBarPage(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      float page = 0f;
      if ((object)this.ScaleVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        page = this.ScaleVariable.GetValue(GlobalContext);
      }
      return page > 0f ? page : 1f;
    }
    
    public virtual void WriteBarValue(float value, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      float minimum = this.GetBarMinimum(GlobalContext);
      float maximum = this.GetBarMaximum(GlobalContext);
      value = System.Math.Min(System.Math.Max(value, minimum), System.Math.Max(minimum, maximum));
      if ((object)this.ValueVariable != __globalContext.Visuelembase.Constants2.NullObject)
      {
        this.ValueVariable.WriteValue(value, this.Data, 0, GlobalContext);
      }
      this.IsDirty = true;
    }
    
    /// <summary>
    /// Lays out the bar's parts inside Bounds along its axis (Counters.Row 1: along Y, as the
    /// owners give their vertical bars and the drag helper reads it): Slots1 and Slots2 the square
    /// start and end buttons, Slots4 the track between them, Slots3 the thumb on it, page/total
    /// of the track long (SetScrollRange, else the page variable over range plus page) and placed
    /// by the value within the range. The drag helper is handed these parts.
    /// </summary>
    public virtual void LayoutParts(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      int topLeft = (int)__globalContext.Visuelembase.Constants2.CornerTopLeft;
      int bottomRight = (int)__globalContext.Visuelembase.Constants2.CornerBottomRight;
      bool alongY = this.Counters.Row == 1;
      int x0 = this.Bounds.Items[topLeft].X;
      int y0 = this.Bounds.Items[topLeft].Y;
      int x1 = this.Bounds.Items[bottomRight].X;
      int y1 = this.Bounds.Items[bottomRight].Y;
      int length = alongY ? y1 - y0 : x1 - x0;
      int thickness = alongY ? x1 - x0 : y1 - y0;
      int button = System.Math.Max(0, System.Math.Min(thickness, length / 3));
      int track = System.Math.Max(0, length - 2 * button);
      float minimum = this.GetBarMinimum(GlobalContext);
      float span = this.GetBarMaximum(GlobalContext) - minimum;
      float page = this.GetBarPage(GlobalContext);
      int thumb = button;
      if (this.ScrollTotal > 0 && this.ScrollPage > 0)
      {
        thumb = (int)(track * System.Math.Min(1.0, (double)this.ScrollPage / this.ScrollTotal));
      }
      else if (span > 0f)
      {
        thumb = (int)(track * page / (span + page));
      }
      thumb = System.Math.Min(track, System.Math.Max(thumb, System.Math.Min(button, track)));
      int offset = 0;
      if (span > 0f)
      {
        offset = (int)((this.GetBarValue(GlobalContext) - minimum) / span * (track - thumb));
        offset = System.Math.Min(track - thumb, System.Math.Max(0, offset));
      }
      this.SetBarPart(this.Slots1, alongY, x0, y0, 0, button, thickness, GlobalContext);
      this.SetBarPart(this.Slots2, alongY, x0, y0, length - button, button, thickness, GlobalContext);
      this.SetBarPart(this.Slots4, alongY, x0, y0, button, track, thickness, GlobalContext);
      this.SetBarPart(this.Slots3, alongY, x0, y0, button + offset, thumb, thickness, GlobalContext);
      this.Dragging.Initialize(this.Counters, this.Slots4, this.Slots1, this.Slots2, this.Slots1, this.Slots2, false, GlobalContext);
      this.Dragging.Update(1f, GlobalContext);
    }
    
    public virtual void SetBarPart(ChildSlots part, bool alongY, int x0, int y0, int start, int size, int thickness, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      topLeft.X = (short)(alongY ? x0 : x0 + start);
      topLeft.Y = (short)(alongY ? y0 + start : y0);
      bottomRight.X = (short)(alongY ? x0 + thickness : x0 + start + size);
      bottomRight.Y = (short)(alongY ? y0 + start + size : y0 + thickness);
      __globalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, part, GlobalContext);
    }
    
    /// <summary>
    /// Takes Bounds from Position (the stand-alone bar's SetValuesGeneric and the text editor write
    /// only Position before they call Update, as PositionedVisualElement.Update recalculates its
    /// Bounds), then lays the thumb out again when SetModified or an input marked the values as
    /// changed; true then.
    /// </summary>
    public override bool Update(IGlobalContext GlobalContext)
    {
      this.UpdateLayout(GlobalContext);
      bool __result = base.Update(GlobalContext);
      if (this.IsDirty)
      {
        this.LayoutParts(GlobalContext);
        this.IsDirty = false;
        __result = true;
      }
      return __result;
    }
    
    /// <summary>
    /// Feeds mouse events inside the bar (or captured by it) to the drag helper and applies its
    /// state code: an arrow button steps the value by 1, a press on the track beside the thumb by
    /// a page towards the pointer, a thumb drag sets the value from the thumb's place on the track.
    /// </summary>
    public override bool HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent mouseEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent;
      if (!this.Visible || (object)this.Data == __globalContext.Visuelembase.Constants2.NullObject)
      {
        return false;
      }
      this.LayoutParts(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = __globalContext.Visuelembase.GetEventPoint(mouseEvent, GlobalContext);
      bool captured = this.Data.InputData.Palette.IsElementBound(this, mouseEvent, GlobalContext);
      if (!__globalContext.Visuelembase.IsPointInRegion(point, this.Bounds, GlobalContext) && !captured)
      {
        return false;
      }
      float value = this.GetBarValue(GlobalContext);
      this.Dragging.State.Position = point;
      this.Dragging.HandleInput(mouseEvent, this.Slots3, this.Data, this, true, GlobalContext);
      this.Dragging.UpdateStateCode(GlobalContext);
      short code = this.Dragging.GetStateCode(GlobalContext);
      if (mouseEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseDown)
      {
        if (code == 1 || code == 3)
        {
          this.WriteBarValue(value - 1f, GlobalContext);
        }
        else if (code == 2 || code == 4)
        {
          this.WriteBarValue(value + 1f, GlobalContext);
        }
        else if (this.Dragging.State.MovedBackward)
        {
          this.WriteBarValue(value - this.GetBarPage(GlobalContext), GlobalContext);
        }
        else if (this.Dragging.State.MovedForward)
        {
          this.WriteBarValue(value + this.GetBarPage(GlobalContext), GlobalContext);
        }
      }
      else if (mouseEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseMove && code == 5)
      {
        int topLeft = (int)__globalContext.Visuelembase.Constants2.CornerTopLeft;
        int bottomRight = (int)__globalContext.Visuelembase.Constants2.CornerBottomRight;
        bool alongY = this.Counters.Row == 1;
        int trackStart = alongY ? this.Slots4.Items[topLeft].Y : this.Slots4.Items[topLeft].X;
        int trackLength = alongY ? this.Slots4.Items[bottomRight].Y - trackStart : this.Slots4.Items[bottomRight].X - trackStart;
        int thumbLength = alongY ? this.Slots3.Items[bottomRight].Y - this.Slots3.Items[topLeft].Y : this.Slots3.Items[bottomRight].X - this.Slots3.Items[topLeft].X;
        int free = trackLength - thumbLength;
        if (free > 0)
        {
          int thumbStart = (alongY ? point.Y : point.X) - this.Dragging.State.DragOffset - trackStart;
          float minimum = this.GetBarMinimum(GlobalContext);
          this.WriteBarValue(minimum + (float)thumbStart / free * (this.GetBarMaximum(GlobalContext) - minimum), GlobalContext);
        }
      }
      else if (mouseEvent.Source == __globalContext.Cmpvisuhandler.EventKind.MouseUp)
      {
        this.Dragging.ResetEdgeHits(GlobalContext);
        this.Dragging.UpdateStateCode(GlobalContext);
      }
      return true;
    }
    
    /// <summary>
    /// Draws the track in the bar's colour (Masks.ColorMaskHigh, which the owners set from their
    /// back colour or the control colour), then the two buttons and the thumb with the colour set
    /// Times, as SliderElement draws its thumb; a pressed part is drawn pressed.
    /// </summary>
    public override bool Paint(long paintContext, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      bool __result = false;
      if (!this.Visible || (object)this.Data == __globalContext.Visuelembase.Constants2.NullObject)
      {
        return __result;
      }
      this.LayoutParts(GlobalContext);
      FilledColorScheme colors = new FilledColorScheme(GlobalContext);
      ElementLook look = new ElementLook(GlobalContext);
      colors.PrimaryColor = this.Masks.ColorMaskHigh & 4294967295;
      colors.SecondaryColor = this.Masks.ColorMaskHigh & 4294967295;
      this.Data.GlobalData.ChartMath.DrawRegionEdges(this.Bounds, 0, look, colors, true, this.Data, this.Data.PaintBuffer, GlobalContext);
      DragState state = this.Dragging.State;
      bool startPressed = state.IsPressed & (state.HorizontalStartHit | state.VerticalStartHit);
      bool endPressed = state.IsPressed & (state.HorizontalEndHit | state.VerticalEndHit);
      bool horizontal = this.Counters.Row == 0;
      __globalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(this.Slots1, startPressed, horizontal, false, true, this.Data, this.Times, true, GlobalContext);
      __globalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(this.Slots2, endPressed, horizontal, false, true, this.Data, this.Times, true, GlobalContext);
      __globalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(this.Slots3, state.IsPressed & state.DragActive, horizontal, false, true, this.Data, this.Times, true, GlobalContext);
      __result = true;
      return __result;
    }
    
    /// <summary>
    /// The paint that WinControlElement2.Paint hands on to its base with the client, the states, the offsets,
    /// the clip, the parent, the layer, options and flags: the
    /// element's own paint with the flags as its paint flags, as the host hands them to Paint(long); 1 where it
    /// drew, 0 where it did not.
    /// </summary>
    public virtual long Paint(ClientData2 client, VisualElementState state, VisualElementState parentState, long offsetX, long offsetY, short[] clip, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC parent, short layer, short options, short flags, IGlobalContext GlobalContext)
    {
      return this.Paint((long)(flags & 65535), GlobalContext) ? 1L : 0L;
    }
    
    public virtual bool SetVisible(bool visible, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      this.Visible = visible;
      return __result;
      #endregion
    }
    #endregion
  }
}
