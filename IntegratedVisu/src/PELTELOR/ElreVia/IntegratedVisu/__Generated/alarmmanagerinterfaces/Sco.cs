using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces
{
	/// <summary>FB interface for alarm data lists</summary>
	public interface Sco
	{
		/// <summary>METHOD::FB::Sco::GetID</summary>
		int GetID(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetLatchVar2Value</summary>
		ITypedValue GetLatchVar2Value(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetTriggerValue</summary>
		ITypedValue GetTriggerValue(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetTimestampInactive</summary>
		long GetTimestampInactive(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetLatchVar1Value</summary>
		ITypedValue GetLatchVar1Value(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetState</summary>
		short GetState(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetTimestampLast</summary>
		long GetTimestampLast(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetAlarmGroup</summary>
		__Generated.__Predefined.__IecString GetAlarmGroup(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetTimestampAcknowledge</summary>
		long GetTimestampAcknowledge(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sco::GetTimestampActive</summary>
		long GetTimestampActive(IGlobalContext GlobalContext);
	}

}
