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
        /// constructor creates are.
        /// </summary>
        public partial class __Visuelemsdatetime
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Xcy Xcy;
            /// <summary>The time selector's text list holder; no line creates it, so it is made here.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ysm Ysm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ysm();

            /// <summary>
            /// The date/time picker that holds the input focus and the one
            /// that held it at its last paint (__Zed__zhv, FocusedOwner); the constructor clears both.
            /// </summary>
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC DateTimeReference1;
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC DateTimeReference2;

            /// <summary>
            /// True when the point lies in the rectangle X, Y, Extra1 (width), Extra2 (height), edges included
            /// (DateTimeElement6.Navigation.cs tests its Position with IsPointInRect where .Styling.cs uses zdv).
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
            public bool IsHandleDragged(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DragState drag, IGlobalContext GlobalContext)
            {
                return drag.yeh | drag.yei;
            }

            /// <summary>
            /// The time stamp of a calendar date and time in nanoseconds since 1970-01-01, the unit in which the
            /// pickers keep it (Calendar.Elapsed, read back through ToDateTimeValue/ConvertToDateTime, and the
            /// controller's value that GetScaledValue scales to it). The year is held in 1970..maxYear, the last year
            /// that the bound variable's type holds (2105, or 2553 for the long date: UpdateMaxYear, GetCurrentValue),
            /// and the day in its month. Callers:
            /// DateTimeElement4.Input.cs (the arrows and cells after AddDays), DateTimeElement6.Entries.cs
            /// (FillDateTimeStruct splits the result back into its fields) and visuelemsdatetime_.cs (the value
            /// written to the controller when it differs from GetScaledValue).
            /// </summary>
            public long DateToTimestamp(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues date, int maxYear, IGlobalContext GlobalContext)
            {
                int year = System.Math.Max(1970, System.Math.Min(date.Year, maxYear));
                int month = System.Math.Max(1, System.Math.Min(date.Month, 12));
                int day = System.Math.Max(1, System.Math.Min(date.Day, System.DateTime.DaysInMonth(year, month)));
                System.DateTime value = new System.DateTime(year, month, day).AddHours(date.Hour).AddMinutes(date.Minute)
                    .AddSeconds(date.Second).AddMilliseconds(date.Milliseconds);
                return (value - new System.DateTime(1970, 1, 1)).Ticks * 100L;
            }

            /// <summary>
            /// Writes the bounding rectangle of a four-corner region into shape as X, Y, width and height,
            /// the form in which IsPointInRect takes it.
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
