/*
 * Shows one additional file of the archive as a leaf row: its name in the first column and, in
 * every other column, the folder the model extracts it to. Rows cannot be edited here, and
 * SetValue and SwapChildren do nothing.
 */
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// A row of the additional files: the archived name and its target.
	/// </summary>
	internal class AdditionalFileNode : ITreeTableNode
	{
		private readonly AdditionalFilesModel _model;

		internal AdditionalFileNode(AdditionalFilesModel model, string stAdditionalFile)
		{
			_model = model;
			AdditionalFile = stAdditionalFile;
		}

		internal string AdditionalFile { get; }

		public int ChildCount => 0;

		public ITreeTableNode GetChild(int nIndex) => null;

		public int GetIndex(ITreeTableNode node) => -1;

		public object GetValue(int nColumnIndex)
		{
			if (nColumnIndex == 0)
				return AdditionalFile;
			string stFolder = _model.GetExtractToFolder(AdditionalFile);
			// A null folder means the file is not extracted. The $PROJECT$ token is shown as the
			// project folder text, and any other folder is shown as it is.
			if (stFolder == null)
				return Properties.Resources.DoNotExtract;
			return stFolder == "$PROJECT$" ? Properties.Resources.ProjectFolder : stFolder;
		}

		public bool HasChildren => false;

		public bool IsEditable(int nColumnIndex) => false;

		public ITreeTableNode Parent => null;

		public void SetValue(int nColumnIndex, object value)
		{
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}
	}
}
