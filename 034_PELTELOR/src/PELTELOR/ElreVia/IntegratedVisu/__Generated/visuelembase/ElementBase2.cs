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
    public FilledColorScheme ColorScheme;
    public int Index;
    public DragHandler Dragging;
    public float MotionStart;
    public float MotionEnd;
    public ChildSlots Slots1;
    public ChildSlots Slots2;
    public ChildSlots Slots3;
    public ChildSlots Slots4;
    public ChildSlots Slots5;
    public ChildSlots Slots6;
    public ValueRecord2 Record;
    public ChildSlots Slots7;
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
    public TimeValues Times;
    public ElementLook Look;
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
      this.ColorScheme = new FilledColorScheme(GlobalContext);
      this.Index = (int)0;
      this.Dragging = new DragHandler(GlobalContext);
      this.MotionStart = (float)0;
      this.MotionEnd = (float)0;
      this.Slots1 = new ChildSlots(GlobalContext);
      this.Slots2 = new ChildSlots(GlobalContext);
      this.Slots3 = new ChildSlots(GlobalContext);
      this.Slots4 = new ChildSlots(GlobalContext);
      this.Slots5 = new ChildSlots(GlobalContext);
      this.Slots6 = new ChildSlots(GlobalContext);
      this.Record = new ValueRecord2(GlobalContext);
      this.Slots7 = new ChildSlots(GlobalContext);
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
      this.Times = new TimeValues(GlobalContext);
      this.Look = new ElementLook(GlobalContext);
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
      this.ColorScheme = (FilledColorScheme)__item.ColorScheme.__getDeepCopy(GlobalContext);
      this.Index = __item.Index;
      this.Dragging = (DragHandler)__item.Dragging.__getDeepCopy(GlobalContext);
      this.MotionStart = __item.MotionStart;
      this.MotionEnd = __item.MotionEnd;
      this.Slots1 = (ChildSlots)__item.Slots1.__getDeepCopy(GlobalContext);
      this.Slots2 = (ChildSlots)__item.Slots2.__getDeepCopy(GlobalContext);
      this.Slots3 = (ChildSlots)__item.Slots3.__getDeepCopy(GlobalContext);
      this.Slots4 = (ChildSlots)__item.Slots4.__getDeepCopy(GlobalContext);
      this.Slots5 = (ChildSlots)__item.Slots5.__getDeepCopy(GlobalContext);
      this.Slots6 = (ChildSlots)__item.Slots6.__getDeepCopy(GlobalContext);
      this.Record = (ValueRecord2)__item.Record.__getDeepCopy(GlobalContext);
      this.Slots7 = (ChildSlots)__item.Slots7.__getDeepCopy(GlobalContext);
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
      this.Times = (TimeValues)__item.Times.__getDeepCopy(GlobalContext);
      this.Look = (ElementLook)__item.Look.__getDeepCopy(GlobalContext);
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
    /// content bar, ScrollBarElement.UpdateFromScroll for its slider (the callers' old name khi).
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
