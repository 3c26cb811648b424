namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// The product's standard devices of a project; GMObjectsHelper tells whether an object is one of
	/// them and finds it in a project.
	/// </summary>
	public enum SpecifiedObject
	{
		/// <summary>The product's PLC.</summary>
		PLCDevice,
		/// <summary>The EtherCAT master that the drives plug into.</summary>
		EtherCAT,
		/// <summary>The generic device of several links (its LAN ports).</summary>
		Generic_MultiLinkDevice
	}
}
