namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>Collects the problems of reading a GSD file; the group dialog reads only the modes and ignores them.</summary>
    internal class ErrorLog
    {
    }
}
