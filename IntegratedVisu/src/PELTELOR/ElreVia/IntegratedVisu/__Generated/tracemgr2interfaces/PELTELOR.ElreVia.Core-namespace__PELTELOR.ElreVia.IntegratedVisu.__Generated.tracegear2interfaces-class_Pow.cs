/*
 * Holds one trace-call error record: a numeric code, the method and action that raised it, and
 * optional extra text as a char array. Construction runs Execute, which only calls __init to zero
 * the numeric fields. The setters then fill fields one at a time, and __getDeepCopy builds a fresh
 * instance and fills it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	public class VisuTraceCallError : IVisuStructElementCallError
	{
   	public System.Int64 udiErrCode;
   	public short iErrorMethod;
   	public short iErrorAction;
   	public char[] sAdditionalErrorInfo;
   	
   	/// <summary>
   	/// Execute ignores both flags and only calls __init, so a new instance has zero codes and a
   	/// null sAdditionalErrorInfo.
   	/// </summary>
   	public VisuTraceCallError(IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			Execute(false,false,GlobalContext);
		}
		/// <summary>
		/// Leaves sAdditionalErrorInfo untouched, so a reset keeps any earlier text.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			this.udiErrCode = 0;
			this.iErrorMethod = 0;
			this.iErrorAction = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			VisuTraceCallError _instance = new VisuTraceCallError(GlobalContext);
			_instance.__MOVE(this, GlobalContext);
			return _instance;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext) {
			VisuTraceCallError source = (VisuTraceCallError)obj;
			this.udiErrCode = source.udiErrCode;
			this.iErrorMethod = source.iErrorMethod;
			this.iErrorAction = source.iErrorAction;
			// Assigns the array reference, so the copy and the source share one char array, and a
			// change to its elements through either shows in both.
			this.sAdditionalErrorInfo = source.sAdditionalErrorInfo;
		}
		public virtual bool Execute(bool __execute, bool _fb_call, IGlobalContext GlobalContext) {
			__init(GlobalContext); bool result;
			result=false;
			return result;
		}
		/// <summary>
		/// Sets the value of the udiErrCode member.
		/// </summary>
		public void Set_udierrcode(System.Int64 udierrcode) { this.udiErrCode = udierrcode; }
		/// <summary>
		/// Sets the value of the iErrorMethod member.
		/// </summary>
		public void Set_ierrormethod(short ierrormethod) { this.iErrorMethod = ierrormethod; }
		/// <summary>
		/// Sets the value of the iErrorAction member.
		/// </summary>
		public void Set_ierroraction(short ierroraction) { this.iErrorAction = ierroraction; }
		/// <summary>
		/// Sets the value of the sAdditionalErrorInfo member.
		/// </summary>
		public void Set_sadditionalerrorinfo(char[] sadditionalerrorinfo) { this.sAdditionalErrorInfo = sadditionalerrorinfo; }
	}
}
