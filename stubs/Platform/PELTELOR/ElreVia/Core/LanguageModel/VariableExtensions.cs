// Stand-in for the IDE platform: the flag test of a variable under its other name.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class VariableExtensions
    {
        public static bool HasFlag(this IVariable variable, VarFlag flag) => variable.GetFlag(flag);
    }
}
