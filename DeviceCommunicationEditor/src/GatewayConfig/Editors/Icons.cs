namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.CommonIcons;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.Core.Resources;

	/// <summary>
	/// This class holds the Icons used through out the 
	/// CmpCmpGatewayConfigMgr GUI.
	/// </summary>
	internal class Icons {
		#region Variables
		/// <summary>
		/// The CommonIconsProvider.
		/// </summary>		
		static ICommonIconsProvider s_commonIconsProvider = null;

		/// <summary>
		/// The Empty Icon.
		/// </summary>
		static Image s_Empty = new Bitmap(1, 16);

		/// <summary>
		/// The Error Icon.
		/// </summary>
		static Image s_Error;

		/// <summary>
		/// The Folder Icon.
		/// </summary>
		static Image s_folder;

		static Image s_router;
		static Image s_udpDriver;
		static Image s_shmDriver;
		static Image s_comPort;

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes the static part of the Icons class.
		/// </summary>
		static Icons() {
			// Runs once on first use of Icons. There is no catch here, so an exception makes every
			// later use of Icons throw TypeInitializationException.
			Inintialize();
		}		

		#endregion

		#region Properties
		/// <summary>
		/// An empty Icon to use when no Icon is available.
		/// </summary>	
		public static Image Empty {
			get { return s_Empty; }
		}

		/// <summary>
		/// The Error Icon.
		/// </summary>	
		public static Image Error {
			get { return s_Error; }
		}

		/// <summary>
		/// The Folder Icon.
		/// </summary>
		public static Image Folder {
			get { return s_folder; }
		}

		public static Image Router {
			get { return s_router; }
		}

		#endregion

		#region Methods
		/// <summary>
		/// This method initializes the Icons.
		/// </summary>
		static void Inintialize() {
			// When no common icons provider is found, the folder icon becomes a transparent 16x16
			// bitmap through ConvertToImage(null).
			s_folder = ConvertToImage(GetImageFromCommonIcon(CommonIconNames.FOLDER_SMALL));
			s_Error = ConvertToImage(new ErrorProvider().Icon);
			
			// Only the UDP driver icon is loaded from an .ico resource; the other driver icons are
			// loaded from .bmp resources.
			Icon networkAdapter = LoadIcon("NetworkAdapter");
			s_udpDriver = ConvertToImage(networkAdapter);

			s_router = LoadImage("Router");
			s_shmDriver = LoadImage("SharedMemory");
			s_comPort = LoadImage("ComPort");
		}

		/// <summary>
		/// The resource name is the fixed namespace prefix plus the name plus ".ico"; for example
		/// "NetworkAdapter" gives "...Resources.NetworkAdapter.ico".
		/// </summary>
		public static System.Drawing.Icon LoadIcon(string stIconName) {
			string stResource = "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources." + stIconName + ".ico";
			return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Icons), stResource);
		}
		public static Bitmap LoadImage(string stIconName) {
			string stResource = "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources." + stIconName + ".bmp";
			Bitmap b = SystemInstances.Engine.ResourceManager.GetBitmap(typeof(Icons), stResource);
			return b;
		}

		/// <summary>
		/// This method looks up the appropiate icon from the common icons provider.
		/// </summary>
		/// <param name="stName"></param>
		/// <returns></returns>
		public static Icon GetImageFromCommonIcon(String stName) {
			#region
			// The provider is cached only after it is found. Until then the lookup is repeated on
			// every call, exceptions are swallowed and null is returned.
			if(s_commonIconsProvider == null) {
				try {
					Guid[] singletons = ComponentManager.Singleton.PlugInCache.GetTypes(typeof(ICommonIconsProvider).FullName, null);
					if(singletons != null && singletons.Length > 0) {
						s_commonIconsProvider = ComponentManager.Singleton.CreateInstance(singletons[0]) as ICommonIconsProvider;
					}
				} catch {
				}
			}
			if(s_commonIconsProvider != null) {
				return s_commonIconsProvider.GetIcon(stName);
			}
			return null;
			#endregion
		}

		/// <summary>
		/// This method converts an Icon to an Image.
		/// </summary>
		/// <param name="icon"></param>
		/// <returns></returns>
		internal static Image ConvertToImage(Icon icon) {
			// A null icon gives a 16x16 bitmap in which the colour of pixel (0,0) is made
			// transparent.
			if(icon != null) {
				return(Bitmap.FromHicon(icon.Handle));
			} else {
				Bitmap empty = new Bitmap(16, 16);
				empty.MakeTransparent(empty.GetPixel(0, 0));
				return(empty);
			}
		}

		/// <summary>
		/// Null or unrecognised drivers get Empty, which is a 1x16 bitmap and not 16x16.
		/// </summary>
		internal static Image GetDriverIcon(ICmpBlkDrv driver) {
			if (driver is UdpDrv) {
				return s_udpDriver;
			} else if (driver is ShmDrv) {
				return s_shmDriver;
			} else if (driver is ComPortDrv) {
				return s_comPort;
			} else { 
				Image img = Icons.Empty;
				return img;
			}
		}

		#endregion
	}
}
