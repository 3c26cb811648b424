/*
 * Declares one method, scg, that takes two IAlarmMetaObjectStub3 objects, sch then sci, plus the
 * global context, and returns a short.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public interface Scf
	{
		short scg(IAlarmMetaObjectStub3 sch, IAlarmMetaObjectStub3 sci, IGlobalContext GlobalContext);
	}

}
