/*
 * Holds the look of an XY chart (background, image, line, grid, cursor, focus, label, title,
 * marker, legend and axis settings) behind the IXYChartVisuStruct interface. Construction runs
 * Initialize, which calls __init to set defaults, several of them read from the colour palette on
 * the global context. __getDeepCopy builds a defaulted instance and then overwrites it with
 * __MOVE. The Set_ methods write one field each, and the gradient getter hands out the stored
 * object itself.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {

    
    /// <summary>
    /// Only some fields have Set_ methods. ShowGrid, CursorMode and the fields from LabelStyle
    /// through AxisColor change only through direct field access, __init or __MOVE.
    /// </summary>
    public class ChartStyle : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStruct {
        
        public short BackgroundType;
        
        public int BackgroundColor;
        
        public short BackgroundTransparent;
        
        public int SecondBackgroundColor;
        
        /// <summary>
        /// This must stay non-null for __MOVE and __getDeepCopy to work, because __MOVE deep-copies
        /// it unconditionally.
        /// </summary>
        public XyChartGradientSettings BackgroundGradient;
        
        public string ImagePath;
        
        public short ImageStyle;
        
        public int ImageTransparentColor;
        
        public short LineVisible;
        
        public short LineStyle;
        
        public short LineWidth;
        
        public int LineColor;
        
        public short GridStyle;
        
        public short GridLineStyle;
        
        public int GridColor;
        
        public bool ShowGrid;
        
        public short CursorEnabled;
        
        public short CursorType;
        
        public short CursorMode;
        
        public short CursorStyleMain;
        
        public int CursorColorMain;
        
        public short CursorStyleSecondary;
        
        public int CursorColorSecondary;
        
        public string FocusName;
        
        public short LabelStyle;
        
        public short LabelColor;
        
        public short TitleStyle;
        
        public short TitleOption;
        
        public bool ShowTitle;
        
        public short MarkerKind;
        
        public bool ShowMarkers;
        
        /// <summary>
        /// MarkerColor is a long, and LabelColor and AxisColor are shorts, while the palette-backed
        /// colours are int. __MOVE copies each without conversion.
        /// </summary>
        public long MarkerColor;
        
        public short MarkerSize;
        
        public bool ShowLegend;
        
        public bool ShowAxes;
        
        public short AxisStyle;
        
        public short AxisColor;
        
        /// <summary>
        /// Calling Initialize runs __init, so a new instance already holds the defaults below.
        /// </summary>
        public ChartStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException for a context that is not a __GlobalContext.
            // Because Initialize reads the palette through that context, a null context fails here
            // with NullReferenceException.
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets every field to its default. Background defaults to 1 (BackgroundType.Solid),
        /// image style to 1 (ImageStyle.Stretch), and line width to 1.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Reads DefaultAxisBackground, OpaqueAlpha and NoColor from f.Visufplot.ColorPalette,
            // so the palette values in force at reset time become the defaults. A later palette
            // change does not reach an existing style until it is reset again.
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.BackgroundType = 1;
            this.BackgroundColor = f.Visufplot.ColorPalette.DefaultAxisBackground;
            this.BackgroundTransparent = f.Visufplot.ColorPalette.OpaqueAlpha;
            this.SecondBackgroundColor = f.Visufplot.ColorPalette.DefaultAxisBackground;
            // A new gradient object is created on every reset, so a gradient passed in earlier
            // through Set_bggradient is detached from this style rather than reset.
            this.BackgroundGradient = new XyChartGradientSettings(GlobalContext);
            this.ImagePath = "";
            this.ImageStyle = 1;
            this.ImageTransparentColor = f.Visufplot.ColorPalette.NoColor;
            this.LineVisible = 0;
            this.LineStyle = 0;
            this.LineWidth = 1;
            this.LineColor = 0;
            this.GridStyle = 0;
            this.GridLineStyle = 0;
            this.GridColor = f.Visufplot.ColorPalette.NoColor;
            // ShowGrid is the only flag that starts true. ShowTitle, ShowMarkers, ShowLegend and
            // ShowAxes all start false.
            this.ShowGrid = true;
            this.CursorEnabled = 0;
            this.CursorType = 0;
            this.CursorMode = 0;
            this.CursorStyleMain = 0;
            this.CursorColorMain = f.Visufplot.ColorPalette.NoColor;
            this.CursorStyleSecondary = 0;
            this.CursorColorSecondary = f.Visufplot.ColorPalette.NoColor;
            this.FocusName = "";
            this.LabelStyle = 0;
            this.LabelColor = 0;
            this.TitleStyle = 0;
            this.TitleOption = 0;
            this.ShowTitle = false;
            this.MarkerKind = 0;
            this.ShowMarkers = false;
            this.MarkerColor = 0L;
            this.MarkerSize = 0;
            this.ShowLegend = false;
            this.ShowAxes = false;
            this.AxisStyle = 0;
            this.AxisColor = 0;
        }
        
        /// <summary>
        /// Builds a fresh instance with its defaults, then overwrites every field from this one.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The new instance runs __init first, so copying also needs a context whose palette
            // can be read. Its fresh gradient is then replaced by a deep copy of this one's.
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ChartStyle i;
            i = new ChartStyle(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException for another type. A null obj, or a source whose
            // BackgroundGradient was set to null through Set_bggradient, throws
            // NullReferenceException.
            ChartStyle f = ((ChartStyle)(obj));
            this.BackgroundType = f.BackgroundType;
            this.BackgroundColor = f.BackgroundColor;
            this.BackgroundTransparent = f.BackgroundTransparent;
            this.SecondBackgroundColor = f.SecondBackgroundColor;
            // The gradient is deep-copied so the copy and the source never share one gradient
            // object. Strings are assigned directly because they are immutable.
            this.BackgroundGradient = ((XyChartGradientSettings)(f.BackgroundGradient.__getDeepCopy(GlobalContext)));
            this.ImagePath = f.ImagePath;
            this.ImageStyle = f.ImageStyle;
            this.ImageTransparentColor = f.ImageTransparentColor;
            this.LineVisible = f.LineVisible;
            this.LineStyle = f.LineStyle;
            this.LineWidth = f.LineWidth;
            this.LineColor = f.LineColor;
            this.GridStyle = f.GridStyle;
            this.GridLineStyle = f.GridLineStyle;
            this.GridColor = f.GridColor;
            this.ShowGrid = f.ShowGrid;
            this.CursorEnabled = f.CursorEnabled;
            this.CursorType = f.CursorType;
            this.CursorMode = f.CursorMode;
            this.CursorStyleMain = f.CursorStyleMain;
            this.CursorColorMain = f.CursorColorMain;
            this.CursorStyleSecondary = f.CursorStyleSecondary;
            this.CursorColorSecondary = f.CursorColorSecondary;
            this.FocusName = f.FocusName;
            this.LabelStyle = f.LabelStyle;
            this.LabelColor = f.LabelColor;
            this.TitleStyle = f.TitleStyle;
            this.TitleOption = f.TitleOption;
            this.ShowTitle = f.ShowTitle;
            this.MarkerKind = f.MarkerKind;
            this.ShowMarkers = f.ShowMarkers;
            this.MarkerColor = f.MarkerColor;
            this.MarkerSize = f.MarkerSize;
            this.ShowLegend = f.ShowLegend;
            this.ShowAxes = f.ShowAxes;
            this.AxisStyle = f.AxisStyle;
            this.AxisColor = f.AxisColor;
        }
        
        /// <summary>
        /// Always reinitialises through __init and always returns false. The retain and inCopy
        /// arguments are not read.
        /// </summary>
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
            
        /// <summary>
        /// None of the setters check their argument. Each stores the value as given in its field.
        /// </summary>
        public void Set_ebackgroundtype(short ebackgroundtype) {
            this.BackgroundType = ebackgroundtype;
        }
    
        public void Set_dicolorbg(int dicolorbg) {
            this.BackgroundColor = dicolorbg;
        }
    
        public void Set_btranspbg(short btranspbg) {
            this.BackgroundTransparent = btranspbg;
        }
    
        public void Set_dicolorsecondbg(int dicolorsecondbg) {
            this.SecondBackgroundColor = dicolorsecondbg;
        }
    
        /// <summary>
        /// The cast throws InvalidCastException if the gradient passed in is not an
        /// XyChartGradientSettings.
        /// </summary>
        public void Set_bggradient(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient bggradient) {
            // Stores the caller's object itself, so later changes the caller makes to it show up
            // in this style. A null argument passes the cast and is stored.
            this.BackgroundGradient = ((XyChartGradientSettings)(bggradient));
        }
    
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient Get_bggradient() {
            // Returns the stored gradient, not a copy, so edits through the returned interface
            // change this style.
            return this.BackgroundGradient;
        }
    
        public void Set_wsipimage(string wsipimage) {
            // A null path is stored as is, replacing the empty default from __init, and __MOVE
            // then passes the null on to copies.
            this.ImagePath = wsipimage;
        }
    
        public void Set_eimgstyle(short eimgstyle) {
            this.ImageStyle = eimgstyle;
        }
    
        public void Set_diimgtranspcolor(int diimgtranspcolor) {
            this.ImageTransparentColor = diimgtranspcolor;
        }
    
        public void Set_ezline(short ezline) {
            this.LineVisible = ezline;
        }
    
        public void Set_ezlinestyle(short ezlinestyle) {
            this.LineStyle = ezlinestyle;
        }
    
        public void Set_izlinewidth(short izlinewidth) {
            // Zero or negative widths are stored without adjustment.
            this.LineWidth = izlinewidth;
        }
    
        public void Set_dizlinecolor(int dizlinecolor) {
            this.LineColor = dizlinecolor;
        }
    
        public void Set_egrid(short egrid) {
            this.GridStyle = egrid;
        }
    
        public void Set_eglinestyle(short eglinestyle) {
            this.GridLineStyle = eglinestyle;
        }
    
        public void Set_digcolor(int digcolor) {
            this.GridColor = digcolor;
        }
    
        public void Set_ecursor(short ecursor) {
            // Writes CursorEnabled, not CursorType or CursorMode.
            this.CursorEnabled = ecursor;
        }
    
        public void Set_ecursortype(short ecursortype) {
            this.CursorType = ecursortype;
        }
    
        public void Set_ecursorstylem(short ecursorstylem) {
            this.CursorStyleMain = ecursorstylem;
        }
    
        public void Set_dicursorcolorm(int dicursorcolorm) {
            this.CursorColorMain = dicursorcolorm;
        }
    
        public void Set_ecursorstyles(short ecursorstyles) {
            this.CursorStyleSecondary = ecursorstyles;
        }
    
        public void Set_dicursorcolors(int dicursorcolors) {
            this.CursorColorSecondary = dicursorcolors;
        }
    
        public void Set_wsfocus(string wsfocus) {
            // Like ImagePath, FocusName accepts null here although __init starts it as an empty
            // string.
            this.FocusName = wsfocus;
        }
    }
}
