namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The module declarations of the project, parsed and checked.</summary>
    public interface IModuleRepository
    {
        /// <summary>The declaration of the module (null if there is none or it has errors).</summary>
        IMDecl GetMDecl(int nProj, string stModule);

        /// <summary>What the extension of that id read from the module's declaration (null if nothing).</summary>
        IExtensionDecl GetExtensionDecl(int nProj, string stModule, string stId);
    }
}
