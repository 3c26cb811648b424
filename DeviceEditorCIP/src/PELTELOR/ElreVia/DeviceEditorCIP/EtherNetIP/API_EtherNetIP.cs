/*
 * Declares the internal enumerations of the EtherNet/IP editor: instance parameter keys,
 * supported-function flags, TCP setting flag positions and connection options. It also declares
 * the public kinds of channel mapping entry.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
	#region Using Directives

	using System.Windows.Forms;

	#endregion Using Directives

	internal enum RemoteAdapterInstanceParam
	{
		FBTYPE,
		FBDIAGTYPE,
		INITMETHODNAME,
		REQUIREDLIB
	}

	internal enum FLAGS_SupportedFunctions
	{
		DHCP_SUPPORTED,
		BOOTP_SUPPORTED,
		STATICIP_SUPPORTED,
		SUBNETMASK_SUPPORTED,
		GATEWAYADR_SUPPORTED,
		ETHSPEED_SUPPORTED,
		ETHDUPLEX_SUPPORTED,
		OPT_AUTO_REESTABLISH_SUPPORTED,
		ETH_SYSTEMSETTINGS_SUPPORTED
	};

	/// <summary>
	/// Each member has an explicit value, with a gap from 4 to 10, so adding a member does not
	/// shift the others.
	/// </summary>
	internal enum TCPFLAGPOS
	{
		IPADDRESS_AVAILABLE = 0,
		NETMASK_AVAILABLE = 1,
		GATEWAY_AVAILABLE = 2,
		BOOTP_ENABLE = 3,
		DHCP_ENABLE = 4,
		AUTO_NEGOTIATION = 10,
		FULL_DUPLEX = 11,
		MBIT100 = 12
	};

	internal enum Options
	{
		AUTO_REESTABLISH_CONNECTIONS
	}

	/// <summary>
	/// Defines the types of relation of a channel mapping entry from values to IEC variables.
	/// </summary>
	public enum ChannelMappingType
	{
		WORD,
		BYTE,
		BYTE_ARRAY,
		CIPPARAMETER
	}
}
