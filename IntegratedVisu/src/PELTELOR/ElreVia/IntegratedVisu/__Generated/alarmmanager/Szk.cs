/*
 * Declares an interface of three methods, each taking one or two short values plus the global
 * context and returning a short.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public interface Szk
	{
		short szl(short szm, short szn, IGlobalContext GlobalContext);
		short szu(short szm, IGlobalContext GlobalContext);
		short szv(short szm, short szn, IGlobalContext GlobalContext);
	}

}
