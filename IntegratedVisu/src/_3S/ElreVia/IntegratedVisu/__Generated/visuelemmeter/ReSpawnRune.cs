/*
 * Holds two state records whose fields get fixed defaults from __init, which each constructor
 * reaches through arm. Both classes copy the same way: __getDeepCopy builds a freshly initialised
 * instance, then __MOVE overwrites its fields from the source. Mgo holds only value fields, so it
 * copies them one by one. Mgs owns an Mgr and asks that object's own __getDeepCopy for a copy
 * instead of sharing the reference.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.Interfaces;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  public class Mgo
  {
    
    /// <summary>
    /// Constructors
    /// </summary>
    public Mgo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The cast throws InvalidCastException for any other IGlobalContext implementation. The
      // local itself is never read afterwards.
      __GlobalContext Context = (__GlobalContext)GlobalContext;
      // Calls arm with both flags false; arm calls __init, which gives the new instance its
      // default field values.
      arm(false, false, GlobalContext);
    }
    
    /// <summary>
    /// For variables initialisation
    /// </summary>
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext Context = (__GlobalContext)GlobalContext;
      this.axh = 0;
      this.mfh = 4294967295;
      this.mgp = 220;
      this.mgq = -40;
      this.mfn = false;
    }
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext Context = (__GlobalContext)GlobalContext;
      // The constructor has already initialised this instance, so __MOVE only has to overwrite
      // each field with the source's value.
      Mgo __newinst = new Mgo(GlobalContext);
      __newinst.__MOVE(this,  GlobalContext);
      return __newinst;
    }
    
    public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Mgo orig = (Mgo)obj;
      this.axh = orig.axh;
      this.mfh = orig.mfh;
      this.mgp = orig.mgp;
      this.mgq = orig.mgq;
      this.mfn = orig.mfn;
    }
    public short axh;
    
    
    public long mfh;
    
    
    public short mgp;
    
    
    public short mgq;
    
    
    public bool mfn;
    
    
    // C# method input arguments:
    //   i_xOnOff : BOOL
    //   i_bInit : BOOL
    public virtual bool arm(bool xOnOff, bool bInit, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Every call to arm resets all fields to their defaults whatever the arguments are, and the
      // method always returns false.
      __init(GlobalContext);
      
      // Method return value:
      bool retVal = false;
      
      
      return retVal;
    
    }
  }
  public class Mgs
  {
    /// <summary>
    /// Constructors
    /// </summary>
    public Mgs(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext Context = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }
    
    /// <summary>
    /// For variables initialisation
    /// </summary>
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext Context = (__GlobalContext)GlobalContext;
      this.mfw = 0;
      // Each __init call puts a new Mgr in mfz and drops the earlier one, so calling arm later
      // discards any state held there.
      this.mfz = new visuelemmeter.Mgr(GlobalContext);
    }
    
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext Context = (__GlobalContext)GlobalContext;
      Mgs __newinst = new Mgs(GlobalContext);
      __newinst.__MOVE(this,  GlobalContext);
      return __newinst;
    }
    
    public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Mgs orig = (Mgs)obj;

      this.mfw = orig.mfw;
      // The cast is needed because __getDeepCopy returns object. The source's mfz must be non-null
      // here, or the call throws.
      this.mfz = (Mgr)orig.mfz.__getDeepCopy(GlobalContext);
    }
    
    
    public short mfw;
    
    
    public Mgr mfz;
    
    
    // C# method input arguments:
    //   i_xOnOff : BOOL
    //   i_bInit : BOOL
    public virtual bool arm(bool xOnOff, bool bInit, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      
      // Method return value:
      bool retVal = false;
      
      
      return retVal;
    
    }
  }
}
