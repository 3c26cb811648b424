/*
 * Holds the fixed texts of the gateway configuration pages as constants: default names, validation
 * errors, status texts, menu entries and category captions. The texts containing {0} are format
 * strings that callers fill with string.Format.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>The texts of the gateway configuration pages.</summary>
	internal static class Res
	{
		internal const string DefaultComPortName = "COM port {0}";
		internal const string DefaultUdpDriverName = "UDP driver {0}";
		internal const string DefaultShmDriverName = "Shared memory {0}";
		/// <summary>
		/// GatewayData fills {0} with the router's index plus one, so the router at index 0 is
		/// named "Router 1".
		/// </summary>
		internal const string DefaultRouterName = "Router {0}";
		internal const string ErrorReservedName = "The name is reserved for the gateway's Ethernet driver.";
		internal const string ErrorDuplicateName = "Another driver has this name.";
		internal const string ErrorNotAscii = "A name is of printable ASCII characters and not empty.";
		internal const string ErrorBaudrate = "The baud rate must be greater than 0.";
		internal const string ErrorLocalAddress = "The local address is a hexadecimal number of up to 4 digits.";
		internal const string ErrorIPAddress = "The address is no IP address.";
		internal const string ErrorPort = "The port is a number from 1 to 65535.";
		internal const string ErrorUnresolvedDriverRef = "No block driver of this name is configured.";
		internal const string InfoDefaultEthernetConfig = "The Ethernet driver is configured with the gateway's network settings.";
		/// <summary>
		/// RouterPage appends this text, after a space, to a net whose reference has no driver.
		/// </summary>
		internal const string Unresolved = "(not configured)";
		internal const string MenuNew = "New";
		internal const string MenuDelete = "Delete";
		internal const string CategoryComPort = "COM ports";
		internal const string CategoryUdp = "UDP drivers";
		internal const string CategoryShm = "Shared memory";
	}
}
