using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The property of a visualisation that holds its size; its type Guid names the visualisation settings.</summary>
    [TypeGuid("{8A4D2C71-5E3B-4F96-A0D8-2B7C6E1F9354}")]
    public class VisualProperty
    {
    }
}
