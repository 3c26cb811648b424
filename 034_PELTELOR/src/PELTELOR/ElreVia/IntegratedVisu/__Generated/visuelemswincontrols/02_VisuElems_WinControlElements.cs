namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
public class Nav : Mmd {
public bool crg;
public System.Int64 naw;
public System.Int64 nax;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl nay;
public System.Int16 avh;
public bool knh;
public System.Int16 naz;
public System.Int16 nba;
public System.Int16 nbb;
public System.Int16 nbc;
public float nbd;
public System.Int16 nbe;
public System.Int16 nbf;
public System.Int16 nbg;
public System.Int16 nbh;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots nbi;
public System.Int16 nbj;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots nbk;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots nbl;

public Nav(IGlobalContext GlobalContext): base(GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
this.arm(false, false, GlobalContext);
return;
}

public override void __init(IGlobalContext GlobalContext) {
base.__init(GlobalContext);
__GlobalContext __Context = (__GlobalContext)GlobalContext;
this.crg = false;
this.naw = ((System.Int64)0);
this.nax = ((System.Int64)0);
this.nay = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl(GlobalContext);
this.avh = ((System.Int16)0);
this.knh = false;
this.naz = ((System.Int16)0);
this.nba = ((System.Int16)0);
this.nbb = ((System.Int16)0);
this.nbc = ((System.Int16)0);
this.nbd = ((System.Single)0.0f);
this.nbe = ((System.Int16)0);
this.nbf = ((System.Int16)0);
this.nbg = ((System.Int16)0);
this.nbh = ((System.Int16)0);
this.nbi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
this.nbj = ((System.Int16)0);
this.nbk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
this.nbl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
}

public override System.Object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
// The copy is built through the constructor first, so every field already has a default before
// __MOVE overwrites it.
Nav __tmp = new Nav(GlobalContext);
__tmp.__MOVE(this, GlobalContext);
return __tmp;
}

public override void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
Nav __SRC = (Nav)obj;
// Base fields cs and ipw are copied here as well, because Nav's __MOVE does not call the base one.
this.cs = __SRC.cs;
this.ipw = __SRC.ipw;
this.crg = __SRC.crg;
this.naw = __SRC.naw;
this.nax = __SRC.nax;
// Nested records are deep-copied rather than shared, so later changes to the source's nay, nbi,
// nbk or nbl do not show through in this copy.
this.nay = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl)__SRC.nay.__getDeepCopy(GlobalContext);
this.avh = __SRC.avh;
this.knh = __SRC.knh;
this.naz = __SRC.naz;
this.nba = __SRC.nba;
this.nbb = __SRC.nbb;
this.nbc = __SRC.nbc;
this.nbd = (System.Single)__SRC.nbd;
this.nbe = __SRC.nbe;
this.nbf = __SRC.nbf;
this.nbg = __SRC.nbg;
this.nbh = __SRC.nbh;
this.nbi = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__SRC.nbi.__getDeepCopy(GlobalContext);
this.nbj = __SRC.nbj;
this.nbk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__SRC.nbk.__getDeepCopy(GlobalContext);
this.nbl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__SRC.nbl.__getDeepCopy(GlobalContext);
}

/// <summary>
/// arm resets every field through __init and always returns false; the constructor relies on it for
/// the initial state.
/// </summary>
public virtual System.Boolean arm(System.Boolean dbd, System.Boolean baj, IGlobalContext GlobalContext) {
this.__init(GlobalContext);
System.Boolean arm = false;
return arm ;
}
}
public class Nbs {
public System.Char[] jmt;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jct;

public Nbs(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
this.arm(false, false, GlobalContext);
return;
}

/// <summary>
/// __init only replaces jct; jmt keeps whatever it held, null on a new record.
/// </summary>
public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
this.jct = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
}

public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
Nbs __tmp = new Nbs(GlobalContext);
__tmp.__MOVE(this, GlobalContext);
return __tmp;
}

public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
Nbs __SRC = (Nbs)obj;
this.jmt = __SRC.jmt;
// jct takes the source's value through its own __MOVE and stays a separate object, while jmt is
// only a reference assignment, so both records then point at the same char array.
this.jct.__MOVE(__SRC.jct);
}

public virtual System.Boolean arm(System.Boolean dbd, System.Boolean baj, IGlobalContext GlobalContext) {
this.__init(GlobalContext);
System.Boolean arm = false;
return arm ;
}
}
/// <summary>
/// Named Int16 mode values 0 to 2.
/// </summary>
public class Nbz {
public const System.Int16 hr = (System.Int16)0;
public const System.Int16 ht = (System.Int16)1;
public const System.Int16 Nca = (System.Int16)2;
}
/// <summary>
/// Named Int16 mode values 0 and 1.
/// </summary>
public class Ncb {
public const System.Int16 awz = (System.Int16)0;
public const System.Int16 axa = (System.Int16)1;
}
public class Net {
public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] jtf;
public System.Single[] jti;

public Net(IGlobalContext GlobalContext) {
return;
}

/// <summary>
/// Net's constructor leaves both tables null, so __Init must run before any element of jtf or jti
/// is read.
/// </summary>
public void __Init(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
Net __THIS = this;
System.Int32 __i;
int[] __Index;
__Index = new int[]
{
2001};
__THIS.jtf = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(__Index, GlobalContext);
for(__i = ((System.Int32)0); __i < ((System.Int32)2001); __i++){
// Each of the 2001 slots gets its own V instance, so slots never share state; the array from
// __CREATE_0 is not assumed to be pre-filled.
this.jtf[__i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
}
Net __THIS0 = this;
__Index = new int[]
{
2001};
// jti is sized to match jtf, 2001 entries, so index i in one table pairs with index i in the
// other; both sizes must change together.
__THIS0.jti = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_31(__Index, GlobalContext);
}
}
}
