// Stand-in for the IDE platform: the actions on an object of a controller that its user management grants or denies a group.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    [Flags]
    public enum DevicePermissions
    {
        None = 0,
        View = 1,
        Modify = 2,
        Execute = 4,
        AddRemoveChildren = 8
    }
}
