namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// A drawing handler of the element base: the client's renderer (GlobalData.ChartMath) and the meter's bounds
    /// tracker MeterElement7 implement it. No caller reads a member through it.
    /// </summary>
    public interface IVisualElementHandler
    {
    }
}
