using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>FB interface for _System::CfgVisuBase instance objects with modes (vario children,richtext...)</summary>
	public interface Mug : elementcollections.gnn
	{
		/// <summary>METHOD::FB::Mug::GetModeTextId</summary>
		long mul(short mm, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Mug::GetModeCount</summary>
		short cvs(IGlobalContext GlobalContext);
	}
}
