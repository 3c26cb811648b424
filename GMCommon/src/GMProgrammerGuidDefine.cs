using System;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// GUIDs and lists of the OEM layer.
	/// </summary>
	public static class GMProgrammerGuidDefine
	{
		/// <summary>The command category of this product's own commands (GMCommandCategory).</summary>
		public static readonly Guid GMCATEGORY = new Guid("{C2B7E0D4-5A61-4F3E-9B8D-1E2F3A4B5C60}");

		/// <summary>
		/// Option editors that the product does not show (the suffix of "DisplayOptionEditor_" keys).
		/// The product names none yet.
		/// </summary>
		public static readonly string[] OPTIONBLACKLIST = new string[0];

		/// <summary>The platform's "Help > Contents" command, renamed to the manual (111).</summary>
		public static readonly Guid GUIDHELPCONTENTSCOMMAND = new Guid("{0C8E5B3A-71D4-4A26-9F1E-6B2D8C4A5E13}");

		/// <summary>The platform's "Help > About" command, replaced by the product's About dialog (111).</summary>
		public static readonly Guid GUIDABOUTCOMMAND = new Guid("{9A4F2D61-E3B8-4C07-8A5D-1F6E9B2C7D38}");

		/// <summary>The platform's "Window > Reset window layout" command, asked first (111).</summary>
		public static readonly Guid GUIDRESETWINDOWLAYOUT = new Guid("{D2E6A8F3-4B19-4C7E-B05A-7E3C9F1D2B86}");

		/// <summary>The product's online-help service that opens the PDF manual (111, OnlineHelpService).</summary>
		public static readonly Guid GUIDGM1ONLINEHELPSERVICE = new Guid("{6F1B3D85-2C47-4E9A-B8D0-5A7C3E1F9B24}");
	
		/// <summary>The platform's "File > New" command (the stand-in's "project new").</summary>
		public static readonly Guid GUIDFILENEWCOMMAND = new Guid("{5B7C2E11-94A3-4F0D-8C6E-1D2A3B4C5E61}");

		/// <summary>The platform's "Scan network" command of the communication settings page.</summary>
		public static readonly Guid GUIDSCANNETWORKCOMMAND = new Guid("{3A9D5E27-B6C1-4F08-9E42-D7A1C5F3B860}");
	
		/// <summary>The platform's dialog that scans the network for a controller (ISelectDeviceService3).</summary>
		public static readonly Guid GUIDSELECTDEVICESERVICE = new Guid("{E4B7C2A9-6D31-4F85-A0C6-2B9E8D4F1A73}");
	
		/// <summary>The soft-motion package's profile manager (ISoftMotionProfileMgr): the installed versions.</summary>
		public static readonly Guid GUIDSOFTMOTIONOPTIONEDITOR = new Guid("{9D3E7B21-4C86-4A5F-B1E0-2F8C6A4D7E39}");

		/// <summary>The object GUID of each project's workspace object (the project options).</summary>
		public static readonly Guid GUIDWORKSPACEOBJECT = new Guid("{0B9E4D27-C6A1-4F38-9E52-7D3A1C8F6B05}");
	}
}
