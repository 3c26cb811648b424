using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>An observation of the expression against an area between two bounds.</summary>
    public abstract class AreaObservation : IAreaObservation
    {
        public string Expression { get; set; }

        public string LowerBound { get; set; }

        public Operator ComparisonLowerBound { get; set; }

        public string UpperBound { get; set; }

        public Operator ComparisonUpperBound { get; set; }

        public string Hysteresis { get; set; }
    }
}
