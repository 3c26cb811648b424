using System.IO;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// A parameter of a scanned module as the device reported it: its raw data, read in order.
    /// </summary>
    public interface IScanParameter
    {
        long Id { get; }

        BinaryReader Data { get; }
    }
}
