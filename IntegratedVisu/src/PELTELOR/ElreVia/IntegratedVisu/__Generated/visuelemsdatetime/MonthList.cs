/*
 * Groups six child records, three Ssp and one each of MonthItem, Std and Ssh, and keeps them owned
 * by this instance. Construction runs arm, which has __init build a new object for every slot.
 * Copying goes through __MOVE, which deep-copies each child instead of sharing references, so
 * changing a copy's child leaves the source untouched.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
public class MonthList //monthlist
  {
  public Ssp sso; //  VAR_IN_OUT text: Ssp; END_VAR 
  public Ssp ssw; //  VAR_OUT last: Ssp; END_VAR 
  public Ssp ssx; //  VAR_OUT mclast: Ssp; END_VAR 
  public MonthItem ssy; //  VAR_OUT ym: MonthItem; END_VAR 
  public Std stc; //  VAR_OUT yd: Std; END_VAR 
  public Ssh sti; //  VAR_OUT i: Ssh; END_VAR 
  public MonthList (IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    // Each child's constructor runs its own __init, so building a MonthList also builds the
    // FontSettings held inside its Ssp, MonthItem and Std children.
    sso = new Ssp(GlobalContext);
    ssw = new Ssp(GlobalContext);
    ssx = new Ssp(GlobalContext);
    ssy = new MonthItem(GlobalContext);
    stc = new Std(GlobalContext);
    sti = new Ssh(GlobalContext);
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    // The constructor first fills all six slots through __init; __MOVE then replaces each one with
    // a copy of this instance's child, so the first set is dropped.
    MonthList newInstance = new MonthList(GlobalContext);newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    MonthList source = (MonthList) obj;
    sso = (Ssp)source.sso.__getDeepCopy(GlobalContext);
    ssw = (Ssp)source.ssw.__getDeepCopy(GlobalContext);
    ssx = (Ssp)source.ssx.__getDeepCopy(GlobalContext);
    ssy = (MonthItem)source.ssy.__getDeepCopy(GlobalContext);
    stc = (Std)source.stc.__getDeepCopy(GlobalContext);
    sti = (Ssh)source.sti.__getDeepCopy(GlobalContext);
    }
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
