namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's helpers over the compiled declarations.</summary>
    public interface ICompileHelpers
    {
        ICompileInfo3 GetCompileInfo();

        /// <summary>The variable of the declaration that the access starts with (null if it declares none).</summary>
        IVarInfo FindVar(IDecl decl, IInstanceAccess access);
    }
}
