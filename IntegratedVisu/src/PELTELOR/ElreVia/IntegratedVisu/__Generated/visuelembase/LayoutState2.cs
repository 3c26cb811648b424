namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The block that applies the client's view state (the offset and scale that GlobalData.PositionTracker tracks) to the area that a
    /// visualisation is laid out in.
    /// ApplyLayoutCore and its two partners hand it the view state (ght) and the
    /// area (ghu), run alb, read both back and push the transformed area: the size of the area (size) into the scaled and
    /// moved rectangle (rd), through the painter's PushDialog/PopDialog.
    /// </summary>
    public class LayoutState2
    {
        public ValueState ght;
        public VisuRectangle ghu;
        public cmpvisuhandler.VisuPoint size;
        public VisuRectangle rd;

        public LayoutState2(IGlobalContext GlobalContext)
        {
            ght = new ValueState(GlobalContext);
            ghu = new VisuRectangle(GlobalContext);
            size = new cmpvisuhandler.VisuPoint(GlobalContext);
            rd = new VisuRectangle(GlobalContext);
        }

        /// <summary>
        /// The area's size, and the area moved by the view's offset and scaled by its scale about its moved top left.
        /// Example: area (0,0)-(99,49), offset (10,5), scale 2 give size (100,50) and rd (10,5)-(209,104).
        /// </summary>
        public virtual void alb(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            size = context.Visuelembase.GetRectSize(ghu, GlobalContext);
            rd = new VisuRectangle(GlobalContext);
            rd.TopLeft.X = (short) (ghu.TopLeft.X + ght.Point.X);
            rd.TopLeft.Y = (short) (ghu.TopLeft.Y + ght.Point.Y);
            rd.BottomRight.X = (short) (rd.TopLeft.X + (int) System.Math.Round(size.X * ght.Scale) - 1);
            rd.BottomRight.Y = (short) (rd.TopLeft.Y + (int) System.Math.Round(size.Y * ght.Scale) - 1);
        }
    }
}
