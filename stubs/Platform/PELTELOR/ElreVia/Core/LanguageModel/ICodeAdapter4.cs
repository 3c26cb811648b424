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
        /// <summary>Has the code generator generate the statement or expression (the compiler's walk).</summary>
        void Generate(IExprement expr);
        string GetOperatorText(Operator op);
        /// <summary>The comparison that is true where the given one is false.</summary>
        Operator NegateCondition(Operator op);
        /// <summary>Whether a structured type is passed like a scalar (up to eight bytes).</summary>
        bool IsLikeScalar(ICompiledType type);
        /// <summary>The runs of consecutive literal labels of the CASE that have at least nMinCount values.</summary>
        IJumpTable[] MakeJumpTables(ICaseStatement casest, int nMinCount);
        ICodeGeneratorAttributes GetCGAttributes(IExprement expr);
        void SetCGAttributes(IExprement expr, ICodeGeneratorAttributes attributes);
        IArea[] GetAreasRecursive();
        ISignature FindSignature(int nSignatureId);
    }
}
