/*
 * Holds two int fields, jrm and htn, each reset to 1 by __init, which the context constructor
 * reaches through arm. __getDeepCopy pairs the bare constructor with __MOVE to copy both values.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
public class Sun //y_m_
  {
  public int jrm; //  VAR year: INT := 1;  END_VAR 
  public int htn; //  VAR month: INT := 1;  END_VAR 
  public Sun (IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  /// <summary>
  /// Leaves jrm and htn at 0 instead of 1, so an instance built here still holds 0 in both until
  /// __MOVE or __init runs.
  /// </summary>
  public Sun () {  }
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    jrm = 1;
    htn = 1;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    Sun newInstance = new Sun();newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    Sun source = (Sun) obj;
    jrm = source.jrm;
    htn = source.htn;
    }
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
