namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using ChildSlots = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots;
    using ShapePoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint;
    using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
    using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

    public partial class __GlobalContext
    {
        /// <summary>
        /// The date/time library's globals. A holder field is named after its class, as those that the
        /// constructor creates are; the callers read these under the classes' old names.
        /// </summary>
        public partial class __Visuelemsdatetime
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Xcy Xcy;

            /// <summary>
            /// The date/time picker that holds the input focus (old names __Zed__zhu, ReleasingOwner) and the one
            /// that held it at its last paint (__Zed__zhv, FocusedOwner); the constructor clears both.
            /// </summary>
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC DateTimeReference1;
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC DateTimeReference2;

            /// <summary>
            /// True when the point lies in the rectangle X, Y, Extra1 (width), Extra2 (height), edges included
            /// (old name zdv; DateTimeElement6.3.cs tests its Position with IsPointInRect where .4.cs uses zdv).
            /// </summary>
            public bool IsPointInRect(VisuPoint point, ShapePoint rect, IGlobalContext GlobalContext)
            {
                return point.X >= rect.X && point.X <= rect.X + rect.Extra1
                    && point.Y >= rect.Y && point.Y <= rect.Y + rect.Extra2;
            }

            /// <summary>
            /// True while a range selector handle is dragged: it moved (yeh) or is grabbed (yei), the two flags
            /// that DateRangeSelector.ResetDragFlags clears and that it tests inline for the window handle.
            /// </summary>
            public bool ykv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DragState drag, IGlobalContext GlobalContext)
            {
                return drag.yeh | drag.yei;
            }

            /// <summary>
            /// Writes the bounding rectangle of a four-corner region into shape as X, Y, width and height (old name
            /// zdm), the form in which IsPointInRect takes it.
            /// </summary>
            public void RectangleToShape(ChildSlots region, ShapePoint shape, IGlobalContext GlobalContext)
            {
                VisuRectangle rect = ((__GlobalContext)GlobalContext).Visuelembase.RegionToRect(region, GlobalContext);
                shape.X = rect.TopLeft.X;
                shape.Y = rect.TopLeft.Y;
                shape.Extra1 = (short)(rect.BottomRight.X - rect.TopLeft.X);
                shape.Extra2 = (short)(rect.BottomRight.Y - rect.TopLeft.Y);
            }
        }
    }
}
