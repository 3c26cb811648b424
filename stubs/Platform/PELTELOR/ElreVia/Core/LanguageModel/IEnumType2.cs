// Stand-in for the IDE platform: an enumeration type, whose BaseType is the type of its values.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IEnumType2 : IType
    {
    }
}
