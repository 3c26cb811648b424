namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner whose devices are matched to the project's by their identity, not by their place on the bus (this build's scan does not use what it adds).</summary>
    public interface IScannerBusPositionIndependent
    {
    }
}
