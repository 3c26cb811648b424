namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart{

public partial class Yjn : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3,PELTELOR.ElreVia.VisuGenerated.IClientManagerListener,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jeh,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jgb,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb,PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.VisuGenerated.IGenericAccess{

public override bool amw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){

	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	bool ReturnValue = false;

	short index;
	short levelIndex;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint centerPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yoa axis = null;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Zdb workingAxis = null;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ysh curve = null;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Zla workingCurve = null;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gridRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
	short offsetX;
	short offsetY;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Zcd font = null;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ype lineLevel = null;
	PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable variable = null;
	PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2 variable2 = null;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString curveNumber = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	bool curveValid;

	// init entry
	if(! ywe)
	{
	if(this.sip(ctx.Visuelemxychart.Zyz.Initialize, GlobalContext))
	{
	// ynw and ynx are obtained with "as" casts, so each stays null when the provider does not
	// implement that type; later code must check them before use.
	this.ynv = 
	this.bff.ynp;
	this.ynw = 
	this.ynv as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider2;
	this.ynx = 
	this.ynw as __Generated.visuelemxychart.Yny;
	this.ytr = 
	this.bff.qyf;
	this.zqo(GlobalContext);
	this.ly(GlobalContext);
	}
	index = (short)(0);
	while(index <= (this.ywm - 1))
	{
	workingCurve = 
	(__Generated.visuelemxychart.Zla)(this.ynv.GetPntWorkingDataCurve(index, GlobalContext));
	curveValid = true;
	// Each curve is checked only on the first pass. A curve is valid when its working data is
	// absent, or when zld is not -1 and zle is set.
	if( !Equals(workingCurve,ctx.Visuelembase.Constants2.NullObject) )
	{
	if( workingCurve.zld == (-1) )
	{
	curveValid = false;
	}
	if( Equals(workingCurve.zle,ctx.Visuelembase.Constants2.NullObject) )
	{
	curveValid = false;
	}
	}
	if(! curveValid)
	{
	// The error text shows the curve number counted from 1, so index 0 is reported as curve 1.
	curveNumber.__MOVE((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((short)((index + 1))))
	);
	ctx.Visuelembase.Gd(ctx.Visuelemxychart.Zwf.zck,
	this.yts.ywb(ctx.Visuelemxychart.Ytw.yue, false, GlobalContext),
	curveNumber,ctx.Visuelemxychart.Zwh.ept, GlobalContext);
	}else{
	// bgs is set only on valid working curves; an invalid curve is reported and left unmarked.
	workingCurve.bgs = true;
	}
	index = (short)(((index + 1)));
	}
	}


	// update entry
	if(this.sip(ctx.Visuelemxychart.Zyz.Update, GlobalContext))
	{
	// The provider references are fetched again on every update so that a provider replaced since
	// the last cycle is used.
	this.ynv = 
	this.bff.ynp;
	this.ynw = 
	this.ynv as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider2;
	this.ynx = 
	this.ynw as __Generated.visuelemxychart.Yny;
	this.zqu(GlobalContext);
	}

	if( !
	Equals(this.iul,ctx.Visuelembase.Constants2.NullObject) )
	{
	// Center of the element rectangle: origin plus half the size, using integer division. Example:
	// vf 10, uc 41 gives 10 + 20 = 30; an odd width rounds the center toward the origin.
	centerPoint.X = (short)((this.Position.X + (this.Position.Extra1 / 2)));
	centerPoint.Y = (short)((this.Position.Y + (this.Position.Extra2 / 2)));
	if((this.iul.fj.ahs <= 0))
	{
	// A non-positive value here is replaced with 1000 before fk runs, so fk never receives zero or
	// a negative value in this field.
	this.iul.fj.ahs = 1000;
	}
	this.iul.fk(4,this.Bounds.Items,centerPoint,GlobalContext);
	}

	if( !
	Equals(this.jlf,ctx.Visuelembase.Constants2.NullObject) )
	{
	if( !
	ctx.Visufplot.aaae(this.jlf.ynj, this.Bounds,GlobalContext))
	{
	// When aaaf holds for the stored outline, it is simply replaced by the current one: no offset
	// is computed, no previous copy is kept and the change flags stay unset.
	if( ctx.Visufplot.aaaf(this.jlf.ynj,GlobalContext) )
	{
	this.jlf.ynj =
	(__Generated.visuelembase.ChildSlots)
	this.Bounds.__getDeepCopy(GlobalContext);
	}else{
	// The hotspot is shifted only when ywu.yql is non-zero; otherwise only the stored outlines are
	// refreshed.
	if( this.ywu.yql != 0 )
	{
	// The offset is how far corner 0 of the outline has moved since the last stored copy. Example:
	// old corner 100,50 and new corner 130,45 give offsetX 30 and offsetY -5.
	offsetX = (short)((this.Bounds.Items[0].X - this.jlf.ynj.ahu[0].vf));
	offsetY = (short)((this.Bounds.Items[0].Y - this.jlf.ynj.ahu[0].vg));

	// Den Hotspot ebenfalls noch verschieben
	this.jlf.ymr = (short)((this.jlf.ymr + offsetX));
	this.jlf.yms = (short)((this.jlf.yms + offsetY));
	this.jlf.ymt = (short)((this.jlf.ymt + offsetX));
	this.jlf.ymu = (short)((this.jlf.ymu + offsetY));
	}
	// The order matters: ynj must be saved into ynk before it is overwritten with the current
	// outline, or the previous outline is lost.
	this.jlf.ynk =
	(__Generated.visuelembase.ChildSlots)this.jlf.ynj.__getDeepCopy(GlobalContext);
	this.jlf.ynj =
	(__Generated.visuelembase.ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);
	// Both flags are raised only on the path that moved the outline, which tells later processing
	// that a change happened.
	this.jlf.rwx = true;
	this.jlf.ykm = true;
	}
	}
	}

	// Strukt global kopieren
	this.yww =
	(__Generated.visuelemxychart.Ywx)this.iug.__getDeepCopy(GlobalContext);

	// yxa is reset to 0 on every cycle before the work that follows.
	this.ywy.yxa = (short)(0);

	// Gridlayout
	gridRect.X = this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].X;
	gridRect.Y = this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].Y;
	// Width and height count both edge pixels, so they are the corner difference plus one.
	// Example: corners at x 10 and x 109 give a width of 100.
	gridRect.Extra1 = (short)((((this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopRight)].X - this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].X) + 1)))
	;
	gridRect.Extra2 = (short)((((this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerBottomLeft)].Y - this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].Y) + 1)))
	;
	// sww.nse receives a deep copy, so later changes to the local gridRect do not reach it.
	this.sww.nse =
	(__Generated.visuelembase.ShapePoint)gridRect.__getDeepCopy(GlobalContext);

	this.LineWidth = this.yww.vi;

	if( !
	Equals(this.iuu,ctx.Visuelembase.Constants2.NullObject) )
	{
	// iuu works on iwi through ek, and the result is deep-copied back so iwi does not share state
	// with iuu.
	this.iuu.ek = 
	this.iwi;
	this.iuu.alb(GlobalContext);
	// Ergebnis retournieren
	this.iwi = 
	(__Generated.visuelembase.Ef)this.iuu.ek.__getDeepCopy(GlobalContext);
	}

	// Objekt zuweisen
	if( !
	Equals(this.lbk,ctx.Visuelembase.Constants2.NullObject) )
	{
	// ywu is replaced with a deep copy of lbk only when lbk is set; otherwise it keeps its last
	// value.
	this.ywu =
	(__Generated.visuelemxychart.Ypn)this.lbk.__getDeepCopy(GlobalContext);
	}

	// Kurven und Achsen OHNE ChartSpecificTarget holen
	if( !
	Equals(this.ynv,ctx.Visuelembase.Constants2.NullObject) )
	{
	index = (short)(0);
	// The bound is inclusive, so ywk + 1 axes are visited, indices 0 to ywk. The curve loops below
	// stop at ywm - 1.
	while(index <= this.ywk)
	{
	axis = 
	(__Generated.visuelemxychart.Yoa)(this.ynv.GetPntAxis(index, GlobalContext));
	workingAxis = 
	(__Generated.visuelemxychart.Zdb)(this.ynv.GetPntWorkingDataAxis(index, GlobalContext));
	if( !
	Equals(axis,ctx.Visuelembase.Constants2.NullObject) & !
	Equals(workingAxis,ctx.Visuelembase.Constants2.NullObject) )
	{
	axis.yob = workingAxis.zdd;
	if( !
	Equals(workingAxis.zde,ctx.Visuelembase.Constants2.NullObject) )
	{
	// Variable 0 feeds fwc and variable 1 feeds fwd. A missing variable leaves the previous value
	// of that field untouched.
	variable2 = 
	workingAxis.zde.GetVariableItf((short)(0), GlobalContext);
	if( !
	Equals(variable2,ctx.Visuelembase.Constants2.NullObject) )
	{
	axis.fwc = (float)(((PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable)variable2).GetValueREAL(GlobalContext));
	}
	variable2 = 
	workingAxis.zde.GetVariableItf((short)(1), GlobalContext);
	if( !
	Equals(variable2,ctx.Visuelembase.Constants2.NullObject) )
	{
	axis.fwd = (float)(((PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable)variable2).GetValueREAL(GlobalContext));
	}
	}
	// zdc is replaced with a deep copy of the axis before the font and level values are written
	// into it, so those writes change only the working copy and never the axis returned by the
	// provider.
	workingAxis.zdc =
	(__Generated.visuelemxychart.Yoa)axis.__getDeepCopy(GlobalContext);

	// AxisFont
	if(! ctx.Visuelembase.Commands.zl)
	{
	font = 
	(__Generated.visuelemxychart.Zcd)(this.ynv.GetAxisFontLabel(index, GlobalContext));
	if( !
	Equals(font,ctx.Visuelembase.Constants2.NullObject) )
	{
	workingAxis.zdc.rg.aha.__MOVE(font.aha);
	workingAxis.zdc.rg.ahb = font.ahb;
	// Masking with 4294967295 keeps only the low 32 bits. Example: 0x1_0000_0005 becomes 5.
	workingAxis.zdc.rg.agl = (font.agl & 4294967295);
	workingAxis.zdc.rg.ahd = (font.ahd & 4294967295);
	}
	levelIndex = (short)(1);
	// levelIndex counts from 1 to zxf inclusive, and each use subtracts 1, so slots 0 to zxf - 1
	// of ypd are filled.
	while(levelIndex <= ctx.Visuelemxychart.Mos.zxf)
	{
	lineLevel = 
	(__Generated.visuelemxychart.Ype)(this.ynv.GetLineLevelStruct(index, (short)((levelIndex - 1)), GlobalContext));
	if( !
	Equals(lineLevel,ctx.Visuelembase.Constants2.NullObject) )
	{
	workingAxis.zdc.ypd[levelIndex - 1].bgs = lineLevel.bgs;
	workingAxis.zdc.ypd[levelIndex - 1].dx = (float)(lineLevel.dx);
	workingAxis.zdc.ypd[levelIndex - 1].qnf = lineLevel.qnf;
	workingAxis.zdc.ypd[levelIndex - 1].vi = lineLevel.vi;
	workingAxis.zdc.ypd[levelIndex - 1].yoi = lineLevel.yoi;
	workingAxis.zdc.ypd[levelIndex - 1].yoc = lineLevel.yoc;
	workingAxis.zdc.ypd[levelIndex - 1].yjs = lineLevel.yjs;
	workingAxis.zdc.ypd[levelIndex - 1].ypa = lineLevel.ypa;
	// The level font is looked up only when the level structure itself exists; a missing level
	// leaves its slot and its font untouched.
	font = 
	(__Generated.visuelemxychart.Zcd)this.ynv.GetLineLevelFont(index, (short)((levelIndex - 1)), GlobalContext);
	if( !
	Equals(font,ctx.Visuelembase.Constants2.NullObject) )
	{
	workingAxis.zdc.ypd[levelIndex - 1].rg.aha.__MOVE(font.aha);
	workingAxis.zdc.ypd[levelIndex - 1].rg.ahb = font.ahb;
	workingAxis.zdc.ypd[levelIndex - 1].rg.agl = (font.agl & 4294967295);
	workingAxis.zdc.ypd[levelIndex - 1].rg.ahd = (font.ahd & 4294967295);
	}
	}
	levelIndex = (short)(((levelIndex + 1)));
	}
	}
	}
	index = (short)(((index + 1)));
	}

	index = (short)(0);
	while(index <= (this.ywm - 1))
	{
	curve = 
	(__Generated.visuelemxychart.Ysh)(this.ynv.GetPntCurve(index, GlobalContext));
	workingCurve = 
	(__Generated.visuelemxychart.Zla)(this.ynv.GetPntWorkingDataCurve(index, GlobalContext));
	if( !
	Equals(curve,ctx.Visuelembase.Constants2.NullObject) & !
	Equals(workingCurve,ctx.Visuelembase.Constants2.NullObject) )
	{
	curve.ysj = workingCurve.zlb;
	curve.ysk = workingCurve.zlc;
	variable = 
	workingCurve.zle.GetVariableItf((short)(1), GlobalContext);
	if( !
	Equals(variable,ctx.Visuelembase.Constants2.NullObject) )
	{
	// Values are read only through IXYChartGenericVariable2. A variable that implements only the
	// base interface leaves yto or ytp unchanged.
	if( (variable2 = variable as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2) != null )
	{
	curve.yto = variable2.GetValueDINT(GlobalContext);
	}
	}
	variable = 
	workingCurve.zle.GetVariableItf((short)(2), GlobalContext);
	if( !
	Equals(variable,ctx.Visuelembase.Constants2.NullObject) )
	{
	if( (variable2 = variable as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2) != null )
	{
	curve.ytp = variable2.GetValueDINT(GlobalContext);
	}
	}
	// Curve values are written into the provider's curve first and then deep-copied into the
	// working curve, so both hold the same values at the end of the cycle.
	workingCurve.zdc =
	(__Generated.visuelemxychart.Ysh)curve.__getDeepCopy(GlobalContext);
	}
	index = (short)(((index + 1)));
	}
	}

	// ywe is false only before the first pass completes. This flag and the block below therefore
	// act on the first pass only.
	this.znj(!this.ywe, GlobalContext);

	if(! this.ywe)
	{
	this.zps(GlobalContext);
	this.zul(this.ywv, false, GlobalContext);
	this.zkn(GlobalContext);
	this.zse(GlobalContext);
	this.zpm(true, false, GlobalContext);
	}
	this.zri(GlobalContext);

	// Beim ersten Pass erkennen
	this.ywe = true;
	return ReturnValue;
}

}

