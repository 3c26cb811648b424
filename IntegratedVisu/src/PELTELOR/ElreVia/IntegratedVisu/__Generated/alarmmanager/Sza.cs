using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	/// <summary>FB interface for alarm configurations</summary>
	public interface Sza
	{
		/// <summary>GETTER::FB::Sza::ID(keep signature)</summary>
		long szb(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sza::GetDisplayID</summary>
		short szc(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sza::GetAlarmHandler(V:1.2);&lt;Method added in version 1.2 for internal use in the alarm builtins (XXL support)&gt;</summary>
		Szk szj(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sza::GetEntryAlarmClass</summary>
		Szx szw(short ria, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sza::GetEntryAlarm</summary>
		short sut(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Sza::HasFixedAcknowledgeAlarm(V:1.2);&lt;Method added in version 1.2 for internal use in the alarm builtins (XXL support)&gt;</summary>
		bool tac(IGlobalContext GlobalContext);
		/// <summary>GETTER::FB::Sza::NameStr(keep signature)</summary>
		__Generated.__Predefined.__IecString GetName(IGlobalContext GlobalContext);
	}

}
