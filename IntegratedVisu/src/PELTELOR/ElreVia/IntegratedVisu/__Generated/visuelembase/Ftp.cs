/*
 * Holds four short settings whose defaults are 1, 2, 200 and 200. Construction calls arm, and arm
 * calls __init to set those defaults. __getDeepCopy builds a fresh instance the same way, then
 * __MOVE overwrites its fields with the source's values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
  public class Ftp {
    public short ftq;
    public short ftt;
    public short uc;
    public short ud;
    public Ftp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
      this.ftq = (System.Int16)( 1 );
      this.ftt = (System.Int16)( 2 );
      this.uc = (System.Int16)( 200 );
      this.ud = (System.Int16)( 200 );
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
      Ftp _res_ = new Ftp( GlobalContext );
      _res_.__MOVE(this, GlobalContext);
      return _res_;
    }
    /// <summary>
    /// Copies all four fields from obj; obj must be an Ftp or the cast throws.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      Ftp _v_ = (Ftp)obj;
      this.ftq = _v_.ftq;
      this.ftt = _v_.ftt;
      this.uc = _v_.uc;
      this.ud = _v_.ud;
    }
    /// <summary>
    /// Both flags are ignored; each call resets the fields to their defaults and returns false.
    /// </summary>
    public virtual bool arm(bool dbb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      this.__init(GlobalContext);
      bool _transition_ = default(System.Boolean);
      return _transition_;
    }
  }
}
