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
/// Draws a rectangle outline from two corner points using the drawing engine and references given
/// to Initialize.
/// </summary>
public class Aef {
	public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 cjv;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget hiw;
	public Aef(IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		arm(false,false,GlobalContext);
	}
	
	
	public virtual void __init(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		cjv =  null;
		hiw =  null;
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aef result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aef(GlobalContext);
		result.__MOVE((Aef)(this),GlobalContext);
		return result;
	}

	public virtual void __MOVE(System.Object obj,IGlobalContext GlobalContext){
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aef __in = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aef)obj;
		cjv =  __in.cjv;
		hiw = __in.hiw;
	}
	
	public virtual bool arm(bool bez, bool baj, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool arm = false;
		return arm;
	}
	
	//<summary>Function gets called when DrawingSystem element gets connected to its referenced objects and its variables got updated first time. The element will be first time painted after this call.</summary>
	//<param name="GlobalContext">.</param>
	public virtual void alb(IGlobalContext GlobalContext) {
	}
	
	//<summary>Assistance function for the copy of the values of given arguments to the base points and converting them to draw coordinates.</summary>
	//<param name="hiz">the X coordinate of the lower left base point.</param>
	//<param name="hja">the Y coordinate of the lower left base point.</param>
	//<param name="hjb">the x-coordinate of the upper right base point.</param>
	//<param name="hjc">the y-coordinate of the upper right base point.</param>
	//<param name="gwx">the configured type element to get information on the LineType and the drawing color.</param>
	//<param name="GlobalContext">.</param>
	public virtual void hiy( PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper hiz,  PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper hja,  PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper hjb,  PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper hjc,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae gwx, IGlobalContext GlobalContext) {
		// Em has at least four points in ahu; corners 0 and 2 come from the arguments, and corners
		// 1 and 3 are derived from them.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots _lLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		System.Int16 _lLineType = 0;
		// REAL_TO_INT converts the float coordinates to integers before drawing.
		_lLine.Items[(System.Int32)0].X = __ConversionFunctions.REAL_TO_INT((float)(hiz.value));
		_lLine.Items[(System.Int32)0].Y = __ConversionFunctions.REAL_TO_INT((float)(hja.value));
		_lLine.Items[(System.Int32)2].X = __ConversionFunctions.REAL_TO_INT((float)(hjb.value));
		_lLine.Items[(System.Int32)2].Y = __ConversionFunctions.REAL_TO_INT((float)(hjc.value));
		// Corner 1 takes x from corner 2 and y from corner 0, and corner 3 takes the opposite,
		// which walks the rectangle. For example, (0,0) and (10,5) give (10,0) and (0,5).
		_lLine.Items[(System.Int32)1].X = _lLine.Items[(System.Int32)2].X;
		_lLine.Items[(System.Int32)1].Y = _lLine.Items[(System.Int32)0].Y;
		_lLine.Items[(System.Int32)3].X = _lLine.Items[(System.Int32)0].X;
		_lLine.Items[(System.Int32)3].Y = _lLine.Items[(System.Int32)2].Y;
		// The value passed as line type depends on whether corner 0 is below or left of corner 2
		// in either coordinate.
		if (_lLine.Items[(System.Int32)0].Y < _lLine.Items[(System.Int32)2].Y || _lLine.Items[(System.Int32)0].X < _lLine.Items[(System.Int32)2].X) {
			_lLineType = (System.Int16)(4);
		} 
		else {
			_lLineType = (System.Int16)(3);
		}
		// This needs Initialize to have run first, because cjv is null until then and the call
		// would throw.
		cjv.GlobalData.ChartMath.DrawRegionEdges(_lLine,_lLineType,gwx.qm,gwx.on,true,cjv,hiw,GlobalContext);
	}
	
	//<summary>Initialize porcedure sets the members.</summary>
	//<param name="qo">the instance level variable of the client (QueryObject ID_QueryElement) representing the visuelement.</param>
	//<param name="qp">the reference to the references of the visuelement.</param>
	//<param name="GlobalContext">.</param>
	public virtual void Initialize( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, IGlobalContext GlobalContext) {
		cjv =  qo;
		hiw = qp;
	}
	
	//<summary>Method transforms the coordains of the two given base points to draw coordinates (pixel).</summary>
	//<param name="hjd">the lower left base point On = x and Ox = y coordinate.</param>
	//<param name="hje">the upper right base point On = x and Ox = y coordinate.</param>
	//<param name="gwx">the configured element.</param>
	//<param name="GlobalContext">.</param>
	public virtual void apd( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ArrayDataSource hjd,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ArrayDataSource hje,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae gwx, IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper lHelpX1 = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper(hjd.gxm);
		PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper lHelpOx1 = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper(hjd.gxn);
		PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper lHelpX2 = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper(hje.gxm);
		PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper lHelpOx2 = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper(hje.gxn);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae _lConfig = gwx;
		// The wrappers pass by reference, but hiy never changes their values, so the points come
		// back unchanged.
		hiy(lHelpX1,lHelpOx1,lHelpX2,lHelpOx2,_lConfig,GlobalContext);
		hjd.gxm = lHelpX1.value;
		hjd.gxn = lHelpOx1.value;
		hje.gxm = lHelpX2.value;
		hje.gxn = lHelpOx2.value;
	}
}
}
#pragma warning restore 109
