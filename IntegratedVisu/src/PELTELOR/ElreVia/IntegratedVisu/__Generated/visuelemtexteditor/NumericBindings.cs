/*
 * Holds one client and four optional online variables, a real, an int, a long and a boolean, and
 * reads or writes them for that client. Setters call WriteValue with ClientData and the fixed
 * argument 5; getters narrow the read value with an IEC conversion function. A variable equal to
 * Constants2.NullObject counts as unbound: setters then do nothing and getters return 0 or false.
 * Writes use whatever client SetClientData last stored.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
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
    
    /// <summary>
    /// __MOVE copies references only, so the copy shares the client and all four variable objects
    /// with this one.
    /// </summary>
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
    
    /// <summary>
    /// Both flags are ignored; the reset clears all five references and always returns false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// The int is cast to float before writing, so magnitudes above 2^24 can round: 16777217 is
    /// written as 16777216.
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
    /// The read value is cast to float and narrowed by REAL_TO_INT; an unbound IntValue gives 0.
    /// </summary>
    public virtual short GetInt(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      short Result = 0;
      if ((__cp0.Visuelembase.Constants2.NullObject != this.IntValue)) {
        Result = __ConversionFunctions.REAL_TO_INT(((float)(IntValue.GetValue(GlobalContext))));
      }
      return Result;
    }
    
    /// <summary>
    /// The long goes to WriteValue unconverted, unlike SetReal, which casts to float first.
    /// </summary>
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
    /// Reads the real variable back as an int through REAL_TO_DINT, matching SetReal, which also
    /// takes an int.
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
    /// BoolFlag is read only when RealValue and IntValue are bound too; if any of the three is
    /// missing the result is false.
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
}
