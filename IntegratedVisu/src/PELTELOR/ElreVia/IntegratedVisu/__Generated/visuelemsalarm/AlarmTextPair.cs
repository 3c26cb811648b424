/*
 * Holds a pair of texts with the same reset and copy lifecycle as the other types here.
 * ResetState, called from the constructor, sets both texts to new empty strings, and __getDeepCopy
 * builds a fresh instance whose texts are then filled from the source by __MOVE.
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
	public class AlarmTextPair
	{
		public __IecString PrimaryText;

		public __IecString SecondaryText;

		public AlarmTextPair(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			this.ResetState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// Each instance gets its own string objects; __MOVE depends on them being non-null.
			this.PrimaryText = new __IecString("");
			this.SecondaryText = new __IecString("");
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			AlarmTextPair _tmp_ddf = new AlarmTextPair(GlobalContext);
			_tmp_ddf.__MOVE((object) this, (IGlobalContext) GlobalContext);
			return _tmp_ddf;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmTextPair visu_element__alarm_table_column_text_infos = (AlarmTextPair) obj;
			// Rather than assigning the source's string references, this calls __MOVE on this
			// object's own string instances, passing the source strings as arguments.
			this.PrimaryText.__MOVE((__IecString) visu_element__alarm_table_column_text_infos.PrimaryText);
			this.SecondaryText.__MOVE((__IecString) visu_element__alarm_table_column_text_infos.SecondaryText);
		}

		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			// Resetting replaces both texts with new empty strings and always returns FALSE.
			this.__init(GlobalContext);
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

	}
}
