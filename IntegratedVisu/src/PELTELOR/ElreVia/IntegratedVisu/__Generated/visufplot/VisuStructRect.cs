/*
 * Stores a rectangle as two PlotVector corners, topLeft and bottomRight. Construction goes through
 * FB_Init to __init, which gives each corner a fresh PlotVector. __MOVE replaces both corners with
 * the objects returned by each source corner's __getDeepCopy, not with the source's corner
 * references.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{

	public class VisuStructRect: IVisuStructRect
	{
		public PlotVector topLeft;
		public PlotVector bottomRight;

		public VisuStructRect(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			topLeft=new PlotVector(GlobalContext);
			bottomRight=new PlotVector(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			VisuStructRect copy=new VisuStructRect(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuStructRect source=(VisuStructRect)obj;
			topLeft=(PlotVector)source.topLeft.__getDeepCopy(GlobalContext);
			bottomRight=(PlotVector)source.bottomRight.__getDeepCopy(GlobalContext);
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
