using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	/// <summary>FB interface for the datasource provider instance</summary>
	public interface Ini
	{
		/// <summary>METHOD::FB::Ini::CreateLocalInstance</summary>
		long inj(Inl ink, IGlobalContext GlobalContext);
	}

}
