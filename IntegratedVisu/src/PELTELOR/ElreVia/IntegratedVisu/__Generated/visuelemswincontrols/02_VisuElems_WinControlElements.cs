/*
 * Nbs pairs a char array with an IEC string, and Nbz and Ncb hold Int16 constants. Constructing
 * Nbs calls arm, which runs __init to give jct a new string. __getDeepCopy builds a new Nbs and
 * fills it from the source through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
public class Nbs {
public System.Char[] jmt;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jct;

public Nbs(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
// This call is what gives jct an instance, so __MOVE can call into it right after construction.
this.arm(false, false, GlobalContext);
return;
}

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
// Only the array reference is assigned, so the source and the copy share one char array.
this.jmt = __SRC.jmt;
this.jct.__MOVE(__SRC.jct);
}

public virtual System.Boolean arm(System.Boolean dbd, System.Boolean baj, IGlobalContext GlobalContext) {
this.__init(GlobalContext);
// Neither flag is read, and the result is always false.
System.Boolean arm = false;
return arm ;
}
}
public class Nbz {
public const System.Int16 hr = (System.Int16)0;
public const System.Int16 ht = (System.Int16)1;
public const System.Int16 Nca = (System.Int16)2;
}
public class Ncb {
public const System.Int16 awz = (System.Int16)0;
public const System.Int16 axa = (System.Int16)1;
}
}
