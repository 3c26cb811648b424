namespace PELTELOR.ElreVia.OnlineUI
{
	/// <summary>
	/// Represents the options about an *online change* of an application.
	/// </summary>
	/// <remarks>
	/// The enum is only used with an IMultipleDownloadContext.
	/// </remarks>
	public enum OnlineChangeOption
	{
		/// <summary>
		/// Values are fixed at 0, 1 and 2; do not renumber them, because released members keep
		/// their numbers.
		/// </summary>
		[PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
		Never = 0,
		[PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
		Try = 1,
		[PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
		Force = 2
	}
}
