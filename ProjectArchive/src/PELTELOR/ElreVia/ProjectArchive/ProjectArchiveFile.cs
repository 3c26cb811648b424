using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// A project archive as a zip file: the project file under "project/", the comment in
	/// "comment.txt", each item under "items/{category type guid}/id", the additional files under
	/// "additional/".
	/// </summary>
	internal class ProjectArchiveFile : IDisposable
	{
		private const string PROJECT = "project/";
		private const string ITEMS = "items/";
		private const string ADDITIONAL = "additional/";
		private const string COMMENT = "comment.txt";

		private readonly ZipArchive _zip;

		internal ProjectArchiveFile(string stPath)
		{
			_zip = ZipFile.OpenRead(stPath);
		}

		/// <summary>The name of the project file, or null where the archive holds none.</summary>
		internal string ProjectName
		{
			get { return Files(PROJECT).Select(e => e.FullName.Substring(PROJECT.Length)).FirstOrDefault(); }
		}

		internal string Comment
		{
			get
			{
				ZipArchiveEntry entry = _zip.GetEntry(COMMENT);
				if (entry == null)
					return null;
				using (StreamReader reader = new StreamReader(entry.Open()))
					return reader.ReadToEnd();
			}
		}

		internal IEnumerable<string> AdditionalFiles
		{
			get { return Files(ADDITIONAL).Select(e => e.FullName.Substring(ADDITIONAL.Length)).ToList(); }
		}

		/// <summary>The items by the type guid of their category, in the order of the archive.</summary>
		internal IEnumerable<KeyValuePair<Guid, string>> Items
		{
			get
			{
				foreach (ZipArchiveEntry entry in Files(ITEMS))
				{
					string stRest = entry.FullName.Substring(ITEMS.Length);
					int nSlash = stRest.IndexOf('/');
					Guid category;
					if (nSlash > 0 && Guid.TryParse(stRest.Substring(0, nSlash), out category))
						yield return new KeyValuePair<Guid, string>(category, stRest.Substring(nSlash + 1));
				}
			}
		}

		internal Stream OpenProject() => _zip.GetEntry(PROJECT + ProjectName).Open();

		internal Stream OpenItem(Guid category, string stId) => _zip.GetEntry(ITEMS + category.ToString("D") + "/" + stId).Open();

		internal Stream OpenAdditionalFile(string stName) => _zip.GetEntry(ADDITIONAL + stName).Open();

		private IEnumerable<ZipArchiveEntry> Files(string stFolder)
		{
			return _zip.Entries.Where(e => e.FullName.StartsWith(stFolder, StringComparison.Ordinal) && e.FullName.Length > stFolder.Length && !e.FullName.EndsWith("/", StringComparison.Ordinal));
		}

		public void Dispose()
		{
			_zip.Dispose();
		}
	}
}
