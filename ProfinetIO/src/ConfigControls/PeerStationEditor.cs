/*
 * Supplies the in-place drop-down editor that picks the peer station a topology port links to.
 * BeginEdit finds the port model node behind the view node and declines while the topology
 * controller is updating. It then lists the controller station followed by every other slave
 * device, and when a link exists it puts an empty entry first so the link can be cleared. The
 * current peer station is preselected by name, and AcceptEdit returns the chosen
 * PeerStationAdapter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    class PeerStationEditor : ITreeTableViewEditor
    {
        #region ITreeTableViewEditor Members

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
                combo.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Text);
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Font = ctrl.Font;
                combo.ForeColor = ctrl.ForeColor;
                combo.IntegralHeight = true;
                combo.Sorted = false;

                PNIOConfig pnioConfig = topoNode.TopoController.PNConfig;
                SlaveConfig slaveConfig = topoNode.SlaveConfig;
                Submodule subModule = topoNode.PortSubmodule;

                List<PeerStationAdapter> slaves = new List<PeerStationAdapter>();

                // If already configured, add an empty peer at top of list so the link can be cleared
                if (subModule.peerPort != null)
                    slaves.Add(new PeerStationAdapter(string.Empty));

                // The master station is always listed, either first or just after the empty entry.
                slaves.Add(new PeerStationAdapter(pnioConfig.masterConfig.StationName));
                foreach (SlaveConfig slave in pnioConfig.slaveDevices)
                {
                    // Comparing guids leaves out the station that owns this port. With a link set
                    // and slaves A (own), B and C, the list is empty, master, B, C.
                    if (slave.guid != slaveConfig.guid)
                        slaves.Add(new PeerStationAdapter(slave.slaveCom.StationName));
                }

                combo.DataSource = slaves;
                combo.DisplayMember = "StationName";
                // A fresh BindingContext lets the DataSource fill the items before the combo is
                // parented, which the selection below relies on.
                combo.BindingContext = new BindingContext();

                if (subModule.peerPort != null)
                    combo.SelectedItem = FindStation(slaves, subModule.peerPort.StationName);

                return combo;
            }
            return null;
        }

        /// <summary>
        /// Linear search by name in which the first match wins, so if the master and a slave share
        /// a name, the master entry is selected.
        /// </summary>
        PeerStationAdapter FindStation(List<PeerStationAdapter> slaves, string stationName)
        {
            foreach (PeerStationAdapter p in slaves)
            {
                if (p.StationName == stationName)
                    return p;
            }
            return null;
        }
        /// <summary>
        /// The returned adapter has an empty station name when the user picked the top entry.
        /// </summary>
        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            TopologyConfigPortNode topoNode = node.View.GetModelNode(node) as TopologyConfigPortNode;
            if (topoNode == null)
                return null;

            if (control is ComboBox)
            {
                ComboBox cb = control as ComboBox;
                PeerStationAdapter adapter = cb.SelectedItem as PeerStationAdapter;
                return adapter;
            }
            return null;
        }
        /// <summary>
        /// Always true, so the editor opens on the first click.
        /// </summary>
        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return true;
        }
        #endregion
    }
}
