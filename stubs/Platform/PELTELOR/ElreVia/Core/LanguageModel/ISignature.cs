// Stand-in for the IDE platform: the signature of a POU in the IEC compiler.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISignature
    {
        string Name { get; }
        IDataLocation FPDataLocation { get; }
    }
}
