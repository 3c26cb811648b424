using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
} //namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  ///<summary>
  /// class Mwj
  ///FUNCTION_BLOCK ABSTRACT Mwj <br />
  ///NoDoc: RuntimeSystet internal use only 
  ///</summary>
  public class Mwj
  {
    ///<summary>
    /// public FUNCTION_BLOCK ABSTRACT Mwj()
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public Mwj(IGlobalContext GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      this.arm(false, false, (IGlobalContext)GlobalContext);
    } //public FUNCTION_BLOCK ABSTRACT Mwj()

    ///<summary>
    /// public virtual void __init(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
    } //public virtual void __init(IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      Mwj __copyObject = new Mwj(GlobalContext);
      __copyObject.__MOVE(this, (IGlobalContext)GlobalContext);
      return __copyObject;
    }//public virtual object __getDeepCopy(IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Mwj __MOVECTX = (Mwj)obj;
    }// public virtual void __MOVE(object obj, IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
    { 
      this.__init((IGlobalContext)GlobalContext);
      
      bool retVal = default(bool);
      return retVal;
    }// public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual bool mwg(float dx, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual bool mwg(float dx, IGlobalContext GlobalContext)
    { 
      bool retVal = default(bool);
      // Positive infinity is the null marker used for missing samples. It matches what
      // GetNullValue returns, so these two methods must change together.
      retVal = float.IsPositiveInfinity(dx);
      return retVal;
    }// public virtual bool mwg(float dx, IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual float GetNullValue(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual float GetNullValue(IGlobalContext GlobalContext)
    { 
      float retVal = default(float);
      retVal = float.PositiveInfinity;
      return retVal;
    }// public virtual float GetNullValue(IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual void alb(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual void alb(IGlobalContext GlobalContext)
    { 
    }// public virtual void alb(IGlobalContext GlobalContext)
    }// public class Mwj
} //namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
} //namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
} //namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
