/*
 * Holds one column's layout settings: visibility, sortability, width limits, sort position,
 * selection and a pair of title texts. The constructor runs ResetState, which runs __init, so each
 * new instance starts at the defaults. __getDeepCopy builds such a fresh instance, and __MOVE then
 * overwrites every field from the source.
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
	/// <summary>
	/// Per-column layout settings. Defaults are a minimum width of 20, a default width of 40 and a
	/// SortIndex of -1, which means the column is not sorted.
	/// </summary>
	public class AlarmTableLayout
	{
		public bool IsVisible;

		public bool IsSortable;

		/// <summary>
		/// Nothing in this class keeps DefaultWidth at or above MinWidth, or keeps either one
		/// positive. __MOVE copies whatever the source holds.
		/// </summary>
		public short MinWidth;

		public short DefaultWidth;

		public short SortIndex;

		public bool IsSelected;

		public AlarmTextPair TitleTexts;

		public AlarmTableLayout(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// ResetState is virtual, so a subclass override runs here before the subclass
			// constructor body has run.
			this.ResetState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			this.IsVisible = true;
			this.IsSortable = true;
			this.MinWidth = (short) 20;
			this.DefaultWidth = (short) 40;
			this.SortIndex = (short) -1;
			this.IsSelected = false;
			// Each call creates a new AlarmTextPair with two empty strings, so a reset drops the
			// old title texts object.
			this.TitleTexts = new AlarmTextPair((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		/// <summary>
		/// TitleTexts is deep-copied, so the copy has its own title strings.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			AlarmTableLayout _tmp_dck = new AlarmTableLayout(GlobalContext);
			_tmp_dck.__MOVE((object) this, (IGlobalContext) GlobalContext);
			return _tmp_dck;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmTableLayout visu_element__alarm_table_column = (AlarmTableLayout) obj;
			this.IsVisible = visu_element__alarm_table_column.IsVisible;
			this.IsSortable = visu_element__alarm_table_column.IsSortable;
			this.MinWidth = visu_element__alarm_table_column.MinWidth;
			this.DefaultWidth = visu_element__alarm_table_column.DefaultWidth;
			this.SortIndex = visu_element__alarm_table_column.SortIndex;
			this.IsSelected = visu_element__alarm_table_column.IsSelected;
			// TitleTexts is replaced by a new object rather than written into. Any outside
			// reference to the old TitleTexts no longer follows this layout.
			this.TitleTexts = (AlarmTextPair) ((AlarmTextPair) visu_element__alarm_table_column.TitleTexts).__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored. Every call restores all defaults through __init.
		/// </summary>
		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

	}
}
