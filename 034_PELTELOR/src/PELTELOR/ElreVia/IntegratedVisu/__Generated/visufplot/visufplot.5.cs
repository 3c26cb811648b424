using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class VisuStructRect: IVisuStructRect
	{
		public Qik topLeft;
		public Qik bottomRight;

		public VisuStructRect(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			topLeft=new Qik(GlobalContext);
			bottomRight=new Qik(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			// The constructor already builds fresh corner objects through __init; __MOVE then
			// replaces them with deep copies, so the copy shares nothing with this rectangle.
			VisuStructRect copy=new VisuStructRect(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuStructRect source=(VisuStructRect)obj;
			topLeft=(Qik)source.topLeft.__getDeepCopy(GlobalContext);
			bottomRight=(Qik)source.bottomRight.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored; every call reinitialises all fields and always returns false.
		/// </summary>
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result=false;
			return result;
		}
	}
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
		/// Leaves the fields at C# defaults, so useBackgroundColor is false here, unlike the true
		/// set by __init.
		/// </summary>
		public VisuStructPlotDiagramConfig()
		{
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			colorBackground=0;
			colorBackgroundSelected=0;
			// Background colour is used by default; both colours start at 0.
			useBackgroundColor=true;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			// Uses the parameterless constructor, so no __init runs; that is enough only because
			// __MOVE overwrites all three fields.
			VisuStructPlotDiagramConfig copy=new VisuStructPlotDiagramConfig();
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuStructPlotDiagramConfig source=(VisuStructPlotDiagramConfig)obj;
			colorBackground=source.colorBackground;
			colorBackgroundSelected=source.colorBackgroundSelected;
			useBackgroundColor=source.useBackgroundColor;
		}

		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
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
	/// <summary>
	/// Settings for one plot axis: type, range bounds, scale spacing and values, decimals, grid,
	/// label style, colour and unit text.
	/// </summary>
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
			// Scale sequences and formatter start null, so readers must check for null before use.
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
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuStructPlotAxisConfig source=(VisuStructPlotAxisConfig)obj;
			axisType=source.axisType;
			minimum=(AxisBound)source.minimum.__getDeepCopy(GlobalContext);
			maximum=(AxisBound)source.maximum.__getDeepCopy(GlobalContext);
			scaleDistance=source.scaleDistance;
			// The scale value sequences, the formatter and the buffer below are copied by
			// reference, so copies share them; only the bounds and label style are cloned.
			mainScaleValues=source.mainScaleValues;
			subScaleValues=source.subScaleValues;
			subScaleDistance=source.subScaleDistance;
			decimals=source.decimals;
			showGrid=source.showGrid;
			valueFormatter=source.valueFormatter;
			labelStyle=(Rab)source.labelStyle.__getDeepCopy(GlobalContext);
			color=source.color;
			// Unlike the record fields, the unit text is moved into this copy's existing string
			// object, so that object must already exist, which the constructor guarantees by
			// calling __init.
			unitText.__MOVE(source.unitText);
			// The buffer array is shared with the source, not cloned, so a write through either
			// copy shows in both.
			unitTextBuffer=source.unitTextBuffer;
			showUnit=source.showUnit;
		}

		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result=false;
			return result;
		}
	}
	/// <summary>
	/// One end of an axis range: a primary and a secondary value, a factor and an enable flag.
	/// Fields start at 0 and false.
	/// </summary>
	public class AxisBound
	{
		public Qke primaryValue;
		public float factor;
		public bool enabled;
		public Qke secondaryValue;

		public AxisBound(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			primaryValue=new Qke(GlobalContext);
			factor=0f;
			enabled=false;
			secondaryValue=new Qke(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			AxisBound copy=new AxisBound(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AxisBound source=(AxisBound)obj;
			// Both values are cloned so a copied bound can be changed without touching the source.
			primaryValue=(Qke)source.primaryValue.__getDeepCopy(GlobalContext);
			factor=source.factor;
			enabled=source.enabled;
			secondaryValue=(Qke)source.secondaryValue.__getDeepCopy(GlobalContext);
		}

		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result=false;
			return result;
		}
	}
	/// <summary>
	/// Passes the graphics objects and drawing area to a single reused draw context.
	/// </summary>
	public class DisplayDriver: IDisplayDriver
	{
		public Rbb drawContext;
		public __Generated.visuelembase.Bg graphics;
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
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DisplayDriver source=(DisplayDriver)obj;
			// Only the draw context is cloned; graphics, painter and client data stay shared with
			// the source because they are live drawing objects, not per-copy state.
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
		/// <summary>
		/// Nothing to release, because the driver owns none of the objects it passes on.
		/// </summary>
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Every call hands out the same draw context instance, overwritten with the current
		/// objects and area, so a context from an earlier call changes under its holder. Graphics,
		/// painter and client data may still be null if never set, since __init leaves them null.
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
