/*
 * Sorts alarms by acknowledgement time by overriding only GetValue, which returns
 * GetTimestampAcknowledge. The scg inherited from VisuElemsAlarmSortComparerBase compares the two
 * values and passes equal timestamps to the next sort parameter.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm comparer that sorts by the timestamp of acknowledgement.
	/// </summary>
	public class VisuElemsAlarmSortComparer_TimeAcknowledge
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElemsAlarmSortComparerBase
	{
		public VisuElemsAlarmSortComparer_TimeAcknowledge(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) 
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// The base constructor's virtual arm call already reached this override, so __init
			// runs again here.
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
			VisuElemsAlarmSortComparer_TimeAcknowledge copiedObject = new VisuElemsAlarmSortComparer_TimeAcknowledge(GlobalContext);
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
			VisuElemsAlarmSortComparer_TimeAcknowledge sourceObject = (VisuElemsAlarmSortComparer_TimeAcknowledge)obj;
			// The inherited fields are assigned directly rather than through __getDeepCopy.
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
		
		public override long GetValue(
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0L;
			// Example: timestamps 500 and 300 make the inherited scg return Greater, and 300 and
			// 500 make it return Less. Timestamps 500 and 500 defer to the base of
			// VisuElemsAlarmSortComparerBase. The value is a long and is compared without
			// conversion.
			value = alarm.GetTimestampAcknowledge(GlobalContext);
			return value;
		}
		
		public override void alb(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	} // VisuElemsAlarmSortComparer_TimeAcknowledge
}
