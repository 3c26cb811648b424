/*
 * Maps data points to screen coordinates for a 2D plot. Initialize reads range, minimum, length
 * and position from an X and a Y axis and derives a scale, offset and origin for each.
 * ApplyToPoint and ApplyToPoint2 then compute X as origin + scale * (value - offset) and Y as
 * origin - scale * (value - offset), passing through Y values that the legend reports as null. X
 * keeps a 64-bit integer offset with a double scale, while Y uses float throughout.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class PlotTransform : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D
	{
		/// <summary>
		/// Screen units per X data unit; it is 0 when the X range was 0, which puts every point at
		/// OriginX.
		/// </summary>
		public double Scale;
		/// <summary>
		/// Integer X minimum, so x - OffsetX is computed exactly in 64-bit arithmetic before it is
		/// converted to double and scaled.
		/// </summary>
		public Int64 OffsetX;
		public Int16 OriginX;
		public float ScaleY;
		public float OffsetY;
		public Int16 OriginY;
		
		public PlotTransform(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Prepare(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Scale = 0;
			this.OffsetX = 0;
			this.OriginX = 0;
			this.ScaleY = 0.0f;
			this.OffsetY = 0.0f;
			this.OriginY = 0;
		}
        
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			PlotTransform _deepCopy = new PlotTransform(GlobalContext);
			_deepCopy.__MOVE(this, GlobalContext);
			return _deepCopy;
		}
        
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			PlotTransform _src = (PlotTransform) obj;
			this.Scale = _src.Scale;
			this.OffsetX = _src.OffsetX;
			this.OriginX = _src.OriginX;
			this.ScaleY = (float) _src.ScaleY;
			this.OffsetY = (float) _src.OffsetY;
			this.OriginY = _src.OriginY;
		}
        
		public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool retValue = default(bool);
			return retValue;
		}
        
        #region Interface Methods
        public virtual Int16 GetOriginAxisY(IGlobalContext GlobalContext)
		{
			Int16 retValue = default(Int16);
			retValue = this.OriginY;
			return retValue;
		}
		
		public virtual Int16 GetOriginAxisX(IGlobalContext GlobalContext)
		{
			Int16 retValue = default(Int16);
			retValue = this.OriginX;
			return retValue;
		}
		
		/// <summary>
		/// Must run before points are mapped; until then every scale is 0 from __init, so every
		/// non-null point lands on OriginX and OriginY.
		/// </summary>
		public virtual void Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axisX, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axisY, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3 axisX3 = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3)null;
			PlotVector position = new PlotVector(GlobalContext);
			Int64 rangeX = default(Int64);
			Int16 length = default(Int16);
			float rangeY = default(float);
			// Axes implementing IPlotAxis3 supply the range and minimum as 64-bit integers
			// directly, while other axes return floats that REAL_TO_LINT converts.
			if ((object) (axisX3 = axisX as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3) != null)
			{
				rangeX = axisX3.GetRange2(GlobalContext);
				this.OffsetX = axisX3.GetMinVal2(GlobalContext);
			}
			else
			{
				rangeX = __ConversionFunctions.REAL_TO_LINT(axisX.GetRange(GlobalContext));
				this.OffsetX = __ConversionFunctions.REAL_TO_LINT(axisX.GetMinVal(GlobalContext));
			}
			// In both cases, length and position come from the float axis interface and are
			// converted to Int16.
			length = __ConversionFunctions.REAL_TO_INT(axisX.GetLength(GlobalContext));
			position = (PlotVector) axisX.GetPos(GlobalContext);
			this.OriginX = __ConversionFunctions.REAL_TO_INT(position.X);
			if (0 == rangeX)
			{
				this.Scale = 0;
			}
			else
			{
				// For example, length 400 over rangeX 1000 gives Scale 0.4, so an X of 1500 with
				// OffsetX 1000 and OriginX 50 lands at 500 * 0.4 + 50 = 250.
				this.Scale = (double) length / (double) rangeX;
			}
			rangeY = axisY.GetRange(GlobalContext);
			this.OffsetY = axisY.GetMinVal(GlobalContext);
			length = __ConversionFunctions.REAL_TO_INT(axisY.GetLength(GlobalContext));
			position = (PlotVector) axisY.GetPos(GlobalContext);
			this.OriginY = __ConversionFunctions.REAL_TO_INT(position.Y);
			// A Y range at or below 1E-10 leaves ScaleY unchanged, which is 0 after __init, so
			// every non-null Y then maps to OriginY.
			if (rangeY > 1E-10f)
			{
				this.ScaleY = (float) (length / rangeY);
			}
		}
		
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector ApplyToPoint2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector point, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// The point must be a DataPoint, because the casts here and below depend on it; the
			// rest of the method reads only the copy.
			point = (DataPoint) ((DataPoint) point).__getDeepCopy (GlobalContext);
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
			// When PlotElements.Legend.IsNullValue returns true, the Y value is passed through unscaled. Otherwise it is
			// scaled and subtracted from OriginY, so larger values get a smaller screen Y. With
			// OriginY 300, ScaleY 2, OffsetY 10 and Y 60, the result is 300 - 2*50 = 200.
			if(f.Visufplot.PlotElements.Legend.IsNullValue(((DataPoint)point).YValue,GlobalContext) == true)
			{
				((PlotVector)result).Y = ((DataPoint)point).YValue;
			}
			else
			{
				((PlotVector)result).Y = (float) (this.OriginY - this.ScaleY * (((DataPoint)point).YValue - this.OffsetY));
			}
			((PlotVector)result).X = (float) ((float)(((double) (((DataPoint)point).XValue - this.OffsetX)) * ((double) this.Scale) + ((double) this.OriginX)));

			return result;
		}
		
		public virtual void Finish(IGlobalContext GlobalContext)
		{
		}

		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector ApplyToPoint(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData data, Int32 index, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
			PlotVector vector = new PlotVector(GlobalContext);
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2 data2 = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2)null;
			Int64 x = default(Int64);
			float y = default(float);
			// IPlotData2 sources give X directly as Int64, while the GetDataPoint path reads a
			// float X and converts it with REAL_TO_LINT.
			if ((object) (data2 = data as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2) != null)
			{
				x = data2.GetDataPointX(index, GlobalContext);
				y = data2.GetDataPointY(index, GlobalContext);
			}
			else
			{
				vector = (PlotVector) data.GetDataPoint(index, GlobalContext);
				x = __ConversionFunctions.REAL_TO_LINT(vector.X);
				y = vector.Y;
			}
			// Applies the same null check and the same Y and X formulas as ApplyToPoint2 to the x
			// and y read above.
			if(f.Visufplot.PlotElements.Legend.IsNullValue(y,GlobalContext) == true)
			{
				((PlotVector)result).Y = y;
			}
			else
			{
				((PlotVector)result).Y = (float) (this.OriginY - this.ScaleY * (y - this.OffsetY));
			}
			((PlotVector)result).X = (float) ((float)(((double) (x - this.OffsetX)) * ((double) this.Scale) + ((double) this.OriginX)));

			return result;
		}
		#endregion
	}
}
