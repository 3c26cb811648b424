/*
 * Keeps the state of a trend graph: its configuration, axis system, x and y data, a range per
 * axis, and two flags. Initialize links the axis system and configuration and reserves the two
 * range slots. FillData scans the data to find the smallest and largest x and y values and passes
 * them to the axis system. Paint does its work only while the graph is active, a redraw is pending
 * and drawMode is non-zero. Several methods set needsRedraw, and Paint is the only one that clears
 * it.
 */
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
		/// <summary>
		/// Set by Initialize. FillData passes the ranges to it only when it is not the NullObject
		/// constant.
		/// </summary>
		public Gb axisSystem;
		
		public TrendConfiguration configuration;
		
		public Hk xData;
		public Hk yData;
		/// <summary>
		/// Index 0 holds the x value and index 1 the y value; FillData writes both slots.
		/// </summary>
		public RealList minimum;
		public RealList maximum;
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
			this.minimum = new RealList(GlobalContext);
			this.maximum = new RealList(GlobalContext);
			this.isActive=false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			TrendGraphType copy = new TrendGraphType(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		/// <summary>
		/// axisSystem, configuration, xData and yData are shared with the source. minimum and
		/// maximum are taken from the source lists' __getDeepCopy results.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
			TrendGraphType src = (TrendGraphType)obj;
			this.reserved = src.reserved;
			this.needsRedraw = src.needsRedraw;
			this.axisSystem = src.axisSystem;
			this.configuration = src.configuration;
			this.xData = src.xData;
			this.yData = src.yData;
			this.minimum = (RealList)src.minimum.__getDeepCopy(GlobalContext);
			this.maximum = (RealList)src.maximum.__getDeepCopy(GlobalContext);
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
		
		/// <summary>
		/// The cast lets a null argument through, so configuration can become null. Paint then
		/// reads drawMode from it.
		/// </summary>
		public virtual bool EditProperties(TrendConfiguration newConfiguration,IGlobalContext GlobalContext){
			bool retVal = false;
			this.needsRedraw=true;
			this.configuration=(TrendConfiguration)newConfiguration;
			retVal=true;
			return retVal;
		}
		
		/// <summary>
		/// Only marks the graph for redraw and returns true. minimum and maximum keep the values
		/// FillData last wrote.
		/// </summary>
		public virtual bool SetRange(RealList rangeMinimum,RealList rangeMaximum,IGlobalContext GlobalContext){
			rangeMinimum = (RealList)rangeMinimum.__getDeepCopy(GlobalContext);
			rangeMaximum = (RealList)rangeMaximum.__getDeepCopy(GlobalContext);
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
		
		/// <summary>
		/// Returns false if either data set has no rows. Otherwise it returns true after updating
		/// the ranges and the axis system. It relies on the two slots that Initialize reserves in
		/// minimum and maximum.
		/// </summary>
		public virtual bool FillData(Hk newXData,Hk newYData,Zb plotLib,IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			bool retVal = false;
			long outerIndex=0;
			long innerIndex=0;
			int xCount=0;
			int yCount=0;
			RealList xRow=null;
			RealList yRow=null;
			float value=0;
			float currentMinimum=0;
			float currentMaximum=0;
			// The new data is stored before the empty check, so it is kept even when the method
			// returns false.
			this.xData=newXData;
			this.yData=newYData;
			if(this.xData.GetCount(GlobalContext)==0||this.yData.GetCount(GlobalContext)==0)
			{
				retVal=false;
				return retVal;
			}
			// Both ranges start at element (0,0) of each set, so the scan below only widens them.
			// Example: x has one row [3,-1,4] and y has one row [10,8]. The ranges start at (3,10)
			// and end with minimum (-1,8) and maximum (4,10).
			this.maximum.SetReal(0,(float)this.xData.GetValue(0,0,GlobalContext),GlobalContext);
			this.maximum.SetReal(1,(float)this.yData.GetValue(0,0,GlobalContext),GlobalContext);
			this.minimum.SetReal(0,(float)this.xData.GetValue(0,0,GlobalContext),GlobalContext);
			this.minimum.SetReal(1,(float)this.yData.GetValue(0,0,GlobalContext),GlobalContext);
			// Runs once for each row of the longer set. The mask keeps the index inside 32
			// unsigned bits.
			for(outerIndex=0; outerIndex!=(__Predefined.__ConversionFunctions.DINT_TO_UDINT(System.Math.Max(this.xData.GetCount(GlobalContext),this.yData.GetCount(GlobalContext)))-1)+1; outerIndex=(outerIndex+1)&0xFFFFFFFF)
			{
				xRow = this.xData.bco(outerIndex,GlobalContext);
				yRow = this.yData.bco(outerIndex,GlobalContext);
				// A row past the end of one set borrows its count from the other set's row. This
				// lets the inner loop cover the longer of the two rows.
				xCount = outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.xData.GetCount(GlobalContext))?xRow.GetCount(GlobalContext):yRow.GetCount(GlobalContext);
				yCount = outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.yData.GetCount(GlobalContext))?yRow.GetCount(GlobalContext):xRow.GetCount(GlobalContext);
				for(innerIndex=0; innerIndex!=(__Predefined.__ConversionFunctions.DINT_TO_UDINT(System.Math.Max(xCount,yCount))-1)+1; innerIndex=(innerIndex+1)&0xFFFFFFFF)
				{
					// Each axis is read only where both its row index and its column index fall
					// inside its own data. In the example, y skips column 2.
					if(outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.xData.GetCount(GlobalContext))&&innerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(xRow.GetCount(GlobalContext)))
					{
						value=(float)this.xData.GetValue(outerIndex,innerIndex,GlobalContext);
						currentMinimum=(float)this.minimum.GetValue(0,GlobalContext);
						this.minimum.SetReal(0,(float)(value<currentMinimum?(float)value:(float)currentMinimum),GlobalContext);
						value=(float)this.xData.GetValue(outerIndex,innerIndex,GlobalContext);
						currentMaximum=(float)this.maximum.GetValue(0,GlobalContext);
						this.maximum.SetReal(0,(float)(value>currentMaximum?(float)value:(float)currentMaximum),GlobalContext);
					}
					if(outerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(this.yData.GetCount(GlobalContext))&&innerIndex < __Predefined.__ConversionFunctions.DINT_TO_UDINT(yRow.GetCount(GlobalContext)))
					{
						value=(float)this.yData.GetValue(outerIndex,innerIndex,GlobalContext);
						currentMinimum=(float)this.minimum.GetValue(1,GlobalContext);
						this.minimum.SetReal(1,(float)(value<currentMinimum?(float)value:(float)currentMinimum),GlobalContext);
						value=(float)this.yData.GetValue(outerIndex,innerIndex,GlobalContext);
						currentMaximum=(float)this.maximum.GetValue(1,GlobalContext);
						this.maximum.SetReal(1,(float)(value>currentMaximum?(float)value:(float)currentMaximum),GlobalContext);
					}
				}
			}
			this.needsRedraw=true;
			if((object)this.axisSystem!=ec.Visuelembase.Constants2.NullObject)
			{
				// Receives the same two lists the graph keeps, not copies of them.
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
		/// <summary>
		/// Returns false when the graph is inactive, when no redraw is pending, or when drawMode is
		/// 0. Otherwise it clears needsRedraw and returns true, so a second call returns false
		/// until something sets the flag again. configuration must be non-null by then.
		/// </summary>
		public virtual bool Paint(ClientData2 visuContext,RenderTarget paintInfo,Zb plotLib,IGlobalContext GlobalContext){
			bool retVal = false;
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
			return retVal;
		}
		
		public virtual Gb CopyAxisSystem(IGlobalContext GlobalContext){
			Gb retVal = new Gb(GlobalContext);
			// axisSystem must already be set, or this call throws NullReferenceException. The
			// result is whatever its __getDeepCopy returns.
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
		/// <summary>
		/// The casts throw InvalidCastException unless the arguments are a Gb and a
		/// TrendConfiguration. Two slots are reserved because FillData writes indexes 0 and 1.
		/// </summary>
		public virtual bool Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbAxisSystem newAxisSystem,PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig newConfiguration,PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbPlotLib plotLib,IGlobalContext GlobalContext){
			bool retVal = false;
			this.isActive = true;
			this.configuration = (TrendConfiguration)newConfiguration;
			this.axisSystem = (Gb)newAxisSystem;
			this.needsRedraw = true;
			this.minimum.Reserve(2,GlobalContext);
			this.maximum.Reserve(2,GlobalContext);
			return retVal;
		}
		
	};
}
