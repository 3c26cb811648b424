/*
 * Holds three shorts that the constructor fixes at 10, 20 and 10. __Init only casts the context,
 * so it throws if that is not a __GlobalContext and otherwise changes nothing.
 */
#pragma warning disable 109, 168, 219, 162, 0169

using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

public class Lpx {
	public short yfk;
	public short yfl;
	public short yfm;
	public Lpx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		yfk = (short) 10;
		yfl = (short) 20;
		yfm = (short) 10;
	}
	public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __INSTANCE = (__GlobalContext) GlobalContext;
		return;
	}
}

}
