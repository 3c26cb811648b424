namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
    /// <summary>The modules and submodules that a device holds (record 0xF000), as the module match of a
    /// scan reads it (ScanDevice, left out, README 043); a scan of this build reads it from no device.</summary>
    internal class RealIdentificationData
    {
    }
}
