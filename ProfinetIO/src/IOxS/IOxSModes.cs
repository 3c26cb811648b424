/*
 * Combinable mode flags; each member takes its own bit, so values can be OR-ed together.
 */
namespace PELTELOR.ElreVia.ProfinetIO.IOxS
{
	using System;

	[Flags]
	internal enum IOXSModes
	{
		PSInput = 0x01,
		PSOutput = 0x02,
		CSInput = 0x04,
		CSOutput = 0x08
	}
}
