namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A variable that a module's function block declares.</summary>
    public interface IVarInfo
    {
        string Name { get; }

        IVarType Type { get; }
    }
}
