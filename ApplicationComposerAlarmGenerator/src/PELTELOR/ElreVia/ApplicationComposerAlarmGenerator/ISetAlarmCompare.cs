using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    /// <summary>An alarm that compares an expression with another (upper and lower limit, digital).</summary>
    public interface ISetAlarmCompare : ISetAlarm
    {
        string Expression { get; set; }

        Operator Comparer { get; }

        string CompareExpression { get; set; }

        double Hysteresis { get; }
    }
}
