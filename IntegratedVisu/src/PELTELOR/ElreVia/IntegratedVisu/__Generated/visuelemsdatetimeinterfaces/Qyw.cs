/*
 * Extends Qyx and Qyp, so it inherits the qyy method of Qyx, and adds qzb, which takes a single
 * short.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	public interface Qyw : Qyx, visuinterfaces.Qyp
	{
		void qzb(short qzc, IGlobalContext GlobalContext);
	}

}
