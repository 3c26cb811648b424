using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// The icons of a scanned slave's state: new on the bus, as in the project, other than in the project.
    /// </summary>
    internal static class Icons
    {
        internal static Icon Module_New => SystemIcons.Information;

        internal static Icon Module_Ok => SystemIcons.Shield;

        internal static Icon Module_Error => SystemIcons.Error;
    }
}
