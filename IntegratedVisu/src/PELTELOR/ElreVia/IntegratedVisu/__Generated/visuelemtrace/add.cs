/*
 * Six Int16 constants, zero followed by the powers of two 1 through 16, so the nonzero values can
 * be combined with bitwise OR.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public class Add  {
	public const System.Int16 Ade  = 0;
	public const System.Int16 Adf  = 1;
	public const System.Int16 Adg  = 2;
	public const System.Int16 Adh  = 4;
	public const System.Int16 Adi  = 8;
	public const System.Int16 Adj  = 16;
}
}
#pragma warning restore 109
