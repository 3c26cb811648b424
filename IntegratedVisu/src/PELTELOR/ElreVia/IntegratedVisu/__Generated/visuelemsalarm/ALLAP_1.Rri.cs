/*
 * Partial class Rri adds geometry, painting, invalidation, cell-focus and text-lookup methods to a
 * positioned visual element that lays out rows and columns taken from a data block returned by
 * sjr. Most methods cast the global context to __GlobalContext and reach shared helpers through
 * globals.Visuelembase. The scroll position is kept in rvb: the first visible row comes from its
 * __getFirstVisibleRow2, and a column offset is read with rvb.sbj and set with rvb.sbe.
 * Per-element selection state is kept in hvc and hvc.nqw. Rectangles are ChildSlots corner sets
 * copied from Bounds, kwe or Position, edited corner by corner, and turned into VisuRectangle
 * values through GetRegionOffset and RegionToRect before they are invalidated or registered as
 * focus areas. ads moves the focused cell according to the status code acf, scrolls through rvb
 * and skj, and stores the resulting column and row in hvc for later calls.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    public partial class Rri : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, Rvp, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ix, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hqh
    {
        
        /// <summary>
        /// Builds the element's outer rectangle from Position: the shape becomes a ChildSlots
        /// corner set, DeflateRegion adjusts it, and RegionToRect converts the adjusted corners
        /// into the VisuRectangle that is returned.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            globals.Visuelembase.ShapeToRectangle(Position, rectangle, GlobalContext);
            // Zero is passed for the first two deflate amounts and -1 for the last two, so only
            // the last two values change the corners before the conversion below.
            globals.Visuelembase.DeflateRegion(rectangle, 0, 0, (0 - 1), (0 - 1), GlobalContext);
            result = globals.Visuelembase.RegionToRect(rectangle, GlobalContext);
            return result;
        }
        
        
        /// <summary>
        /// Returns a row count: snw's value by default, replaced by a sum of tgb row heights when
        /// the first visible row lies within snw rows of the end of the data block. If sjr yields
        /// the null object, snw's value is returned unchanged.
        /// </summary>
        public virtual short sro(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            short result = 0;
            Sgs dataBlock = null;
            IAlarmMetaObjectStub3 metaObject = null;
            bool nearEnd = false;
            short totalHeight = 0;
            short rowOffset = 0;
            int row = 0;
            short rowHeight = 0;
            bool hasMultiLineRow = false;
            int rowCount = 0;
            int firstVisibleRow = 0;
            int lastVisibleRow = 0;
            dataBlock = sjr(GlobalContext);
            result = snw(GlobalContext);
            if ((dataBlock != globals.Visuelembase.Constants2.NullObject))
            {
                firstVisibleRow = rvb.__getFirstVisibleRow2(GlobalContext);
                lastVisibleRow = rvb.mwh(GlobalContext);
                rowCount = dataBlock.sgt(GlobalContext);
                // With snw = 3 and rowCount = 10, any first visible row of 7 or more counts as
                // near the end; below that the default from snw is kept.
                nearEnd = (firstVisibleRow >= (rowCount - snw(GlobalContext)));
                if (nearEnd)
                {
                    hasMultiLineRow = false;
                    totalHeight = 0;
                    // Starting at -1 makes the first pass of the loop use offset 0, so tgb gets
                    // offsets relative to the first visible row rather than absolute row numbers.
                    rowOffset = (0 - 1);
                    row = firstVisibleRow;
                    while ((row <= lastVisibleRow))
                    {
                        rowOffset = (short)(rowOffset + 1);
                        // tgb returns an unsigned small integer for the row at this offset; it is
                        // widened to a short before being summed.
                        rowHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(globals.Visuelemsalarm.tgb(dataBlock, rowOffset, rvb.__getFirstVisibleRow(GlobalContext), GlobalContext));
                        // One row taller than 1 is enough to block the incomplete-row reduction
                        // that follows.
                        if ((rowHeight > 1))
                        {
                            hasMultiLineRow = true;
                        }
                        totalHeight = (short)(totalHeight + rowHeight);
                        row = (int)(row + 1);
                    }
                    // Example: snw = 3, rowCount = 10, first row 7, last row 9, each height 1.
                    // totalHeight is 3 and 7 + 3 equals 10, so with an incomplete bottom row the
                    // result becomes 2; the next check, 3 < 3, fails and 2 is returned.
                    if ((rvb.__getHasIncompleteRowAtBottom(GlobalContext) & (hasMultiLineRow == false)))
                    {
                        if (((rowCount > 0) 
                                    & ((firstVisibleRow + totalHeight) == rowCount)))
                        {
                            result = (short)(totalHeight - 1);
                        }
                    }
                    // This runs after the incomplete-row step and can overwrite it: with snw = 5,
                    // rowCount = 12, first row 9, last row 11 and heights of 1, the previous step
                    // sets 2, but 3 < 5 makes the result 3.
                    if ((totalHeight < snw(GlobalContext)))
                    {
                        result = totalHeight;
                    }
                }
            }
            return result;
        }
        
        
        /// <summary>
        /// Returns the width and height, in an inclusive pixel count, of a rectangle that starts at
        /// kwe's top-left corner, is rvy tall and ends on the right at the first cell's left edge
        /// plus rwd. When tgd is true the rectangle is also handed to ChartMath.EnumerateElements
        /// before the size is measured.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint srp(bool tgd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cellRect = null;
            // The rectangle is replaced by the copy returned from kwe's __getDeepCopy, so the
            // corner edits below are made to that copy and not to kwe itself.
            rectangle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(kwe.__getDeepCopy(GlobalContext)));
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + ljh(GlobalContext))));
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + ljh(GlobalContext))));
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + rvy(GlobalContext))));
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + rvy(GlobalContext))));
            // The cell rectangle from suc for row 0 at the current rvb.sbj column decides the
            // final right edge: the two right-corner X values set just above are overwritten here
            // with the cell's left X plus rwd.
            cellRect = suc(0, rvb.sbj(GlobalContext), 2, GlobalContext);
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X = ((short)((cellRect.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + rwd(GlobalContext))));
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((cellRect.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + rwd(GlobalContext))));
            if (tgd)
            {
                // clipRect refers to the same ChildSlots object as rectangle, so anything
                // EnumerateElements changes in it also changes the size computed afterwards.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clipRect = rectangle;
                Data.GlobalData.ChartMath.EnumerateElements(clipRect, GlobalContext);
            }
            // Both spans count their end pixels: X values 10 and 59 give a width of 50, not 49.
            size.X = ((short)(((rectangle.Items[2].X - rectangle.Items[0].X) + 1)));
            size.Y = ((short)(((rectangle.Items[2].Y - rectangle.Items[0].Y) + 1)));
            // Only when kvr is 10 is the height reduced, by ChartMath.ForwardCount(3) minus 2; for
            // example a count of 5 takes 3 pixels off.
            if ((kvr == 10))
            {
                size.Y = ((short)((size.Y - (Data.GlobalData.ChartMath.ForwardCount(3, GlobalContext) - 2))));
            }
            return size;
        }
        
        
        /// <summary>
        /// Always returns true, whatever nb holds.
        /// </summary>
        public override bool ComputeVisibility(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            result = true;
            return result;
        }
        
        
        /// <summary>
        /// Calls Data.GlobalData.dwi.bkg only when multi-touch is enabled and msg also returns
        /// true.
        /// </summary>
        public virtual void srq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            // The single & evaluates both sides, so msg is called even when multi-touch is
            // disabled.
            if ((globals.Visuelembase.IsMultiTouchEnabled(GlobalContext) & msg(GlobalContext)))
            {
                Data.GlobalData.dwi.bkg(GlobalContext);
            }
        }
        
        
        /// <summary>
        /// The body is empty, so calling srr on this class has no effect.
        /// </summary>
        public virtual void srr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        
        /// <summary>
        /// Paints the element's edge lines inside Bounds with colours from hxq. When gwu is true it
        /// draws right and bottom lines in two colours; when false it fills the region edges and
        /// draws top and left lines. Both paths end with an inner top and left line in the nlf
        /// colour, unless kvr is 8, 9 or 10, which returns early.
        /// </summary>
        public virtual void kln(bool gwu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.bnn lineDrawer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.bnn(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook fillInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            long color = 0;
            // ChartMath serves as the painter for every drawing call below, and lineDrawer passes
            // it through on each call.
            painter = Data.GlobalData.ChartMath;
            if (gwu)
            {
                // For kvr 8, 9 or 10 nothing is drawn at all when gwu is true, because the return
                // comes before the first line.
                if (((kvr == 8) 
                            | ((kvr == 9) 
                            | (kvr == 10))))
                {
                    return;
                }
                // The mask keeps only the low 32 bits of the colour, so a value of -1 becomes
                // 4294967295.
                color = (hxq.nld(GlobalContext) & 4294967295L);
                // hzo is given one X and two Y values and hzp one Y and two X values: here a line
                // along the right edge from top to bottom and one along the bottom edge from left
                // to right.
                lineDrawer.hzo(painter, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y, color, GlobalContext);
                lineDrawer.hzp(painter, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X, color, GlobalContext);
                color = (hxq.nkz(GlobalContext) & 4294967295L);
                // The second colour is drawn one pixel inside the first: X minus 1 on the right, Y
                // minus 1 at the bottom, and ends pulled in by 1 so the inner lines meet without
                // crossing the outer ones.
                lineDrawer.hzo(painter, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y - 1))), color, GlobalContext);
                lineDrawer.hzp(painter, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y - 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].X + 1))), Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X, color, GlobalContext);
            }
            else
            {
                // DrawRegionEdges runs before the kvr check, so for kvr 8, 9 or 10 the element
                // still gets its edge fill with hxq.nku but no top or left lines.
                painter.DrawRegionEdges(Bounds, 0, fillInfo, hxq.nku(GlobalContext), true, Data, Data.PaintBuffer, GlobalContext);
                if (((kvr == 8) 
                            | ((kvr == 9) 
                            | (kvr == 10))))
                {
                    return;
                }
                color = (hxq.nkv(GlobalContext) & 4294967295L);
                lineDrawer.hzp(painter, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X, color, GlobalContext);
                lineDrawer.hzo(painter, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y, color, GlobalContext);
            }
            // Reached from both branches unless an early return was taken: a line one pixel in
            // from the top and one from the left, with ends pulled in by 1 pixel.
            color = (hxq.nlf(GlobalContext) & 4294967295L);
            lineDrawer.hzp(painter, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - 1))), color, GlobalContext);
            lineDrawer.hzo(painter, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y - 1))), color, GlobalContext);
        }
        
        
        /// <summary>
        /// Marks parts of the element for redraw through spd(...).Invalidate: first the body area
        /// without the bands that rwa, ljh and rvy take off the edges, then each column cell whose
        /// ssn code matches the current or previous hvc selection, then the ljh-wide left strip
        /// when lkt is true.
        /// </summary>
        public virtual void srt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle invalidRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            short column = 0;
            // Each edit works on the copy returned by Bounds' __getDeepCopy, so Bounds itself is
            // not changed by the narrowing below.
            rectangle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            // When rvb.saj is true, the bottom edge moves up by rwa, and both bottom corners get
            // the same Y so the shape stays rectangular.
            if (rvb.saj(GlobalContext))
            {
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y - rwa(GlobalContext))));
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y = rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y;
            }
            // When rvb.sbd is true, the right edge moves left by rwa in the same way; both flags
            // can apply at once.
            if (rvb.sbd(GlobalContext))
            {
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - rwa(GlobalContext))));
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X = rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X;
            }
            // When lkt is true, the left edge moves right by ljh, leaving that strip for the
            // separate invalidation at the end.
            if (lkt(GlobalContext))
            {
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + ljh(GlobalContext))));
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].X = rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X;
            }
            // The top always moves down by rvy, with no flag, so the top band of that height is
            // never part of this first area.
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + rvy(GlobalContext))));
            rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].Y = rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y;
            // GetRegionOffset maps the corners before RegionToRect turns them into the rectangle
            // passed to Invalidate.
            invalidRect = globals.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rectangle, GlobalContext), GlobalContext);
            spd(GlobalContext).Invalidate(invalidRect, GlobalContext);
            column = rvb.sbj(GlobalContext);
            // Columns are scanned from the offset rvb.sbj up to ldl - 1; columns before that
            // offset are skipped, and if sbj is ldl or more the loop does not run.
            while ((column <= (ldl - 1)))
            {
                if (lmp(column, GlobalContext))
                {
                    // A column is repainted when its ssn code equals either hvc.rwi or
                    // hvc.nqw.rwi, so both the current and the earlier selection areas are
                    // refreshed.
                    if (((ssn(column, GlobalContext) == hvc.rwi) 
                                | (ssn(column, GlobalContext) == hvc.nqw.rwi)))
                    {
                        // In this class ssj returns a fresh ChildSlots, so the area invalidated
                        // here is whatever that empty corner set maps to.
                        rectangle = ssj(column, GlobalContext);
                        invalidRect = globals.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rectangle, GlobalContext), GlobalContext);
                        spd(GlobalContext).Invalidate(invalidRect, GlobalContext);
                    }
                }
                column = ((short)((column + 1)));
            }
            // The left strip is rebuilt from a new copy of Bounds, because rectangle was replaced
            // by column areas in the loop, and it spans from the left X to left X plus ljh over
            // the full height.
            if (lkt(GlobalContext))
            {
                rectangle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X = ((short)((rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + ljh(GlobalContext))));
                rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X = rectangle.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X;
                invalidRect = globals.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rectangle, GlobalContext), GlobalContext);
                spd(GlobalContext).Invalidate(invalidRect, GlobalContext);
            }
        }
        
        
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool sru(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        
        /// <summary>
        /// Always returns false, whatever ldy and vf are.
        /// </summary>
        public virtual bool lph(short ldy, short vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        
        /// <summary>
        /// Passes baj on to lac.lbd and then to sjq for every column from 0 to ldl - 1. When baj is
        /// false, hwv and qbi are first given to Pump.SetItem and set to 0 if they are not -1.
        /// Always returns false.
        /// </summary>
        public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short column = 0;
            lac.lbd(baj, GlobalContext);
            if ((baj == false))
            {
                // -1 is the value that skips the call; after the call the field is set to 0, not
                // -1.
                if ((hwv != (0 - 1)))
                {
                    // The second argument is the comparison 0 < Dgm.gsl, evaluated each time, not
                    // a fixed flag.
                    globals.Visuelembase.Commands.Pump.SetItem(hwv, (0 < globals.Visuelembase.Dgm.gsl), GlobalContext);
                    hwv = 0;
                }
                if ((qbi != (0 - 1)))
                {
                    globals.Visuelembase.Commands.Pump.SetItem(qbi, (0 < globals.Visuelembase.Dgm.gsl), GlobalContext);
                    qbi = 0;
                }
            }
            column = 0;
            // When ldl is 0 or less the loop body never runs and sjq is not called.
            while ((column <= (ldl - 1)))
            {
                sjq(column, baj, GlobalContext);
                column = ((short)((column + 1)));
            }
            return result;
        }
        
        
        /// <summary>
        /// Fills tge with tgf's text followed by ssg converted to a wide string. Both appends use
        /// sfb converted to an integer as their length limit, so text beyond that limit depends on
        /// AppendWString. ssi uses this to join a label with a " n" number suffix.
        /// </summary>
        public virtual void srw(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString tge, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tgf, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ssg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            // Working on a copy means the caller's ssg object is not modified by the conversion
            // below.
            ssg = ssg.__getDeepCopy();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString suffix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
            // tge is emptied first, so earlier contents of the buffer never remain ahead of the
            // new text.
            tge.FromString("", GlobalContext);
            globals.Stringutils.AppendWString(tgf.value, tge.GetChars(GlobalContext), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(sfb), GlobalContext);
            // The suffix is created with a constructor argument of 10, and ssg is converted to a
            // wide string before being moved into it.
            suffix.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(ssg));
            globals.Stringutils.AppendWString(suffix.value, tge.GetChars(GlobalContext), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(sfb), GlobalContext);
        }
        
        
        /// <summary>
        /// Returns true when the data block has at least one row and sqb lies between the first
        /// visible row and that row plus rvb's visible-row count, inclusive at both ends. With no
        /// data block or zero rows the answer is false.
        /// </summary>
        public virtual bool miz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short rowCount = 0;
            Sgs dataBlock = null;
            dataBlock = sjr(GlobalContext);
            if ((dataBlock != globals.Visuelembase.Constants2.NullObject))
            {
                // The row count comes from GetCountRows on the IAlarmDataBlockBase2 interface, not
                // from sgt as in sro.
                rowCount = ((IAlarmDataBlockBase2)(dataBlock)).GetCountRows(GlobalContext);
                if ((rowCount > 0))
                {
                    // Example: first row 5 and 4 visible rows gives the range 5 to 9, so sqb
                    // values 5, 6, 7, 8 and 9 all return true.
                    result = ((rvb.__getFirstVisibleRow2(GlobalContext) <= sqb(GlobalContext)) 
                                & (sqb(GlobalContext) 
                                    <= (rvb.__getFirstVisibleRow2(GlobalContext) + rvb.__getCountVisibleRows(GlobalContext))));
                }
            }
            return result;
        }
        
        
        /// <summary>
        /// Chooses, once, the code stored in hvc.rwi and the flag hvc.rwj from the columns' ssn
        /// codes. Priority runs 1, 2, 3, 4, then 7, and otherwise the code of column 0 is used.
        /// After the first call hvc.rwm is true and later calls do nothing.
        /// </summary>
        public virtual void ssc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short column = 0;
            short column1 = (0 - 1);
            short column2 = (0 - 1);
            short column3 = (0 - 1);
            short column4 = (0 - 1);
            short column7 = (0 - 1);
            // hvc.rwm acts as a done marker: it is set at the end even when ltb is false or ldl is
            // 0, and in that case rwi and rwj keep their previous values.
            if ((hvc.rwm == false))
            {
                if ((ltb(GlobalContext) & (ldl > 0)))
                {
                    column = 0;
                    // Each found code keeps the last column that carries it; only whether an index
                    // is 0 or more matters afterwards, not which column it is.
                    while ((column <= (ldl - 1)))
                    {
                        if ((ssn(column, GlobalContext) == 1))
                        {
                            column1 = column;
                        }
                        else
                        {
                            if ((ssn(column, GlobalContext) == 2))
                            {
                                column2 = column;
                            }
                            else
                            {
                                if ((ssn(column, GlobalContext) == 3))
                                {
                                    column3 = column;
                                }
                                else
                                {
                                    if ((ssn(column, GlobalContext) == 4))
                                    {
                                        column4 = column;
                                    }
                                    else
                                    {
                                        if ((ssn(column, GlobalContext) == 7))
                                        {
                                            column7 = column;
                                        }
                                        else
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        column = ((short)((column + 1)));
                    }
                    // Example: columns with codes 7, 3 and 2 set column7, column3 and column2;
                    // code 1 is absent, so 2 wins, giving rwi = 2 and rwj = false.
                    if ((column1 >= 0))
                    {
                        hvc.rwi = 1;
                        hvc.rwj = false;
                    }
                    else
                    {
                        if ((column2 >= 0))
                        {
                            hvc.rwi = 2;
                            hvc.rwj = false;
                        }
                        else
                        {
                            if ((column3 >= 0))
                            {
                                hvc.rwi = 3;
                                hvc.rwj = false;
                            }
                            else
                            {
                                if ((column4 >= 0))
                                {
                                    hvc.rwi = 4;
                                    hvc.rwj = false;
                                }
                                else
                                {
                                    if ((column7 >= 0))
                                    {
                                        // Only code 7 and the fallback set rwj to true; codes 1 to
                                        // 4 set it to false.
                                        hvc.rwi = 7;
                                        hvc.rwj = true;
                                    }
                                    else
                                    {
                                        // With none of the five codes present, rwi takes column
                                        // 0's ssn code; in this class ssn returns 0 for every
                                        // column.
                                        hvc.rwi = ssn(0, GlobalContext);
                                        hvc.rwj = true;
                                    }
                                }
                            }
                        }
                    }
                }
                hvc.rwm = true;
            }
        }
        
        
        /// <summary>
        /// Always returns 0.
        /// </summary>
        public virtual int rvz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            return result;
        }
        
        
        /// <summary>
        /// Empty body: calling lpo on this class has no effect, whatever ldy is.
        /// </summary>
        public virtual void lpo(short ldy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        
        /// <summary>
        /// Empty body: calling ssd on this class has no effect.
        /// </summary>
        public virtual void ssd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        
        /// <summary>
        /// Returns display text for the code slk from the text list named by Svy.swb. Codes 0 to 4
        /// and 6 to 10 each pick their own text id. Codes 102 to 110 and 201 to 210 add a space and
        /// a number to their text. Any other code, including 5, returns null before any lookup.
        /// </summary>
        public virtual char[] ssi(short slk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            char[] result = null;
            // buffer's constructor gets 0 and 29, and SetBuffer then binds it to seo, sfb and sbs;
            // srw uses sfb as its append limit.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 29, GlobalContext);
            short rowNumber = 0;
            short columnNumber = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString suffix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            buffer.SetBuffer(seo, sfb, sbs, GlobalContext);
            if ((slk == 0))
            {
                textId.__MOVE(__GlobalContext.__lit82);
            }
            else
            {
                if ((slk == 1))
                {
                    textId.__MOVE(__GlobalContext.__lit83);
                }
                else
                {
                    if ((slk == 2))
                    {
                        textId.__MOVE(__GlobalContext.__lit84);
                    }
                    else
                    {
                        if ((slk == 3))
                        {
                            textId.__MOVE(__GlobalContext.__lit85);
                        }
                        else
                        {
                            if ((slk == 4))
                            {
                                textId.__MOVE(__GlobalContext.__lit86);
                            }
                            else
                            {
                                if ((slk == 6))
                                {
                                    textId.__MOVE(__GlobalContext.__lit87);
                                }
                                else
                                {
                                    if ((slk == 7))
                                    {
                                        textId.__MOVE(__GlobalContext.__lit88);
                                    }
                                    else
                                    {
                                        if ((slk == 8))
                                        {
                                            textId.__MOVE(__GlobalContext.__lit89);
                                        }
                                        else
                                        {
                                            if ((slk == 9))
                                            {
                                                textId.__MOVE(__GlobalContext.__lit90);
                                            }
                                            else
                                            {
                                                if ((slk == 10))
                                                {
                                                    textId.__MOVE(__GlobalContext.__lit91);
                                                }
                                                else
                                                {
                                                    // Codes 102 to 110 reuse the same text id as code 7;
                                                    // only the number suffix added below tells them
                                                    // apart.
                                                    if (((102 <= slk) 
                                                                && (slk <= 110)))
                                                    {
                                                        textId.__MOVE(__GlobalContext.__lit88);
                                                    }
                                                    else
                                                    {
                                                        if (((201 <= slk) 
                                                                    && (slk <= 210)))
                                                        {
                                                            textId.__MOVE(__GlobalContext.__lit92);
                                                        }
                                                        else
                                                        {
                                                            // This is the only early exit; result is still null
                                                            // here, so callers get null for any unmapped code.
                                                            return result;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            char[] text = globals.Visuelembase.GetTextListText(globals.Visuelemsalarm.Svy.swb, textId, GlobalContext);
            if (((102 <= slk) 
                        && (slk <= 110)))
            {
                // The number is the code minus 100: code 105 becomes " 5", appended after the
                // looked-up text by srw.
                rowNumber = ((short)((slk - 100)));
                suffix.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(" ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(rowNumber)));
                srw(buffer, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(text), suffix, GlobalContext);
                result = buffer.GetChars(GlobalContext);
            }
            else
            {
                if (((201 <= slk) 
                            && (slk <= 210)))
                {
                    // Likewise the code minus 200: code 203 becomes " 3".
                    columnNumber = ((short)((slk - 200)));
                    suffix.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(" ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(columnNumber)));
                    srw(buffer, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(text), suffix, GlobalContext);
                    result = buffer.GetChars(GlobalContext);
                }
                else
                {
                    // Plain codes return GetTextListText's array as is, without going through buffer.
                    result = text;
                }
            }
            return result;
        }
        
        
        /// <summary>
        /// Returns a newly created ChildSlots regardless of ldy; srt invalidates this value for
        /// each matching column.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ssj(short ldy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            return result;
        }
        
        
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool lpu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool ssk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool ssl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool ssm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        
        /// <summary>
        /// Moves the focused cell according to the status code acf and returns a status level. It
        /// reads the current cell from ux, scrolls rows with skj and columns with rvb.sbe when the
        /// cell leaves the visible area, re-registers focus in uy at slots adc and adc + 1, and
        /// stores the new column and row in hvc. LevelOne means the move could not be done here and
        /// focus is left unchanged; LevelZero and LevelFive both update the focus.
        /// </summary>
        public virtual long ads(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, short ada, short adb, short adc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            long result = 0;
            short elementId = 0;
            int row = 0;
            short column = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cellRect = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle focusRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            int rowCount = 0;
            short columnCount = 0;
            // LevelZero is the default, so any acf value that matches no branch, and StatusFour,
            // still re-registers focus on the same cell.
            long status = globals.Visuelembase.Constants.LevelZero;
            short visibleColumns = 0;
            // When ShouldRedraw is false nothing moves and LevelOne is returned without touching
            // focus.
            if (ShouldRedraw(GlobalContext))
            {
                // When the states match, the focused element id is read from ux at slot adc + 1,
                // the same slot index that the second SetFocusedItem below writes.
                if (globals.Visuelembase.StatesEqual(ux, uy, ada, adb, adc, GlobalContext))
                {
                    elementId = ux.SecondarySlots[(adc + 1)];
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
                    // lmo splits the element id into a visible column and a visible row, returned
                    // through the two wrapper objects.
                    lmo(elementId, columnWrapper, rowWrapper, GlobalContext);
                    column = columnWrapper.value;
                    row = rowWrapper.value;
                    columnCount = ler(GlobalContext);
                    rowCount = sih(GlobalContext);
                    visibleColumns = lhb(GlobalContext);
                    // StatusOne moves to the next cell and wraps from the last column to column 0
                    // of the next row, scrolling down one row when the cell is in the last visible
                    // row. At the last column of the last row it returns LevelOne.
                    if ((acf == globals.Visuelembase.Constants.StatusOne))
                    {
                        // Example: 6 columns, sbj = 2, visibleColumns = 3, column = 2: 2 + 2 is
                        // not 5, and column 2 reaches visibleColumns - 1, so sbe(3) scrolls one
                        // column and LevelFive is returned with column kept at 2.
                        if (((rvb.sbj(GlobalContext) + column) 
                                    == (columnCount - 1)))
                        {
                            if (((rvb.__getFirstVisibleRow2(GlobalContext) + row) 
                                        == (rowCount - 1)))
                            {
                                status = globals.Visuelembase.Constants.LevelOne;
                            }
                            else
                            {
                                // Wrapping to the next row also resets the column offset with
                                // sbe(0); the status stays LevelZero in both row cases.
                                if ((row == (rvb.__getCountVisibleRows(GlobalContext) - 1)))
                                {
                                    skj((rvb.__getFirstVisibleRow2(GlobalContext) + 1), GlobalContext);
                                    rvb.sbe(0, GlobalContext);
                                    column = 0;
                                }
                                else
                                {
                                    row = (row + 1);
                                    rvb.sbe(0, GlobalContext);
                                    column = 0;
                                }
                            }
                        }
                        else
                        {
                            if ((column >= (visibleColumns - 1)))
                            {
                                rvb.sbe(((short)((rvb.sbj(GlobalContext) + 1))), GlobalContext);
                                column = ((short)((visibleColumns - 1)));
                                status = globals.Visuelembase.Constants.LevelFive;
                            }
                            else
                            {
                                if ((column < visibleColumns))
                                {
                                    column = (short)(column + 1);
                                }
                            }
                        }
                    }
                    else
                    {
                        // StatusTwo is the reverse of StatusOne: it moves back one cell and wraps
                        // from column 0 to the column that lgy returns on the previous row,
                        // scrolling up when needed. At the very first cell it returns LevelOne.
                        if ((acf == globals.Visuelembase.Constants.StatusTwo))
                        {
                            if (((column == 0) 
                                        & (rvb.sbj(GlobalContext) == 0)))
                            {
                                if (((row == 0) 
                                            & (rvb.__getFirstVisibleRow2(GlobalContext) == 0)))
                                {
                                    status = globals.Visuelembase.Constants.LevelOne;
                                }
                                else
                                {
                                    if (((row == 0) 
                                                & (rvb.__getFirstVisibleRow2(GlobalContext) > 0)))
                                    {
                                        skj((rvb.__getFirstVisibleRow2(GlobalContext) - 1), GlobalContext);
                                        // On a wrap the column comes from lgy, while the offset
                                        // rvb.sbj is left at its current value of 0.
                                        column = lgy(GlobalContext);
                                    }
                                    else
                                    {
                                        if ((row > 0))
                                        {
                                            row = (row - 1);
                                            column = lgy(GlobalContext);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (((column == 0) 
                                            & (rvb.sbj(GlobalContext) > 0)))
                                {
                                    rvb.sbe(((short)((rvb.sbj(GlobalContext) - 1))), GlobalContext);
                                    status = globals.Visuelembase.Constants.LevelFive;
                                }
                                else
                                {
                                    if ((column > 0))
                                    {
                                        column = (short)(column - 1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // StatusThree resets the scroll offsets and the cell to row 0, column
                            // 0.
                            if ((acf == globals.Visuelembase.Constants.StatusThree))
                            {
                                rvb.sbe(0, GlobalContext);
                                skj(0, GlobalContext);
                                row = 0;
                                column = 0;
                            }
                            else
                            {
                                // StatusFour changes nothing, so focus is re-registered on the
                                // current cell.
                                if ((acf == globals.Visuelembase.Constants.StatusFour))
                                {
                                }
                                else
                                {
                                    // StatusFive lowers the column index by one without wrapping
                                    // to another row; at column 0 with offset 0 it returns
                                    // LevelOne, otherwise LevelFive.
                                    if ((acf == globals.Visuelembase.Constants.StatusFive))
                                    {
                                        if (((column == 0) 
                                                    & (rvb.sbj(GlobalContext) == 0)))
                                        {
                                            status = globals.Visuelembase.Constants.LevelOne;
                                        }
                                        else
                                        {
                                            if (((column == 0) 
                                                        & (rvb.sbj(GlobalContext) > 0)))
                                            {
                                                rvb.sbe(((short)((rvb.sbj(GlobalContext) - 1))), GlobalContext);
                                                status = globals.Visuelembase.Constants.LevelFive;
                                            }
                                            else
                                            {
                                                if ((column > 0))
                                                {
                                                    column = (short)(column - 1);
                                                    status = globals.Visuelembase.Constants.LevelFive;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // StatusSeven raises the column index by one without
                                        // wrapping; at the last column it returns LevelOne, and
                                        // the scroll case matches StatusOne.
                                        if ((acf == globals.Visuelembase.Constants.StatusSeven))
                                        {
                                            if (((rvb.sbj(GlobalContext) + column) 
                                                        == (columnCount - 1)))
                                            {
                                                status = globals.Visuelembase.Constants.LevelOne;
                                            }
                                            else
                                            {
                                                if ((column >= (visibleColumns - 1)))
                                                {
                                                    rvb.sbe(((short)((rvb.sbj(GlobalContext) + 1))), GlobalContext);
                                                    column = ((short)((visibleColumns - 1)));
                                                    status = globals.Visuelembase.Constants.LevelFive;
                                                }
                                                else
                                                {
                                                    if ((column < visibleColumns))
                                                    {
                                                        column = (short)(column + 1);
                                                        status = globals.Visuelembase.Constants.LevelFive;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // StatusSix lowers the row by one or scrolls up with
                                            // skj; at row 0 of the first page it returns LevelOne.
                                            // A move within the page keeps LevelZero rather than
                                            // LevelFive.
                                            if ((acf == globals.Visuelembase.Constants.StatusSix))
                                            {
                                                if (((row == 0) 
                                                            & (rvb.__getFirstVisibleRow2(GlobalContext) == 0)))
                                                {
                                                    status = globals.Visuelembase.Constants.LevelOne;
                                                }
                                                else
                                                {
                                                    if (((row == 0) 
                                                                & (rvb.__getFirstVisibleRow2(GlobalContext) > 0)))
                                                    {
                                                        skj((rvb.__getFirstVisibleRow2(GlobalContext) - 1), GlobalContext);
                                                        status = globals.Visuelembase.Constants.LevelFive;
                                                    }
                                                    else
                                                    {
                                                        if ((row > 0))
                                                        {
                                                            row = (row - 1);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // StatusEight raises the row by one, scrolling down
                                                // with skj when the cell is in the last visible row;
                                                // on the last data row it returns LevelOne.
                                                if ((acf == globals.Visuelembase.Constants.StatusEight))
                                                {
                                                    if (((rvb.__getFirstVisibleRow2(GlobalContext) + row) 
                                                                == (rowCount - 1)))
                                                    {
                                                        status = globals.Visuelembase.Constants.LevelOne;
                                                    }
                                                    else
                                                    {
                                                        if ((row == (rvb.__getCountVisibleRows(GlobalContext) - 1)))
                                                        {
                                                            skj((rvb.__getFirstVisibleRow2(GlobalContext) + 1), GlobalContext);
                                                            status = globals.Visuelembase.Constants.LevelFive;
                                                        }
                                                        else
                                                        {
                                                            row = (row + 1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When ux and uy differ at these slots, the cell comes from the row and column
                    // stored earlier in hvc.nqw rather than from ux.
                    row = hvc.nqw.rwz;
                    column = hvc.nqw.rwy;
                }
            }
            else
            {
                // No redraw means no move, reported as LevelOne.
                status = globals.Visuelembase.Constants.LevelOne;
            }
            if (((status == globals.Visuelembase.Constants.LevelZero) 
                        | (status == globals.Visuelembase.Constants.LevelFive)))
            {
                // The element is first registered at slot adc with its whole surrounding
                // rectangle; the cell is registered one slot deeper below.
                globals.Visuelembase.SetFocusedItem(Data, uy, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(GetSurroundingRect(GlobalContext))), ada, adb, adc, GlobalContext);
                // If either index is negative, elementId keeps its earlier value and focusRect
                // stays the freshly created VisuRectangle.
                if (((row >= 0) 
                            & (column >= 0)))
                {
                    elementId = lko(column, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row), GlobalContext);
                    // suc gets the absolute column, offset plus visible column, and the row
                    // converted to a short.
                    cellRect = suc(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row), ((short)((rvb.sbj(GlobalContext) + column))), 0, GlobalContext);
                    focusRect.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(cellRect.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].__getDeepCopy(GlobalContext)));
                    focusRect.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(cellRect.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].__getDeepCopy(GlobalContext)));
                }
                uy.Element = this;
                // elementId is passed twice along with slot adc + 1, and uy.Element is set to this
                // element just before the call.
                globals.Visuelembase.SetFocusedItem(Data, uy, focusRect, elementId, elementId, ((short)((adc + 1))), GlobalContext);
                hvc.rwy = column;
                hvc.rwz = row;
                // rxa is true when the absolute row now stored differs from hvc.nqw's row plus
                // rvb.sbb.
                hvc.rxa = !((hvc.rwz + rvb.__getFirstVisibleRow2(GlobalContext)) == (hvc.nqw.rwz + rvb.sbb(GlobalContext)));
            }
            // The level is masked to its low 32 bits before being returned as a long.
            result = (status & 4294967295L);
            return result;
        }
        
        
        /// <summary>
        /// Always returns 0, since 0 masked to 32 bits stays 0.
        /// </summary>
        public virtual long lqg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            result = (value & 4294967295L);
            return result;
        }
        
        
        /// <summary>
        /// Returns 0 for every ldy, so in this class ssc, srt and ads's callers see code 0 for all
        /// columns.
        /// </summary>
        public virtual short ssn(short ldy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            return result;
        }
    }
}
