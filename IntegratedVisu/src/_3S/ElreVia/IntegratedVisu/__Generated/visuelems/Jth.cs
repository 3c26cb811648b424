/*
 * Holds a short and a long value, resets both to zero through arm and __init, and copies them
 * between instances field by field.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
  public class Jth
  {
    public short jti;
    public long agu;
    
    /// <summary>
    /// Goes through arm with both flags false, so both fields end at zero.
    /// </summary>
    public Jth(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext f = (__GlobalContext)GlobalContext;
      this.arm(false, false, GlobalContext);
    }
    
    /// <summary>
    /// Leaves both fields at their language defaults, which are also zero; __getDeepCopy then
    /// overwrites them through __MOVE.
    /// </summary>
    public Jth()
    {
    }
    
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext f = (__GlobalContext)GlobalContext;
      this.jti = (short)0;
      this.agu = 0L;
    }
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext f = (__GlobalContext)GlobalContext;
      _3S.ElreVia.IntegratedVisu.__Generated.visuelems.Jth copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelems.Jth();
      copy.__MOVE(this, GlobalContext);
      return copy;
    }
    
    public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // An argument that is not a Jth makes this cast throw InvalidCastException.
      _3S.ElreVia.IntegratedVisu.__Generated.visuelems.Jth src = (_3S.ElreVia.IntegratedVisu.__Generated.visuelems.Jth)obj;
      this.jti = src.jti;
      this.agu = src.agu;
    }
    
    /// <summary>
    /// Neither flag is read; the call only runs __init again and always returns false.
    /// </summary>
    public virtual bool arm(bool dff, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool afm = false;
      return afm;
    }
  }
}
