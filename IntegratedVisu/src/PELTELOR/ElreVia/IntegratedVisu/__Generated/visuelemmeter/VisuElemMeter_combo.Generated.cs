/*
 * Defines named Int16 codes in five constant classes and two mutable settings classes,
 * MeterMargins and MeterScale. Both settings classes follow one pattern: the context constructor
 * calls Reset, Reset calls __init to write the defaults and returns false, and __getDeepCopy
 * builds a new instance and fills it through __MOVE, which copies each field from the source. The
 * context-taking constructors, __init and __getDeepCopy cast the context to __GlobalContext, so a
 * context of any other type throws InvalidCastException.
 */
using System;
using peltelor = PELTELOR.ElreVia.ConvertedIECCode;
using _vgen = PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  
  /// <summary>
  /// Int16 state codes 0 and 2.
  /// </summary>
  public class StateConstants
  {
    /// <summary>
    /// There is no named code for 1; the two codes are 0 and 2.
    /// </summary>
    public const Int16 Idle = ((Int16) (0));
    public const Int16 Active = ((Int16) (2));
    
    /// <summary>
    /// Has no state; the codes are const, so they are read through the type name and an instance
    /// adds nothing.
    /// </summary>
    public StateConstants()
    {
    }
  }
  
  /// <summary>
  /// Alignment, three margins and a visibility flag. All are zero or false after __init.
  /// </summary>
  public class MeterMargins
  {
    public System.Int16 Alignment;
    public System.Int16 LeftMargin;
    public System.Int16 TopMargin;
    public System.Int16 RightMargin;
    public System.Boolean IsVisible;
    
    public MeterMargins(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      // Construction goes through Reset, so a new instance and a later Reset leave the same
      // defaults; Reset's return value is dropped here.
      Reset(false, false, GlobalContext);
    }
    public virtual void __init(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      this.Alignment = ((System.Int16) (0));
      this.LeftMargin = ((System.Int16) (0));
      this.TopMargin = ((System.Int16) (0));
      this.RightMargin = ((System.Int16) (0));
      this.IsVisible = false;
    }
    public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      // The context constructor writes the defaults first, then __MOVE overwrites all five fields,
      // so the copy matches the source. The fields are value types, so later changes to either
      // object do not reach the other.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterMargins localInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterMargins(GlobalContext);
      localInstance.__MOVE(this, GlobalContext);
      return localInstance;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Plain value copy. The cast throws if obj is not a MeterMargins.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterMargins localInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterMargins) obj;
      this.Alignment = localInstance.Alignment;
      this.LeftMargin = localInstance.LeftMargin;
      this.TopMargin = localInstance.TopMargin;
      this.RightMargin = localInstance.RightMargin;
      this.IsVisible = localInstance.IsVisible;
    }
    /// <summary>
    /// Restores the defaults through __init and returns false in every case.
    /// </summary>
    public virtual System.Boolean Reset(System.Boolean initRetains, System.Boolean inCopyCode, peltelor.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      System.Boolean result;
      result = false;
      return result;
    }
  }
  
  /// <summary>
  /// Four Int16 levels from 0 to 3, in ascending order.
  /// </summary>
  public class LevelConstants
  {
    public const Int16 Off = ((Int16) (0));
    public const Int16 Low = ((Int16) (1));
    public const Int16 Medium = ((Int16) (2));
    public const Int16 High = ((Int16) (3));
    
    public LevelConstants()
    {
    }
  }
  
  /// <summary>
  /// Uses the same two values, 0 and 1, as PolarityConstants and RangeConstants, so a raw Int16
  /// alone does not show which of the three sets it belongs to.
  /// </summary>
  public class EnableConstants
  {
    public const Int16 Disabled = ((Int16) (0));
    public const Int16 Enabled = ((Int16) (1));
    
    public EnableConstants()
    {
    }
  }
  
  public class PolarityConstants
  {
    public const Int16 Normal = ((Int16) (0));
    public const Int16 Inverted = ((Int16) (1));
    
    public PolarityConstants()
    {
    }
  }
  
  public class RangeConstants
  {
    public const Int16 Lowest = ((Int16) (0));
    public const Int16 Highest = ((Int16) (1));
    
    public RangeConstants()
    {
    }
  }
  
  /// <summary>
  /// Scale settings for the dial. By default the range is 0 to 100 with major ticks every 20 and
  /// minor ticks every 5, which gives 5 major intervals, each split into 4 minor steps.
  /// </summary>
  public class MeterScale
  {
    public System.Single Value;
    public System.Single ScaleMax;
    public System.Single MajorTick;
    public System.Single MinorTick;
    public System.Int16 Precision;
    public Int64 MaxValue;
    public System.Boolean IsLocked;
    public System.Boolean IsReadOnly;
    
    public MeterScale(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      // Unlike the parameterless constructor, this one writes the defaults: ScaleMax 100,
      // MajorTick 20, MinorTick 5, Precision 1, both flags false.
      Reset(false, false, GlobalContext);
    }
    /// <summary>
    /// Skips __init. It is only used by __getDeepCopy, whose __MOVE sets every field.
    /// </summary>
    public MeterScale()
    {
    }
    public virtual void __init(peltelor.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      this.Value = 0;
      this.ScaleMax = 100;
      this.MajorTick = 20;
      this.MinorTick = 5;
      this.Precision = ((System.Int16) (1));
      // 4294967295 is the largest UDINT, 2^32 - 1. Int64 holds it without going negative.
      this.MaxValue = 4294967295;
      this.IsLocked = false;
      this.IsReadOnly = false;
    }
    public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext IECGlobalContext = (__GlobalContext) GlobalContext;
      // Skipping __init is sound only because __MOVE below assigns all eight fields; a field added
      // without a matching line in __MOVE would keep its CLR default of 0 or false in every copy.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterScale localInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterScale();
      localInstance.__MOVE(this, GlobalContext);
      return localInstance;
    }
    /// <summary>
    /// Copies every field, so a copy starts with the source's lock and read-only flags.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterScale localInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterScale) obj;
      this.Value = ((System.Single) (localInstance.Value));
      this.ScaleMax = ((System.Single) (localInstance.ScaleMax));
      this.MajorTick = ((System.Single) (localInstance.MajorTick));
      this.MinorTick = ((System.Single) (localInstance.MinorTick));
      this.Precision = localInstance.Precision;
      this.MaxValue = localInstance.MaxValue;
      this.IsLocked = localInstance.IsLocked;
      this.IsReadOnly = localInstance.IsReadOnly;
    }
    /// <summary>
    /// Works the same way as MeterMargins.Reset: restore the defaults, then return false. A reset
    /// also clears IsLocked and IsReadOnly, so a locked or read-only scale becomes editable again.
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
