/*
 * Sorts alarms by one of their texts. TextIndex picks which text scc reads for each alarm, the two
 * texts are compared with Stringutils.CompareStrings, and equal texts go to the base comparer.
 * TextIndex is the only field this class adds: __init sets it to 0, and __MOVE copies it along
 * with the inherited fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Alarm comparer that sorts alphanumerically by one of the alarm texts.
	/// </summary>
	public class VisuElemsAlarmSortComparer_AlarmText
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElemsAlarmSortComparerBase
		, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Scf
	{
		/// <summary>
		/// Selects the text through the first argument passed to scc. It starts at 0, and no code
		/// in this class changes it, so any other index has to be set from outside after
		/// construction or copying.
		/// </summary>
		public short TextIndex;
		
		public VisuElemsAlarmSortComparer_AlarmText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) 
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// The base constructor's virtual arm call already ran this class's __init, so this
			// second call resets TextIndex to 0 again; set TextIndex only after construction has
			// finished.
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Reinitializes the fields of this object.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			this.TextIndex = 0;
		}
		
		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			VisuElemsAlarmSortComparer_AlarmText copiedObject = new VisuElemsAlarmSortComparer_AlarmText(GlobalContext);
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
			VisuElemsAlarmSortComparer_AlarmText sourceObject = (VisuElemsAlarmSortComparer_AlarmText)obj;
			this.sbz = sourceObject.sbz;
			this.amm = sourceObject.amm;
			this.sca = sourceObject.sca;
			this.scb = sourceObject.scb;
			// TextIndex is copied with the inherited fields, so a deep copy compares the same text
			// as its source.
			this.TextIndex = sourceObject.TextIndex;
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
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			// text1 and text2 have room for 255 characters and are emptied on each call before the
			// alarm texts are moved in.
			text1.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
			text2.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
			text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(scc(this.TextIndex, alarm1, GlobalContext));
			if (!object.ReferenceEquals(text, __TemporaryFunctions.Visuelembase.Constants2.NullObject)) {
				text1.__MOVE(text);
			}
			text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(scc(this.TextIndex, alarm2, GlobalContext));
			if (!object.ReferenceEquals(text, __TemporaryFunctions.Visuelembase.Constants2.NullObject)) {
				text2.__MOVE(text);
			}
			scg = __TemporaryFunctions.Stringutils.CompareStrings(text1.value, text2.value, GlobalContext);
			// On equal texts base.scg runs. GetValue is not overridden here and returns 0 for both
			// alarms, so the base sees a tie too and defers to its own base scg.
			if (scg == __TemporaryFunctions.Visuelemsalarm.AlarmSortConstants.Equal) {
				scg = base.scg(alarm1, alarm2, GlobalContext);
			}
			return scg;
		}
	} // VisuElemsAlarmSortComparer_AlarmText
}
