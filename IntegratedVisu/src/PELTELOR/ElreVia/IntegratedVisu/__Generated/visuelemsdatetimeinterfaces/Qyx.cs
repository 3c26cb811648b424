/*
 * Extends Qyp with qyy, a void method taking a long and a bool; Rfg.rfh has the same parameter
 * list.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	public interface Qyx : visuinterfaces.Qyp
	{
		void qyy(long qyz, bool qza, IGlobalContext GlobalContext);
	}

}
