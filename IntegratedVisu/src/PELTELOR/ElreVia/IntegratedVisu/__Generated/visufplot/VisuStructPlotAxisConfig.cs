/*
 * Holds the settings for one plot axis in public fields, with no behaviour beyond setup and
 * copying. The constructor runs FB_Init, which only runs __init. A new config therefore has zeroed
 * numbers, false flags, null references and fresh AxisBound, Rab and __IecString objects.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{

	public class VisuStructPlotAxisConfig: IVisuStructPlotAxisConfig
	{
		public short axisType;
		public AxisBound minimum;
		public AxisBound maximum;
		public float scaleDistance;
		public IUDINTEnumerable mainScaleValues;
		public IUDINTEnumerable subScaleValues;
		public float subScaleDistance;
		public int decimals;
		public bool showGrid;
		public IAxisValueFormatter valueFormatter;
		public Rab labelStyle;
		public long color;
		public __Generated.__Predefined.__IecString unitText;
		/// <summary>
		/// __init does not set this field, so it stays null until it is assigned or copied in by
		/// __MOVE.
		/// </summary>
		public char[] unitTextBuffer;
		public bool showUnit;

		public VisuStructPlotAxisConfig(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			axisType=0;
			minimum=new AxisBound(GlobalContext);
			maximum=new AxisBound(GlobalContext);
			scaleDistance=0f;
			mainScaleValues=null;
			subScaleValues=null;
			subScaleDistance=0f;
			decimals=0;
			showGrid=false;
			valueFormatter=null;
			labelStyle=new Rab(GlobalContext);
			color=0;
			unitText=new __Generated.__Predefined.__IecString();
			showUnit=false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			VisuStructPlotAxisConfig copy=new VisuStructPlotAxisConfig(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		/// <summary>
		/// Each bound and the label style get their own copies from __getDeepCopy. The scale-value
		/// enumerables, valueFormatter and unitTextBuffer are shared with the source, so changing
		/// one of them through the copy also changes it for the source. unitText is moved into this
		/// instance's existing string.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuStructPlotAxisConfig source=(VisuStructPlotAxisConfig)obj;
			axisType=source.axisType;
			minimum=(AxisBound)source.minimum.__getDeepCopy(GlobalContext);
			maximum=(AxisBound)source.maximum.__getDeepCopy(GlobalContext);
			scaleDistance=source.scaleDistance;
			mainScaleValues=source.mainScaleValues;
			subScaleValues=source.subScaleValues;
			subScaleDistance=source.subScaleDistance;
			decimals=source.decimals;
			showGrid=source.showGrid;
			valueFormatter=source.valueFormatter;
			labelStyle=(Rab)source.labelStyle.__getDeepCopy(GlobalContext);
			color=source.color;
			unitText.__MOVE(source.unitText);
			unitTextBuffer=source.unitTextBuffer;
			showUnit=source.showUnit;
		}

		/// <summary>
		/// Both flags are ignored and the result is always false.
		/// </summary>
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result=false;
			return result;
		}
	}
}
