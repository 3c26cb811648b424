/*
 * Holds the settings of an axis system: two RealLists managed by setter/getter pairs, two corner
 * points, look and font objects, two Hu string holders with index fields and several Int16
 * options. __init only builds empty sub-objects. Initialize then fills in the defaults, so a
 * freshly constructed or arm-reset instance differs from an initialized one, for example fud is 0
 * instead of 3. The setters and getters deep-copy the lists in both directions, so no caller ever
 * holds a reference to gwr or gws. __MOVE deep-copies every sub-object except gwu and gwv.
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
public class Aco  : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbAxisSystemConfig {
	/// <summary>
	/// gxf stores and gxh returns gwr; gxi stores and gxg returns gws.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gwr;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gws;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fkj;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gwt;
	/// <summary>
	/// gwu and gwv start as null. They are the only reference fields __MOVE shares with the source
	/// instead of copying.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hf gwu;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hf gwv;
	public System.Int16 gww;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook gwx;
	public System.Int16 gwy;
	public System.Int16 fud;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hu gwz;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hu gxa;
	public System.Int16 gxb;
	public System.Int16 gxc;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings gxd;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings gxe;
	public Aco(IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		arm(false,false,GlobalContext);
	}
	
	
	public virtual void __init(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		gwr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		gws = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		fkj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		gwt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		gwu = null;
		gwv = null;
		gww = 0;
		gwx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		gwy = 1;
		// Initialize later overwrites this with 3.
		fud = 0;
		gwz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hu(GlobalContext);
		gxa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hu(GlobalContext);
		gxb = 0;
		gxc = 0;
		gxd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
		gxe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aco result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aco(GlobalContext);
		result.__MOVE((Aco)(this),GlobalContext);
		return result;
	}

	public virtual void __MOVE(System.Object obj,IGlobalContext GlobalContext){
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aco __in = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aco)obj;
		gwr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)__in.gwr.__getDeepCopy(GlobalContext);
		gws = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)__in.gws.__getDeepCopy(GlobalContext);
		fkj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__in.fkj.__getDeepCopy(GlobalContext);
		gwt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__in.gwt.__getDeepCopy(GlobalContext);
		gwu = __in.gwu;
		gwv = __in.gwv;
		gww = __in.gww;
		gwx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__in.gwx.__getDeepCopy(GlobalContext);
		gwy = __in.gwy;
		fud = __in.fud;
		gwz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hu)__in.gwz.__getDeepCopy(GlobalContext);
		gxa = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hu)__in.gxa.__getDeepCopy(GlobalContext);
		gxb = __in.gxb;
		gxc = __in.gxc;
		gxd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)__in.gxd.__getDeepCopy(GlobalContext);
		gxe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)__in.gxe.__getDeepCopy(GlobalContext);
	}
	
	public virtual bool arm(bool bez, bool baj, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool arm = false;
		return arm;
	}
	
	//<summary>Function sets the new StringResource that will be used to get texts for the Minimum coordinates</summary>
	//<param name="gwp">StringResources for Minimum coordinates.</param>
	//<param name="GlobalContext">.</param>
	public virtual bool gxf( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gwp, IGlobalContext GlobalContext) {
		// The argument is deep-copied twice, first into the parameter and then into gwr, so later
		// changes to the caller's list do not reach gwr. The result is always false.
		gwp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)gwp.__getDeepCopy(GlobalContext);
		bool gxf = false;
		gwr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)gwp.__getDeepCopy(GlobalContext);
		return gxf;
	}
	
	//<summary>Function sets returns the current StringResource of the Maximum coordinates</summary>
	//<param name="GlobalContext">.</param>
	//<param name="Returns">the Maximum names</param>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gxg(IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList __Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		// A double copy is made here too, so the caller gets an independent RealList.
		__Result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)gws.__getDeepCopy(GlobalContext);
		gxg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)__Result.__getDeepCopy(GlobalContext);
		return gxg;
	}
	
	//<summary>Function sets returns the current StringResource of the Minimum coordinates</summary>
	//<param name="GlobalContext">.</param>
	//<param name="Returns">the Minimum names</param>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gxh(IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList __Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
		// Same two-step copy as gxg, taken from gwr.
		__Result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)gwr.__getDeepCopy(GlobalContext);
		gxh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)__Result.__getDeepCopy(GlobalContext);
		return gxh;
	}
	
	/// <summary>
	/// arn and alb do nothing, and arn always returns false.
	/// </summary>
	public virtual bool arn(bool baj, IGlobalContext GlobalContext) {
		bool arn = false;
		return arn;
	}
	
	//<summary>Function gets called when DrawingSystem element gets connected to its referenced objects and its variables got updated first time. The element will be first time painted after this call.</summary>
	//<param name="GlobalContext">.</param>
	public virtual void alb(IGlobalContext GlobalContext) {
	}
	
	//<summary>Initializes the element and its sub elements.</summary>
	//<param name="GlobalContext">.</param>
	//<param name="Returns">true if successful</param>
	public virtual bool Initialize(IGlobalContext GlobalContext) {
		bool Initialize = false;
		gwy = (System.Int16)(1);
		fud = (System.Int16)(3);
		// Nothing here empties gwz or gxa first, so each further Initialize call runs AddString
		// with __lit0 again on the same objects, while gxb and gxc are set back to 0.
		gwz.AddString(__GlobalContext.__lit0,GlobalContext);
		gxb = (Int16)(0);
		gxa.AddString(__GlobalContext.__lit0,GlobalContext);
		gxc = (Int16)(0);
		gwx.ValueA = 0L;
		gwx.ValueB = 0L;
		gwx.Version = 1;
		gww = (Int16)(1);
		// arm rebuilds gwt and fkj as new VisuPoint objects through __init, so Initialize must run
		// again after an arm reset to restore (1, -1) and (-1, 1).
		gwt.X = 1;
		gwt.Y = -1;
		fkj.X = -1;
		fkj.Y = 1;
		// Always returns true.
		Initialize = true;
		return Initialize;
	}
	
	//<summary>Function sets the new Maximum StringResource</summary>
	//<param name="gwq">the new Maximum StringResource.</param>
	//<param name="GlobalContext">.</param>
	public virtual bool gxi( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList gwq, IGlobalContext GlobalContext) {
		// Mirror of gxf for gws, with the same double copy and a result that is always false.
		gwq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)gwq.__getDeepCopy(GlobalContext);
		bool gxi = false;
		gws = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList)gwq.__getDeepCopy(GlobalContext);
		return gxi;
	}
}
}
#pragma warning restore 109
