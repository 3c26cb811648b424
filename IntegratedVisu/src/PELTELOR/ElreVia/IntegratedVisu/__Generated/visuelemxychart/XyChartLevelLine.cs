/*
 * Holds the settings of one level line on an XY chart: an enable flag, a float value, style,
 * width, colour, position, label text with rotation, and a FontSettings object in Region. The
 * constructor calls Reset, which runs __init to set the defaults and create a new FontSettings.
 * __getDeepCopy builds a new instance and lets __MOVE copy the scalars and label into it and
 * deep-copy the font object. The setters change one field each, and Get_dicolor is the only
 * getter.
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
			// Reset ignores its flags, so construction always ends with __init's defaults:
			// disabled, value 0, width 1 and an empty label.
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
			// The default colour is read from the context's palette whenever __init runs.
			Color = context.Visufplot.ColorPalette.NoColor;
			Position = 0;
			TlLabel = "";
			LabelRotation = 0;
			// Every __init, and so every Reset, assigns a new FontSettings and replaces whatever
			// object Region held before.
			Region = new FontSettings(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The constructor allocates a Region that __MOVE then replaces with a deep copy of the
			// source's, so the source's Region must not be null.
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
		
		/// <summary>
		/// A null argument is stored as is; only __init guarantees that TlLabel holds a string,
		/// which is empty by default.
		/// </summary>
		public void Set_wstllabel(string wstllabel)
		{
			TlLabel = wstllabel;
		} // Set_wstllabel
		
		public void Set_irotationlb(short irotationlb)
		{
			LabelRotation = irotationlb;
		} // Set_irotationlb
	} // XyChartLevelLine
}
