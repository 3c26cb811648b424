namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

    /// <summary>
    /// The MnVisuElements library's drawing functions: the ring
    /// element (RingElement) and the slider (SliderElement) hand them a shape, its sizes, the colours and line style, the
    /// element's custom outline flag and style (ceo, cep) and a pivot point. Each builds the outline as a
    /// polygon and draws it as Cii-.generated.cs draws a range: with the custom outline style through its
    /// gradient (aur, the style's pivot, colours and sizes), else filled and framed with the colours.
    /// </summary>
    public partial class __GlobalContextMnVisuElements
    {
        public partial class __Mnvisuelem
        {
            /// <summary>
            /// A ring segment: the band between the inner and the outer radius about the shape's
            /// centre, from the start angle over the sweep, in degrees counted counterclockwise from the right
            /// (screen y grows downwards), one point per degree on each edge. RingElement draws the value's segment with it
            /// (sweeps of 1 to 359; 45 over 180 while the visualisation is not running).
            /// </summary>
            public bool chz(ShapePoint shape, short innerRadius, short outerRadius, short startAngle, short sweep, FilledColorScheme colors, ElementLook look, bool customOutline, GradientData outlineStyle, cmpvisuhandler.VisuPoint pivot, ClientData2 clientData, IGlobalContext GlobalContext)
            {
                int steps = System.Math.Max(1, System.Math.Abs((int) sweep));
                int direction = sweep < 0 ? -1 : 1;
                double centerX = shape.X + shape.Extra1 / 2.0;
                double centerY = shape.Y + shape.Extra2 / 2.0;
                PointList polygon = NewPolygon(2 * (steps + 1), GlobalContext);
                for (int index = 0; index <= steps; index++)
                {
                    SetPolar(polygon.Points[index], centerX, centerY, outerRadius, startAngle + direction * index);
                    SetPolar(polygon.Points[2 * steps + 1 - index], centerX, centerY, innerRadius, startAngle + direction * index);
                }
                return DrawOutline(polygon, colors, look, customOutline, outlineStyle, pivot, clientData, GlobalContext);
            }

            /// <summary>
            /// A rectangle with rounded corners: the shape's rectangle, its corners (top left, top
            /// right, bottom right, bottom left, the order of the rectangle's corner points) rounded with the four
            /// radii, each corner a quarter circle in steps of ten degrees. SliderElement draws its thumb and the filled part
            /// of its track with it.
            /// </summary>
            public bool ctf(ShapePoint shape, short topLeftRadius, short topRightRadius, short bottomRightRadius, short bottomLeftRadius, FilledColorScheme colors, ElementLook look, bool customOutline, GradientData outlineStyle, cmpvisuhandler.VisuPoint pivot, ClientData2 clientData, IGlobalContext GlobalContext)
            {
                double left = shape.X, top = shape.Y, right = shape.X + shape.Extra1, bottom = shape.Y + shape.Extra2;
                short[] radii = new short[] { topLeftRadius, topRightRadius, bottomRightRadius, bottomLeftRadius };
                double[] cornerX = new double[] { left + radii[0], right - radii[1], right - radii[2], left + radii[3] };
                double[] cornerY = new double[] { top + radii[0], top + radii[1], bottom - radii[2], bottom - radii[3] };
                int[] fromAngle = new int[] { 180, 90, 0, 270 };
                PointList polygon = NewPolygon(4 * 10, GlobalContext);
                for (int corner = 0; corner < 4; corner++)
                {
                    for (int step = 0; step < 10; step++)
                    {
                        SetPolar(polygon.Points[corner * 10 + step], cornerX[corner], cornerY[corner], radii[corner], fromAngle[corner] - step * 10);
                    }
                }
                return DrawOutline(polygon, colors, look, customOutline, outlineStyle, pivot, clientData, GlobalContext);
            }

            private static PointList NewPolygon(int count, IGlobalContext GlobalContext)
            {
                PointList polygon = new PointList(GlobalContext);
                polygon.Points = new cmpvisuhandler.VisuPoint[count];
                for (int index = 0; index < count; index++)
                {
                    polygon.Points[index] = new cmpvisuhandler.VisuPoint(GlobalContext);
                }
                polygon.Count = (short) count;
                return polygon;
            }

            private static void SetPolar(cmpvisuhandler.VisuPoint point, double centerX, double centerY, double radius, int degrees)
            {
                double radians = degrees * System.Math.PI / 180.0;
                point.X = (short) System.Math.Round(centerX + radius * System.Math.Cos(radians));
                point.Y = (short) System.Math.Round(centerY - radius * System.Math.Sin(radians));
            }

            private static bool DrawOutline(PointList polygon, FilledColorScheme colors, ElementLook look, bool customOutline, GradientData outlineStyle, cmpvisuhandler.VisuPoint pivot, ClientData2 clientData, IGlobalContext GlobalContext)
            {
                if (customOutline)
                {
                    // As Cii-.generated.cs hands a range's AutoOutlineStyle to aur: pivot and second colour from the style.
                    FilledColorScheme styled = (FilledColorScheme) colors.__getDeepCopy(GlobalContext);
                    pivot.X = outlineStyle.CenterX;
                    pivot.Y = outlineStyle.CenterY;
                    styled.SecondaryColor = outlineStyle.Color1 & 4294967295L;
                    return clientData.GlobalData.ChartMath.aur(polygon, 0, look, styled, outlineStyle.Color2, outlineStyle.ahw, pivot, outlineStyle.GradientType, true, outlineStyle.UseTwoColors, outlineStyle.Brightness, outlineStyle.BrightColor, true, false, clientData, clientData.PaintBuffer, GlobalContext);
                }
                return clientData.GlobalData.ChartMath.DrawPolygon(polygon, 0, look, colors, clientData, clientData.PaintBuffer, GlobalContext);
            }
        }
    }
}
