/*
 * Declares a single parameterless method that returns a bool, given only the global context.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Fky
	{
		bool fkz(IGlobalContext GlobalContext);
	}
}
