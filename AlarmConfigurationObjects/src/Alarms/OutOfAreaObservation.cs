/*
 * An out-of-area observation; it adds nothing to AreaObservation.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{361C8A6D-AD37-4853-BC6C-FAC83307B13A}")]
    public class OutOfAreaObservation : AreaObservation, IOutOfAreaObservation
    {
    }
}
