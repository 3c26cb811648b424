namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's helpers for the code that generators write.</summary>
    public interface IGeneratorHelpers
    {
        /// <summary>The path of the function block instance of the module instance (from the top-level instance; with the instance itself when bFull).</summary>
        string GetInstFBPath(IModuleRepository repository, IModuleInstance mi, bool bFull);
    }
}
