using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
	/// <summary>FB interface for class data objects</summary>
	public interface Sij : Sik
	{
		/// <summary>METHOD::FB::Sij::SetConfigured</summary>
		bool sjg(short sjh, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sij::GetRefToLatch2GroupAlloc</summary>
		Sim sji(sbyte sjb, short sjh, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sij::SetTimestampCyclicCheckPrioChange</summary>
		void sjj(long ckk, short sjh, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sij::SetPendingAcknowledgeAll</summary>
		bool sjk(short sjh, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sij::IsConfigured</summary>
		bool sjl(short sjh, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sij::GetRefToLogAlloc</summary>
		sbyte sjm(short sjh, IGlobalContext GlobalContext);
	}

}
