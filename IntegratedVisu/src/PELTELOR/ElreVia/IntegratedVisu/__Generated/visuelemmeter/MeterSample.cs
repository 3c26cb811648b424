/*
 * Holds one sample's threshold, active flag, timestamp and stored checksum, plus the copy and
 * reset members these records use. The constructor that takes a context runs Reset, which zeroes
 * every field through __init. It also casts the context to __GlobalContext, so a context of
 * another type throws InvalidCastException.
 */
using System;
using peltelor = PELTELOR.ElreVia.ConvertedIECCode;
using _vgen = PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
  
  public class MeterSample
  {
    public System.Single Threshold;
    public System.Boolean IsActive;
    public Int64 Timestamp;
    public Int64 Checksum;
    
    public MeterSample(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      Reset(false, false, GlobalContext);
    }
    /// <summary>
    /// Leaves every field at its C# default, which matches what __init sets, and skips the context
    /// cast.
    /// </summary>
    public MeterSample()
    {
    }
    public virtual void __init(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      this.Threshold = 0;
      this.IsActive = false;
      this.Timestamp = 0;
      this.Checksum = 0;
    }
    public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      // The parameterless constructor is enough here because __MOVE overwrites all four fields
      // right after.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSample localInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSample();
      localInstance.__MOVE(this, GlobalContext);
      return localInstance;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSample localInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSample) obj;
      this.Threshold = ((System.Single) (localInstance.Threshold));
      this.IsActive = localInstance.IsActive;
      this.Timestamp = localInstance.Timestamp;
      this.Checksum = localInstance.Checksum;
    }
    public virtual System.Boolean Reset(System.Boolean initRetains, System.Boolean inCopyCode, peltelor.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      System.Boolean result;
      result = false;
      return result;
    }
  }
}
