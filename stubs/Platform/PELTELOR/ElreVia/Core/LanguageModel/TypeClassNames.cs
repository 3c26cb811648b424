// Stand-in for the IDE platform: the IEC name of a type class or an operator. A value with several spellings
// (TypeClass, Operator) has no fixed ToString name under Mono; the IEC name is its first, upper-case spelling.
using System.Linq;
using System.Reflection;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class TypeClassNames
    {
        public static string IecName(this TypeClass typeClass) =>
            typeof(TypeClass).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => (TypeClass)f.GetValue(null) == typeClass)?.Name ?? typeClass.ToString();

        public static string IecName(this Operator op) =>
            typeof(Operator).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => (Operator)f.GetValue(null) == op)?.Name ?? op.ToString();
    }
}
