/*
 * Declares seventeen members: nine return short, seven return bool and one returns int. Most take
 * only the global context. rvw, rwc and rwe each take one short and return bool, lmw maps a short
 * to a short, and rvx takes two shorts.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public interface Rvp
	{
		short ljh(IGlobalContext GlobalContext);
		short rvv(IGlobalContext GlobalContext);
		bool rvw(short rvq, IGlobalContext GlobalContext);
		bool liq(IGlobalContext GlobalContext);
		short rvx(short kwk, short ua, IGlobalContext GlobalContext);
		bool ltb(IGlobalContext GlobalContext);
		short rvy(IGlobalContext GlobalContext);
		bool lkt(IGlobalContext GlobalContext);
		/// <summary>
		/// rvz is the only member that returns int; every other member returns short or bool.
		/// </summary>
		int rvz(IGlobalContext GlobalContext);
		short lmw(short ldy, IGlobalContext GlobalContext);
		short rwa(IGlobalContext GlobalContext);
		bool rwb(IGlobalContext GlobalContext);
		bool rwc(short rvs, IGlobalContext GlobalContext);
		short ler(IGlobalContext GlobalContext);
		short rwd(IGlobalContext GlobalContext);
		bool rwe(short rvu, IGlobalContext GlobalContext);
		short rwf(IGlobalContext GlobalContext);
	}

}
