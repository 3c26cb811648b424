/*
 * Holds a meter's live value and the value last committed for display, along with copy, reset and
 * checksum members. Construction runs Reset, which runs __init and sets Reading to zero.
 * __getDeepCopy builds a fresh instance that way and then overwrites both fields through __MOVE.
 * CommitValue copies Reading into DisplayedReading. __checksum folds both fields through local
 * rotations, while GetScaledChecksum passes Reading alone to the context's Visuelembase.
 */
using System;
using peltelor = PELTELOR.ElreVia.ConvertedIECCode;
using _vgen = PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
  
  public class MeterReading
  {
    public System.Single Reading;
    /// <summary>
    /// Changes only through CommitValue or __MOVE. Reset does not touch it, so after a reset it can
    /// differ from Reading until the next commit.
    /// </summary>
    public System.Single DisplayedReading;
    
    public MeterReading(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      Reset(false, false, GlobalContext);
    }
    public virtual void __init(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      this.Reading = 0;
    }
    public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading localInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading(GlobalContext);
      localInstance.__MOVE(this, GlobalContext);
      return localInstance;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading localInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading) obj;
      this.Reading = ((System.Single) (localInstance.Reading));
      this.DisplayedReading = ((System.Single) (localInstance.DisplayedReading));
    }
    /// <summary>
    /// The result starts from 0, so two instances with equal readings produce the same value.
    /// </summary>
    public virtual System.Int64 __checksum()
    {
      System.Int64 hash;
      hash = 0;
      // The cast to Int64 drops the fraction, so readings of 2.2 and 2.7 add the same term. Every
      // rotation here uses a width of 32.
      hash += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((System.Int64) (this.Reading)), 2, 32);
      hash = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(hash, 3, 32);
      hash += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((System.Int64) (this.DisplayedReading)), 2, 32);
      hash = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(hash, 3, 32);
      return hash;
    }
    public virtual System.Boolean Reset(System.Boolean initRetains, System.Boolean inCopyCode, peltelor.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      System.Boolean result;
      result = false;
      return result;
    }
    public virtual void CommitValue(peltelor.IGlobalContext GlobalContext)
    {
      this.DisplayedReading = ((System.Single) (this.Reading));
    }
    
    public virtual System.Int64 GetScaledChecksum(peltelor.IGlobalContext GlobalContext)
    {
      System.Int64 checksum;
      __GlobalContext context;
      context = ((__GlobalContext) (GlobalContext));
      checksum = 0;
      // Multiplying by 1000000 keeps six decimal places before the conversion to UDINT, so a
      // reading of 1.5 is passed as 1500000. The mask then keeps only the low 32 bits of what
      // VisuFctAddChecksum returns.
      checksum = context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT(this.Reading * 1000000), 0, GlobalContext) & ((System.Int64) (4294967295));
      return checksum;
    }
  }
}
