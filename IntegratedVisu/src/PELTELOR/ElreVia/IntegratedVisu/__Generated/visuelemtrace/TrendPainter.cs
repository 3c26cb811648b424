/*
 * Draws rectangles for the trend through visuContext.GlobalData.ChartMath.DrawRegionEdges, passing
 * visuContext and paintInfo along. Initialize must supply both before any drawing, or the drawing
 * call hits a null visuContext. DrawRectangleFromPoints reads fbp as left and right and fbq as top
 * and bottom, then goes through DrawRectangle.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{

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
		/// Each coordinate goes from REAL to INT and then to short. The corners are stored in the
		/// order top-left, top-right, bottom-right, bottom-left.
		/// </summary>
		public virtual void DrawRectangle(FloatWrapper left,FloatWrapper top,FloatWrapper right,FloatWrapper bottom,Aae style,IGlobalContext GlobalContext){
			ChildSlots polygon = new ChildSlots(GlobalContext);
			short pointCount=0;
			polygon.Items[0].X=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)left.value);
			polygon.Items[0].Y=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)top.value);
			polygon.Items[2].X=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)right.value);
			polygon.Items[2].Y=(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)bottom.value);
			polygon.Items[1].X=polygon.Items[2].X;
			polygon.Items[1].Y=polygon.Items[0].Y;
			polygon.Items[3].X=polygon.Items[0].X;
			polygon.Items[3].Y=polygon.Items[2].Y;
			// Four points are drawn when top is above bottom or left is left of right. Example:
			// left 10, top 5, right 30, bottom 20 gives (10,5),(30,5),(30,20),(10,20) and 4
			// points. If left equals right and top equals bottom, only 3 points are passed.
			if(polygon.Items[0].Y < polygon.Items[2].Y||polygon.Items[0].X < polygon.Items[2].X)
			{
				pointCount=4;
			}
			else
			{
				pointCount=3;
			}
			this.visuContext.GlobalData.ChartMath.DrawRegionEdges(polygon,pointCount,style.qm,style.on,true,this.visuContext,this.paintInfo,GlobalContext);
		}
		
		/// <summary>
		/// Stores only the references; no drawing happens until a draw method is called.
		/// </summary>
		public virtual void Initialize(ClientData2 newVisuContext,RenderTarget newPaintInfo,IGlobalContext GlobalContext){
			this.visuContext = newVisuContext;
			this.paintInfo = newPaintInfo;
		}
		
		public virtual void DrawRectangleFromPoints(Gl topLeft,Gl bottomRight,Aae style,IGlobalContext GlobalContext){
			FloatWrapper left = new FloatWrapper(topLeft.fbp);
			FloatWrapper top = new FloatWrapper(topLeft.fbq);
			FloatWrapper right = new FloatWrapper(bottomRight.fbp);
			FloatWrapper bottom = new FloatWrapper(bottomRight.fbq);
			Aae rectangleStyle = style;
			this.DrawRectangle(left,top,right,bottom,rectangleStyle,GlobalContext);
			// The wrapper values are written back into the points. DrawRectangle as shown only
			// reads the wrappers, so the points keep their values.
			topLeft.fbp=left.value;
			topLeft.fbq=top.value;
			bottomRight.fbp=right.value;
			bottomRight.fbq=bottom.value;
		}
		
		public virtual void Reinitialize(IGlobalContext GlobalContext){
		}
	}
}
