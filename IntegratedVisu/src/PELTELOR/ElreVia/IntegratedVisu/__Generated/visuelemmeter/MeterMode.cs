/*
 * Names three short meter levels, Normal 0, Warning 1 and Alarm 2, as plain constants rather than
 * an enum.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class MeterMode {
		public const short Normal = 0;
		public const short Warning = 1;
		public const short Alarm = 2;
	}
}
