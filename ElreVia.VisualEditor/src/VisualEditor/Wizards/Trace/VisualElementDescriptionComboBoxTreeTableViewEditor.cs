/*
 * Combo box editor for tree-table cells that hold visual element descriptions. It fills its
 * drop-down on each edit from one of two lists given at construction. BeginEdit chooses the list
 * from the row's TraceWizardTreeTableNode and keeps it in _lstToUse. GetIndexToSelect then
 * searches that same list, so it depends on BeginEdit having run first.
 */
namespace PELTELOR.ElreVia.VisualEditor.Wizards.Trace
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using PELTELOR.ElreVia.Controls;
	using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.VisualEditor.Wizards.Common;

	internal sealed class VisualElementDescriptionComboBoxTreeTableViewEditor : IconComboBoxTreeTableViewEditor
	{
		#region fields to restrict lists

		List<IconComboBoxItem> _lstBool;
		List<IconComboBoxItem> _lstFilename;
        List<IconComboBoxItem> _lstToUse;
		#endregion

		internal VisualElementDescriptionComboBoxTreeTableViewEditor(
            List<IconComboBoxItem> lstBool,
            List<IconComboBoxItem> lstFilename)
			: base(new List<IconComboBoxItem>())
		{
			_lstBool = lstBool;
			_lstFilename = lstFilename;
		}

        /// <summary>
        /// this overload is used to reduce list of labels to use by node context
        /// </summary>
		public override Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
		{
			// Clearing first keeps items from an earlier edit out of the drop-down.
			_cb.Items.Clear();
            TreeTableView view = node.View;
            TraceWizardTreeTableNode tableNode = view.GetModelNode(node)as TraceWizardTreeTableNode;

			//default
			_lstToUse = _lstFilename;

            if (tableNode.RequiresBoolVariable == true)
            {
                _lstToUse = _lstBool;
			}

            foreach (IconComboBoxItem it in _lstToUse)
			{
				_cb.Items.Add(it);
			}

			return base.BeginEdit(node, nColumnIndex, cImmediate, ref bEditComplete);
		}


		public override int GetIndexToSelect(object value)
		{
			if (value is VisualElementDescription)
			{
				VisualElementDescription searchVED = (VisualElementDescription)value;

				bool bFound = false;
				int iItem = 0;
                // Items are matched by IECTypeName, and items without a description tag are
                // skipped. If nothing matches, the loop stops at the list count, so a three-item
                // list with no match returns 3.
                while (bFound == false && iItem < _lstToUse.Count)
				{
                    IconComboBoxItem item = _lstToUse[iItem];
					VisualElementDescription ved = item.Tag as VisualElementDescription;
					if (ved != null)
					{
						bFound = ved.IECTypeName.Equals(searchVED.IECTypeName);
					}
					if (bFound == false)
                        iItem++;
				}

				return iItem;
			}
			
			return base.GetIndexToSelect(value);
		}


	}
}
