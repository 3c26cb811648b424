using System;

namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>A stage of an environment update begins or ends.</summary>
	public class UpdateEnvironmentEventArgs : EventArgs
	{
		public UpdateEnvironmentEventArgs(UpdateEnvironmentStage stage)
		{
			Stage = stage;
		}

		public UpdateEnvironmentStage Stage { get; }
	}
}
