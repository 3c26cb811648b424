// Stand-in for the IDE platform: what the user management of a device allows.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    [Flags]
    public enum DeviceUserManagementFlags
    {
        None = 0,
        /// <summary>A group whose members may do everything that no entry of an object says otherwise.</summary>
        Administrator = 1
    }
}
