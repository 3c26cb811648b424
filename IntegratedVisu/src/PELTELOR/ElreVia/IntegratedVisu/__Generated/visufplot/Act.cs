/*
 * Places an x-position cursor on a plot axis and draws it as a vertical line topped by a small
 * filled triangle. Initialize stores the axis (gxm) and clamps the requested x into the axis span
 * through gxv. MoveCursor clamps later moves the same way. Draw, Contains, GetXCoord and GetXValue
 * all read the clamped position gxn and the marker size gxp. gxm must be set before any method
 * that reads it is called.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Act : IFCursor
    {
        /// <summary>
        /// Axis the cursor belongs to. It is null until Initialize, so gxv, Draw and GetXValue
        /// would fail on a null reference before then.
        /// </summary>
        public IPlotAxis gxm = null;
        /// <summary>
        /// Cursor x-position in the same coordinates GetPos returns. It is always written through
        /// the clamp in gxv.
        /// </summary>
        public System.Int32 gxn = 0;
        /// <summary>
        /// Selection flag. Draw paints the triangle red when set and gray when clear.
        /// </summary>
        public System.Boolean gxo = false;
        /// <summary>
        /// Marker size, set to 8 by __init. It is the triangle's half-width and height and the
        /// vertical reach used by Contains.
        /// </summary>
        public System.Int16 gxp = 0;
        public Act(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // arm runs __init, so a new cursor starts with no axis, x 0, unselected and size 8.
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.gxm = null;
            this.gxn = 0;
            this.gxo = (System.Boolean)false;
            this.gxp = (System.Int16)8;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // The copy shares the same axis object, because __MOVE assigns the gxm reference.
            Act __result = new Act(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Act h = (Act)obj;
            this.gxm = h.gxm;
            this.gxn = h.gxn;
            this.gxo = h.gxo;
            this.gxp = h.gxp;
        }
        /// <summary>
        /// Both flags are ignored. The call only resets the fields through __init and always
        /// returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }

        /// <summary>
        /// Clamps gyf into the whole-number x range covered by the axis and stores it in gxn. For
        /// example, GetPos X 10.3 and length 50 give min ceil(10.3)=11 and max floor(60.3)=60, so
        /// gyf 5 becomes 11 and gyf 70 becomes 60.
        /// </summary>
        public virtual void gxv(System.Int32 gyf, IGlobalContext GlobalContext) 
        {
            PlotVector l_Coord = new PlotVector(GlobalContext);
            System.Int32 li_min = (System.Int32)0;
            System.Int32 li_max = (System.Int32)0;
            System.Single lf_Value = (System.Single)0;
            
            l_Coord = (PlotVector)gxm.GetPos(GlobalContext);
            
            lf_Value = (System.Single)(l_Coord.X);
            
            // Rounding the start up and the end down keeps both limits inside the axis span.
            lf_Value = (System.Single)(System.Math.Ceiling(lf_Value));
            
            li_min = __ConversionFunctions.REAL_TO_DINT(lf_Value);
            
            lf_Value = (System.Single)(l_Coord.X + gxm.GetLength(GlobalContext));
            
            lf_Value = (System.Single)(System.Math.Floor(lf_Value));
            
            li_max = __ConversionFunctions.REAL_TO_DINT(lf_Value);
            
            // Max applies the lower limit first, then Min applies the upper one.
            gxn = (System.Int32)(System.Math.Min(System.Math.Max(gyf,li_min),li_max));
        }

        public virtual void Draw(IDrawContext gyg, IPen gyh, System.Int16 gyi, IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            System.Int64 li_savecol = (System.Int64)0;
            PlotVector l_MinCursor = new PlotVector(GlobalContext);
            PlotVector l_MaxCursor = new PlotVector(GlobalContext);
            PlotVector l_MinLine = new PlotVector(GlobalContext);
            PlotVector l_MaxLine = new PlotVector(GlobalContext);
            PlotVector l_Line1 = new PlotVector(GlobalContext);
            PlotVector l_Line2 = new PlotVector(GlobalContext);
            
            // Forces a solid line. This setting is not put back at the end.
            gyh.SetDashing((System.Int16)0,GlobalContext);
            
            l_MaxLine.X = (System.Single)((System.Single)this.gxn);
            
            // The line starts at the triangle's tip, gxp below the baseline gyi.
            l_MaxLine.Y = (System.Single)(this.gxp+gyi);
            
            l_MinLine = (PlotVector)gxm.GetPos(GlobalContext);
            
            l_Line1.X = (System.Single)((System.Single)this.gxn);
            
            // The line ends at the axis origin's Y, taken from GetPos.
            l_Line1.Y = ((System.Single)l_MinLine.Y);
            
            gyg.DrawLine(gyh,(IVisuStructVector)l_MaxLine,(IVisuStructVector)l_Line1,GlobalContext);
            
            // Saves the current pen colour, keeping only its low 32 bits, so it can be restored
            // after the marker is filled.
            li_savecol = (System.Int64)gyh.GetColor(GlobalContext)&(System.Int64)4294967295;
            
            gyh.SetColor((System.Boolean)IsSelected(GlobalContext) ? (System.Int64)h.Visuelembase.Constants2.ColorArgbRed : (System.Int64)h.Visuelembase.Constants2.ColorArgbGray,GlobalContext);
            
            // The triangle's base runs from gxn+gxp to gxn-gxp at height gyi, and its tip is at
            // (gxn, gyi+gxp). With gxn 100, gxp 8 and gyi 20 the points are (108,20), (92,20) and
            // (100,28).
            l_MinCursor.X = (System.Single)(this.gxn+this.gxp);
            
            l_MinCursor.Y = (System.Int16)(gyi);
            
            l_MaxCursor.X = (System.Single)(this.gxn-this.gxp);
            
            l_MaxCursor.Y = (System.Int16)(gyi);
            
            l_Line2.X = (System.Single)((System.Single)this.gxn);
            
            l_Line2.Y = (System.Int32)((System.Int32)gyi+(System.Int32)this.gxp);
            // The triangle is filled with the pen's brush, which now carries the selection colour.
            this.gyd(gyg,gyh.GetBrush(GlobalContext),l_MinCursor,l_MaxCursor,l_Line2,GlobalContext);
            
            // Restores the saved colour, so the caller's pen keeps its colour.
            gyh.SetColor((System.Int64)li_savecol,GlobalContext);
        }
        
        
        public virtual void SetSelected(System.Boolean gyq, IGlobalContext GlobalContext) 
        {
            this.gxo = (System.Boolean)gyq;
        }

        public virtual System.Boolean IsSelected(IGlobalContext GlobalContext) 
        {
            System.Boolean IsSelected = (System.Boolean)false;
            IsSelected = (System.Boolean)this.gxo;
            return IsSelected;
        }

        /// <summary>
        /// Fills a triangle through the three given points. Each point is copied first, so the
        /// caller's vectors are never stored in or changed by the polygon array.
        /// </summary>
        public virtual void gyd(IDrawContext gyg, IBrush gym, PlotVector gyn, PlotVector gyo, PlotVector gyp, IGlobalContext GlobalContext) 
        {
            gyn = (PlotVector)gyn.__getDeepCopy(GlobalContext);
            
            gyo = (PlotVector)gyo.__getDeepCopy(GlobalContext);
            
            gyp = (PlotVector)gyp.__getDeepCopy(GlobalContext);
            
            PlotVector[] la_Points = null;
            // Builds a three-element point array. The placeholder vectors are replaced by copies
            // just below.
            la_Points = __ArrayCopy.__CREATE_44(new System.Int32[]{3},GlobalContext);
            la_Points[0] = new PlotVector(GlobalContext);
            la_Points[1] = new PlotVector(GlobalContext);
            la_Points[2] = new PlotVector(GlobalContext);
            la_Points[(System.Int32)0] = (PlotVector)gyn.__getDeepCopy(GlobalContext);
            
            la_Points[(System.Int32)1] = (PlotVector)gyo.__getDeepCopy(GlobalContext);
            
            la_Points[(System.Int32)2] = (PlotVector)gyp.__getDeepCopy(GlobalContext);
            
            gyg.FillPolygon(gym,(IVisuStructVector[])la_Points,(System.Int16)3,GlobalContext);
        }

        /// <summary>
        /// The axis must be stored before gxv runs, because gxv reads its position and length.
        /// </summary>
        public virtual void Initialize(System.Int32 gyf, IPlotAxis gyt, IGlobalContext GlobalContext) 
        {
            this.gxm = (IPlotAxis)gyt;
            
            this.gxv((System.Int32)gyf,GlobalContext);
            
            // A re-initialised cursor always starts unselected.
            this.gxo = (System.Boolean)false;
        }

        public virtual System.Int32 GetXCoord(IGlobalContext GlobalContext) 
        {
            System.Int32 GetXCoord = (System.Int32)0;
            GetXCoord = (System.Int32)this.gxn;
            return GetXCoord;
        }

        /// <summary>
        /// Converts the pixel position gxn back into an axis value with GlobalToAxis. Y is fixed at
        /// 0 because only x matters.
        /// </summary>
        public virtual System.Single GetXValue(IGlobalContext GlobalContext) 
        {
            System.Single GetXValue = (System.Single)0;
            PlotVector l_Value = new PlotVector(GlobalContext);
            
            l_Value.X = (System.Single)((System.Single)this.gxn);
            
            l_Value.Y = (System.Single)0;
            
            GetXValue = (System.Single)(this.gxm.GlobalToAxis((IVisuStructVector)l_Value,GlobalContext));
            return GetXValue;
        }

        /// <summary>
        /// Hit test for the triangle's bounding box. It checks x from gxn-gxp to gxn+gxp and y from
        /// 0 to gxp, all inclusive, with no offset added to y here.
        /// </summary>
        public virtual System.Boolean Contains(System.Int32 gyv, System.Int32 gyw, IGlobalContext GlobalContext) 
        {
            System.Boolean Contains = (System.Boolean)false;
            System.Boolean lb_HM = (System.Boolean)false;
            System.Boolean lb_VM = (System.Boolean)false;
            
            // The extra equality terms add no cases, so this reduces to 0 <= gyw <= gxp.
            lb_VM = (System.Boolean)((((0<=gyw)||((gyw==0)&(0<0)))&((gyw<=this.gxp)||((gyw==this.gxp)&(this.gxp<0)))));
            
            // This reduces to gxn-gxp <= gyv <= gxn+gxp. With gxn 100 and gxp 8, x values 92 to
            // 108 match.
            lb_HM = (System.Boolean)(((((this.gxn-this.gxp)<=gyv)||(((this.gxn-this.gxp)==gyv)&((this.gxn-this.gxp)<0))))&((gyv<=(this.gxn+this.gxp))||((gyv==(this.gxn+this.gxp))&((this.gxn+this.gxp)<0))));
            
            Contains = (System.Boolean)(lb_HM) && (System.Boolean)(lb_VM);
            return Contains;
        }

        public virtual void alb(IGlobalContext GlobalContext) 
        {
        }

        /// <summary>
        /// Re-clamps the new position into the axis span. Initialize must have run first.
        /// </summary>
        public virtual void MoveCursor(System.Int32 gyf, IGlobalContext GlobalContext) 
        {
            this.gxv((System.Int32)gyf,GlobalContext);
        }
    }
}
