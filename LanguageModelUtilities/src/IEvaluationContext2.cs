namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>A later version of the evaluation context.</summary>
    public interface IEvaluationContext2 : IEvaluationContext
    {
    }
}
