using System.IO;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// A kind of item that a project archive holds beside the project file (a plug-in class with a type
	/// guid; the archive names each item's category by that guid).
	/// </summary>
	public interface IProjectArchiveCategory
	{
		/// <summary>The name of the category in the archive dialogs.</summary>
		string Text { get; }

		/// <summary>Whether the items of this category are checked when a dialog opens.</summary>
		bool SelectByDefault { get; }

		/// <summary>The ids of the items that the project of this handle uses.</summary>
		string[] GetArchiveItemIds(int nProjectHandle);

		/// <summary>The name of the item in the dialogs; throws where the category cannot name it.</summary>
		string GetArchiveItemDisplayName(string stId);

		/// <summary>Installs the archived item from its data into the chosen repositories (a path may be null: the first repository).</summary>
		void ExtractArchiveItem(string stId, Stream data, string stDeviceRepositoryPath, string stLibraryRepositoryPath);
	}
}
