/*
 * Backs a RawValue with a named online variable, which is registered lazily with the event hub's
 * online manager the first time any accessor needs it. GetValue and SetValue first run
 * EnsureVariableRegistered and then EnsureTypeChecked, which asserts the variable's type once the
 * variable reports good. They pass values only when the variable is good, checked and asserted.
 * Values travel as doubles: reads truncate to long, and writes widen the long to double.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using System;
  using System.Windows.Forms;
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;

  public class OnlineVariableElement : RawValue
  {
    /// <summary>
    /// Starts null after __init and is filled by EnsureVariableRegistered. A copy made by __MOVE
    /// shares the same registered object.
    /// </summary>
    public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable onlineVariable;
    
    /// <summary>
    /// Set once the type check has run on a good variable. It stays unset while the variable is not
    /// good, so the check is retried on later calls.
    /// </summary>
    public bool isTypeChecked;
    
    public bool isTypeAsserted;
    
    public string variableName;
    
    /// <summary>
    /// Together with variableName, this is passed to RegisterVariable, so both must be set before
    /// the first accessor call.
    /// </summary>
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC visualElement;
    
    public OnlineVariableElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    : base(GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.ResetState(false, false, GlobalContext);
    }
    
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.onlineVariable = null;
      this.isTypeChecked = false;
      this.isTypeAsserted = false;
      this.variableName = "";
      this.visualElement = null;
    }
    
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      OnlineVariableElement __deepcopy_value = new OnlineVariableElement(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      OnlineVariableElement __obj = (OnlineVariableElement)obj;
      this.RawBits = __obj.RawBits;
      this.TypeCode = __obj.TypeCode;
      this.onlineVariable = __obj.onlineVariable;
      this.isTypeChecked = __obj.isTypeChecked;
      this.isTypeAsserted = __obj.isTypeAsserted;
      this.variableName = __obj.variableName;
      this.visualElement = __obj.visualElement;
    }
    
    public override bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool ResetState = false;
      return ResetState;
    }
    
    public override long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      long GetChecksum = default(long);
      this.EnsureVariableRegistered(GlobalContext);
      // Masks the checksum to its low 32 bits, so the result is never negative; a raw value of -1
      // becomes 4294967295.
      GetChecksum = this.onlineVariable.GetChecksum(GlobalContext) & 4294967295;
      return GetChecksum;
    }
    
    public override short ResolveType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short ResolveType = default(short);
      PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable2 typedVariable = null;
      this.EnsureVariableRegistered(GlobalContext);
      // This code is returned unchanged when the variable is not good or does not implement
      // IVisuOnlineVariable2.
      ResolveType = ((short)29);
      if (this.onlineVariable.IsGood(GlobalContext))
      {
        typedVariable = (PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable2)(this.onlineVariable as PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable2);
        if (typedVariable != null)
        {
          ResolveType = typedVariable.GetType(GlobalContext);
        }
      }
      return ResolveType;
    }
    
    public virtual void EnsureTypeChecked(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      if ((this.isTypeChecked == false))
      {
        if (this.IsVariableGood(GlobalContext))
        {
          this.CheckTypeAssertion(GlobalContext);
          // Marked checked even when the variable lacks IVisuOnlineVariable3. In that case
          // isTypeAsserted stays false, and from then on reads return 0 and writes do nothing.
          this.isTypeChecked = true;
        }
      }
    }
    
    public virtual void CheckTypeAssertion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable3 assertingVariable = null;
      // Builds a two-slot list of allowed type codes, 18 and ScalarCodeThirtyThree, which is
      // passed to AssertHasType together with the count 2.
      short[] allowedTypes = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new[] {2}, GlobalContext);
      allowedTypes[((int)((long)0))] = ((short)18);
      allowedTypes[((int)((long)1))] = ((short)__globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyThree);
      this.EnsureVariableRegistered(GlobalContext);
      if (this.onlineVariable.IsGood(GlobalContext))
      {
        assertingVariable = (PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable3)(this.onlineVariable as PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable3);
        if (assertingVariable != null)
        {
          // The result is kept in isTypeAsserted, which gates every later GetValue and SetValue.
          // This method does not itself mark the check as done.
          this.isTypeAsserted = assertingVariable.AssertHasType(allowedTypes, ((short)2), true, GlobalContext);
        }
      }
    }
    
    public virtual bool IsVariableGood(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      bool IsVariableGood = default(bool);
      this.EnsureVariableRegistered(GlobalContext);
      IsVariableGood = this.onlineVariable.IsGood(GlobalContext);
      return IsVariableGood;
    }
    
    public virtual void EnsureVariableRegistered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      // Registration happens only while onlineVariable is the same reference as
      // Constants2.NullObject. Once a different object is stored, it is reused and Resume is not
      // called again.
      if (((object)this.onlineVariable == __globalcontext.Visuelembase.Constants2.NullObject))
      {
        this.onlineVariable = __globalcontext.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.visualElement, this.variableName, GlobalContext);
        this.onlineVariable.Resume(GlobalContext);
      }
    }
    
    public override long GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      long GetValue = default(long);
      double doubleValue = default(double);
      this.EnsureVariableRegistered(GlobalContext);
      this.EnsureTypeChecked(GlobalContext);
      // The single & evaluates both sides, so IsGood runs even when the type check has not been
      // done.
      if ((this.onlineVariable.IsGood(GlobalContext) & this.isTypeChecked))
      {
        if (this.isTypeAsserted)
        {
          doubleValue = this.onlineVariable.GetValueAsDouble(GlobalContext);
          // The cast truncates toward zero, so 3.9 gives 3 and -3.9 gives -3. If any condition
          // fails, the default 0 is returned.
          GetValue = ((long)(doubleValue));
        }
      }
      return GetValue;
    }
    
    public override void UpdateType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    public override void SetValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      double doubleValue = default(double);
      this.EnsureVariableRegistered(GlobalContext);
      this.EnsureTypeChecked(GlobalContext);
      if ((this.onlineVariable.IsGood(GlobalContext) & this.isTypeChecked))
      {
        if (this.isTypeAsserted)
        {
          // Longs above 2^53 may round in this conversion: 9007199254740993 becomes
          // 9007199254740992 before the write.
          doubleValue = ((double)(value));
          this.onlineVariable.WriteValueAsDouble(doubleValue, GlobalContext);
        }
      }
    }
  }
}
