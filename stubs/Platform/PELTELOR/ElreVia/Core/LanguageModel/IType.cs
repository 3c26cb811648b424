// Stand-in for the IDE platform: a data type of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IType
    {
        TypeClass Class { get; }
        IType DeRefType { get; }
    }
}
