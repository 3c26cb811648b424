/*
 * Extends IAlarmMetaObjectStub3 with one void method, snb, that takes only the global context, so
 * implementers must provide both.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
	public interface Sna : IAlarmMetaObjectStub3
	{
		void snb(IGlobalContext GlobalContext);
	}

}
