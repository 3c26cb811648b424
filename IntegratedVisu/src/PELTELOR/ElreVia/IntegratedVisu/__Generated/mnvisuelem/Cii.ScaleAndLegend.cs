/*
 * Draws two parts of a chart element and connects its data sources. cof draws the value scale: for
 * each of cij ticks it computes a value, maps it to a y position in the plot area (cit, cis, cip,
 * ciq) through cmh, draws tick and grid lines, then formats the label through cco and draws it
 * through cno, with minor ticks drawn through cmo. cff draws a box at the plot's top-left corner
 * holding a header text, an optional cdm text and, in mode 3, a swatch and label for each entry.
 * AttachVisualisation initialises either the single source cda or each present source in ckj,
 * chosen by cki.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    public partial class Cii : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
        public virtual bool cof(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, IGlobalContext GlobalContext) {
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            bool res = false;
            float rRelative = 0f;
            float rMiddle = 0f;
            short tickY = 0;
            char[] caAxisText;
            short i = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polyline = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            float value = 0f;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            short tickLength = 0;
            // The colours and line style are set once and serve every tick and grid line, because
            // nothing in the loop changes them; both colours come from ckb.ane masked to 32 bits.
            colors.SecondaryColor = this.ckb.ane & 4294967295L;
            colors.PrimaryColor = this.ckb.ane & 4294967295L;
            lineStyle.ValueA = 1L;
            lineStyle.ValueB = this.ckb.cjk & 4294967295L;
            lineStyle.Version = this.ckb.vi;
            // Runs cij times, with i going from 0 to cij - 1; when cij is 0 or less, nothing is
            // drawn.
            for (i = 0; (i <= (this.cij - 1)); i++) {
                // The step is the same on every pass, (ciq + 1) / (cij - 1): ciq 200 and cij 11
                // give 20.1; rMiddle divides the step by cik (20.1 / 5 = 4.02), and a cik of 0
                // gives 0 instead of a division by zero.
                rRelative = ((float)((float)(this.ciq + 1) / (float)(this.cij - 1)));
                if ((this.cik != 0)) {
                    rMiddle = ((float)(rRelative / this.cik));
                }
                else {
                    rMiddle = 0f;
                }
                // ckb.cjr picks how the tick value grows: 0 adds the fixed step ckf on each tick
                // (ciu 0 and ckf 10 give 0, 10, 20), and 1 splits civ - ciu into ckf parts (ciu 0,
                // civ 100 and ckf 4 give 0, 25, 50); any other cjr keeps the value from the
                // previous pass, which is 0 on the first pass.
                if ((this.ckb.cjr == 0)) {
                    value = ((float)((this.ciu + (i * this.ckb.ckf))));
                }
                else {
                    if ((this.ckb.cjr == 1)) {
                        value = ((float)((this.ciu + (i * ((this.civ - this.ciu) / this.ckb.ckf)))));
                    }
                }
                // cmh's result is subtracted from ciq and cis is added, so a larger result gives a
                // smaller y; the sum is cut to short.
                tickY = ((short)(((this.ciq - this.cmh(this.ciq, ((float)(this.ciu)), ((float)(this.civ)), value, GlobalContext)) + this.cis)));
                // The tick length is twice 1% of the plot width after REAL_TO_INT: cip 340 gives
                // 3.4, then 3, so the length is 6.
                tickLength = ((short)((__ConversionFunctions.REAL_TO_INT(((float)((0.01 * this.cip)))) * 2)));
                // polyline refers to the shared cir array itself, with Count 2, so each rewrite of
                // cir[0] and cir[1] changes what the next draw call sees.
                this.cir[0].X = ((short)((this.cit - tickLength)));
                this.cir[0].Y = tickY;
                this.cir[1].X = this.cit;
                this.cir[1].Y = tickY;
                polyline.Count = 2;
                polyline.Points = this.cir;
                // ckb.cjx picks the tick sides: 1 draws only the left tick, 2 only the right, 3
                // both, and any other value draws neither.
                if (((this.ckb.cjx == 1) | (this.ckb.cjx == 3))) {
                    this.Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, ((short)(0)), lineStyle, colors, true, false, this.Data, qp, GlobalContext);
                }
                this.cir[0].X = ((short)((this.cip + this.cit)));
                this.cir[0].Y = tickY;
                this.cir[1].X = ((short)(((this.cip + this.cit) + tickLength)));
                this.cir[1].Y = tickY;
                if (((this.ckb.cjx == 2) | (this.ckb.cjx == 3))) {
                    this.Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, ((short)(0)), lineStyle, colors, true, false, this.Data, qp, GlobalContext);
                }
                // A grid line across the whole plot width is drawn at every tick unless ckb.cjk is
                // 5; cjk also sets ValueB of the line style.
                if ((this.ckb.cjk != 5)) {
                    this.cir[0].X = this.cit;
                    this.cir[0].Y = tickY;
                    this.cir[1].X = ((short)((this.cip + this.cit)));
                    this.cir[1].Y = tickY;
                    this.Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, ((short)(0)), lineStyle, colors, true, false, this.Data, qp, GlobalContext);
                }
                // Labels and minor ticks are drawn only when cjb is positive.
                if ((this.cjb > 0)) {
                    // The value reaches the formatter cco through a wrapper and is read back
                    // afterwards, so any change that SetVariable makes to it is kept.
                    FloatWrapper valueWrapper = new FloatWrapper();
                    valueWrapper.value = value;
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).SetVariable(valueWrapper, GlobalContext);
                    value = ((float)(valueWrapper.value));
                    // When paused, the label uses the cci buffer and Ceq.ces flags and is only
                    // measured; otherwise it uses cch and Ceq.cer and is printed, both times with
                    // the format held in cck.Caption.
                    if (globalContext.Visuelembase.Commands.IsPaused) {
                        ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).PrintfText = this.cci.value;
                        ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).TextFlags = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(globalContext.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.Ceq.ces & 4294967295L;
                        ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).Measure(this.cck.Caption, GlobalContext);
                    }
                    else {
                        ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).PrintfText = this.cch.value;
                        ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).TextFlags = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(globalContext.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.Ceq.cer & 4294967295L;
                        ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).Printf(this.cck.Caption, GlobalContext);
                    }
                    // The text drawn at tickY is whatever PrintfText the formatter holds after the
                    // call above.
                    caAxisText = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FormatVariable)(this.cco)).PrintfText;
                    this.cno(qp, tickY, caAxisText, GlobalContext);
                    // Minor ticks are drawn between ticks but never after the last one; in mode 0
                    // they are skipped when ckf equals ckg, and in mode 1 they are always drawn.
                    if ((i != (this.cij - 1))) {
                        if ((this.ckb.cjr == 0)) {
                            if ((this.ckb.ckf != this.ckb.ckg)) {
                                this.cmo(qp, tickY, rMiddle, GlobalContext);
                            }
                        }
                        else {
                            if ((this.ckb.cjr == 1)) {
                                this.cmo(qp, tickY, rMiddle, GlobalContext);
                            }
                        }
                    }
                }
            }
            // res is never set, so cof always returns false.
            return res;
        }
        /// <summary>
        /// Draws the text of a newly created __IecString over Bounds, not an image, using a fixed
        /// font with face __lit14, height 12, and zero for style, weight and colour; the flags are
        /// 0 | 0 = 0, the paused state is passed through, and the method returns false.
        /// </summary>
        public virtual bool DrawBackgroundImage(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, IGlobalContext GlobalContext) {
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            bool res = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings imageInfo = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            __IecString stylePropertiesPath = new __IecString();
            imageInfo.FaceName.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit14);
            imageInfo.Height = 12;
            imageInfo.Style = 0L;
            imageInfo.Weight = 0L;
            imageInfo.Color = 0L;
            this.Data.GlobalData.ChartMath.DrawCharText(this.Bounds, imageInfo, stylePropertiesPath.value, globalContext.Visuelembase.Commands.IsPaused, (__ConversionFunctions.INT_TO_DWORD(((short)(0))) | __ConversionFunctions.INT_TO_DWORD(((short)(0)))), true, this.Data, qp, GlobalContext);
            return res;
        }
        /// <summary>
        /// Deactivate does nothing for this element.
        /// </summary>
        public override void Deactivate(IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Both branches return false, so input is never reported as handled, whatever the flags
        /// hold.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext) {
            bool res = false;
            if ((this.bxm.IsEnabled | this.bxm.IsFocused)) {
                return res;
            }
            return res;
        }
        /// <summary>
        /// Draws only when the header text cdf.cdn.cdp is not NullObject; otherwise cff returns
        /// false with nothing drawn.
        /// </summary>
        public virtual bool cff(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, IGlobalContext GlobalContext) {
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            bool res = false;
            char[] acText;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook fillStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData pattern = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint patternOffset = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillColors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            short entryIdx = 0;
            long textFlags = 0L;
            long textLength = 0L;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer textInfo = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            if (((object)(this.cdf.cdn.cdp) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                // The first box is cja wide and cjb tall, inset 2 pixels from (cit, cis): cit 10,
                // cis 20, cja 60 and cjb 15 give corners (12, 22) and (72, 37).
                rect.TopLeft.X = ((short)((this.cit + 2)));
                rect.TopLeft.Y = ((short)((this.cis + 2)));
                rect.BottomRight.X = ((short)(((this.cit + this.cja) + 2)));
                rect.BottomRight.Y = ((short)(((this.cis + this.cjb) + 2)));
                globalContext.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, area, GlobalContext);
                // In mode 3 with cdu above 0, the box grows to hold every entry: with the numbers
                // above and 3 entries, the bottom-right corner becomes (194, 82).
                if ((this.cdf.cdh == 3)) {
                    if ((this.cdf.cdu > 0)) {
                        rect.BottomRight.X = ((short)(((((this.cit + 2) + this.cja) + 2) + (2 * this.cja))));
                        rect.BottomRight.Y = ((short)((((this.cis + this.cjb) + 2) + (this.ckw.cky.cem * this.cjb))));
                        globalContext.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, area, GlobalContext);
                    }
                }
                // A non-empty cdm is drawn into the current area through ry with the Mask8192 flag
                // and the visualisation's namespace.
                if ((__IecString.__LEN(this.cdf.cdm) > 0)) {
                    textFlags = globalContext.Visuelembase.Constants2.Mask8192 & 4294967295L;
                    this.Data.GlobalData.ChartMath.ry(new __IecString(this.Visualisation.GetNamespace(GlobalContext)), this.cdf.cdm, area, textFlags, textInfo, 0L, textLength, true, this.Data, qp, GlobalContext);
                }
                // The header text is drawn in a box twice cja wide, in the font cdf.rg, with flags
                // 0 | 4 = 4.
                acText = this.cdf.cdn.cdp;
                rect.TopLeft.X = ((short)((this.cit + 2)));
                rect.TopLeft.Y = ((short)((this.cis + 2)));
                rect.BottomRight.X = ((short)(((this.cit + (2 * this.cja)) + 2)));
                rect.BottomRight.Y = ((short)(((this.cis + this.cjb) + 2)));
                globalContext.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, area, GlobalContext);
                this.Data.GlobalData.ChartMath.DrawCharText(area, this.cdf.rg, acText, false, (__ConversionFunctions.INT_TO_DWORD(((short)(0))) | __ConversionFunctions.INT_TO_DWORD(((short)(4)))), true, this.Data, qp, GlobalContext);
                // Draws one row per entry, each row cjb further down and starting one row below
                // the header; the cdu check sits inside the loop, so when cdu is not positive, no
                // row is drawn.
                if ((this.cdf.cdh == 3)) {
                    for (entryIdx = 0; (entryIdx <= (this.ckw.cky.cem - 1)); entryIdx++) {
                        if ((this.cdf.cdu > 0)) {
                            rect.TopLeft.X = ((short)((this.cit + 2)));
                            // Each swatch is half cja wide and sits inside its row, 2 pixels below
                            // the row top and 4 above the row bottom: entry 1 with cis 20 and cjb
                            // 15 spans y 54 to 63, and x 12 to 42 when cit is 10 and cja is 60.
                            rect.TopLeft.Y = ((short)(((((this.cis + 2) + (entryIdx * this.cjb)) + this.cjb) + 2)));
                            rect.BottomRight.X = ((short)(((this.cit + 2) + (this.cja / 2))));
                            rect.BottomRight.Y = ((short)((((((this.cis + 2) + (entryIdx * this.cjb)) + this.cjb) - 4) + this.cjb)));
                            globalContext.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, area, GlobalContext);
                            // The swatch takes its style and colours from the entry: Version from
                            // rq, ValueB from cjk, SecondaryColor from ane and PrimaryColor from
                            // qv.
                            fillStyle.ValueA = 0L;
                            fillStyle.Version = this.ckw.cky.cel[entryIdx].rq;
                            fillStyle.ValueB = this.ckw.cky.cel[entryIdx].cjk & 4294967295L;
                            fillColors.SecondaryColor = this.ckw.cky.cel[entryIdx].ane & 4294967295L;
                            fillColors.PrimaryColor = this.ckw.cky.cel[entryIdx].qv & 4294967295L;
                            // The entry's ceo flag chooses a gradient swatch drawn through atz,
                            // offset by the gradient centre; otherwise a plain region is drawn.
                            if (this.ckw.cky.cel[entryIdx].ceo) {
                                // A deep copy is taken so pattern fields read below cannot change
                                // the stored entry; its Color1 colour replaces the plain fill colour.
                                pattern = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)(this.ckw.cky.cel[entryIdx].cep.__getDeepCopy(GlobalContext)));
                                patternOffset.X = pattern.CenterX;
                                patternOffset.Y = pattern.CenterY;
                                fillColors.SecondaryColor = pattern.Color1 & 4294967295L;
                                this.Data.GlobalData.ChartMath.atz(area, ((short)(0)), fillStyle, fillColors, pattern.Color2, pattern.ahw, patternOffset, pattern.GradientType, true, true, pattern.UseTwoColors, pattern.Brightness, pattern.BrightColor, this.Data, qp, GlobalContext);
                            }
                            else {
                                this.Data.GlobalData.ChartMath.DrawRegionEdges(area, ((short)(0)), fillStyle, fillColors, true, this.Data, qp, GlobalContext);
                            }
                            // The entry label runs from the swatch's right edge to the right edge
                            // of the widened box, over the full row height, in the same font and
                            // flags as the header.
                            rect.TopLeft.X = ((short)(((this.cit + 2) + (this.cja / 2))));
                            rect.TopLeft.Y = ((short)((((this.cis + 2) + (entryIdx * this.cjb)) + this.cjb)));
                            rect.BottomRight.X = ((short)(((((this.cit + 2) + this.cja) + 2) + (2 * this.cja))));
                            rect.BottomRight.Y = ((short)(((((this.cis + 2) + (entryIdx * this.cjb)) + this.cjb) + this.cjb)));
                            acText = this.ckw.cky.cel[entryIdx].clb.cdp;
                            globalContext.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, area, GlobalContext);
                            this.Data.GlobalData.ChartMath.DrawCharText(area, this.cdf.rg, acText, false, (__ConversionFunctions.INT_TO_DWORD(((short)(0))) | __ConversionFunctions.INT_TO_DWORD(((short)(4)))), true, this.Data, qp, GlobalContext);
                        }
                    }
                    // Without cdm text, a frame is drawn around the box in the font colour; its
                    // bottom-right corner comes from the last rectangle set, which is the last
                    // label's, or the header's when no row was drawn, widened by 2.
                    if ((__IecString.__LEN(this.cdf.cdm) == 0)) {
                        rect.TopLeft.X = ((short)((this.cit + 2)));
                        rect.TopLeft.Y = ((short)((this.cis + 2)));
                        rect.BottomRight.X = ((short)((rect.BottomRight.X + 2)));
                        rect.BottomRight.Y = ((short)((rect.BottomRight.Y + 2)));
                        globalContext.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, area, GlobalContext);
                        fillStyle.ValueA = 1L;
                        fillStyle.Version = 1;
                        fillStyle.ValueB = 0L;
                        fillColors.SecondaryColor = this.cdf.rg.Color & 4294967295L;
                        fillColors.PrimaryColor = this.cdf.rg.Color & 4294967295L;
                        this.Data.GlobalData.ChartMath.DrawRegionEdges(area, ((short)(0)), fillStyle, fillColors, true, this.Data, qp, GlobalContext);
                    }
                }
            }
            // res is never set, so cff always returns false.
            return res;
        }
        /// <summary>
        /// cki, which __init sets to true, selects the single source cda; when cki is false, each
        /// of the eleven sources ckl to ckv that is not NullObject is initialised with this element
        /// and adv. Each source is cast to ArrayAnalyzer, so a source of another type throws
        /// InvalidCastException.
        /// </summary>
        public override bool AttachVisualisation(global::PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, IGlobalContext GlobalContext) {
            __GlobalContext globalContext = ((__GlobalContext)(GlobalContext));
            bool res = false;
            if (this.cki) {
                if (((object)(this.cda) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.cda)).Initialize(this, adv, GlobalContext);
                }
            }
            else {
                if (((object)(this.ckj.ckl) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckl)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckm) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckm)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckn) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckn)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.cko) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.cko)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckp) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckp)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckq) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckq)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckr) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckr)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.cks) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.cks)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckt) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckt)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.cku) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.cku)).Initialize(this, adv, GlobalContext);
                }
                if (((object)(this.ckj.ckv) != (object)(globalContext.Visuelembase.Constants2.NullObject))) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(this.ckj.ckv)).Initialize(this, adv, GlobalContext);
                }
            }
            // Returns false in both branches.
            return res;
        }
    }
}
