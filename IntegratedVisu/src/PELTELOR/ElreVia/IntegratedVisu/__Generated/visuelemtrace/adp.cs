/*
 * Four Int16 constants, 0, 1, 2 and 4. Adq (0) is the value Acj.Paint compares against its
 * config's hew field.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public class Adp  {
	public const System.Int16 Adq  = 0;
	public const System.Int16 Adr  = 1;
	public const System.Int16 Ads  = 2;
	public const System.Int16 Adt  = 4;
}
}
#pragma warning restore 109
