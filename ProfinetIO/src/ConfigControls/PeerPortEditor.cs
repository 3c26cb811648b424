/*
 * Supplies the in-place drop-down editor for a topology tree table cell that chooses which port of
 * the linked peer station this port connects to. BeginEdit finds the port model node behind the
 * view node and refuses to edit while the topology controller is updating. It then builds a
 * read-only ComboBox listing the peer station's ports and preselects the port number already
 * linked. AcceptEdit hands back the chosen PortAdapter, and editing opens on a single click.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    class PeerPortEditor : ITreeTableViewEditor
    {
        #region ITreeTableViewEditor Members

        /// <summary>
        /// Returns null, so no editor is shown, when the node has no view, is not a topology port
        /// node, or the controller reports an update in progress.
        /// </summary>
        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            if (node.View == null)
                return null;
            TopologyConfigPortNode topoNode = node.View.GetModelNode(node) as TopologyConfigPortNode;
            if (topoNode == null)
                return null;
            if (!topoNode.TopoController.inUpdate)
            {
                TreeTableView ctrl = node.View;

                ComboBox combo = new ComboBox();
                combo.BackColor = ctrl.BackColor;
                // The combo takes the bounds of the cell's text area so it sits over the cell
                // being edited.
                combo.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Text);
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Font = ctrl.Font;
                combo.ForeColor = ctrl.ForeColor;
                combo.IntegralHeight = true;
                combo.Sorted = false;
                
                PNIOConfig pnioConfig = topoNode.TopoController.PNConfig;
                SlaveConfig slaveConfig = topoNode.SlaveConfig;

                List<PortAdapter> ports = new List<PortAdapter>();
                
                // Add all configured ports of the peer station; none while the port has no peer device
                SlaveConfig peerConfig = topoNode.PortSubmodule.peerPort == null ? null : pnioConfig.slaveDevices.Find(s => s.slaveCom.StationName == topoNode.PortSubmodule.peerPort.StationName);
                // If the peer station name matches no slave device, Find yields null and the list
                // stays empty as well.
                List<PDevConfig> pdevs = peerConfig != null ? PDevConfig.Create(peerConfig) : new List<PDevConfig>();
                // Ports come from the peer station's device configuration, flattened across all
                // PDevConfig entries.
                foreach (PDevConfig pdev in pdevs)
                {
                    foreach (PortData port in pdev.ports)
                    {
                        ports.Add(new PortAdapter(port.PortSubmodule));
                    }
                }
                combo.DataSource = ports;
                combo.DisplayMember = "Port";
                // A fresh BindingContext lets the DataSource fill the items before the combo is
                // added to a form, which the SelectedItem assignment below relies on.
                combo.BindingContext = new BindingContext();

                Submodule subModule = topoNode.PortSubmodule;
                if (subModule.peerPort != null)
                    combo.SelectedItem = FindPort(ports, subModule.peerPort.portNr);

                return combo;
            }
            return null;
        }

        /// <summary>
        /// Linear search by port number in which the first match wins, so with ports numbered 1, 2,
        /// 1, a search for 1 returns the first entry.
        /// </summary>
        PortAdapter FindPort(List<PortAdapter> ports, ushort portNr)
        {
            foreach (PortAdapter p in ports)
            {
                if (p.PortNr == portNr)
                    return p;
            }
            return null;
        }
        /// <summary>
        /// Yields null for a non-port node, a control that is not a ComboBox, or an empty
        /// selection.
        /// </summary>
        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            TopologyConfigPortNode topoNode = node.View.GetModelNode(node) as TopologyConfigPortNode;
            if (topoNode == null)
                return null;

            if (control is ComboBox)
            {
                ComboBox cb = control as ComboBox;
                PortAdapter adapter = cb.SelectedItem as PortAdapter;
                return adapter;
            }
            return null;
        }
        /// <summary>
        /// Always true, so every column opens its editor on the first click.
        /// </summary>
        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return true;
        }
        #endregion
    }
}
