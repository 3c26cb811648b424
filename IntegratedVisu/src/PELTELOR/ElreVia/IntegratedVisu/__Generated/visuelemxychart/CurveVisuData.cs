/*
 * Holds one XY chart curve's display settings as public fields: name, attached axis, chart and
 * line type, colors, fill, gradient, priority, reference curve and index range. The setters of
 * IXYChartVisuStructCurve fill these fields. The constructor runs Reset, which runs __init to set
 * every field to its default, so a new object already has its own FillGradient. __getDeepCopy
 * builds such a default object and overwrites it with __MOVE, which copies the values and
 * deep-copies the gradient so that the two objects do not share it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class CurveVisuData : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructCurve
	{
		
		/// <summary>
		/// Id, Filled, Visible, Layer, Scale, ScaleX and ScaleY have no setter in this class; they
		/// change only by direct field writes, by __MOVE or by __init.
		/// </summary>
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
		
		
		/// <summary>
		/// The context must be a __GlobalContext, or the cast throws InvalidCastException before
		/// any field is set.
		/// </summary>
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
			// Color and ColorFill start as the palette's NoColor and FillTransparent as its
			// default fill transparency; apart from these and FillGradient, only LineWidth and
			// FillingType get a value other than zero, false or empty (both 1).
			Color = (int)(__globalContext.Visufplot.ColorPalette.NoColor);
			LineType = 0;
			LineStyle = 0;
			LineWidth = 1;
			PointStyle = 0;
			BarType = 0;
			ColorAlt = 0;
			ColorBorder = 0;
			FillingType = 1;
			ColorFill = (int)(__globalContext.Visufplot.ColorPalette.NoColor);
			FillTransparent = (short)(__globalContext.Visufplot.ColorPalette.DefaultFillTransparency);
			// Each call creates a new gradient object, so re-running __init drops any gradient
			// that was shared through Set_fillgradient.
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
			// The new object is fully initialized, including its own FillGradient, before __MOVE
			// replaces every field with this object's values.
			CurveVisuData	__res = new CurveVisuData(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// obj must be a CurveVisuData with a non-null FillGradient, or the cast or the
			// gradient copy throws; strings are taken by reference, and since .NET strings are
			// immutable neither copy can change the other's text.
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
			// Only the gradient is deep-copied, so changing the copy's gradient leaves the
			// source's gradient unchanged.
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
			// Reset always re-runs __init and returns false; the constructor relies on it for all
			// initial values.
			__init(GlobalContext);
			bool	curveVisuData_Funktion = false;
			return curveVisuData_Funktion;
		}
		
		#region IXYChartVisuStructCurve Member
		
		
		/// <summary>
		/// Each setter stores its argument exactly as given, with no range or null check.
		/// </summary>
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
		
		
		public void	Set_fillgradient(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient fillgradient)
		{
			// The passed object itself is stored, not a copy, so later changes by the caller show
			// up here; any implementation other than XyChartGradientSettings makes the cast throw
			// InvalidCastException.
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
		
		
		/// <summary>
		/// IndexMin and IndexMax are stored independently; nothing here keeps IndexMin at or below
		/// IndexMax.
		/// </summary>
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
