using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
	/// <summary>FB interface for alarm meta objects</summary>
	public interface Smv : Sna, IAlarmMetaObjectStub3
	{
		/// <summary>METHOD::FB::Smv::GetState</summary>
		short snc(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Smv::GetPrio</summary>
		short snd(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Smv::SetResetAndCyclicCheck</summary>
		bool sne(short smx, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Smv::SetGroupName</summary>
		bool snf(short smy, IGlobalContext GlobalContext);
		/// <summary>GETTER::FB::Smv::ConfigAlarmMetadataPtr</summary>
		short sng(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Smv::SetTriggerValue</summary>
		bool snh(short smz, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Smv::SetLatch2GenericValue</summary>
		short sni(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Smv::SetMessagetextId</summary>
		bool snj(short smw, IGlobalContext GlobalContext);
	}

}
