/*
 * Holds the bindings one visual element uses: text and numeric values, alternate text and numeric
 * values, a bool value, alarm data, two colour words, a flashing flag and client data. Every
 * getter and setter first compares its binding with Constants2.NullObject. When they match,
 * getters return an empty string, 0 or false, and setters do nothing. Each write passes the stored
 * ClientData along, so SetClientData should be called before values are written. __MOVE copies
 * references only, so a copy shares its bindings with the source.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
using __Predefined;
using alarmmanager;
using visuelemsalarm;
using visuelembase;
using systimertc;
using alarmmanagerinternalinterfaces;
public  class VariableBinding  {
  public ClientData2 ClientData;
  public long ColorOn;

  public long ColorOff;

  public bool IsFlashing;

  public OnlineVariableBinding TextValue;

  public OnlineVariableValue NumericValue;

  public OnlineVariableBinding AltTextValue;

  public OnlineVariableValue AltNumericValue;

  public BoolVariable BoolValue;

  public AlarmState AlarmData;

  public VariableBinding(IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    Reset(false,false, GlobalContext);
  }

  public virtual void __init( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    this.ClientData = null;
    // Both defaults exceed int.MaxValue (2147483647), which is why these fields are long. Every
    // Reset restores them.
    this.ColorOn = (long)4294967295L;
    this.ColorOff = (long)4278190080L;
    this.IsFlashing = false;
    this.TextValue = null;
    this.NumericValue = null;
    this.AltTextValue = null;
    this.AltNumericValue = null;
    this.BoolValue = null;
    this.AlarmData = null;
  }

  public virtual object __getDeepCopy( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    VariableBinding __deepcopy = new VariableBinding(GlobalContext);__deepcopy.__MOVE(this, GlobalContext);return __deepcopy;}


  public virtual void __MOVE(object obj,  IGlobalContext GlobalContext) {
    VariableBinding source  = (VariableBinding)obj;
    this.ClientData = source.ClientData;
    this.ColorOn = source.ColorOn;
    this.ColorOff = source.ColorOff;
    this.IsFlashing = source.IsFlashing;
    this.TextValue = source.TextValue;
    this.NumericValue = source.NumericValue;
    this.AltTextValue = source.AltTextValue;
    this.AltNumericValue = source.AltNumericValue;
    this.BoolValue = source.BoolValue;
    this.AlarmData = source.AlarmData;  }


  /// <summary>
  /// The flags are ignored: each call clears all bindings, restores the colour defaults and returns
  /// false.
  /// </summary>
  public virtual bool Reset( bool initRetains, bool inCopyCode,  IGlobalContext GlobalContext) {
    __init( GlobalContext);
    bool result = (bool)false;    return result;
  }





  public virtual __IecString GetTextValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    __IecString result = new __IecString();
    if (!(this.TextValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      result.__MOVE(this.TextValue.GetValue( GlobalContext));
    }
    return result;
  }



  public virtual int GetUintValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    int result = 0;
    if (!(this.NumericValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      // The numeric value is narrowed to float, converted with REAL_TO_UINT and masked with
      // 0xFFFF, so the result always lies between 0 and 65535. For example, a converted 70000
      // comes out as 70000 - 65536 = 4464.
      result = (__ConversionFunctions.REAL_TO_UINT((float)this.NumericValue.GetValue( GlobalContext)) & 0xFFFF);
    }
    return result;
  }



  public virtual void SetUintValue(int value,  IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    if (!(this.NumericValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      // The int is widened to float, which is exact only up to 16777216. For example, 16777217 is
      // written as 16777216.
      this.NumericValue.WriteValue((float)value, this.ClientData, (int)10, GlobalContext);
    }
  }

  public virtual void OnUpdate( IGlobalContext GlobalContext) {
  }



  public virtual void SetBoolValue(bool value,  IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    if (!(this.BoolValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      // Unlike the other setters, this one goes through ApplyValue and passes 11 instead of 10.
      this.BoolValue.ApplyValue(value, this.ClientData, (int)11, GlobalContext);
    }
  }



  /// <summary>
  /// HasAltText, HasTextValue, HasNumericValue and HasAltNumericValue let callers tell a missing
  /// binding from an empty or zero value, which the getters alone cannot do.
  /// </summary>
  public virtual bool HasAltText( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    bool result = false;
    result = !(this.AltTextValue == __gtemp.Visuelembase.Constants2.NullObject);
    return result;
  }



  public virtual void SetAltNumericValue(int value,  IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    if (!(this.AltNumericValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      // Writes to AltNumericValue, the same binding that GetDintValue reads. The float rounding
      // described for SetUintValue applies here as well.
      this.AltNumericValue.WriteValue((float)value, this.ClientData, (int)10, GlobalContext);
    }
  }





  public virtual __IecString GetAltTextValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    __IecString result = new __IecString();
    if (!(this.AltTextValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      result.__MOVE(this.AltTextValue.GetValue( GlobalContext));
    }
    return result;
  }

  public virtual void SetTextValue( __IecString value,  IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    // The write works on a fresh copy, so the caller's own string object is never the one that
    // WriteValue receives.
    value = value.__getDeepCopy();
    if (!(this.TextValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      this.TextValue.WriteValue(value, this.ClientData, (int)10, GlobalContext);
    }
  }



  public virtual bool HasTextValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    bool result = false;
    result = !(this.TextValue == __gtemp.Visuelembase.Constants2.NullObject);
    return result;
  }



  public virtual bool HasNumericValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    bool result = false;
    result = !(this.NumericValue == __gtemp.Visuelembase.Constants2.NullObject);
    return result;
  }

  /// <summary>
  /// Only stores the reference that later writes pass along, and always returns false.
  /// </summary>
  public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
    bool result = (bool) false;
    this.ClientData = clientData;
    return result;
  }

  public virtual void SetAltTextValue( __IecString value,  IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    // As in SetTextValue, a copy of the caller's string is written.
    value = value.__getDeepCopy();
    if (!(this.AltTextValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      this.AltTextValue.WriteValue(value, this.ClientData, (int)10, GlobalContext);
    }
  }





  public virtual int GetDintValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    int result = 0;
    if (!(this.AltNumericValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      // Reads AltNumericValue rather than NumericValue and converts it with REAL_TO_DINT. Unlike
      // GetUintValue, the signed result is not masked.
      result = __ConversionFunctions.REAL_TO_DINT((float)this.AltNumericValue.GetValue( GlobalContext));
    }
    return result;
  }





  public virtual bool HasAltNumericValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    bool result = false;
    result = !(this.AltNumericValue == __gtemp.Visuelembase.Constants2.NullObject);
    return result;
  }





  public virtual bool GetBoolValue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    bool result = false;
    if (!(this.BoolValue == __gtemp.Visuelembase.Constants2.NullObject)) {
      // A false result cannot tell a missing bool binding from a bound value that is false.
      result = this.BoolValue.GetValue( GlobalContext);
    }
    return result;
  }


}

}
