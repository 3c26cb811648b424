/*
 * Manages two scroll bars for a table region: dyu scrolls rows along the right edge and egu
 * scrolls columns along the bottom edge. The region's four corners are in fzt, row and column
 * sizes are read through fzc, and the first visible row and column live in the Abz instance dzj.
 * gcg and gcl set the flags eha and egz by comparing content size with free space, gci works out
 * how many rows fit, gca finds the column limit, and gcj places the bars and the corner square
 * ehy. gbw, Update and HandleInput then draw, refresh and route input according to those same
 * flags. fzc, gar and dzj start null and are public, so they must be assigned from outside before
 * any layout or paint method that dereferences them runs.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Abx :
       PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper, IVariableOwner
    {
        /// <summary>
        /// Row bar. gci sets its scroll limit ebs to the largest allowed first row, gcj positions
        /// it at the right edge, and gcg switches its visibility through ecf.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf dyu;	// __classinst
        /// <summary>
        /// Column bar. gca sets its scroll limit ebs to the last column it may scroll to, gcj
        /// positions it at the bottom edge, and gcl switches its visibility through ecf.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf egu;	// __classinst
        /// <summary>
        /// Rows shown as whole rows: the smaller of the rows that fit and the rows present. It is
        /// published under the name m_icountvisiblerows.
        /// </summary>
        public short egw;	// INT
        /// <summary>
        /// Published as m_ihorizontalscrollbarpagesize and linked to egu through ehe. It starts at
        /// 1 and changes only through WriteValueAsDouble.
        /// </summary>
        public short fyt;	// INT
        /// <summary>
        /// Equals egw, plus one when rows are cut off. It is read back through
        /// __getCountVisibleRowsForChecksum.
        /// </summary>
        public short egy;	// INT
        /// <summary>
        /// True when the free height is not a whole multiple of the row height, so a partial row is
        /// left at the bottom.
        /// </summary>
        public bool eia;	// BOOL
        /// <summary>
        /// Horizontal bar needed; set by gcl from widths or directly by gbx.
        /// </summary>
        public bool egz;	// BOOL
        /// <summary>
        /// Vertical bar needed; set by gcg from heights or directly by gck.
        /// </summary>
        public bool eha;	// BOOL
        /// <summary>
        /// ehb and ehc link dyu and egu to the first visible row and column held in dzj. ehd and
        /// ehe link dyu and egu to egw and fyt in this object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag ehb;	// __classinst
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag ehc;	// __classinst
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag ehd;	// __classinst
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag ehe;	// __classinst
        /// <summary>
        /// Corner square between the two bars. gcj derives it from fzt, and it is painted and
        /// hit-tested only when both bars show.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ehy;	// __classinst
        public IVisualisationIEC amm;	// IVisualisation
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Aby fzc;	// __pseudoinst
        /// <summary>
        /// Corners of the whole table region. Every width and height below is a difference between
        /// two of these points.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots fzt;	// __classinst
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abz dzj;	// __pseudoinst
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Acu gar;	// __pseudoinst

        /// <summary>
        /// arm only calls __init, so construction resets every field and builds fresh child
        /// objects.
        /// </summary>
        public Abx(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            dyu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf(GlobalContext);
            egu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf(GlobalContext);
            egw = 0;
            fyt = 1;
            egy = 0;
            eia = false;
            egz = false;
            eha = false;
            ehb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext);
            ehc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext);
            ehd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext);
            ehe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext);
            ehy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            amm = null;
            fzc = null;
            fzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            dzj = null;
            gar = null;
        }

        /// <summary>
        /// The new instance already has fresh children from its constructor; __MOVE then replaces
        /// them with copies taken from this one.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            Abx __res = new Abx(GlobalContext);
            __res.__MOVE(this, GlobalContext);
            return __res;
        }

        /// <summary>
        /// Value fields are copied and child objects go through __getDeepCopy. amm, fzc, dzj and
        /// gar are assigned as references, so the copy refers to the same objects as the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            Abx __old = (Abx)obj;
            dyu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf)__old.dyu.__getDeepCopy(GlobalContext);
            egu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf)__old.egu.__getDeepCopy(GlobalContext);
            egw = __old.egw;
            fyt = __old.fyt;
            egy = __old.egy;
            eia = __old.eia;
            egz = __old.egz;
            eha = __old.eha;
            ehb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)__old.ehb.__getDeepCopy(GlobalContext);
            ehc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)__old.ehc.__getDeepCopy(GlobalContext);
            ehd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)__old.ehd.__getDeepCopy(GlobalContext);
            ehe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)__old.ehe.__getDeepCopy(GlobalContext);
            ehy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__old.ehy.__getDeepCopy(GlobalContext);
            amm = __old.amm;
            fzc = __old.fzc;
            fzt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__old.fzt.__getDeepCopy(GlobalContext);
            dzj = __old.dzj;
            gar = __old.gar;
        }

		/// <summary>
		/// Both flags are ignored; the method always resets the instance and returns false.
		/// </summary>
		public virtual bool arm(bool aum, bool aun, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
            bool __result = false;
            return __result;
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any other name reads as 0.
        /// </summary>
        public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext) 
        {
            double __result = 0;
            if(stVariable.Equals("m_icountvisiblerows"))
                    __result = egw;
            else
            if(stVariable.Equals("m_ihorizontalscrollbarpagesize"))
                    __result = fyt;
            return __result;
        }
        
        /// <summary>
        /// No boolean or string values are exposed by name: these reads always return false or
        /// null.
        /// </summary>
        public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext) 
        {
            bool __result = false;
            return __result;
        }
        
        public string GetValueAsString(string stVariable, IGlobalContext GlobalContext) 
        {
            string __result = null;
            return __result;
        }
        
        /// <summary>
        /// The cast drops fractions, so 3.7 is stored as 3. Names other than the two listed are
        /// ignored.
        /// </summary>
        public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext) 
        {
            if(stVariable.Equals("m_icountvisiblerows"))
                    egw = (short) value;
            else
            if(stVariable.Equals("m_ihorizontalscrollbarpagesize"))
                fyt = (short) value;
        }
        
        /// <summary>
        /// Boolean and string writes are ignored for every name.
        /// </summary>
        public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext) 
        {
        }
        
        public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext) 
        {
        }

        /// <summary>
        /// Paints in up to three steps. When both bars show, the corner square ehy is drawn first.
        /// Then the vertical bar is drawn with a line above it, and then the horizontal bar with a
        /// line beside it; the thickness fzr that gcj gives the bars sets each line's length.
        /// </summary>
        public virtual void gbw(long nb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ana, IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme paintColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook paintStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wt lineDrawer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wt(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lineStart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lineEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme cornerColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            if(egz && eha)
            {
                // Both colour roles take the secondary colour from gar.gbp. The mask with
                // 0xFFFFFFFFL keeps only the low 32 bits.
                cornerColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)gar.gbp(GlobalContext).__getDeepCopy(GlobalContext);
                paintColors.SecondaryColor = cornerColors.SecondaryColor & 0xFFFFFFFFL;
                paintColors.PrimaryColor = cornerColors.SecondaryColor & 0xFFFFFFFFL;
                ana.GlobalData.ChartMath.DrawRegionEdges(ehy, (short) 0, paintStyle, paintColors, true, ana, ana.PaintBuffer, GlobalContext);
            }
            if(eha)
            {
                dyu.Paint(nb, GlobalContext);
                paintColors.PrimaryColor = gar.gbt(GlobalContext) & 0xFFFFFFFFL;
                // Start and end are separate copies of the same corner, so each can be moved on
                // its own.
                lineStart = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
                lineEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
                // Example: with the top-right corner at X=400, Y=10 and fzr=16, the line runs from
                // (384,11) to (400,11).
                lineStart.X -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
                lineStart.Y++;
                lineEnd.Y++;
                lineDrawer.apd(lineStart, lineEnd, paintColors, paintStyle, ana.GlobalData.ChartMath, ana, GlobalContext);
            }
            if(egz)
            {
                egu.Paint(nb, GlobalContext);
                paintColors.PrimaryColor = gar.gbt(GlobalContext) & 0xFFFFFFFFL;
                lineStart = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
                lineEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
                // Example: with the bottom-left corner at X=0, Y=300 and fzr=16, the line runs
                // from (1,300) up to (1,284).
                lineEnd.Y -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
                lineStart.X++;
                lineEnd.X++;
                lineDrawer.apd(lineStart, lineEnd, paintColors, paintStyle, ana.GlobalData.ChartMath, ana, GlobalContext);
            }
        }

        /// <summary>
        /// Sets egz directly and bypasses the width test in gcl. egu.ecf is not called here. Always
        /// returns false.
        /// </summary>
        public virtual bool gbx(bool fyz, IGlobalContext GlobalContext) 
        {
            bool __result = false;
            egz = fyz;
            return __result;
        }

        public virtual bool arn(bool aun, IGlobalContext GlobalContext) 
        {
            bool __result = false;
            return __result;
        }

        /// <summary>
        /// Stores the visualisation and initialises both bars. It then links dyu to the first row
        /// and egu to the first column and page size through the Ag objects, and gives both bars
        /// the frame colour from gar.gbj. gar must already be set.
        /// </summary>
        public virtual bool Initialize(IVisualisationIEC adv, IGlobalContext GlobalContext) 
        {
            bool __result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet scrollBarColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet(GlobalContext);
            amm = adv;
            dyu.Initialize(adv, GlobalContext);
            egu.Initialize(adv, GlobalContext);
			// connect cells with scroll bars
            dyu.cxy.cya = 1;
            dyu.cxy.cyc = 0;
            egu.cxy.cya = 0;
            egu.cxy.cyb = 0;
            dyu.ebo = ehb;
            egu.ebo = ehc;
            ehb.dg = 1;
            ehc.dg = 1;
            // ehe reads fyt by name from this object, so egu's ebt link follows
            // m_ihorizontalscrollbarpagesize.
            ehe.SetVariable("m_ihorizontalscrollbarpagesize", this, GlobalContext);
            ehe.dg = 1;
            egu.ebt = ehe;
            scrollBarColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet)gar.gbj(GlobalContext).__getDeepCopy(GlobalContext);
			// default custom colors of scroll bars
            dyu.cih.ColorMaskHigh = scrollBarColors.tw & 0xFFFFFFFFL;
            egu.cih.ColorMaskHigh = scrollBarColors.tw & 0xFFFFFFFFL;
            return __result;
        }

        /// <summary>
        /// Stores the first visible column in dzj. Nothing happens while dzj is the null object,
        /// and the result is always false.
        /// </summary>
        public virtual bool gbz(short fyw, IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            bool __result = false;
            if(dzj!=__globctx.Visuelembase.Constants2.NullObject)
            {
                dzj.egv = fyw;
            }
            return __result;
        }

		/// <summary>
		/// Returns egw as gci last computed it, or 0 before gci has run.
		/// </summary>
		public virtual short __getCountVisibleRows(IGlobalContext GlobalContext) 
        {
            short __result = 0;
			short countVisibleRows;

            countVisibleRows = egw;
            __result = countVisibleRows;
            return __result;
        }

        /// <summary>
        /// Returns 0 while no dzj is attached.
        /// </summary>
        public virtual short __getFirstVisibleRow(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            short __result = 0;
			short firstVisibleRow;

            firstVisibleRow = 0;
            if(dzj!=__globctx.Visuelembase.Constants2.NullObject)
            {
                firstVisibleRow = dzj.eio;
            }
            __result = firstVisibleRow;
            return __result;
        }

		/// <summary>
		/// Only bars flagged as visible are refreshed.
		/// </summary>
		public virtual void Update(IGlobalContext GlobalContext) 
        {
            if(eha)
                dyu.Update(GlobalContext);
            if(egz)
                egu.Update(GlobalContext);
        }

        /// <summary>
        /// Finds the lowest column index from which the trailing columns still fit in the free
        /// width, and stores it as egu's scroll limit ebs. The free width is the top edge length,
        /// less fzp when fzl holds and less fzr when the vertical bar shows. Example: widths 50,
        /// 80, 60 and 70 with 140 free. The sums are 70 (column 3, fits), then 130 (column 2,
        /// fits), then 210 (stop), so the limit is 2.
        /// </summary>
        public virtual void gca(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            short accumulatedWidth;
            short availableWidth;
            short column;
            short lastScrollColumn;

            availableWidth = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].X - fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].X);
            // The same fzl/fzp reduction is added to the total width in gcl.
            if(fzc.fzl(GlobalContext))
            {
                availableWidth -= fzc.fzp(GlobalContext); /*OP_MINUS_ASSIGN*/
            }
            if(eha)
            {
                availableWidth -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
            }
            accumulatedWidth = 0;
            // The walk starts at the last column. With fzn at 0 this is -1, and that value is
            // stored when the loop is skipped.
            column = (short) (fzc.fzn(GlobalContext) - 1);
            lastScrollColumn = column;
            if(fzc.fzq(GlobalContext) && fzc.fzn(GlobalContext) > 0)
            {
                // When the last column alone is wider than the space, the loop is skipped and the
                // limit stays at the last column.
                if(fzc.fzk(column, GlobalContext) <= availableWidth)
                {
                    // The loop ends once the running sum exceeds the width or column 0 has been
                    // added. The column that overflows is not recorded.
                    for(; accumulatedWidth <= availableWidth && column >= 0; --column)
                    {
                        accumulatedWidth += fzc.fzk(column, GlobalContext);
                        if(accumulatedWidth <= availableWidth)
                        {
                            lastScrollColumn = column;
                        }
                    }
                }
            }
            egu.ebs = lastScrollColumn;
            // The bar is refreshed so the new limit takes effect.
            egu.Update(GlobalContext);
        }

        /// <summary>
        /// Reports whether the horizontal bar is active. gce gives the same answer for the vertical
        /// bar.
        /// </summary>
        public virtual bool gcb(IGlobalContext GlobalContext) 
        {
            bool __result = false;
            bool canScroll = false;

            canScroll = egz;
            __result = canScroll;
            return __result;
        }

        public virtual void alb(IGlobalContext GlobalContext) 
        {
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf gcc(IGlobalContext GlobalContext) 
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf __result = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf scrollBar = null;

            scrollBar = dyu;
            __result = scrollBar;
            return __result;
        }

        /// <summary>
        /// Both bars receive the same client data.
        /// </summary>
        public virtual void SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, IGlobalContext GlobalContext) 
        {
            dyu.SetClientData(qo, GlobalContext);
            egu.SetClientData(qo, GlobalContext);
        }

        /// <summary>
        /// Attaches the row and column state holder. ehb and ehc are re-linked to its
        /// m_ifirstvisiblerow and m_ifirstvisiblecolumn values. Then both bars get edg(true) and an
        /// Update so they read the new links.
        /// </summary>
        public virtual void gcd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Abz gcn, IGlobalContext GlobalContext) 
        {
            dzj = gcn;
            ehb.SetVariable("m_ifirstvisiblerow", dzj, GlobalContext);
            ehc.SetVariable("m_ifirstvisiblecolumn", dzj, GlobalContext);
            dyu.edg(true, GlobalContext);
            dyu.Update(GlobalContext);
            egu.edg(true, GlobalContext);
            egu.Update(GlobalContext);
        }

        public virtual bool gce(IGlobalContext GlobalContext) 
        {
            bool __result = false;
            bool canScroll = false;

            canScroll = eha;
            __result = canScroll;
            return __result;
        }

		/// <summary>
		/// Returns egy, which counts a cut-off last row that egw leaves out.
		/// </summary>
		public virtual short __getCountVisibleRowsForChecksum(IGlobalContext GlobalContext) 
        {
            short __result = 0;
			short countRows;

            countRows = egy;
            __result = countRows;
            return __result;
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf gcf(IGlobalContext GlobalContext) 
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf __result = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wf scrollBar = null;

            scrollBar = egu;
            __result = scrollBar;
            return __result;
        }

        /// <summary>
        /// Sets eha when the rows do not fit. The height needed is eqj rows, plus one when fzs
        /// holds, times the row height fzm. The free height is the left edge length, less fzr when
        /// the horizontal bar shows. gcl reads eha and this method reads egz, so their results
        /// depend on which one runs first.
        /// </summary>
        public virtual void gcg(short eqj, IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            short availableHeight;
            if(fzc.fzs(GlobalContext))
            {
                eqj++;
            }
            availableHeight = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].Y - fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].Y);
            if(egz)
            {
                availableHeight -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
            }
            // Example: 10 rows plus one, fzm=20 and height 230 with no horizontal bar gives 220 >
            // 230, which is false. With that bar shown and fzr=16, 220 > 214 is true.
            eha = eqj * fzc.fzm(GlobalContext) > availableHeight;
            dyu.ecf(eha, GlobalContext);
        }

        /// <summary>
        /// Computes the visible row counts for epe rows in total. The free height is the left edge
        /// length, less one row height when fzs holds and less fzr when the horizontal bar shows.
        /// Example: height 230, fzs true, fzm=20, no bar and epe=25 give 210/20 = 10 rows with 10
        /// left over. So eia is true, egw is 10, egy is 11 and the largest first row is 15.
        /// </summary>
        public virtual void gci(short epe, IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            short availableHeight;
            short fittingRows;
            short maxFirstRow;
            // fzo is called with 1 when fzm reports 0, before fzm is used as the divisor below.
            if(fzc.fzm(GlobalContext) == 0)
            {
                fzc.fzo(1, GlobalContext);
            }
            availableHeight = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].Y - fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].Y);
            if(fzc.fzs(GlobalContext))
            {
                availableHeight -= fzc.fzm(GlobalContext); /*OP_MINUS_ASSIGN*/
            }
            if(egz)
            {
                availableHeight -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
            }
            fittingRows = (short) (availableHeight / fzc.fzm(GlobalContext));
            eia = ! (availableHeight % fzc.fzm(GlobalContext) == 0);
            egw = System.Math.Min(fittingRows, epe);
            egy = egw;
            // Only a cut-off table adds the partial row to egy. With epe=6 and 10 fitting rows,
            // both egw and egy are 6 and the largest first row is 0.
            if(fittingRows < epe)
            {
                egy += (short) 1;
            }
            maxFirstRow = (short) (epe - egw);
            dyu.ebs = maxFirstRow;
            // Pulls the current first row back so the last page stays full. For example, eio 20
            // becomes 15 when only 15 is allowed.
            if(dzj.eio > maxFirstRow)
            {
                dzj.eio = maxFirstRow;
            }
            // ehd is re-linked to egw on every call and handed to dyu as ebt.
            ehd.SetVariable("m_icountvisiblerows", this, GlobalContext);
            ehd.dg = 1;
            dyu.ebt = ehd;
        }

        /// <summary>
        /// Positions the corner square and both bars from the region corners and the thickness fzr.
        /// Each branch reads both flags, so eha and egz must be final before this is called.
        /// </summary>
        public virtual void gcj(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            if(egz && eha)
            {
                // The square spans from fzr+2 inside the right and bottom edges to one pixel
                // inside them. Example: TopRight X=400, BottomLeft Y=300 and fzr=16 give X 382 to
                // 399 and Y 282 to 299.
                ehy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)fzt.__getDeepCopy(GlobalContext);
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].X = (short) (ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].X - fzc.fzr(GlobalContext) - 2);
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].Y = (short) (ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].Y - fzc.fzr(GlobalContext) - 2);
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].X = ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].X;
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].Y -= (short) 1; /*OP_MINUS_ASSIGN*/
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].X -= (short) 1; /*OP_MINUS_ASSIGN*/
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].Y = ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].Y;
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomRight].X -= (short) 1; /*OP_MINUS_ASSIGN*/
                ehy.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomRight].Y -= (short) 1; /*OP_MINUS_ASSIGN*/
            }
            if(eha)
            {
                // Vertical bar: placed fzr+1 left of the right edge and one pixel below the top,
                // with uc set to fzr. ud is the height less 3, and less fzr when the horizontal
                // bar shows. Example: top 0, bottom 300, fzr=16 with both bars gives ud = 281.
                dyu.amg.X = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].X - fzc.fzr(GlobalContext) - 1);
                dyu.amg.Y = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].Y + 1);
                dyu.amg.ud = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].Y - fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].Y - 3);
                if(egz)
                {
                    dyu.amg.ud -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
                }
                dyu.amg.uc = fzc.fzr(GlobalContext);
                // Each bar is initialised again with amm after its geometry is set.
                dyu.Initialize(amm, GlobalContext);
            }
            if(egz)
            {
                // Horizontal bar: placed one pixel right of the left edge and fzr+1 above the
                // bottom, with ud set to fzr. uc is the width less 3, and less fzr when the
                // vertical bar shows.
                egu.amg.X = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].X + 1);
                egu.amg.Y = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].Y - fzc.fzr(GlobalContext) - 1);
                egu.amg.ud = fzc.fzr(GlobalContext);
                egu.amg.uc = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomRight].X - fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerBottomLeft].X - 3);
                if(eha)
                {
                    egu.amg.uc -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
                }
                egu.Initialize(amm, GlobalContext);
            }
        }

        /// <summary>
        /// Sets eha directly and bypasses the height test in gcg. dyu.ecf is not called here.
        /// Always returns false.
        /// </summary>
        public virtual bool gck(bool fza, IGlobalContext GlobalContext) 
        {
            bool __result = false;
            eha = fza;
            return __result;
        }

        /// <summary>
        /// Sets egz when the content is wider than the free width. The total is the sum of fzk over
        /// all fzn columns when fzq holds (otherwise 0), plus fzp when fzl holds. Example: columns
        /// 100, 120 and 90 plus 40 make 350; against 400 - 16 = 384 this gives false.
        /// </summary>
        public virtual void gcl(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            short totalWidth = 0;
            short availableWidth;
            short column;
            if(fzc.fzq(GlobalContext))
            {
                // With fzn at 0 the loop runs zero times and the total stays 0.
                for(column = (short) 0; column <= fzc.fzn(GlobalContext) - 1; ++column)
                {
                    totalWidth += fzc.fzk(column, GlobalContext); /*OP_PLUS_ASSIGN*/
                }
            }
            else
            {
                totalWidth = 0;
            }
            if(fzc.fzl(GlobalContext))
            {
                totalWidth += fzc.fzp(GlobalContext); /*OP_PLUS_ASSIGN*/
            }
            availableWidth = (short) (fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopRight].X - fzt.Items[(int)__globctx.Visuelembase.Constants2.CornerTopLeft].X);
            if(eha)
            {
                availableWidth -= fzc.fzr(GlobalContext); /*OP_MINUS_ASSIGN*/
            }
            egz = totalWidth > availableWidth;
            egu.ecf(egz, GlobalContext);
        }

        /// <summary>
        /// Returns 0 while no dzj is attached.
        /// </summary>
        public virtual short gcm(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            short __result = 0;
			short firstVisibleColumn;

            firstVisibleColumn = 0;
            if(dzj!=__globctx.Visuelembase.Constants2.NullObject)
            {
                firstVisibleColumn = dzj.egv;
            }
            __result = firstVisibleColumn;
            return __result;
        }

        /// <summary>
        /// The row is stored as given, with no limit applied here; only gci clamps eio. Nothing
        /// happens while dzj is the null object, and the result is always false.
        /// </summary>
        public virtual bool __setFirstVisibleRow(short fyx, IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            bool __result = false;
            if(dzj!=__globctx.Visuelembase.Constants2.NullObject)
            {
                dzj.eio = fyx;
            }
            return __result;
        }

        /// <summary>
        /// Tests the pointer ehm against each bar's region and forwards the event to any bar it
        /// hits. Each bar is tested only when its cjy.ue is false. Returns true on any hit. rs is
        /// scratch space and is overwritten with each region in turn.
        /// </summary>
        public virtual bool HandleInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ana, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rs, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ehm, IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            bool __result = false;
            if(!dyu.cjy.ue)
            {
                rs.__MOVE(ana.GlobalData.ChartMath.GetRegionOffset(dyu.amh, GlobalContext), GlobalContext);
                if(__globctx.Visuelembase.IsPointInRegion(ehm, rs, GlobalContext))
                {
                    dyu.HandleInput(vk, GlobalContext);
                    __result = true;
                }
            }
            if(!egu.cjy.ue)
            {
                rs.__MOVE(ana.GlobalData.ChartMath.GetRegionOffset(egu.amh, GlobalContext), GlobalContext);
                if(__globctx.Visuelembase.IsPointInRegion(ehm, rs, GlobalContext))
                {
                    egu.HandleInput(vk, GlobalContext);
                    __result = true;
                }
            }
            // A hit on the corner square returns true without forwarding, so the event stops
            // there.
            if(egz && eha)
            {
                rs.__MOVE(ana.GlobalData.ChartMath.GetRegionOffset(ehy, GlobalContext), GlobalContext);
                if(__globctx.Visuelembase.IsPointInRegion(ehm, rs, GlobalContext))
                {
                    __result = true;
                    return __result;
                }
            }
            return __result;
        }
    } // class Abx

} // namespace visuelemsalarm
