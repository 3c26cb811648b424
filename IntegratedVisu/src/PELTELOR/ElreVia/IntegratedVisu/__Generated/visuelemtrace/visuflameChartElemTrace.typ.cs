/*
 * Pkf holds ten short constants numbered 0 through 9 in declaration order, with bxc as 9; the
 * class has no state or behaviour.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Pkf {
		public const short Pkg=0;
		public const short Pkh=1;
		public const short Pki=2;
		public const short Pkj=3;
		public const short Pkk=4;
		public const short Pkl=5;
		public const short Pkm=6;
		public const short Pkn=7;
		public const short Pko=8;
		public const short bxc=9;
		public Pkf() {

		}
	}
}
