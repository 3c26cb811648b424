/*
 * Exposes the editor's texts as properties, each looked up by key through one shared resource
 * manager on every read.
 */
using System.Resources;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{
    /// <summary>
    /// The texts of the Modbus serial slave editor (Strings.resx).
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Resources are looked up under this base name in the assembly that holds this class.
        /// </summary>
        private static readonly ResourceManager s_resources = new ResourceManager("PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.Strings", typeof(Strings).Assembly);

        /// <summary>
        /// GetString runs on each access, so the text follows the current UI culture.
        /// </summary>
        internal static string PageName => s_resources.GetString("PageName");
        internal static string InputChannels => s_resources.GetString("InputChannels");
        internal static string OutputChannels => s_resources.GetString("OutputChannels");
        internal static string InputsDescription => s_resources.GetString("InputsDescription");
        internal static string OutputsDescription => s_resources.GetString("OutputsDescription");
    }
}
