namespace AEConfiguration
{
	/// <summary>
	/// Enumeration of all flags for ROW attributes
	/// </summary>
	public enum AckFlags {LoLoAckRequired = 0, loAckRequired, HiAckRequired,HiHiAckRequired, AckRequired};
}
