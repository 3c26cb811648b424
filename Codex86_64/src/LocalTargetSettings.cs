/*
 * Exposes target settings to the code generator as static properties, each looked up by key from
 * the environment's target settings provider. Most properties repeat the lookup on every access.
 * SSE2Unit instead stores its result in a static field, so only its first successful lookup
 * reaches the provider.
 */
using Microsoft.Win32;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.TargetSettings;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Codex86_64
{
	#region Local Target Settings

	[TypeGuid("{9EBF8C35-953A-4910-B89C-0250CD744FE8}")]
	class LocalTargetSettings : ITargetSettingsUser
	{
		//Precalculated properties
		static IRegisteredTargetSetting _tsSSE2Unit;

		//Locally used properties
		internal static IRegisteredTargetSetting SetNextStatementSupported { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting("runtime_features\\set_next_statement_supported"); } }
		/// <summary>
		/// The first two keys are written inline as backslash-separated paths; the rest come from
		/// CGConstants.
		/// </summary>
		internal static IRegisteredTargetSetting RuntimeVersion { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting("runtime_identification\\version"); } }
		internal static IRegisteredTargetSetting TrgOperatingSystem { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_OPERATING_SYSTEM); } }
		internal static IRegisteredTargetSetting WindowsStackAllocation { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_WINDOWS_STACK_ALLOCATION); } }
		/// <summary>
		/// The lookup is repeated while it returns null. Once a setting is stored, the same object
		/// is returned for the rest of the process. This is the only lookup that passes the extra
		/// true argument.
		/// </summary>
		internal static IRegisteredTargetSetting SSE2Unit { get { if (_tsSSE2Unit == null) _tsSSE2Unit = (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_SSE2_UNIT, true); return _tsSSE2Unit; } }
		internal static IRegisteredTargetSetting AVXUnit { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_AVX_UNIT); } }
		internal static IRegisteredTargetSetting BreakpointMarkAfterExternalCall { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_BREAKPOINT_MARK_AFTER_EXTERNAL_CALL); } }
		internal static IRegisteredTargetSetting LTick { get { return (IRegisteredTargetSetting)APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_LTICK); } }
	}

	#endregion
}
