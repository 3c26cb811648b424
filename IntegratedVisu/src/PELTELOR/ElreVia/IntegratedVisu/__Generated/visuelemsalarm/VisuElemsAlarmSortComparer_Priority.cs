/*
 * Sorts alarms by priority. It reads each priority as text through scc with the key Qfk.rtu,
 * converts it to a number from 0 to 255 and compares the numbers. Equal priorities fall through to
 * the base comparer. The class adds no fields, so its init and copy methods only deal with the
 * inherited ones.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm comparer that sorts by priority.
	/// </summary>
	public class VisuElemsAlarmSortComparer_Priority
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElemsAlarmSortComparerBase
		, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Scf
	{
		public VisuElemsAlarmSortComparer_Priority(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) 
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// The base constructor already reached this override through its virtual arm call, so
			// __init runs again here.
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Reinitializes the fields of this object.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
		}
		
		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			VisuElemsAlarmSortComparer_Priority copiedObject = new VisuElemsAlarmSortComparer_Priority(GlobalContext);
			copiedObject.__MOVE(this, GlobalContext);
			return copiedObject;
		}
		
		/// <summary>
		/// Copies all values from a given object db this object.
		/// </summary>
		public override void __MOVE(
			object obj, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuElemsAlarmSortComparer_Priority sourceObject = (VisuElemsAlarmSortComparer_Priority)obj;
			// The inherited fields are assigned directly, not deep copied.
			this.sbz = sourceObject.sbz;
			this.amm = sourceObject.amm;
			this.sca = sourceObject.sca;
			this.scb = sourceObject.scb;
		}
		
		public override bool arm(
			bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool arm = false;
			return arm;
		}
		
		public override void alb(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public override short scg(
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm1, 
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			short scg = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = null;
			// Each priority text holds at most 3 characters and starts as "0" on every call, which
			// is enough for the digits of any value up to 255.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3);
			short priority1 = 0;
			short priority2 = 0;
			text1.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3, "0"));
			text2.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3, "0"));
			text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(scc(__TemporaryFunctions.Visuelemsalarm.Qfk.rtu, alarm1, GlobalContext));
			if (!object.ReferenceEquals(text, __TemporaryFunctions.Visuelembase.Constants2.NullObject)) {
				text1.__MOVE(text);
			}
			text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(scc(__TemporaryFunctions.Visuelemsalarm.Qfk.rtu, alarm2, GlobalContext));
			if (!object.ReferenceEquals(text, __TemporaryFunctions.Visuelembase.Constants2.NullObject)) {
				text2.__MOVE(text);
			}
			// STRING_TO_BYTE turns the text into a number, and the mask with 255 keeps it within 0
			// to 255 as a short. Comparing the numbers avoids text order: "3" against "12" gives 3
			// < 12 and so Less, while a string comparison would put "12" first.
			priority1 = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_BYTE(text1) & 255);
			priority2 = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_BYTE(text2) & 255);
			// Ties go to base.scg, where GetValue returns 0 for both alarms because this class
			// does not override it. The base therefore also sees equal values and calls its own
			// base scg.
			if (priority1 < priority2) {
				scg = __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Less;
			} else if (priority1 > priority2) {
				scg = __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Greater;
			} else {
				// equal priorities => continue with next sort parameter
				scg = base.scg(alarm1, alarm2, GlobalContext);
			}
			return scg;
		}
	} // VisuElemsAlarmSortComparer_Priority
}
