// Stand-in for the IDE platform: the IEC compiler's help for a code generator (types, labels, errors).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodeAdapter
    {
        bool AddError(string stError);
        ICompiledPOU CurrentPOU { get; }
        string MakeUniqueLabel(string stPrefix);
    }
}
