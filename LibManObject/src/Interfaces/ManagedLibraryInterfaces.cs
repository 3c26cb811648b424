using System;
using System.Collections.Generic;
using System.IO;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>A library installed in a repository.</summary>
    public interface IManagedLibrary
    {
        /// <summary>"Title, Version (Company)".</summary>
        string DisplayName { get; }

        string Title { get; }

        Version Version { get; }

        string Company { get; }

        /// <summary>The project information of the library file.</summary>
        IProjectInfoObject ProjectInfo { get; }

        /// <summary>The display names of the libraries that the library references.</summary>
        string[] Dependencies { get; }
    }

    public interface IManagedLibrary2 : IManagedLibrary
    {
        /// <summary>The categories that the library belongs to (their ids); null when it names none.</summary>
        Guid[] CategoryIds { get; }
    }

    public interface IManagedLibrary3 : IManagedLibrary2
    {
    }

    public interface IManagedLibrary4 : IManagedLibrary3
    {
    }

    public interface IManagedLibrary5 : IManagedLibrary4
    {
        /// <summary>The licence that the library needs to be opened (a dongle or an OEM licence), or null.</summary>
        object RequiredLicenseInfo { get; }
    }

    public interface IManagedLibrary6 : IManagedLibrary5
    {
        /// <summary>Whether the library file is signed (a certificate or a strong name).</summary>
        bool SupportsVerification { get; }

        bool IsVerified();

        /// <summary>The certificate that the library is signed with (null: none, or a strong-name signature).</summary>
        System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; }

        /// <summary>Whether the signing certificate is not valid now.</summary>
        bool IsCertificateExpired { get; }
    }

    /// <summary>A library that lives in memory only: its project is made from a project source.</summary>
    public interface IVirtualManagedLibrary : IManagedLibrary
    {
        IProject GetProject();
    }

    /// <summary>A folder of installed libraries.</summary>
    public interface IManagedLibraryRepository
    {
        string Name { get; set; }

        string RootFolder { get; set; }

        bool Editable { get; }

        event ManagedLibraryEventHandler Installed;

        event ManagedLibraryEventHandler Uninstalled;
    }

    public interface IManagedLibraryRepository2 : IManagedLibraryRepository
    {
        bool IsInCompoundOperation { get; }

        bool OmitUpdateLibraryBrowserCache { get; set; }
    }

    public interface IManagedLibraryRepository3 : IManagedLibraryRepository2
    {
        string GetFilePath(IManagedLibrary managedLibrary);
    }

    public interface IManagedLibraryRepository4 : IManagedLibraryRepository3
    {
        void MoveLibraryIntoQuarantine(IManagedLibrary library);
    }

    public interface IManagedLibraryRepository5 : IManagedLibraryRepository4
    {
    }

    public interface IManagedLibraryRepository6 : IManagedLibraryRepository5
    {
        /// <summary>A disabled repository stays in the list but is not searched.</summary>
        bool Enabled { get; set; }
    }

    /// <summary>A repository of virtual libraries (not saved to the options).</summary>
    public interface IVirtualManagedLibraryRepository : IManagedLibraryRepository
    {
    }

    /// <summary>All repositories, the disabled ones too, in their order.</summary>
    public interface IRepositoryList : IEnumerable<IManagedLibraryRepository6>
    {
        int Count { get; }

        IManagedLibraryRepository6 this[int nIndex] { get; }
    }

    public class ManagedLibraryEventArgs : EventArgs
    {
        public ManagedLibraryEventArgs(IManagedLibrary library)
        {
            Library = library;
        }

        public IManagedLibrary Library { get; }
    }

    /// <summary>An entry of a library profile: which library version a placeholder of a profile resolves to.</summary>
    public interface ILibraryProfileEntry
    {
        string PlaceholderName { get; }
    }

    /// <summary>A section of a library's documentation (from its manifest).</summary>
    public interface ILibDocExtension
    {
        string Name { get; }

        string Description { get; }
    }

    public enum DocumentationCreationStatus
    {
        Successful,
        Error,
        Canceled
    }

    /// <summary>Asked whether an installed library may be overwritten: the display names of the installed one (0) and the new one (1).</summary>
    public delegate bool QueryOverwriteDelegate(string[] displayNames);

    /// <summary>The result of a repository's consistency check.</summary>
    public enum EConsistencyResult
    {
        Consistent,
        /// <summary>The repository's cache does not match its files: the cache is dropped silently.</summary>
        CacheOutdated,
        Inconsistent
    }
}
