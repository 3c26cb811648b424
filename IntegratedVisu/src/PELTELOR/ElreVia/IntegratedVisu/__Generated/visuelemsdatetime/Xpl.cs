/*
 * Declares only three short constants, gt as 0, Sbp as 1 and cda as 2; instances carry no state,
 * and gt also appears in Xpg with the same value 0.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
#pragma warning disable 108
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public class Xpl {
		public const short gt = 0;
		public const short Sbp = 1;
		public const short cda = 2;
		public Xpl() {
		}
	}
}
