/*
 * Part of an XY chart element: it merges settings from source objects, registers clients, reacts
 * to curve variables, packs style values, paints axis sub-items, computes values at positions held
 * in jlf, and resets state. zqo fills the data object, then each curve, then each axis obtained
 * from ynx, copying a source field only where the target still equals a freshly constructed
 * instance's value. Most other methods read state from jlf and per-index working data fetched
 * through ynv, by curve index (0 to ywm-1) or axis index (0 to ywk inclusive). zrg turns a
 * position into an axis value through the axis scale, and zre uses zrg and zuu to write values
 * into curves, axes and variables. thw places a byte in the top 8 bits of a 32-bit value, and zqv
 * joins that byte with a 24-bit field.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
public partial class Yjn: PositionedVisualElement, IVisualElementIEC3, IClientManagerListener, IElementLayoutHandler, Ie, Jeh, Jgb, Cxb, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
/// <summary>
/// Merges source settings into the chart's data, curve and axis objects; nothing happens when ynx
/// is NullObject. For most fields the target keeps its value unless it equals the value a fresh
/// instance holds, so settings already changed from the default are not overwritten by the source.
/// </summary>
public virtual void zqo(IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    short index = 0;
    short subIndex = 0;
    short count = 0;
    Ypn data = null;
    Ypn dataSource = null;
    // Freshly built instances supply the baseline values: a target field counts as unset only
    // while it still equals the field of these objects.
    var dataDefaults = new Ypn(GlobalContext);
    Ysh curve = null;
    Ysh curveSource = null;
    var curveDefaults = new Ysh(GlobalContext);
    Yoa axis = null;
    Yoa axisSource = null;
    var axisDefaults = new Yoa(GlobalContext);

    if (!(ynx == ctx.Visuelembase.Constants2.NullObject)) {
        // The data object is merged only when ynx reports it as not local; the curve and axis
        // loops below run either way.
        if (!((IXYChartDataProvider)ynx).IsElementVarLocal(GlobalContext)) {
            data = (Ypn)((IXYChartDataProvider)ynx).GetPntData(GlobalContext);
            dataSource = ynx.ypm(GlobalContext);
            // The non-short-circuit & evaluates both tests, but the merge needs both the target
            // and the source to be non-null.
            if (!(data == ctx.Visuelembase.Constants2.NullObject) & !(dataSource == ctx.Visuelembase.Constants2.NullObject)) {
                if (data.yoj == dataDefaults.yoj) {
                    data.yoj = dataSource.yoj;
                }
                if (data.yom == dataDefaults.yom) {
                    data.yom = dataSource.yom;
                }
                if (data.yon == dataDefaults.yon) {
                    // Only the low 8 bits of the source are kept, e.g. a source value of 300
                    // becomes 300 & 255 = 44.
                    data.yon = ((short)(((int)(dataSource.yon)) & 255));
                }
                if (data.ypp == dataDefaults.ypp) {
                    data.ypp = dataSource.ypp;
                }
                // Unlike the scalar fields, this pair is passed to zts with no default check here.
                zts(data.yoo, dataSource.yoo, GlobalContext);
                // CompareStrings returning 0 means the target string still equals the default; the
                // copy limit passed is 81 - 2 = 79.
                if (ctx.Stringutils.CompareStrings(__IecString.__toCharArray(data.yox), __IecString.__toCharArray(dataDefaults.yox), GlobalContext) == 0) {
                    ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(data.yox), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(dataSource.yox), GlobalContext);
                }
                if (data.yoy == dataDefaults.yoy) {
                    data.yoy = dataSource.yoy;
                }
                if (data.yoz == dataDefaults.yoz) {
                    data.yoz = dataSource.yoz;
                }
                if (data.ypq == dataDefaults.ypq) {
                    data.ypq = dataSource.ypq;
                }
                if (data.ypv == dataDefaults.ypv) {
                    data.ypv = dataSource.ypv;
                }
                if (data.ypw == dataDefaults.ypw) {
                    data.ypw = dataSource.ypw;
                }
                if (data.ypx == dataDefaults.ypx) {
                    data.ypx = dataSource.ypx;
                }
                if (data.ypy == dataDefaults.ypy) {
                    data.ypy = dataSource.ypy;
                }
                if (data.yqi == dataDefaults.yqi) {
                    data.yqi = dataSource.yqi;
                }
                if (data.yqj == dataDefaults.yqj) {
                    data.yqj = dataSource.yqj;
                }
                if (data.yqk == dataDefaults.yqk) {
                    data.yqk = dataSource.yqk;
                }
                if (data.yql == dataDefaults.yql) {
                    data.yql = dataSource.yql;
                }
                if (data.yqp == dataDefaults.yqp) {
                    data.yqp = dataSource.yqp;
                }
                if (data.yqx == dataDefaults.yqx) {
                    data.yqx = dataSource.yqx;
                }
                if (data.yqy == dataDefaults.yqy) {
                    data.yqy = dataSource.yqy;
                }
                if (data.yqz == dataDefaults.yqz) {
                    data.yqz = dataSource.yqz;
                }
                if (data.yra == dataDefaults.yra) {
                    data.yra = dataSource.yra;
                }
                if (ctx.Stringutils.CompareStrings(__IecString.__toCharArray(data.yrb), __IecString.__toCharArray(dataDefaults.yrb), GlobalContext) == 0) {
                    ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(data.yrb), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(dataSource.yrb), GlobalContext);
                }
            }
        }
        // Curves are visited from 0 to count-1; a count of 0 or less runs no iterations, and count
        // 3 visits indexes 0, 1 and 2.
        count = ((IXYChartDataProvider)ynx).GetNumberOfCurves(GlobalContext);
        index = 0;
        while (!(index > count - 1)) {
            if (!((IXYChartDataProvider)ynx).IsCurveVarLocal(index, GlobalContext)) {
                curve = (Ysh)((IXYChartDataProvider)ynx).GetPntCurve(index, GlobalContext);
                curveSource = ynx.ysg(index, GlobalContext);
                if (!(curve == ctx.Visuelembase.Constants2.NullObject) & !(curveSource == ctx.Visuelembase.Constants2.NullObject)) {
                    // ysj and ysk are copied from the source with no default check, so any
                    // existing target text is replaced.
                    ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(curve.ysj), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(curveSource.ysj), GlobalContext);
                    ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(curve.ysk), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(curveSource.ysk), GlobalContext);
                    if (curve.ysl == curveDefaults.ysl) {
                        curve.ysl = curveSource.ysl;
                    }
                    if (curve.yoi == curveDefaults.yoi) {
                        curve.yoi = curveSource.yoi;
                    }
                    if (curve.Qkj == curveDefaults.Qkj) {
                        curve.Qkj = curveSource.Qkj;
                    }
                    if (curve.qnf == curveDefaults.qnf) {
                        curve.qnf = curveSource.qnf;
                    }
                    if (curve.vi == curveDefaults.vi) {
                        curve.vi = curveSource.vi;
                    }
                    if (curve.yss == curveDefaults.yss) {
                        curve.yss = curveSource.yss;
                    }
                    if (curve.ysw == curveDefaults.ysw) {
                        curve.ysw = curveSource.ysw;
                    }
                    if (curve.ysy == curveDefaults.ysy) {
                        curve.ysy = curveSource.ysy;
                    }
                    if (curve.ysz == curveDefaults.ysz) {
                        curve.ysz = curveSource.ysz;
                    }
                    if (curve.Qkz == curveDefaults.Qkz) {
                        curve.Qkz = curveSource.Qkz;
                    }
                    if (curve.ytb == curveDefaults.ytb) {
                        curve.ytb = curveSource.ytb;
                    }
                    if (curve.ytc == curveDefaults.ytc) {
                        // Masked to the low 8 bits like yon in the data object, e.g. 0x1FF becomes
                        // 0xFF.
                        curve.ytc = ((short)(((int)(curveSource.ytc)) & 255));
                    }
                    // The ytd pair goes to zts with no default check here, the same way as yoo
                    // above.
                    zts(curve.ytd, curveSource.ytd, GlobalContext);
                    if (curve.yte == curveDefaults.yte) {
                        curve.yte = curveSource.yte;
                    }
                    if (curve.ytf == curveDefaults.ytf) {
                        curve.ytf = curveSource.ytf;
                    }
                    if (curve.ytn == curveDefaults.ytn) {
                        curve.ytn = curveSource.ytn;
                    }
                    if (curve.yto == curveDefaults.yto) {
                        curve.yto = curveSource.yto;
                    }
                    if (curve.ytp == curveDefaults.ytp) {
                        curve.ytp = curveSource.ytp;
                    }
                    if (ctx.Stringutils.CompareStrings(__IecString.__toCharArray(curve.ytm), __IecString.__toCharArray(curveDefaults.ytm), GlobalContext) == 0) {
                        ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(curve.ytm), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(curveSource.ytm), GlobalContext);
                    }
                }
            }
            index += 1;
        }
        // Axes use the same loop shape as the curves, with the count taken from GetNumberOfAxes.
        count = ((IXYChartDataProvider)ynx).GetNumberOfAxes(GlobalContext);
        index = 0;
        while (!(index > count - 1)) {
            if (!((IXYChartDataProvider)ynx).IsAxisVarLocal(index, GlobalContext)) {
                axis = (Yoa)((IXYChartDataProvider)ynx).GetPntAxis(index, GlobalContext);
                axisSource = ynx.ynz(index, GlobalContext);
                if (!(axis == ctx.Visuelembase.Constants2.NullObject) & !(axisSource == ctx.Visuelembase.Constants2.NullObject)) {
                    // yob is copied with no default check, like ysj and ysk on curves.
                    ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(axis.yob), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(axisSource.yob), GlobalContext);
                    if (axis.fwc == axisDefaults.fwc) {
                        axis.fwc = (float)axisSource.fwc;
                    }
                    if (axis.fwd == axisDefaults.fwd) {
                        axis.fwd = (float)axisSource.fwd;
                    }
                    if (axis.yoc == axisDefaults.yoc) {
                        axis.yoc = axisSource.yoc;
                    }
                    if (axis.yoh == axisDefaults.yoh) {
                        axis.yoh = axisSource.yoh;
                    }
                    if (axis.yoi == axisDefaults.yoi) {
                        axis.yoi = axisSource.yoi;
                    }
                    if (axis.yoj == axisDefaults.yoj) {
                        axis.yoj = axisSource.yoj;
                    }
                    if (axis.yom == axisDefaults.yom) {
                        axis.yom = axisSource.yom;
                    }
                    if (axis.yon == axisDefaults.yon) {
                        axis.yon = ((short)(((int)(axisSource.yon)) & 255));
                    }
                    zts(axis.yoo, axisSource.yoo, GlobalContext);
                    if (ctx.Stringutils.CompareStrings(__IecString.__toCharArray(axis.yox), __IecString.__toCharArray(axisDefaults.yox), GlobalContext) == 0) {
                        ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(axis.yox), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(axisSource.yox), GlobalContext);
                    }
                    if (ctx.Stringutils.CompareStrings(__IecString.__toCharArray(axis.yjs), __IecString.__toCharArray(axisDefaults.yjs), GlobalContext) == 0) {
                        ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(axis.yjs), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(axisSource.yjs), GlobalContext);
                    }
                    if (axis.nb == axisDefaults.nb) {
                        // Keeps only the low 32 bits of the source, e.g. 0x100000005 becomes 5.
                        axis.nb = axisSource.nb & 4294967295L;
                    }
                    if (axis.yoy == axisDefaults.yoy) {
                        axis.yoy = axisSource.yoy;
                    }
                    if (axis.yoz == axisDefaults.yoz) {
                        axis.yoz = axisSource.yoz;
                    }
                    if (axis.ypa == axisDefaults.ypa) {
                        axis.ypa = axisSource.ypa;
                    }
                    if (axis.ypb == axisDefaults.ypb) {
                        axis.ypb = (float)axisSource.ypb;
                    }
                    if (axis.ypc == axisDefaults.ypc) {
                        axis.ypc = axisSource.ypc;
                    }
                    if (ctx.Stringutils.CompareStrings(__IecString.__toCharArray(axis.ylw), __IecString.__toCharArray(axisDefaults.ylw), GlobalContext) == 0) {
                        ctx.Stringutils.CopyStringChars(__IecString.__toCharArray(axis.ylw), __ConversionFunctions.USINT_TO_DINT(81) - 2, __IecString.__toCharArray(axisSource.ylw), GlobalContext);
                    }
                    // The rg pair is handed to zsz without a default check.
                    zsz(axis.rg, axisSource.rg, GlobalContext);
                    // Sub-items are counted from 1 to Mos.zxf and stored from index 0, so zxf = 3
                    // pairs ypd[0], ypd[1] and ypd[2].
                    subIndex = 1;
                    while (!(subIndex > ctx.Visuelemxychart.Mos.zxf)) {
                        zuw(axis.ypd[((int)(subIndex)) - 1], axisSource.ypd[((int)(subIndex)) - 1], GlobalContext);
                        subIndex += 1;
                    }
                }
            }
            index += 1;
        }
    }
}

/// <summary>
/// Stores the client in the fixed slot table yyy of zcm entries, where yrz = 1 marks a taken slot.
/// The first pass frees any slot already holding this client, so registering the same client twice
/// does not use two slots. The second pass claims the lowest slot with yrz = 0, which may differ
/// from the slot just freed.
/// </summary>
public virtual void ClientCreated(IVisuStructClientData qo, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    short index = 0;
    index = 0;
    while (!(index > zcm - 1)) {
        if (yyy[((int)(index))].abs == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(qo))) {
            yyy[((int)(index))].abs = null;
            yyy[((int)(index))].yrz = 0;
        }
        index += 1;
    }
    index = 0;
    while (!(index > zcm - 1)) {
        if (yyy[((int)(index))].yrz == 0) {
            yyy[((int)(index))].yrz = 1;
            yyy[((int)(index))].abs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(qo));
            break;
        }
        index += 1;
    }
    // The loop leaves index at zcm only when no free slot was found; after a break index is at
    // most zcm-1. For example, with zcm = 4 and every slot held by other clients, index ends at 4
    // and the error is reported.
    if (index > zcm - 1) {
        ctx.Visuelembase.ReportError(zck, yts.ywb(ctx.Visuelemxychart.MessageIds.MessageId13, false, GlobalContext), ctx.Visuelemxychart.Zwh.eps, GlobalContext);
    }
}

/// <summary>
/// Scans curves 0 to ywm-1 and stops at the first curve whose Zqq variable reports through zqr or
/// zqt, after calling zpm(true, false) once.
/// </summary>
public virtual bool zqu(IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    var result = false;
    Zla curve = null;
    short index = 0;
    Zqq variable = null;
    index = 0;
    while (!(index > ywm - 1)) {
        curve = (Zla)ynv.GetPntWorkingDataCurve(index, GlobalContext);
        if (!(curve == ctx.Visuelembase.Constants2.NullObject)) {
            // A curve is checked only when bgs is set and zdc.ysi is not.
            if (curve.bgs & !curve.zdc.ysi) {
                // Curves whose zle is not a Zqq are skipped by the as-cast.
                if ((variable = ((object)curve.zle) as Zqq) != null) {
                    // zqr is asked first; when it returns true, zqt is not called for that curve.
                    if (variable.zqr(true, GlobalContext)) {
                        zpm(true, false, GlobalContext);
                        return result;
                    }
                    if (variable.zqt(true, GlobalContext)) {
                        zpm(true, false, GlobalContext);
                        return result;
                    }
                }
            }
        }
        index += 1;
    }
    return result;
}

/// <summary>
/// Copies fields from zxz into hzo, packing each paired value into one 32-bit number: the low 24
/// bits come from one field and the top 8 bits come from thw of another. For example, yoq =
/// 0x00FF8000 and yor = 0x80 give 0xFF8000 | 0x80000000 = 0x80FF8000.
/// </summary>
public virtual void zqv(Qld hzo, Yop zxz, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    long value = 0l;
    // DINT_TO_DWORD makes the signed value unsigned, and the mask drops everything above bit 23
    // before thw supplies the top byte.
    value = ((long)(__ConversionFunctions.DINT_TO_DWORD(zxz.yoq))) & 16777215L;
    hzo.asp.agp = value | thw(zxz.yor, GlobalContext);
    // qv receives the same packed value just stored in agp.
    hzo.asp.qv = ((long)(hzo.asp.agp));
    value = ((long)(__ConversionFunctions.DINT_TO_DWORD(zxz.yos))) & 16777215L;
    hzo.emt = value | thw(zxz.yot, GlobalContext);
    hzo.wr = zxz.wr;
    hzo.ws.vf = zxz.emu;
    hzo.ws.vg = zxz.emv;
    // Only the values 0, 1 and 2 are copied; any other zxz.qle leaves hzo.qle as it was.
    if (zxz.qle == ((short)(0))) {
        hzo.qle = 0;
    } else if (zxz.qle == ((short)(1))) {
        hzo.qle = 1;
    } else if (zxz.qle == ((short)(2))) {
        hzo.qle = 2;
    }
    // asc is reset to 0 first, so it ends up 1 exactly when yov is false, whatever value it held
    // before.
    hzo.asc = 0;
    if (!zxz.yov) {
        hzo.asc = 1;
    }
    hzo.asd = zxz.asd;
    // qlf gets its low 24 bits from zxz, but its top byte comes from ColorPalette.sec rather than
    // from zxz.
    value = ((long)(zxz.qlf)) & 16777215L;
    hzo.qlf = value | thw(ctx.Visufplot.ColorPalette.sec, GlobalContext);
}

/// <summary>
/// For axis vf, goes through its sub-items 1 to Mos.zxf. Each sub-item with bgs set and no -1
/// coordinate is drawn through yyr, and its zki is also painted when ylq's yju is positive. Entries
/// in ylr and ylq are read at index-1.
/// </summary>
public virtual void zqx(Sxa tei, short vf, bool thp, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    short index = 0;
    var rect = new ChildSlots(GlobalContext);
    short color = 0;
    Sxa surface = null;
    Zdb axisData = null;

    index = 1;
    while (!(index > ctx.Visuelemxychart.Mos.zxf)) {
        // The working data is fetched with vf, not index, so each pass of the loop gets the same
        // axis object.
        axisData = (Zdb)ynv.GetPntWorkingDataAxis(vf, GlobalContext);
        if (!(axisData == ctx.Visuelembase.Constants2.NullObject)) {
            if (axisData.zdc.ypd[((int)(index)) - 1].bgs) {
                // A -1 in any of the four coordinates of ylt or ylu skips the sub-item; the
                // non-short-circuit & evaluates all four checks.
                if (!(jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ylt.vg == -1) & !(jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ylu.vg == -1) & !(jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ylt.vf == -1) & !(jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ylu.vf == -1)) {
                    // ztu turns the sub-item's qnf into the short passed as the colour argument of
                    // yyr.
                    color = ztu(axisData.zdc.ypd[((int)(index)) - 1].qnf, GlobalContext);
                    ctx.Visufplot.yyr(tei, jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ylt, jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ylu, jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].ane, jlf.ykn[((int)(vf))].ylr[((int)(index)) - 1].vi, color, thp, GlobalContext);
                    if (jlf.ykn[((int)(vf))].ylq[((int)(index)) - 1].yju > 0) {
                        // The surface comes from sww.sxn for the rectangle returned by zaz, so zki
                        // paints into an area sized by its own rectangle.
                        rect = axisData.zkk[((int)(index)) - 1].zki.zaz(GlobalContext);
                        surface = sww.sxn(rect, GlobalContext);
                        axisData.zkk[((int)(index)) - 1].zki.Paint(surface, thp, GlobalContext);
                    }
                }
            }
        }
        index += 1;
    }
}

/// <summary>
/// Routes event code 16 with ywv through bki only when nnu is false, and stores the returned id in
/// szc. Otherwise szc becomes -1. The method returns false on both paths.
/// </summary>
public virtual bool ApplyBounds(IElementBatch bki, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    var result = false;
    int id = -1;
    if (!ctx.Visuelembase.nnu(this, GlobalContext)) {
        id = bki.RouteEventWithFocus(16l, ywv, GlobalContext);
    }
    szc = id;
    return result;
}

/// <summary>
/// Stores igk in yml of point zyg of curve ynq. It checks ynq against 0 and ywm and zyg against 0
/// and curve.zlg before indexing, and skips the write when the curve, the ymj array or the point's
/// azb is NullObject.
/// </summary>
public virtual void zqz(int igk, short ynq, short zyg, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    Ymk point = null;
    Zla curve = null;

    if (ynq >= ((short)(0)) & ynq <= ywm) {
        curve = (Zla)ynv.GetPntWorkingDataCurve(ynq, GlobalContext);
        if (!(curve == ctx.Visuelembase.Constants2.NullObject)) {
            if (zyg >= ((short)(0)) & zyg < curve.zlg) {
                if (!(jlf.yme[((int)(ynq))].ymj == ctx.Visuelembase.Constants2.NullObject)) {
                    point = jlf.yme[((int)(ynq))].ymj[((int)(zyg))];
                    if (!(point.azb == ctx.Visuelembase.Constants2.NullObject)) {
                        point.yml = igk;
                    }
                }
            }
        }
    }
}

/// <summary>
/// Draws the region edges when iwi.ue is false. It derives a rectangle from the Bounds corners,
/// keeps a copy in jlf.yjz, inflates rect by ade.Version and deflates jlf.yjz by adf on all four
/// sides. The edges are drawn only when jrr accepts Data and rect.
/// </summary>
public virtual bool ProcessText(VisualElementState ux, FilledColorScheme add, ElementLook ade, short adf, short adc, long wa, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    // add and ade are replaced by their __getDeepCopy results before use, so later calls receive
    // those objects rather than the caller's references.
    add = ((FilledColorScheme)(add.__getDeepCopy(GlobalContext)));
    ade = ((ElementLook)(ade.__getDeepCopy(GlobalContext)));
    var result = false;

    ShapePoint bounds = new ShapePoint(GlobalContext);
    var rect = new ChildSlots(GlobalContext);

    if (!iwi.ue) {
        bounds.X = Bounds.Items[((int)(ctx.Visuelembase.Constants2.CornerTopLeft))].X;
        bounds.Y = Bounds.Items[((int)(ctx.Visuelembase.Constants2.CornerTopLeft))].Y;
        // Width and height include both edge pixels. For example, top-left (10,20), top-right
        // (109,20) and bottom-left (10,69) give a width of 100 and a height of 50.
        bounds.Extra1 = ((short)(Bounds.Items[((int)(ctx.Visuelembase.Constants2.CornerTopRight))].X - Bounds.Items[((int)(ctx.Visuelembase.Constants2.CornerTopLeft))].X + 1));
        bounds.Extra2 = ((short)(Bounds.Items[((int)(ctx.Visuelembase.Constants2.CornerBottomLeft))].Y - Bounds.Items[((int)(ctx.Visuelembase.Constants2.CornerTopLeft))].Y + 1));
        ctx.Visufplot.zzc(bounds, rect, GlobalContext);
        if (!(jlf == ctx.Visuelembase.Constants2.NullObject)) {
            // yjz is assigned before the InflateRegion call, so it holds the rectangle as zzc
            // produced it, and the DeflateRegion call below works on this copy rather than on the
            // inflated rect.
            jlf.yjz = ((ChildSlots)(rect.__getDeepCopy(GlobalContext)));
        }
        ctx.Visuelembase.InflateRegion(rect, ade.Version, GlobalContext);
        ctx.Visuelembase.DeflateRegion(jlf.yjz, adf, adf, adf, adf, GlobalContext);
        if (!(jlf == ctx.Visuelembase.Constants2.NullObject)) {
            if (ctx.Visuelembase.jrr(Data, rect, GlobalContext)) {
                Data.GlobalData.ChartMath.DrawRegionEdges(jlf.yjz, 0, ade, add, true, Data, Data.PaintBuffer, GlobalContext);
            }
        }
    }
    return result;
}

public virtual bool zrc(IGlobalContext GlobalContext) {
    var result = false;
    var changed = false;
    result = changed;
    return result;
}

/// <summary>
/// Moves the byte into bits 24 to 31. A rotate left by 24 within 32 bits followed by the 0xFF000000
/// mask acts as a shift, e.g. 200 (0xC8) becomes 0xC8000000 = 3355443200.
/// </summary>
public virtual long thw(short tkw, IGlobalContext GlobalContext) {
    long result = 0l;
    long value = 0l;
    value = ((long)(__ConversionFunctions.BYTE_TO_DWORD(tkw)));
    value = __Rotate.rol(value, 24, 32) & 4278190080L;
    result = value;
    return result;
}

/// <summary>
/// Computes values at the positions stored in jlf and writes them into curves, axes and variables.
/// -10000 marks "no position", and any slot left at -10000 gets the value 0. Curves run from 0 to
/// ywm-1 and use jlf.ymr and jlf.ymt. Axes run from 0 to ywk inclusive; axis ywl uses ymr and ymt,
/// and the other axes use yms and ymu only when ywu.yqp is 1 or 2.
/// </summary>
public virtual void zre(IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    short index = 0;
    float value = 0f;
    short first = 0;
    short second = 0;
    Ysh curve = null;
    Yoa axis = null;
    Zla curveData = null;
    Zdb axisData = null;
    IXYChartGenericVariable variable = null;

    index = 0;
    while (!(index > ywm - 1)) {
        // Both slots are reset for every curve, so a position chosen for one curve does not carry
        // over to the next.
        first = -10000;
        second = -10000;
        curve = (Ysh)ynv.GetPntCurve(index, GlobalContext);
        if (!(curve == ctx.Visuelembase.Constants2.NullObject)) {
            // For curves, yql 1 sets only the first position and yql 2 sets both; any other value
            // leaves both at -10000.
            if (ywu.yql == 1) {
                first = jlf.ymr;
            } else {
                if (ywu.yql == 2) {
                    first = jlf.ymr;
                    second = jlf.ymt;
                }
            }
            value = 0f;
            if (!(first == -10000)) {
                value = (float)zuu(index, first, GlobalContext);
            }
            curve.ypi = value;
            curveData = (Zla)ynv.GetPntWorkingDataCurve(index, GlobalContext);
            if (!(curveData == ctx.Visuelembase.Constants2.NullObject)) {
                // Only the first value, ypi, is pushed into variable 0 of the working data; ypj is
                // stored on the curve alone.
                variable = curveData.zle.GetVariableItf(((short)(0)), GlobalContext);
                if (!(variable == ctx.Visuelembase.Constants2.NullObject)) {
                    variable.SetValueREAL(value, GlobalContext);
                }
            }
            value = 0f;
            if (!(second == -10000)) {
                value = (float)zuu(index, second, GlobalContext);
            }
            curve.ypj = value;
        }
        index += 1;
    }
    index = 0;
    while (!(index > ywk)) {
        first = -10000;
        second = -10000;
        axis = (Yoa)ynv.GetPntAxis(index, GlobalContext);
        axisData = (Zdb)ynv.GetPntWorkingDataAxis(index, GlobalContext);
        if (!(axis == ctx.Visuelembase.Constants2.NullObject) & !(axisData == ctx.Visuelembase.Constants2.NullObject)) {
            // For axes, any non-zero yql other than 1 takes both positions, so yql 3 behaves like
            // yql 2 here, whereas the curve loop treats it like 0.
            if (ywu.yql != 0) {
                if (index == ywl) {
                    if (ywu.yql == 1) {
                        first = jlf.ymr;
                    } else {
                        first = jlf.ymr;
                        second = jlf.ymt;
                    }
                } else {
                    if (ywu.yqp == 1 | ywu.yqp == 2) {
                        if (ywu.yql == 1) {
                            first = jlf.yms;
                        } else {
                            first = jlf.yms;
                            second = jlf.ymu;
                        }
                    }
                }
            }
            value = 0f;
            if (!(first == -10000)) {
                value = zrg(index, first, GlobalContext);
            }
            axis.ypi = value;
            axisData.ypi = value;
            // Only axis ywl also pushes its first value into yws, and only when yws is not
            // NullObject.
            if (index == ywl) {
                if (!(yws == ctx.Visuelembase.Constants2.NullObject)) {
                    yws.SetValueREAL(value, GlobalContext);
                }
            }
            value = 0f;
            if (!(second == -10000)) {
                value = zrg(index, second, GlobalContext);
            }
            axis.ypj = value;
            axisData.ypj = value;
        }
        index += 1;
    }
}

/// <summary>
/// Walks the client manager's clients between SaveIteration and RestoreIteration, so an iteration
/// already in progress resumes where it was after this call. The break only exits the loop, so the
/// restore also runs when a result is found. The result is jlf when at least one client exists, jmy
/// is not -1 and jlf.yjy is set; otherwise it is null.
/// </summary>
public virtual Yjo zrf(IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    Yjo result = null;
    short savedIteration = 0;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = null;
    Yjo candidate = null;

    result = null;
    savedIteration = ((IClientManager)ctx.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext);
    ((IClientManager)ctx.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
    client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((IClientManager)ctx.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext)));
    while (!(client == ctx.Visuelembase.Constants2.NullObject)) {
        if (!(jmy == -1)) {
            // The runtime has a single client, and its chart state is jlf.
            candidate = jlf;
            if (!(candidate == ctx.Visuelembase.Constants2.NullObject)) {
                if (candidate.yjy) {
                    result = candidate;
                    break;
                }
            }
        }
        client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((IClientManager)ctx.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext)));
    }
    ((IClientManager)ctx.Visuelembase.Commands.ClientManager).RestoreIteration(savedIteration, GlobalContext);
    return result;
}

/// <summary>
/// Returns 0 when zcx is outside 0 to ywk, when the axis working data or its zcz scale is
/// NullObject, or when bgs is false; otherwise it returns zcz.GetValue(awm) as a float.
/// </summary>
public virtual float zrg(short zcx, short awm, IGlobalContext GlobalContext) {
    var ctx = ((__GlobalContext)GlobalContext);
    var result = 0f;
    Yzv scale = null;
    Zdb axisData = null;

    result = 0f;
    if (zcx >= ((short)(0)) & zcx <= ywk) {
        axisData = (Zdb)ynv.GetPntWorkingDataAxis(zcx, GlobalContext);
        if (!(axisData == ctx.Visuelembase.Constants2.NullObject)) {
            if (axisData.bgs) {
                scale = axisData.zcz;
                if (!(scale == ctx.Visuelembase.Constants2.NullObject)) {
                    result = (float)scale.GetValue(awm, GlobalContext);
                }
            }
        }
    }
    return result;
}

/// <summary>
/// odq(true) runs first in every case; the rest runs only when jlf.yjy is set.
/// </summary>
public virtual void zrh(Zbu tbs, IGlobalContext GlobalContext) {
    tbs = ((Zbu)(tbs.__getDeepCopy(GlobalContext)));
    short index = 0;

    odq(true, GlobalContext);

    if (jlf.yjy) {
        jlf.ynb = 1;
        index = 0;
        // Clears ylo for every axis from 0 to ywk inclusive, the same range the axis loops in zre
        // use.
        while (!(index > ywk)) {
            jlf.ykn[((int)(index))].ylo = false;
            index += 1;
        }
        jlf.szs = tan;
        jlf.szt = tan;
        jlf.szu = tan;
        jlf.szv = tan;
        // szw and tab are each given their own __getDeepCopy result rather than one shared
        // reference, and zum is called after both have been set.
        szw = ((Zbu)(tbs.__getDeepCopy(GlobalContext)));
        tab = ((Zbu)(tbs.__getDeepCopy(GlobalContext)));
        zum(GlobalContext);
        zbo = true;
    }
}
}
}
