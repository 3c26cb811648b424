// Stand-in for the IDE platform: the online devices of the device objects.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager
    {
        /// <summary>The online device of the device object; null when no device object has this guid.</summary>
        IOnlineDevice GetOnlineDevice(Guid deviceObjectGuid);
    }
}
