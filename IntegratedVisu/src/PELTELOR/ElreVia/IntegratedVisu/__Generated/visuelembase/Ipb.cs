using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>FB interface for class visu_client_visuele instance objects</summary>
	public interface Ipb
	{
		/// <summary>METHOD::FB::Ipb::Element</summary>
		ShapePoint ipc(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ipb::SetValues</summary>
		void ipd(short cnb, short cnc, short ipe, IGlobalContext GlobalContext);
	}
}