/// <summary>
/// State structure of the chart. __init sets every field to its default, and the constructor calls
/// it through arm.
/// </summary>
public class Yjo{

public bool rwt;

public bool rwu;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString yjp;

public bool oaa;

public int oab;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr yjq;

public short[] yjv;

public short oaf;

public short[] yjw;

public bool yjx;

public bool yjy;

public bool nzw;

public bool rww;

public bool rwv;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots yjz;

public bool yka;

public short ykb;

public short ykc;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykd;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle yke;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykf;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykg;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykh;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle yki;

public long ykj;

public bool rwx;

public bool ykk;

public bool ykl;

public bool ykm;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yko[] ykn;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ymf[] yme;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymn;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymo;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymp;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ymq;

public short ymr;

public short yms;

public short ymt;

public short ymu;

public bool ymv;

public short ymw;

public short ymx;

public short ymy;

public short ymz;

public bool yna;

public short ynb;

public bool ync;

public short szo;

public short szp;

public short szq;

public short szr;

public short szs;

public short szt;

public short szu;

public short szv;

public bool ynd;

public bool yne;

public short ynf;

public short yng;

public short ynh;

public short yni;

public bool syi;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ynj;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ynk;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ynl;

public bool ynm;

public Yjo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	this.arm(false, false, GlobalContext);
}


	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		this.rwt = false;
		this.rwu = false;
		this.yjp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
		this.oaa = false;
		this.oab = 0;
		this.yjq = null;
		// yjv holds 83 elements and yjw holds 10. __MOVE copies them through __ArrayCopy.__MOVE,
		// so both arrays are expected to have these sizes.
		this.yjv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{83},GlobalContext);
		this.oaf = 0;
		this.yjw = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{10},GlobalContext);
		this.yjx = false;
		this.yjy = false;
		this.nzw = false;
		this.rww = false;
		this.rwv = false;
		this.yjz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.yka = false;
		this.ykb = 0;
		this.ykc = 0;
		this.ykd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.yke = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.yki = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykj = 0;
		this.rwx = false;
		this.ykk = false;
		this.ykl = false;
		this.ykm = false;
		this.ykn = null;
		this.yme = null;
		this.ymn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		this.ymr = 0;
		this.yms = 0;
		this.ymt = 0;
		this.ymu = 0;
		this.ymv = false;
		this.ymw = 0;
		this.ymx = 0;
		this.ymy = 0;
		this.ymz = 0;
		this.yna = false;
		this.ynb = 0;
		this.ync = false;
		this.szo = 0;
		this.szp = 0;
		this.szq = 0;
		this.szr = 0;
		this.szs = 0;
		this.szt = 0;
		this.szu = 0;
		this.szv = 0;
		this.ynd = false;
		this.yne = false;
		this.ynf = 0;
		this.yng = 0;
		this.ynh = 0;
		this.yni = 0;
		this.syi = false;
		this.ynj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.ynk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.ynl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		this.ynm = false;
	}

	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		Yjo result = new Yjo(GlobalContext);
		result.__MOVE(this,GlobalContext);
		return result;
	}

	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	Yjo val = (Yjo)obj;
		this.rwt = val.rwt;
		this.rwu = val.rwu;
		this.yjp.__MOVE(val.yjp);
		this.oaa = val.oaa;
		this.oab = val.oab;
		// yjq, ykn and yme are copied by reference, so a copy shares these objects with its
		// source. Nested structures such as yjz and ymn are deep-copied instead.
		this.yjq = val.yjq;
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.yjv,this.yjv,GlobalContext);
		this.oaf = val.oaf;
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.yjw,this.yjw,GlobalContext);
		this.yjx = val.yjx;
		this.yjy = val.yjy;
		this.nzw = val.nzw;
		this.rww = val.rww;
		this.rwv = val.rwv;
		this.yjz = (__Generated.visuelembase.ChildSlots)val.yjz.__getDeepCopy(GlobalContext);
		this.yka = val.yka;
		this.ykb = val.ykb;
		this.ykc = val.ykc;
		this.ykd = (__Generated.cmpvisuhandler.VisuRectangle)val.ykd.__getDeepCopy(GlobalContext);
		this.yke = (__Generated.cmpvisuhandler.VisuRectangle)val.yke.__getDeepCopy(GlobalContext);
		this.ykf = (__Generated.cmpvisuhandler.VisuRectangle)val.ykf.__getDeepCopy(GlobalContext);
		this.ykg = (__Generated.cmpvisuhandler.VisuRectangle)val.ykg.__getDeepCopy(GlobalContext);
		this.ykh = (__Generated.cmpvisuhandler.VisuRectangle)val.ykh.__getDeepCopy(GlobalContext);
		this.yki = (__Generated.cmpvisuhandler.VisuRectangle)val.yki.__getDeepCopy(GlobalContext);
		this.ykj = val.ykj;
		this.rwx = val.rwx;
		this.ykk = val.ykk;
		this.ykl = val.ykl;
		this.ykm = val.ykm;
		this.ykn = val.ykn;
		this.yme = val.yme;
		this.ymn = (__Generated.cmpvisuhandler.VisuPoint)val.ymn.__getDeepCopy(GlobalContext);
		this.ymo = (__Generated.cmpvisuhandler.VisuPoint)val.ymo.__getDeepCopy(GlobalContext);
		this.ymp = (__Generated.cmpvisuhandler.VisuPoint)val.ymp.__getDeepCopy(GlobalContext);
		this.ymq = (__Generated.cmpvisuhandler.VisuPoint)val.ymq.__getDeepCopy(GlobalContext);
		this.ymr = val.ymr;
		this.yms = val.yms;
		this.ymt = val.ymt;
		this.ymu = val.ymu;
		this.ymv = val.ymv;
		this.ymw = val.ymw;
		this.ymx = val.ymx;
		this.ymy = val.ymy;
		this.ymz = val.ymz;
		this.yna = val.yna;
		this.ynb = val.ynb;
		this.ync = val.ync;
		this.szo = val.szo;
		this.szp = val.szp;
		this.szq = val.szq;
		this.szr = val.szr;
		this.szs = val.szs;
		this.szt = val.szt;
		this.szu = val.szu;
		this.szv = val.szv;
		this.ynd = val.ynd;
		this.yne = val.yne;
		this.ynf = val.ynf;
		this.yng = val.yng;
		this.ynh = val.ynh;
		this.yni = val.yni;
		this.syi = val.syi;
		this.ynj = (__Generated.visuelembase.ChildSlots)val.ynj.__getDeepCopy(GlobalContext);
		this.ynk = (__Generated.visuelembase.ChildSlots)val.ynk.__getDeepCopy(GlobalContext);
		this.ynl.__MOVE(val.ynl);
		this.ynm = val.ynm;
	}

	/// <summary>
	/// The arguments are ignored; arm always resets the structure to defaults and always returns
	/// false.
	/// </summary>
	public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__init(GlobalContext);
		bool retVal = false;
		return retVal;
	}

}

