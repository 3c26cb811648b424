/*
 * Defines plain data records for an XY chart and groups of short constants for axis position,
 * fill, gradient type and line style. Each record class follows one lifecycle. The constructor
 * calls Reset, which calls __init to set defaults. __getDeepCopy builds a fresh instance and then
 * calls __MOVE to copy the source fields into it. ChartSeriesPoint deep-copies its nested objects,
 * while the array fields (Text, Segments, Values) are copied by reference, so a copy shares them
 * with its source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{



	public class ChartSeriesPoint
	{
		public cmpvisuhandler.VisuPoint MinPoint;
		public cmpvisuhandler.VisuPoint MaxPoint;
		public short Width;
		public long Ordinal;
		public long Timestamp;
		public ChildSlots ElementBase;
		public bool IsVisible;
		/// <summary>
		/// Running Reset here means every field holds its __init default right after construction;
		/// the cast throws InvalidCastException if a non-null context of another IGlobalContext
		/// type is passed.
		/// </summary>
		public ChartSeriesPoint(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		/// <summary>
		/// Allocates new VisuPoint and ChildSlots objects, so a Reset replaces the nested instances
		/// rather than clearing the old ones.
		/// </summary>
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
			// Construction already allocates default nested objects; __MOVE then replaces them
			// with copies of the source's.
			ChartSeriesPoint copy = new ChartSeriesPoint(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ChartSeriesPoint source = (ChartSeriesPoint)obj;
			// The nested objects are deep-copied, so changing the copy's MinPoint, MaxPoint or
			// ElementBase leaves the source untouched; a null nested field in the source throws
			// NullReferenceException.
			MinPoint = (cmpvisuhandler.VisuPoint)source.MinPoint.__getDeepCopy(GlobalContext);
			MaxPoint = (cmpvisuhandler.VisuPoint)source.MaxPoint.__getDeepCopy(GlobalContext);
			Width = source.Width;
			Ordinal = source.Ordinal;
			Timestamp = source.Timestamp;
			ElementBase = (ChildSlots)source.ElementBase.__getDeepCopy(GlobalContext);
			IsVisible = source.IsVisible;
		}

		/// <summary>
		/// Both flags are ignored: every call reinitialises all fields through __init and returns
		/// false.
		/// </summary>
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
		/// Text is not assigned, so it is null after construction and keeps whatever array it held
		/// across a later Reset.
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
			// The char array is shared by reference, so writing characters through the copy also
			// changes the source's Text.
			Text = source.Text;
			Style = source.Style;
			Length = source.Length;
		}

		/// <summary>
		/// As in the other records, the flags have no effect and the result is always false.
		/// </summary>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	}

	
	/// <summary>
	/// Implements IXYChartStructCurveClientSpecific with the same init, copy and reset lifecycle as
	/// the other records.
	/// </summary>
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
			// Segments stays null until assigned, so code walking a fresh curve's segments must
			// check for null.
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
			// Only the array reference is copied, so the copy and the source share the same
			// CurveSegment objects and their Values.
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
		/// <summary>
		/// Count is stored apart from Values; nothing here keeps it in step with the array length.
		/// </summary>
		public int Count;
		public CurveSegment(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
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
			// Values is shared by reference, so a deep copy of a segment still points at the
			// source's short buffer.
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
	/// Holds only const short codes; the instance constructor carries no state, so callers use the
	/// constants directly, e.g. AxisPositionValues.Middle is 1.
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
	/// Fill codes run 0 to 3, from None to Image.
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

	public class GradientTypeValues
	{
		
		public const short Linear = 0;
		
		public const short Radial = 1;
		
		public const short Conical = 2;
		
		public GradientTypeValues()
		{
		}
	} // GradientTypeValues

	/// <summary>
	/// Line style codes run 0 to 4; Hidden is 0, the value a zeroed short field holds by default.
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
