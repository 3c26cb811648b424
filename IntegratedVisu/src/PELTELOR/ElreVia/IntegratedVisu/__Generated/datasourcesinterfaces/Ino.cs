/*
 * Declares one void method, inp, that receives an Inl, an Inr and a long along with the global
 * context.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	public interface Ino
	{
		void inp(Inl ink, Inr inq, long aeb, IGlobalContext GlobalContext);
	}

}
