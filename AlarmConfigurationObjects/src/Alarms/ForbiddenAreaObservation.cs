/*
 * A forbidden-area observation; it adds nothing to AreaObservation.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{C8EDF587-43AE-4621-874A-8951D23CD687}")]
    public class ForbiddenAreaObservation : AreaObservation, IForbiddenAreaObservation
    {
    }
}
