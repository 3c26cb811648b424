using System;
using System.Collections.Generic;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// Batch command names of the OEM layer's commands.
	/// </summary>
	public static class GMProgrammerDefine
	{
		/// <summary>Starts the servo setup tool.</summary>
		public static readonly string[] COMMANDPANATERM = new string[] { "gm", "panaterm" };

		/// <summary>Opens the PDF manual.</summary>
		public static readonly string[] COMMANDONLINEHELP = new string[] { "gm", "guide" };

		/// <summary>Shows the product's About dialog.</summary>
		public static readonly string[] COMMANDABOUTDIALOG = new string[] { "gm", "about" };

		/// <summary>The default task that a new project's wizard puts in the Motion folder.</summary>
		public enum TaskDefault
		{
			/// <summary>The motion task of a controller in automatic operation.</summary>
			AutoMode,
			/// <summary>The motion task of an NC controller that tunes its axes.</summary>
			AutoTuningMode
		}

		/// <summary>The addresses that a new project gives the LAN ports (this build's own values).</summary>
		public const string LANPORT1IPADDRESS = "[192, 168, 1, 5]";
		public const string LANPORT1SUBNETMASK = "[255, 255, 255, 0]";
		public const string LANPORT1GATEWAYADDRESS = "[0, 0, 0, 0]";
		public const string LANPORT2IPADDRESS = "[192, 168, 2, 5]";
		public const string LANPORT2SUBNETMASK = "[255, 255, 255, 0]";
		public const string LANPORT2GATEWAYADDRESS = "[0, 0, 0, 0]";

		/// <summary>Updates the controller's firmware.</summary>
		public static readonly string[] COMMANDVERSIONUP = new string[] { "gm", "versionup" };
	
		/// <summary>
		/// The slot modules of the PLC's bus (device type and ID), with their model names: their
		/// parameters are set by the PLC, so the device editor hides their parameter page.
		/// </summary>
		public static readonly Dictionary<Tuple<int, string>, string> SLOTDEVICEPARAMETERIDDICTIONARY = new Dictionary<Tuple<int, string>, string>()
		{
			{ Tuple.Create(40000, "16A9 0200"), "AGM1X64D2" },
			{ Tuple.Create(40000, "16A9 0202"), "AGM1Y64T" },
			{ Tuple.Create(40000, "16A9 0203"), "AGM1Y64P" },
			{ Tuple.Create(40000, "16A9 0206"), "AGM1XY64D2T" },
			{ Tuple.Create(40000, "16A9 0207"), "AGM1XY64D2P" },
			{ Tuple.Create(40000, "16A9 0400"), "AGM1AD8" },
			{ Tuple.Create(40000, "16A9 0500"), "AGM1DA4" },
			{ Tuple.Create(40000, "16A9 0600"), "AGM1PG04T" },
			{ Tuple.Create(40000, "16A9 0601"), "AGM1PG04L" },
			{ Tuple.Create(40000, "16A9 0801"), "AGM1NSCS1M1" },
			{ Tuple.Create(40000, "16A9 0804"), "AGM1NSCM2" },
			{ Tuple.Create(40000, "16A9 0805"), "AGM1NSCS2" },
		};
	
		/// <summary>
		/// The name that the firmware update shows for a slot module (device type and ID), after
		/// "Slot&lt;n&gt;_".
		/// </summary>
		public static readonly Dictionary<Tuple<int, string>, string> SLOTDEVICENAMEDICTIONARY = new Dictionary<Tuple<int, string>, string>()
		{
			{ Tuple.Create(40000, "16A9 0200"), "64IN" },
			{ Tuple.Create(40000, "16A9 0202"), "64OUT" },
			{ Tuple.Create(40000, "16A9 0203"), "64OUT" },
			{ Tuple.Create(40000, "16A9 0206"), "32IN_32OUT" },
			{ Tuple.Create(40000, "16A9 0207"), "32IN_32OUT" },
			{ Tuple.Create(40000, "16A9 0400"), "Analog_8IN" },
			{ Tuple.Create(40000, "16A9 0500"), "Analog_4OUT" },
			{ Tuple.Create(40000, "16A9 0600"), "Pulse_4Axes" },
			{ Tuple.Create(40000, "16A9 0601"), "Pulse_4Axes" },
			{ Tuple.Create(40000, "16A9 0801"), "Serial_Com" },
			{ Tuple.Create(40000, "16A9 0804"), "Serial_Com" },
			{ Tuple.Create(40000, "16A9 0805"), "Serial_Com" },
		};
	}
}
