/*
 * Loads the icons for the driver tree's context menu once, in the static constructor, from
 * embedded .ico and .bmp resources. Bitmaps are made transparent at their top-left pixel color and
 * turned into icons. Any exception during loading is swallowed, so the icon at the failing step
 * and all later ones stay null, and menu items then get a null icon.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Resources;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.OnlineUI;

	public static class MenuIcons {
		/// <summary>
		/// The Delete Icon.
		/// </summary>
		static Icon s_delete;
		/// <summary>
		/// The Remove Icon.
		/// </summary>
		static Icon s_remove;
		/// <summary>
		/// The Add Icon.
		/// </summary>
		static Icon s_add;

		public static Icon Delete {
			get { return s_delete; }
		}

		public static Icon Remove {
			get { return s_remove; }
		}

		public static Icon Add {
			get { return s_add; }
		}

		/// <summary>
		/// Initializes the static part of the MenuIcons class
		/// </summary>
		static MenuIcons() {
			// Loading order matters: if, for example, AddMenuItem fails, NewUdpDriver, NewRouter,
			// NewComPort and NewSharedMemory also remain null.
			try {
				s_delete = LoadIcon("DeleteMenuItem");
				s_remove = LoadIcon("RemoveMenuItem");
				s_add = LoadIcon("AddMenuItem");

				s_newUdpDriver = LoadIcon("NetworkAdapter");
				Bitmap bmp = LoadImage("Router");
				s_newRouter = Icon.FromHandle(bmp.GetHicon());
				bmp = LoadImage("ComPort");
				s_newComPort = Icon.FromHandle(bmp.GetHicon());
				bmp = LoadImage("SharedMemory");
				s_newSharedMemory = Icon.FromHandle(bmp.GetHicon());
			} catch (Exception) {
			}
		}
		private static Icon LoadIcon(string stIconName) {
			string stResource = "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources." + stIconName + ".ico";
			return SystemInstances.Engine.ResourceManager.GetIcon(typeof(MenuIcons), stResource);
		}
		public static Bitmap LoadImage(string stIconName) {
			string stResource = "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources." + stIconName + ".bmp";
			Bitmap b = SystemInstances.Engine.ResourceManager.GetBitmap(typeof(MenuIcons), stResource);
			// The color of pixel (0,0) becomes transparent everywhere in the bitmap, so that color
			// must appear only in the background.
			b.MakeTransparent(b.GetPixel(0, 0));
			return b;
		}




		/// <summary>
		/// The New icons have public setters, so other code can replace what the static constructor
		/// loaded.
		/// </summary>
		private static Icon s_newRouter;
		public static Icon NewRouter {
			get { return s_newRouter; }
			set { s_newRouter = value; }
		}


		private static Icon s_newComPort;
		public static Icon NewComPort {
			get { return s_newComPort; }
			set { s_newComPort = value; }
		}

		private static Icon s_newUdpDriver;
		public static Icon NewUdpDriver {
			get { return s_newUdpDriver; }
			set { s_newUdpDriver = value; }
		}
		private static Icon s_newSharedMemory;
		public static Icon NewSharedMemory {
			get { return s_newSharedMemory; }
			set { s_newSharedMemory = value; }
		}
	}
}
