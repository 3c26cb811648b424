using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>
    /// An upper-limit observation; it adds nothing to CompareObservation.
    /// </summary>
    [TypeGuid("{C80CF0D0-E3F9-4971-85B2-8D06284AAC37}")]
    public class UpperLimitObservation : CompareObservation, IUpperLimitObservation
    {
    }
}
