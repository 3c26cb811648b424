// Stand-in for the IDE platform: a data type of the IEC compiler's language model; ToString gives
// the type as declared (e.g. "ARRAY [1..10] OF INT").
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IType : ICompiledType
    {
        new IType DeRefType { get; }

        new IType BaseType { get; }
    }
}
