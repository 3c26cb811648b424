// Stand-in for the platform's online manager: one online device per device object of the open
// projects, all reaching the one controller of the online session (OnlineSession).
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{6D0E3B52-94A1-4C7F-8E25-B3A9F1C04D76}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Online.IOnlineManager")]
    public class OnlineManager : IOnlineManager
    {
        private readonly Dictionary<Guid, SharedOnlineDevice> _devices = new Dictionary<Guid, SharedOnlineDevice>();

        public IOnlineDevice GetOnlineDevice(Guid deviceObjectGuid)
        {
            SharedOnlineDevice device;
            if (_devices.TryGetValue(deviceObjectGuid, out device))
                return device;
            foreach (IProject project in SystemInstances.Engine.Projects.Projects)
            {
                if (SystemInstances.ObjectMgr.ExistsObject(project.Handle, deviceObjectGuid))
                {
                    device = new SharedOnlineDevice(deviceObjectGuid);
                    _devices[deviceObjectGuid] = device;
                    return device;
                }
            }
            return null;
        }
    }
}
