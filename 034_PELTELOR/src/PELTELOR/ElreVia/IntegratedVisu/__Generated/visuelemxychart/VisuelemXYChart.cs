namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// After __init, SeriesRef refers to the same object as Series.
	/// </summary>
	public class SeriesHolder 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText	Series;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuRotatableText	SeriesRef;
		
		
		public SeriesHolder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Series = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText(GlobalContext);
			SeriesRef = Series;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			SeriesHolder	__res = new SeriesHolder(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		/// <summary>
		/// Series gets a new copy, but SeriesRef keeps the source reference. After a copy,
		/// SeriesRef no longer points at this instance's Series but at the source's, so the two
		/// fields diverge.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SeriesHolder	__source = (SeriesHolder)obj;
			Series = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText)__source.Series.__getDeepCopy(GlobalContext);
			SeriesRef = __source.SeriesRef;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	seriesHolder_Funktion = false;
			return seriesHolder_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Per-curve working data for the chart engine. Reference-typed providers and value arrays are
	/// shared by a copy, while VisuData, Gradient and Segments are copied.
	/// </summary>
	public class CurveWorkingData : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructWorkingDataCurve
	{
		
		public bool Enabled;
		public CurveVisuData VisuData;
		public string Name;
		public string Description;
		public short Category;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProviderCurve DataProvider;
		public CurveSegment[] Segments;
		public short SampleCount;
		public CurveSegment2[] ValueSegments;
		public int StartIndex;
		public int EndIndex;
		public int Stride;
		public bool ShowPoints;
		public bool ShowLine;
		public long MinX;
		public long MaxX;
		public long MinY;
		public long MaxY;
		public long OffsetX;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor Gradient;
		public long Tick;
		public short Order;
		public short Mode;
		
		
		public CurveWorkingData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Enabled = false;
			VisuData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData(GlobalContext);
			Name = "";
			Description = "";
			Category = 0;
			DataProvider = null;
			// Segments always starts with exactly one element, filled right away so index 0 is
			// never null after a reset.
			Segments = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_69(new int []{1}, GlobalContext);
			Segments[0] = new  CurveSegment(GlobalContext);
			SampleCount = 0;
			ValueSegments = null;
			StartIndex = 0;
			EndIndex = 0;
			Stride = 0;
			ShowPoints = false;
			ShowLine = false;
			MinX = 0;
			MaxX = 0;
			MinY = 0;
			MaxY = 0;
			OffsetX = 0;
			Gradient = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor(GlobalContext);
			Tick = 0;
			Order = 0;
			Mode = 0;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			CurveWorkingData	__res = new CurveWorkingData(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			CurveWorkingData	__source = (CurveWorkingData)obj;
			Enabled = __source.Enabled;
			VisuData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)__source.VisuData.__getDeepCopy(GlobalContext);
			Name = __source.Name;
			Description = __source.Description;
			Category = __source.Category;
			DataProvider = __source.DataProvider;
			// The segment array is moved into the one already held by this instance, not replaced,
			// so the target keeps its own array object. Any mismatch in length is left to
			// __ArrayCopy.__MOVE.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.Segments, Segments, GlobalContext);
			SampleCount = __source.SampleCount;
			// ValueSegments, DataProvider and the strings are copied by reference. Strings are
			// immutable, but the array and the provider are shared with the source.
			ValueSegments = __source.ValueSegments;
			StartIndex = __source.StartIndex;
			EndIndex = __source.EndIndex;
			Stride = __source.Stride;
			ShowPoints = __source.ShowPoints;
			ShowLine = __source.ShowLine;
			MinX = __source.MinX;
			MaxX = __source.MaxX;
			MinY = __source.MinY;
			MaxY = __source.MaxY;
			OffsetX = __source.OffsetX;
			Gradient = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor)__source.Gradient.__getDeepCopy(GlobalContext);
			Tick = __source.Tick;
			Order = __source.Order;
			Mode = __source.Mode;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	curveWorkingData_Funktion = false;
			return curveWorkingData_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Display settings for one curve. The chart engine writes it through the setters in the
	/// interface region. Id, Filled, Visible, Layer, Scale, ScaleX and ScaleY have no setter here.
	/// </summary>
	public class CurveVisuData : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructCurve
	{
		
		public int Id;
		public bool Filled;
		public string CurveName;
		public string AxisName;
		public short ChartType;
		public int Color;
		public short LineType;
		public short LineStyle;
		public short LineWidth;
		public short PointStyle;
		public short BarType;
		public int ColorAlt;
		public int ColorBorder;
		public short FillingType;
		public int ColorFill;
		public short FillTransparent;
		public XyChartGradientSettings FillGradient;
		public short Priority;
		public short Visible;
		public short Layer;
		public short Scale;
		public string RefCurve;
		public int ColorRef;
		public int IndexMin;
		public int IndexMax;
		public float ScaleX;
		public float ScaleY;
		
		
		public CurveVisuData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Id = 0;
			Filled = false;
			CurveName = "";
			AxisName = "";
			ChartType = 0;
			// Color and ColorFill share the same default, taken from the global plot context when
			// __init runs. A change to that context later does not update existing instances.
			Color = (int)(__globalContext.Visufplot.ahd.tad);
			LineType = 0;
			LineStyle = 0;
			LineWidth = 1;
			PointStyle = 0;
			BarType = 0;
			ColorAlt = 0;
			ColorBorder = 0;
			// FillingType starts at 1, not 0, and LineWidth starts at 1, so a reset curve is drawn
			// one pixel wide.
			FillingType = 1;
			ColorFill = (int)(__globalContext.Visufplot.ahd.tad);
			// The cast to short truncates if the context value exceeds the short range.
			FillTransparent = (short)(__globalContext.Visufplot.ahd.tbc);
			FillGradient = new XyChartGradientSettings(GlobalContext);
			Priority = 0;
			Visible = 0;
			Layer = 0;
			Scale = 0;
			RefCurve = "";
			ColorRef = 0;
			IndexMin = 0;
			IndexMax = 0;
			ScaleX = 0.0f;
			ScaleY = 0.0f;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			CurveVisuData	__res = new CurveVisuData(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			CurveVisuData	__source = (CurveVisuData)obj;
			Id = __source.Id;
			Filled = __source.Filled;
			CurveName = __source.CurveName;
			AxisName = __source.AxisName;
			ChartType = __source.ChartType;
			Color = __source.Color;
			LineType = __source.LineType;
			LineStyle = __source.LineStyle;
			LineWidth = __source.LineWidth;
			PointStyle = __source.PointStyle;
			BarType = __source.BarType;
			ColorAlt = __source.ColorAlt;
			ColorBorder = __source.ColorBorder;
			FillingType = __source.FillingType;
			ColorFill = __source.ColorFill;
			FillTransparent = __source.FillTransparent;
			// FillGradient is deep-copied, so the copies never share a gradient object.
			FillGradient = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartGradientSettings)__source.FillGradient.__getDeepCopy(GlobalContext);
			Priority = __source.Priority;
			Visible = __source.Visible;
			Layer = __source.Layer;
			Scale = __source.Scale;
			RefCurve = __source.RefCurve;
			ColorRef = __source.ColorRef;
			IndexMin = __source.IndexMin;
			IndexMax = __source.IndexMax;
			ScaleX = __source.ScaleX;
			ScaleY = __source.ScaleY;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	curveVisuData_Funktion = false;
			return curveVisuData_Funktion;
		}
		
		#region IXYChartVisuStructCurve Member
		
		
		public void	Set_wscvname(string wscvname)
		{
			CurveName = wscvname;
		}
		
		
		public void	Set_wsaxattach(string wsaxattach)
		{
			AxisName = wsaxattach;
		}
		
		
		public void	Set_echartype(short echartype)
		{
			ChartType = echartype;
		}
		
		
		public void	Set_dicolor(int dicolor)
		{
			Color = dicolor;
		}
		
		
		public void	Set_elinetype(short elinetype)
		{
			LineType = elinetype;
		}
		
		
		public void	Set_elinestyle(short elinestyle)
		{
			LineStyle = elinestyle;
		}
		
		
		public void	Set_ilinewidth(short ilinewidth)
		{
			LineWidth = ilinewidth;
		}
		
		
		public void	Set_epointstyle(short epointstyle)
		{
			PointStyle = epointstyle;
		}
		
		
		public void	Set_ebartype(short ebartype)
		{
			BarType = ebartype;
		}
		
		
		public void	Set_dicoloralt(int dicoloralt)
		{
			ColorAlt = dicoloralt;
		}
		
		
		public void	Set_dicolorborder(int dicolorborder)
		{
			ColorBorder = dicolorborder;
		}
		
		
		public void	Set_efillingtype(short efillingtype)
		{
			FillingType = efillingtype;
		}
		
		
		public void	Set_dicolorfill(int dicolorfill)
		{
			ColorFill = dicolorfill;
		}
		
		
		public void	Set_btranspfill(short btranspfill)
		{
			FillTransparent = btranspfill;
		}
		
		
		/// <summary>
		/// This throws InvalidCastException for any gradient implementation other than
		/// XyChartGradientSettings, and it stores the caller's object, not a copy. A null argument
		/// is stored as null, and a later __MOVE from this instance then throws.
		/// </summary>
		public void	Set_fillgradient(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient fillgradient)
		{
			FillGradient = (XyChartGradientSettings)fillgradient;
		}
		
		
		public void	Set_ipriority(short ipriority)
		{
			Priority = ipriority;
		}
		
		
		public void	Set_wsrefcurve(string wsrefcurve)
		{
			RefCurve = wsrefcurve;
		}
		
		
		public void	Set_dicolorref(int dicolorref)
		{
			ColorRef = dicolorref;
		}
		
		
		public void	Set_diindexmin(int diindexmin)
		{
			IndexMin = diindexmin;
		}
		
		
		public void	Set_diindexmax(int diindexmax)
		{
			IndexMax = diindexmax;
		}
		#endregion
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Line style codes. The same numbers 0 to 2 also appear in other kind classes, so a value
	/// alone does not tell which kind it belongs to.
	/// </summary>
	public class LineStyleKind 
	{
		public const short	Off = 0;
		public const short	Solid = 1;
		public const short	Dashed = 2;
		
		
		public LineStyleKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class FillStyleKind 
	{
		public const short	None = 0;
		public const short	Solid = 1;
		public const short	Gradient = 2;
		public const short	Pattern = 3;
		
		
		public FillStyleKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class PointShapeKind 
	{
		public const short	Square = 0;
		public const short	Cross = 1;
		public const short	Triangle = 2;
		public const short	Diamond = 3;
		public const short	Star = 4;
		
		
		public PointShapeKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class GradientKind 
	{
		public const short	Normal = 0;
		public const short	Inverted = 1;
		
		
		public GradientKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class UpdateStateKind 
	{
		public const short	Idle = 0;
		public const short	Busy = 1;
		public const short	Done = 2;
		
		
		public UpdateStateKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// RefreshKind and UpdateStateKind both use 0 to 2 for parallel states, and neither is
	/// referenced in this file.
	/// </summary>
	public class RefreshKind 
	{
		public const short	Idle = 0;
		public const short	Update = 1;
		public const short	Finished = 2;
		
		
		public RefreshKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class SelectionKind 
	{
		public const short	NoneSelected = 0;
		public const short	Selected = 1;
		
		
		public SelectionKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Values starts as null, and __MOVE shares the array reference, so copies alias the same float
	/// data.
	/// </summary>
	public class CurveSegment2 
	{
		public float[]	Values;
		public bool	IsValid;
		public int	IndexMin;
		public int	IndexMax;
		public bool	ShowPoints;
		public bool	ShowLine;
		
		
		public CurveSegment2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Values = null;
			IsValid = false;
			IndexMin = 0;
			IndexMax = 0;
			ShowPoints = false;
			ShowLine = false;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			CurveSegment2	__res = new CurveSegment2(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			CurveSegment2	__source = (CurveSegment2)obj;
			Values = __source.Values;
			IsValid = __source.IsValid;
			IndexMin = __source.IndexMin;
			IndexMax = __source.IndexMax;
			ShowPoints = __source.ShowPoints;
			ShowLine = __source.ShowLine;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	curveSegment2_Funktion = false;
			return curveSegment2_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Carries one call between the chart and its data source. CallType, Curve and ArrayPos have
	/// getters only, so the engine reads them while the element sets them directly.
	/// </summary>
	public class ElementCallParam : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructElementCallParam
	{
		
		public short CallType;
		public short Error;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider DataProvider;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure StringMeasurer;
		public short Curve;
		public int ArrayPos;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable XData;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable YData;
		
		
		public ElementCallParam(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			CallType = 0;
			Error = 0;
			DataProvider = null;
			StringMeasurer = null;
			Curve = 0;
			ArrayPos = 0;
			XData = null;
			YData = null;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			ElementCallParam	__res = new ElementCallParam(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		/// <summary>
		/// The interface fields are copied by reference, so a copy calls the same provider,
		/// measurer and variable objects as the source.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ElementCallParam	__source = (ElementCallParam)obj;
			CallType = __source.CallType;
			Error = __source.Error;
			DataProvider = __source.DataProvider;
			StringMeasurer = __source.StringMeasurer;
			Curve = __source.Curve;
			ArrayPos = __source.ArrayPos;
			XData = __source.XData;
			YData = __source.YData;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	elementCallParam_Funktion = false;
			return elementCallParam_Funktion;
		}
		
		#region IXYChartStructElementCallParam Member
		
		public short Get_icalltype()
		{
			return CallType;
		}
		
		
		
		/// <summary>
		/// Error is the only field here with both a setter and a getter, so the engine can report a
		/// code back on the same object it reads from.
		/// </summary>
		public void	Set_ierror(short ierror)
		{
			Error = ierror;
		}
		
		public short Get_ierror()
		{
			return Error;
		}
		
		
		public void	Set_itfdataprovider(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider itfdataprovider)
		{
			DataProvider = itfdataprovider;
		}
		
		
		public void	Set_itfstringapproxmeasurer(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure itfstringapproxmeasurer)
		{
			StringMeasurer = itfstringapproxmeasurer;
		}
		
		public short Get_icurve()
		{
			return Curve;
		}
		
		public int Get_diarraypos()
		{
			return ArrayPos;
		}
		
		
		public void	Set_itfxdata(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable itfxdata)
		{
			XData = itfxdata;
		}
		
		
		public void	Set_itfydata(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable itfydata)
		{
			YData = itfydata;
		}
		#endregion
	}
}
