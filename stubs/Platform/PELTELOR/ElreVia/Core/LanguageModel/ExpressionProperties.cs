// Stand-in for the IDE platform: properties of an expression that the compiler gives a code generator.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum ExpressionProperties
    {
        IntermediateResult,
    }
}
