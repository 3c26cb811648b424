/*
 * Exposes MIPS target settings read through the environment's settings provider, plus a
 * compiled-code entry interface and enums for runtime operating system, instruction-set bits and
 * string entry kinds. Only the breakpoint-size setting is kept in a static field; the other
 * settings are looked up on each access.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.CodeMIPS
{
	#region Target settings

	[TypeGuid("{364DC66F-BDC1-44EB-BF53-610239AED6E7}")]
	internal class LocalTargetSettings : ITargetSettingsUser
	{
		internal static IRegisteredTargetSetting RTSOperatingSystem
		{
			get
			{
				return APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_RTS_OPERATING_SYSTEM);
			}
		}

		internal static IRegisteredTargetSetting BreakpointSize
		{
			get
			{
				// The lookup happens on first read and the result is stored. A null result is not
				// kept, so the lookup repeats until the provider returns a setting.
				if (_tsBreakpointSize == null)
					_tsBreakpointSize = APEnvironment.TargetSettingsProvider.GetSetting(CGConstants.TRG_BREAKPOINT_SIZE, 8);
				return _tsBreakpointSize;
			}
		}
		internal static IRegisteredTargetSetting StackAlignment
		{
			get
			{
				return APEnvironment.TargetSettingsProvider.GetSetting("memory-layout\\stack-alignment");
			}
		}

		static IRegisteredTargetSetting _tsBreakpointSize = null;
	}

	#endregion

	#region - Interfaces

	public interface IMIPSCompiledCodeEntry : IRiscCompiledCodeEntry
	{
		bool IsBranch();
		/// <summary>
		/// This property is write-only: callers can set it, but the interface gives no way to read
		/// it back.
		/// </summary>
		bool NeedsNop { set; }
	}


	#endregion

	public enum RTSOperatingSystem { None = 0, Linux = 1 }

	/// <summary>
	/// All ISA flag values
	/// </summary>
	[Flags()]
	public enum ISA : uint
	{
		/// <summary>
		/// No FP maintenance 
		/// </summary>
		MISA_FP = 0x01,                         

		/// <summary>
		/// Basic I-Set
		/// </summary>
		MISA_I = 0x02,                         

		/// <summary>
		/// Basic II-Set
		/// </summary>
		MISA_II = 0x04,

		/// <summary>
		/// 32 fp regs
		/// </summary>
		MISA_32 = 0x08,

		/// <summary>
		/// Each member is a distinct bit, so sets are combined with OR; for example MISA_I |
		/// MISA_II gives 0x06.
		/// </summary>
		MISA_III = 0x10,                         /* Basic MIPS-III Set */
		MISA_IV = 0x20,                         /* Basic MIPS-IV Set */
		MISA_V = 0x40,                         /* Basic MIPS-V Set */
		MISA_64 = 0x80                         /* 64 fp regs */
	}


	internal enum StringEntryType : byte
	{
		Unknown = 0,
		Comment = 1,
		Error = 2
	}
}
