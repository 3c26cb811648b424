/*
 * Holds a title index and a column-titles string. The constructor does nothing, so TitleIndex
 * stays 0 and ColumnTitles stays null until __Init is called. This type has no ResetState or
 * __getDeepCopy, unlike its neighbours.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class AlarmColumnTitles
	{
		public int TitleIndex;

		public __IecString ColumnTitles;

		public AlarmColumnTitles(IGlobalContext GlobalContext)
		{
		}

		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// ColumnTitles is set to this fixed text-list key, not to a displayed title.
			this.ColumnTitles = new __IecString("VisuElemsAlarm.TL_AlarmTableColumnTitles");
		}

	}
}
