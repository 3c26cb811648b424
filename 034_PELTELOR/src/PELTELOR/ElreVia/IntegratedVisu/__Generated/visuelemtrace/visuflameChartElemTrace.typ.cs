using TalteTia.Tf;
using TalteTia.StdLib;
using TalteTia.Vh;
using TalteTia.MtBasics;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Util;
using PELTELOR.ElreVia.DeviceArea;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.LogicAnalyzer;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	/// <summary>
	/// Ten consecutive state codes from 0 to 9, stored as short to match the call-state field set
	/// by Set_ecomplexelementcallstate.
	/// </summary>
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
