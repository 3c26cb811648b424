using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm when the expression falls below the limit (Less or LessEqual).</summary>
    public interface ILowerLimitObservation : IObservationType
    {
        string ExpressionToCompare { get; set; }

        Operator Comparison { get; set; }

        string Hysteresis { get; set; }
    }
}
