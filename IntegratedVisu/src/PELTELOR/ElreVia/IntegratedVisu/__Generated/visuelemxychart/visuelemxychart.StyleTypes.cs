/*
 * Defines the chart's style codes as classes of short constants, together with small data
 * structures that share one life cycle. The constructor of each structure calls Initialize, which
 * runs __init to set the defaults and always returns false. __getDeepCopy builds a new defaulted
 * instance, and __MOVE then copies the source into it. MessageIds is the exception: its
 * constructor numbers the ids directly and its __Init does nothing. ChartFont also has setters
 * that overwrite one field each.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    
    /// <summary>
    /// Classes like this one only carry short constants. The empty public constructor makes an
    /// instance with no state, because const members are reached through the class name.
    /// BackgroundType runs from Default 0 to Transparent 4.
    /// </summary>
    public class BackgroundType {
        
        public const short Default = 0;
        
        public const short Solid = 1;
        
        public const short Gradient = 2;
        
        public const short Image = 3;
        
        public const short Transparent = 4;
        
        public BackgroundType() {
        }
    }
    
    
    /// <summary>
    /// Codes 0 to 3, with None as 0, the value a short field holds before any assignment.
    /// </summary>
    public class ImageStyle {
        
        public const short None = 0;
        
        public const short Stretch = 1;
        
        public const short Tile = 2;
        
        public const short Center = 3;
        
        public ImageStyle() {
        }
    }
    
    
    /// <summary>
    /// Nine codes from None 0 to Hairline 8; nothing in this class rejects a short outside that
    /// range.
    /// </summary>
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
    
    
    /// <summary>
    /// Off is 0, so a zeroed cursor type field reads as Off.
    /// </summary>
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
    
    
    /// <summary>
    /// Only two codes: Millisecond 0 and Second 1.
    /// </summary>
    public class TimeBase {
        
        public const short Millisecond = 0;
        
        public const short Second = 1;
        
        public TimeBase() {
        }
    }
    
    
    /// <summary>
    /// Both is 3, the sum of Major 1 and Minor 2.
    /// </summary>
    public class GridStyle {
        
        public const short None = 0;
        
        public const short Major = 1;
        
        public const short Minor = 2;
        
        public const short Both = 3;
        
        public GridStyle() {
        }
    }
    
    
    /// <summary>
    /// Seven codes, from Off 0 to Combined 6.
    /// </summary>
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
    
    
    /// <summary>
    /// Three codes, from None 0 to Radial 2.
    /// </summary>
    public class GradientType {
        
        public const short None = 0;
        
        public const short Linear = 1;
        
        public const short Radial = 2;
        
        public GradientType() {
        }
    }
    
    
    /// <summary>
    /// Codes 0 to 2, with Regular as 0.
    /// </summary>
    public class FontStyle {
        
        public const short Regular = 0;
        
        public const short Bold = 1;
        
        public const short Italic = 2;
        
        public FontStyle() {
        }
    }
    
    
    /// <summary>
    /// Pairs an IEC string with a short id; the id defaults to 0, the same number as
    /// MessageIds.MessageIdNone.
    /// </summary>
    public class MessageEntry {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        
        public short MessageId;
        
        public MessageEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // Initialize ignores both flags, so construction always ends with a new,
            // empty-constructed Text object and id 0.
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // Text is created with the parameterless __IecString constructor, and only __init ever
            // assigns a new Text object.
            this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.MessageId = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            MessageEntry i;
            // The constructor has already created Text, which __MOVE needs as the target of its
            // string move.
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
        
        /// <summary>
        /// retain and inCopy are never read, and the result is always false.
        /// </summary>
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
        
        /// <summary>
        /// The ids are instance fields, not constants, so they hold their numbers only after the
        /// constructor runs; for example, new MessageIds(ctx).MessageId05 is 5.
        /// </summary>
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
        
        /// <summary>
        /// The constructor sets every value directly and never calls __Init, and each MessageIdNN
        /// field equals NN, so MessageId27 is 27.
        /// </summary>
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
        
        /// <summary>
        /// __Init changes nothing, so it cannot restore the ids once they have been overwritten.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
        }
    }
    
    
    /// <summary>
    /// Holds three value fields, so __MOVE gives an independent copy; __init sets Alpha to 1, Mode
    /// to 0 and Argb to a fixed value.
    /// </summary>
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
        
        /// <summary>
        /// The new instance starts with the defaults, which __MOVE overwrites in full, so the
        /// result matches the source field for field.
        /// </summary>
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
        
        /// <summary>
        /// The flags are ignored; Initialize reruns __init and always returns false.
        /// </summary>
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    
    /// <summary>
    /// Has the same fields and defaults as ColorValue but is a separate type, so passing a
    /// ColorValue to this __MOVE fails at the cast with InvalidCastException.
    /// </summary>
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
        
        /// <summary>
        /// Works in the same order as ColorValue: the constructor applies the defaults first, then
        /// __MOVE overwrites all three fields.
        /// </summary>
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
    
    
    /// <summary>
    /// Codes 0 to 4, with Undefined as 0, so a zeroed field reads as Undefined.
    /// </summary>
    public class AxisKind {
        
        public const short Undefined = 0;
        
        public const short Linear = 1;
        
        public const short Logarithmic = 2;
        
        public const short Time = 3;
        
        public const short Other = 4;
        
        public AxisKind() {
        }
    }
    
    
    /// <summary>
    /// Left is 0, so a zeroed alignment field reads as Left.
    /// </summary>
    public class AlignKind {
        
        public const short Left = 0;
        
        public const short Center = 1;
        
        public const short Right = 2;
        
        public AlignKind() {
        }
    }
    
    
    /// <summary>
    /// Holds two ElementState4 objects; __init allocates both, so __MOVE can deep-copy them from
    /// any initialised source.
    /// </summary>
    public class TextPair {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 TitleText;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 SubtitleText;
        
        public TextPair(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Every __init allocates two new ElementState4 objects, so Initialize drops any texts the
        /// pair held before.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.TitleText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
            this.SubtitleText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
        }
        
        /// <summary>
        /// The new pair's constructor allocates two texts, which __MOVE immediately replaces with
        /// deep copies of the source's texts.
        /// </summary>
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
    
    
    /// <summary>
    /// Holds the font settings behind IXYChartFont; Flags and Color are long, and the setters below
    /// change one field each.
    /// </summary>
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
        
        /// <summary>
        /// The copy shares Name with the source and holds its own copies of the three value fields.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ChartFont i;
            i = new ChartFont(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ChartFont f = ((ChartFont)(obj));
            // Name is a string and is shared with the source, which is enough because strings
            // cannot change; the other three fields are value types.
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
            
        /// <summary>
        /// The setters store values unchecked, so Set_name(null) leaves Name null, unlike the empty
        /// string that __init sets.
        /// </summary>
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
}
