namespace PELTELOR.ElreVia.Composer
{
    /// <summary>An access to a variable of a module's function block (a, a.b, a[1].b); ToString gives it as written.</summary>
    public interface IInstanceAccess
    {
        /// <summary>The variable of the function block that the access starts with.</summary>
        string Variable { get; }
    }
}
