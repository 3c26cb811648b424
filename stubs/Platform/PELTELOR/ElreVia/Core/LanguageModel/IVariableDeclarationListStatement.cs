// Stand-in for the IDE platform: a VAR ... END_VAR block.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableDeclarationListStatement : IStatement
    {
        /// <summary>The kind of the block (Local for VAR, Input for VAR_INPUT, ...).</summary>
        VarFlag Flags { get; }

        /// <summary>The declarations of the block, one statement each.</summary>
        IStatement[] Declarations { get; }
    }
}
