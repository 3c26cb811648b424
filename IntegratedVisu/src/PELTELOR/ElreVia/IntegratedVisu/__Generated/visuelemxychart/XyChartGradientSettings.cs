/*
 * Stores the gradient fill settings of an XY chart as plain values. The constructor calls Reset,
 * which runs __init to load two colours and their transparencies from the context's colour palette
 * and to set angle, centre, brightness and type to fixed defaults. Each Set_ method overwrites one
 * field. __getDeepCopy builds a freshly defaulted instance and then copies every field from the
 * source over it with __MOVE.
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
			// Reset ignores both flags, so every instance starts from the defaults that __init
			// reads at construction.
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Colours and transparencies are read from the context's palette each time __init
			// runs, so a later Reset uses the palette as it stands at that moment.
			Color1 = context.Visufplot.ColorPalette.DefaultForeground;
			TransparencyColor1 = context.Visufplot.ColorPalette.OpaqueAlpha;
			Color2 = context.Visufplot.ColorPalette.DefaultMarker;
			TransparencyColor2 = context.Visufplot.ColorPalette.OpaqueAlpha;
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
			// The constructor has already applied the palette defaults, and __MOVE then overwrites
			// all eleven fields, so none of those defaults survive in the copy.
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
			// retainFlag and copyFlag are never read, and the result is always false.
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		/// <summary>
		/// The setters store the value unchanged with no range check, so for example
		/// Set_iangle(400) or Set_btranspcolor1(-1) is kept as given.
		/// </summary>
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
}
