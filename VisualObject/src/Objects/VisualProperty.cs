using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The property of a visualisation that holds its size and usage (its type Guid only). The full
    /// class stands in 139's VisualPropertyDialog.cs, which is left
    /// out of the build (it names members of VisualVisuSizeMode and VisualUsageType that 104's
    /// released enums do not have).
    /// </summary>
    [TypeGuid("{477D844B-9B2A-407E-90A4-D36FD6DDE2FC}")]
    public class VisualProperty
    {
    }
}
