/*
 * Defines data holders whose fields get default values from __init and are copied between
 * instances by __MOVE. Each constructor that takes a context casts it to __GlobalContext and calls
 * arm, which runs __init and returns false, so a new object starts out with its defaults.
 * __getDeepCopy builds a new instance and fills it from the source with __MOVE. Nested holder
 * fields are copied through their own __getDeepCopy, so copying a Udm also clones its Udn (with
 * its Udp), Uds, Udx, Uec, Ueh and Kgm. Udi and Uee hold only short constants.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{

  /// <summary>
  /// Holds one flag and one 64-bit value, which __init resets to false and 0.
  /// </summary>
  public class Udc
  {
    public bool jka;
    public long cs;
    /// <summary>
    /// The cast throws InvalidCastException if the context is not a __GlobalContext; after that,
    /// arm sets the field defaults.
    /// </summary>
    public Udc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    /// <summary>
    /// Skips __init and leaves the fields at the C# defaults (false and 0). __getDeepCopy uses this
    /// constructor because __MOVE then overwrites both fields anyway.
    /// </summary>
    public Udc(){}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     jka=false; cs=0L; }
    /// <summary>
    /// Copies values only: Udc has no reference fields, so the copy shares nothing with the source.
    /// </summary>
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Udc __deepCopy= new Udc();
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Udc MOVE_THIS= (Udc) obj; jka= MOVE_THIS.jka; cs= MOVE_THIS.cs; }
    /// <summary>
    /// Calling arm on an existing instance returns every field to its __init value, whatever the
    /// two flags are.
    /// </summary>
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
  /// <summary>
  /// Pairs a flag that starts true with a reference to a visuelembase.Bpw that starts null.
  /// </summary>
  public class Ude
  {
    public bool udf;
    public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bpw udg;
    public Ude(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     udf=true; udg=null; }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Ude __deepCopy= new Ude(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    /// <summary>
    /// The Bpw reference is assigned, not cloned, so after a copy both objects point to the same
    /// Bpw instance, or both hold null.
    /// </summary>
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Ude MOVE_THIS= (Ude) obj; udf= MOVE_THIS.udf; udg= MOVE_THIS.udg; }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }

  /// <summary>
  /// Two named short constants with the values 0 and 1.
  /// </summary>
  public class Udi
  {
    public const short Udj=0;
    public const short Udk=1;
  }
  /// <summary>
  /// Composite holder: __init creates one new instance of each of its six nested holders, so none
  /// of these fields is null after construction.
  /// </summary>
  public class Udm
  {
    public Udn jst;
    public Uds udr;
    public Udx udw;
    public Uec ueb;
    public Ueh ueg;
    public Kgm kff;
    public Udm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     // If __init is run again, for example through arm, it replaces all six nested objects with
     // new ones, and any values held in the old ones are lost.
     jst= new Udn(GlobalContext); udr= new Uds(GlobalContext); udw= new Udx(GlobalContext); ueb= new Uec(GlobalContext); ueg= new Ueh(GlobalContext); kff= new Kgm(GlobalContext); }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Udm __deepCopy= new Udm(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    /// <summary>
    /// Every nested field of the source must be non-null, because each one is cloned by calling
    /// __getDeepCopy on it. A null field in the source throws NullReferenceException.
    /// </summary>
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Udm MOVE_THIS= (Udm) obj;
      jst= (Udn) MOVE_THIS.jst.__getDeepCopy(GlobalContext); udr= (Uds) MOVE_THIS.udr.__getDeepCopy(GlobalContext); udw= (Udx) MOVE_THIS.udw.__getDeepCopy(GlobalContext);
      ueb= (Uec) MOVE_THIS.ueb.__getDeepCopy(GlobalContext); ueg= (Ueh) MOVE_THIS.ueg.__getDeepCopy(GlobalContext); kff= (Kgm) MOVE_THIS.kff.__getDeepCopy(GlobalContext); }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
  /// <summary>
  /// Holds an IEC string that starts empty, together with its own Udp.
  /// </summary>
  public class Udn
  {
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jsv;
    public Udp udo;
    public Udn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     jsv= new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(""); udo= new Udp(GlobalContext); }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Udn __deepCopy= new Udn(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    /// <summary>
    /// The string is copied into the existing jsv object rather than replacing it. This relies on
    /// __init having created jsv already, which the constructor used by __getDeepCopy does. udo is
    /// cloned, so the two Udn objects do not share a Udp.
    /// </summary>
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Udn MOVE_THIS= (Udn) obj; jsv.__MOVE(MOVE_THIS.jsv); udo= (Udp) MOVE_THIS.udo.__getDeepCopy(GlobalContext); }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
  /// <summary>
  /// Holds a string that starts as "&lt;default&gt;", two 64-bit values with fixed defaults, and a
  /// flag that starts false.
  /// </summary>
  public class Udp
  {
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jsv;
    public long jte;
    public bool udq;
    public long jio;
    public Udp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     // The two long literals are larger than int.MaxValue, which is why they carry the L suffix
     // and are stored in long fields.
     jsv= new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>"); jte=4278190080L; udq=false; jio=4283453520L; }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Udp __deepCopy= new Udp(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Udp MOVE_THIS= (Udp) obj; jsv.__MOVE(MOVE_THIS.jsv); jte= MOVE_THIS.jte; udq= MOVE_THIS.udq; jio= MOVE_THIS.jio; }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
  /// <summary>
  /// Holds a short that starts at 4 and three 64-bit values that start at 0.
  /// </summary>
  public class Uds
  {
    public short udt;
    public long udu;
    public long udv;
    public long qej;
    public Uds(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     // The cast to short is needed because C# does not implicitly convert an int expression in
     // parentheses to short here.
     udt=((short )(4)); udu=0L; udv=0L; qej=0L; }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Uds __deepCopy= new Uds(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Uds MOVE_THIS= (Uds) obj; udt= MOVE_THIS.udt; udu= MOVE_THIS.udu; udv= MOVE_THIS.udv; qej= MOVE_THIS.qej; }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
  /// <summary>
  /// Holds a short that starts at 0 and a visuelembase.Eh that is created new for each instance.
  /// </summary>
  public class Uec
  {
    public short ued;
    public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh uef;
    public Uec(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);} 
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; 
     ued=((short )(0)); uef= new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh(GlobalContext); }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Uec __deepCopy= new Uec(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    /// <summary>
    /// Unlike Ude's reference field, the Eh is cloned, so changing the copy's Eh does not change
    /// the source's Eh.
    /// </summary>
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Uec MOVE_THIS= (Uec) obj; ued= MOVE_THIS.ued; uef= (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh) MOVE_THIS.uef.__getDeepCopy(GlobalContext); }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
  /// <summary>
  /// Three named short constants with the values 0, 1 and 2.
  /// </summary>
  public class Uee
  {
    public const short gt=0;
    public const short Prq=1;
    public const short cda=2;
  }
  /// <summary>
  /// Holds a single 64-bit value that starts at 0.
  /// </summary>
  public class Ueh
  {
    public long ane;
    public Ueh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; arm(false,false,GlobalContext);}
    /// <summary>
    /// Like Udc's parameterless constructor, this one skips __init; __getDeepCopy relies on __MOVE
    /// to set ane afterwards.
    /// </summary>
    public Ueh(){}
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext;
     ane=0L; }
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){__GlobalContext __pou=(__GlobalContext)GlobalContext; Ueh __deepCopy= new Ueh();
      __deepCopy.__MOVE(this, GlobalContext); return __deepCopy;}
    public virtual void  __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { Ueh MOVE_THIS= (Ueh) obj; ane= MOVE_THIS.ane; }
    public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    { __init(GlobalContext);bool __arm_result =false;return __arm_result;}
  }
}
