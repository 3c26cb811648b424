/*
 * Holds three plot diagram settings: a background color, a selected background color and whether
 * the background color is used. The GlobalContext constructor runs FB_Init, which calls __init to
 * set both colors to 0 and turn the background color on. __getDeepCopy builds a bare instance and
 * fills it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class VisuStructPlotDiagramConfig: IVisuStructPlotDiagramConfig
	{
		public long colorBackground;
		public long colorBackgroundSelected;
		public bool useBackgroundColor;

		public VisuStructPlotDiagramConfig(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		/// <summary>
		/// Leaves useBackgroundColor false, unlike __init, so the fields must be filled afterwards.
		/// </summary>
		public VisuStructPlotDiagramConfig()
		{
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			colorBackground=0;
			colorBackgroundSelected=0;
			useBackgroundColor=true;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			VisuStructPlotDiagramConfig copy=new VisuStructPlotDiagramConfig();
			// __MOVE overwrites all three fields, so the bare constructor's defaults never reach
			// the copy.
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A null obj passes the cast but fails on the first field read.
			VisuStructPlotDiagramConfig source=(VisuStructPlotDiagramConfig)obj;
			colorBackground=source.colorBackground;
			colorBackgroundSelected=source.colorBackgroundSelected;
			useBackgroundColor=source.useBackgroundColor;
		}

		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			// Both flags are ignored and the result is always false.
			bool result=false;
			return result;
		}
		public void Set_m_dwcolorbg(long m_dwcolorbg)
		{
			colorBackground=m_dwcolorbg;
		}
		public void Set_m_dwcolorbgsel(long m_dwcolorbgsel)
		{
			colorBackgroundSelected=m_dwcolorbgsel;
		}
		public void Set_m_xusebgcolor(bool m_xusebgcolor)
		{
			useBackgroundColor=m_xusebgcolor;
		}
	}
}
