using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm when the expression exceeds the limit (Greater or GreaterEqual).</summary>
    public interface IUpperLimitObservation : IObservationType
    {
        string ExpressionToCompare { get; set; }

        Operator Comparison { get; set; }

        string Hysteresis { get; set; }
    }
}
