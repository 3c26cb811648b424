/*
 * Holds the state of one installation run: the selected component ids, target profiles and target
 * directories, a text log, and flags for restart, option protection and caches to rebuild. One
 * constructor starts a new installation from the package's defaults. The other rebuilds the
 * context of an installed package from values the package database returned. SelectComponent,
 * SelectTargetProfile and SetTargetDirectory change the selections, and the first and last check
 * ids against the package. Progress reports all go through AddLog, which both records the line and
 * raises Progress. PackageInstallationInfo carries a package's descriptive data, with File filled
 * in afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// What an installation installs (the selected components, target profiles and directories) and
	/// what it reported; for an installed package, what its installation selected.
	/// </summary>
	internal class PackageInstallationContext : IPackageInstallationContext7
	{
		/// <summary>
		/// A set, so a component selected twice is held once.
		/// </summary>
		private readonly HashSet<int> _selectedComponents = new HashSet<int>();
		private readonly List<string> _selectedTargetProfiles = new List<string>();
		private readonly Dictionary<int, string> _targetDirectories = new Dictionary<int, string>();
		private readonly StringBuilder _log = new StringBuilder();

		/// <summary>A new installation: the components selected by default (and those the user may not leave out) and the proposed directories.</summary>
		internal PackageInstallationContext(IPackage package, InstallationMode mode, bool bHideInUI, string stPackagePath)
		{
			Package = package;
			Mode = mode;
			HideInUI = bHideInUI;
			PackagePath = stPackagePath;
			// Taken when the context is created, not when the installation ends.
			Timestamp = DateTime.Now;
			foreach (IComponent component in package.GetComponentsRecursively())
			{
				// A component the user cannot deselect is selected even if it is not selected by
				// default: Selectable false with SelectedByDefault false still adds it.
				if (component.SelectedByDefault || !component.Selectable)
					_selectedComponents.Add(component.Id);
			}
			// Indexed assignment, so a later definition with the same id replaces the earlier
			// default.
			foreach (ITargetDirectoryDefinition definition in package.GetTargetDirectoryDefinitions())
				_targetDirectories[definition.Id] = definition.DefaultDirectory;
		}

		/// <summary>An installed package as the package database recorded it.</summary>
		internal PackageInstallationContext(IPackage package, bool bHideInUI, int[] componentIds, string[] profiles, IDictionary<int, string> targetDirectories, DateTime timestamp, string stInstallationKey, string stLog)
		{
			// Mode and PackagePath are not set here, so they keep their default values.
			Package = package;
			HideInUI = bHideInUI;
			Timestamp = timestamp;
			InstallationKey = stInstallationKey;
			// The arrays and the dictionary must not be null, since UnionWith, AddRange and the
			// enumeration would throw.
			_selectedComponents.UnionWith(componentIds);
			_selectedTargetProfiles.AddRange(profiles);
			foreach (KeyValuePair<int, string> entry in targetDirectories)
				_targetDirectories[entry.Key] = entry.Value;
			// The stored log text becomes the start of Log, and lines added later follow it.
			_log.Append(stLog);
		}

		public IPackage Package { get; }

		public DateTime Timestamp { get; }

		public InstallationMode Mode { get; }

		public bool HideInUI { get; }

		internal string PackagePath { get; }

		/// <summary>The key of the installation in the package database (an installed package).</summary>
		internal string InstallationKey { get; set; }

		/// <summary>
		/// Sorted ascending whatever the order of selection; selecting 5 and then 2 returns [2, 5].
		/// </summary>
		public int[] GetSelectedComponents() => _selectedComponents.OrderBy(n => n).ToArray();

		/// <summary>A component that the user may not leave out stays selected.</summary>
		public void SelectComponent(int nId, bool bSelect)
		{
			IComponent component = Package.FindComponent(nId);
			// An id unknown to the package throws. Deselecting a component that is not selectable
			// is silently ignored, so it stays selected.
			if (component == null)
				throw new ArgumentException(string.Format(Properties.Resources.UnknownComponent, nId));
			if (bSelect)
				_selectedComponents.Add(nId);
			else if (component.Selectable)
				_selectedComponents.Remove(nId);
		}

		public string[] GetSelectedTargetProfiles() => _selectedTargetProfiles.ToArray();

		public void SelectTargetProfile(string stProfile, bool bSelect)
		{
			// Removing first keeps each profile at most once. Selecting again moves it to the end,
			// and deselecting an absent profile does nothing.
			_selectedTargetProfiles.Remove(stProfile);
			if (bSelect)
				_selectedTargetProfiles.Add(stProfile);
		}

		/// <summary>No item of this package manager installs per target profile.</summary>
		public bool RequiresTargetProfile() => false;

		public string GetTargetDirectory(int nId)
		{
			string stDirectory;
			// Null for an id that has no directory.
			return _targetDirectories.TryGetValue(nId, out stDirectory) ? stDirectory : null;
		}

		public void SetTargetDirectory(int nId, string stDirectory)
		{
			// Only the id is checked against the package's definitions; the directory text is
			// stored unchanged, null included.
			if (Package.FindTargetDirectoryDefinition(nId) == null)
				throw new ArgumentException(string.Format(Properties.Resources.UnknownTargetDirectoryId, nId));
			_targetDirectories[nId] = stDirectory;
		}

		/// <summary>The installer must be new enough, and a 64-bit process takes only packages marked 64-bit compatible.</summary>
		public bool AssertEnvironmentPrerequisites(out int nCount, out Exception exception)
		{
			// nCount is always 2 here.
			nCount = 2;
			exception = null;
			Version installerVersion = Assembly.GetExecutingAssembly().GetName().Version;
			// The version check runs first, so when both checks would fail only its exception is
			// reported. The IPackage3 cast is reached only in a 64-bit process and throws for a
			// package that lacks that interface.
			if (installerVersion < Package.RequiredInstallerVersion)
				exception = new InvalidOperationException(string.Format(Properties.Resources.RequiredInstallerVersion, Package.RequiredInstallerVersion, installerVersion));
			else if (System.Environment.Is64BitProcess && !((IPackage3)Package).Is64BitCompatible)
				exception = new InvalidOperationException(string.Format(Properties.Resources.Not64BitCompatible, Package.Name.LocalizedString));
			return exception == null;
		}

		public string Log => _log.ToString();

		public event EventHandler<PackageProgressEventArgs> Progress;

		internal void AddLog(string stLine)
		{
			// The line is in Log before handlers run, so a handler reading Log sees it.
			_log.AppendLine(stLine);
			Progress?.Invoke(this, new PackageProgressEventArgs(stLine));
		}

		public bool NeedRestart { get; private set; }

		public bool NeedOptionProtection { get; private set; }

		internal void FlagNeedRestart()
		{
			NeedRestart = true;
		}

		internal void FlagNeedOptionProtection()
		{
			NeedOptionProtection = true;
		}

		/// <summary>Nothing that this package manager installs needs rights beyond the user's.</summary>
		public int[] GetSelectedComponentsWhichRequireElevation() => new int[0];

		public string UserLogFileName { get; internal set; }

		public KindOfCaches? CachesToRebuild { get; private set; }

		internal void AddCacheToRebuild(KindOfCaches cache)
		{
			// Null until the first call; each call ORs in another kind, so calls with A and then B
			// leave A | B.
			CachesToRebuild = (CachesToRebuild ?? KindOfCaches.None) | cache;
		}

		/// <summary>
		/// Always returns true after logging the message.
		/// </summary>
		internal bool ReportComponentProgress(string stComponent, int nProgress, int nMaxProgress)
		{
			AddLog(string.Format(Properties.Resources.ProgressComponent, stComponent, nProgress, nMaxProgress));
			return true;
		}

		internal bool ReportItemProgress(string stComponent, string stItem, int nProgress, int nMaxProgress)
		{
			AddLog(string.Format(Properties.Resources.ProgressItem, stComponent, stItem, nProgress, nMaxProgress));
			return true;
		}

		internal bool ReportPostInstallActionProgress(string stComponent, int nInstalledCount, int nRemainingCount, string stItem, int nItemRemainingCount, int nItemMaxCount)
		{
			// Formats the component, the item, the installed count and the total; 3 installed and
			// 2 remaining give 3 and 5.
			AddLog(string.Format(Properties.Resources.ProgressPostInstallAction, stComponent, stItem, nInstalledCount, nInstalledCount + nRemainingCount));
			return true;
		}

		internal void ReportLogItemException(IItem item, Exception exception)
		{
			// Item and exception message are formatted into one logged line.
			AddLog(string.Format(Properties.Resources.ItemFailed, item, exception.Message));
		}
	}

	/// <summary>
	/// Descriptive data of an installed package, fixed at construction except File, which
	/// EffectivePackageDatabase sets after reading the record.
	/// </summary>
	internal class PackageInstallationInfo : IPackageInstallationInfo5
	{
		internal PackageInstallationInfo(Guid id, Version version, ILocalizedString name, ILocalizedString vendor, ILocalizedString copyright, ILocalizedString description, System.Drawing.Icon icon, Version requiredInstallerVersion, DateTime timestamp)
		{
			Id = id;
			Version = version;
			Name = name;
			Vendor = vendor;
			Copyright = copyright;
			Description = description;
			Icon = icon;
			RequiredInstallerVersion = requiredInstallerVersion;
			Timestamp = timestamp;
		}

		public Guid Id { get; }
		public Version Version { get; }
		public ILocalizedString Name { get; }
		public ILocalizedString Vendor { get; }
		public ILocalizedString Copyright { get; }
		public ILocalizedString Description { get; }
		public System.Drawing.Icon Icon { get; }
		public Version RequiredInstallerVersion { get; }
		public DateTime Timestamp { get; }
		public string File { get; internal set; }
	}
}
