/*
 * Exposes two code-generator target settings as static properties, each looked up by its path
 * string from the environment's target settings provider.
 */
namespace PELTELOR.ElreVia.AutoDeclare
{
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.Core.TargetSettings;

	[TypeGuid("{63EE448B-1A68-4601-B4F0-DF04DC96B50C}")]
	internal class LocalTargetSettings : ITargetSettingsUser
	{
		internal static IRegisteredTargetSetting LintDataTypes
		{
			get
			{
				// Each read repeats the provider lookup, since nothing is cached here.
				return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\lint-data-types");
			}
		}

		internal static IRegisteredTargetSetting LRealDataType
		{
			get
			{
				return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\lreal-data-type");
			}
		}
	}
}
