using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodeARM
{
	/// <summary>
	/// The target settings that the ARM back end reads from the device.
	/// </summary>
	[TypeGuid("{E5B2947C-0D3F-4C81-A6E9-27F14B8D3C05}")]
	internal class LocalTargetSettings : ITargetSettingsUser
	{
		internal static IRegisteredTargetSetting MotorolaByteOrder
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\motorola-byteorder", false); }
		}

		/// <summary>The floating-point unit: "none", "single" (REAL) or "double" (REAL and LREAL).</summary>
		internal static IRegisteredTargetSetting FPU
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\fpu", "none"); }
		}

		internal static IRegisteredTargetSetting HardwareDivide
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\hardware-divide", false); }
		}

		internal static IRegisteredTargetSetting LoadStoreExclusive
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\load-store-exclusive", false); }
		}

		internal static IRegisteredTargetSetting ExternalLinkage
		{
			get { return APEnvironment.TargetSettingsProvider.GetSetting("codegenerator\\external-linkage", string.Empty); }
		}
	}

	/// <summary>
	/// The platform services that the ARM back end uses.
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
