/*
 * Declares the data model of an alarm table: callers push a window of alarms together with the
 * selected ones, two sort key sets with their counts and directions, and filter parameters, then
 * read a row total and an IAlarmDataBlock2 back.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
public interface IAlarmTableModel {
	void SetData(short first, short count, IAlarmMetaObjectStub3[] alarms, AlarmTableElementCallParam callParam, IAlarmMetaObjectStub3[] selected, short selectedCount, IGlobalContext GlobalContext);
	int GetRowTotal(IGlobalContext GlobalContext);
	void SetSortKeys(long[] primaryKeys, short primaryCount, bool primaryAscending, long[] secondaryKeys, short secondaryCount, bool secondaryAscending, short column, short order, IGlobalContext GlobalContext);
	IAlarmDataBlock2 GetDataBlock(IGlobalContext GlobalContext);
	void SetFilter(AlarmTableElementCallParam callParam, IGlobalContext GlobalContext);
}
}
