/*
 * Declares one method, hdx, that returns an Eys and takes nothing but the global context.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Hdw
	{
		Eys hdx(IGlobalContext GlobalContext);
	}
}
