using System.Linq;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
    /// <summary>Installing a device file in the device repository.</summary>
    internal static class DeviceRepositoryHelper
    {
        /// <summary>Installs the descriptions of the file through the platform's "device install" command.</summary>
        public static void InstallDevice(string stPath)
        {
            ComponentManager cm = ComponentManager.Singleton;
            IStandardCommand install = cm.GetTypeGuids(typeof(IStandardCommand)).Select(g => cm.CreateInstance<IStandardCommand>(g))
                .First(c => c.BatchCommand != null && c.BatchCommand.SequenceEqual(new[] { "device", "install" }));
            install.ExecuteBatch(new[] { stPath });
        }
    }
}
