using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class TrendGraphType : Aap,
		Aaq
	{
		public long reserved;
		public bool needsRedraw;
		public Gb axisSystem;
		
		public TrendConfiguration configuration;
		
		public Gh xData;
		public Gh yData;
		public Gi minimum;
		public Gi maximum;
		public bool isActive;
		public TrendGraphType(IGlobalContext GlobalContext)
		{
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.reserved=0;
			this.needsRedraw=false;
			this.axisSystem=null;
			this.configuration=null;
			this.xData=null;
			this.yData=null;
			this.minimum = new Gi(GlobalContext);
			this.maximum = new Gi(GlobalContext);
			this.isActive=false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			TrendGraphType copy = new TrendGraphType(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		/// <summary>
		/// Axis system, configuration and data series are shared by reference, while the range
		/// vectors are deep-copied so the copy can rescan without changing the source's extremes.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
			TrendGraphType src = (TrendGraphType)obj;
			this.reserved = src.reserved;
			this.needsRedraw = src.needsRedraw;
			this.axisSystem = src.axisSystem;
			this.configuration = src.configuration;
			this.xData = src.xData;
			this.yData = src.yData;
			this.minimum = (Gi)src.minimum.__getDeepCopy(GlobalContext);
			this.maximum = (Gi)src.maximum.__getDeepCopy(GlobalContext);
			this.isActive = src.isActive;
		}
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
		
		public virtual bool HandleClick(Gl point,IGlobalContext GlobalContext){
			bool retVal = false;
			return retVal;
		}
		
		public virtual bool IsActive(IGlobalContext GlobalContext){
			bool retVal = false;
			bool active = false;
			active = this.isActive;
			retVal=active;
			return retVal;
		}
		
		public virtual bool EditProperties(TrendConfiguration newConfiguration,IGlobalContext GlobalContext){
			bool retVal = false;
			this.needsRedraw=true;
			this.configuration=(TrendConfiguration)newConfiguration;
			retVal=true;
			return retVal;
		}
		
		/// <summary>
		/// The copied arguments are not stored. The only lasting effect is to mark the graph for
		/// redraw.
		/// </summary>
		public virtual bool SetRange(Gi rangeMinimum,Gi rangeMaximum,IGlobalContext GlobalContext){
			rangeMinimum = (Gi)rangeMinimum.__getDeepCopy(GlobalContext);
			rangeMaximum = (Gi)rangeMaximum.__getDeepCopy(GlobalContext);
			bool retVal = false;
			this.needsRedraw=true;
			retVal=true;
			return retVal;
		}
		
		public virtual Gb GetAxisSystem(IGlobalContext GlobalContext){
			Gb retVal = null;
			retVal = this.axisSystem;
			return retVal;
		}
		
		public virtual bool FillData(Gh newXData,Gh newYData,Zb plotLib,IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			bool retVal = false;
			long outerIndex=0;
			long innerIndex=0;
			int xCount=0;
			int yCount=0;
			Gi xRow=null;
			Gi yRow=null;
			float value=0;
			float currentMinimum=0;
			float currentMaximum=0;
			this.xData=newXData;
			this.yData=newYData;
			// An empty x or y series leaves the range and axis system untouched and reports
			// failure. Seeding below would read element (0,0), which does not exist then.
			if(this.xData.ars(GlobalContext)==0||this.yData.ars(GlobalContext)==0)
			{
				retVal=false;
				return retVal;
			}
			// Seeds both extremes from the first sample of each series so the min/max scan starts
			// from real data rather than zero. Slot 0 holds the x range and slot 1 the y range.
			// This relies on the first row having at least one element.
			this.maximum.SetReal(0,(float)this.xData.asd(0,0,GlobalContext),GlobalContext);
			this.maximum.SetReal(1,(float)this.yData.asd(0,0,GlobalContext),GlobalContext);
			this.minimum.SetReal(0,(float)this.xData.asd(0,0,GlobalContext),GlobalContext);
			this.minimum.SetReal(1,(float)this.yData.asd(0,0,GlobalContext),GlobalContext);
			// Loops over the longer of the two series so every row of both is visited. The index
			// wraps at 32 bits and the loop runs until it equals max(xCount, yCount) as an
			// unsigned value, so with at least one row the bound is 1 or more and the loop ends.
			for(outerIndex=0; outerIndex!=(__Predefined.__ConversionFunctions.DINT_TO_UDINT(System.Math.Max(this.xData.ars(GlobalContext),this.yData.ars(GlobalContext)))-1)+1; outerIndex=(outerIndex+1)&0xFFFFFFFF)
			{
				xRow = this.xData.asb(outerIndex,GlobalContext);
				yRow = this.yData.asb(outerIndex,GlobalContext);
				// Where one series has fewer rows, its count for this row is taken from the other
				// series' row so the inner loop still spans the longer one. The guards below keep
				// the inner loop from reading past the shorter series.
				xCount = outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.xData.ars(GlobalContext))?xRow.ars(GlobalContext):yRow.ars(GlobalContext);
				yCount = outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.yData.ars(GlobalContext))?yRow.ars(GlobalContext):xRow.ars(GlobalContext);
				for(innerIndex=0; innerIndex!=(__Predefined.__ConversionFunctions.DINT_TO_UDINT(System.Math.Max(xCount,yCount))-1)+1; innerIndex=(innerIndex+1)&0xFFFFFFFF)
				{
					// Only reads x values that exist in this row. Example: x has 2 rows and y has
					// 3; at outer index 2 this block is skipped and only y updates the range.
					if(outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.xData.ars(GlobalContext))&&innerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(xRow.ars(GlobalContext)))
					{
						value=(float)this.xData.asd(outerIndex,innerIndex,GlobalContext);
						currentMinimum=(float)this.minimum.asd(0,GlobalContext);
						this.minimum.SetReal(0,(float)(value<currentMinimum?(float)value:(float)currentMinimum),GlobalContext);
						value=(float)this.xData.asd(outerIndex,innerIndex,GlobalContext);
						currentMaximum=(float)this.maximum.asd(0,GlobalContext);
						this.maximum.SetReal(0,(float)(value>currentMaximum?(float)value:(float)currentMaximum),GlobalContext);
					}
					if(outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.yData.ars(GlobalContext))&&innerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(yRow.ars(GlobalContext)))
					{
						value=(float)this.yData.asd(outerIndex,innerIndex,GlobalContext);
						currentMinimum=(float)this.minimum.asd(1,GlobalContext);
						this.minimum.SetReal(1,(float)(value<currentMinimum?(float)value:(float)currentMinimum),GlobalContext);
						value=(float)this.yData.asd(outerIndex,innerIndex,GlobalContext);
						currentMaximum=(float)this.maximum.asd(1,GlobalContext);
						this.maximum.SetReal(1,(float)(value>currentMaximum?(float)value:(float)currentMaximum),GlobalContext);
					}
				}
			}
			this.needsRedraw=true;
			// The axis system only gets the new range when it is not the shared reference held in
			// the global context, which appears to stand for an unset axis.
			if((object)this.axisSystem!=ec.Visuelembase.Constants2.NullObject)
			{
				// Passes the range objects themselves, not copies, so later changes to minimum or
				// maximum are seen through the same instances.
				this.axisSystem.fha(this.minimum,this.maximum,GlobalContext);
			}
			retVal=true;
			return retVal;
		}
		
		public virtual bool FB_Exit(bool inCopyCode,IGlobalContext GlobalContext){
			bool retVal = false;
			return retVal;
		}
		
		public virtual void Reinitialize(IGlobalContext GlobalContext){
			this.isActive = true;
			this.needsRedraw = true;
		}
		public virtual bool Paint(ClientData2 visuContext,RenderTarget paintInfo,Zb plotLib,IGlobalContext GlobalContext){
			bool retVal = false;
			// Painting only happens when the element is active, marked dirty and has a nonzero
			// draw mode. configuration must be set first or this check dereferences null. A
			// successful paint clears the dirty flag, so the next paint returns false until
			// something invalidates it.
			if(!this.isActive||!this.needsRedraw||this.configuration.drawMode == 0)
			{
				retVal=false;
				return retVal;
			}
			this.needsRedraw=false;
			retVal=true;
			return retVal;
		}
		
		public virtual TrendConfiguration GetConfiguration(IGlobalContext GlobalContext){
			TrendConfiguration retVal = null;
			retVal = this.configuration;
			return retVal;
		}
		
		public virtual bool SetActive(bool active,IGlobalContext GlobalContext){
			bool retVal = false;
			this.isActive = active;
			// Always returns false whatever the new state.
			return retVal;
		}
		
		/// <summary>
		/// The first allocated instance is replaced by the deep copy. axisSystem must be non-null.
		/// </summary>
		public virtual Gb CopyAxisSystem(IGlobalContext GlobalContext){
			Gb retVal = new Gb(GlobalContext);
			retVal = (Gb)this.axisSystem.__getDeepCopy(GlobalContext);
			return retVal;
		}
		
		public virtual bool Invalidate(IGlobalContext GlobalContext){
			bool retVal = false;
			this.needsRedraw = true;
			return retVal;
		}
		
		public virtual bool Dispose(IGlobalContext GlobalContext){
			bool retVal = false;
			return retVal;
		}
		public virtual bool Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbAxisSystem newAxisSystem,PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig newConfiguration,PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbPlotLib plotLib,IGlobalContext GlobalContext){
			bool retVal = false;
			this.isActive = true;
			this.configuration = (TrendConfiguration)newConfiguration;
			this.axisSystem = (Gb)newAxisSystem;
			this.needsRedraw = true;
			// Sizes the range vectors to two slots, one for x and one for y, before FillData
			// writes indices 0 and 1.
			this.minimum.asf(2,GlobalContext);
			this.maximum.asf(2,GlobalContext);
			return retVal;
		}
		
	};
	public class TrendConfiguration : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig
	{
		public short graphType;
		public string graphTypeName;
		public Aae lineStyle;
		public short drawMode;
		public bool lowerLimitEnabled;
		public bool upperLimitEnabled;
		public float lowerLimit;
		public float upperLimit;
		public Aae lowerLimitStyle;
		public Aae upperLimitStyle;
		public FilledColorScheme color;
		public TrendConfiguration(IGlobalContext GlobalContext)
		{
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.graphType=0;
			this.graphTypeName="";
			this.lineStyle = new Aae(GlobalContext);
			this.drawMode=0;
			this.lowerLimitEnabled=false;
			this.upperLimitEnabled=false;
			this.lowerLimit=0;
			this.upperLimit=0;
			this.lowerLimitStyle = new Aae(GlobalContext);
			this.upperLimitStyle = new Aae(GlobalContext);
			this.color = new FilledColorScheme(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			TrendConfiguration copy = new TrendConfiguration(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
			TrendConfiguration src = (TrendConfiguration)obj;
			this.graphType = src.graphType;
			this.graphTypeName = src.graphTypeName;
			this.lineStyle = (Aae)src.lineStyle.__getDeepCopy(GlobalContext);
			this.drawMode = src.drawMode;
			this.lowerLimitEnabled = src.lowerLimitEnabled;
			this.upperLimitEnabled = src.upperLimitEnabled;
			this.lowerLimit = src.lowerLimit;
			this.upperLimit = src.upperLimit;
			this.lowerLimitStyle = (Aae)src.lowerLimitStyle.__getDeepCopy(GlobalContext);
			this.upperLimitStyle = (Aae)src.upperLimitStyle.__getDeepCopy(GlobalContext);
			this.color = (FilledColorScheme)src.color.__getDeepCopy(GlobalContext);
		}
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
		public virtual bool Initialize(IGlobalContext GlobalContext){
			// Sets defaults for a line graph. Both limit styles take independent copies of the
			// line color and line setting, so editing one style later does not change the others.
			bool retVal = false;
			this.graphType = 1;
			this.graphTypeName = "LineType";
			this.lineStyle.vi = 1;
			this.lineStyle.on.agp = 16711680;
			this.lowerLimitStyle.on = (FilledColorScheme)this.lineStyle.on.__getDeepCopy(GlobalContext);
			this.upperLimitStyle.on = (FilledColorScheme)this.lineStyle.on.__getDeepCopy(GlobalContext);
			this.lowerLimitStyle.qm = (ElementLook)this.lineStyle.qm.__getDeepCopy(GlobalContext);
			this.upperLimitStyle.qm = (ElementLook)this.lineStyle.qm.__getDeepCopy(GlobalContext);
			// A draw mode of 0 makes Paint skip drawing until the configuration is edited.
			this.drawMode = 0;
			this.lowerLimitEnabled = false;
			this.upperLimitEnabled = false;
			this.lowerLimit = 0.0f;
			this.upperLimit = 0.0f;
			retVal = true;
			return retVal;
		}
		public virtual void Reinitialize(IGlobalContext GlobalContext){
		}
	}
	/// <summary>
	/// Direction codes from 0 to 4. None is 0.
	/// </summary>
	public class TrendDirection
	{
		public const short None=0;
		public const short Up=1;
		public const short Down=2;
		public const short Left=3;
		public const short Right=4;
	}
	public class TrendPainter
	{
		public ClientData2 visuContext;
		public RenderTarget paintInfo;
		public TrendPainter(IGlobalContext GlobalContext)
		{
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.visuContext=null;
			this.paintInfo=null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			TrendPainter copy = new TrendPainter(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
			TrendPainter src = (TrendPainter)obj;
			this.visuContext = src.visuContext;
			this.paintInfo = src.paintInfo;
		}
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
		/// <summary>
		/// Builds a four-corner polygon from two opposite corners. Corner 1 is (right, top) and
		/// corner 3 is (left, bottom). Coordinates are rounded to short integers.
		/// </summary>
		public virtual void DrawRectangle(FloatWrapper left,FloatWrapper top,FloatWrapper right,FloatWrapper bottom,Aae style,IGlobalContext GlobalContext){
			ChildSlots polygon = new ChildSlots(GlobalContext);
			short pointCount=0;
			polygon.Items[0].vf=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)left.value);
			polygon.Items[0].vg=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)top.value);
			polygon.Items[2].vf=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)right.value);
			polygon.Items[2].vg=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)bottom.value);
			polygon.Items[1].vf=polygon.Items[2].vf;
			polygon.Items[1].vg=polygon.Items[0].vg;
			polygon.Items[3].vf=polygon.Items[0].vf;
			polygon.Items[3].vg=polygon.Items[2].vg;
			// When the rectangle has no extent in either direction, or is given reversed on both
			// axes, only three points are sent. Example: left=right=10 and top=bottom=5 gives
			// three points.
			if(polygon.Items[0].vg < polygon.Items[2].vg||polygon.Items[0].vf < polygon.Items[2].vf)
			{
				pointCount=4;
			}
			else
			{
				pointCount=3;
			}
			// visuContext must have been set through Initialize before drawing.
			this.visuContext.GlobalData.ChartMath.qj(polygon,pointCount,style.qm,style.on,true,this.visuContext,this.paintInfo,GlobalContext);
		}
		
		public virtual void Initialize(ClientData2 newVisuContext,RenderTarget newPaintInfo,IGlobalContext GlobalContext){
			this.visuContext = newVisuContext;
			this.paintInfo = newPaintInfo;
		}
		
		/// <summary>
		/// Values pass through FloatWrapper instances and are copied back afterwards, so any change
		/// DrawRectangle makes to them reaches the caller's points.
		/// </summary>
		public virtual void DrawRectangleFromPoints(Gl topLeft,Gl bottomRight,Aae style,IGlobalContext GlobalContext){
			FloatWrapper left = new FloatWrapper(topLeft.fbp);
			FloatWrapper top = new FloatWrapper(topLeft.fbq);
			FloatWrapper right = new FloatWrapper(bottomRight.fbp);
			FloatWrapper bottom = new FloatWrapper(bottomRight.fbq);
			Aae rectangleStyle = style;
			this.DrawRectangle(left,top,right,bottom,rectangleStyle,GlobalContext);
			topLeft.fbp=left.value;
			topLeft.fbq=top.value;
			bottomRight.fbp=right.value;
			bottomRight.fbq=bottom.value;
		}
		
		public virtual void Reinitialize(IGlobalContext GlobalContext){
		}
	}
}
