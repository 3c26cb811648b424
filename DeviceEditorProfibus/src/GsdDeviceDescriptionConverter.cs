namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>The GSD file of a PROFIBUS DP device as the device names it among its additional files.</summary>
    internal static class GsdDeviceDescriptionConverter
    {
        public const string FILEKEY_COMMON_DP = "gsd";
    }
}
