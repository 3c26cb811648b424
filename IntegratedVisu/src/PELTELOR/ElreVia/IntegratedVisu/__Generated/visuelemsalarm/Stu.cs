/*
 * Declares two methods: stw takes a short and returns a bool, and stx takes no arguments and
 * returns a short.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public interface Stu
	{
		bool stw(short stv, IGlobalContext GlobalContext);
		short stx(IGlobalContext GlobalContext);
	}

}
