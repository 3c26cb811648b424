using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>An observation of the expression against the area between two bounds.</summary>
    public interface IAreaObservation : IObservationType
    {
        string LowerBound { get; set; }

        /// <summary>How the lower bound compares to the expression (Less or LessEqual).</summary>
        Operator ComparisonLowerBound { get; set; }

        string UpperBound { get; set; }

        /// <summary>How the expression compares to the upper bound (Less or LessEqual).</summary>
        Operator ComparisonUpperBound { get; set; }

        string Hysteresis { get; set; }
    }
}
