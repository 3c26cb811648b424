/*
 * Base for alarm elements bound to a client: it stores one ClientData2 reference and offers a
 * read, reset and notify interface whose defaults do nothing. ReadBool and SetClientData both
 * return false here, and ResetValue and NotifyUpdate are empty. Subclasses such as
 * OnlineVariableElement override these to reach real values. Copies made by __getDeepCopy share
 * the same Client object.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class ClientBoundElement 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Client;
		
		public ClientBoundElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			// ResetState is virtual, so in a subclass this call already runs the subclass override
			// and its __init before the subclass constructor body starts.
			ResetState(retainFlag:false,copyFlag:false,GlobalContext:GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			Client = null;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.ClientBoundElement __tmpValRetVal = new ClientBoundElement(GlobalContext:GlobalContext);
			((ClientBoundElement)__tmpValRetVal).__MOVE(obj:(ClientBoundElement)this,GlobalContext:GlobalContext);
			return ((ClientBoundElement)__tmpValRetVal);
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			
			ClientBoundElement __tmpCastObj = (ClientBoundElement)obj;
			Client = __tmpCastObj.Client;
		}
		
		public virtual bool ResetState(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			__init(GlobalContext:GlobalContext);
			
			//return value
			return bk;
		}
		
		public virtual void NotifyUpdate(IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool ReadBool(IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			
			//return value
			return bk;
		}
		
		public virtual void ResetValue(IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			// Replaces the stored client without checking for null; the returned flag stays false.
			this.Client = clientData;
			
			//return value
			return bk;
		}
	}

}
