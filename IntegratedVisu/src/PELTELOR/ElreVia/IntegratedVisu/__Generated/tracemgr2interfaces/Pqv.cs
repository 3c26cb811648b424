/*
 * Holds six Int64 constants: Pqw is 0, and each other value (1, 2, 4, 16, 32) is a single bit, so
 * they can be combined with OR and tested with AND.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Pqv
	{
		public const System.Int64 Pqw = 0;
		public const System.Int64 Pqx = 1;
		public const System.Int64 Pqy = 2;
		public const System.Int64 Pqz = 4;
		public const System.Int64 Pra = 16;
		public const System.Int64 Prb = 32;
		
		public Pqv()
		{
		}
	}

#pragma warning restore 1591
}
