/*
 * Shows the gateway's block drivers as a tree beside a details pane, with one root per category:
 * COM port, UDP and shared memory. A right-click menu adds or deletes drivers. Initialize must run
 * first: it stores the GatewayController, registers this page with it and passes the controller on
 * to the details pane. DisplayDrivers then builds a fresh DriverTreeTableModel and binds it to the
 * view. Menu actions ask the controller to create or delete a driver and change the tree only when
 * the controller reports success, and selecting a node fills the details pane.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.Controls.Collections;
	using TD.SandBar;

	public class BlockDriverPage : UserControl {
		/// <summary>
		/// Set by Initialize; every create and delete action goes through it, so those actions need
		/// Initialize to have run first.
		/// </summary>
		GatewayController _controller;

		/// <summary>
		/// The model currently bound to the view; DisplayDrivers replaces it, and the delete
		/// handlers remove nodes from its category nodes, so they act on whichever model was bound
		/// last.
		/// </summary>
		DriverTreeTableModel _model = new DriverTreeTableModel();
		/// <summary>
		/// True while a context menu is being shown, so a mouse-up arriving meanwhile does not open
		/// a second one.
		/// </summary>
		bool _bInContextMenu = false;
		/// <summary>
		/// Holder for the context menus: each menu is added to it just before being shown and
		/// removed again afterwards.
		/// </summary>
		MenuBar _menuBar;
		private System.ComponentModel.IContainer components;
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView driverTreeTableView;
		private NodeDetailsPage detailsPage;
		
		public BlockDriverPage() {
			InitializeComponent();

			this._menuBar = new MenuBar();
			this._menuBar.Renderer = new WhidbeyRenderer();

			driverTreeTableView.MouseUp += new MouseEventHandler(OnTreeViewMouseUp);
		}

		private void OnTreeViewMouseUp(object sender, MouseEventArgs e) {
			if(sender == this.driverTreeTableView) {
				ITreeTableNode selectedNode = GetSelectedNode();
				// Only a right click with a selected node opens a menu; with nothing selected
				// GetSelectedNode returns null and the click is ignored.
				if(!_bInContextMenu && e.Button == MouseButtons.Right && selectedNode != null) {
					MenuBarItem ctx = CreateContextMenu(selectedNode);
	
					try {
						_bInContextMenu = true;
						Point pos = e.Location;
						// Places the menu two pixels right of the pointer.
						pos.X += 2;
						pos.Y = pos.Y;
						this._menuBar.Items.Add(ctx);
						ctx.Show(sender as Control, pos);
					} finally {
						this._menuBar.Items.Remove(ctx);
						_bInContextMenu = false;
					}
				}
			}
		}

		/// <summary>
		/// Builds the menu for the node's kind: a category node gets a single New entry for that
		/// category, and a driver node gets a single Delete entry. Any other node gets an empty
		/// menu.
		/// </summary>
		private MenuBarItem CreateContextMenu(ITreeTableNode selectedNode) {
			MenuBarItem contextMenu = new MenuBarItem();
			if(selectedNode is DriverCategoryNode) {
				DriverCategoryNode driverNode = selectedNode as DriverCategoryNode;
				if(driverNode.UserObject == DriverCategory.ComPort) {// ComPortCategory
					MenuButtonItem menuItem = new MenuButtonItem(Res.MenuNew, delegate(object o, EventArgs e) {
						CreateComPort(driverNode);
					});
					menuItem.Icon = MenuIcons.NewComPort;
					contextMenu.Items.Add(menuItem);
				} else if(driverNode.UserObject == DriverCategory.Udp) {// UdpCategory
					MenuButtonItem menuItem = new MenuButtonItem(Res.MenuNew, delegate(object o, EventArgs e) {
						CreateUdpDriver(driverNode);
					});
					menuItem.Icon = MenuIcons.NewUdpDriver;
					contextMenu.Items.Add(menuItem);
				} else if(driverNode.UserObject == DriverCategory.Shm) {// SharedMemoryCategory
					MenuButtonItem menuItem = new MenuButtonItem(Res.MenuNew, delegate(object o, EventArgs e) {
						CreateShmDriver(driverNode);
					});
					menuItem.Icon = MenuIcons.NewSharedMemory;
					contextMenu.Items.Add(menuItem);
				}
			} else if(selectedNode is ComPortNode) {
				MenuButtonItem menuItem = new MenuButtonItem(Res.MenuDelete, delegate(object o, EventArgs e) {
					DeleteComPort(selectedNode as ComPortNode);
				});
				menuItem.Icon = MenuIcons.Delete;
				contextMenu.Items.Add(menuItem);
			} else if(selectedNode is UdpNode) {
				UdpNode udpNode = selectedNode as UdpNode;
				MenuButtonItem menuItem = new MenuButtonItem(Res.MenuDelete, delegate(object o, EventArgs e) {
					DeleteUdpDriver(selectedNode as UdpNode);
				});
				menuItem.Icon = MenuIcons.Delete;
				// The default Ethernet driver is not deleted from here, so its Delete entry is
				// shown disabled.
				menuItem.Enabled = !(udpNode.Driver == DefaultDrivers.EtherXDriver);
				contextMenu.Items.Add(menuItem);
			} else if(selectedNode is ShmNode) {
				MenuButtonItem menuItem = new MenuButtonItem(Res.MenuDelete, delegate(object o, EventArgs e) {
					DeleteShmDriver(selectedNode as ShmNode);
				});
				menuItem.Icon = MenuIcons.Delete;
				contextMenu.Items.Add(menuItem);
			}
			return contextMenu;
		}

		/// <summary>
		/// The node is removed only if the controller reports that it deleted the driver; otherwise
		/// the tree stays as it was.
		/// </summary>
		private void DeleteShmDriver(ShmNode shmNode) {
			if(_controller.DeleteShmDriver(shmNode.UserObject)) {
				_model.ShmCategoryNode.RemoveChild(shmNode);
			}
		}

		/// <summary>
		/// The controller decides whether a driver is created. On null nothing changes; otherwise
		/// the new node is added under the category, selected and scrolled into view.
		/// </summary>
		private void CreateShmDriver(DriverCategoryNode driverNode) {
			ShmDrv drv = _controller.CreateShmDriver(driverNode);
			if(drv != null) {
				ShmNode node = new ShmNode(drv);
				driverNode.AddChild(node);
				SelectNode(node);
			}
		}

		private void DeleteUdpDriver(UdpNode udpNode) {
			if(_controller.DeleteUdpDriver(udpNode.UserObject)) {
				_model.UdpCategoryNode.RemoveChild(udpNode);
			}
		}

		private void CreateUdpDriver(DriverCategoryNode driverNode) {
			UdpDrv drv = _controller.CreateUdpDriver(driverNode);
			if(drv != null) {
				UdpNode node = new UdpNode(drv);
				driverNode.AddChild(node);
				SelectNode(node);
			}
		}

		private void DeleteComPort(ComPortNode comPortNode) {
			if(_controller.DeleteComPort(comPortNode.UserObject)) {
				_model.ComPortCategoryNode.RemoveChild(comPortNode);
			}
		}

		private void CreateComPort(DriverCategoryNode driverNode) {
			ComPortDrv drv = _controller.CreateComPort(driverNode);
			if(drv != null) {
				ComPortNode node = new ComPortNode(drv);
				driverNode.AddChild(node);
				SelectNode(node);
			}
		}

		/// <summary>
		/// Must be called before the page is used; it also hands the controller to the details
		/// pane, which sets up its child views there.
		/// </summary>
		public void Initialize(GatewayController controller) {
			this._controller = controller;
			_controller.DriverPage = this;
			this.detailsPage.Initialize(controller);
		} 

		private void RouterPage_Load(object sender, EventArgs e) {
		}

		/// <summary>
		/// Nodes that implement IDetailsProvider fill the details pane themselves; any other node,
		/// or no selection, shows the empty view.
		/// </summary>
		private void driverTreeTableView_SelectionChanged(object sender, EventArgs e) {
			ITreeTableNode selectedNode = GetSelectedNode();
			IDetailsProvider detailsProvider = selectedNode as IDetailsProvider;
			if(detailsProvider != null) {
				detailsProvider.ShowDetails(detailsPage);
			} else {
				detailsPage.ShowUnknownNode();
			}
		}

		/// <summary>
		/// Maps the first selected view node back to its model node, or returns null when nothing
		/// is selected.
		/// </summary>
		private ITreeTableNode GetSelectedNode() {
			SelectedTreeTableViewNodeCollection selectedNodes = driverTreeTableView.SelectedNodes;
			if(selectedNodes.Count > 0) {
				TreeTableViewNode modelNode = selectedNodes[0];
				ITreeTableNode result = driverTreeTableView.GetModelNode(modelNode);
				return result;
			}
			return null;

		}


		/// <summary>
		/// If the node has no view node, GetViewNode gives null and nothing is selected.
		/// </summary>
		private void SelectNode(ITreeTableNode node) {
			TreeTableViewNode viewNode = driverTreeTableView.GetViewNode(node);
			if (viewNode != null) {
				viewNode.Selected = true;
				viewNode.EnsureVisible(0);
			}
		}


		/// <summary>
		/// Replaces the whole model instead of clearing the old one, so calling it again does not
		/// duplicate nodes; all categories are expanded afterwards.
		/// </summary>
		internal void DisplayDrivers(List<ComPortDrv> comPorts, List<UdpDrv> udpDrivers, List<ShmDrv> shmDrivers) {
			this._model = new DriverTreeTableModel();
			_model.DisplayDrivers(comPorts, udpDrivers, shmDrivers);
			driverTreeTableView.Model = _model;
			driverTreeTableView.ExpandAll();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockDriverPage));
			this.driverTreeTableView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this.detailsPage = new NodeDetailsPage();
			this.SuspendLayout();
			// 
			// driverTreeTableView
			// 
			resources.ApplyResources(this.driverTreeTableView, "driverTreeTableView");
			this.driverTreeTableView.BackColor = System.Drawing.SystemColors.Window;
			this.driverTreeTableView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.driverTreeTableView.DoNotShrinkColumnsAutomatically = false;
			this.driverTreeTableView.GridLines = false;
			this.driverTreeTableView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.driverTreeTableView.HideSelection = true;
			this.driverTreeTableView.ImmediateEdit = false;
			this.driverTreeTableView.Indent = 20;
			this.driverTreeTableView.KeepColumnWidthsAdjusted = true;
			this.driverTreeTableView.Model = null;
			this.driverTreeTableView.MultiSelect = false;
			this.driverTreeTableView.Name = "driverTreeTableView";
			this.driverTreeTableView.OpenEditOnDblClk = false;
			this.driverTreeTableView.ReadOnly = false;
			this.driverTreeTableView.Scrollable = true;
			this.driverTreeTableView.ShowLines = true;
			this.driverTreeTableView.ShowPlusMinus = true;
			this.driverTreeTableView.ShowRootLines = true;
			this.driverTreeTableView.SelectionChanged += new System.EventHandler(this.driverTreeTableView_SelectionChanged);
			// 
			// detailsPage
			// 
			resources.ApplyResources(this.detailsPage, "detailsPage");
			this.detailsPage.Name = "detailsPage";
			// 
			// BlockDriverPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.detailsPage);
			this.Controls.Add(this.driverTreeTableView);
			this.Name = "BlockDriverPage";
			this.Load += new System.EventHandler(this.RouterPage_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	/// <summary>
	/// Tree model with one Driver column and three fixed root category nodes, in the order COM
	/// port, UDP, shared memory; the page uses the category properties to add and remove driver
	/// nodes.
	/// </summary>
	internal class DriverTreeTableModel : DefaultTreeTableModel {

		private DriverCategoryNode _comPortCategoryNode;
		internal DriverCategoryNode ComPortCategoryNode {
			get { return this._comPortCategoryNode; }
		}

		private DriverCategoryNode _udpCategoryNode;
		internal DriverCategoryNode UdpCategoryNode {
			get { return this._udpCategoryNode; }
		}

		private DriverCategoryNode _shmCategoryNode;
		internal DriverCategoryNode ShmCategoryNode {
			get { return this._shmCategoryNode; }
		}

		internal DriverTreeTableModel() {
			AddColumn("Driver", HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, IconTextBoxTreeTableViewEditor.TextBox, false);
			this._comPortCategoryNode = new DriverCategoryNode(DriverCategory.ComPort, this, null);
			this._udpCategoryNode = new DriverCategoryNode(DriverCategory.Udp, this, null);
			this._shmCategoryNode = new DriverCategoryNode(DriverCategory.Shm, this, null);
			AddRootNode(_comPortCategoryNode);
			AddRootNode(_udpCategoryNode);
			AddRootNode(_shmCategoryNode);

		}

		/// <summary>
		/// Appends one node per driver under its category, in list order. Each list must be
		/// non-null, since foreach throws on null. It does not clear existing children, so it is
		/// called on a fresh model.
		/// </summary>
		internal void DisplayDrivers(List<ComPortDrv> comPorts, List<UdpDrv> udpDrivers, List<ShmDrv> shmDrivers) {
			foreach(var comPort in comPorts)
				this._comPortCategoryNode.AddChild(new ComPortNode(comPort));

			foreach(var udpDriver in udpDrivers)
				this._udpCategoryNode.AddChild(new UdpNode(udpDriver));

			foreach(var shmDriver in shmDrivers)
				this._shmCategoryNode.AddChild(new ShmNode(shmDriver));
		}

	}


}
