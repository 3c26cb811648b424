/*
 * Table model that lists an element's parameters, one root row each, and afterwards reports which
 * values the user edited.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal class ParameterModel : AbstractTreeTableModel
    {
        public ParameterModel(ICFCElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            // The last argument is true only for the Value column, which agrees with
            // ParameterNode.IsEditable.
            UnderlyingModel.AddColumn(Strings.Parameter, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.Type, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.Value, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, true);
            UnderlyingModel.AddColumn(Strings.InitialValue, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

            // The loop index is passed to each node so that its change events identify the row.
            for (int i = 0; i < element.Parameters.Count; ++i)
            {
                ParameterNode parameterNode = new ParameterNode(this, (ICFCParameter)element.Parameters[i], i);
                UnderlyingModel.AddRootNode(parameterNode);
            }
        }

        /// <summary>
        /// Returns a map from each edited parameter's Id to its new text. Parameters left unchanged
        /// are not included.
        /// </summary>
        public LDictionary<long, string> GetChangedParameters()
        {
            LDictionary<long, string> changedParameters = new LDictionary<long, string>();

            for (int i = 0; i < UnderlyingModel.Sentinel.ChildCount; ++i)
            {
                ParameterNode parameterNode = UnderlyingModel.Sentinel.GetChild(i) as ParameterNode;
                Debug.Assert(parameterNode != null);

                // Null and empty both count as empty. A parameter with a null value and an
                // untouched cell is therefore not reported, while typing "5" into it adds Id →
                // "5". Clearing a value of "3" reports "".
                string stOldValue = string.IsNullOrEmpty(parameterNode.Parameter.Value) ? string.Empty : parameterNode.Parameter.Value;
                if (stOldValue != parameterNode.NewValue)
                {
                    changedParameters[parameterNode.Parameter.Id] = parameterNode.NewValue;
                }
            }

            return changedParameters;
        }
    }
}
