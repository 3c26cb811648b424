/*
 * Declares only four short constants, numbered 0 through 3 in order: gt, kzu, Xph and Mde.
 * Instances carry no state, so the values are read through the class.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
#pragma warning disable 108
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public class Xpg {
		public const short gt = 0;
		public const short kzu = 1;
		public const short Xph = 2;
		public const short Mde = 3;
		public Xpg() {
		}
	}
}
