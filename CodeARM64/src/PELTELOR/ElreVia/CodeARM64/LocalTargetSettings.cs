/*
 * Exposes three target settings used by code generation (byte order, stack alignment and external
 * linkage) through the target settings provider. That provider, like the compiler version manager,
 * is fetched from the component manager singleton by its full interface name.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodeARM64
{
	/// <summary>
	/// The target settings that the ARM64 back end reads from the device.
	/// </summary>
	[TypeGuid("{6E0C4B8A-2F61-4D57-A1C3-9B2E7D5F0A64}")]
	internal class LocalTargetSettings : ITargetSettingsUser
	{
		internal static IRegisteredTargetSetting MotorolaByteOrder
		{
			// Every read asks the provider again and nothing is cached here, so each access
			// repeats the component lookup in APEnvironment.
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\motorola-byteorder", false); }
		}

		internal static IRegisteredTargetSetting StackAlignment
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("memory-layout\\stack-alignment", 16); }
		}

		internal static IRegisteredTargetSetting ExternalLinkage
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\external-linkage", string.Empty); }
		}
	}

	/// <summary>
	/// The platform services that the ARM64 back end uses.
	/// </summary>
	internal static class APEnvironment
	{
		public static ICompilerVersionManager CompilerVersionMgr
		{
			get { return (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager"); }
		}

		public static ITargetSettingsProvider TargetSettingsProvider
		{
			get { return (ITargetSettingsProvider)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider"); }
		}
	}
}
