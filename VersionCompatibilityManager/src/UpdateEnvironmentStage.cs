namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>The stages of an update of a project's environment (device, compiler, libraries).</summary>
	public enum UpdateEnvironmentStage
	{
		/// <summary>No update runs; devices are reconnected as usual.</summary>
		ReconnectingDevices,
		/// <summary>The projects of the environment are opened and changed.</summary>
		AccessingProjects,
		Completed
	}
}
