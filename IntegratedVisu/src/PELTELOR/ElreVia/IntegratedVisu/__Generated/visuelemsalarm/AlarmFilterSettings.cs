/*
 * Holds one alarm filter: an alarm class filter, an alarm group filter and a priority range in pue
 * and puf. The defaults are "__All" for both filters and 0 to 255 for the range. The constructor
 * runs arm, whose only effect is __init, so every new instance starts from those defaults.
 * __getDeepCopy builds such a default instance and then overwrites it through __MOVE, so copying
 * reuses the reset path.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// keep a little bit longer for upward compatibility
	/// </summary>
	public class AlarmFilterSettings
	{
		
		/// <summary>
		/// Alarm Class or '__All/__None'
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmClassFilter;
		
		/// <summary>
		/// Priority from
		/// </summary>
		public short pue;
		
		/// <summary>
		/// Priority to
		/// </summary>
		public short puf;
		
		/// <summary>
		/// Alarm group or '__All/__None'
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmGroupFilter;
		
		public AlarmFilterSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			// Both strings are created with 255 and the text "__All", which the field comments
			// give as the value for every class or group.
			this.AlarmClassFilter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)), "__All");
			this.pue = ((short)(0));
			this.puf = ((short)(255));
			this.AlarmGroupFilter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)), "__All");
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilterSettings i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilterSettings(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilterSettings tmp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilterSettings)(obj));
			// The strings are updated through their own __MOVE with the source's strings, while
			// the two shorts are plain value assignments. obj must be an AlarmFilterSettings, or
			// the cast throws InvalidCastException.
			this.AlarmClassFilter.__MOVE(tmp.AlarmClassFilter);
			this.pue = tmp.pue;
			this.puf = tmp.puf;
			this.AlarmGroupFilter.__MOVE(tmp.AlarmGroupFilter);
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			// Neither flag is read and the result is false in every case; the only effect is the
			// reset done by __init.
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
