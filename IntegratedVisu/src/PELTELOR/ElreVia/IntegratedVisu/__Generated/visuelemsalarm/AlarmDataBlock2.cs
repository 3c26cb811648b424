/*
 * Holds the scroll and row-count state of an alarm table on top of the alarm data inherited from
 * AlarmDataBlockBase. It exposes that state through small getter and setter pairs, and each setter
 * returns FALSE. It also works out the last visible row from a scrolling helper. The constructor
 * runs Configure, which runs __init, and __init resets the base state before the fields declared
 * here. __getDeepCopy and __MOVE copy every field, including the inherited Alarms, AlarmCount and
 * RowCount.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class AlarmDataBlock2 : AlarmDataBlockBase, IAlarmTableData, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2, IToggleControl, IAlarmScroller, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmBase, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmSettings, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{
		/// <summary>
		/// Written by SetTotalCountRows and read by GetDataCount. GetScrolledIndex uses it as the
		/// row count in place of its own argument.
		/// </summary>
		public int TotalRows;

		/// <summary>
		/// Written by TrySetState and read by GetState.
		/// </summary>
		public short ScrollPosition;

		/// <summary>
		/// Written by SetCount and read by GetSize, despite those names.
		/// </summary>
		public int SelectedRow;

		/// <summary>
		/// Written by SetLimit and read by GetLimit.
		/// </summary>
		public int VisibleRows;

		/// <summary>
		/// Written by SetVisible and read by IsOpen.
		/// </summary>
		public bool IsActive;

		/// <summary>
		/// Written by SetEnabled and read by IsReady.
		/// </summary>
		public bool IsLocked;

		public AlarmDataBlock2(IGlobalContext GlobalContext) : base((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// The base constructor has already run at this point. Configure then calls __init,
			// which resets the base state again before zeroing this class's fields.
			this.Configure(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext)
		{
			// The base reset must come first so that the inherited fields are back to their
			// defaults along with the ones below.
			base.__init((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			this.TotalRows = 0;
			this.ScrollPosition = (short) 0;
			this.SelectedRow = 0;
			this.VisibleRows = 0;
			this.IsActive = false;
			this.IsLocked = false;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			AlarmDataBlock2 _tmp_dcf = new AlarmDataBlock2(GlobalContext);
			_tmp_dcf.__MOVE((object) this, (IGlobalContext) GlobalContext);
			return _tmp_dcf;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmDataBlock2 visu_a_table_data = (AlarmDataBlock2) obj;
			// Alarms is copied by reference, so a deep copy still shares the alarm collection with
			// its source.
			this.Alarms = visu_a_table_data.Alarms;
			this.AlarmCount = visu_a_table_data.AlarmCount;
			this.RowCount = visu_a_table_data.RowCount;
			this.TotalRows = visu_a_table_data.TotalRows;
			this.ScrollPosition = visu_a_table_data.ScrollPosition;
			this.SelectedRow = visu_a_table_data.SelectedRow;
			this.VisibleRows = visu_a_table_data.VisibleRows;
			this.IsActive = visu_a_table_data.IsActive;
			this.IsLocked = visu_a_table_data.IsLocked;
		}

		public void SetValueGeneric(string key, object value)
		{
			try {
				// The key is lowercased and nothing else is done with it. A null key makes
				// ToLowerInvariant throw, and the catch block logs the key and value to the
				// console instead of letting the exception escape.
				string _k = key.ToLowerInvariant();
			} catch(System.Exception ex)
			{
				System.Console.WriteLine("Invalid assignment: key = "+key+", value = "+value);
				System.Console.WriteLine(ex.StackTrace);
			};
		}

		public override bool Configure(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			// Calling Configure later resets all state to zero and false, and it always returns
			// FALSE.
			this.__init(GlobalContext);
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

		public virtual bool IsOpen(IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			bool __0ACT2 = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			__0ACT2 = (bool) this.IsActive;
			return_value = (bool) __0ACT2;
			return return_value;
		}

		public virtual bool SetEnabled(bool enabled, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			this.IsLocked = (bool) enabled;
			return return_value;
		}

		/// <summary>
		/// This type does nothing on Swap; both indexes are ignored.
		/// </summary>
		public virtual void Swap(short first, short second, IGlobalContext GlobalContext)
		{
		}

		public virtual bool SetCount(int count, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			this.SelectedRow = (int) count;
			return return_value;
		}

		public virtual bool IsValidIndex(short rowIndex, short columnIndex, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// The check delegates to TryScrollTo, so a row counts as valid when rowIndex is below
			// the inherited RowCount. columnIndex has no effect on the result.
			return_value = (bool) this.TryScrollTo((short) rowIndex, (short) columnIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			return return_value;
		}

		public virtual int GetDataCount(IGlobalContext GlobalContext)
		{
			int return_value = (int) 0;
			return_value = (int) this.TotalRows;
			return return_value;
		}

		public virtual bool SetTotalCountRows(int totalRows, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			this.TotalRows = (int) totalRows;
			return return_value;
		}

		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short rowIndex, short columnIndex, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 return_value = null;
			// columnIndex is not used. rowIndex indexes Alarms directly with no range check here,
			// so callers should keep it within range, for example after IsValidIndex.
			return_value = (PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3) this.Alarms[(int) rowIndex];
			return return_value;
		}

		public virtual int GetLimit(IGlobalContext GlobalContext)
		{
			int return_value = (int) 0;
			int __0ACT3 = (int) 0;
			__0ACT3 = (int) this.VisibleRows;
			return_value = (int) __0ACT3;
			return return_value;
		}

		public virtual short GetLastVisibleRow(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper scrollingHelper, IGlobalContext GlobalContext)
		{
			short return_value = (short) 0;
			int __0ACT4 = (int) 0;
			__0ACT4 = (int) this.TotalRows;
			// TotalRows is passed as the row count, and the helper is cast through object to
			// IAlarmScrollingHelper3, so a helper that does not implement that interface throws
			// InvalidCastException. DINT_TO_INT narrows the int result to the short return type.
			return_value = (short) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int) this.GetScrolledIndex((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3) (object) scrollingHelper, (int) __0ACT4, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
			return return_value;
		}

		public virtual bool SetLimit(int limit, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			this.VisibleRows = (int) limit;
			return return_value;
		}

		public virtual bool IsReady(IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			bool __0ACT5 = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			__0ACT5 = (bool) this.IsLocked;
			return_value = (bool) __0ACT5;
			return return_value;
		}

		public virtual int GetScrolledIndex(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3 scrollingHelper, int rowCount, IGlobalContext GlobalContext)
		{
			int return_value = (int) 0;
			int __0ACT6 = (int) 0;
			// The rowCount argument is overwritten, so the value passed in is ignored and
			// TotalRows is always used.
			rowCount = (int) this.TotalRows;
			// First the visible-row count from the helper is clamped to the row total. For
			// example, with TotalRows 50 and 10 visible rows this gives 10.
			__0ACT6 = (int) System.Math.Min((int) rowCount, (int) ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper) scrollingHelper).__getCountVisibleRowsForChecksum((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
			// Next the first visible row is added, the sum is clamped to the total again and 1 is
			// subtracted, which gives the zero-based index of the last row in view. With the first
			// row at 45: min(50, 55) - 1 = 49. With the first row at 5: min(50, 15) - 1 = 14. With
			// TotalRows 0 the result is -1.
			__0ACT6 = (int) System.Math.Min((int) rowCount, (int) __0ACT6 + (int) scrollingHelper.__getFirstVisibleRow2((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)) - 1;
			return_value = (int) __0ACT6;
			return return_value;
		}

		public virtual bool TrySetState(short state, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			this.ScrollPosition = (short) state;
			return return_value;
		}

		public virtual short GetState(IGlobalContext GlobalContext)
		{
			short return_value = (short) 0;
			short __0ACT7 = (short) 0;
			__0ACT7 = (short) this.ScrollPosition;
			return_value = (short) __0ACT7;
			return return_value;
		}

		public override void Finish(IGlobalContext GlobalContext)
		{
		}

		public virtual int GetSize(IGlobalContext GlobalContext)
		{
			int return_value = (int) 0;
			int __0ACT9 = (int) 0;
			__0ACT9 = (int) this.SelectedRow;
			return_value = (int) __0ACT9;
			return return_value;
		}

		public virtual bool SetVisible(bool visible, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			this.IsActive = (bool) visible;
			return return_value;
		}

		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmAt(int index, int column, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 return_value = null;
			int __0ACT10 = (int) 0;
			// Same lookup as GetAlarmMetaObjectStub but with int arguments; column and __0ACT10
			// are unused.
			return_value = (PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3) this.Alarms[(int) index];
			return return_value;
		}

		public virtual bool TryScrollTo(int index, int column, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// Only the upper bound is tested, against the inherited RowCount rather than
			// TotalRows, so any negative index also returns true, and column is ignored.
			return_value = (bool) ((int) index < (int) this.RowCount);
			return return_value;
		}

	}
}
