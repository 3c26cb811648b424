/*
 * Implements an XY chart element that lays out axes and curves, paints them, sums curve samples
 * into checksums, links curves to axes by name and handles mouse input. Per-axis and per-curve
 * working data come from tra by index. Layout results such as label heights, axis rectangles and
 * the plot rectangle tou live in gxj, which Paint, PaintContent and HandleInput all read and
 * write. Label measurement is a two-step exchange: Paint calls ulx for each entry whose toh is -1
 * while no exchange is pending, and HandleInput turns the ReadWordArray result of the later bve
 * event into toh and ifj. Cursor points ubi to ubp and the client ubs are shared between
 * HandleInput, usx and the painting helpers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using System.Windows.Forms;
    
    public partial class Toa : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        
        public virtual bool uso(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool Result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curveData = null;
            int k = default(int);
            int l = default(int);
            int m = default(int);
            int n = default(int);
            
            return Result;
        }
        
        /// <summary>
        /// For axis vf, copies the two layout rectangles gxj.toz[vf].tpj and tpk into slots 0 and 1
        /// of the axis's current plot settings and calls ucz. It then builds a transformation with
        /// ttf.ttx from the rectangle that udq reports for slot 0 and hands that transformation
        /// back through udn. Nothing happens when the axis has no working data or no current plot
        /// settings.
        /// </summary>
        public virtual void usp(short vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj plotTransformation = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData workingDataAxis = null;
            
            workingDataAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(vf, GlobalContext)));
            if ((workingDataAxis != _globalContext.Visuelembase.Constants2.NullObject)) {
                axis = workingDataAxis.CurrentPlotSettings;
                if ((axis != _globalContext.Visuelembase.Constants2.NullObject)) {
                    // HandleInput hit-tests gxj.toz[i].tpj to find the axis under a mouse press,
                    // so slot 0 of the plot settings and the clickable area come from the same
                    // rectangle.
                    axis.ucp(((short)(0)), gxj.toz[vf].tpj, GlobalContext);
                    axis.ucp(((short)(1)), gxj.toz[vf].tpk, GlobalContext);
                    axis.ucz(GlobalContext);
                    // The transformation is built only after both ucp calls and ucz, so it
                    // reflects the rectangle stored in slot 0 by this call rather than an earlier
                    // one.
                    plotTransformation = ttf.ttx(axis.udq(((short)(0)), GlobalContext), GlobalContext);
                    axis.udn(plotTransformation, GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Looks up entry uvt of curve tqv in lyw and returns its tqr value, or 0 whenever a check
        /// fails. Curve tqv needs working data, lyw must be non-null, uvt must lie below the
        /// curve's SampleCount, the tqn array for that curve must exist and the entry's azb must be
        /// set.
        /// </summary>
        public virtual short usq(short tqv, short uvt, Tob lyw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            short Result = default(short);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqq enumEntry = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData workingDataCurve = null;
            short ret = 0;
            // tqv is accepted from 0 up to and including tuj. The single & evaluates both
            // comparisons, which changes nothing here because neither has side effects.
            if (((tqv >= 0) 
                        & (tqv <= tuj))) {
                workingDataCurve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(tra.GetPntWorkingDataCurve(tqv, GlobalContext)));
                if (((workingDataCurve != _globalContext.Visuelembase.Constants2.NullObject) 
                            && (lyw != _globalContext.Visuelembase.Constants2.NullObject))) {
                    // The sample index is checked against the working data's SampleCount, not
                    // against the length of tqn. For example, uvt = 5 with SampleCount = 5 fails
                    // and returns 0.
                    if (((uvt >= 0) 
                                & (uvt < workingDataCurve.SampleCount))) {
                        if ((lyw.tpa[tqv].tqn != _globalContext.Visuelembase.Constants2.NullObject)) {
                            enumEntry = lyw.tpa[tqv].tqn[uvt];
                            // Only entries whose azb is set give their tqr. A returned 0 therefore
                            // does not tell a skipped entry apart from a stored tqr of 0.
                            if ((enumEntry.azb != _globalContext.Visuelembase.Constants2.NullObject)) {
                                ret = enumEntry.tqr;
                            }
                        }
                    }
                }
            }
            Result = ret;
            return Result;
        }
        
        public virtual void uss(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings etq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings original = new XyChartAxisVisuSettings(GlobalContext);
            if ((etq != _globalContext.Visuelembase.Constants2.NullObject)) {
                etq.__MOVE(original, GlobalContext);
            }
        }
        
        /// <summary>
        /// Assigns curve tqv to an axis by writing into its Category the index of the first axis,
        /// among 0 to tuh - 1, whose AxisName equals the curve's AxisName. HandleInput later uses
        /// that Category to choose the curve belonging to a clicked axis.
        /// </summary>
        public virtual void ust(short tqv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings curveAxis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData curveConfiguration = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData workingDataCurve = null;
            short index = ((short)(-1));
            bool found = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProviderCurve idp_curve = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProviderCurve);
            workingDataCurve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(tra.GetPntWorkingDataCurve(tqv, GlobalContext)));
            if ((workingDataCurve != _globalContext.Visuelembase.Constants2.NullObject)) {
                found = false;
                index = ((short)(0));
                // The curve configuration is fetched again on every iteration with the same tqv.
                // Only the axis changes from one pass to the next.
                for (; (index <= (tuh - 1)); index = ((short)((index + 1)))) {
                    curveConfiguration = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(tra.GetPntCurve(tqv, GlobalContext)));
                    curveAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)(tra.GetPntAxis(index, GlobalContext)));
                    if (((curveConfiguration != _globalContext.Visuelembase.Constants2.NullObject) 
                                & (curveAxis != _globalContext.Visuelembase.Constants2.NullObject))) {
                        // Both names are wrapped as IEC strings and compared with uvz, and a
                        // result of 0 counts as equal. For example, with a curve AxisName of Y2
                        // and axes 0 and 1 named Y1 and Y2, the loop stops at index 1.
                        if ((_globalContext.Visuelemxychart.uvz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80, curveConfiguration.AxisName), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80, curveAxis.AxisName), GlobalContext) == 0)) {
                            found = true;
                            break;
                        }
                    }
                }
                // Category is written only on a match. A curve whose axis name matches no axis
                // keeps whatever Category it had before.
                if (found) {
                    workingDataCurve.Category = index;
                }
            }
        }
        
        /// <summary>
        /// Clears StaticStateSet and returns false.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool Result = default(bool);
            this.StaticStateSet = false;
            return Result;
        }

        /// <summary>
        /// Paints the chart into bounds-based and tou-based transformations in a fixed
        /// back-to-front order. The title ubg is painted first, then each enabled axis's plot
        /// settings and grid, then the usn, uqq and ult layers, then the per-axis urj content, then
        /// usm while running, and finally uuj. When the first transformation yields a clipping
        /// region, it is set before the axes and restored after uuj. Always returns true.
        /// </summary>
        public override bool PaintContent(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            bool Result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme sizeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook el_col_back = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots innerInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj transformation = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint entryOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pntCrsshBackTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short workingIndex = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle displayAreaRectangles = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rechtsOben = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short itemIndex;
            bool isChartOnly = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData currentAxis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle prevDisplayAreaRectangles = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget clippingRegion = null;
            // ttf receives the chart math, element data and paint buffer before any ttx or ttw
            // call below uses it to create transformations.
            this.ttf.obw(this.Data.GlobalData.ChartMath, this.Data, this.Data.PaintBuffer, GlobalContext);
            isChartOnly = ((bool)(false));
            // Outside of running mode the layout steps ure (given tyv), ulo, upb and urq run
            // first, and isChartOnly becomes true. Every Paint call below receives that flag.
            // While running, layout is skipped and the flag stays false.
            if ((_globalContext.Visuelembase.Commands.IsRunning != true)) {
                this.ure(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.tyv)), GlobalContext);
                this.ulo(GlobalContext);
                this.upb(GlobalContext);
                this.urq(GlobalContext);
                isChartOnly = ((bool)(true));
            }
            // workingIndex is derived from tyu.twg only when tzh is not the empty string: twg 1
            // gives 0, twg 0 gives 1, and twg 2 or any other value gives 2. For an empty tzh it
            // stays 0. For example, twg = 0 yields 1.
            if ((this.tzh.Equals((object)"") != true)) {
                if ((this.tyu.twg == 1)) {
                    workingIndex = ((short)(0));
                }
                else {
                    if ((this.tyu.twg == 0)) {
                        workingIndex = ((short)(1));
                    }
                    else {
                        if ((this.tyu.twg == 2)) {
                            workingIndex = ((short)(2));
                        }
                        else {
                            workingIndex = ((short)(2));
                        }
                    }
                }
            }
            // The title object ubg receives the text tzh, the chosen index, tyu.twh and gxj.tov
            // before it is painted.
            this.ubg.tzt(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(this.tzh)), ((short)(workingIndex)), this.tyu.twh, this.gxj.tov, GlobalContext);
            // The rectangle spans the element's bounds, with the bottom-right corner moved one
            // unit further in X and Y. For example, bounds (10,20) to (109,59) become (10,20) to
            // (110,60), a span of 100 by 40.
            displayAreaRectangles.TopLeft.X = this.Bounds.Items[_globalContext.Visuelembase.Constants2.CornerTopLeft].X;
            displayAreaRectangles.TopLeft.Y = this.Bounds.Items[_globalContext.Visuelembase.Constants2.CornerTopLeft].Y;
            displayAreaRectangles.BottomRight.X = ((short)((this.Bounds.Items[_globalContext.Visuelembase.Constants2.CornerBottomRight].X + 1)));
            displayAreaRectangles.BottomRight.Y = ((short)((this.Bounds.Items[_globalContext.Visuelembase.Constants2.CornerBottomRight].Y + 1)));
            transformation = this.ttf.ttx(displayAreaRectangles, GlobalContext);
            this.ubg.Paint(transformation, isChartOnly, GlobalContext);
            // ttl can return no clipping region, in which case clipping is neither set here nor
            // restored at the end. prevDisplayAreaRectangles holds the value that sw returns, and
            // the same value is later handed to ps.
            clippingRegion = transformation.ttl(GlobalContext);
            if ((clippingRegion != _globalContext.Visuelembase.Constants2.NullObject)) {
                prevDisplayAreaRectangles = this.Data.GlobalData.ChartMath.sw(displayAreaRectangles, GlobalContext);
                clippingRegion.of(prevDisplayAreaRectangles, GlobalContext);
            }
            // The first axis pass runs from 0 to tuh inclusive. Each enabled axis paints its
            // current plot settings into the slot 0 rectangle from udq.
            itemIndex = ((short)(0));
            for (; (itemIndex <= this.tuh); itemIndex = ((short)((itemIndex + 1)))) {
                currentAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(itemIndex, GlobalContext)));
                if ((currentAxis != _globalContext.Visuelembase.Constants2.NullObject)) {
                    if (currentAxis.IsEnabled) {
                        displayAreaRectangles = currentAxis.CurrentPlotSettings.udq(((short)(0)), GlobalContext);
                        transformation = this.ttf.ttx(displayAreaRectangles, GlobalContext);
                        currentAxis.CurrentPlotSettings.Paint(transformation, isChartOnly, GlobalContext);
                        if ((currentAxis.VisuSettings.Position != 0)) {
                            // The grid is drawn only for axes whose Position is not 0 and whose
                            // measured label height tqb.toh is positive. Paint treats a toh of -1
                            // as not yet measured, so a grid appears only once HandleInput has
                            // stored a height.
                            if ((gxj.toz[itemIndex].tqb.toh > 0)) {
                                rechtsOben = currentAxis.GridDescriptor.udq(GlobalContext);
                                // The grid uses a ChildSlots region from its descriptor, so its
                                // transformation comes from ttw instead of ttx.
                                transformation = this.ttf.ttw(rechtsOben, GlobalContext);
                                currentAxis.GridDescriptor.Paint(transformation, isChartOnly, GlobalContext);
                            }
                        }
                    }
                }
            }
            // usn, uqq and ult each get a fresh transformation over gxj.tou, the plot rectangle
            // that HandleInput also uses to decide whether a mouse event falls inside the chart.
            transformation = this.ttf.ttx(gxj.tou, GlobalContext);
            this.usn(transformation, isChartOnly, GlobalContext);
            transformation = this.ttf.ttx(gxj.tou, GlobalContext);
            this.uqq(transformation, isChartOnly, GlobalContext);
            transformation = this.ttf.ttx(gxj.tou, GlobalContext);
            this.ult(transformation, isChartOnly, GlobalContext);
            // The second axis pass runs after the shared layers, so the per-axis urj content for
            // each enabled axis draws over them.
            itemIndex = ((short)(0));
            for (; (itemIndex <= this.tuh); itemIndex = ((short)((itemIndex + 1)))) {
                currentAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(itemIndex, GlobalContext)));
                if ((currentAxis != _globalContext.Visuelembase.Constants2.NullObject)) {
                    if (currentAxis.IsEnabled) {
                        displayAreaRectangles = currentAxis.CurrentPlotSettings.udq(((short)(0)), GlobalContext);
                        transformation = this.ttf.ttx(displayAreaRectangles, GlobalContext);
                        this.urj(transformation, itemIndex, isChartOnly, GlobalContext);
                    }
                }
            }
            // usm is drawn only while running, always with true as its second argument.
            if ((_globalContext.Visuelembase.Commands.IsRunning == true)) {
                transformation = this.ttf.ttx(gxj.tou, GlobalContext);
                this.usm(transformation, true, isChartOnly, GlobalContext);
            }
            transformation = this.ttf.ttx(gxj.tou, GlobalContext);
            this.uuj(transformation, isChartOnly, GlobalContext);
            // The same null check as the set-up ensures ps is called exactly when of was called,
            // with the value saved by sw.
            if ((clippingRegion != _globalContext.Visuelembase.Constants2.NullObject)) {
                clippingRegion.ps(prevDisplayAreaRectangles, GlobalContext);
            }
            Result = ((bool)(true));
            return Result;
        }
        
        /// <summary>
        /// Returns Oin unchanged when it lies between 0 and 5 and returns 0 for any other value.
        /// For example, 3 gives 3, while 6 or -1 give 0.
        /// </summary>
        public virtual short usu(short Oin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short Result = default(short);
            short Out = 0;
            if ((Oin == 0)) {
                Out = ((short)(0));
            }
            else {
                if ((Oin == 1)) {
                    Out = ((short)(1));
                }
                else {
                    if ((Oin == 2)) {
                        Out = ((short)(2));
                    }
                    else {
                        if ((Oin == 3)) {
                            Out = ((short)(3));
                        }
                        else {
                            if ((Oin == 4)) {
                                Out = ((short)(4));
                            }
                            else {
                                if ((Oin == 5)) {
                                    Out = ((short)(5));
                                }
                                else {
                                    Out = ((short)(0));
                                }
                            }
                        }
                    }
                }
            }
            Result = ((short)(Out));
            return Result;
        }
        
        /// <summary>
        /// Computes a checksum over the raw X and Y samples of curve tqv within the range from utr.
        /// Each sample contributes its values rotated right by i % 16 bits within 64 bits. The
        /// result is 0 when uly is null, the curve is disabled or filled, utr finds no common
        /// range, start exceeds end, or ubu is set and tqv equals ubx.
        /// </summary>
        public virtual long usx(short tqv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData uly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            long Result = default(long);
            long Out = 0L;
            long csum = default(long);
            long value = default(long);
            int start = 0;
            int end = 0;
            int i = 0;
            int bitOffset = 0;
            csum = ((long)(0));
            Out = ((long)(0));
            if ((uly != _globalContext.Visuelembase.Constants2.NullObject)) {
                if (((uly.Enabled != true) 
                            || (uly.VisuData.Filled == true))) {
                    return Out;
                }
                // utr returns two integers through IntWrapper objects. Their values are copied
                // back into start and end before they are used.
                IntWrapper startRef = new IntWrapper();
                startRef.value = start;
                IntWrapper endRef = new IntWrapper();
                endRef.value = end;
                bool utrResult = utr(tqv, startRef, endRef, GlobalContext);
                start = startRef.value;
                end = endRef.value;
                // A true result from utr means the requested range and the data borders do not
                // overlap, so there is nothing to sum.
                if (utrResult) {
                    return Out;
                }
                if ((start > end)) {
                    return Out;
                }
                // While ubu is non-zero, the curve whose index equals ubx is left out and yields
                // 0.
                if ((((ubu != 0) 
                            && (tqv == ubx)) 
                            == true)) {
                    return Out;
                }
                csum = ((long)(0));
                i = start;
                // Both ends are inclusive. With start = 15 and end = 17, index 15 rotates by 15,
                // index 16 by 0 and index 17 by 1. The same value therefore adds differently at
                // positions whose i % 16 differ.
                for (; (i <= end); i = (i + 1)) {
                    bitOffset = (i % 16);
                    // The unchecked accessors are called only for indices inside the range utr
                    // clamped to the provider's borders.
                    value = ((long)(uly.DataProvider.GetRawDataXUnchecked(i, GlobalContext)));
                    csum = ((long)((csum + __Rotate.ror(value, bitOffset, 64))));
                    value = ((long)(uly.DataProvider.GetRawDataYUnchecked(i, GlobalContext)));
                    csum = ((long)((csum + __Rotate.ror(value, bitOffset, 64))));
                }
            }
            Result = ((long)(csum));
            return Result;
        }
        
        /// <summary>
        /// Finishes pending label measurements before delegating to base.Paint, then draws an error
        /// frame when requested. When gjr.ue is true, measuring and base.Paint are both skipped and
        /// the result is false, but the error frame check still runs.
        /// </summary>
        public override bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            bool Result = default(bool);
            short[] cltr = null;
            short jndx = 0;
            short indxCurve = 0;
            short rt = 0;
            bool nocTrailbuffered = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings visuel = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef curveItem = null;
            if ((this.gjr.ue != true)) {
                if ((gxj != _globalContext.Visuelembase.Constants2.NullObject)) {
                    if ((gxj.odh != true)) {
                        // When Data.GlobalData.cdd is 0 while an exchange is pending, the exchange
                        // is dropped: kpl is cleared and tod is released. A bve event arriving
                        // afterwards then finds kpl false and is not treated as a measurement
                        // result by HandleInput.
                        if (((Data.GlobalData.cdd == 0) 
                                    && (bool)(gxj.kpl))) {
                            gxj.kpl = ((bool)(false));
                            gxj.tod = null;
                        }
                        // Measuring starts only while no exchange is pending. Axes from 0 to tuh
                        // inclusive are visited, and any label whose toh is -1 is handed to ulx.
                        if ((gxj.kpl != true)) {
                            jndx = 0;
                            for (; (jndx <= tuh); jndx = ((short)((jndx + 1)))) {
                                axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(jndx, GlobalContext)));
                                if ((axis != _globalContext.Visuelembase.Constants2.NullObject)) {
                                    if ((gxj.toz[jndx].tqb.toh == -1)) {
                                        visuel = axis.VisuSettings.Region;
                                        // An empty FaceName in the axis region falls back to the
                                        // font tud[uek]. The level loop below uses the same
                                        // fallback.
                                        if (visuel.FaceName.Equals((object)"")) {
                                            visuel = tud[uek];
                                        }
                                        rt = ulx(gxj.toz[jndx].tqb, visuel, GlobalContext);
                                        // A result of 0 or -2 from ulx ends the whole axis loop,
                                        // leaving later axes and this axis's levels for a later
                                        // Paint. Any other result sets tox.
                                        if (((rt == 0) 
                                                    || (rt == -2))) {
                                            break;
                                        }
                                        gxj.tox = ((bool)(true));
                                    }
                                    nocTrailbuffered = ((bool)(false));
                                    indxCurve = 1;
                                    // Levels are numbered from 1 to Jjz.uuo, so the arrays Levels
                                    // and tqc are indexed with indxCurve - 1. Only enabled levels
                                    // whose toh is -1 are measured.
                                    for (; (indxCurve <= _globalContext.Visuelemxychart.Jjz.uuo); indxCurve = ((short)((indxCurve + 1)))) {
                                        if (axis.VisuSettings.Levels[(indxCurve - 1)].IsEnabled) {
                                            if ((gxj.toz[jndx].tqc[indxCurve-1].toh == -1)) {
                                                visuel = axis.VisuSettings.Levels[(indxCurve - 1)].Region;
                                                if (visuel.FaceName.Equals((object)"")) {
                                                    visuel = tud[uek];
                                                }
                                                rt = ulx(gxj.toz[jndx].tqc[indxCurve-1], visuel, GlobalContext);
                                                if (((rt == 0) 
                                                            || (rt == -2))) {
                                                    // The break only leaves the level loop.
                                                    // nocTrailbuffered carries the stop to the check
                                                    // below, which then ends the axis loop as well.
                                                    nocTrailbuffered = ((bool)(true));
                                                    break;
                                                }
                                                gxj.tox = ((bool)(true));
                                            }
                                        }
                                    }
                                    if ((nocTrailbuffered == true)) {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                Result = ((bool)(base.Paint(nb, GlobalContext)));
            }
            // The error frame is drawn when gjs is non-zero with bit 31 (the mask 2147483648)
            // clear and bit 1 of nb is set. For example, gjs = 5 with nb = 3 draws it, while gjs =
            // 2147483653 or nb = 1 does not.
            if (((this.gjs != 0) 
                        && ((this.gjs & 2147483648L) == 0))) {
                if (((nb & 2) == 2)) {
                    _globalContext.Visuelembase.DrawErrorFrame(Data, Bounds, gjt, GlobalContext);
                }
            }
            return Result;
        }
        
        public virtual void utd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 abs, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob lyw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int i = default(int);
            
        }
        
        public virtual float utl(short tqv, short awm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float Result = default(float);
            int start = 0;
            short k = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl diagram = null;
            float iValStart = ((float)(0));
            float iValEnd = ((float)(0));
            float m = ((float)(0));
            float temp = ((float)(0));
            float aZero = ((float)(0));
            float dZero = ((float)(0));
            int stillAvail = 0;
            int start_data = 0;
            bool nichtzeigen = default(bool);
            bool check = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData pntWrkData = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData pntWrkAxis = null;
            bool b = default(bool);
            return Result;
        }
        
        /// <summary>
        /// Computes the index range shared by curve tqv's requested range and both of its provider
        /// borders. It writes start and end into uwz and uxa and returns true when there is no
        /// common range. Without working data it returns true with both outputs 0.
        /// </summary>
        public virtual bool utr(short tqv, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper uwz, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper uxa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            bool Result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData pntWrkData = null;
            int start = 0;
            int end = 0;
            int ss = 0;
            int se = 0;
            int dss = 0;
            int dse = 0;
            int iValMinStart = 0;
            int iValMaxEnd = 0;
            int dStart = 0;
            int dEnd = 0;
            bool nixCommonTime = default(bool);
            // The outputs start at 0 and are written even on the true path. Callers must check the
            // return value before trusting them.
            start = ((int)(0));
            end = ((int)(0));
            nixCommonTime = ((bool)(true));
            pntWrkData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(tra.GetPntWorkingDataCurve(tqv, GlobalContext)));
            if ((pntWrkData != _globalContext.Visuelembase.Constants2.NullObject)) {
                nixCommonTime = ((bool)(false));
                // Border set 0 gives the range dss to dse, and border set 1 gives iValMinStart to
                // iValMaxEnd. The requested range unb to unc is clamped against each set
                // separately.
                dss = pntWrkData.DataProvider.GetLowerBorder(((short)(0)), GlobalContext);
                dse = pntWrkData.DataProvider.GetUpperBorder(((short)(0)), GlobalContext);
                iValMinStart = pntWrkData.DataProvider.GetLowerBorder(((short)(1)), GlobalContext);
                iValMaxEnd = pntWrkData.DataProvider.GetUpperBorder(((short)(1)), GlobalContext);
                ss = pntWrkData.VisuData.unb;
                se = pntWrkData.VisuData.unc;
                // A requested range of 0 to 0 means no restriction, and the whole border range 0
                // is used. A real range of exactly 0 to 0 cannot be requested this way.
                if (((ss == 0) 
                            && (se == 0))) {
                    ss = dss;
                    se = dse;
                }
                // A requested range lying wholly outside the borders sets the no-overlap result.
                // Otherwise it is clipped into them. For example, borders 0 to 99 with a request
                // of 150 to 180 give true, while a request of 50 to 180 is clipped to 50 to 99.
                if (((ss > dse) 
                            || (se < dss))) {
                    nixCommonTime = ((bool)(true));
                }
                else {
                    if ((ss < dss)) {
                        ss = dss;
                    }
                    if ((se > dse)) {
                        se = dse;
                    }
                }
                // The same clamping is repeated against border set 1, starting again from the raw
                // request rather than from the already clipped ss and se.
                dStart = pntWrkData.VisuData.unb;
                dEnd = pntWrkData.VisuData.unc;
                if (((dStart == 0) 
                            && (dEnd == 0))) {
                    dStart = iValMinStart;
                    dEnd = iValMaxEnd;
                }
                if (((dStart > iValMaxEnd) 
                            || (dEnd < iValMinStart))) {
                    nixCommonTime = ((bool)(true));
                }
                else {
                    if ((dStart < iValMinStart)) {
                        dStart = iValMinStart;
                    }
                    if ((dEnd > iValMaxEnd)) {
                        dEnd = iValMaxEnd;
                    }
                }
                // The final range is the intersection of both clipped ranges. With border 0 at 0
                // to 99, border 1 at 10 to 199 and no request, start is 10 and end is 99. The
                // intersection can still be empty, with start greater than end, which usx checks
                // separately.
                if ((nixCommonTime != true)) {
                    start = ((int)(((int)(System.Math.Max(((double)(ss)), ((double)(dStart)))))));
                    end = ((int)(((int)(System.Math.Min(((double)(se)), ((double)(dEnd)))))));
                }
            }
            uwz.value = start;
            uxa.value = end;
            Result = ((bool)(nixCommonTime));
            return Result;
        }
        
        public virtual long uts(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings acl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long Result = default(long);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings axis = new XyChartAxisVisuSettings(GlobalContext);
            long csum = default(long);
            csum = ((long)(0));
            Result = ((long)((((long)((csum & 4294967295L))))));
            return Result;
        }
        
        public virtual void utt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short[] Out = null;
            
        }
        
        /// <summary>
        /// Answers an info request. ToggleState reports gjr.agy in Param1 and returns AccessRead.
        /// za returns 0 when neither gjr.ue nor gjr.agy is true and 1 otherwise. Any other request
        /// returns AccessNone.
        /// </summary>
        public override short aou(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            short Result = default(short);
            Result = ((short)(_globalContext.Visuelembase.InfoCodeSet.AccessNone));
            if ((_globalContext.Visuelembase.InfoCodeSet.ToggleState == nd.RequestedInfo)) {
                nd.Param1 = ((long)(((long)((__ConversionFunctions.BOOL_TO_DWORD(gjr.agy) & 4294967295L)))));
                Result = ((short)(_globalContext.Visuelembase.InfoCodeSet.AccessRead));
                return Result;
            }
            else {
                if ((_globalContext.Visuelembase.InfoCodeSet.za == nd.RequestedInfo)) {
                    // The same pair of flags gates mouse handling in HandleInput, so za returns 0
                    // exactly when that handling is active. The values 0 and 1 are returned
                    // directly, not taken from InfoCodeSet.
                    if (((gjr.ue != true) 
                                && (gjr.agy != true))) {
                        Result = ((short)(0));
                    }
                    else {
                        Result = ((short)(1));
                    }
                    return Result;
                }
                else {
                    return Result;
                }
            }
        }
        
        /// <summary>
        /// Returns the index of the first curve, among 0 to tuj - 1, whose umc matches uuq
        /// according to uvz, or -1 when none matches. For example, if curves 2 and 3 both match,
        /// the result is 2.
        /// </summary>
        public virtual short utu(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uuq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            short Result = default(short);
            short index = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData cfg = null;
            short idx = -1;
            index = ((short)(0));
            for (; (index <= (tuj - 1)); index = ((short)((index + 1)))) {
                cfg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(tra.GetPntCurve(index, GlobalContext)));
                if ((cfg != _globalContext.Visuelembase.Constants2.NullObject)) {
                    if ((_globalContext.Visuelemxychart.uvz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80, cfg.umc), uuq, GlobalContext) == 0)) {
                        idx = ((short)(index));
                        break;
                    }
                }
            }
            Result = ((short)(idx));
            return Result;
        }

        /// <summary>
        /// Draws the chart frame when gjr.ue is not true. The frame region comes from uyg and the
        /// element bounds, and a copy of it is kept in gxj.tom. add and ade are replaced with
        /// copies at the start, so nothing below changes the caller's objects.
        /// </summary>
        public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme add, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ade, short adf, short adc, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            add = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)add.__getDeepCopy(GlobalContext);
            ade = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)ade.__getDeepCopy(GlobalContext);
            bool Result = default(bool);
            char[] trcs = null;
            long state = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots elmInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint occupDinmics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            if ((gjr.ue != true)) {
                // Corners 0 and 3 give the origin and an inclusive size. For example, bounds
                // (10,20) to (109,59) give Extra1 = 100 and Extra2 = 40.
                occupDinmics.X = this.Bounds.Items[0].X;
                occupDinmics.Y = this.Bounds.Items[0].Y;
                occupDinmics.Extra1 = (short)(((this.Bounds.Items[3].X - this.Bounds.Items[0].X) + 1));
                occupDinmics.Extra2 = (short)(((this.Bounds.Items[3].Y - this.Bounds.Items[0].Y) + 1));
                _globalContext.Visufplot.uyg(occupDinmics, elmInfo, GlobalContext);
                // tom is copied from the region before elmInfo is inflated. The inflation by
                // ade.Version and the deflation of tom by adf on all four sides therefore start
                // from the same region but act on different objects.
                this.gxj.tom = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)elmInfo.__getDeepCopy(GlobalContext);
                _globalContext.Visuelembase.InflateRegion(elmInfo, ade.Version, GlobalContext);
                _globalContext.Visuelembase.DeflateRegion(this.gxj.tom, adf, adf, adf, adf, GlobalContext);
                // The chart math draws the inflated elmInfo, and only if that call returns true is
                // the deflated tom filled with ade and add through qj.
                if (this.Data.GlobalData.ChartMath.DrawRegion(elmInfo, this.Data, GlobalContext)) {
                    this.Data.GlobalData.ChartMath.qj(this.gxj.tom, ((short)(0)), ade, add, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Processes one event in three stages: it completes a pending label measurement, then
        /// handles mouse events, and finally forwards events the chart did not use. Inside gxj.tou
        /// a press or drag places cursor points ubi to ubl, or moves ubi and ubj when ubu is set
        /// for this client. Outside it, a press selects the curve assigned to the clicked axis.
        /// Returns whether the event was used here.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            bool Result = default(bool);
            short[] colorTemp = null;
            short[][] arr_crs = null;
            short cursorIndx = 0;
            bool b = default(bool);
            bool placed = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe entry = null;
            short idxAxis = 0;
            short deltaHeight = 0;
            short maxDelta = 0;
            short value = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nomText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots el = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots elcrsh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short i1 = 0;
            short i2 = 0;
            short zm = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cpb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase refBarGraph = this.gio;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData pntWDC = null;
            short z3 = 0;
            short mode_orau = 1;
            // The base handler always runs first and its result is ignored. Result starts as false
            // and is set by the stages below.
            base.HandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), GlobalContext);
            Result = ((bool)(false));
            // zm starts at 0 and becomes mode_orau, which is 1, only when a cursor point is
            // placed. The step after the mouse stage depends on that value.
            zm = z3;
            if ((gxj != _globalContext.Visuelembase.Constants2.NullObject)) {
                // A bve event while kpl is pending finishes the pending ReadWordArray exchange. kpm goes
                // back to -1 and kpl is cleared whether or not ReadWordArray succeeded.
                if (((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.bve) 
                            && (bool)(gxj.kpl))) {
                    b = ((bool)(_globalContext.Visuelembase.ReadWordArray(Data, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), gxj.kpm, gxj.toi, gxj.kpp, GlobalContext)));
                    gxj.kpm = ((short)(-1));
                    gxj.kpl = ((bool)(false));
                    // On success, ifj takes toi[kqy]. With tog at most 0, toh takes toi[kqy - 1].
                    // Otherwise toh becomes the largest gap between the consecutive toi positions
                    // listed, one-based, in toj, including the gap from the last of them to
                    // toi[kqy - 1].
                    if ((gxj.tod != _globalContext.Visuelembase.Constants2.NullObject)) {
                        entry = gxj.tod;
                        if ((bool)(b)) {
                            entry.ifj = ((short)(gxj.toi[entry.kqy]));
                            if ((entry.tog <= 0)) {
                                entry.toh = ((short)(gxj.toi[(entry.kqy - 1)]));
                            }
                            else {
                                idxAxis = ((short)(-1));
                                // Example: toi = [5,12,20,26], kqy = 4, tog = 2 and toj = [2,4].
                                // The first pass takes toi[1] = 12, the second takes toi[3] -
                                // toi[1] = 14, and the final gap toi[3] - toi[3] is 0, so toh is
                                // 14. maxDelta starts at 0, so negative gaps never win.
                                for (i1 = 0; (i1 <= (entry.tog-1)); i1 = ((short)((i1 + 1)))) {
                                    i2 = ((short)(gxj.toj[i1]));
                                    i2--;
                                    // A toj value of 1 or less maps to position 0 and takes toi[0]
                                    // as a whole gap. The first position above 0 also takes
                                    // toi[i2] whole, because no earlier position exists to
                                    // subtract.
                                    if ((i2 <= 0)) {
                                        i2 = 0;
                                        deltaHeight = ((short)(gxj.toi[i2]));
                                    }
                                    else {
                                        if ((idxAxis == -1)) {
                                            deltaHeight = ((short)(gxj.toi[i2]));
                                        }
                                        else {
                                            deltaHeight = ((short)((gxj.toi[i2] - gxj.toi[idxAxis])));
                                        }
                                    }
                                    idxAxis = ((short)(i2));
                                    maxDelta = ((short)(((short)(System.Math.Max(((double)(maxDelta)), ((double)(deltaHeight)))))));
                                }
                                deltaHeight = ((short)((gxj.toi[entry.kqy - ((short)(1))] - gxj.toi[idxAxis])));
                                entry.toh = ((short)(((short)(System.Math.Max(((double)(maxDelta)), ((double)(deltaHeight)))))));
                            }
                        }
                        else {
                            entry.toh = ((short)(0));
                            entry.ifj = ((short)(0));
                        }
                        // Both values are passed through bzj and cgf before use, even when they
                        // were reset to 0 after a failed ReadWordArray.
                        entry.toh = ((short)(Data.GlobalData.ChartMath.bzj(entry.toh, GlobalContext)));
                        entry.ifj = ((short)(Data.GlobalData.ChartMath.cgf(entry.ifj, GlobalContext)));
                        // tox is raised after every completed measurement, as Paint does after
                        // each ulx call that does not stop the loop.
                        gxj.tox = ((bool)(true));
                    }
                }
            }
            // Mouse handling is skipped entirely while gjr.ue or gjr.agy is true, the same
            // condition under which aou answers za with 1.
            if (((gjr.ue != true) 
                        && (gjr.agy != true))) {
                if (((((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseDown) 
                                | (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseUp)) 
                                | (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseMove)) 
                            == true)) {
                    if ((gxj != _globalContext.Visuelembase.Constants2.NullObject)) {
                        placed = ((bool)(false));
                        // The event point passes through ChartMath.sy before any hit test. It is
                        // tested first against gxj.tou, the plot rectangle PaintContent draws its
                        // layers into.
                        cpb = _globalContext.Visuelembase.GetEventPoint(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), GlobalContext);
                        cpb = Data.GlobalData.ChartMath.sy(cpb, GlobalContext);
                        _globalContext.Visuelembase.SetRectangleCorners(gxj.tou.TopLeft, gxj.tou.BottomRight, el, GlobalContext);
                        if (_globalContext.Visuelembase.IsPointInRegion(cpb, el, GlobalContext)) {
                            // When ubu is set and udx is this client's Data, any mouse event
                            // inside the plot moves ubi and ubj, and their copies ubm and ubn, to
                            // the point and calls upk. This branch takes precedence over cursor
                            // placement.
                            if (((ubu != 0) 
                                        && (udx == Data))) {
                                ubi = ((short)(cpb.X));
                                ubj = ((short)(cpb.Y));
                                ubm = ((short)(ubi));
                                ubn = ((short)(ubj));
                                this.upk(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source, GlobalContext);
                                Result = ((bool)(true));
                                placed = ((bool)(true));
                            }
                            else {
                                // A press inside the plot calls ksq(true) and starts a drag
                                // through kph. When tok is true and tyu.twy is non-zero, the point
                                // goes to ubi and ubj if tyu.txi is 0 or twy is 1, and to ubk and
                                // ubl otherwise.
                                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseDown)) {
                                    ksq(true, GlobalContext);
                                    gxj.kph = ((bool)(true));
                                    Result = ((bool)(true));
                                    if ((gxj.tok == true)) {
                                        if ((tyu.twy != 0)) {
                                            if (((tyu.txi == 0) 
                                                        || (tyu.twy == 1))) {
                                                ubi = ((short)(cpb.X));
                                                ubj = ((short)(cpb.Y));
                                            }
                                            else {
                                                ubk = ((short)(cpb.X));
                                                ubl = ((short)(cpb.Y));
                                            }
                                            zm = mode_orau;
                                            placed = ((bool)(true));
                                        }
                                    }
                                }
                                // A move during a drag places the point with the same rules as a
                                // press, but leaves placed untouched. placed only matters for
                                // presses.
                                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseMove)) {
                                    if ((bool)(gxj.kph)) {
                                        Result = ((bool)(true));
                                        if ((gxj.tok == true)) {
                                            if ((tyu.twy != 0)) {
                                                if (((tyu.txi == 0) 
                                                            || (tyu.twy == 1))) {
                                                    ubi = ((short)(cpb.X));
                                                    ubj = ((short)(cpb.Y));
                                                }
                                                else {
                                                    ubk = ((short)(cpb.X));
                                                    ubl = ((short)(cpb.Y));
                                                }
                                                zm = mode_orau;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // A press outside the plot searches the enabled axes from 0 to tuh - 1
                            // for one whose tpj rectangle contains the point. The first curve
                            // whose Category equals that axis index is selected: its umc is copied
                            // to tyu.txp and to ial when present, a drag starts and ulq(false,
                            // true) runs.
                            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseDown)) {
                                b = ((bool)(false));
                                for (i1 = 0; (i1 <= (tuh - 1)); i1 = ((short)((i1 + 1)))) {
                                    axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(i1, GlobalContext)));
                                    if ((axis != _globalContext.Visuelembase.Constants2.NullObject)) {
                                        if ((bool)(axis.IsEnabled)) {
                                            _globalContext.Visuelembase.SetRectangleCorners(gxj.toz[i1].tpj.TopLeft, gxj.toz[i1].tpj.BottomRight, elcrsh, GlobalContext);
                                            if (_globalContext.Visuelembase.IsPointInRegion(cpb, elcrsh, GlobalContext)) {
                                                i2 = 0;
                                                for (; (i2 <= (tuj - 1)); i2 = ((short)((i2 + 1)))) {
                                                    pntWDC = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(tra.GetPntWorkingDataCurve(i2, GlobalContext)));
                                                    if ((pntWDC != _globalContext.Visuelembase.Constants2.NullObject)) {
                                                        if ((pntWDC.Category == i1)) {
                                                            tyu.txp = pntWDC.VisuData.umc;
                                                            if ((ial != _globalContext.Visuelembase.Constants2.NullObject)) {
                                                                ial.txp = tyu.txp;
                                                            }
                                                            gxj.kph = ((bool)(true));
                                                            this.ulq(false, true, GlobalContext);
                                                            Result = ((bool)(true));
                                                            b = ((bool)(true));
                                                            placed = ((bool)(true));
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // b ends the axis search only after a curve has been selected.
                                    // A hit axis without any assigned curve lets the search
                                    // continue with later axes.
                                    if ((bool)(b)) {
                                        break;
                                    }
                                }
                            }
                        }
                        // A release anywhere ends a drag. It counts as used only when a drag was
                        // active.
                        if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseUp)) {
                            if ((bool)(gxj.kph)) {
                                gxj.kph = ((bool)(false));
                                Result = ((bool)(true));
                            }
                        }
                        // ubs remembers the client that pressed last. For an unplaced press, tox
                        // is raised only when ubs already pointed to a different client. For
                        // example, a press from client B after client A replaces A and raises tox,
                        // while a repeated press from B does not.
                        if (((placed != true) 
                                    && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseDown))) {
                            if ((ubs == _globalContext.Visuelembase.Constants2.NullObject)) {
                                ubs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data));
                            }
                            else {
                                if ((ubs != Data)) {
                                    ubs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data));
                                    gxj.tox = ((bool)(true));
                                }
                            }
                        }
                        if (((placed == true) 
                                    && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == _globalContext.Cmpvisuhandler.EventKind.MouseDown))) {
                            ubs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data));
                        }
                    }
                }
            }
            // After a placement, urp runs with tol set, and the current points ubi to ubl are then
            // copied into ubm to ubp.
            if ((zm == mode_orau)) {
                if ((gxj != _globalContext.Visuelembase.Constants2.NullObject)) {
                    gxj.tol = ((bool)(true));
                    this.urp(GlobalContext);
                    ubm = ((short)(ubi));
                    ubn = ((short)(ubj));
                    ubo = ((short)(ubk));
                    ubp = ((short)(ubl));
                }
            }
            // Events the chart did not use are forwarded: to the bar graph gio when one exists and
            // amn is not negative, and otherwise to DefaultHandleInput.
            if ((((bool)(Result)) != true)) {
                if ((gxj != _globalContext.Visuelembase.Constants2.NullObject)) {
                    if ((gio != _globalContext.Visuelembase.Constants2.NullObject)) {
                        if ((LastIndex >= 0)) {
                            Result = ((bool)(refBarGraph.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), Data, ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this)), LastIndex, GlobalContext)));
                        }
                    }
                    else {
                        Result = ((bool)(_globalContext.Visuelembase.DefaultHandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), Data, Owner, GlobalContext)));
                    }
                }
            }
            // lxp is cleared at the end of every call, whichever path the event took.
            this.lxp = false;
            return Result;
        }
    }
}
