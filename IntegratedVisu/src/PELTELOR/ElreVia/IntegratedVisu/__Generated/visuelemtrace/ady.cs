/*
 * Five Int16 constants with the consecutive values 0 to 4, so they are distinct codes rather than
 * combinable bit flags.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public class Ady  {
	public const System.Int16 Adz  = 0;
	public const System.Int16 Us  = 1;
	public const System.Int16 doi  = 2;
	public const System.Int16 Aea  = 3;
	public const System.Int16 Aeb  = 4;
}
}
#pragma warning restore 109
