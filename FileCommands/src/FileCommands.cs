namespace PELTELOR.ElreVia.FileCommands
{

		#region Enums

public enum AtStartup
{
	LoadLastLoadedProject,
	ShowOpenProjectDialogBox,
	ShowNewProjectDialogBox,
	ShowEmptyEnvironment
}
public enum AtStartup2
{
	LoadLastLoadedProject,
	ShowOpenProjectDialogBox,
	ShowNewProjectDialogBox,
	ShowEmptyEnvironment,
	/// <summary>
	/// ShowStartPage appears only in AtStartup2, so AtStartup cannot express starting on a start
	/// page.
	/// </summary>
	ShowStartPage
}
#endregion


#region Project Compression

/// <summary>
/// An enumeration that defines all the possible values for
/// the compression level of a compressed/archived project.
/// </summary>
public enum ProjectCompressionLevel
{
	Least = 0,

	Medium = 1,

	/// <summary>
	/// Values are explicit, so persisted or cast settings keep meaning if members are reordered;
	/// Least is 0, so a default-initialised value reads as Least.
	/// </summary>
	Most = 2
}

#endregion

internal enum DirtyState
{
	Clean,
	Dirty,
	Cancelled
}


}
