/*
 * A lower-limit observation; it adds nothing to CompareObservation.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{1CF5048F-30D5-4133-B94C-4153018132BB}")]
    public class LowerLimitObservation : CompareObservation, ILowerLimitObservation
    {
    }
}
