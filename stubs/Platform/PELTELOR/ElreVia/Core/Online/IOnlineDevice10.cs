// Stand-in for the IDE platform: the online layer's connection to a controller, as the device
// communication editor's backup/restore contract names it; it names its device object.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice10 : IOnlineDevice9
    {
        Guid DeviceObjectGuid { get; }
    }
}
