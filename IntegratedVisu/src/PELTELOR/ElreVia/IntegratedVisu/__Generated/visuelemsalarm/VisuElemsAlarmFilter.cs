/*
 * Keeps the alarm viewer's filter settings: an alarm group name, a priority range, an alarm class
 * name and a context object. The constructor goes through FB_init to __init, which sets the
 * defaults. __getDeepCopy builds a default filter and then overwrites it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Filter settings of the alarm viewer.
	/// </summary>
	public class VisuElemsAlarmFilter
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmGroup;
		public short PriorityFrom;
		public short PriorityTo;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmClass;
		public VisuElemsAlarmFilterContext Context;
		
		public VisuElemsAlarmFilter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			this.FB_init(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Reinitializes the fields of this object.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			// Both name fields default to "__All" with room for 255 characters, and the priority
			// range defaults to 0 through 255, the whole range of a byte.
			this.AlarmGroup = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, "__All");
			this.PriorityFrom = 0;
			this.PriorityTo = 255;
			this.AlarmClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, "__All");
			this.Context = new VisuElemsAlarmFilterContext(GlobalContext);
		}
		
		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			VisuElemsAlarmFilter copiedObject = new VisuElemsAlarmFilter(GlobalContext);
			copiedObject.__MOVE(this, GlobalContext);
			return copiedObject;
		}
		
		/// <summary>
		/// Copies all values from a given object db this object.
		/// </summary>
		public virtual void __MOVE(
			object obj, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuElemsAlarmFilter sourceObject = (VisuElemsAlarmFilter)obj;
			// The strings are moved into this object's own __IecString instances rather than
			// taking the source's references. Context gets a new object from __getDeepCopy, but
			// that copy still shares Element and Owner with the source context, because its __MOVE
			// only assigns them.
			this.AlarmGroup.__MOVE(sourceObject.AlarmGroup);
			this.PriorityFrom = sourceObject.PriorityFrom;
			this.PriorityTo = sourceObject.PriorityTo;
			this.AlarmClass.__MOVE(sourceObject.AlarmClass);
			this.Context = (VisuElemsAlarmFilterContext)sourceObject.Context.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool FB_init(
			bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FB_init = false;
			return FB_init;
		}
	} // VisuElemsAlarmFilter
}
