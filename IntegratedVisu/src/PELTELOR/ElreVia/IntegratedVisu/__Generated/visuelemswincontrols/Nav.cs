/*
 * Nav adds scalar fields and four nested objects (one Gl and three ChildSlots) to Mmd.
 * Construction runs Mmd's constructor, then arm, which calls __init; __init resets Mmd's part
 * through base.__init before setting Nav's own fields. __getDeepCopy builds a fresh Nav and fills
 * it with __MOVE. __MOVE copies scalars by value and deep-copies the nested objects, so a copy
 * shares none of them with its source.
 */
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
// base.__init runs first so Mmd's fields are reset as well; after that each nested field gets a
// new instance, so a reset never keeps a nested object it held before.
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
Nav __tmp = new Nav(GlobalContext);
__tmp.__MOVE(this, GlobalContext);
return __tmp;
}

public override void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
Nav __SRC = (Nav)obj;
// cs and ipw are declared in Mmd, not here, and are copied by plain assignment next to Nav's own
// fields; a field added to Mmd or Nav needs its own line in this method, or copies keep the value
// __init gave it.
this.cs = __SRC.cs;
this.ipw = __SRC.ipw;
this.crg = __SRC.crg;
this.naw = __SRC.naw;
this.nax = __SRC.nax;
// The Gl that __init created in the copy's constructor is replaced by a deep copy of the source's,
// and the three ChildSlots below are handled the same way.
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
/// Both flags are ignored; the call resets every field through __init and always returns false.
/// </summary>
public virtual System.Boolean arm(System.Boolean dbd, System.Boolean baj, IGlobalContext GlobalContext) {
this.__init(GlobalContext);
System.Boolean arm = false;
return arm ;
}
}
}
