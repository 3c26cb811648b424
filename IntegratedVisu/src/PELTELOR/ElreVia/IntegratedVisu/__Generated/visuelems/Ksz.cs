/*
 * Holds one function-block state made of an array of visual elements, two Int16 arrays and two
 * Int16 values. The constructor runs arm, which clears all five fields through __init. Copies are
 * made by building a fresh instance and overwriting its fields with __MOVE.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
  public class Ksz
  {		
    public Ksz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    { 
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      this.arm(false, false, GlobalContext);
    }
	
    #region deep copy
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      this.ahx = null;
      this.kta = null;
      this.wn = 0;
      this.ktb = null;
      this.ktc = 0;
    }
	
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      // The new instance's constructor has already cleared its fields, so __MOVE fills a reset
      // object.
      Ksz __copy = new Ksz(GlobalContext);
      __copy.__MOVE(this, GlobalContext);
      return __copy;
    }
	
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      // The cast throws InvalidCastException when obj is not a Ksz.
      Ksz data = (Ksz)obj;
      // Array fields are assigned by reference, so the copy and the source share the same arrays,
      // while wn and ktc are copied by value.
      this.ahx = data.ahx;
      this.kta = data.kta;
      this.wn = data.wn;
      this.ktb = data.ktb;
      this.ktc = data.ktc;
    }
	
    #endregion
	
    #region Implementation of FB/PROGRAM ksz
    public virtual bool arm(bool dqc, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      this.__init(GlobalContext);
      // arm returns false after the reset.
      return default(bool);
    }
    #endregion
    // DECLARATION_DEFAULT_CONTEXT:
    // ahx : ARRAY OF PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;
    // kta : ARRAY OF INT
    public Int16[] kta;
    // wn : INT
    public Int16 wn;
    // ktb : ARRAY OF INT
    public Int16[] ktb;
    // ktc : INT
    public Int16 ktc;
    // END_DECLARATION
  }
}
