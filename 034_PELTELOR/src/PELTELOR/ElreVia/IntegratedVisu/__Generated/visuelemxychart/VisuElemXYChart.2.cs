namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    public class ChartStyle : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStruct {
        
        public short BackgroundType;
        
        public int BackgroundColor;
        
        public short BackgroundTransparent;
        
        public int SecondBackgroundColor;
        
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
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets every field to its default. Background defaults to 1 (BackgroundType.Solid),
        /// image style to 1 (ImageStyle.Stretch), and line width to 1.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.BackgroundType = 1;
            this.BackgroundColor = f.Visufplot.ahd.tax;
            this.BackgroundTransparent = f.Visufplot.ahd.tba;
            this.SecondBackgroundColor = f.Visufplot.ahd.tax;
            this.BackgroundGradient = new XyChartGradientSettings(GlobalContext);
            this.ImagePath = "";
            this.ImageStyle = 1;
            this.ImageTransparentColor = f.Visufplot.ahd.tad;
            this.LineVisible = 0;
            this.LineStyle = 0;
            this.LineWidth = 1;
            this.LineColor = 0;
            this.GridStyle = 0;
            this.GridLineStyle = 0;
            this.GridColor = f.Visufplot.ahd.tad;
            this.ShowGrid = true;
            this.CursorEnabled = 0;
            this.CursorType = 0;
            this.CursorMode = 0;
            this.CursorStyleMain = 0;
            this.CursorColorMain = f.Visufplot.ahd.tad;
            this.CursorStyleSecondary = 0;
            this.CursorColorSecondary = f.Visufplot.ahd.tad;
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
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ChartStyle i;
            i = new ChartStyle(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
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
            this.BackgroundGradient = ((XyChartGradientSettings)(bggradient));
        }
    
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient Get_bggradient() {
            return this.BackgroundGradient;
        }
    
        public void Set_wsipimage(string wsipimage) {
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
            this.FocusName = wsfocus;
        }
    }
    
    
    public class BackgroundType {
        
        public const short Default = 0;
        
        public const short Solid = 1;
        
        public const short Gradient = 2;
        
        public const short Image = 3;
        
        public const short Transparent = 4;
        
        public BackgroundType() {
        }
    }
    
    
    public class ImageStyle {
        
        public const short None = 0;
        
        public const short Stretch = 1;
        
        public const short Tile = 2;
        
        public const short Center = 3;
        
        public ImageStyle() {
        }
    }
    
    
    public class LineStyle {
        
        public const short None = 0;
        
        public const short Solid = 1;
        
        public const short Dashed = 2;
        
        public const short Dotted = 3;
        
        public const short DashDot = 4;
        
        public const short DashDotDot = 5;
        
        public const short Double = 6;
        
        public const short Thick = 7;
        
        public const short Hairline = 8;
        
        public LineStyle() {
        }
    }
    
    
    public class CursorType {
        
        public const short Off = 0;
        
        public const short Line = 1;
        
        public const short Cross = 2;
        
        public CursorType() {
        }
    }
    
    
    public class CursorStyle {
        
        public const short Plain = 0;
        
        public const short Bold = 1;
        
        public const short Italic = 2;
        
        public const short Outline = 3;
        
        public CursorStyle() {
        }
    }
    
    
    public class TimeBase {
        
        public const short Millisecond = 0;
        
        public const short Second = 1;
        
        public TimeBase() {
        }
    }
    
    
    public class GridStyle {
        
        public const short None = 0;
        
        public const short Major = 1;
        
        public const short Minor = 2;
        
        public const short Both = 3;
        
        public GridStyle() {
        }
    }
    
    
    public class CursorMode {
        
        public const short Off = 0;
        
        public const short Fixed = 1;
        
        public const short Vertical = 2;
        
        public const short Horizontal = 3;
        
        public const short Tracking = 4;
        
        public const short SnapToPoint = 5;
        
        public const short Combined = 6;
        
        public CursorMode() {
        }
    }
    
    
    public class GradientType {
        
        public const short None = 0;
        
        public const short Linear = 1;
        
        public const short Radial = 2;
        
        public GradientType() {
        }
    }
    
    
    public class FontStyle {
        
        public const short Regular = 0;
        
        public const short Bold = 1;
        
        public const short Italic = 2;
        
        public FontStyle() {
        }
    }
    
    
    public class MessageTable {
        
        public MessageEntry[] Entries;
        
        public MessageTable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            MessageTable l = this;
            int i;
            int[] j = new int[1];
            // The table size must equal MessageIds.MessageCount (28), because GetMessageText scans
            // that many entries.
            j[0] = 28;
            l.Entries = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_70(j, GlobalContext);
            i = 0;
            // Every slot is filled before the texts below are moved in, since __MOVE writes into
            // the existing Text of each entry.
            for (; (i < 28); i = (i + 1)) {
                this.Entries[i] = new MessageEntry(GlobalContext);
            }
            // Entry index and message id are kept equal, so entry n holds MessageIdn.
            // GetMessageText's fallback relies on index 1 being the unknown-message text.
            this.Entries[0].Text.__MOVE(__GlobalContext.EmptyText);
            this.Entries[0].MessageId = f.Visuelemxychart.MessageIdNone;
            this.Entries[1].Text.__MOVE(__GlobalContext.UnknownMessageText);
            this.Entries[1].MessageId = f.Visuelemxychart.MessageId01;
            this.Entries[2].Text.__MOVE(__GlobalContext.RegisterClientDataError1);
            this.Entries[2].MessageId = f.Visuelemxychart.MessageId02;
            this.Entries[3].Text.__MOVE(__GlobalContext.RegisterClientDataError2);
            this.Entries[3].MessageId = f.Visuelemxychart.MessageId03;
            this.Entries[4].Text.__MOVE(__GlobalContext.MeasureCharactersNotDoneError);
            this.Entries[4].MessageId = f.Visuelemxychart.MessageId04;
            this.Entries[5].Text.__MOVE(__GlobalContext.MeasureCharactersNotDoneError2);
            this.Entries[5].MessageId = f.Visuelemxychart.MessageId05;
            this.Entries[6].Text.__MOVE(__GlobalContext.MeasureStringAllocError);
            this.Entries[6].MessageId = f.Visuelemxychart.MessageId06;
            this.Entries[7].Text.__MOVE(__GlobalContext.CurveDataIncompleteError);
            this.Entries[7].MessageId = f.Visuelemxychart.MessageId07;
            this.Entries[8].Text.__MOVE(__GlobalContext.CurveAllocError);
            this.Entries[8].MessageId = f.Visuelemxychart.MessageId08;
            this.Entries[9].Text.__MOVE(__GlobalContext.RefCurveAllocError);
            this.Entries[9].MessageId = f.Visuelemxychart.MessageId09;
            this.Entries[10].Text.__MOVE(__GlobalContext.HeapCurveAllocError);
            this.Entries[10].MessageId = f.Visuelemxychart.MessageId10;
            this.Entries[11].Text.__MOVE(__GlobalContext.ClientDestroyedMessage);
            this.Entries[11].MessageId = f.Visuelemxychart.MessageId11;
            this.Entries[12].Text.__MOVE(__GlobalContext.ClientCreatedMessage);
            this.Entries[12].MessageId = f.Visuelemxychart.MessageId12;
            this.Entries[13].Text.__MOVE(__GlobalContext.ClientSlotsExhaustedError);
            this.Entries[13].MessageId = f.Visuelemxychart.MessageId13;
            this.Entries[14].Text.__MOVE(__GlobalContext.CurveProgrammingAllocError);
            this.Entries[14].MessageId = f.Visuelemxychart.MessageId14;
            this.Entries[15].Text.__MOVE(__GlobalContext.CurvesCsInitAllocError);
            this.Entries[15].MessageId = f.Visuelemxychart.MessageId15;
            this.Entries[16].Text.__MOVE(__GlobalContext.AxesCsInitAllocError);
            this.Entries[16].MessageId = f.Visuelemxychart.MessageId16;
            this.Entries[17].Text.__MOVE(__GlobalContext.ImageNameUnicodeError);
            this.Entries[17].MessageId = f.Visuelemxychart.MessageId17;
            this.Entries[18].Text.__MOVE(__GlobalContext.LabelTextUnicodeError);
            this.Entries[18].MessageId = f.Visuelemxychart.MessageId18;
            this.Entries[19].Text.__MOVE(__GlobalContext.InvalidCallError);
            this.Entries[19].MessageId = f.Visuelemxychart.MessageId19;
            this.Entries[20].Text.__MOVE(__GlobalContext.InvalidCurveCallError);
            this.Entries[20].MessageId = f.Visuelemxychart.MessageId20;
            this.Entries[21].Text.__MOVE(__GlobalContext.InvalidConversionError);
            this.Entries[21].MessageId = f.Visuelemxychart.MessageId21;
            this.Entries[22].Text.__MOVE(__GlobalContext.ZoomActivateError);
            this.Entries[22].MessageId = f.Visuelemxychart.MessageId22;
            this.Entries[23].Text.__MOVE(__GlobalContext.ZoomDeactivateError);
            this.Entries[23].MessageId = f.Visuelemxychart.MessageId23;
            this.Entries[24].Text.__MOVE(__GlobalContext.PanActivateError);
            this.Entries[24].MessageId = f.Visuelemxychart.MessageId24;
            this.Entries[25].Text.__MOVE(__GlobalContext.PanDeactivateError);
            this.Entries[25].MessageId = f.Visuelemxychart.MessageId25;
            this.Entries[26].Text.__MOVE(__GlobalContext.DrawPointLimitError);
            this.Entries[26].MessageId = f.Visuelemxychart.MessageId26;
            this.Entries[27].Text.__MOVE(__GlobalContext.MulticlientAllocError);
            this.Entries[27].MessageId = f.Visuelemxychart.MessageId27;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            MessageTable i;
            i = new MessageTable(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        /// <summary>
        /// Copies element by element into this table's existing array, so both tables are expected
        /// to hold the same number of entries.
        /// </summary>
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            MessageTable f = ((MessageTable)(obj));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.Entries, this.Entries, GlobalContext);
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
            
        /// <summary>
        /// Looks up the display text for messageId. Id MessageIdNone returns an empty string at
        /// once, even when appendId is set. An id not found in Entries falls back to entry
        /// MessageId01. With appendId the id is added, e.g. id 5 gives Entries[5].Text followed by
        /// " (msgId: 5)".
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetMessageText(short messageId, bool appendId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short j = 0;
            short k = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString l;
            l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            if ((messageId == f.Visuelemxychart.MessageIdNone)) {
                return i;
            }
            // MessageId01 is used here as an array index, not as an id. This only works while
            // MessageId01 is 1 and Entries[1] holds the unknown-message text.
            k = f.Visuelemxychart.MessageId01;
            j = 0;
            // Scans indices 0 to MessageCount - 1, which is 0 to 27. MessageCount must not exceed
            // Entries.Length (28), or the scan runs past the array. The first match wins, so
            // duplicate ids resolve to the lower index.
            for (; !(j > (f.Visuelemxychart.MessageCount - 1)); j++) {
                if ((this.Entries[j].MessageId == messageId)) {
                    k = j;
                    break;
                }
            }
            if (appendId) {
                // Built in two steps so the suffix is finished before it is appended to the entry
                // text.
                l.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(" (msgId: ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(messageId)));
                l.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(l, ")"));
                i.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.Entries[k].Text, l));
            }
            else {
                i.__MOVE(this.Entries[k].Text);
            }
            return i;
        }
        
        public virtual void Process(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    
    
    public class MessageEntry {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        
        public short MessageId;
        
        public MessageEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.MessageId = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            MessageEntry i;
            i = new MessageEntry(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            MessageEntry f = ((MessageEntry)(obj));
            // Text is moved into this entry's existing string object rather than sharing the
            // source's.
            this.Text.__MOVE(f.Text);
            this.MessageId = f.MessageId;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    
    /// <summary>
    /// Ids run 0 to 27 with MessageIdNone as 0. MessageCount (28) is one more than the highest id
    /// and must match the size of MessageTable.Entries.
    /// </summary>
    public class MessageIds {
        
        public short MessageIdNone;
        
        public short MessageId01;
        
        public short MessageId02;
        
        public short MessageId03;
        
        public short MessageId04;
        
        public short MessageId05;
        
        public short MessageId06;
        
        public short MessageId07;
        
        public short MessageId08;
        
        public short MessageId09;
        
        public short MessageId10;
        
        public short MessageId11;
        
        public short MessageId12;
        
        public short MessageId13;
        
        public short MessageId14;
        
        public short MessageId15;
        
        public short MessageId16;
        
        public short MessageId17;
        
        public short MessageId18;
        
        public short MessageId19;
        
        public short MessageId20;
        
        public short MessageId21;
        
        public short MessageId22;
        
        public short MessageId23;
        
        public short MessageId24;
        
        public short MessageId25;
        
        public short MessageId26;
        
        public short MessageId27;
        
        public short MessageCount;
        
        public MessageIds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.MessageIdNone = 0;
            this.MessageId01 = 1;
            this.MessageId02 = 2;
            this.MessageId03 = 3;
            this.MessageId04 = 4;
            this.MessageId05 = 5;
            this.MessageId06 = 6;
            this.MessageId07 = 7;
            this.MessageId08 = 8;
            this.MessageId09 = 9;
            this.MessageId10 = 10;
            this.MessageId11 = 11;
            this.MessageId12 = 12;
            this.MessageId13 = 13;
            this.MessageId14 = 14;
            this.MessageId15 = 15;
            this.MessageId16 = 16;
            this.MessageId17 = 17;
            this.MessageId18 = 18;
            this.MessageId19 = 19;
            this.MessageId20 = 20;
            this.MessageId21 = 21;
            this.MessageId22 = 22;
            this.MessageId23 = 23;
            this.MessageId24 = 24;
            this.MessageId25 = 25;
            this.MessageId26 = 26;
            this.MessageId27 = 27;
            this.MessageCount = 28;
        }
        
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
        }
    }
    
    
    public class ColorValue {
        
        public short Alpha;
        
        public short Mode;
        
        public long Argb;
        
        public ColorValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Alpha = 1;
            this.Mode = 0;
            // Default Argb used when no colour has been set. The field is long so the full
            // unsigned 32-bit value fits.
            this.Argb = 4278190080;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ColorValue i;
            i = new ColorValue(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ColorValue f = ((ColorValue)(obj));
            this.Alpha = f.Alpha;
            this.Mode = f.Mode;
            this.Argb = f.Argb;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    
    public class ColorSetting {
        
        public short Mode;
        
        public short Alpha;
        
        public long Argb;
        
        public ColorSetting(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Mode = 0;
            this.Alpha = 1;
            // Same default as ColorValue, with Mode and Alpha in the opposite field order.
            this.Argb = 4278190080;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ColorSetting i;
            i = new ColorSetting(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ColorSetting f = ((ColorSetting)(obj));
            this.Mode = f.Mode;
            this.Alpha = f.Alpha;
            this.Argb = f.Argb;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    
    public class AxisKind {
        
        public const short Undefined = 0;
        
        public const short Linear = 1;
        
        public const short Logarithmic = 2;
        
        public const short Time = 3;
        
        public const short Other = 4;
        
        public AxisKind() {
        }
    }


    public class ElementReference {
        
        public short Index;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData;
        
        public ElementReference(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Index = 0;
            this.ClientData = null;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ElementReference i;
            i = new ElementReference(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ElementReference f = ((ElementReference)(obj));
            this.Index = f.Index;
            // ClientData is copied by reference, so the copy and the source share one ClientData
            // object.
            this.ClientData = f.ClientData;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    
    public class AlignKind {
        
        public const short Left = 0;
        
        public const short Center = 1;
        
        public const short Right = 2;
        
        public AlignKind() {
        }
    }
    
    
    public class TextPair {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 TitleText;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 SubtitleText;
        
        public TextPair(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.TitleText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
            this.SubtitleText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            TextPair i;
            i = new TextPair(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            TextPair f = ((TextPair)(obj));
            // Both texts are deep-copied so edits to the copy never reach the source pair.
            this.TitleText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)(f.TitleText.__getDeepCopy(GlobalContext)));
            this.SubtitleText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)(f.SubtitleText.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    
    public class ChartFont : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartFont {
        
        public string Name;
        
        public short Height;
        
        public long Flags;
        
        public long Color;
        
        public ChartFont(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // The defaults mean an empty name, zero height, no flags and colour 0 until the
            // setters are called.
            this.Name = "";
            this.Height = 0;
            this.Flags = 0L;
            this.Color = 0L;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ChartFont i;
            i = new ChartFont(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ChartFont f = ((ChartFont)(obj));
            this.Name = f.Name;
            this.Height = f.Height;
            this.Flags = f.Flags;
            this.Color = f.Color;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
            
        public void Set_name(string name) {
            this.Name = name;
        }
    
        public void Set_height(short height) {
            this.Height = height;
        }
    
        public void Set_flags(long flags) {
            this.Flags = flags;
        }
    
        public void Set_color(long color) {
            this.Color = color;
        }
    }
    
    
    public class SeriesBuffer : IXYChartSeries {
        
        public long Offset;
        
        public SamplePoint[] Points;
        
        public short MaxIndex;
        
        public SeriesBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Offset = 0L;
            SeriesBuffer l = this;
            int i;
            int[] j = new int[1];
            // 51 slots give valid indices 0 to 50. MaxIndex is set to the last valid index, not
            // the count.
            j[0] = 51;
            l.Points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_71(j, GlobalContext);
            i = 0;
            for (; (i < 51); i = (i + 1)) {
                this.Points[i] = new SamplePoint(GlobalContext);
            }
            // Must stay at the array length minus one, i.e. 51 - 1 = 50.
            this.MaxIndex = 50;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            SeriesBuffer i;
            i = new SeriesBuffer(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            SeriesBuffer f = ((SeriesBuffer)(obj));
            this.Offset = f.Offset;
            // Copies into this buffer's existing Points array, so both buffers are expected to
            // hold 51 points.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.Points, this.Points, GlobalContext);
            this.MaxIndex = f.MaxIndex;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
        
        public virtual void Process(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual System.Object GetSampleValue(long value, short flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Object f = null;
            return f;
        }
        
        public virtual void SetPoints(SamplePoint[] points, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void SetText(char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual int GetPointCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int f = 0;
            f = 0;
            return f;
        }
    }
}
