/*
 * Serves the editor's user-visible texts from the embedded resource table named Strings through
 * one shared ResourceManager. Each property is a read-only wrapper that asks the manager for its
 * key at the moment it is read, so nothing is cached here and the text follows the current UI
 * culture of the calling thread.
 */
using System.Resources;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// The texts of the ASi editors (Strings.resx).
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// The base name must equal the manifest name of the embedded resource in this assembly; if
        /// it does not, the first property read throws MissingManifestResourceException, not this
        /// static initializer. The manager is created once and shared by every property.
        /// </summary>
        private static readonly ResourceManager s_resources = new ResourceManager("PELTELOR.ElreVia.DeviceEditorASInterface.Strings", typeof(Strings).Assembly);

        /// <summary>
        /// GetString returns null when a key is missing from every culture's table, so a key
        /// renamed in the resx shows up as a null text at run time, not as a build error.
        /// </summary>
        internal static string AddressNALabel => s_resources.GetString("AddressNALabel");
        internal static string AddressUsedLabel => s_resources.GetString("AddressUsedLabel");
        internal static string DefaultASiSlaveName => s_resources.GetString("DefaultASiSlaveName");
        internal static string ErrorAddressingMode => s_resources.GetString("ErrorAddressingMode");
        internal static string ErrorConnectTarget => s_resources.GetString("ErrorConnectTarget");
        internal static string ErrorDeviceConnection => s_resources.GetString("ErrorDeviceConnection");
        internal static string ErrorDuplicateAddress => s_resources.GetString("ErrorDuplicateAddress");
        internal static string ErrorInvalidAddress => s_resources.GetString("ErrorInvalidAddress");
        internal static string ErrorNoFreeAddresses => s_resources.GetString("ErrorNoFreeAddresses");
        internal static string ErrorProfileNotInExtAdressing => s_resources.GetString("ErrorProfileNotInExtAdressing");
        internal static string ErrorProfileNotSupported => s_resources.GetString("ErrorProfileNotSupported");
        internal static string ErrorSlaveProfileNotSupported => s_resources.GetString("ErrorSlaveProfileNotSupported");
        internal static string ScanASiCommandName => s_resources.GetString("ScanASiCommandName");
        internal static string UnexpectedError => s_resources.GetString("UnexpectedError");
        /// <summary>
        /// SlaveConfig.AdjustBitField gives this text to each bit that is not in the list from
        /// IoConfig.GetInputBits or GetOutputBits, and compares it with the element's visible name.
        /// A change of UI culture can therefore make the next adjustment rename those bits.
        /// </summary>
        internal static string UnusedBit => s_resources.GetString("UnusedBit");
        internal static string WarningScanConfigMismatch => s_resources.GetString("WarningScanConfigMismatch");
        /// <summary>
        /// Sixteen keys run from hex00 to hex0F. This class has no indexer, so code that holds a
        /// value from 0 to 15 must map it to the matching property itself.
        /// </summary>
        internal static string hex00 => s_resources.GetString("hex00");
        internal static string hex01 => s_resources.GetString("hex01");
        internal static string hex02 => s_resources.GetString("hex02");
        internal static string hex03 => s_resources.GetString("hex03");
        internal static string hex04 => s_resources.GetString("hex04");
        internal static string hex05 => s_resources.GetString("hex05");
        internal static string hex06 => s_resources.GetString("hex06");
        internal static string hex07 => s_resources.GetString("hex07");
        internal static string hex08 => s_resources.GetString("hex08");
        internal static string hex09 => s_resources.GetString("hex09");
        internal static string hex0A => s_resources.GetString("hex0A");
        internal static string hex0B => s_resources.GetString("hex0B");
        internal static string hex0C => s_resources.GetString("hex0C");
        internal static string hex0D => s_resources.GetString("hex0D");
        internal static string hex0E => s_resources.GetString("hex0E");
        internal static string hex0F => s_resources.GetString("hex0F");
        /// <summary>
        /// The mode texts follow the same sixteen-key pattern as the hex texts, from mode00 to
        /// mode0F.
        /// </summary>
        internal static string mode00 => s_resources.GetString("mode00");
        internal static string mode01 => s_resources.GetString("mode01");
        internal static string mode02 => s_resources.GetString("mode02");
        internal static string mode03 => s_resources.GetString("mode03");
        internal static string mode04 => s_resources.GetString("mode04");
        internal static string mode05 => s_resources.GetString("mode05");
        internal static string mode06 => s_resources.GetString("mode06");
        internal static string mode07 => s_resources.GetString("mode07");
        internal static string mode08 => s_resources.GetString("mode08");
        internal static string mode09 => s_resources.GetString("mode09");
        internal static string mode0A => s_resources.GetString("mode0A");
        internal static string mode0B => s_resources.GetString("mode0B");
        internal static string mode0C => s_resources.GetString("mode0C");
        internal static string mode0D => s_resources.GetString("mode0D");
        internal static string mode0E => s_resources.GetString("mode0E");
        internal static string mode0F => s_resources.GetString("mode0F");
        internal static string moduleMismatch => s_resources.GetString("moduleMismatch");
        internal static string moduleNew => s_resources.GetString("moduleNew");
        internal static string moduleOk => s_resources.GetString("moduleOk");
    }
}
