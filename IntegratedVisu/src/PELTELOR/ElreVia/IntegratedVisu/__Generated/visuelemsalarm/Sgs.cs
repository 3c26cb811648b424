/*
 * Joins IAlarmDataBlock2 and IAlarmDataBlockBase2 and adds two int-returning methods: sgt is
 * parameterless, and sgu takes an IAlarmScrollingHelper3 and an int.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public interface Sgs : IAlarmDataBlock2, IAlarmDataBlockBase2
	{
		int sgt(IGlobalContext GlobalContext);
		int sgu(IAlarmScrollingHelper3 sgv, int oms, IGlobalContext GlobalContext);
	}

}
