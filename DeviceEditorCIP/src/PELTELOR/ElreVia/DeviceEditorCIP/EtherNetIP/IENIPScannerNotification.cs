namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>The system interface under which the platform creates the EtherNet/IP scanner notification once.</summary>
    public interface IENIPScannerNotification
    {
    }
}
