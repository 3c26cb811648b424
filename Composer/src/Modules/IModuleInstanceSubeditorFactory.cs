namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Makes a page of the module instance editor for an extension.</summary>
    public interface IModuleInstanceSubeditorFactory
    {
    }
}
