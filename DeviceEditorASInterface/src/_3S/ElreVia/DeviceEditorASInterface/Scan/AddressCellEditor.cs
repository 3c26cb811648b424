/*
 * Edits a slave's target address in the scan table with a combo box whose drop-down opens a popup
 * OnlineAddressTable instead. An address can be picked in the popup, which closes it and stores
 * the choice, or typed, in which case the text is checked against the controller's AddressManager
 * and, if accepted, reformatted and stored. Both paths write straight into the row's NewAddress
 * during editing, and AcceptEdit only returns the final text. Errors appear next to the combo box
 * through an ErrorProvider.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    internal class AddressCellEditor : ITreeTableViewEditor
    {
        private ScanDialogController _controller;

        /// <summary>
        /// One ErrorProvider per editor instance, reused for every cell it edits.
        /// </summary>
        ErrorProvider errorProvider = new ErrorProvider();

        internal AddressCellEditor(ScanDialogController controller)
        {
            _controller = controller;
        }

        private void ComboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            ASiSlaveNode slaveNode = node.View.GetModelNode(node) as ASiSlaveNode;
            OnlineAddressTable addressTable = new OnlineAddressTable(slaveNode.Config, _controller);
            PopupWindow popupWnd = new PopupWindow(addressTable);
            ComboBox editor = new ComboBox();
            addressTable.SelectionChanged += delegate(object sender, EventArgs e)
            {
                int i;
                // i receives the column of the focused cell, which selects the address meant
                // within the row.
                TreeTableViewNode focusedNode = addressTable.GetFocusedNode(out i);
                if (focusedNode != null)
                {
                    ASiAdressNode adressNode = addressTable.GetModelNode(focusedNode) as ASiAdressNode;
                    // Clicks on cells that are not selectable address fields leave the popup open.
                    if (adressNode != null && adressNode.IsAddressFieldSelectable(i))
                    {
                        popupWnd.Close(ToolStripDropDownCloseReason.ItemClicked);
                        byte address = adressNode.GetAddress(i);
                        slaveNode.NewAddress = address;
                        // When this changes the text, the TextChanged handler below also runs on
                        // the picked address.
                        editor.Text = ASiAddressParser.Format(address);
                    }
                }
            };
            editor.Text = ASiAddressParser.Format(slaveNode.Config.Address);
            editor.DropDownStyle = ComboBoxStyle.DropDown;
            editor.DrawMode = DrawMode.OwnerDrawVariable;

            // Keeps the popup from being shown again while it is open; the popup's Closed handler
            // resets it.
            bool opened = false;
            // Das öffnen des Popups
            editor.DropDown += delegate(object sender, EventArgs e)
            {
                if( ! opened )
                {
                    opened = true;
                    Rectangle bounds = editor.Bounds;
                    // Converted to screen coordinates so the popup opens just below the combo box,
                    // aligned with its left edge.
                    bounds = editor.Parent.RectangleToScreen(bounds);
                    Point location = new Point(bounds.Left, bounds.Bottom);
                    popupWnd.Closed += delegate(object sender2, ToolStripDropDownClosedEventArgs e2)
                    {
                        opened = false;
                    };
                    popupWnd.Show(location);
                    addressTable.Focus();
                }
            };

            // Nachdem der Text geändert wird, Adresse anpassen
            editor.TextChanged += delegate(object sender, EventArgs e)
            {
                // A zero entry is rewritten to "0" and stored as address 0, which
                // AddressCellRenderer draws in red.
                if (ASiAddressParser.CheckZero(editor.Text))
                {
                    editor.Text = "0";
                    slaveNode.NewAddress = 0;
                }
                else
                {
                    // With no AddressManager, Validate returns false, so typed addresses are never
                    // stored; only popup picks and zero take effect.
                    if (Validate(slaveNode.Config, editor.Text, editor))
                    {
                        byte address = 0;
                        if (ASiAddressParser.TryParseAddress(editor.Text, out address))
                        {
                            // The typed text is replaced by the parser's formatted form of the
                            // same address.
                            editor.Text = ASiAddressParser.Format(address);
                            slaveNode.NewAddress = address;
                        }
                    }

                }
            };
            editor.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.All);
            return editor;
        }

        private bool Validate(SlaveConfig slaveConfig, string stAddress, Control control)
        {
            byte address;
            string stErrorMessage = string.Empty;
            bool bValid = false;

            // Null or empty text returns false without touching the ErrorProvider, so an earlier
            // error icon stays visible.
            if (!string.IsNullOrEmpty(stAddress))
            {
                if (!ASiAddressParser.TryParseAddress(stAddress, out address))            
                {
                    stErrorMessage = Strings.ErrorInvalidAddress;
                }
                else
                {
                    if (_controller.AddressManager != null)
                    {
                        bValid = _controller.AddressManager.CheckAddress(slaveConfig, address, out stErrorMessage);
                    }
                }

                // A parse failure or an address the manager rejects shows its message. An accepted
                // address, or one with no AddressManager (the message stays empty), clears the icon.
                errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(control, bValid ? string.Empty : stErrorMessage);
            }
            return bValid;
        }

        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            ComboBox combo = control as ComboBox;
            // Null when the edit control is not a ComboBox.
            return (combo != null) ? combo.Text : null;
        }

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return false;
        }
    }
}
