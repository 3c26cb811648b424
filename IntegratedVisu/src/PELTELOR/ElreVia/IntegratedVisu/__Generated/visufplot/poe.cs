/*
 * Holds shared plotting settings. DataPlotSeries reads pof, which is set to 4, as the minimum
 * transformed distance between drawn points.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class Poe {
		public Single pof;
		public Single dyt;
		public short pog;

		public Poe(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.pof = 4F;
			this.dyt = (float) Math.PI;
			this.pog = 5;
		}

		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}
	}
}
