/*
 * Declares the versioned library loader interfaces, each extending the previous one with new
 * operations or with overloads that take extra flags, so a caller can test for the version it
 * needs. Applications are named throughout by a project handle plus an application object GUID,
 * libraries by display name, and placeholders by name, default resolution and resolver GUID. A
 * standalone display-name parser interface and the arguments of the library-set change event sit
 * alongside.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;

namespace PELTELOR.ElreVia.LibManObject
{
    // The versions of the library loader, split as their callers cast to them (008, 074, 085, 135);
    // LibraryLoader implements all.

    public interface ILibraryLoader2 : ILibraryLoader
    {
        /// <summary>
        /// Loads a library file through the converter factory of that GUID and returns any failure
        /// as a value, which ConvertedLibManItem.TryLoad passes on to its callers.
        /// </summary>
        Exception TryLoadLibrary(string stPath, Guid converterFactoryGuid);

        /// <summary>
        /// Loads or unloads a library by display name as a system library of the application given
        /// by handle and GUID.
        /// </summary>
        void LoadSystemLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid);

        void UnloadSystemLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid);
    }

    public interface ILibraryLoader3 : ILibraryLoader2
    {
        /// <summary>Splits "Title, Version (Company)".</summary>
        bool ParseDisplayName(string stDisplayName, out string stTitle, out string stVersion, out string stCompany);

        /// <summary>The display names of the libraries that the application's library manager references (title and company filter where given).</summary>
        string[] GetReferencedLibraries(int nProjectHandle, Guid applicationObjectGuid, string stTitle, string stCompany);
    }

    public interface ILibraryLoader4 : ILibraryLoader3
    {
        string LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution, int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid, bool bSystemLibrary);

        /// <summary>Loads the library of the display name into the application's library manager.</summary>
        void LoadLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid, bool bSystemLibrary);
    }

    public interface ILibraryLoader5 : ILibraryLoader4
    {
        bool ReplaceLibrary(int nProjectHandle, Guid applicationObjectGuid, string stDisplayNameExisting, string stDisplayNameNew, bool bPromptUser);
    }

    public interface ILibraryLoader7 : ILibraryLoader6
    {
        void ResolveAllLibraries(int nProjectHandle, Guid applicationObjectGuid);
    }

    public interface ILibraryLoader8 : ILibraryLoader7
    {
        /// <summary>
        /// Overload of the ILibraryLoader3 query with two more flags, bRecursive and bDoResolution.
        /// </summary>
        string[] GetReferencedLibraries(int nProjectHandle, Guid applicationObjectGuid, string stTitle, string stCompany, bool bRecursive, bool bDoResolution);
    }

    public interface ILibraryLoader9 : ILibraryLoader8
    {
        /// <summary>
        /// Overloads of the earlier loads with one more flag, named like the LinkAllContent
        /// attribute.
        /// </summary>
        void LoadSystemLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid, bool bLinkAll);

        void LoadLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid, bool bSystemLibrary, bool bLinkAllContent);
    }

    public interface ILibraryLoader10 : ILibraryLoader9
    {
        /// <summary>
        /// Overload of the ILibraryLoader4 placeholder load with a link-all flag added.
        /// </summary>
        string LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution, int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid, bool bSystemLibrary, bool bLinkAll);
    }

    public interface ILibraryLoader11 : ILibraryLoader10
    {
        /// <summary>
        /// The string returned is the id that UnloadTemporaryLibrary takes back, and fr receives
        /// the file reference.
        /// </summary>
        string LoadTemporaryLibrary(IManagedLibrary library, string stPath, out IFileReference fr);

        void UnloadTemporaryLibrary(string stTemporaryLibraryId);
    }

    public interface ILibraryLoader12 : ILibraryLoader11
    {
        /// <summary>
        /// ManagedLibraryManager offers a factory with the same name and signature.
        /// </summary>
        ILibraryResolutionContext CreateResolutionContext();

        /// <summary>
        /// Takes a context, a library path and the root library manager's project handle and object
        /// GUID, the same pair PlaceholderLibManItem passes to its resolution.
        /// </summary>
        ILibManItem[] GetDependencies(ILibraryResolutionContext ctx, string stPath, int nRootLibManProjectHandle, Guid rootLibManObjectGuid);
    }

    public interface ILibraryLoader13 : ILibraryLoader12
    {
        /// <summary>The library that a placeholder resolves to in an application, or null.</summary>
        string ResolvePlaceholderLibrary(int projectHandle, Guid appObjectGuid, string placeholderName, string defaultResolution, bool considerRedirection, Guid resolverGuid, out string resolutionInfo, out bool hasBeenRedirected);

        bool IsDevicePlaceholder(int projectHandle, Guid appObjectGuid, string placeholderName, Guid resolverGuid);

        Guid DefaultPlaceholderResolverTypeGuid { get; }
    }

    public interface ILibraryLoader14 : ILibraryLoader13
    {
        bool ProposeUnboundPlaceholderResolution(int projectHandle, Guid appObjectGuid, string placeholderName, string proposedResolution);

        /// <summary>
        /// Raised with the LibrarySetChangedEventArgs declared below.
        /// </summary>
        event EventHandler<LibrarySetChangedEventArgs> LibrarySetChanged;
    }

    public interface ILibraryLoader15 : ILibraryLoader14
    {
        /// <summary>Resolves the placeholders below a library reference that resolve to nothing yet (the filter names the placeholders to resolve, null for all).</summary>
        void ResolveUnboundPlaceholdersRecursively(int projectHandle, Guid objectGuid, ILibManItem lmi, IList<string> filter);
    }

    public interface ILibraryLoader16 : ILibraryLoader15
    {
        /// <summary>
        /// Same as the ILibraryLoader13 overload with one more out value at the end.
        /// </summary>
        string ResolvePlaceholderLibrary(int projectHandle, Guid appObjectGuid, string placeholderName, string defaultResolution, bool considerRedirection, Guid resolverGuid, out string resolutionInfo, out bool hasBeenRedirected, out string resultWithPreservedAsterisk);
    }

    /// <summary>Splits a library's display name "Title, Version (Company)".</summary>
    public interface IDisplayNameParser
    {
        /// <summary>
        /// Same signature as ILibraryLoader3.ParseDisplayName, so one method can implement both.
        /// </summary>
        bool ParseDisplayName(string stDisplayName, out string stTitle, out string stVersion, out string stCompany);
    }

    /// <summary>The libraries that an application references changed.</summary>
    public class LibrarySetChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The arrays are stored as given, not copied.
        /// </summary>
        public LibrarySetChangedEventArgs(int nProjectHandle, Guid appObjectGuid, string[] addedLibraries, string[] removedLibraries, string[] currentlyUsedLibraries)
        {
            ProjectHandle = nProjectHandle;
            AppObjectGuid = appObjectGuid;
            AddedLibraries = addedLibraries;
            RemovedLibraries = removedLibraries;
            CurrentlyUsedLibraries = currentlyUsedLibraries;
        }

        public int ProjectHandle { get; }

        public Guid AppObjectGuid { get; }

        public string[] AddedLibraries { get; }

        public string[] RemovedLibraries { get; }

        public string[] CurrentlyUsedLibraries { get; }
    }
}
