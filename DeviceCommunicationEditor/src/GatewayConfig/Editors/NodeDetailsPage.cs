/*
 * Details pane that holds one editor page per kind of tree node, plus an empty page and a message
 * page, and shows one of them at a time. Initialize must run before any Show method. It hides
 * every page and adds each one as a child control and to the view list, since ShowView only
 * toggles pages in that list. The Show methods hand the selected object to the matching page and
 * then make that page the visible one.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors {
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;

	public class NodeDetailsPage : UserControl {
		GatewayController _controller;
		private IContainer components;
		RouterInstancePage _routerInstancePage = new RouterInstancePage();
		SimpleComPortPage _comPortPage = new SimpleComPortPage();
		UdpDriverPage _udpPage = new UdpDriverPage();
		SharedMemoryPage _shmPage = new SharedMemoryPage();
		UserControl _emptyPage = new UserControl();
		MessagePage _messagePage = new MessagePage();
		List<UserControl> _views = new List<UserControl>();

		public NodeDetailsPage()
			: base() {
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public void Initialize(GatewayController controller) {
			this._controller = controller;
			this._comPortPage.Visible = false;
			this._routerInstancePage.Visible = false;
			this._udpPage.Visible = false;
			this._shmPage.Visible = false;
			this._emptyPage.Visible = false;
			this._messagePage.Visible = false;

			AddView(_comPortPage);
			AddView(this._routerInstancePage);
			AddView(_udpPage);
			AddView(_shmPage);
			AddView(_emptyPage);
			AddView(this._messagePage);
		}

		private void AddView(UserControl view) {
			this.Controls.Add(view);
			this._views.Add(view);
		}

		/// <summary>
		/// Sets Visible true only on the given view and false on all others; a view not in the list
		/// leaves every page hidden.
		/// </summary>
		private void ShowView(UserControl view) {
			foreach(UserControl element in _views) {
				element.Visible = view == element;
			}
		}

		internal void ShowUnknownNode() {
			ShowView(this._emptyPage);
		}

		internal void ShowComPort(ComPortDrv comPort) {
			this._comPortPage.ComPort = comPort;
			ShowView(_comPortPage);
		}

		/// <summary>
		/// The default Ethernet driver gets an informational message instead of the UDP editor.
		/// </summary>
		public void ShowUdp(UdpDrv udp) {
			if(udp != DefaultDrivers.EtherXDriver) {
				this._udpPage.UdpDrv = udp;
				ShowView(_udpPage);
			} else {
				ShowMessage(Res.InfoDefaultEthernetConfig);
			}
		}

		internal void ShowRouterDetails(CmpRouterInstance routerInstance) {
			this._routerInstancePage.Router = routerInstance;
			ShowView(this._routerInstancePage);
		}

		internal void ShowShm(ShmDrv shmDrv) {
			this._shmPage.ShmDrv = shmDrv;
			ShowView(_shmPage);
		}

		private void ShowMessage(string message) {
			this._messagePage.ShowMessage(message);
			ShowView(this._messagePage);
		}

		/// <summary>
		/// Dispatches on the driver's runtime type. Null means the driver reference could not be
		/// resolved and shows an error message, while any other type shows the empty page.
		/// </summary>
		internal void ShowBlockDriver(ICmpBlkDrv driver) {
			if(driver is ComPortDrv) {
				ShowComPort(driver as ComPortDrv);
			} else if(driver is UdpDrv) {
				ShowUdp(driver as UdpDrv);
			} else if(driver is ShmDrv) {
				ShowShm(driver as ShmDrv);
			} else if(driver == null) {
				ShowMessage(Res.ErrorUnresolvedDriverRef);
			} else { 
				ShowUnknownNode();
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			// 
			// NodeDetailsPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

		}
		#endregion

	}
}
