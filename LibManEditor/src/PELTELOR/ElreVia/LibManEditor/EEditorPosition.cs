namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Parts of the library download editor that can be enabled, disabled, shown or hidden.
	/// </summary>
	public enum EEditorPosition
	{
		/// <summary>
		/// Undefined is 0, the value of an unset field. This enum is not the one of the same name
		/// in the inputs/outputs view.
		/// </summary>
		Undefined = 0,
		StartDownload = 1,
		CancelDownload = 2,
		Uninstall = 3,
		ProgressIndicator = 4,
		Close = 5
	} //EEditorPosition
}//namespace
