// Stand-in for the IDE platform: the IEC name of a type class. A value with several spellings
// (TypeClass) has no fixed ToString name under Mono; the IEC name is its first, upper-case spelling.
using System.Linq;
using System.Reflection;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class TypeClassNames
    {
        public static string IecName(this TypeClass typeClass) =>
            typeof(TypeClass).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => (TypeClass)f.GetValue(null) == typeClass)?.Name ?? typeClass.ToString();
    }
}
