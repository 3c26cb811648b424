using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>A text of a package in its neutral form and in the cultures that the package defines.</summary>
	public interface ILocalizedString
	{
		string NeutralString { get; }

		/// <summary>The cultures with a text of their own (null or empty: only the neutral text).</summary>
		CultureInfo[] DefinedCultures { get; }

		/// <summary>The text of the culture, or of its parent culture, else the neutral text.</summary>
		string GetLocalizedString(CultureInfo culture);

		/// <summary>The text of the current UI culture.</summary>
		string LocalizedString { get; }
	}

	/// <summary>A file of a package, as it lies in the extracted package.</summary>
	public interface IPackageFile
	{
		/// <summary>The path within the package ("docs\readme.html").</summary>
		string RelativePath { get; }

		/// <summary>The full path of the file in the folder that the package was extracted into.</summary>
		string ExtractedLocalPath { get; }
	}

	/// <summary>A file of a package that may differ per culture.</summary>
	public interface ILocalizedPath
	{
		IPackageFile NeutralPath { get; }

		/// <summary>The file of the current UI culture, else the neutral one.</summary>
		IPackageFile LocalizedPath { get; }
	}

	/// <summary>A folder that the user chooses at installation, which items of the package install into.</summary>
	public interface ITargetDirectoryDefinition
	{
		int Id { get; }

		ILocalizedString Name { get; }

		/// <summary>The folder proposed to the user, with environment variables expanded.</summary>
		string DefaultDirectory { get; }
	}

	/// <summary>The shop article that a package was bought as (origin.xml).</summary>
	public interface IStoreInfo
	{
		string SKUNumber { get; }
	}

	/// <summary>Something that a component installs: a file, a device description, a library.</summary>
	public interface IItem
	{
		/// <summary>The kind of item ("File", "DeviceDescription", "Library").</summary>
		string GetKindText();

		/// <summary>What the item installs (the path of its file in the package).</summary>
		string GetDataText();
	}

	/// <summary>An item that installs into one of the package's target directories.</summary>
	public interface IItemRequiresTargetDirectory : IItem
	{
		int TargetDirectoryId { get; }
	}

	/// <summary>A selectable part of a package: its items and its sub-components.</summary>
	public interface IComponent
	{
		int Id { get; }

		ILocalizedString Name { get; }

		ILocalizedString Description { get; }

		/// <summary>Whether the user may leave the component out.</summary>
		bool Selectable { get; }

		bool SelectedByDefault { get; }

		IItem[] Items { get; }

		IComponent[] ChildComponents { get; }

		/// <summary>The components that must be installed with this one.</summary>
		IComponent[] RequiredComponents { get; }
	}

	public interface IPackage
	{
		Guid Id { get; }

		Version Version { get; }

		ILocalizedString Name { get; }

		ILocalizedString Vendor { get; }

		ILocalizedString Copyright { get; }

		ILocalizedString Description { get; }

		Icon Icon { get; }

		ILocalizedPath Html { get; }

		ILocalizedPath LicenseAgreement { get; }

		ILocalizedPath ReadMe { get; }

		Version RequiredInstallerVersion { get; }

		IComponent[] Components { get; }

		IComponent[] GetComponentsRecursively();

		IComponent FindComponent(int nId);

		ITargetDirectoryDefinition[] GetTargetDirectoryDefinitions();

		ITargetDirectoryDefinition FindTargetDirectoryDefinition(int nId);

		/// <summary>Throws where a component requires one that the package does not hold.</summary>
		void AssertValidComponentReferences();
	}

	public interface IPackage2 : IPackage
	{
		string Build { get; }
	}

	public interface IPackage3 : IPackage2
	{
		bool Is64BitCompatible { get; }
	}

	/// <summary>A package with the packages (*.package) that it carries.</summary>
	public interface IPackage4 : IPackage3
	{
		IEnumerable<IPackage> AdditionalPackages { get; }

		IEnumerable<IPackage> AdditionalPackagesRecursively { get; }

		/// <summary>Takes the components and target directories of the additional packages into this one.</summary>
		void MergeAdditionalPackages(bool bRecursively);
	}

	public interface IPackage5 : IPackage4
	{
		/// <summary>Where the package was downloaded from (origin.xml), else empty.</summary>
		string OriginURL { get; }
	}

	public interface IPackage6 : IPackage5
	{
		IStoreInfo StoreInfo { get; }
	}

	public interface IPackage7 : IPackage6
	{
		/// <summary>The folder that the package's files lie in.</summary>
		string BaseDirectory { get; }
	}

	/// <summary>Marks the objects that the package designer edits.</summary>
	public interface IPackageDesignEntity
	{
	}

	/// <summary>An object of the package designer that holds others.</summary>
	public interface IContainerObject
	{
		bool AcceptsChild(object child);

		void AddObject(object obj);

		void RemoveObject(object obj);
	}

	/// <summary>The package that the package designer builds.</summary>
	public interface IPackageDesignContext
	{
		IPackage4 Package { get; }
	}

	/// <summary>How a package is installed.</summary>
	public enum InstallationMode
	{
		/// <summary>By the user, through the package manager.</summary>
		Standard,
		/// <summary>By a part of the program.</summary>
		Internal
	}

	/// <summary>The caches that are saved after an installation.</summary>
	[Flags]
	public enum KindOfCaches
	{
		None = 0,
		DeviceCache = 1,
		LibraryCache = 2
	}

	/// <summary>An installed package as the package database keeps it.</summary>
	public interface IPackageInstallationInfo
	{
		Guid Id { get; }

		Version Version { get; }

		ILocalizedString Name { get; }

		ILocalizedString Vendor { get; }

		ILocalizedString Copyright { get; }

		ILocalizedString Description { get; }

		Icon Icon { get; }

		Version RequiredInstallerVersion { get; }

		/// <summary>When the package was installed.</summary>
		DateTime Timestamp { get; }
	}

	public interface IPackageInstallationInfo5 : IPackageInstallationInfo
	{
		/// <summary>The stored package file of the installation.</summary>
		string File { get; }
	}

	/// <summary>An installation or uninstallation of a package: what the user selected and what it reports.</summary>
	public interface IPackageInstallationContext
	{
		IPackage Package { get; }

		/// <summary>When the package was installed (for an installed package) or the context was made.</summary>
		DateTime Timestamp { get; }

		int[] GetSelectedComponents();

		void SelectComponent(int nId, bool bSelect);

		string[] GetSelectedTargetProfiles();

		void SelectTargetProfile(string stProfile, bool bSelect);

		/// <summary>Whether the package holds items that install for target profiles.</summary>
		bool RequiresTargetProfile();

		/// <summary>The folder chosen for the target directory, or null.</summary>
		string GetTargetDirectory(int nId);

		void SetTargetDirectory(int nId, string stDirectory);

		/// <summary>Checks that this machine can take the package (its installer version, its platform).</summary>
		bool AssertEnvironmentPrerequisites(out int nCount, out Exception exception);

		/// <summary>What the installation did, item by item.</summary>
		string Log { get; }

		/// <summary>Raised for each line of the log.</summary>
		event EventHandler<PackageProgressEventArgs> Progress;
	}

	public interface IPackageInstallationContext2 : IPackageInstallationContext
	{
		bool NeedRestart { get; }
	}

	public interface IPackageInstallationContext3 : IPackageInstallationContext2
	{
	}

	public interface IPackageInstallationContext4 : IPackageInstallationContext3
	{
		bool HideInUI { get; }

		InstallationMode Mode { get; }

		bool NeedOptionProtection { get; }

		/// <summary>The selected components whose items write where the user may not.</summary>
		int[] GetSelectedComponentsWhichRequireElevation();
	}

	public interface IPackageInstallationContext5 : IPackageInstallationContext4
	{
		/// <summary>The log of the installation for the user, or empty where nothing was written to it.</summary>
		string UserLogFileName { get; }
	}

	public interface IPackageInstallationContext6 : IPackageInstallationContext5
	{
	}

	public interface IPackageInstallationContext7 : IPackageInstallationContext6
	{
		/// <summary>The caches to save after the installation, or null.</summary>
		KindOfCaches? CachesToRebuild { get; }
	}

	/// <summary>A line of the progress of an installation.</summary>
	public class PackageProgressEventArgs : EventArgs
	{
		public PackageProgressEventArgs(string stText)
		{
			Text = stText;
		}

		public string Text { get; }
	}

	public enum ImportStatus
	{
		Default,
		Warning,
		Error,
		EnvironmentPrerequisitesFailed
	}

	/// <summary>A package of another installation that can be imported into this one.</summary>
	public interface IPackageImportContext
	{
		IPackageInstallationInfo5 InstallationInfo { get; }

		string Reason { get; }

		ImportStatus Status { get; }
	}

	/// <summary>A newer version of an installed package that the update server offers.</summary>
	public interface IUpdateInfo
	{
		Guid Id { get; }

		Version InstalledVersion { get; }

		Version NewVersion { get; }

		/// <summary>Where the new version can be downloaded.</summary>
		string Url { get; }
	}

	/// <summary>The package manager: loads, installs and uninstalls packages (system instance).</summary>
	public interface IPackageEngine
	{
		IPackage LoadCompressedPackage(System.IO.Stream stream);

		IPackage LoadExtractedPackage(System.IO.Stream stream, string stBaseDir);

		IPackageInstallationContext CreateContext(IPackage package);

		IPackageInstallationInfo[] GetInstalledPackages();

		IPackageInstallationContext GetInstalledPackage(Guid id, Version version);

		bool Install(IPackageInstallationContext context);

		bool SimulateInstall(IPackageInstallationContext context);

		void Uninstall(IPackageInstallationContext context);
	}

	public interface IPackageEngine2 : IPackageEngine
	{
		bool AddProfile(IPackageInstallationContext context, string profile);

		bool AddProfile(IPackageInstallationContext context, string profile, string blackListFile);

		IEnumerable<int> GetSelectedComponentsFromSource(string stRootPathSource, IPackageInstallationContext context);

		IDictionary<int, string> GetTargetDirectoryDefinitionsFromSource(string stRootPathSource, IPackageInstallationContext context);
	}

	public interface IPackageEngine3 : IPackageEngine2
	{
		IPackageInstallationContext CreateContext(IPackage package, InstallationMode mode, bool bHideInUI);

		string CreatePackageWizardWorkingDir(Guid packageId);

		bool PackageIsInBlacklist(Guid guid, Version version, string stBlackListFile);
	}

	public interface IPackageEngine4 : IPackageEngine3
	{
		IPackageDesignContext CreatePackageDesignContext();

		void CreatePackageManifest(IPackage4 package);

		bool CreatePackageArchive(string packageDirectory, string targetFile);
	}

	public interface IPackageEngine5 : IPackageEngine4
	{
		bool DoesPackageDBRequireElevation();

		void AutomaticUpdateSearch(bool enabled);

		IDictionary<string, IUpdateInfo> SearchForNewPackageUpdates();

		IAsyncResult BeginSearchForNewPackageUpdates();

		IDictionary<string, IUpdateInfo> EndSearchForNewPackageUpdates(IAsyncResult result);
	}

	public interface IPackageEngine6 : IPackageEngine5
	{
		bool SupportsUAC();

		bool UACAwareInstall(IPackageInstallationContext context, string packageFile);

		void UACAwareUninstall(IPackageInstallationContext context);

		bool PackageIsInBlacklist(Guid guid, Version version, out bool bPreventInstallation);

		bool ExecutePostInstallActions(IPackageInstallationContext context);
	}

	public interface IPackageEngine7 : IPackageEngine6
	{
		string LogFileName { get; }

		string UserLogFileName { get; }

		IPackageInstallationContext CreateContext(IPackage package, string packagePath);

		IPackageInstallationContext CreateContext(IPackage package, InstallationMode mode, bool bHideInUI, string packagePath);
	}

	public interface IPackageEngine8 : IPackageEngine7
	{
		IEnumerable<IPackageImportContext> GetPackagesForImport(string stRootPathSource);
	}

	public interface IPackageEngine9 : IPackageEngine8
	{
		IPackageInstallationInfo GetLastInstalledStorePackage();

		IPackageInstallationInfo GetPackageInstallationInfo(Guid id, Version version);
	}
}
