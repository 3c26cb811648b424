/*
 * Hands out a drawing context for a rectangle, filled with the three visual element references
 * this driver holds. __init creates one Rbb and sets those references to null. Nothing in this
 * class assigns them, so they stay null unless set from outside before BeginDrawing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{

	public class DisplayDriver: IDisplayDriver
	{
		public Rbb drawContext;
		public __Generated.visuelembase.VisualElement graphics;
		public __Generated.visuelembase.ClientData2 painter;
		public __Generated.visuelembase.RenderTarget clientData;

		public DisplayDriver(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			drawContext=new Rbb(GlobalContext);
			graphics=null;
			painter=null;
			clientData=null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			DisplayDriver copy=new DisplayDriver(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		/// <summary>
		/// drawContext is deep-copied, while the three element references are shared with the
		/// source.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DisplayDriver source=(DisplayDriver)obj;
			drawContext=(Rbb)source.drawContext.__getDeepCopy(GlobalContext);
			graphics=source.graphics;
			painter=source.painter;
			clientData=source.clientData;
		}

		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result=false;
			return result;
		}
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Every call writes into the same drawContext and returns it, so a context returned
		/// earlier is changed by the next call. For example, calling BeginDrawing(0, 0, 100, 50)
		/// and then BeginDrawing(10, 10, 20, 20) leaves both results showing the second rectangle.
		/// </summary>
		public virtual IDrawContext BeginDrawing(int x, int y, int width, int height,IGlobalContext GlobalContext)
		{
			IDrawContext result=null;
			drawContext.rbi=graphics;
			drawContext.rbj=painter;
			drawContext.rbk=clientData;
			drawContext.rbl=x;
			drawContext.rbm=y;
			drawContext.rbn=width;
			drawContext.rbo=height;
			result=drawContext;
			return result;
		}
	}
}
