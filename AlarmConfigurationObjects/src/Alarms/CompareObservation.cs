using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>An observation that compares the expression with another one.</summary>
    public abstract class CompareObservation : IObservationType
    {
        public string Expression { get; set; }

        public string ExpressionToCompare { get; set; }

        public Operator Comparison { get; set; }

        public string Hysteresis { get; set; }
    }
}
