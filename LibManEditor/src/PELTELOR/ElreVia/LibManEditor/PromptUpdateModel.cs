using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The rows of the version selection page: library, current version, newest version offered and
	/// the version chosen (edited by choosing one of the row's versions, or none).
	/// </summary>
	internal class PromptUpdateModel : AbstractTreeTableModel
	{
		internal const int COLUMN_SELECTED = 3;

		internal PromptUpdateModel(ICollection<UpdateInformation> updateInformationList)
		{
			UnderlyingModel.AddColumn(Strings.VersionSelection_ColumnLibrary, HorizontalAlignment.Left, null, null, false);
			UnderlyingModel.AddColumn(Strings.VersionSelection_ColumnCurrent, HorizontalAlignment.Left, null, null, false);
			UnderlyingModel.AddColumn(Strings.VersionSelection_ColumnNewest, HorizontalAlignment.Left, null, null, false);
			UnderlyingModel.AddColumn(Strings.VersionSelection_ColumnSelected, HorizontalAlignment.Left, null, new VersionEditor(), false);
			foreach (UpdateInformation updateInformation in updateInformationList)
			{
				UnderlyingModel.AddRootNode(new PromptUpdateNode(this, updateInformation));
			}
		}

		/// <summary>Chooses one of the versions of the row; the first choice keeps the current version.</summary>
		private class VersionEditor : ITreeTableViewEditor
		{
			public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
			{
				PromptUpdateNode updateNode = (PromptUpdateNode)node.View.GetModelNode(node);
				ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole) };
				comboBox.Items.Add(string.Empty);
				foreach (Version version in updateNode.Information.AvailableUpdateVersions)
				{
					comboBox.Items.Add(updateNode.FormatVersion(version));
				}
				comboBox.SelectedIndex = Array.IndexOf(updateNode.Information.AvailableUpdateVersions, updateNode.Information.SelectedUpdateVersion) + 1;
				return comboBox;
			}

			public object AcceptEdit(TreeTableViewNode node, Control control)
			{
				int nIndex = ((ComboBox)control).SelectedIndex - 1;
				Version[] versions = ((PromptUpdateNode)node.View.GetModelNode(node)).Information.AvailableUpdateVersions;
				return (0 <= nIndex && nIndex < versions.Length) ? versions[nIndex] : null;
			}

			public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => false;
		}
	}

	/// <summary>A row of the version selection page: one library that can be updated.</summary>
	internal class PromptUpdateNode : ITreeTableNode
	{
		private readonly PromptUpdateModel _model;

		internal PromptUpdateNode(PromptUpdateModel model, UpdateInformation updateInformation)
		{
			_model = model;
			Information = updateInformation;
		}

		internal UpdateInformation Information { get; }

		/// <summary>A version as the page shows it: the newest-version choice of a hard-coded update shows the library it updates to.</summary>
		internal string FormatVersion(Version version)
		{
			return (version == LibVersionSelectionControl.NEWEST_VERSION) ? Information.HardCodedLibDisplayName : version.ToString();
		}

		/// <summary>Chooses the newest version offered; false when there is none or it was chosen already.</summary>
		internal bool SetNewestVersion()
		{
			if (Information.AvailableUpdateVersions.Length == 0 || Information.SelectedUpdateVersion == Information.AvailableUpdateVersions[0])
			{
				return false;
			}
			SetValue(PromptUpdateModel.COLUMN_SELECTED, Information.AvailableUpdateVersions[0]);
			return true;
		}

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0:
					return Information.DisplayName;
				case 1:
					return Information.CurrentVersion;
				case 2:
					if (Information.AvailableUpdateVersions.Length == 0)
					{
						return null;
					}
					Version newest = Information.AvailableUpdateVersions[0];
					return (newest == LibVersionSelectionControl.NEWEST_VERSION) ? (object)Information.HardCodedLibDisplayName : newest;
				default:
					return (Information.SelectedUpdateVersion == null) ? string.Empty : FormatVersion(Information.SelectedUpdateVersion);
			}
		}

		public void SetValue(int nColumnIndex, object value)
		{
			if (nColumnIndex == PromptUpdateModel.COLUMN_SELECTED)
			{
				Information.SelectedUpdateVersion = value as Version;
				_model.RaiseChanged(new TreeTableModelEventArgs(null, _model.Sentinel.GetIndex(this), this));
			}
		}

		public bool IsEditable(int nColumnIndex) => nColumnIndex == PromptUpdateModel.COLUMN_SELECTED;

		public int ChildCount => 0;

		public ITreeTableNode GetChild(int nIndex) => throw new ArgumentOutOfRangeException(nameof(nIndex));

		public int GetIndex(ITreeTableNode node) => -1;

		public bool HasChildren => false;

		public ITreeTableNode Parent => null;

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}
	}
}
