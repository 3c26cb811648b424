/*
 * Holds the display settings for one chart axis: value range, position, colors, background fill
 * and image, label text and rotation, level lines, and format strings. The constructor calls
 * Reset, and Reset calls __init, so every new object starts from defaults, with some colors read
 * from the shared context palette. __getDeepCopy first builds a default instance and then lets
 * __MOVE overwrite its fields from the source. The Set_ methods assign one field each without any
 * checks, and Get_bggradient returns the live gradient object.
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
		/// <summary>
		/// Flags is stored and copied as a whole 64-bit value; no bit of it is read anywhere in
		/// this class.
		/// </summary>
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
		/// <summary>
		/// FormatString is a plain char array, while FormatStringTl is an __IecString; __init
		/// allocates neither of them.
		/// </summary>
		public char[] FormatString;
		public bool TwoLineLabels;
		public __IecString FormatStringTl;
		public bool FormatStringTlDtBased;
		/// <summary>
		/// After construction every field is non-null except FormatString and FormatStringTl.
		/// </summary>
		public XyChartAxisVisuSettings(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Reset ignores both flags, so passing false, false here only selects the full-default
			// path that every Reset takes.
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// String fields start as empty strings rather than null, so copying from a freshly
			// reset object yields empty strings.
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
			Color = context.Visufplot.ColorPalette.DefaultForeground;
			BackgroundType = 1;
			BackgroundColor = context.Visufplot.ColorPalette.DefaultAxisBackground;
			BackgroundTransparency = context.Visufplot.ColorPalette.OpaqueAlpha;
			// BackgroundGradient and Region are new instances on every reset, so references held
			// elsewhere keep pointing at the old, detached objects.
			BackgroundGradient = new XyChartGradientSettings(GlobalContext);
			Flags = 0;
			ImagePath = "";
			// ImageStyle defaults to 1, the same starting value as Position and BackgroundType.
			ImageStyle = 1;
			ImageTransparentColor = context.Visufplot.ColorPalette.NoColor;
			TlLabel = "";
			LabelRotation = 0;
			Region = new FontSettings(GlobalContext);
			NumberRotationAngle = 0.0f;
			// NumberRotationAlignToMark is the one boolean setting whose default is true.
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

		/// <summary>
		/// Because the copy comes from the constructor, its Levels array already holds 10 allocated
		/// slots before __MOVE copies into them.
		/// </summary>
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
			// Strings are assigned by reference, which is harmless because .NET strings are
			// immutable.
			AxisName = source.AxisName;
			RangeMin = (float)source.RangeMin;
			RangeMax = (float)source.RangeMax;
			Position = source.Position;
			AutoScale = source.AutoScale;
			Color = source.Color;
			BackgroundType = source.BackgroundType;
			BackgroundColor = source.BackgroundColor;
			BackgroundTransparency = source.BackgroundTransparency;
			// BackgroundGradient and Region are deep-copied through their own __getDeepCopy, so
			// changing them on the copy leaves the source untouched.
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
			// Levels is filled element by element into this object's existing array, so the array
			// reference stays the same and both sides must hold 10 elements.
			__ArrayCopy.__MOVE(source.Levels, Levels, GlobalContext);
			Padding = (float)source.Padding;
			Margin = (float)source.Margin;
			// The format strings are shared by reference with the source.
			FormatString = source.FormatString;
			TwoLineLabels = source.TwoLineLabels;
			FormatStringTl = source.FormatStringTl;
			FormatStringTlDtBased = source.FormatStringTlDtBased;
		}

		/// <summary>
		/// Each call discards every value assigned through the setters and restores the __init
		/// defaults; the result is always false.
		/// </summary>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		/// <summary>
		/// None of the setters validates its argument. For example, Set_rmin(50) while RangeMax is
		/// 10 stores a minimum above the maximum, and nothing in this class reorders them.
		/// </summary>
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
		
		/// <summary>
		/// The returned object is the stored instance itself, so changes made through it alter
		/// these settings directly.
		/// </summary>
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

		/// <summary>
		/// The caller's array is stored as is. Later edits to that array show up here and in every
		/// copy made by __MOVE, because those copies share the same array.
		/// </summary>
		public void Set_formatstr(char[] formatstr)
		{
			FormatString = formatstr;
		} // Set_formatstr
		
		public void Set_xtwolinelabels(bool xtwolinelabels)
		{
			TwoLineLabels = xtwolinelabels;
		} // Set_xtwolinelabels
		
		/// <summary>
		/// The same reference sharing applies to FormatStringTl. Passing null restores the state
		/// that __init leaves.
		/// </summary>
		public void Set_formatstrtl(__IecString formatstrtl)
		{
			FormatStringTl = formatstrtl;
		} // Set_formatstrtl
		
		public void Set_formatstrtldtbased(bool formatstrtldtbased)
		{
			FormatStringTlDtBased = formatstrtldtbased;
		} // Set_formatstrtldtbased
	}
}
