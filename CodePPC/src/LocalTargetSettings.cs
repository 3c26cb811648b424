using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodePPC
{
	/// <summary>
	/// The target settings that the PowerPC back end reads from the device.
	/// </summary>
	[TypeGuid("{C4E81A27-5B90-4F3D-8E62-1D7A9B03F5C6}")]
	internal class LocalTargetSettings : ITargetSettingsUser
	{
		internal static IRegisteredTargetSetting MotorolaByteOrder
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\motorola-byteorder", true); }
		}

		internal static IRegisteredTargetSetting ExternalLinkage
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\external-linkage", string.Empty); }
		}
	}

	/// <summary>
	/// The platform services that the PowerPC back end uses.
	/// </summary>
	internal static class APEnvironment
	{
		public static ITargetSettingsProvider TargetSettingsProvider
		{
			get { return (ITargetSettingsProvider)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider"); }
		}
	}
}
