using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>A later version of IAutoDeclare: the scope and the object that the variable is declared in.</summary>
    public interface IAutoDeclare2 : IAutoDeclare
    {
        VarDeclarationScope Scope { get; }

        IAutoDeclareObject SelectedObject { get; }
    }
}
