using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    /// <summary>
    /// The topology page of a PROFINET controller: per station (the controller and its IO devices) its
    /// ports and the neighbour each is wired to; a neighbour is picked in the cell's popup, Delete
    /// unwires the selected ports. Ports whose wiring the topology checks find wrong are red, with
    /// the finding as tool tip.
    /// </summary>
    class TopologyConfigControl : UserControl
    {
        private readonly TreeTableView _view = new TreeTableView { Name = "_view", Dock = DockStyle.Fill };
        private readonly TopologyConfigModel _model = new TopologyConfigModel();
        private int _nLock;
        private bool _bDisplayPending;

        internal TopologyConfigControl(TopologyConfigEditor connectorEditor)
        {
            ConnectorEditor = connectorEditor;
            Controller = new TopologyConfigController(this);
            _view.Model = _model;
            _view.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete)
                    Controller.DeletePeerStations(_view.SelectedNodes.Cast<TreeTableViewNode>().Select(n => _view.GetModelNode(n)).OfType<TopologyConfigPortNode>().ToList());
            };
            Controls.Add(_view);
        }

        internal TopologyConfigEditor ConnectorEditor { get; }

        internal TopologyConfigController Controller { get; }

        internal void DisplayData(PNIOConfig config)
        {
            if (_nLock > 0)
            {
                _bDisplayPending = true;
                return;
            }
            _model.ClearRootNodes();
            foreach (PNDevice device in new PNDevice[] { config }.Concat(config.slaveDevices))
            {
                TopologyConfigStationNode station = new TopologyConfigStationNode(device, _model, null) { Icon = TopoRes.cycle_grey };
                _model.AddRootNode(station);
                foreach (PortData port in device.pdevs.SelectMany(pdev => pdev.ports))
                    station.AddChild(new TopologyConfigPortNode(Controller, device, port, _model, station));
            }
            _view.ExpandAll();
        }

        /// <summary>Runs the topology checks over the configuration and marks the ports they find.</summary>
        internal void ValidateInput()
        {
            if (_nLock > 0)
                return;
            List<ValidationResult> results = new List<ValidationResult>();
            PNIOConfig config = Controller.PNConfig;
            new TopologyValidator().Validate(config, results);
            new IRTConfigValidator().Validate(config, results);
            for (int i = 0; i < _model.Sentinel.ChildCount; i++)
            {
                ITreeTableNode station = _model.Sentinel.GetChild(i);
                for (int j = 0; j < station.ChildCount; j++)
                {
                    TopologyConfigPortNode port = (TopologyConfigPortNode)station.GetChild(j);
                    port.ApplyValidation(results.Find(r => r.objectGuid == port.SlaveConfig.guid && r.subslot == port.PortData.portSubmoduleNr));
                }
            }
        }

        /// <summary>While an edit writes into the project, the page is not redrawn; it is afterwards.</summary>
        internal void Lock()
        {
            _nLock++;
        }

        internal void Unlock()
        {
            if (--_nLock == 0 && _bDisplayPending)
            {
                _bDisplayPending = false;
                Controller.DisplayData();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            _view.DistributeColumnWidths(new[] { 40, 30, 28 });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Controller.Dispose();
            base.Dispose(disposing);
        }
    }
}
