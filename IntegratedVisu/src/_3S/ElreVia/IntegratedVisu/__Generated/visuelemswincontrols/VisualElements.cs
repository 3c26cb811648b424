/*
 * Defines plain data structures that share one construction pattern: each constructor calls arm,
 * which calls __init to assign default values and returns false. As a result, every new Oqo, Oqq
 * or Oqs starts at those defaults. Copies are made by __getDeepCopy, which builds a fresh default
 * instance and then overwrites it field by field through __MOVE. Oqo holds an Oqq that is copied
 * deeply, while Oqq's char array is shared by reference. Otv works differently: its constructor
 * does nothing, and its arrays exist only after __Init runs.
 */
#pragma warning disable
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
public class Oqo
{
public bool oqp;
public float kzt;
public float kzu;
public float kzv;
public float kzw;
public Oqq lai;
public short oqr;
/// <summary>
/// The explicit cast throws InvalidCastException unless the context is a __GlobalContext.
/// </summary>
public Oqo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
this.arm(false, false, GlobalContext);
}
public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Oqo self = this;
self.oqp = false;
// A fresh Oqo holds kzt 0, kzu 100, kzv 10 and kzw 5, with oqp false and oqr 0.
self.kzt = 0;
self.kzu = 100;
self.kzv = 10;
self.kzw = 5;
// Each Oqo gets its own new Oqq, so two default instances never share one.
self.lai = new Oqq(GlobalContext);
self.oqr = 0;
}
public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Oqo copy = new Oqo(GlobalContext);
// The copy starts at defaults, and __MOVE then replaces every field, so nothing of the defaults
// survives.
copy.__MOVE(this, GlobalContext);
return copy;
}
public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
Oqo source = (Oqo) obj;
Oqo target = this;
target.oqp = source.oqp;
target.kzt = (float) source.kzt;
target.kzu = (float) source.kzu;
target.kzv = (float) source.kzv;
target.kzw = (float) source.kzw;
// The nested Oqq is deep-copied rather than shared, so changing the copy's lai leaves the source's
// unchanged.
target.lai = (Oqq) source.lai.__getDeepCopy(GlobalContext);
target.oqr = source.oqr;
}
/// <summary>
/// Both flags are unused: every call resets all fields to their defaults and returns false.
/// </summary>
public virtual bool arm(bool dne, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
this.__init(GlobalContext);
bool result = false;
return result;
}

}
public class Oqq
{
/// <summary>
/// __init never assigns this array, so it stays null until __MOVE copies a reference into it.
/// </summary>
public System.Char[] lak;
public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString kqp;
public Oqq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
this.arm(false, false, GlobalContext);
}
public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Oqq self = this;
self.kqp = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
}
public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Oqq copy = new Oqq(GlobalContext);
copy.__MOVE(this, GlobalContext);
return copy;
}
public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
Oqq source = (Oqq) obj;
Oqq target = this;
// Only the array reference is copied, so source and target then share one array.
target.lak = source.lak;
// The string is copied into the target's own instance, which __init created during construction.
target.kqp.__MOVE(source.kqp);
}
public virtual bool arm(bool dne, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
this.__init(GlobalContext);
bool result = false;
return result;
}

}
public class Oqs
{
public short oqt;
public short oqw;
public short bbs;
public short bbt;
public short bbu;
public Oqs(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
this.arm(false, false, GlobalContext);
}
public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Oqs self = this;
// Defaults are oqt 1, oqw 1, bbs 0, bbt 0 and bbu 1.
self.oqt = 1;
self.oqw = 1;
self.bbs = 0;
self.bbt = 0;
self.bbu = 1;
}
public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Oqs copy = new Oqs(GlobalContext);
copy.__MOVE(this, GlobalContext);
return copy;
}
public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
Oqs source = (Oqs) obj;
Oqs target = this;
target.oqt = source.oqt;
target.oqw = source.oqw;
target.bbs = source.bbs;
target.bbt = source.bbt;
target.bbu = source.bbu;
}
public virtual bool arm(bool dne, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
this.__init(GlobalContext);
bool result = false;
return result;
}

}
public class Oqu
{
/// <summary>
/// Named short constants 0, 1 and 2.
/// </summary>
public const System.Int16 im = 0;
public const System.Int16 ip = 1;
public const System.Int16 Oqv = 2;
}
public class Oqz
{
public const System.Int16 awz = 0;
public const System.Int16 axa = 1;
}
public class Ora
{
public const System.Int16 axb = 0;
public const System.Int16 axc = 1;
}
public class Otv
{
public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V[] lha;
public float[] lhd;
/// <summary>
/// Both arrays stay null until __Init is called.
/// </summary>
public Otv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}
public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Otv self = this;
System.Int32 index = (System.Int32) 0;
System.Int32[] dimensions = new System.Int32[] { 2001 };
self.lha = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dimensions, GlobalContext);
index = (System.Int32) 0;
// Fills indices 0 through 2000 with separate V instances, so no two slots share an object.
for (; index < 2001 ; index++)
{
self.lha[index] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
}
dimensions = new System.Int32[] { 2001 };
// lhd is created with the same 2001-element dimensions, but unlike lha no loop fills it here.
self.lhd = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_12(dimensions, GlobalContext);
}

}
}
#pragma warning restore
