using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodeMIPS
{
	/// <summary>
	/// The platform services that the MIPS code generator uses.
	/// </summary>
	internal static class APEnvironment
	{
		public static ITargetSettingsProvider TargetSettingsProvider
		{
			get { return (ITargetSettingsProvider)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider"); }
		}
	}
}
