/*
 * Extends Qyp with four void members. rez and rew have the same parameter lists as in Rep, rfh has
 * the same parameters as Qyx.qyy, and rfi takes a Qyx object.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	public interface Rfg : visuinterfaces.Qyp
	{
		void rez(bool rfa, visuinterfaces.Rfb ran, visuinterfaces.Rfc rao, IGlobalContext GlobalContext);
		void rew(bool pst, IGlobalContext GlobalContext);
		void rfh(long qyz, bool qza, IGlobalContext GlobalContext);
		void rfi(Qyx rfj, IGlobalContext GlobalContext);
	}

}
