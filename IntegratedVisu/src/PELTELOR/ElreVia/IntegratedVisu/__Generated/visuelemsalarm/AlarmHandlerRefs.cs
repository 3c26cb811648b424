/*
 * Groups three references, a Target BoolVariable and two Smm handlers, all null after construction
 * because the constructor runs ResetState and therefore __init. __MOVE copies the references
 * rather than the referenced objects. A result of __getDeepCopy therefore shares its target and
 * both handlers with the source, and changes made through one are visible through the other.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class AlarmHandlerRefs 
	{
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Target;
		
		public Smm PrimaryHandler;
		
		public Smm SecondaryHandler;
		
		public AlarmHandlerRefs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			ResetState(retainFlag:false,copyFlag:false,GlobalContext:GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			Target = null;
			PrimaryHandler = null;
			SecondaryHandler = null;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmHandlerRefs __tmpValRetVal = new AlarmHandlerRefs(GlobalContext:GlobalContext);
			((AlarmHandlerRefs)__tmpValRetVal).__MOVE(obj:(AlarmHandlerRefs)this,GlobalContext:GlobalContext);
			return ((AlarmHandlerRefs)__tmpValRetVal);
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			
			// The cast throws InvalidCastException when obj is not an AlarmHandlerRefs; a null obj
			// passes the cast but fails on the first field read.
			AlarmHandlerRefs __tmpCastObj = (AlarmHandlerRefs)obj;
			Target = __tmpCastObj.Target;
			PrimaryHandler = __tmpCastObj.PrimaryHandler;
			SecondaryHandler = __tmpCastObj.SecondaryHandler;
		}
		
		public virtual bool ResetState(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			__init(GlobalContext:GlobalContext);
			
			//return value
			return bk;
		}
	}

}
