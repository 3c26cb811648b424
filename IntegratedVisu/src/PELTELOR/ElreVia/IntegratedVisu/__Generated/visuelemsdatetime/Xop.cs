/*
 * Declares only two short constants, Xoq as 0 and Xor as 1; instances carry no state, so the
 * constants are read through the class.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
#pragma warning disable 108
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public class Xop {
		public const short Xoq = 0;
		public const short Xor = 1;
		public Xop() {
		}
	}
}
