/*
 * Exposes the plug-in's strings as static properties, each looked up by its own property name
 * through the engine's resource manager.
 */
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.PLCopenXML.Properties
{
    /// <summary>The strings of the PLCopenXML plug-in (Resources.resources).</summary>
    internal static class Resources
    {
        /// <summary>
        /// Looks up the string, with this class as the owner type, on every access, so nothing is
        /// cached. Because nameof keeps each key equal to its property's name, renaming a property
        /// also changes the key it asks for.
        /// </summary>
        private static string Get(string stName) => SystemInstances.Engine.ResourceManager.GetString(typeof(Resources), stName);

        public static string ImportVisitor_CreateBoxTreeBox_The_calculation_of_the_starting_element_of_the_subTree_failed => Get(nameof(ImportVisitor_CreateBoxTreeBox_The_calculation_of_the_starting_element_of_the_subTree_failed));
        public static string ImportVisitor_GetAlreadyInsertedAssgin_The_assigned__gob__is_not_of_type__Coil__or__Jump => Get(nameof(ImportVisitor_GetAlreadyInsertedAssgin_The_assigned__gob__is_not_of_type__Coil__or__Jump));
        public static string ImportVisitor_MarkGobAsInserted_The_instance_with_the_localId_0_was_already_added => Get(nameof(ImportVisitor_MarkGobAsInserted_The_instance_with_the_localId_0_was_already_added));
        public static string NetworkTerminalEntry_ToString_NetworkId____0____localIds____1____terminalIds___2 => Get(nameof(NetworkTerminalEntry_ToString_NetworkId____0____localIds____1____terminalIds___2));
        public static string PLCopenXMLImportNoObjectFoundNode_GetValue_No_Elements_to_add => Get(nameof(PLCopenXMLImportNoObjectFoundNode_GetValue_No_Elements_to_add));
    }
}
