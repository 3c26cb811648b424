namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Error state of a library.
	/// </summary>
	public enum LibraryErrorState
	{
		/// <summary>
		/// NoError is 0, so an unset value means no error.
		/// </summary>
		NoError = 0,
		Error = 1,
		DependencyError = 2,
		Tampered = 3
	} //LibraryErrorState

	/// <summary>
	/// Availability state of a library.
	/// </summary>
	public enum LibraryState
	{
		/// <summary>
		/// Unknown is 0, so an unset value reads as Unknown.
		/// </summary>
		Unknown = 0,
		Available = 1,
		Unavailable = 2,
		UnavailableOptional = 3,
		UnavailableNotRequired = 4,
		Unlicensed = 5,
		Tampered = 6,
		SignedLegacy = 7,
		SignedWithCertificate = 8,
		NotYetAvailable = 9
	} //LibraryState
}//namespace
