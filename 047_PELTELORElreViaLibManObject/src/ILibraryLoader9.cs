namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// The library loader that also parses display names, lists the libraries that an application
    /// references and loads placeholder libraries.
    /// </summary>
    public interface ILibraryLoader9 : ILibraryLoader6
    {
        bool ParseDisplayName(string stDisplayName, out string stTitle, out string stVersion, out string stCompany);

        string[] GetReferencedLibraries(int nProjectHandle, System.Guid applicationObjectGuid, string stTitle, string stCompany);

        string LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution, int nProjectHandle, System.Guid applicationObjectGuid, System.Guid resolverGuid, bool bSystemLibrary);
    }
}
