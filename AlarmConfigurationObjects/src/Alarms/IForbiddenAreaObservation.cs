using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm while the expression lies inside the area between the bounds.</summary>
    public interface IForbiddenAreaObservation : IObservationType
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
