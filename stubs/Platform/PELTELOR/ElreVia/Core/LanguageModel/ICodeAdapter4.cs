// Stand-in for the IDE platform: the IEC compiler's help for a code generator (types, labels, errors).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodeAdapter4 : ICodeAdapter
    {
        int GetTypeSize(TypeClass tc);
        bool IsCommutative(Operator op);
        bool IsLInteger(TypeClass tc);
        bool IsLType(TypeClass tc);
        bool IsReal(TypeClass tc);
        bool IsScalar(TypeClass tc);
        bool IsSigned(TypeClass tc);
        bool IsString(TypeClass tc);
    }
}
