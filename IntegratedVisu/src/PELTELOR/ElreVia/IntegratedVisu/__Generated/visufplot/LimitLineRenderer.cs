/*
 * Draws a data series as connected lines colored by zone: hbs gives each point's zone (0, 1 or 2)
 * from its Y value. The code treats config.gzg.ecc as the limit between zones 0 and 1 and
 * config.gzi.ecc as the limit between zones 1 and 2. Draw walks the points in order and gathers
 * screen points of same-zone runs in the shared 100-slot points buffer, which it flushes with
 * DrawPolygon. Where consecutive points change zone, it splits the segment at the limit Y values
 * with IntersectAtY and gives each piece the color of the zone it lies in. Points too close on
 * screen to the last kept point are skipped, and every kept point gets a marker.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class LimitLineRenderer : LineRendererBase, Adj {
        /// <summary>
        /// Reused screen-point buffer allocated in __init. Draw writes from slot 0 and flushes
        /// before the count reaches maxPoints, so writes stay inside the array as long as maxPoints
        /// is at most its length.
        /// </summary>
        public PlotVector[] points;
        /// <summary>
        /// Flush threshold used by Draw; __init sets it to 100, the same as the buffer length.
        /// </summary>
        public short maxPoints;
        public LimitLineRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            LimitLineRenderer self = this;
            int i;
            int[] dimensions = new int[1];
            dimensions[0] = 100;
            self.points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
            i = 0;
            // All 100 slots are filled, so no buffer entry is null after construction.
            for (; i < 100; i++) {
                points[i] = new PlotVector(GlobalContext);
            }
            maxPoints = 100;
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LimitLineRenderer copy = new LimitLineRenderer(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LimitLineRenderer source = (LimitLineRenderer)obj;
            // marker and pen are copied as references and penObject as a deep copy. The points
            // buffer is copied by __ArrayCopy.__MOVE into this instance's own array.
            marker = source.marker;
            penObject = (PlotPen)source.penObject.__getDeepCopy(GlobalContext);
            pen = source.pen;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.points, points, GlobalContext);
            maxPoints = source.maxPoints;
        }
        /// <summary>
        /// Both flags are ignored. The call re-runs __init, base part included, which builds a
        /// fresh buffer. It always returns false.
        /// </summary>
        public override bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        /// <summary>
        /// Returns the point on the line from 'from' to 'to' whose Y equals limitY. For example,
        /// with from.Y = 10, to.Y = 30 and limitY = 20, the factor is 0.5 and the result lies
        /// halfway. Draw calls it only for points in different zones, so their Y values differ.
        /// </summary>
        public virtual PlotVector IntersectAtY(PlotVector from, PlotVector to, float limitY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            from = (PlotVector)from.__getDeepCopy(GlobalContext);
            to = (PlotVector)to.__getDeepCopy(GlobalContext);
            PlotVector result = new PlotVector(GlobalContext);
            PlotVector direction = new PlotVector(GlobalContext);
            float factor = 0f;
            direction = globals.Visufplot.VectorSub(to, from, GlobalContext);
            factor = (float)((limitY - from.Y) / direction.Y);
            // The result is from plus factor times direction, so factor 0 gives from and factor 1
            // gives to.
            result = globals.Visufplot.VectorAdd(from, globals.Visufplot.VectorMultiply(factor, direction, GlobalContext), GlobalContext);
            return result;
        }
        public override void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, Adk transform, Ada config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            config = (Ada)config.__getDeepCopy(GlobalContext);
            PlotVector point = new PlotVector(GlobalContext);
            PlotVector screenPoint = new PlotVector(GlobalContext);
            PlotVector previousPoint = new PlotVector(GlobalContext);
            PlotVector previousScreenPoint = new PlotVector(GlobalContext);
            PlotVector firstLimitCrossing = new PlotVector(GlobalContext);
            PlotVector firstLimitScreenPoint = new PlotVector(GlobalContext);
            PlotVector secondLimitCrossing = new PlotVector(GlobalContext);
            PlotVector secondLimitScreenPoint = new PlotVector(GlobalContext);
            PlotVector segmentStart = new PlotVector(GlobalContext);
            short zone = 0;
            short previousZone = 0;
            int count = 0;
            int index = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData data = null;
            short bufferCount = 0;
            // With no data points nothing is drawn, not even a marker.
            count = config.gza.GetCount(GlobalContext);
            if (!(0 == count)) {
                // The pen style comes from config.gzb once per call; after that only the pen color
                // changes.
                pen.ApplyConfig((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)config.gzb, GlobalContext);
                data = config.gza;
                // The first point always starts the buffer, gets a marker and sets the starting
                // zone and pen color.
                previousPoint = (PlotVector)data.GetDataPoint(0, GlobalContext);
                previousScreenPoint = globals.Visufplot.hbk(transform, previousPoint, GlobalContext);
                previousZone = globals.Visufplot.hbs((float)previousPoint.Y, config, GlobalContext);
                pen.SetColor(globals.Visufplot.hbq(previousZone, config, GlobalContext), GlobalContext);
                marker.gzw(context, previousScreenPoint, pen.GetColor(GlobalContext), GlobalContext);
                bufferCount = 0;
                points[bufferCount] = (PlotVector)previousScreenPoint.__getDeepCopy(GlobalContext);
                bufferCount++;
                index = 1;
                // Visits indices 1 to count - 1 in order.
                while (!(index > count - 1)) {
                    point = (PlotVector)data.GetDataPoint(index, GlobalContext);
                    screenPoint = globals.Visufplot.hbk(transform, point, GlobalContext);
                    // A point whose screen distance from the last kept point is below Poe.pof is
                    // skipped. The last point (index + 1 == count) is never skipped, so the drawn
                    // series always reaches its final value.
                    if (globals.Visufplot.VectorLength(globals.Visufplot.VectorSub(screenPoint, previousScreenPoint, GlobalContext), GlobalContext) < globals.Visufplot.Poe.pof && index + 1 < count) {
                    } else {
                        zone = globals.Visufplot.hbs((float)point.Y, config, GlobalContext);
                        if (previousZone == zone) {
                            // When the buffer is full, draw the collected points, then restart the
                            // buffer with a copy of the last drawn point so the next batch joins
                            // the previous one without a gap. For example, after a flush at 100
                            // points the buffer holds 1 entry, and the current point makes it 2.
                            if (bufferCount == maxPoints) {
                                context.DrawPolygon(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])points, maxPoints, GlobalContext);
                                bufferCount = 0;
                                points[bufferCount] = (PlotVector)points[maxPoints - 1].__getDeepCopy(GlobalContext);
                                bufferCount++;
                            }
                            points[bufferCount] = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
                            bufferCount++;
                        } else {
                            // On a zone change, the pending same-color run is drawn first because
                            // the pen color is about to change.
                            if (bufferCount > 0) {
                                context.DrawPolygon(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])points, bufferCount, GlobalContext);
                                bufferCount = 0;
                            }
                            // segmentStart stays at (0, 0) only if none of the branches below
                            // matches the pair of zones.
                            segmentStart.X = 0f;
                            segmentStart.Y = 0f;
                            // Leaving zone 0 always crosses gzg.ecc. The piece up to the crossing
                            // is drawn in the pen's current color, which is still the zone 0
                            // color.
                            if (0 == previousZone) {
                                firstLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzg.ecc, GlobalContext);
                                firstLimitScreenPoint = globals.Visufplot.hbk(transform, firstLimitCrossing, GlobalContext);
                                context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, GlobalContext);
                                segmentStart = (PlotVector)firstLimitScreenPoint.__getDeepCopy(GlobalContext);
                                // A jump from zone 0 straight to zone 2 also crosses gzi.ecc, and
                                // the middle piece between the two crossings is drawn in the zone
                                // 1 color. For example, from (0, 40) to (10, 90) with gzg.ecc 50
                                // and gzi.ecc 80, the first crossing is (2, 50) with factor 0.2.
                                // The second, measured from there, is (8, 80) with factor 0.75.
                                if (2 == zone) {
                                    secondLimitCrossing = IntersectAtY(firstLimitCrossing, point, (float)config.gzi.ecc, GlobalContext);
                                    secondLimitScreenPoint = globals.Visufplot.hbk(transform, secondLimitCrossing, GlobalContext);
                                    pen.SetColor(globals.Visufplot.hbq(1, config, GlobalContext), GlobalContext);
                                    context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, GlobalContext);
                                    segmentStart = (PlotVector)secondLimitScreenPoint.__getDeepCopy(GlobalContext);
                                }
                            } else {
                                // From zone 1 the segment crosses only one limit: gzg.ecc toward
                                // zone 0 and gzi.ecc toward zone 2.
                                if (1 == previousZone) {
                                    if (0 == zone) {
                                        firstLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzg.ecc, GlobalContext);
                                        firstLimitScreenPoint = globals.Visufplot.hbk(transform, firstLimitCrossing, GlobalContext);
                                        context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, GlobalContext);
                                        segmentStart = (PlotVector)firstLimitScreenPoint.__getDeepCopy(GlobalContext);
                                    } else {
                                        if (2 == zone) {
                                            secondLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzi.ecc, GlobalContext);
                                            secondLimitScreenPoint = globals.Visufplot.hbk(transform, secondLimitCrossing, GlobalContext);
                                            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, GlobalContext);
                                            segmentStart = (PlotVector)secondLimitScreenPoint.__getDeepCopy(GlobalContext);
                                        }
                                    }
                                } else {
                                    // Mirrors the zone 0 case. Leaving zone 2 crosses gzi.ecc
                                    // first; when the target is zone 0 it also crosses gzg.ecc,
                                    // with a zone 1 piece between the two crossings.
                                    if (2 == previousZone) {
                                        secondLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzi.ecc, GlobalContext);
                                        secondLimitScreenPoint = globals.Visufplot.hbk(transform, secondLimitCrossing, GlobalContext);
                                        context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, GlobalContext);
                                        segmentStart = (PlotVector)secondLimitScreenPoint.__getDeepCopy(GlobalContext);
                                        if (0 == zone) {
                                            firstLimitCrossing = IntersectAtY(secondLimitCrossing, point, (float)config.gzg.ecc, GlobalContext);
                                            firstLimitScreenPoint = globals.Visufplot.hbk(transform, firstLimitCrossing, GlobalContext);
                                            pen.SetColor(globals.Visufplot.hbq(1, config, GlobalContext), GlobalContext);
                                            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, GlobalContext);
                                            segmentStart = (PlotVector)firstLimitScreenPoint.__getDeepCopy(GlobalContext);
                                        }
                                    }
                                }
                            }
                            // The last piece, from the final crossing to the new point, takes the
                            // new zone's color, and that color stays on the pen for the next run.
                            pen.SetColor(globals.Visufplot.hbq(zone, config, GlobalContext), GlobalContext);
                            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)segmentStart, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)screenPoint, GlobalContext);
                            // The buffer was just emptied, so the new run starts at the new point
                            // itself; the crossing pieces were drawn as separate lines.
                            points[bufferCount] = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
                            bufferCount++;
                        }
                        // Every kept point gets a marker in the pen's current color, which at this
                        // point is the color of that point's zone.
                        marker.gzw(context, screenPoint, pen.GetColor(GlobalContext), GlobalContext);
                        // The previous-point state advances only for kept points, so the skip test
                        // above measures distance from the last kept point, not the last visited
                        // one.
                        previousPoint = (PlotVector)point.__getDeepCopy(GlobalContext);
                        previousScreenPoint = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
                        previousZone = zone;
                    }
                    index++;
                }
                // Draws whatever remains of the final run in the color of the last zone.
                if (bufferCount > 0) {
                    context.DrawPolygon(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])points, bufferCount, GlobalContext);
                }
            }
        }
    }
}
