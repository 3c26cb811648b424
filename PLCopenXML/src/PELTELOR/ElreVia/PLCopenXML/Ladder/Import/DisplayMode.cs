namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import
{
	/// <summary>
	/// The Display Mode of an LD/FBD/ or IL POU
	/// </summary>
	public enum DisplayMode
	{
		/// <summary>
		/// The explicit values fix the numeric codes if a mode is stored or compared as an integer.
		/// </summary>
		LD = 0,
		FBD = 1,
		IL = 2,
	}
}
