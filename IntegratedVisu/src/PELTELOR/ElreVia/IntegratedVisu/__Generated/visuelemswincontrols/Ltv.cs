using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>FB::Ltv::visu_ele_vwincontrols:1</summary>
	public interface Ltv : Ltx
	{
		/// <summary>GETTER::FB::Ltv::WinControl(keep signature)</summary>
		Llz lvf(IGlobalContext GlobalContext);
		/// <summary>GETTER::FB::Ltv::IsFocusable(keep signature)</summary>
		bool lvg(IGlobalContext GlobalContext);
		/// <summary>GETTER::FB::Ltv::Size(keep signature)</summary>
		VisuRectangle lvh(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ltv::ContainsPoint</summary>
		bool ContainsPoint(short kwk, VisuPoint sz, IGlobalContext GlobalContext);
		/// <summary>GETTER::FB::Ltv::Pos(keep signature)</summary>
		VisuRectangle lvi(IGlobalContext GlobalContext);
		/// <summary>GETTER::FB::Ltv::AbsolutePosition(keep signature)</summary>
		VisuRectangle lvj(IGlobalContext GlobalContext);
	}

}
