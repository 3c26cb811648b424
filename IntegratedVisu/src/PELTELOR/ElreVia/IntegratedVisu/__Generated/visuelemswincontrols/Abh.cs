/*
 * Holds four Int16 constants with consecutive values 0 to 3.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class Abh
	{
		/// <summary>
		/// Callers copy const values in at compile time, so changing one means recompiling every
		/// user.
		/// </summary>
		public const Int16 Abi = (Int16)0;
		public const Int16 gt = (Int16)1;
		public const Int16 Abj = (Int16)2;
		public const Int16 Abk = (Int16)3;
	}
}
