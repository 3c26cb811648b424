// Stand-in for the IDE platform: what the compiler knows of the elementary type classes.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ITypeInfo
    {
        bool IsInteger(TypeClass typeClass);

        bool IsSigned(TypeClass typeClass);
    }
}
