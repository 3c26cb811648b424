namespace PELTELOR.ElreVia.TaskEditor
{
    /// <summary>Names the string resources of the task editor (Strings.resx).</summary>
    internal class Strings
    {
    }
}
