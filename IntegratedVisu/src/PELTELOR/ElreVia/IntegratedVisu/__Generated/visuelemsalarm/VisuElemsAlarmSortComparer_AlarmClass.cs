/*
 * Compares two alarms by the strings that scc returns for them under the key Qfk.rtv, using
 * Stringutils.CompareStrings, and passes ties to the base comparer. The class adds no fields, so
 * its init and copy methods only handle the inherited sbz, amm, sca and scb.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm comparer that sorts alphanumerically by alarm class.
	/// </summary>
	public class VisuElemsAlarmSortComparer_AlarmClass
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElemsAlarmSortComparerBase
		, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Scf
	{
		public VisuElemsAlarmSortComparer_AlarmClass(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) 
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// The base constructor's virtual arm call already reaches this override, so __init
			// runs again here and the object ends in its initial state either way.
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
			VisuElemsAlarmSortComparer_AlarmClass copiedObject = new VisuElemsAlarmSortComparer_AlarmClass(GlobalContext);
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
			VisuElemsAlarmSortComparer_AlarmClass sourceObject = (VisuElemsAlarmSortComparer_AlarmClass)obj;
			// These inherited fields are assigned as they stand, without __getDeepCopy, so a copy
			// shares any objects they refer to with the source.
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
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString srcu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString srcv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// srcu and srcv are reset to the same literal on each call, before the alarm texts are
			// read.
			srcu.__MOVE(__GlobalContext.__lit0);
			srcv.__MOVE(__GlobalContext.__lit0);
			text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(scc(__TemporaryFunctions.Visuelemsalarm.Qfk.rtv, alarm1, GlobalContext));
			if (!object.ReferenceEquals(text, __TemporaryFunctions.Visuelembase.Constants2.NullObject)) {
				srcu.__MOVE(text);
			}
			text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(scc(__TemporaryFunctions.Visuelemsalarm.Qfk.rtv, alarm2, GlobalContext));
			if (!object.ReferenceEquals(text, __TemporaryFunctions.Visuelembase.Constants2.NullObject)) {
				srcv.__MOVE(text);
			}
			// CompareStrings compares the value fields; its result is returned unchanged unless it
			// is Equal.
			scg = __TemporaryFunctions.Stringutils.CompareStrings(srcu.value, srcv.value, GlobalContext);
			// Only an Equal result goes on to base.scg. This class does not override GetValue,
			// which returns 0 for both alarms, so the base also finds equal values and calls its
			// own base scg.
			if (scg == __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Equal) {
				scg = base.scg(alarm1, alarm2, GlobalContext);
			}
			return scg;
		}
	} // VisuElemsAlarmSortComparer_AlarmClass
}
