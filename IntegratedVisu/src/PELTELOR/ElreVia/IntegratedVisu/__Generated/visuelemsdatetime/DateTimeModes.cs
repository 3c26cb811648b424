/*
 * Holds two Int16 constants, ModeNone = 0 and ModeActive = 1, read through the class name;
 * instances carry no state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class DateTimeModes
	{
		public const System.Int16 ModeNone = 0;
		public const System.Int16 ModeActive = 1;
		public DateTimeModes()
		{
		} //constructor;
	} //DateTimeModes;
} //Namespace;
