using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Evaluates constant IEC expressions.</summary>
    public interface IConstantEvaluator
    {
        /// <summary>The value of the expression; null when it is not a constant expression of the context.</summary>
        ILiteralValue Evaluate(string stExpression);
    }
}
