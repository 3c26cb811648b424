// Stand-in for the IDE platform: a declared variable (or a member of a structure, or an enumeration
// value) of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariable
    {
        string Name { get; }

        string OrgName { get; }

        IType Type { get; }

        /// <summary>The initial value as declared; null when there is none.</summary>
        IExpression Initial { get; }

        /// <summary>The AT address; null when there is none.</summary>
        IDirectVariable Address { get; }

        string[] Attributes { get; }

        string GetAttributeValue(string stAttribute);

        bool HasAttribute(string stAttribute);

        string Comment { get; }

        ISourcePosition SourcePosition { get; }

        bool GetFlag(VarFlag flag);

        IType OriginalType { get; }
        ICompiledType CompiledType { get; }
        IDataLocation DataLocation { get; }
    }
}
