/*
 * Module type codes that are compared against connector ModuleType and device type: 0x82 for
 * masters and 0x83 for slaves.
 */
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
        internal class ASiModuleType
    {
        public static readonly int MASTER = 0x82;
        public static readonly int SLAVE = 0x83;
    }
}
