/*
 * Pairs two Hk tables, the type Acj.FillData takes as its two inputs. The constructor's arm call
 * runs __init, so neither field is null after construction. __getDeepCopy builds a new instance
 * and lets __MOVE overwrite both fields, and the cast in __MOVE throws if obj is not an Aej.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
/// <summary>
/// Holds two data tables, each allocated fresh and deep-copied by __MOVE, so copies never share a
/// table.
/// </summary>
public class Aej {
	public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk hnp;
	public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk hnq;
	public Aej(IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		arm(false,false,GlobalContext);
	}
	
	
	/// <summary>
	/// Each call, including one made through arm, drops the current tables and stores new Hk
	/// objects; anyone holding the old references keeps them.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		hnp =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk(GlobalContext);
		hnq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk(GlobalContext);
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		// This instance already has two tables from __init, and __MOVE discards them in favour of
		// copies of this object's tables.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aej result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aej(GlobalContext);
		result.__MOVE((Aej)(this),GlobalContext);
		return result;
	}

	public virtual void __MOVE(System.Object obj,IGlobalContext GlobalContext){
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aej __in = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aej)obj;
		hnp =  (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk)__in.hnp.__getDeepCopy(GlobalContext);
		hnq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk)__in.hnq.__getDeepCopy(GlobalContext);
	}
	
	/// <summary>
	/// bez and baj are ignored and the result is always false; the only effect is the reset done by
	/// __init.
	/// </summary>
	public virtual bool arm(bool bez, bool baj, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool arm = false;
		return arm;
	}
}
}
#pragma warning restore 109
