/*
 * Extends IAlarmBase for a scrolling alarm list: alarms arrive as an array plus a separate count,
 * rows can be counted, resized and swapped by index, and TryScrollTo reports success for a
 * first-to-last range as a bool.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
public interface IAlarmScroller : IAlarmBase {
	bool TryScrollTo(int first, int last, IGlobalContext GlobalContext);
	void SetAlarms(IAlarmMetaObjectStub3[] alarms, int count, IGlobalContext GlobalContext);
	int GetRowCount(IGlobalContext GlobalContext);
	void SwapItems(int firstIndex, int secondIndex, IGlobalContext GlobalContext);
	void SetRowCount(int count, IGlobalContext GlobalContext);
}
}
