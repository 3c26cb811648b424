/*
 * Adds a set of toggle flags, held in Toggle, to the base visual element. SetToggle rewrites those
 * flags and IsToggleOff reads IsEnabled back, so the two work as a pair. __MOVE and __getDeepCopy
 * carry Toggle over through its own __getDeepCopy while sharing the base references.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class StatefulVisualElement : VisualElement2, IToggleable, Inc
  {
    #region Interface variables
    /// <summary>
    /// Created anew by every __init run, so any flags set earlier are lost when Activate runs
    /// again.
    /// </summary>
    public ElementFlags2 Toggle;
    #endregion
    
    #region General
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      
      this.Toggle = new ElementFlags2(GlobalContext);
      #pragma warning restore 219
      
    }
    
    /// <summary>
    /// Activate is virtual, so the VisualElement2 constructor already runs this class's __init
    /// chain once; this call runs it a second time and replaces Toggle again.
    /// </summary>
    public StatefulVisualElement(IGlobalContext GlobalContext):
        base(GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Activate(false, false, GlobalContext);
    }
    
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    { // Type-safe version
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      StatefulVisualElement __deepCopy = new StatefulVisualElement(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }

    
    public override void __MOVE(object obj, IGlobalContext GlobalContext) 
    { // Type-safe version
      StatefulVisualElement __item=(StatefulVisualElement)obj;
      this.Data = __item.Data;
      this.Visualisation = __item.Visualisation;
      this.Owner = __item.Owner;
      this.Toggle = (ElementFlags2)__item.Toggle.__getDeepCopy(GlobalContext);
    }

    #pragma warning restore 219
    #endregion
    
    #region ClassMethod
    public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = false;
      
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }
    #endregion
    
    #region Methods and Properties
    public override void Deactivate(IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Returns the inverse of Toggle.IsEnabled, so right after SetToggle(value) it returns value.
    /// </summary>
    public virtual bool IsToggleOff(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool IsToggleOff = default(bool);
      bool toggleOff = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      toggleOff = !Toggle.IsEnabled;
      IsToggleOff = toggleOff;
      
      return IsToggleOff;
      #endregion
    }
    
    /// <summary>
    /// Stores the old IsEnabled in IsLocked, then sets IsEnabled to !value and IsVisible to value.
    /// For example, after SetToggle(true) IsEnabled is false, IsVisible is true, and IsToggleOff
    /// returns true. Returns false in every case.
    /// </summary>
    public virtual bool SetToggle(bool value, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool SetToggle = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      Toggle.IsLocked = Toggle.IsEnabled;
      Toggle.IsEnabled = !value;
      Toggle.IsVisible = value;
      
      return SetToggle;
      #endregion
    }
    #endregion
  }
}
