namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// The numeric values are explicit, so existing members must keep their numbers when members
	/// are added.
	/// </summary>
	internal enum DataSourceStateId : int
	{
		/// <summary>
		/// Unknown state
		/// </summary>
		Undefined = 0,
		/// <summary>
		/// State object
		/// </summary>
		State = 1,
		/// <summary>
		/// Error object
		/// </summary>
		Error = 2,
		/// <summary>
		/// License object
		/// </summary>
		License = 3
	}
}
