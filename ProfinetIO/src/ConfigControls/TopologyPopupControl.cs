/*
 * Lists every port of every other station in the controller's configuration, the controller itself
 * included, so the user can pick the port that a given port is wired to. Init fills the list box
 * and the _peers list in step, so a list index selects the matching peer node.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    /// <summary>The list of the ports of the other stations, one of which a port is wired to.</summary>
    class TopologyPopupControl : UserControl
    {
        private readonly ListBox _list = new ListBox { Name = "_list", Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly List<TopologyConfigPortNode> _peers = new List<TopologyConfigPortNode>();

        public TopologyPopupControl()
        {
            Size = new Size(240, 120);
            Controls.Add(_list);
        }

        internal void Init(TopologyConfigPortNode portNode)
        {
            PNIOConfig config = portNode.TopoController.PNConfig;
            foreach (PNDevice device in new PNDevice[] { config }.Concat(config.slaveDevices))
            {
                // The station that owns the port is left out, so a port is never offered the ports
                // of its own station.
                if (device.guid == portNode.SlaveConfig.guid)
                    continue;
                foreach (PDevConfig pdev in device.pdevs)
                {
                    foreach (PortData port in pdev.ports)
                    {
                        _peers.Add(new TopologyConfigPortNode(portNode.TopoController, device, port, null, null));
                        // Shown as the decoded station name followed by a three-digit port number:
                        // port 1 gives ".port-001" after the name.
                        _list.Items.Add(string.Format("{0}.port-{1:000}", Util.FormatUtil.DecodeStationname(device.StationName), port.PortNr));
                        // Preselects the current peer, which needs the same station name (case
                        // ignored) and the same port number. When several ports match, the last
                        // one stays selected.
                        if (portNode.PortData.peerPort != null && string.Equals(portNode.PortData.PeerStationName, device.StationName, System.StringComparison.InvariantCultureIgnoreCase) && portNode.PortData.PeerPortNr == port.PortNr)
                            _list.SelectedIndex = _list.Items.Count - 1;
                    }
                }
            }
        }

        /// <summary>The port picked; null when none is.</summary>
        internal TopologyConfigPortNode SelectedPeerNode => _list.SelectedIndex >= 0 ? _peers[_list.SelectedIndex] : null;
    }
}
