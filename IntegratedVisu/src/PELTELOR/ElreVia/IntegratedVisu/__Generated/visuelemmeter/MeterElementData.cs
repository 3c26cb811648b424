/*
 * Holds a short Value together with a Khh Details object, and both are reset to their defaults
 * whenever Execute runs. Deep copying builds a fresh instance and then copies this one's fields
 * into it through __MOVE, so the copy owns its own Details.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
#pragma warning disable    
#region Type Definitions

#region Struct Definitions

#region Class Definitions

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
  public class MeterElementData {
    public short Value;
    public Khh Details;
    public MeterElementData(IGlobalContext GlobalContext) {
      __GlobalContext _globalContext= (__GlobalContext) GlobalContext;
      // Fields are set up only through this call: Execute runs __init, so a new instance starts
      // with Value 0 and its own Details.
      Execute(false, false, GlobalContext);
    }
    
    #region Code Definitions
    
    /// INITIALIZATION
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext _globalContext= (__GlobalContext) GlobalContext;
      Value = 0;
      Details = new Khh(GlobalContext);
    }
    
    /// COPY CONSTRUCTOR
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext _globalContext= (__GlobalContext) GlobalContext;
      // The constructor has already given the copy a fresh Details, which __MOVE then replaces.
      MeterElementData copy =new MeterElementData(GlobalContext);
      copy.__MOVE(this, GlobalContext);
      return copy;
    }
    
    /// MOVE
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      MeterElementData source = (MeterElementData) obj;
      Value = source.Value;
      // Details is deep-copied, so later changes to the source's Details do not reach this object.
      Details = (Khh) source.Details.__getDeepCopy(GlobalContext);
    }
    
    public virtual bool Execute(bool firstInput, bool secondInput, IGlobalContext GlobalContext) {
    // Every Execute call resets both fields, whatever the two inputs are.
    __init(GlobalContext);
    bool XRET = false;
    
    return XRET; } // Execute

    
    #endregion // code definitions
    
  } // MeterElementData
} // PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter

#endregion

#endregion

#endregion
