namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// The library loader that loads a library by its display name into an application of a project.
    /// </summary>
    public interface ILibraryLoader6 : ILibraryLoader5
    {
        void LoadLibrary(string stLibraryName, int nProjectHandle, System.Guid applicationGuid, bool bLoadLMImmediately);
    }
}
