/*
 * Bundles one fill color scheme with two element looks, and hands out copies rather than the
 * objects it holds. The constructor runs arm, which runs __init to allocate the three children.
 * Initialize then writes their values, so it must follow construction, and any later call to arm
 * or __init swaps in new children and drops those values. Copying goes through __getDeepCopy and
 * __MOVE, which replace each child with the result of that child's own __getDeepCopy.
 */
#pragma warning disable 109, 168, 219, 162, 0169

using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{

/// <summary>
/// Holds one FilledColorScheme and two ElementLook objects. Each instance owns its own children, and the copy methods below
/// never hand out or take in a shared reference.
/// </summary>
public class Sdo {
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme rvb;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook rvc;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook kom;
	public Sdo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		// The cast throws InvalidCastException if the context is not a __GlobalContext, before any
		// child is built.
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		arm(false,false,GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		rvb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		rvc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		kom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
	}
	/// <summary>
	/// Builds a new Sdo, whose constructor already allocates three children, then lets __MOVE
	/// replace them with copies taken from this instance.
	/// </summary>
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sdo __CASTEDOBJECT = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sdo(GlobalContext);
		__CASTEDOBJECT.__MOVE(this,GlobalContext);
		return __CASTEDOBJECT;
	}
	public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		// A null obj passes the cast and then fails on the first field access below, while an
		// object of another type throws InvalidCastException here.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sdo oberObjekt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Sdo) obj;
		rvb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) oberObjekt.rvb.__getDeepCopy(GlobalContext)
;
		rvc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) oberObjekt.rvc.__getDeepCopy(GlobalContext)
;
		kom = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) oberObjekt.kom.__getDeepCopy(GlobalContext)
;
	}
	/// <summary>
	/// dff and baj are not read; the call only reallocates the children and always returns false.
	/// </summary>
	public virtual bool arm(bool dff,bool baj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool res = false;
		return res;
	}
	public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	}
	public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		// Masking with 4294967295 keeps only the low 32 bits of each constant.
		rvb.SecondaryColor = (__INSTANCE.Visuelembase.Constants2.ColorWhite & 4294967295);
		rvb.PrimaryColor = (__INSTANCE.Visuelembase.Constants2.ColorArgbRed & 4294967295);
		// Both looks get the same defaults: Version 1 and ValueA and ValueB zero.
		rvc.Version = 1;
		rvc.ValueA = 0;
		rvc.ValueB = 0;
		kom.Version = 1;
		kom.ValueA = 0;
		kom.ValueB = 0;
		return;
	}
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook sdp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		// Returns a copy of kom made twice over, so the caller gets its own object rather than kom
		// itself. The two objects built first are replaced before they are used.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook __RESVAR0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook __RESVAR1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		__RESVAR1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) kom.__getDeepCopy(GlobalContext)
;
		__RESVAR0 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __RESVAR1.__getDeepCopy(GlobalContext);
		return __RESVAR0;
	}
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme rvf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		// Same pattern as sdp, applied to rvb.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme __RESVAR0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme __RESVAR1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		__RESVAR1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) rvb.__getDeepCopy(GlobalContext)
;
		__RESVAR0 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) __RESVAR1.__getDeepCopy(GlobalContext);
		return __RESVAR0;
	}
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook rvg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		// Same pattern as sdp, applied to rvc.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook __RESVAR0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook __RESVAR1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		__RESVAR1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) rvc.__getDeepCopy(GlobalContext)
;
		__RESVAR0 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __RESVAR1.__getDeepCopy(GlobalContext);
		return __RESVAR0;
	}
}

}
