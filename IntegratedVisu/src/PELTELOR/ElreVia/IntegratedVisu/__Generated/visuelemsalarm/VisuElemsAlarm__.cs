/*
 * Declares the alarm-table contracts with no method bodies. IAlarmView exposes row, column,
 * selection and acknowledgement queries for an alarm display and hands out its data through
 * GetTableData as an IAlarmTableData. IAlarmTableData extends two alarm data-block interfaces and
 * adds a count and a scrolled-index lookup. IAlarmComparer orders two alarm meta objects through a
 * short result, IAlarmTableView covers row mapping, refresh and layout, and IToggleControl pairs a
 * state setter with its getter.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
public interface IAlarmView {
	short GetAlarmCount(IGlobalContext GlobalContext);
	short GetSortOrder(IGlobalContext GlobalContext);
	IAlarmTableData GetTableData(IGlobalContext GlobalContext);
	bool TryShowRow(short row, IGlobalContext GlobalContext);
	short GetRowHeight(IGlobalContext GlobalContext);
	short GetRowRange(int first, int last, IGlobalContext GlobalContext);
	bool IsScrolling(IGlobalContext GlobalContext);
	short GetFirstVisibleRow(IGlobalContext GlobalContext);
	bool IsSelectable(IGlobalContext GlobalContext);
	bool IsFiltered(IGlobalContext GlobalContext);
	short GetColumnCount(IGlobalContext GlobalContext);
	short GetColumnWidth(short column, IGlobalContext GlobalContext);
	int GetVisibleRows(IGlobalContext GlobalContext);
	short GetLastRow(IGlobalContext GlobalContext);
	bool IsEditable(IGlobalContext GlobalContext);
	bool TrySelectRow(short row, IGlobalContext GlobalContext);
	short GetSelectedRow(IGlobalContext GlobalContext);
	bool IsAcknowledged(IGlobalContext GlobalContext);
	bool TryAcknowledge(short row, IGlobalContext GlobalContext);
	int GetAlarmState(IGlobalContext GlobalContext);
}
public interface IAlarmTableData : IAlarmDataBlock2, IAlarmDataBlockBase2 {
	int GetDataCount(IGlobalContext GlobalContext);
	/// <summary>
	/// The scrolling helper is an argument, so the scrolled index comes from whichever helper the
	/// caller passes in.
	/// </summary>
	int GetScrolledIndex(IAlarmScrollingHelper3 helper, int index, IGlobalContext GlobalContext);
}
public interface IAlarmComparer {
	short Compare(IAlarmMetaObjectStub3 first, IAlarmMetaObjectStub3 second, IGlobalContext GlobalContext);
}
public interface IAlarmTableView {
	int GetRowIndex(short row, IGlobalContext GlobalContext);
	void Refresh(IGlobalContext GlobalContext);
	void Clear(IGlobalContext GlobalContext);
	void Update(IGlobalContext GlobalContext);
	int GetRowOffset(int rowCount, IGlobalContext GlobalContext);
	void SetLayout(bool horizontal, bool vertical, int width, int height, short count, IGlobalContext GlobalContext);
	/// <summary>
	/// Unlike the other members, this setter keeps an underscored name and returns a bool, and its
	/// matching getter GetFirstVisibleRow lives on IAlarmView.
	/// </summary>
	bool __setFirstVisibleRow2(int row, IGlobalContext GlobalContext);
}
public interface IToggleControl {
	bool TrySetState(short state, IGlobalContext GlobalContext);
	short GetState(IGlobalContext GlobalContext);
}
}
