using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>What the package manager takes from the platform.</summary>
	internal static class APEnvironment
	{
		private static readonly Guid GUID_MANAGEDLIBRARYMANAGER = new Guid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}");
		private static IManagedLibraryManager2 s_managedLibraryMgr;

		internal static IEngine3 Engine => (IEngine3)SystemInstances.Engine;

		internal static IMessageService MessageService => SystemInstances.Engine.MessageService;

		internal static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

		internal static string ProfileName => ComponentManager.Singleton.ActiveProfileName;

		internal static IDeviceRepository7 DeviceRepository => (IDeviceRepository7)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

		internal static IManagedLibraryManager2 ManagedLibraryMgr => s_managedLibraryMgr ?? (s_managedLibraryMgr = (IManagedLibraryManager2)ComponentManager.Singleton.CreateInstance(GUID_MANAGEDLIBRARYMANAGER));
	}

	internal static class Common
	{
		/// <summary>Set while a package is installed or uninstalled in this process.</summary>
		internal static bool DuringPackageInstallation { get; set; }

		/// <summary>The repository that library items install into: the first of the library manager.</summary>
		internal static IManagedLibraryRepository LibraryRepository => APEnvironment.ManagedLibraryMgr.GetAllRepositories().First();

		/// <summary>Runs the action and ignores what it throws.</summary>
		internal static void ExecuteHaveMercy(Action action)
		{
			try
			{
				action();
			}
			catch
			{
			}
		}

		internal static string ExpandEnvironmentVariables(string st) => System.Environment.ExpandEnvironmentVariables(st);

		internal static string GetCurrentExecutingDirectory(Assembly assembly) => Path.GetDirectoryName(assembly.Location);

		/// <summary>A path of this machine (a file URL or no URL at all), not an address of a server.</summary>
		internal static bool IsLocalPath(string stUrl)
		{
			Uri uri;
			return !Uri.TryCreate(stUrl, UriKind.Absolute, out uri) || uri.IsFile;
		}
	}

	internal static class DirectoryOperation
	{
		/// <summary>Deletes the file where it exists.</summary>
		internal static void DeleteFileSync(string stFile)
		{
			if (File.Exists(stFile))
				File.Delete(stFile);
		}

		internal static void DeleteDirectorySync(string stDirectory, bool bRecursive)
		{
			if (Directory.Exists(stDirectory))
				Directory.Delete(stDirectory, bRecursive);
		}
	}

	/// <summary>Escapes the separator ';' and line breaks of a text in a line of the progress file.</summary>
	internal static class EscapeHelper
	{
		internal static string Escape(string st) => st.Replace("\\", "\\\\").Replace(";", "\\s").Replace("\n", "\\n").Replace("\r", "\\r");

		internal static string Unescape(string st)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < st.Length; i++)
			{
				if (st[i] == '\\' && i + 1 < st.Length)
				{
					char c = st[++i];
					sb.Append(c == 's' ? ';' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else
					sb.Append(st[i]);
			}
			return sb.ToString();
		}
	}

	/// <summary>Writes what an installation reports into the user's log file while it lives.</summary>
	internal class UserLogger : IDisposable
	{
		private readonly PackageInstallationContext _context;
		private readonly string _stLogFile;

		internal UserLogger(IPackageInstallationContext context, string stLogFile)
		{
			_context = (PackageInstallationContext)context;
			_stLogFile = stLogFile;
			_context.Progress += OnProgress;
		}

		private void OnProgress(object sender, PackageProgressEventArgs e)
		{
			File.AppendAllText(_stLogFile, e.Text + System.Environment.NewLine);
		}

		internal string GetLogFile() => _stLogFile;

		public void Dispose()
		{
			_context.Progress -= OnProgress;
		}
	}

	/// <summary>The package that the package designer builds, from scratch.</summary>
	internal class PackageDesignContext : IPackageDesignContext
	{
		private readonly Package _package = new Package();

		public IPackage4 Package => _package;
	}
}
