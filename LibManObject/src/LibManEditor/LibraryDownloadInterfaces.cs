using System;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>The kind of library file that a download gives.</summary>
	public enum LibraryType
	{
		LibraryUnit
	}

	/// <summary>Where a missing library can be downloaded from, and what kind of file it is.</summary>
	public interface ILibraryDownloadInfo
	{
		Uri DownloadUrl { get; }

		LibraryType LibraryType { get; }
	}

	/// <summary>Finds the addresses from which a library (title, version, vendor) can be downloaded.</summary>
	public interface ILibraryDownloadUrlProvider
	{
		ILibraryDownloadInfo[] GetDownloadUrls(string stTitle, string stVersion, string stVendor);
	}

	/// <summary>The state of the download of a missing library.</summary>
	public enum ELibraryDownloadState
	{
		None,
		Pending,
		Downloading,
		DownloadFinished,
		DownloadError,
		Installing,
		InstallationFinished,
		InstallationError,
		Canceled
	}

	/// <summary>A missing library to download: its identity, where it can be had and how far its download is.</summary>
	public interface ILibraryDownloadItem
	{
		string Title { get; set; }

		string Version { get; set; }

		string Company { get; set; }

		ILibraryDownloadInfo[] DownloadInfo { get; }

		ELibraryDownloadState DownloadState { get; set; }

		event EventHandler DownloadStateChanged;

		IManagedLibrary Library { get; set; }

		IManagedLibraryRepository Repository { get; set; }
	}
}
