// Stand-in for the host's side of an XY chart (not in the tree: the complex element call and the data provider that the
// visualisation's code generation makes for each chart): on each of the chart's element calls it hands the chart its data
// provider (the call parameter's DataProvider), which gives the chart's settings, its axes (the X axis last) and its
// curves with their working data, and each curve's points from two arrays of REALs among the host's variables (X and Y,
// from index 0); an index outside its axes or curves gives none. The update type is the plot data arrays' (the chart hashes the curves each cycle); no element, axis or
// curve variable, font or level line is given.
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace ElreVia.VisualEditorCommands
{
    public class XYChartDataProvider : IComplexElementCall, IXYChartDataProvider
    {
        private readonly IDictionary<string, object> _variables;
        private readonly List<XyChartAxisVisuSettings> _axes = new List<XyChartAxisVisuSettings>();
        private readonly List<XyChartAxisWorkingData> _axesData = new List<XyChartAxisWorkingData>();
        private readonly List<CurveVisuData> _curves = new List<CurveVisuData>();
        private readonly List<CurveWorkingData> _curvesData = new List<CurveWorkingData>();
        private readonly List<Curve> _curveArrays = new List<Curve>();

        public XYChartDataProvider(IDictionary<string, object> variables, IGlobalContext context)
        {
            _variables = variables;
            Chart = new ChartStyle(context);
        }

        /// <summary>The chart's settings (its VisuStructXYChart).</summary>
        public ChartStyle Chart { get; }

        /// <summary>Adds an axis of the name and range; the last added is the X axis.</summary>
        public XyChartAxisVisuSettings AddAxis(string stName, float fMin, float fMax, IGlobalContext context)
        {
            XyChartAxisVisuSettings axis = new XyChartAxisVisuSettings(context);
            axis.AxisName = stName;
            axis.RangeMin = fMin;
            axis.RangeMax = fMax;
            _axes.Add(axis);
            _axesData.Add(new XyChartAxisWorkingData(context));
            return axis;
        }

        /// <summary>Adds a curve on the Y axis of the name, its points from the host's variables of the two names.</summary>
        public CurveVisuData AddCurve(string stName, string stAxis, string stXVariable, string stYVariable, IGlobalContext context)
        {
            CurveVisuData curve = new CurveVisuData(context);
            curve.CurveName = stName;
            curve.AxisName = stAxis;
            _curves.Add(curve);
            _curvesData.Add(new CurveWorkingData(context));
            _curveArrays.Add(new Curve(_variables, stXVariable, stYVariable));
            return curve;
        }

        public bool ElementCall(IVisualElementIEC element, IVisualisationIEC visualisation, long flags, IGlobalContext context)
        {
            return false;
        }

        public bool ElementCall(IVisualElementIEC element, IVisualisationIEC visualisation, object callParams, IGlobalContext context)
        {
            ((ElementCallParam)callParams).DataProvider = this;
            return true;
        }

        public void PreprocessDynamicArray(ref object[] array) { }

        public short GetNumberOfAxes(IGlobalContext globalContext) => (short)_axes.Count;
        public short GetNumberOfCurves(IGlobalContext globalContext) => (short)_curves.Count;
        public short GetUpdateType(IGlobalContext globalContext) => (short)XYChart1.UpdateTypeEnum.PlotDataArray;
        public IXYChartVisuStruct GetPntData(IGlobalContext globalContext) => Chart;
        public IXYChartVisuStructAxis GetPntAxis(short index, IGlobalContext globalContext) => At(_axes, index);
        public IXYChartVisuStructCurve GetPntCurve(short index, IGlobalContext globalContext) => At(_curves, index);
        public IXYChartStructWorkingDataAxis GetPntWorkingDataAxis(short index, IGlobalContext globalContext) => At(_axesData, index);
        public IXYChartStructWorkingDataCurve GetPntWorkingDataCurve(short index, IGlobalContext globalContext) => At(_curvesData, index);
        public IXYChartDataProviderCurve GetDataProviderCurve(short index, IGlobalContext globalContext) => At(_curveArrays, index);
        public IXYChartGenericVariable GetVariableItf(short index, IGlobalContext globalContext) => null;
        public bool IsElementVarLocal(IGlobalContext globalContext) => true;
        public bool IsAxisVarLocal(short index, IGlobalContext globalContext) => true;
        public bool IsCurveVarLocal(short index, IGlobalContext globalContext) => true;
        public IXYChartFont GetAxisFontLabel(short index, IGlobalContext globalContext) => null;
        public IXYChartVisuStructLevelLine GetLineLevelStruct(short index, short level, IGlobalContext globalContext) => null;
        public IXYChartFont GetLineLevelFont(short index, short level, IGlobalContext globalContext) => null;

        /// <summary>The item at the index, none (null) outside the list, as the chart's callers test each item they ask for.</summary>
        private static T At<T>(List<T> items, short index) where T : class => index >= 0 && index < items.Count ? items[index] : null;

        /// <summary>A curve's points: index i is element i of the X and of the Y array (REALs) among the host's variables; the raw
        /// data, which the chart hashes, are the REALs' bits.</summary>
        private class Curve : IXYChartDataProviderCurve
        {
            private readonly IDictionary<string, object> _variables;
            private readonly string _stX;
            private readonly string _stY;

            public Curve(IDictionary<string, object> variables, string stX, string stY)
            {
                _variables = variables;
                _stX = stX;
                _stY = stY;
            }

            private float[] Array(short index) => (float[])_variables[index == 0 ? _stX : _stY];

            public IXYChartGenericVariable GetVariableItf(short index, IGlobalContext globalContext) => null;
            public IXYChartGenericVariable GetFirstDataXItf(IGlobalContext globalContext) => null;
            public IXYChartGenericVariable GetFirstDataYItf(IGlobalContext globalContext) => null;
            public float GetDataXUnchecked(int index, IGlobalContext globalContext) => Array(0)[index];
            public float GetDataYUnchecked(int index, IGlobalContext globalContext) => Array(1)[index];
            public long GetRawDataXUnchecked(int index, IGlobalContext globalContext) => System.BitConverter.ToInt32(System.BitConverter.GetBytes(Array(0)[index]), 0);
            public long GetRawDataYUnchecked(int index, IGlobalContext globalContext) => System.BitConverter.ToInt32(System.BitConverter.GetBytes(Array(1)[index]), 0);
            public int GetLowerBorder(short index, IGlobalContext globalContext) => 0;
            public int GetUpperBorder(short index, IGlobalContext globalContext) => Array(index).Length - 1;
        }
    }
}
