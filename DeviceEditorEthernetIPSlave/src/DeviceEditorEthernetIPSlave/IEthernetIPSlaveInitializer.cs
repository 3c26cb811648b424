using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    /// <summary>
    /// The system interface of the initializer that sets up EtherNet/IP slaves added to a project.
    /// </summary>
    [ReleasedInterface]
    public interface IEthernetIPSlaveInitializer
    {
    }
}
