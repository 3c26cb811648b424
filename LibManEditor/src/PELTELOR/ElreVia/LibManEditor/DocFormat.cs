namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>The format of a library's documentation (its project information's "DocFormat").</summary>
	internal enum DocFormat
	{
		Html,
		ReStructuredText
	}
}
