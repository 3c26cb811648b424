namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Reads an extension's part of a module declaration (null if the declaration has none).</summary>
    public interface IExtensionDeclCreator
    {
        string Id { get; }

        IExtensionDecl Read(IMDecl mdclFull);
    }
}