/// <summary>
/// Label structure. Its obm array is copied by reference in __MOVE, so copies share it.
/// </summary>
public class Yjr{

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString yjs;

public char[] obm;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;

public short yjt;

public short obu;

public short yju;

public short lew;

public Yjr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	this.arm(false, false, GlobalContext);
}


	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		this.yjs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		this.rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
		this.yjt = 0;
		this.obu = 0;
		this.yju = 0;
		this.lew = 0;
	}

	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		Yjr result = new Yjr(GlobalContext);
		result.__MOVE(this,GlobalContext);
		return result;
	}

	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	Yjr val = (Yjr)obj;
		this.yjs.__MOVE(val.yjs);
		this.obm = val.obm;
		this.rg = (__Generated.visuelembase.FontSettings)val.rg.__getDeepCopy(GlobalContext);
		this.yjt = val.yjt;
		this.obu = val.obu;
		this.yju = val.yju;
		this.lew = val.lew;
	}

	public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__init(GlobalContext);
		bool retVal = false;
		return retVal;
	}

}

/// <summary>
/// Client-specific axis state. __init allocates 10 entries each for ylq and ylr and 100 entries
/// each for ylx and ylz, and fills every slot, so no slot is ever null after initialization.
/// </summary>
public class Yko : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructAxisClientSpecific {

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykp;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ykq;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yks ykr;

public bool ylj;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ylk;

public bool yll;

public float ylm;

public float yln;

public bool ylo;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr ylp;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr[] ylq;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yls[] ylr;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ylw;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yly[] ylx;

public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yma[] ylz;

public short ymc;

public Yko(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
	this.arm(false, false, GlobalContext);
}


	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		this.ykp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		this.ykr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yks(GlobalContext);
		this.ylj = false;
		this.ylk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		this.yll = false;
		this.ylm = 0;
		this.yln = 0;
		this.ylo = false;
		this.ylp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr(GlobalContext);
		{
			int[] __repeat4 = new int[]{10};
			this.ylq = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_60(__repeat4,GlobalContext);
		}
		for(int __count4 = 0; __count4 < 10; __count4++){
			this.ylq[__count4] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yjr(GlobalContext);
		}
		{
			int[] __repeat5 = new int[]{10};
			this.ylr = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_61(__repeat5,GlobalContext);
		}
		for(int __count5 = 0; __count5 < 10; __count5++){
			this.ylr[__count5] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yls(GlobalContext);
		}
		this.ylw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
		{
			int[] __repeat6 = new int[]{100};
			this.ylx = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_62(__repeat6,GlobalContext);
		}
		for(int __count6 = 0; __count6 < 100; __count6++){
			this.ylx[__count6] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Yly(GlobalContext);
		}
		{
			int[] __repeat7 = new int[]{100};
			this.ylz = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_63(__repeat7,GlobalContext);
		}
		for(int __count7 = 0; __count7 < 100; __count7++){
			this.ylz[__count7] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Yma(GlobalContext);
		}
		this.ymc = 0;
	}

	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__Generated.__GlobalContext ctx = (__Generated.__GlobalContext)GlobalContext;
		Yko result = new Yko(GlobalContext);
		result.__MOVE(this,GlobalContext);
		return result;
	}

	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	Yko val = (Yko)obj;
		this.ykp = (__Generated.cmpvisuhandler.VisuRectangle)val.ykp.__getDeepCopy(GlobalContext);
		this.ykq = (__Generated.cmpvisuhandler.VisuRectangle)val.ykq.__getDeepCopy(GlobalContext);
		this.ykr = (__Generated.visufplot.Yks)val.ykr.__getDeepCopy(GlobalContext);
		this.ylj = val.ylj;
		this.ylk = (__Generated.visuelembase.ChildSlots)val.ylk.__getDeepCopy(GlobalContext);
		this.yll = val.yll;
		this.ylm = val.ylm;
		this.yln = val.yln;
		this.ylo = val.ylo;
		this.ylp = (__Generated.visuelemxychart.Yjr)val.ylp.__getDeepCopy(GlobalContext);
		// The arrays are copied element by element into the existing arrays of this instance
		// rather than replacing them, so both instances must already hold arrays of the sizes set
		// in __init.
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylq,this.ylq,GlobalContext);
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylr,this.ylr,GlobalContext);
		this.ylw.__MOVE(val.ylw);
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylx,this.ylx,GlobalContext);
		__Generated.__Predefined.__ArrayCopy.__MOVE(val.ylz,this.ylz,GlobalContext);
		this.ymc = val.ymc;
	}

	public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__init(GlobalContext);
		bool retVal = false;
		return retVal;
	}

}

}
