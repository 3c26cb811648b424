/*
 * Declares five members: skm returns an int, skn and skt are void methods that take an
 * AlarmTableElementCallParam, sku takes two long arrays, and sld returns an IAlarmDataBlock2.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public interface Skl
	{
		int skm(IGlobalContext GlobalContext);
		void skn(short sko, short skp, IAlarmMetaObjectStub3[] skq, AlarmTableElementCallParam rhz, IAlarmMetaObjectStub3[] skr, short sks, IGlobalContext GlobalContext);
		void skt(AlarmTableElementCallParam rhz, IGlobalContext GlobalContext);
		/// <summary>
		/// In sku, each long array is followed by a short and a bool, and two more shorts come at
		/// the end.
		/// </summary>
		void sku(long[] skv, short skw, bool skx, long[] sky, short skz, bool sla, short slb, short slc, IGlobalContext GlobalContext);
		IAlarmDataBlock2 sld(IGlobalContext GlobalContext);
	}

}
