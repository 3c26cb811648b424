namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What an extension read from a module declaration.</summary>
    public interface IExtensionDecl
    {
        string Id { get; }
    }
}
