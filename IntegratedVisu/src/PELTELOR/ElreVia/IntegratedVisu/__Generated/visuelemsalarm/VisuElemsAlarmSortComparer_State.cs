/*
 * Sorts alarms by the short value that GetState returns. The larger state sorts as Greater and the
 * smaller as Less, and equal states go to the base comparer. Unlike the text-based comparers it
 * needs no conversion, because it reads the state straight from each alarm.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm comparer that sorts by alarm state.
	/// </summary>
	public class VisuElemsAlarmSortComparer_State
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElemsAlarmSortComparerBase
		, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Scf
	{
		public VisuElemsAlarmSortComparer_State(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) 
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// The base constructor's virtual arm call already reached this override, so __init
			// runs at least twice during construction; the class has no fields of its own to
			// reset.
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
			VisuElemsAlarmSortComparer_State copiedObject = new VisuElemsAlarmSortComparer_State(GlobalContext);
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
			VisuElemsAlarmSortComparer_State sourceObject = (VisuElemsAlarmSortComparer_State)obj;
			// The four inherited fields are assigned as they are, so a copy shares any references
			// among them with the source.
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
			short state1 = 0;
			short state2 = 0;
			state1 = alarm1.GetState(GlobalContext);
			state2 = alarm2.GetState(GlobalContext);
			// Example: states 2 and 1 give Greater, and 1 and 2 give Less. With 3 and 3, base.scg
			// runs, where the GetValue that is not overridden yields 0 for both alarms, so the tie
			// moves on to the base of the base.
			if (state1 == state2) {
				// equal states => continue with next sort parameter
				scg = base.scg(alarm1, alarm2, GlobalContext);
			} else if (state1 > state2) {
				scg = __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Greater;
			} else {
				scg = __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Less;
			}
			return scg;
		}
	} // VisuElemsAlarmSortComparer_State
}
