using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary> visu_ele_base method/interface</summary>
	public interface Dpm : Dpn, Dpo
	{
		/// <summary>METHOD::FB::Dpm::InlineEditingLButtonDown</summary>
		void ctd(short cte, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext);
	}
}
