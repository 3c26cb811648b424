/*
 * A read-only description of one variable to declare: its name, type, scope, flags, optional
 * address, initial value and comment.
 */
namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>One variable to declare.</summary>
    public interface IVarDeclaration
    {
        string Comment { get; }

        string Address { get; }

        VarDeclarationFlags Flags { get; }

        string Name { get; }

        string InitValue { get; }

        VarDeclarationScope Scope { get; }

        string Type { get; }
    }
}
