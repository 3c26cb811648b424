/*
 * Maps a style identification to the single path where this source keeps its file, below the root
 * folder.
 */
using System.IO;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>A folder of installed styles: <c>Root\Company\Name\Version\Name.visualstyle</c>.</summary>
	internal class RepositorySource : IRepositorySource
	{
		public const string FileExtension = ".visualstyle";

		public RepositorySource(string stName, string stRootFolder, bool bInternal)
		{
			Name = stName;
			RootFolder = stRootFolder;
			Internal = bInternal;
		}

		public string Name { get; set; }
		public string RootFolder { get; set; }
		public bool Internal { get; }

		public string GetFilePath(IVisualizationStyleIdentification ident)
		{
			return Path.Combine(RootFolder, ident.Company, ident.Name, ident.Version.ToString(), ident.Name + FileExtension);
		}
	}
}
