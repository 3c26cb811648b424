namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>A declaration with the pragmas written before it.</summary>
    public interface IVarDeclaration2 : IVarDeclaration
    {
        string[] Pragmas { get; }
    }
}
