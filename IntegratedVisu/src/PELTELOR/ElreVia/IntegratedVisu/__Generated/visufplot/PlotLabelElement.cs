/*
 * Paints one framed, labelled cell: an optional background shape, an optional frame of lines and
 * an optional text, all placed by the region stored in Element. SetStyle, SetSpan, SetGridCell,
 * SetText and AddChild store the settings and copy any object arguments, so the element keeps no
 * reference to caller data. Paint later reads these settings together with the pen, surface and
 * brush from the paint context. Mode picks the background, FillMode the frame style, and Alignment
 * and SecondaryIndex the text flags. GetElementBase and GetFillCount expose the area left inside
 * the frame and the frame width Paint uses.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class PlotLabelElement : IVisuMultiElement 
	{
                    /// <summary>
                    /// Paint draws this only when it does not compare equal to an empty literal.
                    /// SetText replaces its content while the field keeps its own object.
                    /// </summary>
                    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
                    /// <summary>
                    /// Chooses the text flags in Paint: 0, 1 and 2 each add their own Constants2
                    /// bits, and any other value keeps just the base flags.
                    /// </summary>
                    public short Alignment;
                    /// <summary>
                    /// When this is not -1, it replaces the text color passed to DrawTextInSegment
                    /// and adds the FourLong flag; the default 0 therefore takes that branch.
                    /// </summary>
                    public int SecondaryIndex;
                    /// <summary>
                    /// Text rectangle; Paint draws the text in a copy grown by one unit at the
                    /// bottom-right corner.
                    /// </summary>
                    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Origin;
                    /// <summary>
                    /// Region for the background shape and the frame; AddChild replaces it with a
                    /// copy.
                    /// </summary>
                    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Element;
                    /// <summary>
                    /// OriginX and OriginY shift the frame in FillMode 3 and 4 and in
                    /// GetElementBase; Paint also passes them to the background as Look.Version and
                    /// Look.ValueB.
                    /// </summary>
                    public short OriginX;
                    public short OriginY;
                    /// <summary>
                    /// Used as PrimaryColor for Mode 1, and as the seed of the frame colors for
                    /// every non-zero FillMode other than 3 and 4.
                    /// </summary>
                    public long RangeStart;
                    /// <summary>
                    /// Background selector: 1, the default, draws region edges; 2 draws a gradient
                    /// shape from Series; any other value draws no background.
                    /// </summary>
                    public short Mode;
                    /// <summary>
                    /// Passed to the background as Look.ValueA, while ModeArgY becomes
                    /// SecondaryColor for Mode 1.
                    /// </summary>
                    public short ModeArgX;
                    public long ModeArgY;
                    public GradientColor Series;
                    /// <summary>
                    /// Frame style: 0 draws no frame, 1 and 2 draw one line per edge, 3 and 4 draw
                    /// FrameWidth lines per edge, and any other non-zero value computes colors but
                    /// draws no lines.
                    /// </summary>
                    public short FillMode;
                    /// <summary>
                    /// Requested frame thickness, read through GetFillCount, which turns 0 or less
                    /// into 2.
                    /// </summary>
                    public short FillCount;
                    /// <summary>
                    /// Base color for FillMode 3 and 4, turned into the two frame colors by
                    /// AdjustColorBrightness.
                    /// </summary>
                    public long FillValue;
	    
		public PlotLabelElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    var Context = (__GlobalContext) GlobalContext;
		    var dummy_bool_retval = this.Reinitialize(false, false, GlobalContext);
	         }
	         
		/// <summary>
		/// Allocates new Text, Origin, Element and Series objects, so rerunning it drops any state
		/// those held; Mode is the only field with a non-zero default.
		/// </summary>
		public virtual void __init(
	                      PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		   var Context = (__GlobalContext) GlobalContext;
                    this.Text= new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                    this.Alignment = (short) (0) ;
                    this.SecondaryIndex = (int) (0) ;
                    this.Origin= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
                    this.Element= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
                    this.OriginX = (short) (0) ;
                    this.OriginY = (short) (0) ;
                    this.RangeStart = (long) (0) ;
                    this.Mode = (short) (1) ;
                    this.ModeArgX = (short) (0) ;
                    this.ModeArgY = (long) (0) ;
                    this.Series= new GradientColor(GlobalContext);
                    this.FillMode = (short) (0) ;
                    this.FillCount = (short) (0) ;
                    this.FillValue = (long) (0) ;
		}
		
		public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		   var Context = (__GlobalContext) GlobalContext;
		   PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabelElement duplicateObject = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabelElement(GlobalContext);
		   duplicateObject.__MOVE(this, GlobalContext);
		   return duplicateObject;
		}
		
		/// <summary>
		/// Text is moved into this element's existing string object, while Origin, Element and
		/// Series become deep copies, so the two elements share none of those objects afterwards.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabelElement _castedObj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabelElement) obj;
		    this.Text.__MOVE(_castedObj.Text);
                    this.Alignment = _castedObj.Alignment;
                    this.SecondaryIndex = _castedObj.SecondaryIndex;
                    this.Origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) _castedObj.Origin.__getDeepCopy(GlobalContext);
                    this.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) _castedObj.Element.__getDeepCopy(GlobalContext);
                    this.OriginX = _castedObj.OriginX;
                    this.OriginY = _castedObj.OriginY;
                    this.RangeStart = _castedObj.RangeStart;
                    this.Mode = _castedObj.Mode;
                    this.ModeArgX = _castedObj.ModeArgX;
                    this.ModeArgY = _castedObj.ModeArgY;
                    this.Series = (GradientColor) _castedObj.Series.__getDeepCopy(GlobalContext);
                    this.FillMode = _castedObj.FillMode;
                    this.FillCount = _castedObj.FillCount;
                    this.FillValue = _castedObj.FillValue;
		}

		/// <summary>
		/// Reruns __init and always returns false; neither flag is read.
		/// </summary>
		public virtual bool Reinitialize(
		   bool p_BodyActions,
		   bool p_CommentActions,
    		   PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{ 
		  this.__init(GlobalContext); 

		   // adding return variable
		   bool retVal = false;

		  return retVal;
		  }
		  
		  
		  /// <summary>
		  /// Draws in three stages: the background chosen by Mode, then the frame chosen by
		  /// FillMode, then the text if there is any. The background goes through the VisualElement
		  /// from pArgs.GetPen, and each frame line through DrawFrameLine.
		  /// </summary>
		  public virtual void Paint(
      IVisuPaintContext pArgs,
      bool pDesignMode,
      PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    var Context = (__GlobalContext) GlobalContext;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement Graphics = null;
		     var Look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		     var Colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		     var Frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		     var Sample = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample(GlobalContext);
		     var TextRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		     var HighColor = (long) (0) ;
		     var LowColor = (long) (0) ;
		     var FrameWidth = (short) (0) ;
		     var StartPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		     var EndPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		     var TextFlags = (long) (0) ;
		     
		   // With Mode 1 or 2 this element is called directly, so the context must supply a
		   // non-null one.
		   Graphics = pArgs.GetPen(GlobalContext);
                    Look.Version = this.OriginX;
                    // The masks keep each value as an unsigned 32-bit number inside a long, so an
                    // OriginY of -1 becomes 4294967295.
                    Look.ValueB = this.OriginY & 0xffffffff;
                    Look.ValueA = this.ModeArgX & 0xffffffff;

                    if (this.Mode == 1)
                    {
                        Colors.PrimaryColor = this.RangeStart & 0xffffffff;
                        Colors.SecondaryColor = this.ModeArgY & 0xffffffff;
                        Graphics.DrawRegionEdges(this.Element, 0, Look, Colors, pDesignMode, pArgs.GetSurface(GlobalContext), pArgs.GetBrush(GlobalContext), GlobalContext);
                    }
                    else if (this.Mode == 2)
                    {
                        // Mode 2 fills the region with the gradient described by the fields of
                        // Series.
                        Graphics.RenderShapeCore(this.Element, 0, Look, this.Series.Source, this.Series.StartColor, this.Series.Steps, this.Series.Handler, this.Series.Offset, pDesignMode, true, this.Series.Angle, this.Series.Direction, this.Series.EndColor, pArgs.GetSurface(GlobalContext), pArgs.GetBrush(GlobalContext), GlobalContext);
                    }

                    // With FillMode 0, Frame stays a freshly constructed ChildSlots and both
                    // colors stay 0. None of the frame branches below match, so no frame is drawn.
                    if (this.FillMode != 0)
                    {
                        // A copy, so the offset below leaves Element itself unchanged.
                        Frame = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.Element.__getDeepCopy(GlobalContext);

                        // Thick frames are shifted by OriginX and OriginY and take their colors
                        // from FillValue. FrameWidth is at least 1 here because GetFillCount maps
                        // 0 or less to 2.
                        if (this.FillMode == 4 | this.FillMode == 3)
                        {
                            Context.Visufplot.OffsetSelectionHandles(Frame, this.OriginX, this.OriginY, GlobalContext);
                            HighColor = Context.Visufplot.AdjustColorBrightness(this.FillValue, false, GlobalContext) & 0xffffffff;
                            LowColor = Context.Visufplot.AdjustColorBrightness(this.FillValue, true, GlobalContext) & 0xffffffff;
                            FrameWidth = this.GetFillCount(GlobalContext);
                        }
                        else
                        {
                            // Every other non-zero FillMode takes its colors from a CounterSample
                            // seeded with RangeStart, and Frame is not offset in this case.
                            Sample.BaseValue = this.RangeStart & 0xffffffff;
                            Sample.Update(GlobalContext);
                            LowColor = Sample.ResultLow & 0xffffffff;
                            HighColor = Sample.ResultHigh & 0xffffffff;
                        }
                    }

                    // Indices into Frame.Items for the four corners, used by every frame branch
                    // below.
                    int TopLeft = (int)Context.Visuelembase.Constants2.CornerTopLeft;
                    int TopRight = (int)Context.Visuelembase.Constants2.CornerTopRight;
                    int BottomRight = (int)Context.Visuelembase.Constants2.CornerBottomRight;
                    int BottomLeft = (int)Context.Visuelembase.Constants2.CornerBottomLeft;

                    // In FillMode 4 each pass draws the top and left edges in HighColor, moved
                    // Line units inward. Take FrameWidth 2, top-left (10,10), TopRight.X 50 and
                    // BottomLeft.Y 30: pass 0 draws (10,10)-(50,10) and (10,10)-(10,30), and pass
                    // 1 draws (11,11)-(49,11) and (11,11)-(11,29).
                    if (this.FillMode == 4)
                    {
                        for (short Line = 0; Line < FrameWidth; Line++)
                        {
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopLeft].X + Line, Frame.Items[TopLeft].Y + Line,
                                Frame.Items[TopRight].X - Line, Frame.Items[TopRight].Y + Line,
                                HighColor, pDesignMode, GlobalContext);
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopLeft].X + Line, Frame.Items[TopLeft].Y + Line,
                                Frame.Items[TopLeft].X + Line, Frame.Items[BottomLeft].Y - Line,
                                HighColor, pDesignMode, GlobalContext);
                        }

                        // Bottom and right edges in LowColor. The + 1 starts the bottom line one
                        // column right of the left edge's end and the right line one row below the
                        // top edge's end. With the numbers above, pass 0 draws (11,30)-(50,30) and
                        // (50,11)-(50,30).
                        for (short Line = 0; Line < FrameWidth; Line++)
                        {
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopLeft].X + 1 + Line, Frame.Items[BottomLeft].Y - Line,
                                Frame.Items[TopRight].X - Line, Frame.Items[BottomLeft].Y - Line,
                                LowColor, pDesignMode, GlobalContext);
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopRight].X - Line, Frame.Items[TopLeft].Y + 1 + Line,
                                Frame.Items[TopRight].X - Line, Frame.Items[BottomLeft].Y - Line,
                                LowColor, pDesignMode, GlobalContext);
                        }
                    }
                    else if (this.FillMode == 3)
                    {
                        // FillMode 3 uses the same geometry as FillMode 4 with the colors swapped,
                        // so LowColor goes on the top and left edges.
                        for (short Line = 0; Line < FrameWidth; Line++)
                        {
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopLeft].X + Line, Frame.Items[TopLeft].Y + Line,
                                Frame.Items[TopRight].X - Line, Frame.Items[TopLeft].Y + Line,
                                LowColor, pDesignMode, GlobalContext);
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopLeft].X + Line, Frame.Items[TopLeft].Y + Line,
                                Frame.Items[TopLeft].X + Line, Frame.Items[BottomLeft].Y - Line,
                                LowColor, pDesignMode, GlobalContext);
                        }

                        // HighColor on the bottom and right edges, with the same one-unit offsets
                        // as in FillMode 4.
                        for (short Line = 0; Line < FrameWidth; Line++)
                        {
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopLeft].X + 1 + Line, Frame.Items[BottomLeft].Y - Line,
                                Frame.Items[TopRight].X - Line, Frame.Items[BottomLeft].Y - Line,
                                HighColor, pDesignMode, GlobalContext);
                            this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                                Frame.Items[TopRight].X - Line, Frame.Items[TopLeft].Y + 1 + Line,
                                Frame.Items[TopRight].X - Line, Frame.Items[BottomLeft].Y - Line,
                                HighColor, pDesignMode, GlobalContext);
                        }
                    }
                    else if (this.FillMode == 2)
                    {
                        // FillMode 2 draws single lines on the unshifted frame, HighColor on the
                        // left and top edges. Unlike 3 and 4, it reads the right edge from
                        // TopRight and BottomRight and runs the bottom edge from BottomLeft.X + 1
                        // to BottomRight.X.
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[TopLeft].X, Frame.Items[TopLeft].Y,
                            Frame.Items[TopLeft].X, Frame.Items[BottomLeft].Y,
                            HighColor, pDesignMode, GlobalContext);
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[TopLeft].X, Frame.Items[TopLeft].Y,
                            Frame.Items[TopRight].X, Frame.Items[TopLeft].Y,
                            HighColor, pDesignMode, GlobalContext);
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[TopRight].X, Frame.Items[TopRight].Y,
                            Frame.Items[TopRight].X, Frame.Items[BottomRight].Y,
                            LowColor, pDesignMode, GlobalContext);
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[BottomLeft].X + 1, Frame.Items[BottomLeft].Y,
                            Frame.Items[BottomRight].X, Frame.Items[BottomLeft].Y,
                            LowColor, pDesignMode, GlobalContext);
                    }
                    else if (this.FillMode == 1)
                    {
                        // FillMode 1 mirrors FillMode 2 with LowColor on the left and top edges.
                        // Here the right edge starts one row below TopRight.Y, and the bottom edge
                        // starts at BottomLeft.X itself.
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[TopLeft].X, Frame.Items[TopLeft].Y,
                            Frame.Items[TopLeft].X, Frame.Items[BottomLeft].Y,
                            LowColor, pDesignMode, GlobalContext);
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[TopLeft].X, Frame.Items[TopLeft].Y,
                            Frame.Items[TopRight].X, Frame.Items[TopLeft].Y,
                            LowColor, pDesignMode, GlobalContext);
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[TopRight].X, Frame.Items[TopRight].Y + 1,
                            Frame.Items[TopRight].X, Frame.Items[BottomRight].Y,
                            HighColor, pDesignMode, GlobalContext);
                        this.DrawFrameLine(pArgs, StartPoint, EndPoint,
                            Frame.Items[BottomLeft].X, Frame.Items[BottomLeft].Y,
                            Frame.Items[BottomRight].X, Frame.Items[BottomLeft].Y,
                            HighColor, pDesignMode, GlobalContext);
                    }

                    // The text stage runs only when Text does not compare equal to an empty
                    // literal.
                    if (!this.Text.Equals(""))
                    {
                        TextFlags = Context.Visuelembase.Constants2.btf & 0xffffffff;

                        if (this.Alignment == 0)
                        {
                            TextFlags = (TextFlags | Context.Visuelembase.Constants2.Mask8192) & 0xffffffff;
                        }
                        else if (this.Alignment == 1)
                        {
                            TextFlags = (TextFlags | Context.Visuelembase.Constants2.Mask4096) & 0xffffffff;
                        }
                        else if (this.Alignment == 2)
                        {
                            TextFlags = (TextFlags | Context.Visuelembase.Constants2.NoneLong | Context.Visuelembase.Constants2.TwoLong | Context.Visuelembase.Constants2.baz | Context.Visuelembase.Constants2.bbc) & 0xffffffff;
                        }

                        // HighColor is replaced by SecondaryIndex here. When SecondaryIndex is -1,
                        // DrawTextInSegment receives whatever HighColor the frame stage left,
                        // which is 0 with FillMode 0.
                        if (this.SecondaryIndex != -1)
                        {
                            HighColor = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(this.SecondaryIndex) & 0xffffffff;
                            TextFlags = (TextFlags | Context.Visuelembase.Constants2.FourLong) & 0xffffffff;
                        }

                        // The copy grows by one unit at the bottom-right corner, so (100,40)
                        // becomes (101,41) and Origin stays unchanged. The short cast wraps a
                        // coordinate of 32767 to -32768.
                        TextRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)this.Origin.__getDeepCopy(GlobalContext);
                        TextRect.BottomRight.X = (short)(TextRect.BottomRight.X + 1);
                        TextRect.BottomRight.Y = (short)(TextRect.BottomRight.Y + 1);
                        Context.Visufplot.DrawTextInSegment(pArgs, this.Text, TextRect, TextFlags, HighColor, pDesignMode, GlobalContext);
                    }
		}

		/// <summary>
		/// Writes the coordinates into the caller's two point objects, which Paint reuses for every
		/// line, and draws the line in pColor. Coordinates are narrowed to short, so values outside
		/// -32768 to 32767 wrap.
		/// </summary>
		private void DrawFrameLine(
		    IVisuPaintContext pArgs,
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pStart,
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pEnd,
		    int pStartX,
		    int pStartY,
		    int pEndX,
		    int pEndY,
		    long pColor,
		    bool pDesignMode,
		    PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    var Context = (__GlobalContext) GlobalContext;
		    pStart.X = (short) pStartX;
		    pStart.Y = (short) pStartY;
		    pEnd.X = (short) pEndX;
		    pEnd.Y = (short) pEndY;
		    Context.Visufplot.DrawLine(pArgs, pStart, pEnd, pColor, 1, 0, pDesignMode, GlobalContext);
		}

		public virtual void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// pGridType becomes Mode and pGridWidth becomes ModeArgX. pGridColor is masked to 32 bits
		/// and stored as ModeArgY, and a copy of pRealPie becomes Series.
		/// </summary>
		public virtual void SetStyle(
		    short pGridType,
		    short pGridWidth,
		    long pGridColor,
		    GradientColor pRealPie,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    this.Mode = pGridType;
		    this.ModeArgX = pGridWidth;
		    this.ModeArgY =  (long) (pGridColor & 0xffffffff);
		    this.Series = (GradientColor) pRealPie.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// pStringType becomes Alignment and pMultiStringIndex becomes SecondaryIndex; passing -1
		/// keeps the frame stage's HighColor as the text color.
		/// </summary>
		public virtual void SetText(
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pString,
		    short pStringType,
		    int pMultiStringIndex,
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle pRect,
		    PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    this.Text.__MOVE(pString.__getDeepCopy());
		    this.Alignment = pStringType;
		    this.SecondaryIndex = pMultiStringIndex;
		    this.Origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) pRect.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// pBackgroundType becomes FillMode and pBackgroundWidth becomes FillCount; a width of 0 or
		/// less later counts as 2.
		/// </summary>
		public virtual void SetSpan(
		    short pBackgroundType,
		    short pBackgroundWidth,
		    long pBackgroundColor,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    this.FillMode = pBackgroundType;
		    this.FillCount = pBackgroundWidth;
		    this.FillValue = (long)(pBackgroundColor & 0xffffffff);
		}

		/// <summary>
		/// pOriginX and pOriginY shift the thick frames and GetElementBase, and pRangeStart is
		/// stored masked to 32 bits.
		/// </summary>
		public virtual void SetGridCell(
		    short pOriginX,
		    short pOriginY,
		    long pRangeStart,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    this.OriginX = pOriginX;
		    this.OriginY = pOriginY;
		    this.RangeStart = (long)(pRangeStart & 0xffffffff);
		}
		
		/// <summary>
		/// Returns the area inside the frame: Element shifted by OriginX and OriginY, then shrunk
		/// by the frame width on all four sides. The shift applies for every FillMode, while Paint
		/// shifts only for 3 and 4. For example, FillMode 4 with FillCount 0 shrinks each side by
		/// 2, and FillMode 1 shrinks by 0.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetElementBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    var Context = (__GlobalContext) GlobalContext;
		    var retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);

		    var _TempPos = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		    var GridWidth = (short) (0) ;

		    _TempPos = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.Element.__getDeepCopy(GlobalContext);
		    Context.Visufplot.OffsetSelectionHandles( _TempPos , this.OriginX , this.OriginY , GlobalContext);
		    
		    if (this.FillMode == 4 | this.FillMode == 3)
		    {
		        GridWidth = this.GetFillCount(GlobalContext);
		    }
		    
		    Context.Visuelembase.DeflateRegion( _TempPos , GridWidth , GridWidth, GridWidth , GridWidth, GlobalContext);
		    retVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_TempPos.__getDeepCopy(GlobalContext);
		    return retVal;
		}

            /// <summary>
            /// Stores a copy of pPie as the region for the background and the frame.
            /// </summary>
            public virtual void AddChild(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pPie,
                                       	  PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                this.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) pPie.__getDeepCopy(GlobalContext);
            }
            
            /// <summary>
            /// Frame width for FillMode 3 and 4: FillCount when it is positive, otherwise 2. For
            /// example, -3 gives 2 and 5 gives 5.
            /// </summary>
            public virtual short GetFillCount(
            				  PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                short retVal = (short)0;
                
                retVal = (short)this.FillCount;
                
                if (retVal <= 0)
                {
                    retVal = (short) 2 ;
                }
                
                return retVal;
            }
		
	}
}
