namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Result of matching an item against a filter entry.
	/// </summary>
	internal enum FilterEntryMatch
	{
		/// <summary>
		/// NotApplicable is 0, so an unset result applies no filter.
		/// </summary>
		NotApplicable = 0,
		Hide = 1,
		Show = 2
	} //FilterEntryMatch

	/// <summary>
	/// Kind of match found by the full text search.
	/// </summary>
	internal enum FullTextSearchMatchType
	{
		/// <summary>
		/// Values rise from Comment to Exact, so any numeric comparison of matches depends on this
		/// order.
		/// </summary>
		Comment = 0,
		Partial = 1,
		Exact = 2
	} //FullTextSearchMatchType

	/// <summary>
	/// Result of comparing the quality of two full text search matches.
	/// </summary>
	internal enum FullTextSearchQualityComparison
	{
		/// <summary>
		/// Different is 0, so an unset comparison reads as Different, not Equal.
		/// </summary>
		Different = 0,
		Better = 1,
		Worse = 2,
		Equal = 3
	} //FullTextSearchQualityComparison

	/// <summary>
	/// Kind of match found by a search.
	/// </summary>
	internal enum MatchType
	{
		Comment = 0,
		Partial = 1,
		Exact = 2
	} //MatchType

	/// <summary>
	/// Result of comparing the quality of two matches.
	/// </summary>
	internal enum QualityComparison
	{
		Different = 0,
		Better = 1,
		Worse = 2,
		Equal = 3
	} //QualityComparison
}//namespace
