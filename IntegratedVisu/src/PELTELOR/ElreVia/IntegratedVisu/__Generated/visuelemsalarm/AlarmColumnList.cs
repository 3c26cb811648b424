/*
 * Holds the header columns of an alarm table and a selected index. It follows the same lifecycle
 * as the other types here: the constructor calls ResetState, ResetState calls __init to set the
 * defaults, and __getDeepCopy builds a fresh instance and then calls __MOVE to copy this object's
 * fields onto it.
 */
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
	public class AlarmColumnList
	{
		public AlarmTableHeaderColumn[] Columns;

		public short SelectedIndex;

		public AlarmColumnList(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// Both FALSE flags are passed for form only, because ResetState ignores them and just
			// runs __init.
			this.ResetState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// No array is allocated here; Columns starts as the context's NullObject constant.
			// Code that indexes Columns must first assign a real array.
			this.Columns = (AlarmTableHeaderColumn[]) _GC.Visuelembase.Constants2.NullObject;
			this.SelectedIndex = (short) 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			AlarmColumnList _tmp_ddz = new AlarmColumnList(GlobalContext);
			_tmp_ddz.__MOVE((object) this, (IGlobalContext) GlobalContext);
			return _tmp_ddz;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmColumnList visu_element__alarm_table_all_columns = (AlarmColumnList) obj;
			// Only the reference is copied, so after __getDeepCopy the copy and its source share
			// one Columns array, and element changes made through either are seen by both.
			this.Columns = visu_element__alarm_table_all_columns.Columns;
			this.SelectedIndex = visu_element__alarm_table_all_columns.SelectedIndex;
		}

		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			// ResetState always returns FALSE, whatever the flags.
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

	}
}
