using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// This holds the per-axis drawing state. The arrays have fixed sizes, and every element is
	/// allocated.
	/// </summary>
	public class XyChartAxis : IXYChartStructAxisClientSpecific
	{
		public VisuRectangle AxisVisuHandler;
		public VisuRectangle LabelVisuHandler;
		public PlotViewport Plot;
		public bool Visible;
		public ChildSlots ElementBase;
		public bool IsAutoScale;
		public float MinValue;
		public float MaxValue;
		public bool IsReversed;
		public ChartLabel MainPoint;
		public ChartLabel[] Points;
		public ChartSeriesPoint[] Series;
		public __IecString Title;
		public ChartLabel2[] Labels;
		public PlotLabel[] Curves;
		public short Index;
		/// <summary>
		/// The constructor relies on Reset to fill every field. A newly built object is therefore
		/// never left with null arrays or sub-records.
		/// </summary>
		public XyChartAxis(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		/// <summary>
		/// Every reference field is replaced by a new instance and every value field is set to its
		/// default. Any reference held earlier by a caller stops tracking this object after a
		/// reset.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			AxisVisuHandler = new VisuRectangle(GlobalContext);
			LabelVisuHandler = new VisuRectangle(GlobalContext);
			Plot = new PlotViewport(GlobalContext);
			Visible = false;
			ElementBase = new ChildSlots(GlobalContext);
			IsAutoScale = false;
			MinValue = 0.0f;
			MaxValue = 0.0f;
			IsReversed = false;
			MainPoint = new ChartLabel(GlobalContext);
			XyChartAxis pointsOwner = this;
			int index;
			
			int[] dimensions;
			dimensions = new int[1];
			dimensions[0] = 10;
			// The array holds 10 elements, and each slot is filled right after creation so that no
			// element is null when __MOVE copies into it.
			pointsOwner.Points = __ArrayCopy.__CREATE_62(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				Points[index] = new ChartLabel(GlobalContext);
			}
			XyChartAxis seriesOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 10;
			seriesOwner.Series = __ArrayCopy.__CREATE_63(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				Series[index] = new ChartSeriesPoint(GlobalContext);
			}
			Title = new __IecString(((short)80));
			XyChartAxis labelsOwner = this;
			
			dimensions = new int[1];
			// Labels and Curves hold 100 elements each, ten times the size of Points and Series.
			// The loop bounds must be kept equal to these sizes.
			dimensions[0] = 100;
			labelsOwner.Labels = __ArrayCopy.__CREATE_64(dimensions, GlobalContext);
			index = 0;
			for (; index < 100; index++)
			{
				Labels[index] = new ChartLabel2(GlobalContext);
			}
			XyChartAxis curvesOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 100;
			curvesOwner.Curves = __ArrayCopy.__CREATE_65(dimensions, GlobalContext);
			index = 0;
			for (; index < 100; index++)
			{
				Curves[index] = new PlotLabel(GlobalContext);
			}
			Index = 0;
		}

		/// <summary>
		/// This builds a fresh axis with default values, then overwrites every field from this one.
		/// The defaults are allocated first, so the arrays exist when __MOVE fills them.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartAxis copy = new XyChartAxis(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartAxis source = (XyChartAxis)obj;
			// The nested records get their own deep copies, so a change to the copy's rectangles,
			// viewport, slots or main point does not reach the source.
			AxisVisuHandler = (VisuRectangle)source.AxisVisuHandler.__getDeepCopy(GlobalContext);
			LabelVisuHandler = (VisuRectangle)source.LabelVisuHandler.__getDeepCopy(GlobalContext);
			Plot = (PlotViewport)source.Plot.__getDeepCopy(GlobalContext);
			Visible = source.Visible;
			ElementBase = (ChildSlots)source.ElementBase.__getDeepCopy(GlobalContext);
			IsAutoScale = source.IsAutoScale;
			MinValue = (float)source.MinValue;
			MaxValue = (float)source.MaxValue;
			IsReversed = source.IsReversed;
			MainPoint = (ChartLabel)source.MainPoint.__getDeepCopy(GlobalContext);
			// These arrays are copied element by element into the arrays this object already
			// holds, so both sides must have the same lengths (10 Points, 10 Series, 100 Labels,
			// 100 Curves). That holds because the constructor always runs __init before __MOVE is
			// called.
			__ArrayCopy.__MOVE(source.Points, Points, GlobalContext);
			__ArrayCopy.__MOVE(source.Series, Series, GlobalContext);
			// Title is copied into the existing string object, so it keeps the capacity of 80 it
			// was created with in __init and is not replaced by the source's instance.
			Title.__MOVE(source.Title);
			__ArrayCopy.__MOVE(source.Labels, Labels, GlobalContext);
			__ArrayCopy.__MOVE(source.Curves, Curves, GlobalContext);
			Index = source.Index;
		}

		/// <summary>
		/// Both flags are ignored. A reset always restores the full defaults, and the method always
		/// returns false.
		/// </summary>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	} // XyChartAxis



	/// <summary>
	/// This holds two end points plus metadata for one series entry. Sub-points and slots are
	/// deep-copied, so copies never share them.
	/// </summary>
	public class ChartSeriesPoint
	{
		public cmpvisuhandler.VisuPoint MinPoint;
		public cmpvisuhandler.VisuPoint MaxPoint;
		public short Width;
		public long Ordinal;
		public long Timestamp;
		public ChildSlots ElementBase;
		public bool IsVisible;
		public ChartSeriesPoint(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			MinPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
			MaxPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
			Width = 0;
			Ordinal = 0;
			Timestamp = 0;
			ElementBase = new ChildSlots(GlobalContext);
			IsVisible = false;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			ChartSeriesPoint copy = new ChartSeriesPoint(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ChartSeriesPoint source = (ChartSeriesPoint)obj;
			MinPoint = (cmpvisuhandler.VisuPoint)source.MinPoint.__getDeepCopy(GlobalContext);
			MaxPoint = (cmpvisuhandler.VisuPoint)source.MaxPoint.__getDeepCopy(GlobalContext);
			Width = source.Width;
			Ordinal = source.Ordinal;
			Timestamp = source.Timestamp;
			ElementBase = (ChildSlots)source.ElementBase.__getDeepCopy(GlobalContext);
			IsVisible = source.IsVisible;
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	}

	
	public class ChartLabel2
	{
		public char[] Text;
		public short Style;
		public int Length;
		public ChartLabel2(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		/// <summary>
		/// Text is not touched here. It stays null on a new object, and on reset it keeps whatever
		/// array it held before.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Style = 0;
			Length = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			ChartLabel2 copy = new ChartLabel2(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ChartLabel2 source = (ChartLabel2)obj;
			// Text is a char array shared by reference, so after a copy both objects point to the
			// same buffer. Writing into one changes the other.
			Text = source.Text;
			Style = source.Style;
			Length = source.Length;
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	}

	
	public class XyChartCurve : IXYChartStructCurveClientSpecific
	{
		public int CurveId;
		public bool IsVisible;
		public bool IsHighlighted;
		public CurveSegment[] Segments;
		public XyChartCurve(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			CurveId = 0;
			IsVisible = false;
			IsHighlighted = false;
			// Segments starts as null, so a caller must check for null before reading it.
			Segments = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartCurve copy = new XyChartCurve(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartCurve source = (XyChartCurve)obj;
			CurveId = source.CurveId;
			IsVisible = source.IsVisible;
			IsHighlighted = source.IsHighlighted;
			// Segments is assigned by reference, not copied element by element. The copy and the
			// source share one array and the same CurveSegment objects.
			Segments = source.Segments;
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	} // XyChartCurve



	public class CurveSegment
	{
		public short[] Values;
		public int Count;
		public CurveSegment(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Values starts as null while Count is 0. Count is a separate field and is not derived
			// from the length of Values.
			Values = null;
			Count = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			CurveSegment copy = new CurveSegment(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			CurveSegment source = (CurveSegment)obj;
			// The values array is shared with the source, not duplicated.
			Values = source.Values;
			Count = source.Count;
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	} // CurveSegment



	/// <summary>
	/// This is the mutable per-axis working state. References that point to shared objects are kept
	/// alongside deep-copied sub-records.
	/// </summary>
	public class XyChartAxisWorkingData : IXYChartStructWorkingDataAxis
	{
		public bool IsEnabled;
		public XyChartAxisVisuSettings VisuSettings;
		public string Caption;
		public IXYChartDataProviderAxis DataProvider;
		public PlotGraph PlotSettings;
		public IVisuElement CurrentPlotSettings;
		public bool IsActive;
		public float MinRange;
		public float MaxRange;
		public float MinLimit;
		public float MaxLimit;
		public long Ordinal;
		public long Offset;
		public GradientColor TextStyle;
		public float ScaleFactor;
		public float Origin;
		public float[] GridLines;
		public float[] TickPositions;
		public float LabelOffset;
		public float LabelSpacing;
		public float TickLength;
		public float TickSpacing;
		public ColoredText GridLabel;
		public IVisuRotatableText GridDescriptor;
		public long Timestamp;
		public string Description;
		public string Tag;
		public float Padding;
		public float Margin;
		public SeriesHolder[] SeriesHolders;
		public XyChartAxisWorkingData(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			IsEnabled = false;
			VisuSettings = new XyChartAxisVisuSettings(GlobalContext);
			Caption = "";
			DataProvider = null;
			PlotSettings = new PlotGraph(GlobalContext);
			// CurrentPlotSettings starts as an alias of PlotSettings. After __MOVE, it points to
			// the source's object instead of to this copy's PlotSettings, so the two no longer
			// match.
			CurrentPlotSettings = PlotSettings;
			IsActive = false;
			MinRange = 0.0f;
			MaxRange = 0.0f;
			MinLimit = 0.0f;
			MaxLimit = 0.0f;
			Ordinal = 0;
			Offset = 0;
			TextStyle = new GradientColor(GlobalContext);
			ScaleFactor = 0.0f;
			Origin = 0.0f;
			XyChartAxisWorkingData gridLinesOwner = this;
			int index;
			
			int[] dimensions;
			dimensions = new int[1];
			dimensions[0] = 10;
			// GridLines and TickPositions both come from the same float array factory, 10 elements
			// each. Their elements are floats, so no fill loop is needed, unlike SeriesHolders
			// below.
			gridLinesOwner.GridLines = __ArrayCopy.__CREATE_12(dimensions, GlobalContext);
			XyChartAxisWorkingData tickPositionsOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 10;
			tickPositionsOwner.TickPositions = __ArrayCopy.__CREATE_12(dimensions, GlobalContext);
			LabelOffset = 0.0f;
			LabelSpacing = 0.0f;
			TickLength = 0.0f;
			TickSpacing = 0.0f;
			GridLabel = new ColoredText(GlobalContext);
			// GridDescriptor likewise starts as the same object as GridLabel. A copy keeps the
			// source's descriptor while GridLabel becomes a new deep copy.
			GridDescriptor = GridLabel;
			Timestamp = 0;
			Description = "";
			Tag = "";
			Padding = 0.0f;
			Margin = 0.0f;
			XyChartAxisWorkingData seriesOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 10;
			seriesOwner.SeriesHolders = __ArrayCopy.__CREATE_68(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				SeriesHolders[index] = new SeriesHolder(GlobalContext);
			}
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartAxisWorkingData copy = new XyChartAxisWorkingData(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartAxisWorkingData source = (XyChartAxisWorkingData)obj;
			IsEnabled = source.IsEnabled;
			VisuSettings = (XyChartAxisVisuSettings)source.VisuSettings.__getDeepCopy(GlobalContext);
			Caption = source.Caption;
			// The data provider is shared, not copied. Both objects talk to the same provider.
			DataProvider = source.DataProvider;
			PlotSettings = (PlotGraph)source.PlotSettings.__getDeepCopy(GlobalContext);
			CurrentPlotSettings = source.CurrentPlotSettings;
			IsActive = source.IsActive;
			MinRange = (float)source.MinRange;
			MaxRange = (float)source.MaxRange;
			MinLimit = (float)source.MinLimit;
			MaxLimit = (float)source.MaxLimit;
			Ordinal = source.Ordinal;
			Offset = source.Offset;
			TextStyle = (GradientColor)source.TextStyle.__getDeepCopy(GlobalContext);
			ScaleFactor = (float)source.ScaleFactor;
			Origin = (float)source.Origin;
			// The float arrays are copied into the existing 10-element arrays created in __init.
			__ArrayCopy.__MOVE(source.GridLines, GridLines, GlobalContext);
			__ArrayCopy.__MOVE(source.TickPositions, TickPositions, GlobalContext);
			LabelOffset = (float)source.LabelOffset;
			LabelSpacing = (float)source.LabelSpacing;
			TickLength = (float)source.TickLength;
			TickSpacing = (float)source.TickSpacing;
			GridLabel = (ColoredText)source.GridLabel.__getDeepCopy(GlobalContext);
			GridDescriptor = source.GridDescriptor;
			Timestamp = source.Timestamp;
			Description = source.Description;
			Tag = source.Tag;
			Padding = (float)source.Padding;
			Margin = (float)source.Margin;
			__ArrayCopy.__MOVE(source.SeriesHolders, SeriesHolders, GlobalContext);
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	} // XyChartAxisWorkingData



	public class XyChartAxisVisuSettings : IXYChartVisuStructAxis2, IXYChartVisuStructAxis
	{
		public string AxisName;
		public float RangeMin;
		public float RangeMax;
		public short Position;
		public bool AutoScale;
		public int Color;
		public short BackgroundType;
		public int BackgroundColor;
		public short BackgroundTransparency;
		public XyChartGradientSettings BackgroundGradient;
		public long Flags;
		public string ImagePath;
		public short ImageStyle;
		public int ImageTransparentColor;
		public string TlLabel;
		public short LabelRotation;
		public FontSettings Region;
		public float NumberRotationAngle;
		public bool NumberRotationAlignToMark;
		public string NumberReplace;
		public XyChartLevelLine[] Levels;
		public float Padding;
		public float Margin;
		public char[] FormatString;
		public bool TwoLineLabels;
		public __IecString FormatStringTl;
		public bool FormatStringTlDtBased;
		public XyChartAxisVisuSettings(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			AxisName = "";
			RangeMin = 0.0f;
			// The default range runs from 0 to 100. Position 1 equals AxisPositionValues.Middle,
			// and BackgroundType 1 equals ChartFillValues.Solid.
			RangeMax = 100.0f;
			Position = 1;
			AutoScale = false;
			// Default colors and transparency are read from the shared context at reset time.
			// Changing those context values afterwards does not update objects that have already
			// been reset.
			Color = context.Visufplot.ahd.mcl;
			BackgroundType = 1;
			BackgroundColor = context.Visufplot.ahd.tax;
			BackgroundTransparency = context.Visufplot.ahd.tba;
			BackgroundGradient = new XyChartGradientSettings(GlobalContext);
			Flags = 0;
			ImagePath = "";
			ImageStyle = 1;
			ImageTransparentColor = context.Visufplot.ahd.tad;
			TlLabel = "";
			LabelRotation = 0;
			Region = new FontSettings(GlobalContext);
			NumberRotationAngle = 0.0f;
			NumberRotationAlignToMark = true;
			NumberReplace = "";
			XyChartAxisVisuSettings levelsOwner = this;
			int index;
			
			int[] dimensions;
			dimensions = new int[1];
			dimensions[0] = 10;
			// All 10 level line slots are allocated up front. IsEnabled starts false on each, so
			// none is drawn until it is turned on.
			levelsOwner.Levels = __ArrayCopy.__CREATE_66(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				Levels[index] = new XyChartLevelLine(GlobalContext);
			}
			Padding = 0.0f;
			Margin = 0.0f;
			TwoLineLabels = false;
			// FormatStringTl starts as null, and FormatString is never set here. Both stay null
			// until a setter or __MOVE assigns them.
			FormatStringTl = null;
			FormatStringTlDtBased = false;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartAxisVisuSettings copy = new XyChartAxisVisuSettings(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartAxisVisuSettings source = (XyChartAxisVisuSettings)obj;
			AxisName = source.AxisName;
			RangeMin = (float)source.RangeMin;
			RangeMax = (float)source.RangeMax;
			Position = source.Position;
			AutoScale = source.AutoScale;
			Color = source.Color;
			BackgroundType = source.BackgroundType;
			BackgroundColor = source.BackgroundColor;
			BackgroundTransparency = source.BackgroundTransparency;
			BackgroundGradient = (XyChartGradientSettings)source.BackgroundGradient.__getDeepCopy(GlobalContext);
			Flags = source.Flags;
			ImagePath = source.ImagePath;
			ImageStyle = source.ImageStyle;
			ImageTransparentColor = source.ImageTransparentColor;
			TlLabel = source.TlLabel;
			LabelRotation = source.LabelRotation;
			Region = (FontSettings)source.Region.__getDeepCopy(GlobalContext);
			NumberRotationAngle = (float)source.NumberRotationAngle;
			NumberRotationAlignToMark = source.NumberRotationAlignToMark;
			NumberReplace = source.NumberReplace;
			__ArrayCopy.__MOVE(source.Levels, Levels, GlobalContext);
			Padding = (float)source.Padding;
			Margin = (float)source.Margin;
			// The format strings are shared by reference with the source.
			FormatString = source.FormatString;
			TwoLineLabels = source.TwoLineLabels;
			FormatStringTl = source.FormatStringTl;
			FormatStringTlDtBased = source.FormatStringTlDtBased;
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		public void Set_wsaxname(string wsaxname)
		{
			AxisName = wsaxname;
		} // Set_wsaxname
		
		public void Set_rmin(float rmin)
		{
			RangeMin = rmin;
		} // Set_rmin
		
		public void Set_rmax(float rmax)
		{
			RangeMax = rmax;
		} // Set_rmax

		public void Set_eposition(short eposition)
		{
			Position = eposition;
		} // Set_eposition
		
		public void Set_xautoscale(bool xautoscale)
		{
			AutoScale = xautoscale;
		} // Set_xautoscale
		
		public void Set_dicolor(int dicolor)
		{
			Color = dicolor;
		} // Set_dicolor
		
		public void Set_ebackgroundtype(short ebackgroundtype)
		{
			BackgroundType = ebackgroundtype;
		} // Set_ebackgroundtype
		
		public void Set_dicolorbg(int dicolorbg)
		{
			BackgroundColor = dicolorbg;
		} // Set_dicolorbg
		
		public void Set_btranspbg(short btranspbg)
		{
			BackgroundTransparency = btranspbg;
		} // Set_btranspbg
		
		public void Set_bggradient(IXYChartVisuStructGradient bggradient)
		{
			// This cast throws InvalidCastException if the argument is a gradient implementation
			// of another class. A null argument passes and leaves BackgroundGradient null, which
			// makes a later deep copy throw.
			BackgroundGradient = (XyChartGradientSettings)bggradient;
		} // Set_bggradient
		
		public IXYChartVisuStructGradient Get_bggradient()
		{
			return BackgroundGradient;
		} // Get_bggradient
		
		public void Set_dwflags(long dwflags)
		{
			Flags = dwflags;
		} // Set_dwflags
		
		public void Set_wsipimage(string wsipimage)
		{
			ImagePath = wsipimage;
		} // Set_wsipimage
		
		public void Set_eimgstyle(short eimgstyle)
		{
			ImageStyle = eimgstyle;
		} // Set_eimgstyle
		
		public void Set_diimgtranspcolor(int diimgtranspcolor)
		{
			ImageTransparentColor = diimgtranspcolor;
		} // Set_diimgtranspcolor

		public void Set_wstllabel(string wstllabel)
		{
			TlLabel = wstllabel;
		} // Set_wstllabel
		
		public void Set_irotationlb(short irotationlb)
		{
			LabelRotation = irotationlb;
		} // Set_irotationlb
		
		public void Set_rnumrotationangle(float rnumrotationangle)
		{
			NumberRotationAngle = rnumrotationangle;
		} // Set_rnumrotationangle
		
		public void Set_xnumrotationaligntomark(bool xnumrotationaligntomark)
		{
			NumberRotationAlignToMark = xnumrotationaligntomark;
		} // Set_xnumrotationaligntomark
		
		public void Set_wstlnumberreplace(string wstlnumberreplace)
		{
			NumberReplace = wstlnumberreplace;
		} // Set_wstlnumberreplace

		public void Set_formatstr(char[] formatstr)
		{
			FormatString = formatstr;
		} // Set_formatstr
		
		public void Set_xtwolinelabels(bool xtwolinelabels)
		{
			TwoLineLabels = xtwolinelabels;
		} // Set_xtwolinelabels
		
		public void Set_formatstrtl(__IecString formatstrtl)
		{
			FormatStringTl = formatstrtl;
		} // Set_formatstrtl
		
		public void Set_formatstrtldtbased(bool formatstrtldtbased)
		{
			FormatStringTlDtBased = formatstrtldtbased;
		} // Set_formatstrtldtbased
	}

	/// <summary>
	/// These values match the shorts stored in Position fields. The axis default of 1 means Middle,
	/// and the level line default of 0 means Start.
	/// </summary>
	public class AxisPositionValues
	{
		
		public const short Start = 0;
		
		public const short Middle = 1;
		
		public const short End = 2;
		
		public AxisPositionValues()
		{
		}
	} // AxisPositionValues

	/// <summary>
	/// These values are used for BackgroundType, where 1 (Solid) is the default.
	/// </summary>
	public class ChartFillValues
	{
		
		public const short None = 0;
		
		public const short Solid = 1;
		
		public const short Gradient = 2;
		
		public const short Image = 3;
		
		public ChartFillValues()
		{
		}
	} // ChartFillValues



	/// <summary>
	/// Every field is a value type, so __MOVE produces a full, independent copy.
	/// </summary>
	public class XyChartGradientSettings : IXYChartVisuStructGradient
	{
		public int Color1;
		public short TransparencyColor1;
		public int Color2;
		public short TransparencyColor2;
		public short Angle;
		public short CenterX;
		public short CenterY;
		public short GradientType;
		public bool UseTwoColors;
		public short Brightness;
		public long ColorBrightness;
		public XyChartGradientSettings(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Color1 = context.Visufplot.ahd.mcl;
			TransparencyColor1 = context.Visufplot.ahd.tba;
			Color2 = context.Visufplot.ahd.mcm;
			TransparencyColor2 = context.Visufplot.ahd.tba;
			Angle = 0;
			CenterX = 0;
			CenterY = 0;
			// GradientType 1 equals GradientTypeValues.Radial. Both transparencies start from the
			// same context value.
			GradientType = 1;
			UseTwoColors = true;
			Brightness = 0;
			ColorBrightness = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartGradientSettings copy = new XyChartGradientSettings(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartGradientSettings source = (XyChartGradientSettings)obj;
			Color1 = source.Color1;
			TransparencyColor1 = source.TransparencyColor1;
			Color2 = source.Color2;
			TransparencyColor2 = source.TransparencyColor2;
			Angle = source.Angle;
			CenterX = source.CenterX;
			CenterY = source.CenterY;
			GradientType = source.GradientType;
			UseTwoColors = source.UseTwoColors;
			Brightness = source.Brightness;
			ColorBrightness = source.ColorBrightness;
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		public void Set_dicolor1(int dicolor1)
		{
			Color1 = dicolor1;
		} // Set_dicolor1
		
		public void Set_btranspcolor1(short btranspcolor1)
		{
			TransparencyColor1 = btranspcolor1;
		} // Set_btranspcolor1
		
		public void Set_dicolor2(int dicolor2)
		{
			Color2 = dicolor2;
		} // Set_dicolor2
		
		public void Set_btranspcolor2(short btranspcolor2)
		{
			TransparencyColor2 = btranspcolor2;
		} // Set_btranspcolor2

		public void Set_iangle(short iangle)
		{
			Angle = iangle;
		} // Set_iangle
		
		public void Set_icenterx(short icenterx)
		{
			CenterX = icenterx;
		} // Set_icenterx
		
		public void Set_icentery(short icentery)
		{
			CenterY = icentery;
		} // Set_icentery

		public void Set_egradienttype(short egradienttype)
		{
			GradientType = egradienttype;
		} // Set_egradienttype
		
		public void Set_xusetwocolors(bool xusetwocolors)
		{
			UseTwoColors = xusetwocolors;
		} // Set_xusetwocolors
		
		public void Set_ibrightness(short ibrightness)
		{
			Brightness = ibrightness;
		} // Set_ibrightness
		
		public void Set_dwcolorbrightness(long dwcolorbrightness)
		{
			ColorBrightness = dwcolorbrightness;
		} // Set_dwcolorbrightness
	}

	public class GradientTypeValues
	{
		
		public const short Linear = 0;
		
		public const short Radial = 1;
		
		public const short Conical = 2;
		
		public GradientTypeValues()
		{
		}
	} // GradientTypeValues



	public class XyChartLevelLine : IXYChartVisuStructLevelLine
	{
		public bool IsEnabled;
		public float Value;
		public short LineStyle;
		public short LineWidth;
		public int Color;
		public short Position;
		public string TlLabel;
		public short LabelRotation;
		public FontSettings Region;
		public XyChartLevelLine(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			IsEnabled = false;
			Value = 0.0f;
			LineStyle = 0;
			// LineWidth defaults to 1. LineStyle 0 equals LineStyleValues.Hidden, so a newly
			// enabled line stays invisible until its style changes.
			LineWidth = 1;
			Color = context.Visufplot.ahd.tad;
			Position = 0;
			TlLabel = "";
			LabelRotation = 0;
			Region = new FontSettings(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartLevelLine copy = new XyChartLevelLine(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartLevelLine source = (XyChartLevelLine)obj;
			IsEnabled = source.IsEnabled;
			Value = (float)source.Value;
			LineStyle = source.LineStyle;
			LineWidth = source.LineWidth;
			Color = source.Color;
			Position = source.Position;
			TlLabel = source.TlLabel;
			LabelRotation = source.LabelRotation;
			// Region is deep-copied, while TlLabel, a string, can be shared because strings do not
			// change.
			Region = (FontSettings)source.Region.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		public void Set_xenable(bool xenable)
		{
			IsEnabled = xenable;
		} // Set_xenable
		
		public void Set_rvalue(float rvalue)
		{
			Value = rvalue;
		} // Set_rvalue
		
		public void Set_elinestyle(short elinestyle)
		{
			LineStyle = elinestyle;
		} // Set_elinestyle
		
		public void Set_ilinewidth(short ilinewidth)
		{
			LineWidth = ilinewidth;
		} // Set_ilinewidth
		
		public void Set_dicolor(int dicolor)
		{
			Color = dicolor;
		} // Set_dicolor
		
		public int Get_dicolor()
		{
			return Color;
		} // Get_dicolor
		
		public void Set_eposition(short eposition)
		{
			Position = eposition;
		} // Set_eposition
		
		public void Set_wstllabel(string wstllabel)
		{
			TlLabel = wstllabel;
		} // Set_wstllabel
		
		public void Set_irotationlb(short irotationlb)
		{
			LabelRotation = irotationlb;
		} // Set_irotationlb
	} // XyChartLevelLine

	/// <summary>
	/// These values are used for XyChartLevelLine.LineStyle. Hidden is 0, so a level line at its
	/// default style is not drawn.
	/// </summary>
	public class LineStyleValues
	{
		
		public const short Hidden = 0;
		
		public const short Dotted = 1;
		
		public const short Dashed = 2;
		
		public const short Solid = 3;
		
		public const short Double = 4;
		
		public LineStyleValues()
		{
		}
	} // LineStyleValues
} // visuelemxychart
