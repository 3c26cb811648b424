/*
 * Extends the alarm table column with a title control, a flag for using the column's text
 * alignment in the title, and colour settings. It adds a setter that assigns fields by string key,
 * and it overrides ReleaseClientData and Finish so they do nothing. Construction, reset and
 * copying follow the base pattern, with __init chained to the base __init.
 */
using System;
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
	public class AlarmTableHeaderColumn : AlarmTableColumn, IGenericSetterProvider
	{
		public ColumnTitle HeaderControl;

		public bool UseTextAlignmentInTitle;

		public AlarmLinks ColorSettings;

		public AlarmTableHeaderColumn(IGlobalContext GlobalContext) : base((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			// The base constructor already called ResetState, which is virtual and so reached this
			// class's __init. This call runs __init a second time, replacing the title and colour
			// objects with new ones.
			this.ResetState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext)
		{
			// The base __init runs first, so the geometry and client-data fields are reset before
			// the header-specific ones.
			base.__init((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			this.HeaderControl = new ColumnTitle((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			this.UseTextAlignmentInTitle = false;
			this.ColorSettings = new AlarmLinks((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			AlarmTableHeaderColumn _tmp_ddd = new AlarmTableHeaderColumn(GlobalContext);
			_tmp_ddd.__MOVE((object) this, (IGlobalContext) GlobalContext);
			return _tmp_ddd;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmTableHeaderColumn visu_element__alarm_table_column_relevant_settings = (AlarmTableHeaderColumn) obj;
			// Bounds and ClientData are shared with the source, while CellElement, HeaderControl
			// and ColorSettings are deep-copied.
			this.Bounds = visu_element__alarm_table_column_relevant_settings.Bounds;
			this.ClientDataHandle = visu_element__alarm_table_column_relevant_settings.ClientDataHandle;
			this.ClientData = visu_element__alarm_table_column_relevant_settings.ClientData;
			this.CellElement = (ChildSlots) ((ChildSlots) visu_element__alarm_table_column_relevant_settings.CellElement).__getDeepCopy(GlobalContext);
			this.Width2 = visu_element__alarm_table_column_relevant_settings.Width2;
			this.IsSelected = visu_element__alarm_table_column_relevant_settings.IsSelected;
			this.DataType2 = visu_element__alarm_table_column_relevant_settings.DataType2;
			this.TextAlignment2 = visu_element__alarm_table_column_relevant_settings.TextAlignment2;
			this.HeaderControl = (ColumnTitle) ((ColumnTitle) visu_element__alarm_table_column_relevant_settings.HeaderControl).__getDeepCopy(GlobalContext);
			this.UseTextAlignmentInTitle = visu_element__alarm_table_column_relevant_settings.UseTextAlignmentInTitle;
			this.ColorSettings = (AlarmLinks) ((AlarmLinks) visu_element__alarm_table_column_relevant_settings.ColorSettings).__getDeepCopy(GlobalContext);
		}

		public void SetValueGeneric(string key, object value)
		{
			try {
				// Keys are matched case-insensitively by lowercasing them, and unknown keys are
				// silently ignored. A failed cast, a null key, or a Convert.ToInt16 overflow (for
				// example width 40000) throws, the exception is caught, and the key, value and
				// stack trace are written to the console. The field being set is then left
				// unchanged.
				string _k = key.ToLowerInvariant();
				if(_k.Equals("title.pstcolumntitle"))
				{
					// The value must already be a char array; a string here causes an
					// InvalidCastException that the catch block logs.
					this.HeaderControl.TitleText = (char[]) value;
				}
				else if(_k.Equals("title.stextid"))
				{
					this.HeaderControl.TitleTextId = (__IecString) (new __IecString((string)(value)));
				}
				else if(_k.Equals("usetextalignmentintitle"))
				{
					// The direct (bool) casts need a boxed bool; a boxed int or the string "true"
					// fails and is logged.
					this.UseTextAlignmentInTitle = (bool) value;
				}
				else if(_k.Equals("colorsettings.m_pcolumncolorsactive"))
				{
					this.ColorSettings.Anchor = (BoolVariable) value;
				}
				else if(_k.Equals("colorsettings.m_pcolumncolorsfillcolor"))
				{
					this.ColorSettings.Left = (ColorVariableElement) value;
				}
				else if(_k.Equals("colorsettings.m_pcolumncolorstextcolor"))
				{
					this.ColorSettings.Right = (ColorVariableElement) value;
				}
				else if(_k.Equals("width"))
				{
					// Convert.ToInt16 accepts any numeric value in the short range, and numeric
					// strings as well, so "25" sets the width to 25.
					this.Width2 = System.Convert.ToInt16(value);
				}
				else if(_k.Equals("selected"))
				{
					this.IsSelected = (bool) value;
				}
				else if(_k.Equals("datatype"))
				{
					this.DataType2 = System.Convert.ToInt16(value);
				}
				else if(_k.Equals("textalignment"))
				{
					this.TextAlignment2 = System.Convert.ToInt16(value);
				}
			} catch(System.Exception ex)
			{
				System.Console.WriteLine("Invalid assignment: key = "+key+", value = "+value);
				System.Console.WriteLine(ex.StackTrace);
			};
		}

		public override bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

		public override bool ReleaseClientData(bool inCopyCode, IGlobalContext GlobalContext)
		{
			// For header columns nothing is released: the handle is neither checked nor changed,
			// and the result is always FALSE.
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

		public override void Finish(IGlobalContext GlobalContext)
		{
		}

	}
}
