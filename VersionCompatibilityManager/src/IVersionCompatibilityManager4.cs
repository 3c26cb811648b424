using System;

namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>The version compatibility manager system instance, as far as it tells the stages of an environment update.</summary>
	public interface IVersionCompatibilityManager4
	{
		event EventHandler<UpdateEnvironmentEventArgs> BeginUpdateEnvironmentStage;

		event EventHandler<UpdateEnvironmentEventArgs> EndUpdateEnvironmentStage;
	}
}
