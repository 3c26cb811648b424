/*
 * Serves the part's resource strings through one ResourceManager made on first use. Each property
 * looks its key up again on every read, so the text follows the current UI culture. CANErrors
 * builds its own keys, such as "CANError_" + type, and reads them through the same manager.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The part's resource strings (Strings.resx).
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Cached manager; it stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's namespace-qualified name, or
                // every lookup through this manager throws.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.DeviceEditorCANbus.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// These properties return null when neither the culture's resources nor the fallback
        /// resources hold the key.
        /// </summary>
        internal static string SDOChannel => ResourceManager.GetString("SDOChannel");

        internal static string HeartbeatProducerNodeID => ResourceManager.GetString("HeartbeatProducerNodeID");

        internal static string RedundancyNodeId => ResourceManager.GetString("RedundancyNodeId");

        internal static string UnknownDevice => ResourceManager.GetString("UnknownDevice");

        internal static string TreetableColumnSubIndex => ResourceManager.GetString("TreetableColumnSubIndex");

        internal static string TreetableColumnName => ResourceManager.GetString("TreetableColumnName");

        internal static string TreetableColumnIndex => ResourceManager.GetString("TreetableColumnIndex");

        internal static string TreetableColumnBitLength => ResourceManager.GetString("TreetableColumnBitLength");

        internal static string TreetableColumnNodeID => ResourceManager.GetString("TreetableColumnNodeID");

        internal static string TreetableColumnDevice => ResourceManager.GetString("TreetableColumnDevice");

        internal static string TreetableColumnCOBID => ResourceManager.GetString("TreetableColumnCOBID");

        internal static string TreetableColumnSuggestedCOBID => ResourceManager.GetString("TreetableColumnSuggestedCOBID");
    }
}
