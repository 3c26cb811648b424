using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm when the expression equals (or differs from) the other expression.</summary>
    public interface IDigitalObservation : IObservationType
    {
        string ExpressionToCompare { get; set; }

        Operator Comparison { get; set; }
    }
}
