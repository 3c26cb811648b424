using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// The library loader system instance (LibraryLoader): opens the libraries that the library
    /// managers of the primary project reference as projects, and keeps them loaded.
    /// </summary>
    public interface ILibraryLoader
    {
        /// <summary>The handle of the project that the library file is open as, or -1.</summary>
        int GetProjectHandle(string stPath);

        IFileReference GetFileReference(string stPath);

        void LoadLibrary(IManagedLibrary library, string stPath, string stProjectId, bool loadLMImmediately);

        Exception TryLoadLibrary(string stPath);

        event LoadLibrariesEventHandler BeforeLoadingAllLibraries;

        event LoadLibrariesEventHandler AfterLoadingAllLibraries;
    }
}
