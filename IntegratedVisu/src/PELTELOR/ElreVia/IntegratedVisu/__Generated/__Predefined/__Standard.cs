namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Standard
{
    /// <summary>
    /// The typed forms of the library enumerations that the generated code compares: an enumeration's value is
    /// cast to its type and read with Value() (XYChartElement.ClientData).
    /// </summary>
    public static class XYChart
    {
        public enum UpdateTypeEnum : short { SingleElement = 0, PlotDataArray = 1 }
    }

    public static class LineShow
    {
        /// <summary>Whether a frame line is drawn. Off is 0.</summary>
        public enum LineShowEnum : short { Off = 0 }
    }

    public static class LineShow1
    {
        public enum LineShowEnum : short { Off = LineShow.LineShowEnum.Off }
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    /// <summary>The XY chart library's own enumerations (the client slot states of ElementReference.Index).</summary>
    public static class __Generated_visuelemxychart
    {
        public static class byt
        {
            /// <summary>
            /// A client slot is free (0), taken by a new client (1: ClientCreated, whose chart data the next cycle
            /// resets) or holds a destroyed client (2: ClientDestroyed, whose references the next cycle drops).
            /// </summary>
            public enum RenewZPGListEnum : short { _Nothing = 0, ToNewZPG = 1, ToNull = 2 }
        }
    }

    /// <summary>Value() of the typed enumerations: the number that the generated code compares and stores.</summary>
    public static class __EnumValues
    {
        public static short Value(this __Predefined.__Standard.XYChart.UpdateTypeEnum value) { return (short)value; }

        public static short Value(this __Predefined.__Standard.LineShow.LineShowEnum value) { return (short)value; }

        public static short Value(this __Generated_visuelemxychart.byt.RenewZPGListEnum value) { return (short)value; }
    }
}
