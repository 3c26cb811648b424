namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  /// <summary>
  /// Holds a reference to an EditorState and a Stamp. Every check and update method here returns
  /// false without reading either field.
  /// </summary>
  public class TextEditorElement2 {
    public EditorState ElementRef;
    
    public long Stamp;
    
    /// <summary>
    /// The cast throws InvalidCastException unless the context is a __GlobalContext, so a foreign
    /// IGlobalContext fails at construction.
    /// </summary>
    public TextEditorElement2(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ElementRef = null;
      Stamp = ((long)(0));
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      // The copy is built through the constructor, so it is reset first and then overwritten by
      // __MOVE.
      TextEditorElement2 __et0 = new TextEditorElement2(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    /// <summary>
    /// ElementRef is copied by reference, so the copy and the source share one EditorState.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextEditorElement2 __cp0 = ((TextEditorElement2)(obj));
      ElementRef = __cp0.ElementRef;
      Stamp = __cp0.Stamp;
    }
    
    /// <summary>
    /// The two flags are not read. Every call restores the defaults from __init and returns false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual bool CheckInput(ITextEditorState editorState, IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    /// <summary>
    /// Replaces the reference without releasing the previous element.
    /// </summary>
    public virtual void SetElement(EditorState element, IGlobalContext GlobalContext) {
      this.ElementRef = element;
    }
    
    public virtual bool TryUpdate(bool force, IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
  }
  
  /// <summary>
  /// Default font for the editor. A reset always restores the name "Courier New" and size 12.
  /// </summary>
  public class TextFontSettings {
    public __IecString FontName;
    
    public short FontSize;
    
    public TextFontSettings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      FontName = new __IecString("Courier New");
      FontSize = ((short)(12));
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextFontSettings __et0 = new TextFontSettings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextFontSettings __cp0 = ((TextFontSettings)(obj));
      // The name is moved into the existing string object, so the target keeps its own instance. A
      // null FontName on the target throws here.
      FontName.__MOVE(__cp0.FontName);
      FontSize = __cp0.FontSize;
    }
    
    /// <summary>
    /// The order matters. Each term is added and then the running sum is rotated right by 3 within
    /// 32 bits, so swapping the two fields changes the result. For the size term with FontSize 12:
    /// ror(12, 2, 32) = 3.
    /// </summary>
    public virtual long __checksum() {
      long __et0 = ((long)(0));
      __et0 = (__et0 + __Rotate.ror(this.FontName.__checksum(), 2, 32));
      // This assigns the rotated value to __et0. The nested assignment has no further effect.
      __et0 = (__et0 = __Rotate.ror(((long)(__et0)), 3, 32));
      __et0 = (__et0 + __Rotate.ror(((long)(this.FontSize)), 2, 32));
      __et0 = (__et0 = __Rotate.ror(((long)(__et0)), 3, 32));
      return __et0;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
  }
  
  /// <summary>
  /// Groups every controller binding of one editor. The five sub-binding objects always exist after
  /// a reset, but the two flags start unbound.
  /// </summary>
  public class TextEditorBindings {
    
    public EditFlagsBindings FlagBindings;
    
    public TextBindings TextBinding;
    
    public NumericBindings NumericBinding;
    
    public EventBindings EventBinding;
    
    public ErrorBindings ErrorHandling;
    
    public BoolVariable PrimaryFlag;
    
    public BoolVariable SecondaryFlag;
    
    public TextEditorBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      FlagBindings = new EditFlagsBindings(GlobalContext);
      TextBinding = new TextBindings(GlobalContext);
      NumericBinding = new NumericBindings(GlobalContext);
      EventBinding = new EventBindings(GlobalContext);
      ErrorHandling = new ErrorBindings(GlobalContext);
      PrimaryFlag = null;
      SecondaryFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextEditorBindings __et0 = new TextEditorBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    /// <summary>
    /// The sub-binding objects are deep-copied, so the copy gets its own containers. The variables
    /// inside them and the two flags are still shared references.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextEditorBindings __cp0 = ((TextEditorBindings)(obj));
      // This throws NullReferenceException if the source has a null sub-binding, which can only
      // happen if it was cleared after its reset.
      FlagBindings = ((EditFlagsBindings)(__cp0.FlagBindings.__getDeepCopy(GlobalContext)));
      TextBinding = ((TextBindings)(__cp0.TextBinding.__getDeepCopy(GlobalContext)));
      NumericBinding = ((NumericBindings)(__cp0.NumericBinding.__getDeepCopy(GlobalContext)));
      EventBinding = ((EventBindings)(__cp0.EventBinding.__getDeepCopy(GlobalContext)));
      ErrorHandling = ((ErrorBindings)(__cp0.ErrorHandling.__getDeepCopy(GlobalContext)));
      PrimaryFlag = __cp0.PrimaryFlag;
      SecondaryFlag = __cp0.SecondaryFlag;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
  }
  
  /// <summary>
  /// Binds the editor text and its enabled, visible, active and locked flags. Every getter returns
  /// false or empty text while its binding equals E.yd.
  /// </summary>
  public class EditFlagsBindings {
    public ClientData2 ClientData;
    
    public OnlineVariableBinding TextValue;
    
    public BoolVariable EnabledFlag;
    
    public BoolVariable VisibleFlag;
    
    public BoolVariable ActiveFlag;
    
    public BoolVariable LockedFlag;
    
    public EditFlagsBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ClientData = null;
      TextValue = null;
      EnabledFlag = null;
      VisibleFlag = null;
      ActiveFlag = null;
      LockedFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      EditFlagsBindings __et0 = new EditFlagsBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    /// <summary>
    /// Copies references only, so both objects keep writing to the same controller variables and
    /// ClientData.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      EditFlagsBindings __cp0 = ((EditFlagsBindings)(obj));
      ClientData = __cp0.ClientData;
      TextValue = __cp0.TextValue;
      EnabledFlag = __cp0.EnabledFlag;
      VisibleFlag = __cp0.VisibleFlag;
      ActiveFlag = __cp0.ActiveFlag;
      LockedFlag = __cp0.LockedFlag;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// The flag is read only when it differs from E.yd. Otherwise the element counts as not
    /// visible.
    /// </summary>
    public virtual bool IsVisible(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.VisibleFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = VisibleFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool IsActive(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.ActiveFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = ActiveFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// An unbound lock flag reads as not locked.
    /// </summary>
    public virtual bool IsLocked(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.LockedFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = LockedFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// An unbound enable flag reads as disabled, so the editor needs a bound flag to accept input.
    /// </summary>
    public virtual bool IsEnabled(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.EnabledFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = EnabledFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
      bool Result = false;
      this.ClientData = clientData;
      return Result;
    }
    
    /// <summary>
    /// Writes false through bvl with ClientData and the constant 8. ClientData must be set first
    /// via SetClientData, otherwise the current field value is passed. The return value is always
    /// false.
    /// </summary>
    public virtual bool Activate(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.ActiveFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        ActiveFlag.ApplyValue(false, this.ClientData, 8, GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// The result is an empty 255-character string when no text variable is bound. Longer
    /// controller text is handled by __IecString.__MOVE.
    /// </summary>
    public virtual __IecString GetText(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      __IecString Result = new __IecString(255);
      if ((this.TextValue != __cp0.Visuelembase.Constants2.NullObject)) {
        Result.__MOVE(TextValue.GetValue(GlobalContext));
      }
      return Result;
    }
  }
  
  /// <summary>
  /// A second text binding with ready and enabled flags. Unbound flags read as false.
  /// </summary>
  public class TextBindings {
    public OnlineVariableBinding TextValue;
    
    public BoolVariable ReadyFlag;
    
    public BoolVariable EnabledFlag;
    
    public TextBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextValue = null;
      ReadyFlag = null;
      EnabledFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextBindings __et0 = new TextBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextBindings __cp0 = ((TextBindings)(obj));
      TextValue = __cp0.TextValue;
      ReadyFlag = __cp0.ReadyFlag;
      EnabledFlag = __cp0.EnabledFlag;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual bool IsEnabled(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.EnabledFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = EnabledFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool IsReady(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.ReadyFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = ReadyFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// Unlike EditFlagsBindings.GetText, this creates the string with the default __IecString
    /// constructor, so its capacity is whatever that default is.
    /// </summary>
    public virtual __IecString GetText(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      __IecString Result = new __IecString();
      if ((this.TextValue != __cp0.Visuelembase.Constants2.NullObject)) {
        Result.__MOVE(TextValue.GetValue(GlobalContext));
      }
      return Result;
    }
  }
  
  /// <summary>
  /// Numeric bindings. Every write passes the stored ClientData and the constant 5, so
  /// SetClientData must be called before writing.
  /// </summary>
  public class NumericBindings {
    public ClientData2 ClientData;
    
    public OnlineVariableValue RealValue;
    
    public OnlineVariableValue IntValue;
    
    public OnlineVariableValue LongValue;
    
    public BoolVariable BoolFlag;
    
    public NumericBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ClientData = null;
      RealValue = null;
      IntValue = null;
      LongValue = null;
      BoolFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      NumericBindings __et0 = new NumericBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      NumericBindings __cp0 = ((NumericBindings)(obj));
      ClientData = __cp0.ClientData;
      RealValue = __cp0.RealValue;
      IntValue = __cp0.IntValue;
      LongValue = __cp0.LongValue;
      BoolFlag = __cp0.BoolFlag;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// The int argument is converted to float before it is written to the real variable.
    /// </summary>
    public virtual void SetReal(int value, IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      if ((this.RealValue != __cp0.Visuelembase.Constants2.NullObject)) {
        RealValue.WriteValue(((float)(value)), this.ClientData, 5, GlobalContext);
      }
    }
    
    public virtual void SetInt(short value, IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      if ((this.IntValue != __cp0.Visuelembase.Constants2.NullObject)) {
        IntValue.WriteValue(value, this.ClientData, 5, GlobalContext);
      }
    }
    
    /// <summary>
    /// The bound value goes through a float and REAL_TO_INT, so a stored fractional value comes
    /// back as a whole short. The result is 0 when unbound.
    /// </summary>
    public virtual short GetInt(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      short Result = 0;
      if ((__cp0.Visuelembase.Constants2.NullObject != this.IntValue)) {
        Result = __ConversionFunctions.REAL_TO_INT(((float)(IntValue.GetValue(GlobalContext))));
      }
      return Result;
    }
    
    public virtual void SetLong(long value, IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      if ((this.LongValue != __cp0.Visuelembase.Constants2.NullObject)) {
        LongValue.WriteValue(value, this.ClientData, 5, GlobalContext);
      }
    }
    
    public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
      bool Result = false;
      this.ClientData = clientData;
      return Result;
    }
    
    /// <summary>
    /// The value is converted with REAL_TO_DINT to an int. The result is 0 when no real variable is
    /// bound.
    /// </summary>
    public virtual int GetReal(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      int Result = 0;
      if ((__cp0.Visuelembase.Constants2.NullObject != this.RealValue)) {
        Result = __ConversionFunctions.REAL_TO_DINT(((float)(RealValue.GetValue(GlobalContext))));
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the flag only when BoolFlag, RealValue and IntValue are all bound. If any of the
    /// three is unbound, the result is false.
    /// </summary>
    public virtual bool GetFlag(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((((__cp0.Visuelembase.Constants2.NullObject != this.BoolFlag) 
            && (__cp0.Visuelembase.Constants2.NullObject != this.RealValue)) 
            && (__cp0.Visuelembase.Constants2.NullObject != this.IntValue))) {
        Result = BoolFlag.GetValue(GlobalContext);
      }
      return Result;
    }
  }
  
  /// <summary>
  /// Holds seven value bindings and a flag. Apart from SetClientData, every method here leaves
  /// state unchanged: the setters do nothing, and GetCount and HasItems always return 0 and false.
  /// </summary>
  public class EventBindings {
    
    public ClientData2 ClientData;
    
    public OnlineVariableValue FirstValue;
    
    public OnlineVariableValue SecondValue;
    
    public OnlineVariableValue ThirdValue;
    
    public OnlineVariableValue FourthValue;
    
    public OnlineVariableValue FifthValue;
    
    public OnlineVariableValue SixthValue;
    
    public OnlineVariableValue SeventhValue;
    
    public BoolVariable Flag;
    
    public EventBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ClientData = null;
      FirstValue = null;
      SecondValue = null;
      ThirdValue = null;
      FourthValue = null;
      FifthValue = null;
      SixthValue = null;
      SeventhValue = null;
      Flag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      EventBindings __et0 = new EventBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      EventBindings __cp0 = ((EventBindings)(obj));
      ClientData = __cp0.ClientData;
      FirstValue = __cp0.FirstValue;
      SecondValue = __cp0.SecondValue;
      ThirdValue = __cp0.ThirdValue;
      FourthValue = __cp0.FourthValue;
      FifthValue = __cp0.FifthValue;
      SixthValue = __cp0.SixthValue;
      SeventhValue = __cp0.SeventhValue;
      Flag = __cp0.Flag;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void SetIndex(int column, IGlobalContext GlobalContext) {
    }
    
    public virtual void SetOffset(int row, IGlobalContext GlobalContext) {
    }
    
    public virtual void SetTimestamp(long pixelY, IGlobalContext GlobalContext) {
    }
    
    public virtual int GetCount(IGlobalContext GlobalContext) {
      int Result = 0;
      return Result;
    }
    
    public virtual bool HasItems(IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    public virtual void SetCount(int column, IGlobalContext GlobalContext) {
    }
    
    public virtual void SetStamp(long pixelY, IGlobalContext GlobalContext) {
    }
    
    public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
      bool Result = false;
      this.ClientData = clientData;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual void SetMode(int row, IGlobalContext GlobalContext) {
    }
  }
  
  /// <summary>
  /// Writes the editor error code to a controller variable.
  /// </summary>
  public class ErrorBindings {
    public OnlineVariableValue ValueRef;
    
    public ErrorBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ValueRef = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ErrorBindings __et0 = new ErrorBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      ErrorBindings __cp0 = ((ErrorBindings)(obj));
      ValueRef = __cp0.ValueRef;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Uses the clientData argument, not a stored field, and the constant 5. Nothing is written
    /// when ValueRef equals E.yd.
    /// </summary>
    public virtual void SetValue(short errorCode, ClientData2 clientData, IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      if ((this.ValueRef != __cp0.Visuelembase.Constants2.NullObject)) {
        ValueRef.WriteValue(errorCode, clientData, 5, GlobalContext);
      }
    }
  }
  
  /// <summary>
  /// Mode codes as constants. Idle is 0, so a zeroed short reads as Idle.
  /// </summary>
  public class EditModes {
    public EditModes() {
    }
    
    public const short Idle = 0;
    
    public const short Busy = 1;
  }
  
  /// <summary>
  /// A reset sets Step to 1 and Index to 0.
  /// </summary>
  public class CursorState {
    public short Step;
    
    public short Index;
    
    public CursorState(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Step = ((short)(1));
      Index = ((short)(0));
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      CursorState __et0 = new CursorState(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      CursorState __cp0 = ((CursorState)(obj));
      Step = __cp0.Step;
      Index = __cp0.Index;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
  }
  
  /// <summary>
  /// The offsets reset to 0 and Child to null. The read methods always report empty with no more
  /// data.
  /// </summary>
  public class TextRange {
    public long StartOffset;
    
    public long EndOffset;
    
    public TextMatcher Child;
    
    public TextRange(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      StartOffset = ((long)(0));
      EndOffset = ((long)(0));
      Child = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextRange __et0 = new TextRange(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextRange __cp0 = ((TextRange)(obj));
      StartOffset = __cp0.StartOffset;
      EndOffset = __cp0.EndOffset;
      Child = __cp0.Child;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual bool IsEmpty(IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    /// <summary>
    /// Returns 0 unless Child differs from E.yd, in which case it returns Child's GetState value.
    /// </summary>
    public virtual short GetDepth(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      short Result = 0;
      short depth = 0;
      depth = 0;
      if ((Child != __cp0.Visuelembase.Constants2.NullObject)) {
        depth = Child.GetState(GlobalContext);
      }
      Result = depth;
      return Result;
    }
    
    public virtual short GetLength(bool flag, IGlobalContext GlobalContext) {
      short Result = 0;
      return Result;
    }
    
    public virtual void Flush(IGlobalContext GlobalContext) {
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual bool HasNext(IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    /// <summary>
    /// Always sets more.value to false and returns null, so callers must handle a null array. The
    /// length argument is left unchanged.
    /// </summary>
    public virtual char[] ReadChars(ShortWrapper length, BoolWrapper more, IGlobalContext GlobalContext) {
      char[] Result = null;
      more.value = false;
      return Result;
    }
    
    public virtual void Initialize(TextBuffer buffer, TextMatcher matcher, IGlobalContext GlobalContext) {
    }
  }
  
  public class ViewModes {
    public ViewModes() {
    }
    
    public const short First = 0;
    
    public const short Second = 1;
    
    public const short Third = 2;
    
    public const short Fourth = 3;
    
    public const short Fifth = 4;
  }
  
  /// <summary>
  /// The state codes are set only in the constructor. __Init does not restore them, so fields
  /// changed after construction stay changed.
  /// </summary>
  public class StateTable {
    public short StateIdle;
    
    public short StateStart;
    
    public short StateRun;
    
    public short StatePause;
    
    public short StateStop;
    
    public short StateDone;
    
    public short StateError;
    
    public short StateAbort;
    
    public short StateWait;
    
    public short StateResume;
    
    public short StateReady;
    
    public short StateLoad;
    
    public short StateSave;
    
    public short StateClose;
    
    public short StateReset;
    
    public short CodeA;
    
    public short CodeB;
    
    public short CodeC;
    
    public short CodeD;
    
    public short CodeE;
    
    public short CodeF;
    
    public short CodeG;
    
    public short CodeH;
    
    public short CodeI;
    
    public short CodeJ;
    
    public short CodeK;
    
    public short CodeL;
    
    public short CodeM;
    
    public short CodeN;
    
    public short CodeO;
    
    public short CodeP;
    
    public short CodeQ;
    
    public StateTable(IGlobalContext GlobalContext) {
      // The codes are not contiguous: 8 and 9 are skipped, and the Code groups start at 100, 110,
      // 120 and 130. Compare against the fields, not against ranges.
      this.StateIdle = ((short)(0));
      this.StateStart = ((short)(1));
      this.StateRun = ((short)(2));
      this.StatePause = ((short)(3));
      this.StateStop = ((short)(4));
      this.StateDone = ((short)(5));
      this.StateError = ((short)(6));
      this.StateAbort = ((short)(7));
      this.StateWait = ((short)(10));
      this.StateResume = ((short)(11));
      this.StateReady = ((short)(12));
      this.StateLoad = ((short)(13));
      this.StateSave = ((short)(14));
      this.StateClose = ((short)(15));
      this.StateReset = ((short)(16));
      this.CodeA = ((short)(100));
      this.CodeB = ((short)(101));
      this.CodeC = ((short)(102));
      this.CodeD = ((short)(103));
      this.CodeE = ((short)(104));
      this.CodeF = ((short)(105));
      this.CodeG = ((short)(106));
      this.CodeH = ((short)(110));
      this.CodeI = ((short)(111));
      this.CodeJ = ((short)(120));
      this.CodeK = ((short)(121));
      this.CodeL = ((short)(122));
      this.CodeM = ((short)(123));
      this.CodeN = ((short)(130));
      this.CodeO = ((short)(131));
      this.CodeP = ((short)(132));
      this.CodeQ = ((short)(133));
    }
    
    public void __Init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
    }
  }
}
