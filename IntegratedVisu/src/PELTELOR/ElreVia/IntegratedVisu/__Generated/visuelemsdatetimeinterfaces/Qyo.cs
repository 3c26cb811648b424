using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	/// <summary>Auxiliary interface for extension Rep. Used internally for referring to a datetime child.</summary>
	public interface Qyo : visuinterfaces.Qyp
	{
		/// <summary>METHOD::FB::Qyo::propagateDisplayedDate</summary>
		void qyt(long qyu, long qyv, IGlobalContext GlobalContext);
	}

}
