/*
 * Implements a plot cursor: a vertical marker at an integer screen X, clamped to the whole-pixel
 * span of an attached axis. It is drawn as a line to the axis plus a small filled triangular
 * handle, and hit-tested by the box around that handle. Initialize attaches the axis and places
 * the cursor through UpdatePosition, which MoveCursor also uses. Draw, GetXValue and the clamp all
 * read the same Axis and XPosition. Within this class, the selection flag only picks the handle
 * colour in Draw, and deep copies duplicate the plain fields while sharing the axis reference.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;

    
    
    public class PlotCursor : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor
    {
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis Axis;

        public int XPosition;

        public bool Selected;

        /// <summary>
        /// HalfWidth is both half the handle's base width and the handle's height. __init sets it
        /// to 8.
        /// </summary>
        public System.Int16 HalfWidth;

        public PlotCursor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Axis = null;
            this.XPosition = 0;
            this.Selected = false;
            this.HalfWidth = 8;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PlotCursor __deepcopyobject = new PlotCursor(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotCursor __src = ((PlotCursor)(obj));
            // Axis is copied as a reference, so a deep copy shares its axis object with the
            // source.
            this.Axis = __src.Axis;
            this.XPosition = __src.XPosition;
            this.Selected = __src.Selected;
            this.HalfWidth = __src.HalfWidth;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Clamps x into the axis span. minX rounds the axis start up and maxX rounds its end down.
        /// Example: axis X 10.3 and length 100 give minX 11 and maxX 110, so x 5 becomes 11, x 200
        /// becomes 110 and x 50 stays. If the span holds no whole pixel, as with X 10.3 and length
        /// 0.5, minX 11 exceeds maxX 10 and the result is 10. When Axis equals NullObject,
        /// XPosition keeps its old value.
        /// </summary>
        public virtual void UpdatePosition(int x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PlotVector position = new PlotVector(GlobalContext);
            int minX = 0;
            int maxX = 0;
            Single coordinate = ((Single)(0));
            if ((this.Axis != __globalcontext.Visuelembase.Constants2.NullObject))
            {
                position = ((PlotVector)(this.Axis.GetPos(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                coordinate = ((Single)(position.X));
                coordinate = ((Single)(Math.Ceiling(((double)(coordinate)))));
                minX = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((Single)(coordinate)));
                coordinate = ((Single)((position.X + this.Axis.GetLength(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))))));
                coordinate = ((Single)(Math.Floor(((double)(coordinate)))));
                maxX = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((Single)(coordinate)));
                this.XPosition = Math.Min(Math.Max(x, minX), maxX);
            }
        }

        /// <summary>
        /// Axis must be set before this is called, since it is read here without a check. Example
        /// with XPosition 50, HalfWidth 8 and baseY 0: the line runs from (50,8) to (50, axis Y),
        /// and the triangle has corners (58,0), (42,0) and (50,8). The line therefore starts at the
        /// triangle's tip.
        /// </summary>
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, System.Int16 baseY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            long savedColor = 0L;
            PlotVector axisPosition = new PlotVector(GlobalContext);
            PlotVector lineStart = new PlotVector(GlobalContext);
            PlotVector lineEnd = new PlotVector(GlobalContext);
            PlotVector right = new PlotVector(GlobalContext);
            PlotVector left = new PlotVector(GlobalContext);
            PlotVector tip = new PlotVector(GlobalContext);
            // Dashing is set to 0 on the caller's pen and is not restored afterwards. Only the
            // colour is saved and put back.
            pen.SetDashing(((System.Int16)(0)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            lineStart.X = ((Single)(this.XPosition));
            lineStart.Y = ((Single)((this.HalfWidth + baseY)));
            axisPosition = ((PlotVector)(this.Axis.GetPos(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            lineEnd.X = ((Single)(this.XPosition));
            lineEnd.Y = axisPosition.Y;
            drawContext.DrawLine(pen, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(lineStart)), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(lineEnd)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The colour is saved as its low 32 bits and restored after the fill, so later drawing
            // with this pen does not keep the red or gray handle colour.
            savedColor = ((long)((pen.GetColor(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) & 4294967295L)));
            pen.SetColor(((this.IsSelected(GlobalContext) ? __globalcontext.Visuelembase.Constants2.ColorArgbRed : __globalcontext.Visuelembase.Constants2.ColorArgbGray)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            right.X = ((Single)((this.XPosition + this.HalfWidth)));
            right.Y = baseY;
            left.X = ((Single)((this.XPosition - this.HalfWidth)));
            left.Y = baseY;
            tip.X = ((Single)(this.XPosition));
            tip.Y = ((Single)((baseY + this.HalfWidth)));
            this.FillTriangle(drawContext, pen.GetBrush(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), ((PlotVector)(right)), ((PlotVector)(left)), ((PlotVector)(tip)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            pen.SetColor(savedColor, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }

        public virtual void SetSelected(bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Selected = selected;
        }

        public virtual int GetXCoord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            result = this.XPosition;
            return result;
        }

        public virtual bool IsSelected(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.Selected;
            return result;
        }

        public virtual void FillTriangle(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, PlotVector first, PlotVector second, PlotVector third, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The vertices are copied on entry and copied again into the three-element corners
            // array. As a result, the array given to FillPolygon shares no vector object with the
            // caller's arguments. The count 3 matches the array length.
            first = ((PlotVector)(first.__getDeepCopy(GlobalContext)));
            second = ((PlotVector)(second.__getDeepCopy(GlobalContext)));
            third = ((PlotVector)(third.__getDeepCopy(GlobalContext)));
            PlotVector[] corners;
            int[] __corners_dims = new int[1];
            __corners_dims[0] = 3;
            corners = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(__corners_dims, GlobalContext);
            corners[0] = new PlotVector(GlobalContext);
            corners[1] = new PlotVector(GlobalContext);
            corners[2] = new PlotVector(GlobalContext);
            corners[0] = ((PlotVector)(first.__getDeepCopy(GlobalContext)));
            corners[1] = ((PlotVector)(second.__getDeepCopy(GlobalContext)));
            corners[2] = ((PlotVector)(third.__getDeepCopy(GlobalContext)));
            drawContext.FillPolygon(brush, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(corners)), ((System.Int16)(3)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }

        public virtual void Initialize(int x, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Axis is assigned before UpdatePosition because the clamp reads it. With a NullObject
            // axis, the given x would not be stored and XPosition would keep its earlier value.
            this.Axis = axis;
            this.UpdatePosition(x, GlobalContext);
            this.Selected = false;
        }

        public virtual float GetXValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float result = 0.0f;
            PlotVector point = new PlotVector(GlobalContext);
            point.X = ((Single)(this.XPosition));
            point.Y = 0;
            // GlobalToAxis turns the cursor's screen X, with Y fixed at 0, into a value on the
            // axis. Like Draw, this needs Axis to be set.
            result = ((Single)(this.Axis.GlobalToAxis(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(point)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            return result;
        }

        public virtual bool Contains(int x, int y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // Tests the box with x from XPosition - HalfWidth to XPosition + HalfWidth and y from
            // 0 to HalfWidth, both bounds included. Example with XPosition 50 and HalfWidth 8:
            // (42,0) and (43,7) are inside, but (59,4) and (50,-1) are not. (43,7) counts even
            // though it lies outside the drawn triangle's slanted sides.
            result = (((0 <= y) 
                        & (((y <= this.HalfWidth) 
                            & ((((this.XPosition - this.HalfWidth) <= x) 
                                & (x <= (this.XPosition + this.HalfWidth))) == true)) 
                            == true)) 
                        == true);
            return result;
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual void MoveCursor(int x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Uses the same clamp as UpdatePosition, so an x past either end of the axis stops at
            // its edge, and a NullObject axis leaves the cursor where it is.
            this.UpdatePosition(x, GlobalContext);
        }
    }
}
