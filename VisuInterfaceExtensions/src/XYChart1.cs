namespace PELTELOR.ElreVia.VisuInterfaceExtensions
{
    /// <summary>The XY chart interface library's enumerations, as the generated chart names them.</summary>
    public static class XYChart1
    {
        /// <summary>
        /// How the chart's data provider is updated (IXYChartDataProvider.GetUpdateType): one element, whose
        /// variable 0 gives the time stamp (XYChartElement.ClientData/.CurveDrawing read it under type 0), or the plot data arrays,
        /// whose curves XYChartElement.ClientData/.Layout fold into the checksum under type 1.
        /// </summary>
        public enum UpdateTypeEnum : short { SingleElement = 0, PlotDataArray = 1 }
    }
}
