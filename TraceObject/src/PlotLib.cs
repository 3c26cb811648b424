using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia._PlotLib
{
    /// <summary>
    /// The plot of a trace record as its first diagram shows it: the diagram's background and grid
    /// colours, one axis system whose x range is left to the data (the time stamps) and whose y range
    /// is the diagram's y axis (forced when fixed), ten subdivisions on y (on x, 0: left to the data as
    /// its range), and one graph a visible
    /// variable in the variable's colour, its warnings at the y range's ends. Its pens are cached a
    /// colour, so that plots made for each element don't leave pens behind.
    /// </summary>
    public class PlotLib : IPlotLib
    {
        private readonly TraceDiagramAppearance _appearance;
        private readonly IAxisSystemInterface[] _axes;
        private readonly IGraphInterface[] _graphs;

        public PlotLib(TraceRecord record)
        {
            TraceDiagram diagram = record.Diagrams.FirstOrDefault();
            _appearance = diagram != null ? diagram.Appearance : new TraceDiagramAppearance();
            TraceAxisSettings y = _appearance.YAxisDefault;
            Pen gridPen = CachedPen(_appearance.DiagramSettings.GridColor);
            _axes = new IAxisSystemInterface[] { new AxisSystem(new AxisConfig(
                new SubDivision(0f, new Point(1, 0), gridPen),
                new SubDivision((float)(y.Maximum - y.Minimum) / 10f, new Point(0, -1), gridPen),
                0f, 0f, (float)y.Minimum, (float)y.Maximum, y.FixedRange)) };
            // The element hands the graphs to its visible variables in order, so hidden ones get none.
            _graphs = record.VariableList.Where(v => v.bVisible).Select(v => (IGraphInterface)new Graph(new GraphConfig(
                Color.FromArgb(255, Color.FromArgb(v.GraphColor)), (float)y.Minimum, (float)y.Maximum))).ToArray();
        }

        private static readonly Dictionary<Color, Pen> s_pens = new Dictionary<Color, Pen>();

        private static Pen CachedPen(Color color)
        {
            lock (s_pens)
            {
                if (!s_pens.TryGetValue(color, out Pen pen))
                    s_pens[color] = pen = new Pen(color);
                return pen;
            }
        }

        public bool GetBindAllXAxis() => true;
        public Color GetBackColor() => _appearance.DiagramSettings.BackgroundColor;
        public Color GetBackColorOnSelection() => _appearance.DiagramSettings.BackgroundColor;
        public bool GetVisibleEx() => true;
        public string GetAppearanceName() => string.Empty;
        public IAxisSystemInterface[] GetAxis() => _axes;
        public IGraphInterface[] GetGraph() => _graphs;

        private class AxisSystem : IAxisSystemInterface
        {
            private readonly IAxisSystemConfigClass _config;
            public AxisSystem(IAxisSystemConfigClass config) { _config = config; }
            public IAxisSystemConfigClass GetProperties() => _config;
        }

        private class AxisConfig : IAxisSystemConfigClass
        {
            private readonly ISubDivisionConfigClass _x, _y;
            private readonly object[] _xFrontiers, _yFrontiers;
            private readonly bool _bForceY;

            public AxisConfig(ISubDivisionConfigClass x, ISubDivisionConfigClass y, float fXMin, float fXMax, float fYMin, float fYMax, bool bForceY)
            {
                _x = x;
                _y = y;
                _xFrontiers = new object[] { fXMin, fXMax };
                _yFrontiers = new object[] { fYMin, fYMax };
                _bForceY = bForceY;
            }

            public object GetXFrontiers() => _xFrontiers;
            public object GetYFrontiers() => _yFrontiers;
            // Bit 0 forces the x frontiers, bit 1 the y frontiers: this build's own codes.
            public int GetForceFrontiers() => _bForceY ? 2 : 0;
            public Point GetPosition() => Point.Empty;
            public Point GetDirection() => new Point(1, -1);
            public Pen GetPen() => Pens.Black;
            public int GetPaintArrow() => 1;
            public int GetArrowSize() => 5;
            public string GetDescriptionXText() => string.Empty;
            public int GetDescriptionXStyle() => 0;
            public int GetDescriptionYStyle() => 0;
            public ISubDivisionConfigClass[] GetPsubX() => new[] { _x };
            public ISubDivisionConfigClass[] GetPsubY() => new[] { _y };
        }

        private class SubDivision : ISubDivisionConfigClass
        {
            private readonly float _fDivision;
            private readonly Point _direction;
            private readonly Pen _gridPen;

            public SubDivision(float fDivision, Point direction, Pen gridPen)
            {
                _fDivision = fDivision;
                _direction = direction;
                _gridPen = gridPen;
            }

            public float GetDistance() => 0f;
            public float GetDivision() => _fDivision;
            public int GetSize() => 5;
            public int GetLabelAlignmentType() => 0;
            public int GetTypeOfLabel() => 0;
            public bool GetGrid() => true;
            public Point GetDirection() => _direction;
            public Pen GetPen() => Pens.Black;
            public Pen GetGridPen() => _gridPen;
            public Font GetLabelFont() => SystemFonts.DefaultFont;
            public Pen GetLabelColor() => Pens.Black;
        }

        private class Graph : IGraphInterface
        {
            private readonly IGraphTypeConfigClass _config;
            public Graph(IGraphTypeConfigClass config) { _config = config; }
            public IGraphTypeConfigClass GetProperties() => _config;
        }

        private class GraphConfig : IGraphTypeConfigClass
        {
            private readonly Pen _pen;
            private readonly float _fMinimum, _fMaximum;

            public GraphConfig(Color color, float fMinimum, float fMaximum)
            {
                _pen = CachedPen(color);
                _fMinimum = fMinimum;
                _fMaximum = fMaximum;
            }

            public int GetNType() => 0;
            public string GetTypeName() => "Line";
            public int GetLabeled() => 0;
            public Pen GetPen() => _pen;
            public Pen GetMaximumWarningPen() => Pens.Red;
            public object GetMaximumWarning() => _fMaximum;
            public object GetMinimumWarning() => _fMinimum;
        }
    }
}
