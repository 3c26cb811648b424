/*
 * Recomputes the chart's derived drawing state on each call. It turns configured colours into
 * 32-bit values by masking them to 24 bits and ORing in a urm result. It also re-parses axis and
 * level label sources and copies font settings, and it clamps widths and indices. When uql is
 * true, cached texts, sentinels and parse flags are reset first, so everything below is rebuilt.
 * The method then works through tyu's fill values, the axes 0..tuh with their levels, the curves
 * 0..tuj-1, four tyu colours that may fall back to the curve named by tyu.txp, and finally ial.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

	public partial class Toa : PositionedVisualElement, IClientManagerListener, IElementLayoutHandler, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
	{
		public virtual void uom(bool uql, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// color is reused as scratch for each value: a 24-bit colour, or a full DWORD for the
			// ihr/ihs defaults, before urm's result is ORed in and the sum is cut to 32 bits.
			short i = (short)0; short j = (short)0; long color = 0L;
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)null; CurveWorkingData curve = (CurveWorkingData)null; visuelembase.FontSettings current = (visuelembase.FontSettings)null; visuelembase.FontSettings configured = (visuelembase.FontSettings)null;
			short parseResult = (short)0; __IecString firstPart = new __IecString(); __IecString secondPart = new __IecString(); __IecString resolvedText = new __IecString();
			bool sourceChanged = (bool)false;
			// A reset clears the cached texts and axis sentinels, so every later comparison sees a
			// change and recomputes.
			if (uql)
			{
			tue.__MOVE(__GlobalContext.__lit0);
			tzh.__MOVE(__GlobalContext.__lit0);
			tzf = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.jet) | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			ubt = tyu.txw;
			}
			// The uql reset above still runs when tra is missing; only the working-data updates
			// are skipped.
			if (tra == globals.Visuelembase.Constants2.NullObject) return;
			sourceChanged = (bool)false;
			// When ami.GlobalData.ahj differs from the stored copy, sourceChanged forces every axis and
			// marker label source below to be parsed again, even if its own text is unchanged.
			if(globals.Stringutils.ezg(this.gxj.tph.value, __IecString.__toCharArray(Data.GlobalData.ahj), GlobalContext) != 0)
			{
			this.gxj.tph.__MOVE(Data.GlobalData.ahj);
			sourceChanged = true;
			}
			// tul picks the alpha for tzf. At 0 it uses Alpha0, at 4 OpaqueAlpha, and at any other
			// value tyu.tuq, all ORed with tup's low 24 bits.
			color = (__ConversionFunctions.DINT_TO_DWORD(tyu.tup) & 16777215L) & 4294967295L;
			if (tyu.tul == 0)
			{
			tzf = (color | this.urm(globals.Visufplot.ColorPalette.Alpha0, GlobalContext)) & 4294967295L;
			}
			else
			{
			if (tyu.tul == 4)
			{
			tzf = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			}
			else
			{
			tzf = (color | this.urm(tyu.tuq, GlobalContext)) & 4294967295L;
			}
			}
			color = (__ConversionFunctions.DINT_TO_DWORD(tyu.tur) & 16777215L) & 4294967295L;
			tzg = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			// In mode 3, twf is copied to tue and resolved only when uvz reports a difference. An
			// empty text clears tzh, and a failed uwi (negative result) reports trz and also
			// clears tzh. Any other mode clears both on every call.
			if (tyu.tul == 3)
			{
			if (globals.Visuelemxychart.uvz(tue, new __IecString(80, tyu.twf), GlobalContext) != 0)
			{
			tue.__MOVE(tyu.twf);
			if (!(globals.Stringutils.ddu(tue.value, GlobalContext) > 0))
			{
			tzh.__MOVE(__GlobalContext.__lit0);
			}
			else
			{
			if (globals.Visuelemxychart.uwi(tue, tzh, GlobalContext) < 0)
			{
			globals.Visuelembase.ReportError(globals.Visuelemxychart.Uvi.uel, trc.ttc(globals.Visuelemxychart.ChartErrorCodes.trz, true, GlobalContext), globals.Visuelemxychart.Uvk.djn, GlobalContext);
			tzh.__MOVE(__GlobalContext.__lit0);
			}
			}
			}
			}
			else
			{
			tue.__MOVE(__GlobalContext.__lit0);
			tzh.__MOVE(__GlobalContext.__lit0);
			}
			if (tyu.tul == 2)
			{
			// Mode 2 passes tyu.tus to urh with tzi as the first argument.
			this.urh(tzi, tyu.tus, GlobalContext);
			}
			for (i = (short)0; i <= tuh; i++)
			{
			// Axes are skipped when gxj.toz is NullObject, because their label state lives in that
			// array.
			if (this.gxj.toz == globals.Visuelembase.Constants2.NullObject) continue;
			axis = (XyChartAxisWorkingData)tra.GetPntWorkingDataAxis(i, GlobalContext);
			if (uql)
			{
			if (axis != globals.Visuelembase.Constants2.NullObject)
			{
			// 999999 is written as a sentinel so the RangeMin/RangeMax checks below reload the
			// configured range, unless the configured value is itself 999999.
			axis.MinRange = 999999f;
			axis.MaxRange = 999999f;
			axis.ulk = "";
			axis.Tag = "";
			}
			// Emptying tof and zeroing toh makes the uvz comparison below see a new source, so the
			// axis and level labels are parsed again.
			this.gxj.toz[(int)i].tqb.tof.__MOVE(__GlobalContext.__lit0);
			gxj.toz[(int)i].tqb.toh = (short)0;
			// Levels run from 1 to uuo, and every per-level array is indexed j-1.
			for(j=(short)1; j<=globals.Visuelemxychart.Jjz.uuo; j++)
			{
			gxj.toz[(int)i].tqc[j-1].tof.__MOVE(__GlobalContext.__lit0);
			gxj.toz[(int)i].tqc[j-1].toh = (short)0;
			}
			}
			if (axis != globals.Visuelembase.Constants2.NullObject)
			{
			// NoColor falls back to ihr, which is taken as a full DWORD without the 24-bit mask.
			// Configured colours are masked to their RGB bits.
			if (axis.VisuSettings.Color == globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(axis.VisuSettings.Color) & 16777215L) & 4294967295L;
			}
			axis.Ordinal = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (axis.VisuSettings.BackgroundColor == globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.tvx) & 4294967295L);
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(axis.VisuSettings.BackgroundColor) & 16777215L) & 4294967295L;
			}
			// BackgroundType 0 uses Alpha0. Any other type uses the configured
			// BackgroundTransparency, type 2 adds a gradient through urh, and type 3 loads an
			// image.
			if (axis.VisuSettings.BackgroundType == 0)
			{
			axis.Offset = (color | this.urm(globals.Visufplot.ColorPalette.Alpha0, GlobalContext)) & 4294967295L;
			}
			else
			{
			axis.Offset = (color | this.urm(axis.VisuSettings.BackgroundTransparency, GlobalContext)) & 4294967295L;
			}
			if (axis.VisuSettings.BackgroundType == 2)
			{
			this.urh(axis.TextStyle, axis.VisuSettings.BackgroundGradient, GlobalContext);
			}
			// MinLimit and MaxLimit are overwritten only when the configured range changes.
			// Between such changes, this method leaves them at whatever value they already hold.
			if (axis.MinRange != axis.VisuSettings.RangeMin)
			{
			axis.MinRange = (float)axis.VisuSettings.RangeMin;
			axis.MinLimit = (float)axis.VisuSettings.RangeMin;
			}
			if (axis.MaxRange != axis.VisuSettings.RangeMax)
			{
			axis.MaxRange = (float)axis.VisuSettings.RangeMax;
			axis.MaxLimit = (float)axis.VisuSettings.RangeMax;
			}
			if ((globals.Visuelemxychart.uvz(gxj.toz[(int)i].tqb.tof, new __IecString(80, axis.VisuSettings.TlLabel), GlobalContext) != 0) || sourceChanged)
			{
			// The stored text is updated before parsing, so a source that fails to parse is
			// reported once and is parsed again only when its text or ami.GlobalData.ahj changes.
			gxj.toz[(int)i].tqb.tof.__MOVE(axis.VisuSettings.TlLabel);
			// uwn returns 0 when it splits the source into firstPart and secondPart. In that case
			// Ckj builds kqv from the two parts with 17, and toh becomes -1. On any nonzero result
			// kqv is cleared, but only -1 is reported as tsa.
			parseResult = globals.Visuelemxychart.uwn(gxj.toz[(int)i].tqb.tof, firstPart, secondPart, GlobalContext);
			if (parseResult == 0)
			{
			gxj.toz[(int)i].tqb.kqv = globals.Visuelemxychart.Ckj(firstPart, secondPart, 17L, GlobalContext);
			gxj.toz[(int)i].tqb.toh = (short)-1;
			}
			else
			{
			gxj.toz[(int)i].tqb.kqv = null;
			gxj.toz[(int)i].tqb.toh = (short)0;
			if (parseResult == -1)
			{
			globals.Visuelembase.ReportError(globals.Visuelemxychart.Uvi.uel, trc.ttc(globals.Visuelemxychart.ChartErrorCodes.tsa, true, GlobalContext), globals.Visuelemxychart.Uvk.djn, GlobalContext);
			}
			}
			}
			current = gxj.toz[(int)i].tqb.rg;
			// Any of five font fields differing counts as a change. toh is raised only if either
			// face name is non-empty, so a change between two settings with empty face names does
			// not flag it.
			if ((globals.Stringutils.ezg(current.FaceName.value, axis.VisuSettings.Region.aha.value, GlobalContext) != 0) || (current.Weight != axis.VisuSettings.Region.ahc) || (current.Style != axis.VisuSettings.Region.agl) || (current.Color != axis.VisuSettings.Region.ahd) || (current.Height != axis.VisuSettings.Region.ahb))
			{
			if ((!axis.VisuSettings.Region.aha.Equals("") || !current.FaceName.Equals("")))
			{
			gxj.toz[(int)i].tqb.toh = (short)-1;
			}
			// A deep copy is stored, so later edits to VisuSettings.Region are detected by the
			// next comparison rather than shared.
			gxj.toz[(int)i].tqb.rg = (visuelembase.FontSettings)axis.VisuSettings.Region.__getDeepCopy(GlobalContext);
			}
			// A zero font colour means the label uses the axis Ordinal colour.
			if (gxj.toz[(int)i].tqb.rg.Color != 0)
			{
			color = (gxj.toz[(int)i].tqb.rg.Color & 16777215L) & 4294967295L;
			}
			else
			{
			color = (axis.Ordinal & 16777215L) & 4294967295L;
			}
			axis.Timestamp = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (axis.VisuSettings.BackgroundType == 3)
			{
			// The image path is resolved only when it differs from the cached ulk. The resolved
			// text goes to Tag, and empty or failed paths leave Tag empty.
			if (globals.Visuelemxychart.uvz(new __IecString(80, axis.ulk), new __IecString(80, axis.VisuSettings.ImagePath), GlobalContext) != 0)
			{
			axis.ulk = axis.VisuSettings.ImagePath;
			if (!(globals.Stringutils.ddu(__IecString.__toCharArray(axis.ulk), GlobalContext) > 0))
			{
			axis.Tag = "";
			}
			else
			{
			if (globals.Visuelemxychart.uwi(new __IecString(80, axis.ulk), resolvedText, GlobalContext) < 0)
			{
			axis.Tag = "";
			globals.Visuelembase.ReportError(globals.Visuelemxychart.Uvi.uel, trc.ttc(globals.Visuelemxychart.ChartErrorCodes.trz, true, GlobalContext), globals.Visuelemxychart.Uvk.djn, GlobalContext);
			}
			else
			{
			axis.Tag = resolvedText.GetString();
			}
			}
			}
			}
			else
			{
			axis.ulk = "";
			axis.Tag = "";
			}
			for(j=(short)1; j<=globals.Visuelemxychart.Jjz.uuo; j++)
			{
			// Disabled levels are skipped, so their tqc/tqd entries keep whatever they held
			// before.
			if (!axis.VisuSettings.Levels[j-1].IsEnabled) continue;
			if (axis.VisuSettings.Levels[j-1].Color == globals.Visufplot.ColorPalette.NoColor)
			{
			color = axis.Ordinal & 16777215L & 4294967295L;
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(axis.VisuSettings.Levels[j-1].Color) & 16777215L) & 4294967295L;
			}
			gxj.toz[(int)i].tqd[j-1].ane = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			gxj.toz[(int)i].tqd[j-1].vi = axis.VisuSettings.Levels[j-1].LineWidth;
			// Line widths above uup are cut to uup. For example, with uup at 5 a configured width
			// of 8 becomes 5.
			if (gxj.toz[(int)i].tqd[j-1].vi > globals.Visuelemxychart.Jjz.uup) gxj.toz[(int)i].tqd[j-1].vi = (short)globals.Visuelemxychart.Jjz.uup;
			if ((globals.Visuelemxychart.uvz(gxj.toz[(int)i].tqc[j-1].tof, new __IecString(80, axis.VisuSettings.Levels[j-1].TlLabel), GlobalContext) != 0) || sourceChanged)
			{
			gxj.toz[(int)i].tqc[j-1].tof.__MOVE(axis.VisuSettings.Levels[j-1].TlLabel);
			parseResult = globals.Visuelemxychart.uwn(gxj.toz[(int)i].tqc[j-1].tof, firstPart, secondPart, GlobalContext);
			if (parseResult == 0)
			{
			gxj.toz[(int)i].tqc[j-1].kqv = globals.Visuelemxychart.Ckj(firstPart, secondPart, 17L, GlobalContext);
			gxj.toz[(int)i].tqc[j-1].toh = (short)-1;
			}
			else
			{
			gxj.toz[(int)i].tqc[j-1].kqv = null;
			gxj.toz[(int)i].tqc[j-1].toh = (short)0;
			if (parseResult == -1)
			{
			globals.Visuelembase.ReportError(globals.Visuelemxychart.Uvi.uel, trc.ttc(globals.Visuelemxychart.ChartErrorCodes.tsa, true, GlobalContext), globals.Visuelemxychart.Uvk.djn, GlobalContext);
			}
			}
			}
			current = gxj.toz[(int)i].tqc[j-1].rg;
			configured = axis.VisuSettings.Levels[j-1].Region;
			if ((globals.Stringutils.ezg(current.FaceName.value, configured.FaceName.value, GlobalContext) != 0) || (current.Weight != configured.Weight) || (current.Style != configured.Style) || (current.Color != configured.Color) || (current.Height != configured.Height))
			{
			if ((!configured.FaceName.Equals("") || !current.FaceName.Equals("")))
			{
			gxj.toz[(int)i].tqc[j-1].toh = (short)-1;
			}
			gxj.toz[(int)i].tqc[j-1].rg = (visuelembase.FontSettings)axis.VisuSettings.Levels[j-1].Region.__getDeepCopy(GlobalContext);
			}
			if (gxj.toz[(int)i].tqc[j-1].rg.Color != 0)
			{
			color = (gxj.toz[(int)i].tqc[j-1].rg.Color & 16777215L) & 4294967295L;
			}
			else
			{
			color = gxj.toz[(int)i].tqd[j-1].ane & 4294967295L;
			}
			gxj.toz[(int)i].tqd[j-1].tqi = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			}
			}
			}
			// Curves are indexed 0..tuj-1, unlike axes, which go up to tuh inclusive.
			for(i=(short)0; i<=tuj-1; i++)
			{
			curve = (CurveWorkingData)tra.GetPntWorkingDataCurve(i, GlobalContext);
			if (curve != globals.Visuelembase.Constants2.NullObject)
			{
			if (curve.VisuData.Color == globals.Visufplot.ColorPalette.NoColor)
			{
			// uqr gives the axis index for curve i, or -1. A curve left at the default colour
			// follows that axis, or uses ihr when there is none or it has no working data.
			j = this.uqr(i, GlobalContext);
			if (j != -1)
			{
			axis = (XyChartAxisWorkingData)tra.GetPntWorkingDataAxis(j, GlobalContext);
			if (axis != globals.Visuelembase.Constants2.NullObject)
			{
			color = axis.Ordinal & 16777215L & 4294967295L;
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			}
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			}
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(curve.VisuData.Color) & 16777215L) & 4294967295L;
			}
			// MinX, MaxX, MinY and MaxY receive colour values here. Unset ones default to ihr, and
			// MaxY defaults to ihs.
			curve.MinX = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (curve.VisuData.una == globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(curve.VisuData.una) & 16777215L) & 4294967295L;
			}
			curve.MaxX = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (curve.VisuData.ump == globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(curve.VisuData.ump) & 16777215L) & 4294967295L;
			}
			curve.MinY = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (curve.VisuData.umq == globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihs) & 4294967295L);
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(curve.VisuData.umq) & 16777215L) & 4294967295L;
			}
			curve.MaxY = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (curve.VisuData.vi > globals.Visuelemxychart.Jjz.uup) curve.VisuData.vi = (short)globals.Visuelemxychart.Jjz.uup;
			// umr is capped at tuj-1, the last valid curve index, and no lower bound is applied.
			if (curve.VisuData.umr > tuj-1) curve.VisuData.umr = (short)(tuj-1);
			}
			}
			// tzm starts at ihr. An explicit txm wins. Otherwise, in txd modes 1 and 2, it takes
			// MinX of the curve whose index utu derives from txp, but only if that index lies in
			// 0..tuj-1.
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			if (tyu.txm != globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(tyu.txm) & 16777215L) & 4294967295L;
			}
			else
			{
			if ((tyu.txd == 1) | (tyu.txd == 2))
			{
			i = utu(new __IecString(tyu.txp), GlobalContext);
			if ((i >= 0) & (i <= tuj-1))
			{
			curve = (CurveWorkingData)tra.GetPntWorkingDataCurve(i, GlobalContext);
			if (curve != globals.Visuelembase.Constants2.NullObject)
			{
			color = curve.MinX & 16777215L & 4294967295L;
			}
			}
			}
			}
			tzm = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			// tzn follows the same rule as tzm, using txo as the override.
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			if (tyu.txo != globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(tyu.txo) & 16777215L) & 4294967295L;
			}
			else
			{
			if ((tyu.txd == 1) | (tyu.txd == 2))
			{
			i = utu(new __IecString(tyu.txp), GlobalContext);
			if ((i >= 0) & (i <= tuj-1))
			{
			curve = (CurveWorkingData)tra.GetPntWorkingDataCurve(i, GlobalContext);
			if (curve != globals.Visuelembase.Constants2.NullObject)
			{
			color = curve.MinX & 16777215L & 4294967295L;
			}
			}
			}
			}
			tzn = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			// Unlike tzm and tzn, tzk falls back to the txp curve's MinX whatever txd is. An
			// out-of-range index gives ihr.
			if (tyu.twp != globals.Visufplot.ColorPalette.NoColor)
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(tyu.twp) & 16777215L) & 4294967295L;
			}
			else
			{
			i = utu(new __IecString(tyu.txp), GlobalContext);
			if ((i >= 0) & (i <= tuj-1))
			{
			curve = (CurveWorkingData)tra.GetPntWorkingDataCurve(i, GlobalContext);
			if (curve != globals.Visuelembase.Constants2.NullObject)
			{
			color = curve.MinX & 16777215L & 4294967295L;
			}
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			}
			}
			tzk = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			// two is clamped in tyu itself, so the capped width persists.
			if (tyu.two > globals.Visuelemxychart.Jjz.uup) tyu.two = (short)globals.Visuelemxychart.Jjz.uup;
			color = (__ConversionFunctions.DINT_TO_DWORD(globals.Visufplot.ColorPalette.ihr) & 4294967295L);
			// Without twx, tzl follows the txp curve. If that curve has no colour of its own, it
			// takes its axis Ordinal as found through uqr. Otherwise it takes MinX, and ihr stays
			// when no source is found.
			if (tyu.twx == globals.Visufplot.ColorPalette.NoColor)
			{
			i = utu(new __IecString(tyu.txp), GlobalContext);
			if ((i >= 0) & (i <= tuj-1))
			{
			curve = (CurveWorkingData)tra.GetPntWorkingDataCurve(i, GlobalContext);
			if (curve != globals.Visuelembase.Constants2.NullObject)
			{
			if (curve.VisuData.Color == globals.Visufplot.ColorPalette.NoColor)
			{
			j = this.uqr(i, GlobalContext);
			if (j != -1)
			{
			axis = (XyChartAxisWorkingData)tra.GetPntWorkingDataAxis(j, GlobalContext);
			if (axis != globals.Visuelembase.Constants2.NullObject)
			{
			color = axis.Ordinal & 16777215L & 4294967295L;
			}
			}
			}
			else
			{
			color = curve.MinX & 16777215L & 4294967295L;
			}
			}
			}
			}
			else
			{
			color = (__ConversionFunctions.DINT_TO_DWORD(tyu.twx) & 16777215L) & 4294967295L;
			}
			tzl = (color | this.urm(globals.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			if (ial != globals.Visuelembase.Constants2.NullObject)
			{
			// A nonzero ubu sets tyg and copies ahn from udx when udx exists. Otherwise tyg and
			// tyh are cleared. udw is copied to tyi in both cases.
			if (ubu != (short)0)
			{
			ial.tyg = (bool)true;
			if (udx != globals.Visuelembase.Constants2.NullObject)
			{
			ial.tyh = (int)udx.GlobalData.ahn;
			}
			}
			else
			{
			ial.tyg = (bool)false;
			ial.tyh = (int)0;
			}
			ial.tyi = udw;
			}
		}
	}
}
