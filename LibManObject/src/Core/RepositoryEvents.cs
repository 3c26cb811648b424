using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A library file was installed into or uninstalled from a repository folder.</summary>
	public class ReliableRepositoryEventArgs : EventArgs
	{
		public ReliableRepositoryEventArgs(string stPath, string stDisplayName)
		{
			Path = stPath;
			DisplayName = stDisplayName;
		}

		/// <summary>The library file.</summary>
		public string Path { get; }

		public string DisplayName { get; }
	}

	/// <summary>
	/// The installs and uninstalls of library files. A repository raises them after it has
	/// changed its folder; the managed library manager and the library loader listen.
	/// </summary>
	internal class ReliableRepositoryEvents
	{
		public event EventHandler<ReliableRepositoryEventArgs> Installed;

		public event EventHandler<ReliableRepositoryEventArgs> Uninstalled;

		public void RaiseInstalled(string stPath, string stDisplayName)
		{
			Installed?.Invoke(this, new ReliableRepositoryEventArgs(stPath, stDisplayName));
		}

		public void RaiseUninstalled(string stPath, string stDisplayName)
		{
			Uninstalled?.Invoke(this, new ReliableRepositoryEventArgs(stPath, stDisplayName));
		}
	}

	/// <summary>A dongle that a loaded protected library needs came or went.</summary>
	public class DongleWatcherEventArgs : EventArgs
	{
		public DongleWatcherEventArgs(uint firmCode, IEnumerable<uint> alternativeFirmCodes, uint productCode)
		{
			FirmCode = firmCode;
			AlternativeFirmCodes = alternativeFirmCodes;
			ProductCode = productCode;
		}

		public uint FirmCode { get; }

		public IEnumerable<uint> AlternativeFirmCodes { get; }

		public uint ProductCode { get; }
	}

	/// <summary>
	/// Keeps the firm and product codes of the dongles that the loaded protected libraries need.
	/// The dongle runtime tells of no dongle coming or going, so Changed is raised only through
	/// <see cref="RaiseChanged"/>.
	/// </summary>
	internal class DongleWatcher
	{
		private readonly List<DongleWatcherEventArgs> _watched = new List<DongleWatcherEventArgs>();

		public event EventHandler<DongleWatcherEventArgs> Changed;

		public void StartWatching(uint firmCode, uint productCode, IEnumerable<uint> alternativeFirmCodes)
		{
			if (!_watched.Exists(w => w.FirmCode == firmCode && w.ProductCode == productCode))
				_watched.Add(new DongleWatcherEventArgs(firmCode, alternativeFirmCodes ?? new uint[0], productCode));
		}

		public void StopWatchingAll()
		{
			_watched.Clear();
		}

		/// <summary>Tells the listeners that the dongles of all watched codes may have changed.</summary>
		public void RaiseChanged()
		{
			foreach (DongleWatcherEventArgs e in _watched.ToArray())
				Changed?.Invoke(this, e);
		}
	}
}
