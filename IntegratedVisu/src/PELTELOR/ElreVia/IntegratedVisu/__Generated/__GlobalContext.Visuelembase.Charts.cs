namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using ChildSlots = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots;
	using ElementLook = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook;
	using FilledColorScheme = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme;
	using LayoutRecord = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord;
	using LongRange = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The element base library's functions that only the chart elements (trend, meter) call.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The trend's axis colours in the date/time view's form: TrendElement hands the result
			/// to the time pickers' SetTimeMode/SetConfig, which read LowValue as the primary and HighValue as the
			/// secondary colour (DateRangeSelector.SetTimeMode).
			/// </summary>
			public LongRange sdh(FilledColorScheme colors, IGlobalContext GlobalContext)
			{
				LongRange result = new LongRange(GlobalContext);
				result.LowValue = colors.PrimaryColor & 4294967295L;
				result.HighValue = colors.SecondaryColor & 4294967295L;
				return result;
			}

			/// <summary>
			/// The trend's axis line look in the date/time view's form: the same six fields in order
			/// and type; DateRangeSelector.SetTimeMode reads KindCode, OffsetX and SizeX back as Version, ValueA and
			/// ValueB.
			/// </summary>
			public LayoutRecord sdi(ElementLook look, IGlobalContext GlobalContext)
			{
				LayoutRecord result = new LayoutRecord(GlobalContext);
				result.KindCode = look.Version;
				result.OffsetX = look.ValueA & 4294967295L;
				result.SizeX = look.ValueB & 4294967295L;
				result.Columns = look.LineWidth;
				result.Rows = look.LineStyle;
				result.Level = look.DefaultFlags;
				return result;
			}

			/// <summary>
			/// True when the rectangle touches the region to redraw: the meter's CheckRedraw redraws
			/// its labels when the area meets either range rectangle.
			/// </summary>
			public bool RectTouchesRedrawArea(ChildSlots area, VisuRectangle rect, IGlobalContext GlobalContext)
			{
				return RectsIntersect(RegionToRect(area, GlobalContext), rect, GlobalContext);
			}
		}
	}
}
