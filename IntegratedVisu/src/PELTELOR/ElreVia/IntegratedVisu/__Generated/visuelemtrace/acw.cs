/*
 * Five Int16 constants, zero followed by the powers of two 1, 2, 4 and 8, so the nonzero values
 * can be combined with bitwise OR.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public class  Acw  {
	public const System.Int16 Acx  = 0;
	public const System.Int16 Acy  = 1;
	public const System.Int16 Acz  = 2;
	public const System.Int16 Ada  = 4;
	public const System.Int16 Adb  = 8;
}
}
#pragma warning restore 109
