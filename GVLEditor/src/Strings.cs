namespace PELTELOR.ElreVia.GVLEditor
{
    /// <summary>Names the resources of this plug-in (Strings.resources).</summary>
    internal class Strings
    {
    }
}
