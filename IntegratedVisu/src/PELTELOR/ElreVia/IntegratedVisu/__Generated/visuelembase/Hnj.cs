using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>FB interface of _System::CfgVisuBase</summary>
	public interface Hnj : Hnk
	{
		/// <summary>METHOD::FB::Hnj::CheckXXLLocalStyle(V:1.1);(Method added in version 1.1 to better support XXL)</summary>
		short hpe(bool hpf, bool hpg, short uc, short ud, short asw, short asx, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hnj::ButtonLocalStyle(V:1.1);(Method added in version 1.1 to better support XXL)</summary>
		bool hph(short hpi, cmpvisuhandler.VisuRectangle hpj, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hnj::getCommonSkinPos(V:1.5);(Method added in version 1.5 to better support XXL)</summary>
		void hpk(int hpl, int hpm, IGlobalContext GlobalContext);
	}
}
