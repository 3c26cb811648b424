/*
 * Lays out the gateway editor and keeps its router tree in step with a GatewayController that
 * loads, changes and saves the configuration. Initialize creates the controller, hands it this
 * page and the two sub-pages, and then lets it read the gateway; ShowRouter takes the routers to
 * show. The tree has a node per router, tagged with the router, and child nodes tagged with its
 * net references. Every button calls the controller, and then Refill rebuilds the tree and
 * reselects the changed object. BoundDetailsPage and its subclasses show one object's properties
 * in bound text boxes, and SelectDriverForm lists the drivers a net can name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>
	/// The configuration of a gateway: its block drivers (BlockDriverPage) and its routers, each with
	/// its main net and subnets, which name block drivers. "Save" writes both to the gateway, unless a
	/// driver's settings hold an error (shown in the status line).
	/// </summary>
	public class RouterPage : UserControl
	{
		private readonly BlockDriverPage _driverPage = new BlockDriverPage { Dock = DockStyle.Fill };
		/// <summary>
		/// HideSelection is off so that the selected router stays highlighted while a button has
		/// the focus.
		/// </summary>
		private readonly TreeView _routerTree = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
		private readonly NodeDetailsPage _detailsPage = new NodeDetailsPage { Dock = DockStyle.Fill };
		private readonly Label _statusLabel = new Label { Dock = DockStyle.Bottom, Height = 36 };
		private GatewayController _controller;
		private List<CmpRouterInstance> _routers = new List<CmpRouterInstance>();

		public RouterPage()
		{
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			TabPage driversTab = new TabPage("Block drivers");
			driversTab.Controls.Add(_driverPage);
			TabPage routersTab = new TabPage("Routers");
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
			AddButton(buttons, "New router", NewRouter);
			AddButton(buttons, "Delete router", DeleteRouter);
			AddButton(buttons, "Main net...", SetMainNet);
			AddButton(buttons, "Add subnet...", AddSubnet);
			AddButton(buttons, "Remove net", RemoveNet);
			// Docked controls are laid out from the last one added to the first. The buttons take
			// the top, the tree takes the left, and the details page, added first, fills what
			// remains.
			routersTab.Controls.Add(_detailsPage);
			routersTab.Controls.Add(_routerTree);
			routersTab.Controls.Add(buttons);
			tabs.TabPages.Add(driversTab);
			tabs.TabPages.Add(routersTab);
			FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
			AddButton(bottom, "Save", Save);
			// The same order rule applies here: the status label takes the very bottom, the Save
			// row sits above it and the tabs fill the rest.
			Controls.Add(tabs);
			Controls.Add(bottom);
			Controls.Add(_statusLabel);
			// Selecting a node switches the details page to that router or net.
			_routerTree.AfterSelect += (s, e) => ShowSelected();
			// The nets show the drivers' names as they are when the tab is shown again.
			_routerTree.VisibleChanged += (s, e) => UpdateTexts(_routerTree.Nodes);
			Size = new System.Drawing.Size(640, 420);
		}

		private static void AddButton(Control panel, string stText, Action action)
		{
			Button button = new Button { Text = stText, AutoSize = true };
			button.Click += (s, e) => action();
			panel.Controls.Add(button);
		}

		/// <summary>The outcome of the last load or save, or why it failed.</summary>
		public string Status => _statusLabel.Text;

		/// <summary>Reads the configuration of the gateway of the node.</summary>
		public void Initialize(GatewayNetworkNode gateway)
		{
			_controller = new GatewayController();
			_controller.RouterPage = this;
			_driverPage.Initialize(_controller);
			_detailsPage.Initialize(_controller);
			try
			{
				_statusLabel.Text = _controller.Initialize(gateway) ? "Configuration read from the gateway." : "No gateway to configure.";
			}
			catch (Exception ex)
			{
				_statusLabel.Text = "The gateway's configuration could not be read: " + ex.Message;
			}
		}

		/// <summary>
		/// A property change on a router, such as the name edited on the details page, retitles the
		/// tree nodes without rebuilding them.
		/// </summary>
		internal void ShowRouter(CmpRouter router, List<CmpRouterInstance> routers)
		{
			_routers = routers;
			foreach (CmpRouterInstance each in routers)
				each.PropertyChanged += (s, e) => UpdateTexts(_routerTree.Nodes);
			// Passing null selects no node.
			Refill(null);
		}

		/// <summary>The routers with their nets; the node of the object given is selected.</summary>
		private void Refill(object selected)
		{
			// The tree is rebuilt from _routers every time, so it shows whatever the controller
			// has changed in them.
			_routerTree.Nodes.Clear();
			foreach (CmpRouterInstance router in _routers)
			{
				TreeNode routerNode = _routerTree.Nodes.Add(router.Name);
				routerNode.Tag = router;
				if (router.MainNet != null)
					routerNode.Nodes.Add(new TreeNode { Tag = router.MainNet });
				foreach (IBlockDriverReference subnet in router.SubnetInterfaces)
					routerNode.Nodes.Add(new TreeNode { Tag = subnet });
			}
			UpdateTexts(_routerTree.Nodes);
			_routerTree.ExpandAll();
			// Searches both levels, routers and their nets, for the node whose Tag is the very
			// object given (reference equality); null, or an object not in the tree, selects
			// nothing.
			_routerTree.SelectedNode = _routerTree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Tag == selected);
			// Updates the details directly, so they match the selection even when no node is
			// selected.
			ShowSelected();
		}

		private void UpdateTexts(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				CmpRouterInstance router = node.Tag as CmpRouterInstance;
				IBlockDriverReference net = node.Tag as IBlockDriverReference;
				// A net node's text depends on whether its reference is the parent router's
				// MainNet object: for example "Main net: Udp1", or "Subnet: Com0 (not configured)"
				// when the reference has no driver.
				string stText = router != null ? router.Name
					: (((CmpRouterInstance)node.Parent.Tag).MainNet == net ? "Main net: " : "Subnet: ") + net.Name + (net.Driver == null ? " " + Res.Unresolved : "");
				// Only changed texts are set, because this runs on every property change and on
				// every visibility change.
				if (node.Text != stText)
					node.Text = stText;
				// Recursing into the children updates router names and their net lines in one
				// pass.
				UpdateTexts(node.Nodes);
			}
		}

		private void ShowSelected()
		{
			object selected = _routerTree.SelectedNode?.Tag;
			if (selected is CmpRouterInstance)
				_detailsPage.ShowRouterDetails((CmpRouterInstance)selected);
			else if (selected is IBlockDriverReference)
				_detailsPage.ShowBlockDriver(((IBlockDriverReference)selected).Driver);
			else
				_detailsPage.ShowUnknownNode();
		}

		/// <summary>The router of the node selected (or of its net); null for none.</summary>
		private CmpRouterInstance SelectedRouter => (_routerTree.SelectedNode?.Tag as CmpRouterInstance) ?? (_routerTree.SelectedNode?.Parent?.Tag as CmpRouterInstance);

		public void NewRouter()
		{
			// Does nothing until the controller has read a gateway; the `!= true` test also covers
			// a null controller.
			if (_controller?.IsInitialized != true)
				return;
			CmpRouterInstance router = _controller.CreateRouter();
			// The new router needs the same retitle handler that ShowRouter gives the loaded
			// routers.
			router.PropertyChanged += (s, e) => UpdateTexts(_routerTree.Nodes);
			Refill(router);
		}

		public void DeleteRouter()
		{
			CmpRouterInstance router = SelectedRouter;
			// The tree is rebuilt only when the controller reports that the router was deleted.
			if (router != null && _controller.DeleteRouter(router))
				Refill(null);
		}

		public void SetMainNet()
		{
			CmpRouterInstance router = SelectedRouter;
			if (router == null)
				return;
			// The old reference is kept so it can be released once a new main net is chosen. When
			// the controller returns null, nothing is released and the router stays selected.
			IBlockDriverReference before = router.MainNet;
			IBlockDriverReference mainNet = _controller.ChangeMainNetDriver(router);
			if (mainNet != null && before != null)
				_controller.RemoveDriverRef(before);
			Refill(mainNet ?? (object)router);
		}

		public void AddSubnet()
		{
			CmpRouterInstance router = SelectedRouter;
			if (router != null)
				Refill(_controller.AssignSubnetDriver(router) ?? (object)router);
		}

		/// <summary>Takes the net selected from its router.</summary>
		public void RemoveNet()
		{
			// A router node has no net to remove, so only a net node continues, and its parent
			// router is SelectedRouter.
			IBlockDriverReference net = _routerTree.SelectedNode?.Tag as IBlockDriverReference;
			CmpRouterInstance router = SelectedRouter;
			if (net == null)
				return;
			// Comparing references tells the main net apart from a subnet that names the same
			// driver.
			if (router.MainNet == net)
				_controller.RemoveMainNetDriver(router);
			else
				_controller.RemoveSubnet(router, net);
			Refill(router);
		}

		/// <summary>Writes the configuration to the gateway, unless a driver's settings hold an error.</summary>
		public void Save()
		{
			if (_controller?.IsInitialized != true)
				return;
			string stError;
			// Any error stops the whole save, and the message returned is shown in the status
			// line.
			if (_controller.CheckErrors(out stError))
			{
				_statusLabel.Text = "Not saved: " + stError;
				return;
			}
			try
			{
				// A failure during the save is shown, and whatever the controller wrote before it
				// stays written.
				_controller.Save();
				_statusLabel.Text = "Configuration saved to the gateway.";
			}
			catch (Exception ex)
			{
				_statusLabel.Text = "The configuration could not be saved: " + ex.Message;
			}
		}
	}

	/// <summary>A details page of fields bound to the properties of one object, with its errors beside them.</summary>
	public class BoundDetailsPage : UserControl
	{
		private readonly BindingSource _bindingSource = new BindingSource();
		private readonly ErrorProvider _errorProvider = new ErrorProvider();
		private int _nTop = 8;

		protected BoundDetailsPage()
		{
			Dock = DockStyle.Fill;
			_errorProvider.ContainerControl = this;
			// The ErrorProvider reads errors from the bound object through the BindingSource, so
			// each field shows the object's error for its property.
			_errorProvider.DataSource = _bindingSource;
		}

		protected void AddField(string stLabel, string stProperty)
		{
			Controls.Add(new Label { Text = stLabel, Left = 8, Top = _nTop + 3, Width = 110 });
			TextBox box = new TextBox { Left = 120, Top = _nTop, Width = 200, Name = stProperty };
			// With formatting on and OnPropertyChanged, every keystroke is pushed into the
			// property, so errors show while typing; the property name must exist on the bound
			// type.
			box.DataBindings.Add("Text", _bindingSource, stProperty, true, DataSourceUpdateMode.OnPropertyChanged);
			Controls.Add(box);
			// Fields stack 28 pixels apart, in the order they are added.
			_nTop += 28;
		}

		protected object Bound
		{
			get { return _bindingSource.DataSource; }
			set { _bindingSource.DataSource = value; }
		}

		/// <summary>
		/// The binding source and the error provider are not in Controls, so they are disposed
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_errorProvider.Dispose();
				_bindingSource.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class RouterInstancePage : BoundDetailsPage
	{
		public RouterInstancePage()
		{
			// A Type as DataSource gives the BindingSource the property list, so AddField can bind
			// before any router is set.
			Bound = typeof(CmpRouterInstance);
			AddField("Router name", "Name");
		}

		internal CmpRouterInstance Router
		{
			// Null when nothing, or only the type, is bound.
			get { return Bound as CmpRouterInstance; }
			set { Bound = value; }
		}
	}

	public class UdpDriverPage : BoundDetailsPage
	{
		public UdpDriverPage()
		{
			Bound = typeof(UdpDrv);
			AddField("Name", "Name");
			AddField("IP address", "Address");
			AddField("Port", "Port");
		}

		internal UdpDrv UdpDrv
		{
			get { return Bound as UdpDrv; }
			set { Bound = value; }
		}
	}

	public class SharedMemoryPage : BoundDetailsPage
	{
		public SharedMemoryPage()
		{
			Bound = typeof(ShmDrv);
			AddField("Name", "Name");
		}

		internal ShmDrv ShmDrv
		{
			get { return Bound as ShmDrv; }
			set { Bound = value; }
		}
	}

	/// <summary>Lets the user choose one of the gateway's block drivers for a router's net.</summary>
	internal class SelectDriverForm : Form
	{
		private readonly ListBox _drivers = new ListBox { Dock = DockStyle.Fill };

		internal SelectDriverForm()
		{
			Text = "Select a block driver";
			// With right-to-left flow, Cancel, added first, ends up at the right edge with OK to
			// its left.
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(_drivers);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
			// A double-click closes the form with OK only when an item is selected.
			_drivers.DoubleClick += (s, e) => { if (_drivers.SelectedItem != null) DialogResult = DialogResult.OK; };
		}

		internal GatewayController DriverManager { get; set; }

		internal ListBox Drivers => _drivers;

		internal void DisplayDrivers(List<ComPortDrv> comPorts, List<UdpDrv> udpDrivers, List<ShmDrv> shmDrivers)
		{
			_drivers.Items.Clear();
			// The list shows COM ports, then UDP drivers, then shared memory drivers; Cast<object>
			// lets the three lists be joined into one.
			_drivers.Items.AddRange(comPorts.Cast<object>().Concat(udpDrivers).Concat(shmDrivers).ToArray());
		}

		/// <summary>
		/// Null when nothing is selected.
		/// </summary>
		internal ICmpBlkDrv SelectedDriver => _drivers.SelectedItem as ICmpBlkDrv;
	}
}
