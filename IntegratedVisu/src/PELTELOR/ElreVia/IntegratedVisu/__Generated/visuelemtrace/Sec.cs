/*
 * Holds two integers that the context constructor sets to 1 and 2 through arm and __init, and that
 * copies carry over field by field.
 */
#pragma warning disable 109, 168, 219, 162, 0169

using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{

public class Sec {
	public int sed;
	public int see;
	public Sec(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		arm(false,false,GlobalContext);
	}
	/// <summary>
	/// Leaves sed and see at zero. __getDeepCopy uses it because __MOVE overwrites both fields
	/// right after.
	/// </summary>
	public Sec() {
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		sed = 1;
		see = 2;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sec __CASTEDOBJECT = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sec();
		__CASTEDOBJECT.__MOVE(this,GlobalContext);
		return __CASTEDOBJECT;
	}
	public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sec oberObjekt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sec) obj;
		sed = oberObjekt.sed;
		see = oberObjekt.see;
	}
	/// <summary>
	/// dff and baj are unused; the call resets sed to 1 and see to 2 and always returns false.
	/// </summary>
	public virtual bool arm(bool dff,bool baj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool res = false;
		return res;
	}
}

}
