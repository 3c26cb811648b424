/*
 * Carries two references, Element and Owner, which both start as null. __getDeepCopy creates a
 * fresh context through the constructor and FB_init, and then __MOVE assigns the two fields from
 * the source. A deep copy therefore still points at the same Element and Owner objects as the
 * original.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class VisuElemsAlarmFilterContext
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding Element;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Owner;
		
		public VisuElemsAlarmFilterContext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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
			this.Element = null;
			this.Owner = null;
		}
		
		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			VisuElemsAlarmFilterContext copiedObject = new VisuElemsAlarmFilterContext(GlobalContext);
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
			// The cast throws InvalidCastException when obj is another type; only the references
			// are assigned, and __getDeepCopy is not called on them.
			VisuElemsAlarmFilterContext sourceObject = (VisuElemsAlarmFilterContext)obj;
			this.Element = sourceObject.Element;
			this.Owner = sourceObject.Owner;
		}
		
		public virtual bool FB_init(
			bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// FB_init always returns false after __init has cleared both references.
			this.__init(GlobalContext);
			bool FB_init = false;
			return FB_init;
		}
	} // VisuElemsAlarmFilterContext
}
