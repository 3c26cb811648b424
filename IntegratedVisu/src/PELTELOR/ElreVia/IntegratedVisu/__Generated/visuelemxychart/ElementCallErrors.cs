namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    /// <summary>
    /// The error codes that the host's complex element call leaves in ElementCallParam.Error when it does not
    /// handle the chart's call: a call type that it does not know
    /// (reported with the call type), a curve that it does not know (reported with the curve's number), and
    /// curve data that it cannot reach (reported with the curve message alone). The chart only compares them;
    /// their values are this build's own, distinct from each other and from 0 (no error).
    /// </summary>
    public class ElementCallErrors
    {
        public short InvalidCallType = 1;
        public short InvalidCurve = 2;
        public short InvalidCurveData = 3;
    }
}
