/*
 * Provides one static editor shared by all SRDO mapping columns: starting an edit on a mapping row
 * opens the object selection dialog instead of an in-place control, and every edit is reported
 * complete at once.
 */
using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// Responsible for handling the TreeVieTable-Editor
    /// </summary>
    class SRDOTreeTableViewMappingEditor : ITreeTableViewEditor
    {
        private static ITreeTableViewEditor s_SRDOMappingEditor = new SRDOTreeTableViewMappingEditor();
        /// <summary>
        /// Blocks re-entry into BeginEdit while the modal dialog is open; the flag is shared by
        /// every view because the instance is static.
        /// </summary>
        private bool _bInEdit;

        #region ITreeTableViewEditor Members

        public static ITreeTableViewEditor SRDOMappingEditor
        {
            get
            {
                return s_SRDOMappingEditor;
            }
        }

        public System.Windows.Forms.Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            System.Windows.Forms.Control control = null;
            ITreeTableNode modelNode = node.View.GetModelNode(node);
            if (modelNode is SRDOMappingNode)
            {
                // Open object selection dialog.
                SRDOMappingNode mappingNode = modelNode as SRDOMappingNode;
                if (!_bInEdit)
                {
                    _bInEdit = true;
                    if (mappingNode.SelectNewMappingObject())
                    {
                        // A control is returned only after a successful selection; cancel,
                        // re-entry and non-mapping rows all return null.
                        control = new TextBox()
                        {
                            // set bounds to empty so editor control will not be
                            // displayed for editing.
                            Bounds = System.Drawing.Rectangle.Empty,
                            Tag = node.CellValues[nColumnIndex]
                        };
                    }
                    _bInEdit = false;
                }
            }
            // Set in every case, including when no dialog was opened.
            bEditComplete = true;
            return control;
        }

        public object AcceptEdit(TreeTableViewNode node, System.Windows.Forms.Control control)
        {
            return true;
        }

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return false;
        }

        #endregion
    }
}
