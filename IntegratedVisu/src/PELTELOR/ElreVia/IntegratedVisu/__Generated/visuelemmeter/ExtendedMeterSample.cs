/*
 * Extends MeterSample with an Enabled flag and keeps that flag in step with the base fields on
 * reset and copy. Construction runs Reset, which runs __init, and __getDeepCopy builds a fresh
 * instance and then pulls every value across with __MOVE.
 */
using System;
using peltelor = PELTELOR.ElreVia.ConvertedIECCode;
using _vgen = PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
  
  public class ExtendedMeterSample : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSample
  {
    public System.Boolean Enabled;
    
    public ExtendedMeterSample(peltelor.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      // Reset ignores both flags and only re-runs __init, so a new sample starts with the base
      // defaults and Enabled set to false.
      Reset(false, false, GlobalContext);
    }
    public override void __init(peltelor.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      this.Enabled = false;
    }
    public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ExtendedMeterSample localInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ExtendedMeterSample(GlobalContext);
      localInstance.__MOVE(this, GlobalContext);
      return localInstance;
    }
    /// <summary>
    /// Copies field by field instead of sharing the instance, and obj must be an
    /// ExtendedMeterSample or the cast throws InvalidCastException. Threshold, IsActive, Timestamp
    /// and Checksum are inherited fields.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ExtendedMeterSample localInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ExtendedMeterSample) obj;
      this.Threshold = ((System.Single) (localInstance.Threshold));
      this.IsActive = localInstance.IsActive;
      this.Timestamp = localInstance.Timestamp;
      this.Checksum = localInstance.Checksum;
      this.Enabled = localInstance.Enabled;
    }
    /// <summary>
    /// Returns false on every call.
    /// </summary>
    public virtual System.Boolean Reset(System.Boolean initRetains, System.Boolean inCopyCode, peltelor.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      System.Boolean result;
      result = false;
      return result;
    }
  }
}
