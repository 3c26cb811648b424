using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using AEConfiguration.Properties;

namespace AEConfiguration
{
	/// <summary>
	/// The texts of one alarm message, a row per language; the text is edited in place.
	/// </summary>
	public class ModelTreeViewStrings : AbstractTreeTableModel
	{
		public ModelTreeViewStrings()
		{
			UnderlyingModel.AddColumn(Resources.ColumnLanguage, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, new LanguageChoiceTreeTableViewEditor(), false);
			UnderlyingModel.AddColumn(Resources.ColumnText, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
		}

		public void AddNode(StringNode node)
		{
			for (int i = 0; i < Sentinel.ChildCount; i++)
			{
				if (((TreeNodeString)Sentinel.GetChild(i)).Node == node)
					return;
			}
			UnderlyingModel.AddRootNode(new TreeNodeString(node, this));
		}

		public void RemoveNodes()
		{
			UnderlyingModel.ClearRootNodes();
		}

		private class TreeNodeString : ITreeTableNode
		{
			private ModelTreeViewStrings _model;

			public TreeNodeString(StringNode node, ModelTreeViewStrings model)
			{
				Node = node;
				_model = model;
			}

			public StringNode Node { get; private set; }

			public object GetValue(int nColumnIndex)
			{
				return nColumnIndex == 0 ? Node.Language.ToUpper() : Node.Value;
			}

			public bool IsEditable(int nColumnIndex)
			{
				return nColumnIndex == 1;
			}

			public void SetValue(int nColumnIndex, object value)
			{
				if (nColumnIndex != 1)
					return;
				Node.Value = value as string;
				_model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
			}

			public int ChildCount { get { return 0; } }

			public ITreeTableNode GetChild(int nIndex) { return null; }

			public int GetIndex(ITreeTableNode node) { return -1; }

			public bool HasChildren { get { return false; } }

			public ITreeTableNode Parent { get { return null; } }

			public void SwapChildren(int nIndex1, int nIndex2) { }
		}
	}
}
