/*
 * Defines eight short state constants numbered 0 to 7 with no gaps. As const fields they are
 * compiled into the calling code, so changing a value means rebuilding those callers.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class StateCodes
	{
		public const short Idle = 0;
		public const short Start = 1;
		public const short Run = 2;
		public const short Pause = 3;
		public const short Stop = 4;
		public const short Reset = 5;
		public const short Wait = 6;
		public const short Done = 7;
	}
}
