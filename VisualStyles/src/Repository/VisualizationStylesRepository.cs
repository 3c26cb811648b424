/*
 * Keeps the ordered list of style sources and reads, installs, lists, finds and deletes style
 * files in them. Each style has one path per source, derived from company, name and version, so a
 * lookup computes that path and loads the file there, while listing reads every style file. Every
 * change first raises a "-ing" event whose listeners may cancel by setting a CancelException; it
 * is thrown before anything changes. After the change come the matching "-ed" event and
 * InstallationChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// The visual-style repository: an ordered list of folders of style files. It starts with the
	/// internal source "System", the folder that the application setting "VisualStylesFolder"
	/// names (else "VisualStyles" beside the program). A style is found in the first source
	/// that holds it.
	/// </summary>
	[TypeGuid("{5A7E2D4B-93C1-4F0A-8B6D-2E1C4F9A7B30}")]
	[SystemInterface("PELTELOR.ElreVia.VisualStyles.IVisualizationStylesRepository")]
	public class VisualizationStylesRepository : IVisualizationStylesRepository, IRepositorySourceCollection
	{
		private readonly List<IRepositorySource> _sources = new List<IRepositorySource>();

		public VisualizationStylesRepository()
		{
			string stFolder = ConfigurationManager.AppSettings["VisualStylesFolder"];
			if (string.IsNullOrEmpty(stFolder))
				stFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VisualStyles");
			_sources.Add(new RepositorySource("System", stFolder, true));
		}

		public event EventHandler<RepositorySourceAddingEventArgs> RepositorySourceAdding;
		public event EventHandler<RepositorySourceEventArgs> RepositorySourceAdded;
		public event EventHandler<RepositorySourceRemovingEventArgs> RepositorySourceRemoving;
		public event EventHandler<RepositorySourceEventArgs> RepositorySourceRemoved;
		public event EventHandler<RepositorySourceMovingEventArgs> RepositorySourceMoving;
		public event EventHandler<RepositorySourceMovedEventArgs> RepositorySourceMoved;
		public event EventHandler<RepositorySourceStyleInstallationChangingEventArgs> StyleInstalling;
		public event EventHandler<RepositorySourceStyleEventArgs> StyleInstalled;
		public event EventHandler<RepositorySourceStyleInstallationChangingEventArgs> StyleUninstalling;
		public event EventHandler<RepositorySourceStyleEventArgs> StyleUninstalled;
		public event EventHandler InstallationChanged;

		#region Sources

		public IRepositorySourceCollection Sources => this;

		public int Count => _sources.Count;

		public IRepositorySource this[int nIndex] => _sources[nIndex];

		public IEnumerator<IRepositorySource> GetEnumerator() => _sources.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => _sources.GetEnumerator();

		/// <summary>
		/// Throws the exception the listener chose, so the caller stops before any change.
		/// </summary>
		private static void ThrowIfCancelled(CancelEventArgs e)
		{
			if (e.CancelException != null)
				throw e.CancelException;
		}

		public IRepositorySource AddRepositorySource(string stName, string stRootFolder, bool bInternal)
		{
			if (string.IsNullOrEmpty(stName) || string.IsNullOrEmpty(stRootFolder))
				throw new ArgumentException("A repository source needs a name and a root folder.");
			// Names must be unique ignoring case, so "Lib" and "lib" cannot both be added.
			if (_sources.Any(s => string.Equals(s.Name, stName, StringComparison.OrdinalIgnoreCase)))
				throw new VisualStylesRepositoryException("A repository source named '" + stName + "' exists already.");
			RepositorySourceAddingEventArgs adding = new RepositorySourceAddingEventArgs(stName);
			RepositorySourceAdding?.Invoke(this, adding);
			ThrowIfCancelled(adding);
			// The folder is created, or kept when present, only after the listeners agreed; the
			// new source goes last and so has the lowest precedence in lookups.
			Directory.CreateDirectory(stRootFolder);
			RepositorySource src = new RepositorySource(stName, stRootFolder, bInternal);
			_sources.Add(src);
			RepositorySourceAdded?.Invoke(this, new RepositorySourceEventArgs(src));
			InstallationChanged?.Invoke(this, EventArgs.Empty);
			return src;
		}

		/// <param name="bDestroy">also delete the source's folder with its styles</param>
		public void RemoveRepositorySource(IRepositorySource src, bool bDestroy)
		{
			if (!_sources.Contains(src))
				throw new ArgumentException("The repository source is not in this repository.");
			RepositorySourceRemovingEventArgs removing = new RepositorySourceRemovingEventArgs(src);
			RepositorySourceRemoving?.Invoke(this, removing);
			ThrowIfCancelled(removing);
			_sources.Remove(src);
			// The source leaves the list first; its folder is deleted only with bDestroy and only
			// if it exists, styles and all.
			if (bDestroy && Directory.Exists(src.RootFolder))
				Directory.Delete(src.RootFolder, true);
			RepositorySourceRemoved?.Invoke(this, new RepositorySourceEventArgs(src));
			InstallationChanged?.Invoke(this, EventArgs.Empty);
		}

		public void MoveRepositorySource(IRepositorySource src, int iNewIndex)
		{
			int iOldIndex = _sources.IndexOf(src);
			if (iOldIndex < 0)
				throw new ArgumentException("The repository source is not in this repository.");
			// The index counts after removal: with [A, B, C], moving A to 2 gives [B, C], then [B,
			// C, A].
			if (iNewIndex < 0 || iNewIndex >= _sources.Count)
				throw new ArgumentOutOfRangeException(nameof(iNewIndex));
			RepositorySourceMovingEventArgs moving = new RepositorySourceMovingEventArgs(src, iOldIndex, iNewIndex);
			RepositorySourceMoving?.Invoke(this, moving);
			ThrowIfCancelled(moving);
			_sources.RemoveAt(iOldIndex);
			_sources.Insert(iNewIndex, src);
			RepositorySourceMoved?.Invoke(this, new RepositorySourceMovedEventArgs(src, iNewIndex));
			InstallationChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Reading

		public IVisualizationStyle CreateVisualizationStyle(string stFile)
		{
			// The stream is closed once loading returns; the file path serves as the style's
			// location.
			using (FileStream stream = File.OpenRead(stFile))
				return CreateVisualizationStyle(stream, stFile);
		}

		public IVisualizationStyle CreateVisualizationStyle(Stream stream, string stLocation)
		{
			return VisualizationStyle.Load(stream, stLocation);
		}

		/// <summary>Reads "Name, Version (Company)"; null if the text is not of that form.</summary>
		public IVisualizationStyleIdentification ParseDisplayName(string stDisplayName)
		{
			// "Flat, 1.2 (C)" gives name Flat, version 1.2, company C; the version needs two to
			// four numeric parts, so "Flat, 1 (C)" fails, while the greedy name group lets a name
			// hold ", " itself.
			Match match = Regex.Match(stDisplayName ?? string.Empty, @"^(.+), (\d+(?:\.\d+){1,3}) \((.+)\)$");
			if (!match.Success)
				return null;
			// The constructor takes company, name and version in this order.
			return new VisualizationStyle(match.Groups[3].Value, match.Groups[1].Value, Version.Parse(match.Groups[2].Value));
		}

		#endregion

		#region Installation

		public IVisualizationStyle InstallVisualizationStyle(IRepositorySource repository, string stFile)
		{
			using (FileStream stream = File.OpenRead(stFile))
				return InstallVisualizationStyle(repository, stream, stFile);
		}

		public IVisualizationStyle InstallVisualizationStyle(IRepositorySource repository, Stream stream, string stLocation)
		{
			// Loading comes first, so a file that fails to load never reaches listeners; the
			// target path comes from the style's own identification, not from the file's name or
			// place.
			VisualizationStyle style = VisualizationStyle.Load(stream, stLocation);
			RepositorySourceStyleInstallationChangingEventArgs installing = new RepositorySourceStyleInstallationChangingEventArgs(repository, style);
			StyleInstalling?.Invoke(this, installing);
			ThrowIfCancelled(installing);
			style.Save(repository.GetFilePath(style));
			StyleInstalled?.Invoke(this, new RepositorySourceStyleEventArgs(repository, style));
			InstallationChanged?.Invoke(this, EventArgs.Empty);
			return style;
		}

		public void UninstallVisualizationStyle(IRepositorySource repository, IVisualizationStyle style)
		{
			RepositorySourceStyleInstallationChangingEventArgs uninstalling = new RepositorySourceStyleInstallationChangingEventArgs(repository, style);
			StyleUninstalling?.Invoke(this, uninstalling);
			ThrowIfCancelled(uninstalling);
			// Deletes the style's whole version folder; other versions under the same name folder
			// stay.
			Directory.Delete(Path.GetDirectoryName(repository.GetFilePath(style.Identification)), true);
			StyleUninstalled?.Invoke(this, new RepositorySourceStyleEventArgs(repository, style));
			InstallationChanged?.Invoke(this, EventArgs.Empty);
		}

		public void UninstallVisualizationStyle(IRepositorySource repository, string stDisplayName)
		{
			// A display name that does not parse becomes null, which FindStyle treats as not
			// installed, so this throws VisualStylesRepositoryException.
			UninstallVisualizationStyle(repository, ParseDisplayName(stDisplayName));
		}

		public void UninstallVisualizationStyle(IRepositorySource repository, IVisualizationStyleIdentification styleIdent)
		{
			IVisualizationStyle style = FindStyle(styleIdent, repository);
			if (style == null)
				throw new VisualStylesRepositoryException("The style is not installed in '" + repository.Name + "'.");
			UninstallVisualizationStyle(repository, style);
		}

		/// <summary>Reads every style file below the folder; each one that is broken or lies in the wrong folder gives a message.</summary>
		public bool CheckConsistency(string stRootfolder, string stReposName, out IEnumerable<string> messages)
		{
			List<string> list = new List<string>();
			// This source only computes where each style belongs; it never joins the list.
			RepositorySource src = new RepositorySource(stReposName, stRootfolder, false);
			if (Directory.Exists(stRootfolder))
				foreach (string stFile in Directory.GetFiles(stRootfolder, "*" + RepositorySource.FileExtension, SearchOption.AllDirectories))
				{
					try
					{
						IVisualizationStyle style = CreateVisualizationStyle(stFile);
						if (!string.Equals(Path.GetFullPath(src.GetFilePath(style.Identification)), Path.GetFullPath(stFile), StringComparison.OrdinalIgnoreCase))
							list.Add(string.Format("{0}: the style {1} does not belong at this place.", stFile, style.Identification.DisplayName));
					}
					catch (VisualStylesException e)
					{
						// Only VisualStylesException becomes a message; any other exception ends
						// the check.
						list.Add(e.Message);
					}
				}
			messages = list;
			// A missing folder gives no messages, and so true.
			return list.Count == 0;
		}

		#endregion

		#region Installed styles

		public IEnumerable<IVisualizationStyleIdentification> GetAllStyles(IRepositorySource repository)
		{
			// As an iterator this runs only on enumeration, each time anew, and loads every style
			// file just for its identification.
			if (!Directory.Exists(repository.RootFolder))
				yield break;
			foreach (string stFile in Directory.GetFiles(repository.RootFolder, "*" + RepositorySource.FileExtension, SearchOption.AllDirectories))
			{
				IVisualizationStyle style;
				try
				{
					style = CreateVisualizationStyle(stFile);
				}
				catch (VisualStylesException)
				{
					// Broken files are skipped silently here, whereas CheckConsistency reports
					// them.
					continue;
				}
				yield return style.Identification;
			}
		}

		public IEnumerable<IVisualizationStyleIdentification> GetAllStyles()
		{
			// Sources are walked in list order, so a style installed in two sources is listed
			// twice.
			return _sources.SelectMany(GetAllStyles);
		}

		/// <param name="stVendor">null for any</param>
		/// <param name="stName">null for any</param>
		/// <param name="version">null for any</param>
		public IEnumerable<IVisualizationStyleIdentification> GetAllStyles(string stVendor, string stName, Version version)
		{
			// Company and name must match exactly, case included; Version equality is per part, so
			// 1.2 does not equal 1.2.0.0.
			return GetAllStyles().Where(i => (stVendor == null || i.Company == stVendor) && (stName == null || i.Name == stName) && (version == null || i.Version == version));
		}

		public IVisualizationStyle FindStyle(string stDisplayName, out IRepositorySource repository)
		{
			return FindStyle(ParseDisplayName(stDisplayName), out repository);
		}

		public IVisualizationStyle FindStyle(IVisualizationStyleIdentification styleIdent, out IRepositorySource repository)
		{
			// Only the computed path in each source is tried, first source first.
			foreach (IRepositorySource src in _sources)
			{
				IVisualizationStyle style = FindStyle(styleIdent, src);
				if (style != null)
				{
					repository = src;
					return style;
				}
			}
			repository = null;
			return null;
		}

		public IVisualizationStyle FindStyle(string stDisplayName)
		{
			IRepositorySource repository;
			return FindStyle(stDisplayName, out repository);
		}

		public IVisualizationStyle FindStyle(IVisualizationStyleIdentification styleIdent)
		{
			IRepositorySource repository;
			return FindStyle(styleIdent, out repository);
		}

		public IVisualizationStyle FindStyle(string stDisplayName, IRepositorySource repository)
		{
			return FindStyle(ParseDisplayName(stDisplayName), repository);
		}

		/// <exception cref="VisualStylesInvalidStyleDefinitionRepositoryException">the installed file is broken</exception>
		public IVisualizationStyle FindStyle(IVisualizationStyleIdentification styleIdent, IRepositorySource repository)
		{
			if (styleIdent == null)
				return null;
			string stFile = repository.GetFilePath(styleIdent);
			// A missing file gives null; no other file name is tried.
			return File.Exists(stFile) ? CreateVisualizationStyle(stFile) : null;
		}

		#endregion
	}
}
