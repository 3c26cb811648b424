/*
 * Named alarm level codes as short constants, with no instance state. The public constructor
 * creates an empty object, and callers only use the constants.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm level codes, from 0 (Unset) to 3 (Critical), stored as short values.
	/// </summary>
	public class AlarmLevels
	{
		/// <summary>
		/// These are C# const values, so callers compile them in. Changing a value only reaches
		/// code that is recompiled against it.
		/// </summary>
		public const short Unset = (short) 0;

		public const short Normal = (short) 1;

		public const short Warning = (short) 2;

		public const short Critical = (short) 3;

		public AlarmLevels()
		{
		}

	}
}
