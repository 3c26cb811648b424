/*
 * Shows an archive's additional files as a two-column table and keeps, beside it, a map from each
 * file name to its target folder, which the table reads and edits. The constructor copies folders
 * only for files in the list it is given. SetExtractToFolder changes the map and then raises a
 * change for each edited row so the view redraws it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// The additional files of an archive, one row each: the archived name and where it goes
	/// ("$PROJECT$" the project folder, a folder, or nothing: not extracted).
	/// </summary>
	internal class AdditionalFilesModel : DefaultTreeTableModel
	{
		/// <summary>
		/// Holds an entry only for files that have a folder; for a file with no entry,
		/// GetExtractToFolder returns null.
		/// </summary>
		private readonly LDictionary<string, string> _extractToFolders = new LDictionary<string, string>();

		internal AdditionalFilesModel(IEnumerable<string> additionalFiles, IDictionary<string, string> additionalFilesToExtract)
		{
			AddColumn(Properties.Resources.AdditionalFileColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			AddColumn(Properties.Resources.ExtractToColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			foreach (string stFile in additionalFiles)
			{
				string stFolder;
				// A null dictionary means that no file starts with a folder.
				if (additionalFilesToExtract != null && additionalFilesToExtract.TryGetValue(stFile, out stFolder))
					_extractToFolders[stFile] = stFolder;
				AddRootNode(new AdditionalFileNode(this, stFile));
			}
		}

		internal IDictionary<string, string> AdditionalFilesToExtract
		{
			// Builds a new dictionary from the map on every read.
			get { return new LDictionary<string, string>(_extractToFolders); }
		}

		internal string GetExtractToFolder(string stAdditionalFile)
		{
			string stFolder;
			_extractToFolders.TryGetValue(stAdditionalFile, out stFolder);
			return stFolder;
		}

		internal void SetExtractToFolder(IEnumerable<AdditionalFileNode> nodes, string stFolder)
		{
			foreach (AdditionalFileNode node in nodes)
			{
				// A null folder removes the entry, so the file then reads back as having no
				// folder.
				if (stFolder == null)
					_extractToFolders.Remove(node.AdditionalFile);
				else
					_extractToFolders[node.AdditionalFile] = stFolder;
				// Raises one change event per node so each edited row is redrawn.
				RaiseChanged(new TreeTableModelEventArgs(null, Sentinel.GetIndex(node), node));
			}
		}
	}
}
