/*
 * Holds the string keys for the device description file; FILEKEY_COMMON_EDS joins its parts with
 * dots into "Common.File.EDS.NativeDescription", the key EDSImport uses to look the file up.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	public class EDSConstants
	{
		public static readonly string PREFIX_COMMON = "Common";
		public static readonly string INTERFACE_EDS = "EDS";
		public static readonly string FILEID_NATIVEDESCRIPTION = "NativeDescription";
		public static readonly string FILEKEY_COMMON_EDS = PREFIX_COMMON + "." + "File" + "." + INTERFACE_EDS + "." + FILEID_NATIVEDESCRIPTION;
	}
}
