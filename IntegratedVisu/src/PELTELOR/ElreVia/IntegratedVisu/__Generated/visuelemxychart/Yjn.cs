/*
 * Refreshes an XY chart element once per cycle, using ywe to tell the first pass from later ones.
 * On the first pass, if the Initialize phase is active, it caches the data provider. It then
 * checks every curve's working data, reports each invalid curve by number and flags each valid
 * one. On every pass it re-reads the provider in the Update phase and transforms the bounds. It
 * updates the stored bounds and hotspot of jlf, takes fresh copies of the global structs and
 * computes the grid rectangle. It then copies axis and curve values from the provider's working
 * data into the axis and curve structs, storing snapshots back into the working data. Finally it
 * runs znj, the first-pass-only routines and zri, then marks the first pass done.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart{

public partial class Yjn : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3,PELTELOR.ElreVia.VisuGenerated.IClientManagerListener,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jeh,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jgb,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb,PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.VisuGenerated.IGenericAccess{

/// <summary>
/// The return value is always false. ynv, set in the Initialize or Update phase, must be non-null
/// for the axis and curve transfer to run.
/// </summary>
public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){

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
	// ynw and ynx are obtained with "as", so each is null when the provider does not implement
	// that type. ytr is taken from bff at the same time.
	if(this.sip(ctx.Visuelemxychart.ChartLifecyclePhases.Initialize, GlobalContext))
	{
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
	// Runs for indexes 0 to ywm-1, which is nothing when ywm is 0. This loop runs on the first
	// pass even if the Initialize phase was not active, and then relies on ynv already being set.
	index = (short)(0);
	while(index <= (this.ywm - 1))
	{
	workingCurve = 
	(__Generated.visuelemxychart.Zla)(this.ynv.GetPntWorkingDataCurve(index, GlobalContext));
	curveValid = !Equals(workingCurve,ctx.Visuelembase.Constants2.NullObject);
	// Each curve is checked only on the first pass. A curve is valid when its working data is
	// present, zld is not -1 and zle is set.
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
	// The reported number is 1-based: index 0 is reported as "1" and index 2 as "3".
	curveNumber.__MOVE((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((short)((index + 1))))
	);
	ctx.Visuelembase.Gd(ctx.Visuelemxychart.Zwf.zck,
	this.yts.ywb(ctx.Visuelemxychart.MessageIds.MessageId07, false, GlobalContext),
	curveNumber,ctx.Visuelemxychart.Zwh.ept, GlobalContext);
	}else{
	// Only curves that pass all three checks get bgs set.
	workingCurve.bgs = true;
	}
	index = (short)(((index + 1)));
	}
	}


	// update entry
	if(this.sip(ctx.Visuelemxychart.ChartLifecyclePhases.Update, GlobalContext))
	{
	// The provider is re-read every time the Update phase is active, so a provider changed in bff
	// is picked up on that pass.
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
	// The centre is position plus half the extents, with integer division. For example, X 100 and
	// Extra1 51 give 100 + 25 = 125.
	centerPoint.X = (short)((this.Position.X + (this.Position.Extra1 / 2)));
	centerPoint.Y = (short)((this.Position.Y + (this.Position.Extra2 / 2)));
	// An ahs of zero or less is replaced by 1000 before the four bound points are transformed
	// around the centre.
	if((this.iul.Effect.ahs <= 0))
	{
	this.iul.Effect.ahs = 1000;
	}
	this.iul.TransformPoints(4,this.Bounds.Items,centerPoint,GlobalContext);
	}

	if( !
	Equals(this.jlf,ctx.Visuelembase.Constants2.NullObject) )
	{
	if( !
	ctx.Visufplot.aaae(this.jlf.ynj, this.Bounds,GlobalContext))
	{
	// When aaae reports false for the stored ynj against the current Bounds, there are two cases.
	// If aaaf holds, ynj simply becomes a copy of Bounds. Otherwise the old ynj is kept in ynk,
	// ynj is replaced and both change flags are set.
	if( ctx.Visufplot.aaaf(this.jlf.ynj,GlobalContext) )
	{
	this.jlf.ynj =
	(__Generated.visuelembase.ChildSlots)
	this.Bounds.__getDeepCopy(GlobalContext);
	}else{
	// ywu is read here before it is refreshed from lbk further down, so this test uses the value
	// from the previous refresh or the initial one.
	if( this.ywu.yql != 0 )
	{
	// The shift is measured at the first corner. For example, a Bounds X of 120 and a stored vf of
	// 100 give offsetX 20, which is added to ymr and ymt.
	offsetX = (short)((this.Bounds.Items[0].X - this.jlf.ynj.ahu[0].vf));
	offsetY = (short)((this.Bounds.Items[0].Y - this.jlf.ynj.ahu[0].vg));

	// Den Hotspot ebenfalls noch verschieben
	this.jlf.ymr = (short)((this.jlf.ymr + offsetX));
	this.jlf.yms = (short)((this.jlf.yms + offsetY));
	this.jlf.ymt = (short)((this.jlf.ymt + offsetX));
	this.jlf.ymu = (short)((this.jlf.ymu + offsetY));
	}
	this.jlf.ynk =
	(__Generated.visuelembase.ChildSlots)this.jlf.ynj.__getDeepCopy(GlobalContext);
	this.jlf.ynj =
	(__Generated.visuelembase.ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);
	this.jlf.rwx = true;
	this.jlf.ykm = true;
	}
	}
	}

	// Strukt global kopieren
	this.yww =
	(__Generated.visuelemxychart.Ywx)this.iug.__getDeepCopy(GlobalContext);

	// yxa is reset to 0 at the start of every refresh.
	this.ywy.yxa = (short)(0);

	// Gridlayout
	gridRect.X = this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].X;
	gridRect.Y = this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].Y;
	// Width counts both edge pixels: a top-left X of 10 and a top-right X of 109 give 109 - 10 + 1
	// = 100.
	gridRect.Extra1 = (short)((((this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopRight)].X - this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].X) + 1)))
	;
	// Height uses the same inclusive rule between the top-left and bottom-left corners.
	gridRect.Extra2 = (short)((((this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerBottomLeft)].Y - this.Bounds.Items[(int)(ctx.Visuelembase.Constants2.CornerTopLeft)].Y) + 1)))
	;
	this.sww.nse =
	(__Generated.visuelembase.ShapePoint)gridRect.__getDeepCopy(GlobalContext);

	// LineWidth comes from yww, which was copied from iug just above, so it reflects this pass's
	// values.
	this.LineWidth = this.yww.vi;

	if( !
	Equals(this.iuu,ctx.Visuelembase.Constants2.NullObject) )
	{
	// iwi is handed to iuu.ek, alb processes it, and the result is deep-copied back, so iwi does
	// not stay aliased to iuu.ek.
	this.iuu.ek = 
	this.iwi;
	this.iuu.alb(GlobalContext);
	// Ergebnis retournieren
	this.iwi = 
	(__Generated.visuelembase.ElementFlags2)this.iuu.ek.__getDeepCopy(GlobalContext);
	}

	// Objekt zuweisen
	if( !
	Equals(this.lbk,ctx.Visuelembase.Constants2.NullObject) )
	{
	// ywu is replaced only when lbk exists; otherwise it keeps its earlier value.
	this.ywu =
	(__Generated.visuelemxychart.Ypn)this.lbk.__getDeepCopy(GlobalContext);
	}

	// Kurven und Achsen OHNE ChartSpecificTarget holen
	if( !
	Equals(this.ynv,ctx.Visuelembase.Constants2.NullObject) )
	{
	// This loop is inclusive, covering indexes 0 to ywk, which is ywk+1 axes. The curve loop below
	// stops at ywm-1.
	index = (short)(0);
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
	// Variable 0 supplies fwc and variable 1 supplies fwd. A missing variable leaves the earlier
	// value in place.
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
	// The snapshot is taken after yob, fwc and fwd are updated. The font and line-level data below
	// are written into this snapshot, not into axis.
	workingAxis.zdc =
	(__Generated.visuelemxychart.Yoa)axis.__getDeepCopy(GlobalContext);

	// AxisFont
	if(! ctx.Visuelembase.Commands.IsRunning)
	{
	// Fonts and line levels are transferred only while Commands.IsRunning is false.
	font = 
	(__Generated.visuelemxychart.Zcd)(this.ynv.GetAxisFontLabel(index, GlobalContext));
	if( !
	Equals(font,ctx.Visuelembase.Constants2.NullObject) )
	{
	workingAxis.zdc.rg.aha.__MOVE(font.aha);
	workingAxis.zdc.rg.ahb = font.ahb;
	// Masking with 4294967295 keeps only the low 32 bits of the value.
	workingAxis.zdc.rg.agl = (font.agl & 4294967295);
	workingAxis.zdc.rg.ahd = (font.ahd & 4294967295);
	}
	levelIndex = (short)(1);
	// levelIndex runs from 1 to zxf, while the provider and ypd are indexed from 0. For example,
	// level 1 reads provider slot 0 and writes ypd[0].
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
	// Both curve and working data must exist. Variables 1 and 2 are used only when they implement
	// IXYChartGenericVariable2.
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
	// The stored snapshot already includes the updated ysj, ysk, yto and ytp.
	workingCurve.zdc =
	(__Generated.visuelemxychart.Ysh)curve.__getDeepCopy(GlobalContext);
	}
	index = (short)(((index + 1)));
	}
	}

	// znj is passed true only on the first pass, because ywe is still false here.
	this.znj(!this.ywe, GlobalContext);

	if(! this.ywe)
	{
	// These five calls run only on the first pass, in this order.
	this.zps(GlobalContext);
	this.zul(this.ywv, false, GlobalContext);
	this.zkn(GlobalContext);
	this.zse(GlobalContext);
	this.zpm(true, false, GlobalContext);
	}
	// zri runs on every pass.
	this.zri(GlobalContext);

	// Beim ersten Pass erkennen
	this.ywe = true;
	// Because ywe is now true, the first-pass block and the first-pass calls are skipped on later
	// refreshes.
	return ReturnValue;
}

}
}
