/*
 * Finds newer versions of installed packages by downloading packages.xml from the configured
 * update server and comparing each offered version with the highest installed version of the same
 * package id. SearchForNewPackageUpdates does the work synchronously. The Begin/End pair runs it
 * as an asynchronous delegate call. StartTimer runs it at once and then every 24 hours, posting
 * each result to the batch message category. The single lazily created instance owns the one timer
 * that StartTimer and StopTimer act on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// Asks the update server which package versions it offers: the server's file packages.xml,
	/// &lt;Packages&gt;&lt;Package&gt;&lt;Id&gt;{guid}&lt;/Id&gt;&lt;Version&gt;1.1.0.0&lt;/Version&gt;&lt;Url&gt;..&lt;/Url&gt;&lt;/Package&gt;..&lt;/Packages&gt;.
	/// The server is the option "UpdateServer" (machine root, key
	/// {8C1A62E4-3B7D-4F0A-9E25-6D4B1C7F8A30}); without it no search is made. An update is a newer
	/// version of an installed package, by the package's id.
	/// </summary>
	internal class UpdateManager
	{
		private const string SUB_KEY = "{8C1A62E4-3B7D-4F0A-9E25-6D4B1C7F8A30}";
		private const string UPDATE_SERVER = "UpdateServer";
		private static readonly TimeSpan INTERVAL = TimeSpan.FromHours(24);
		private static UpdateManager s_instance;
		private Timer _timer;

		internal static UpdateManager Instance() => s_instance ?? (s_instance = new UpdateManager());

		internal static string UpdateServer
		{
			get
			{
				// The setting is read fresh on every call, so a changed option applies to the next
				// search; a value that exists but is not a string counts as absent.
				IOptionKey key = APEnvironment.OptionStorage.GetRootKey(OptionRoot.Machine).CreateSubKey(SUB_KEY);
				return key.HasValue(UPDATE_SERVER, typeof(string)) ? (string)key[UPDATE_SERVER] : null;
			}
		}

		/// <summary>Searches now and then every 24 hours; each update found is told in the messages.</summary>
		internal void StartTimer()
		{
			// Disposing any earlier timer first keeps repeated StartTimer calls from leaving two
			// timers running.
			StopTimer();
			// A due time of zero runs the first search immediately, on a thread-pool thread rather
			// than the caller's.
			_timer = new Timer(_ => ReportUpdates(), null, TimeSpan.Zero, INTERVAL);
		}

		internal void StopTimer()
		{
			_timer?.Dispose();
			_timer = null;
		}

		/// <summary>The updates by the id of their package ("B" format); none without an update server.</summary>
		internal IDictionary<string, IUpdateInfo> SearchForNewPackageUpdates()
		{
			Dictionary<string, IUpdateInfo> updates = new Dictionary<string, IUpdateInfo>();
			string stServer = UpdateServer;
			if (string.IsNullOrEmpty(stServer))
				return updates;
			XmlDocument document = new XmlDocument();
			// A base address without a trailing slash loses its last path segment when
			// packages.xml is resolved against it; download and XML errors propagate to the
			// caller.
			using (WebClient client = new WebClient())
				document.LoadXml(client.DownloadString(new Uri(new Uri(stServer), "packages.xml")));

			Dictionary<Guid, Version> installed = new Dictionary<Guid, Version>();
			foreach (IPackageInstallationInfo info in ((IPackageEngine)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IPackageEngine).FullName)).GetInstalledPackages())
			{
				Version version;
				// Several installations of one package collapse to the highest version: with 1.0
				// and 1.2 installed, 1.2 is kept, so an offer of 1.1 is no update while 1.3 is one
				// from 1.2.
				if (!installed.TryGetValue(info.Id, out version) || version < info.Version)
					installed[info.Id] = info.Version;
			}
			// Every child element of the root is taken as a package entry; a missing or malformed
			// Id or Version throws and ends the whole search, and offers for packages that are not
			// installed are ignored.
			foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				Guid id = XmlHelper.GetRequiredGuidElement(element, "Id");
				Version offered = XmlHelper.GetRequiredVersionElement(element, "Version");
				Version version;
				if (installed.TryGetValue(id, out version) && version < offered)
					updates[id.ToString("B")] = new UpdateInfo(id, version, offered, XmlHelper.GetOptionalStringElement(element, "Url"));
			}
			return updates;
		}

		internal IAsyncResult BeginSearchForNewPackageUpdates()
		{
			Func<IDictionary<string, IUpdateInfo>> search = SearchForNewPackageUpdates;
			// The delegate itself is passed as the async state so EndSearchForNewPackageUpdates
			// can recover it and call EndInvoke, which also rethrows any exception from the
			// search.
			return search.BeginInvoke(null, search);
		}

		internal IDictionary<string, IUpdateInfo> EndSearchForNewPackageUpdates(IAsyncResult result)
		{
			return ((Func<IDictionary<string, IUpdateInfo>>)result.AsyncState).EndInvoke(result);
		}

		private void ReportUpdates()
		{
			// Every exception becomes a warning message because an exception escaping a timer
			// callback would end the process; without message storage both kinds of report are
			// dropped.
			try
			{
				foreach (IUpdateInfo update in SearchForNewPackageUpdates().Values)
					SystemInstances.MessageStorage?.AddMessage(BatchMessageCategory.Instance, new Message(string.Format(Properties.Resources.UpdateAvailable, update.Id.ToString("B"), update.InstalledVersion, update.NewVersion, update.Url), Severity.Information));
			}
			catch (Exception e)
			{
				SystemInstances.MessageStorage?.AddMessage(BatchMessageCategory.Instance, new Message(string.Format(Properties.Resources.UpdateSearchFailed, e.Message), Severity.Warning));
			}
		}

		private class UpdateInfo : IUpdateInfo
		{
			internal UpdateInfo(Guid id, Version installedVersion, Version newVersion, string stUrl)
			{
				Id = id;
				InstalledVersion = installedVersion;
				NewVersion = newVersion;
				Url = stUrl;
			}

			public Guid Id { get; }
			public Version InstalledVersion { get; }
			public Version NewVersion { get; }
			public string Url { get; }
		}
	}
}
