/*
 * A digital observation with no members beyond those of CompareObservation.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{49B5B622-1E6E-4135-86F1-CBDAED25643C}")]
    public class DigitalObservation : CompareObservation, IDigitalObservation
    {
    }
}
