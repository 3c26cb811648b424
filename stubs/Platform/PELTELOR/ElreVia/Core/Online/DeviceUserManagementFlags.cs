// Stand-in for the IDE platform: what the user management of a device allows.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    [Flags]
    public enum DeviceUserManagementFlags
    {
        None = 0
    }
}
