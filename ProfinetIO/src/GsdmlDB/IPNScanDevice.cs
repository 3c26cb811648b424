namespace PELTELOR.ElreVia.ProfinetIO.GsdmlDB
{
    /// <summary>What a node of a scanned device's tree is.</summary>
    internal enum ScanDeviceType
    {
        Slave,
        Module,
        Submodule,
        EmptySlot,
        Unknown
    }

    /// <summary>A node of a scanned device's tree: the device, one of its modules or submodules.</summary>
    internal interface IPNScanDevice
    {
        ScanDeviceType Type { get; }

        PNScanSlave GetSlave();

        PNScanModule GetModule();

        PNScanSubmodule GetSubmodule();
    }
}
