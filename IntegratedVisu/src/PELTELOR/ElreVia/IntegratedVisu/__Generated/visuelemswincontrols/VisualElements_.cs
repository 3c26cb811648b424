/*
 * Declares a class holding two short constants, valued zero and one.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class Ngh
	{
		/// <summary>
		/// Const values are embedded in calling code, so changing them requires recompiling
		/// callers.
		/// </summary>
		public const short Ngi = 0;
		public const short Ngj = 1;
	}
}
