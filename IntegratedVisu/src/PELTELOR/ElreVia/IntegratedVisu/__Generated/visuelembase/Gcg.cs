/*
 * Holds two long values that start at zero. The constructor calls arm, and arm calls __init to
 * zero both fields. __getDeepCopy builds a zeroed instance, then uses __MOVE to copy the source's
 * values into it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
  public class Gcg {
    public long gch;
    public long fcw;
    public Gcg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
      // The Int32 zero widens implicitly to long.
      this.gch = (System.Int32)( 0 );
      this.fcw = (System.Int32)( 0 );
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
      Gcg _res_ = new Gcg( GlobalContext );
      _res_.__MOVE(this, GlobalContext);
      return _res_;
    }
    /// <summary>
    /// obj must be a Gcg; both fields are copied by value, so later changes to either object do not
    /// affect the other.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      Gcg _v_ = (Gcg)obj;
      this.gch = _v_.gch;
      this.fcw = _v_.fcw;
    }
    public virtual bool arm(bool dbb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      this.__init(GlobalContext);
      bool _transition_ = default(System.Boolean);
      return _transition_;
    }
  }
}
