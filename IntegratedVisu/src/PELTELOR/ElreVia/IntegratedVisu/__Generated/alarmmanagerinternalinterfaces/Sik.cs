using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
	/// <summary>FB interface for class data objects known outside of _System::CfgVisuAlarm (i.e. by _System::CfgAlarmModule)</summary>
	public interface Sik
	{
		/// <summary>METHOD::FB::Sik::SetTimestampCheckAll</summary>
		void qvs(long ckk, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sik::GetRefToLogGroupAlloc</summary>
		Sim sil(sbyte sjb, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sik::GetAlarmCount</summary>
		sbyte sjc(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sik::EntryTableFull</summary>
		bool sjd(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sik::ActionCheckIfAckAlarm</summary>
		bool sje(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sik::RefreshRequest</summary>
		bool sjf(IGlobalContext GlobalContext);
	}

}
