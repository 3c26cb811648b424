namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Base of the alarm sort comparers; compares the numeric values returned by GetValue
	/// and passes equal values on to the next sort criterion.
	/// </summary>
	public class VisuElemsAlarmSortComparerBase
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sbx
		, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Scf
	{
		public VisuElemsAlarmSortComparerBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) 
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// arm runs __init, so a freshly constructed comparer starts with reset fields.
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
			VisuElemsAlarmSortComparerBase copiedObject = new VisuElemsAlarmSortComparerBase(GlobalContext);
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
			// The cast throws if obj is not of this type; only the four inherited fields are
			// copied, by assignment.
			VisuElemsAlarmSortComparerBase sourceObject = (VisuElemsAlarmSortComparerBase)obj;
			this.sbz = sourceObject.sbz;
			this.amm = sourceObject.amm;
			this.sca = sourceObject.sca;
			this.scb = sourceObject.scb;
		}
		
		public override bool arm(
			bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reinitializes through the virtual __init, so the most derived override runs even
			// when called from a base constructor.
			this.__init(GlobalContext);
			bool arm = false;
			return arm;
		}
		
		public override void alb(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Returns the numeric value of the alarm that this comparer sorts by.
		/// </summary>
		public virtual long GetValue(
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base returns 0 for every alarm, so this class on its own treats all alarms as
			// equal and always defers to its base.
			long value = 0L;
			return value;
		}
		
		public override short scg(
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm1, 
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			short scg = 0;
			long value1 = 0L;
			long value2 = 0L;
			// Both values come from the virtual GetValue, so subclasses only override GetValue to
			// change what is compared.
			value1 = this.GetValue(alarm1, GlobalContext);
			value2 = this.GetValue(alarm2, GlobalContext);
			// Equal values defer to the base comparer, so ties fall through to the next sort
			// criterion; only differing values decide the order here.
			if (value1 == value2) {
				// equal values => continue with next sort parameter
				scg = base.scg(alarm1, alarm2, GlobalContext);
			} else if (value1 > value2) {
				scg = __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Greater;
			} else {
				scg = __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Less;
			}
			return scg;
		}
	} // VisuElemsAlarmSortComparerBase
}
