/*
 * Draws a configurable visual element from a hashtable of values keyed by long ids, and reports
 * when it needs redrawing. CreateAnimationInstances must run before SetValuesGeneric for the ids
 * that write through cvs, cvt, bxg or bxl, because __init leaves those null. PaintContent works
 * out an inner radius from cdd and the element box and draws the shape through chz on the shared
 * MnVisuElements instance. When cvt reaches 360 or more it instead draws two centred squares with
 * DrawRegionEdges, and it then draws the caption in bwj, substituted through bxg when that exists.
 * GetUpdateCounter folds the checksums of the sub-objects that exist, plus the error code, into
 * one number. GetUpdateRects compares that number with the stored one to decide whether to
 * invalidate the element's rectangle.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {



/// <summary>
/// Maschinen-Instrument mit Zusatzdraufblendungen
/// </summary>
public partial class RingElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
{
        // The fields: each is typed by what __init, __MOVE,
        // the generic setters and CreateAnimationInstances assign to it.
        public long bxp;
        /// <summary>
        /// Starts as "???" in the constructor. Neither __init nor __MOVE touches bxq or bxp, so
        /// both survive Activate, and a copy keeps the constructor values.
        /// </summary>
        public string bxq;
        /// <summary>
        /// Working caption and hint. PaintContent and RefreshContent refill it from bxd,
        /// PaintContent may replace the whole object with the text substituted by bxg, and GetText
        /// and GetTooltip read from it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bwj;
        /// <summary>
        /// When its IsEnabled is true, PaintContent returns at once and draws nothing, not even the
        /// caption.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 bxm;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle bwk;
        /// <summary>
        /// Created only by CreateAnimationInstances. The running-mode shape is drawn only when both
        /// cvs and cvt exist, and GetUpdateCounter includes each one's checksum when it is present.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState cvs;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState cvt;
        /// <summary>
        /// Inner radius given as a percentage of half the smaller box side: 0 gives radius 0 and
        /// 100 gives the full half side, as traced in PaintContent.
        /// </summary>
        public short cdd;
        /// <summary>
        /// Copied into stGradientInfo.Version on every paint; __init sets it to 1.
        /// </summary>
        public short cvu;
        /// <summary>
        /// cvv and cvx feed stGradientInfo ValueB and ValueA, cut to 32 bits when they are copied.
        /// </summary>
        public short cvv;
        /// <summary>
        /// cvw and cvy become the primary and secondary colours of stFadingColor, each cut to 32
        /// bits on every paint.
        /// </summary>
        public long cvw;
        public short cvx;
        public long cvy;
        /// <summary>
        /// Passed unchanged to chz together with cep; __init sets it to true.
        /// </summary>
        public bool ceo;
        /// <summary>
        /// SetValuesGeneric can set each member on its own, and __MOVE deep-copies it so that two
        /// elements never share one gradient.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep;
        /// <summary>
        /// Source caption and hint. SetValuesGeneric writes into it, and both paint and refresh
        /// copy its arrays into bwj.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bxd;
        /// <summary>
        /// __init sets it to null and CreateAnimationInstances creates it. PaintContent,
        /// GetUpdateCounter, GetTooltip and the TypeCode setter use it through a DateTimeVariable
        /// cast.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement bxg;
        /// <summary>
        /// Font handed to DrawCharText; SetValuesGeneric sets its members one by one.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings cuj;
        /// <summary>
        /// Null after __init until CreateAnimationInstances creates it; when present, its checksum
        /// joins the update counter.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl;
        /// <summary>
        /// bxb and bxc are filled from strings by SetValuesGeneric, and __MOVE shares them between
        /// instances rather than copying them.
        /// </summary>
        public char[] bxb;
        public char[] bxc;
    

    /// <summary>
    /// Runs the base constructor and sets the error fields, then calls Activate, which runs __init.
    /// A new instance therefore has every default and no animation instances.
    /// </summary>
    public RingElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
    {
        bxp = 0;
        bxq = "???";
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        Activate(false, false, GlobalContext);
    }

    /// <summary>
    /// cep's Color1 and Color2 start from the E defaults, cut to 32 bits. The animation sources start
    /// null and are created only in CreateAnimationInstances.
    /// </summary>
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // Base initialisation runs first, then every field of this class is reset except bxp and
        // bxq.
        base.__init(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        bwj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
        bxm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
        bwk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        // cvs, cvt, bxg and bxl are cleared here. Any call that reaches __init, Activate included,
        // drops the instances built by CreateAnimationInstances, and they must be created again
        // before SetValuesGeneric writes through them.
        cvs = null;
        cvt = null;
        cdd = 0;
        cvu = 1;
        cvv = 0;
        // Colour defaults come from the shared Constants2 on the global context, so every instance
        // starts with the same colours.
        cvw = ____global__context.Visuelembase.Constants2.ColorArgbSilver;
        cvx = 0;
        cvy = ____global__context.Visuelembase.Constants2.ColorArgbBlue;
        ceo = true;
        cep =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData(GlobalContext);
        cep.Color1 = ____global__context.Visuelembase.Constants2.ColorArgbBlue & (4294967295);
        cep.Color2 = ____global__context.Visuelembase.Constants2.ColorWhite & (4294967295);
        bxd =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
        bxg = null;
        cuj =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
        bxl = null;
    }

    /// <summary>
    /// Builds a fresh instance, whose constructor runs __init, and then overwrites its state from
    /// this one through __MOVE.
    /// </summary>
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.RingElement new__instance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.RingElement(GlobalContext);
        new__instance.__MOVE(this, GlobalContext);
        return new__instance;
    }

    /// <summary>
    /// The cast throws InvalidCastException when obj is not a RingElement. Position, Bounds, bwj,
    /// bxm, bwk, cep, bxd and cuj are deep-copied. cvs, cvt, bxg, bxl, bxb and bxc are assigned
    /// directly, so the source and the target share those objects and arrays.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.RingElement other__instance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.RingElement)obj;
        this.Data = other__instance.Data;
        this.StaticStateSet = other__instance.StaticStateSet;
        this.IsEnabled = other__instance.IsEnabled;
        this.LineWidth = other__instance.LineWidth;
        this.Visualisation = other__instance.Visualisation;
        this.LastIndex = other__instance.LastIndex;
        this.Owner = other__instance.Owner;
        // Position and Bounds are deep-copied, so moving or resizing the copy leaves the source
        // where it was.
        this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)other__instance.Position.__getDeepCopy(GlobalContext);
        this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)other__instance.Bounds.__getDeepCopy(GlobalContext);
        this.bwj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)other__instance.bwj.__getDeepCopy(GlobalContext);
        this.bxm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)other__instance.bxm.__getDeepCopy(GlobalContext);
        this.bwk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)other__instance.bwk.__getDeepCopy(GlobalContext);
        // These references are shared, so an animation value written through SetValuesGeneric on
        // either instance is seen by both.
        this.cvs = other__instance.cvs;
        this.cvt = other__instance.cvt;
        this.cdd = other__instance.cdd;
        this.cvu = other__instance.cvu;
        this.cvv = other__instance.cvv;
        this.cvw = other__instance.cvw;
        this.cvx = other__instance.cvx;
        this.cvy = other__instance.cvy;
        this.ceo = other__instance.ceo;
        this.cep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)other__instance.cep.__getDeepCopy(GlobalContext);
        this.bxb = other__instance.bxb;
        this.bxc = other__instance.bxc;
        this.bxd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)other__instance.bxd.__getDeepCopy(GlobalContext);
        this.bxg = other__instance.bxg;
        this.cuj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)other__instance.cuj.__getDeepCopy(GlobalContext);
        this.bxl = other__instance.bxl;
    }

    /// <summary>
    /// Applies each recognised id found in values to its target, in the fixed order below; ids that
    /// are absent leave their target untouched. Every assignment sits in one try, so the first
    /// failing conversion or cast, or a write through a null cvs, cvt, bxg or bxl, skips all later
    /// ids and is only logged.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
        object id = null;
        object val = null;
        try
        {
            // Keys are boxed longs. Hashtable matches keys with Equals, so a key stored as the int
            // 1858836464 does not match this long and is silently ignored.
            id = 1858836464L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // Writes through cvs, so CreateAnimationInstances must already have created it.
                // Otherwise the NullReferenceException ends this call at this id.
                this.cvs.CurrentValue = System.Convert.ToInt16(val);
            }
            id = 633827310L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cvt.CurrentValue = System.Convert.ToInt16(val);
            }
            id = 1623234005L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // Convert.ToInt16 accepts any IConvertible value but throws OverflowException
                // outside -32768..32767; for example 40000 fails and stops the remaining ids.
                this.cdd = System.Convert.ToInt16(val);
            }
            id = 1271694089L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cvu = System.Convert.ToInt16(val);
            }
            id = 4268878987L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cvv = System.Convert.ToInt16(val);
            }
            id = 3128322907L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cvw = System.Convert.ToInt64(val);
            }
            id = 1279982673L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cvx = System.Convert.ToInt16(val);
            }
            id = 3429235417L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cvy = System.Convert.ToInt64(val);
            }
            id = 1375557818L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // This is a direct unboxing cast, so the value must be a boxed bool; an integer 1
                // throws InvalidCastException.
                this.ceo = (bool)val;
            }
            id = 1353889518L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // Colour ids go through Convert.ToInt64 without the 32-bit mask that __init
                // applies, so the stored value is exactly what was passed.
                this.cep.Color1 = System.Convert.ToInt64(val);
            }
            id = 3384534868L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.Color2 = System.Convert.ToInt64(val);
            }
            id = 3594283532L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.ahw = System.Convert.ToInt16(val);
            }
            id = 1050875856L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.CenterX = System.Convert.ToInt16(val);
            }
            id = 1235494726L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.CenterY = System.Convert.ToInt16(val);
            }
            id = 3583066966L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.GradientType = System.Convert.ToInt16(val);
            }
            id = 1486727708L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.UseTwoColors = System.Convert.ToInt16(val);
            }
            id = 4079216929L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.Brightness = System.Convert.ToInt16(val);
            }
            id = 3940554153L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cep.BrightColor = System.Convert.ToInt64(val);
            }
            id = 823443203L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // The value must be a string. It is turned into a char array by
                // __IecString.__toCharArray; a value of any other type throws at the cast.
                this.bxb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
            }
            id = 3438453433L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
            }
            id = 390574330L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxd.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
            }
            id = 571893170L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxd.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
            }
            id = 2477733581L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // Setting the text or tooltip source also binds bxg to this element and clears
                // IsRegistered. The two conversion ids only set their format string.
                this.bxg.VarText = (string)val;
                this.bxg.OwningElement = this;
                this.bxg.IsRegistered = false;
            }
            id = 2477733598L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxg.TextConversion = (string)val;
            }
            id = 4168582468L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxg.VarTooltip = (string)val;
                this.bxg.OwningElement = this;
                this.bxg.IsRegistered = false;
            }
            id = 4168582485L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxg.TooltipConversion = (string)val;
            }
            // Casts bxg to DateTimeVariable before setting TypeCode, so bxg must be of that type
            // as well as non-null.
            id = 2589246937L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).TypeCode = System.Convert.ToInt32(val);
            }
            id = 4127561890L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // FaceName gets a new __IecString that wraps the given string.
                this.cuj.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)val);
            }
            id = 1984918409L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cuj.Height = System.Convert.ToInt16(val);
            }
            id = 3658875053L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cuj.Style = System.Convert.ToInt64(val);
            }
            id = 2209459318L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cuj.Weight = System.Convert.ToInt64(val);
            }
            id = 3074755070L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.cuj.Color = System.Convert.ToInt64(val);
            }
            id = 2880254039L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // All three bxl ids write through bxl, so bxl must have been created first.
                this.bxl.Source.IsEnabled = (bool)val;
            }
            id = 2496894244L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxl.Source.IsFocused = (bool)val;
            }
            id = 1992176533L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.bxl.ChangeMask = System.Convert.ToInt32(val);
            }
            id = 1649127785L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                // These ids set the box directly. Extra1 and Extra2 serve as width and height in
                // byk, PaintContent and GetUpdateRects.
                this.Position.X = System.Convert.ToInt16(val);
            }
            id = 357335551L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.Position.Y = System.Convert.ToInt16(val);
            }
            id = 2422045748L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.Position.Extra1 = System.Convert.ToInt16(val);
            }
            id = 2134141914L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.Position.Extra2 = System.Convert.ToInt16(val);
            }
            id = 3719097617L;
            if (values.ContainsKey(id))
            {
                val = values[id];
                this.Position.Extra3 = System.Convert.ToInt16(val);
            }
        }
        catch (System.Exception ex)
        {
            // Logs the failing id and value, then the stack trace, to the console; the exception
            // is not rethrown.
            System.Console.WriteLine(string.Concat(new object[]{
                                                   "Invalid assignment: id = ", 
                                                   id, 
                                                   ", value = ", 
                                                   val
            }));
            System.Console.WriteLine(ex.StackTrace);
        }
    }

    /// <summary>
    /// Creates each lazily built sub-object the first time one of its ids appears in values, and
    /// never reads the values themselves. An instance that already exists is kept, so repeat calls
    /// neither replace objects nor reset their values. Several ids lead to the same bxg or bxl, and
    /// some of them, such as 3079812980, have no branch in SetValuesGeneric and only make sure bxg
    /// exists.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        object id = null;
        try
        {
            id = 1858836464L;
            if (values.ContainsKey(id))
            {
                if (null == this.cvs)
                {
                    cvs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                }
            }
            id = 633827310L;
            if (values.ContainsKey(id))
            {
                if (null == this.cvt)
                {
                    cvt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                }
            }
            id = 2477733581L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            id = 3079812980L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            id = 4168582468L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            id = 356777407L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            id = 2029024410L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            id = 1154294896L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            id = 2589246937L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxg)
                {
                    bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
            }
            // Any of the three bxl ids creates the same DualElement.
            id = 2880254039L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxl)
                {
                    bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            id = 2496894244L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxl)
                {
                    bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            id = 1992176533L;
            if (values.ContainsKey(id))
            {
                if (null == this.bxl)
                {
                    bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex.StackTrace);
        }
    }

    /// <summary>
    /// The try is empty, so this call has no effect on the element.
    /// </summary>
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        object id = null;
        try
        {
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex.StackTrace);
        }
    }
    
    /// <param name="dwError">ErrorCode</param>
    public void SetErrorState(long dwError)
    {
        // bxp is folded into GetUpdateCounter, so changing it makes GetUpdateRects invalidate the
        // element. Any nonzero value also makes GetTooltip return the error text instead of the
        // normal tooltip.
        this.bxp = dwError;
    }
    
    /// <param name="stError">Errortext for element</param>
    public void SetErrorText(string stError)
    {
        // Replaces the "???" set by the constructor. __init leaves bxq alone, so the text survives
        // Activate.
        this.bxq = stError;
    }
    
    /// <summary>
    /// Both flags are ignored. The call re-runs __init, resetting the fields and dropping the
    /// animation instances, and always returns false.
    /// </summary>
    public override bool Activate(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);
        bool ArmContains = false;
        return ArmContains;
    }
    
    /// <summary>
    /// Starts from 0 and folds in the checksum of each sub-object that is present, cutting the
    /// running value to 32 bits after each step, then adds bxp last. GetUpdateRects compares the
    /// result with the value stored for this element.
    /// </summary>
    public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        long AnimCs;
        long ret = 0;
        ret = 0;
        // A sub-object equal to NullObject is skipped and contributes nothing to the sum.
        if (this.cvs!=____global__context.Visuelembase.Constants2.NullObject)
        {
             ret = ____global__context.Visuelembase.VisuFctAddChecksum(ret, cvs.GetChecksum(GlobalContext), GlobalContext) & (4294967295);
        }
        if (this.cvt!=____global__context.Visuelembase.Constants2.NullObject)
        {
             ret = ____global__context.Visuelembase.VisuFctAddChecksum(ret, cvt.GetChecksum(GlobalContext), GlobalContext) & (4294967295);
        }
        if (this.bxl!=____global__context.Visuelembase.Constants2.NullObject)
        {
             ret = ____global__context.Visuelembase.VisuFctAddChecksum(ret, bxl.GetChecksum(GlobalContext), GlobalContext) & (4294967295);
        }
        if (this.bxg!=____global__context.Visuelembase.Constants2.NullObject)
        {
             // bxg's checksum is taken through the DateTimeVariable cast.
             ret = ____global__context.Visuelembase.VisuFctAddChecksum(ret, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).GetChecksum(GlobalContext), GlobalContext) & (4294967295);
        }
        ret = ____global__context.Visuelembase.VisuFctAddChecksum(ret, this.bxp, GlobalContext);
        return ret;
    }

    /// <summary>
    /// Paints in a fixed order: check bxm, build the colour and gradient info, fill stFillColorInfo
    /// from Position, draw the shape, refill the rectangle, then draw the caption.
    /// </summary>
    public override bool PaintContent(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        bool AnimBlink;
        bool bStateForeColor;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme stFadingColor =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook stGradientInfo =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots stFillColorInfo =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint stRect =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        short wRad;
        char[] TempString;
        long dwTempID;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint stTempRect =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        if ( bxm.IsEnabled == true )
        {
            AnimBlink = false;
            return AnimBlink;
        }
        // The colour and gradient values are masked to their low 32 bits before they are passed
        // on.
        stGradientInfo.ValueA = (cvx & (4294967295));
        stGradientInfo.ValueB = (cvv & (4294967295));
        stGradientInfo.Version = cvu;
        stFadingColor.SecondaryColor = (cvy & (4294967295));
        stFadingColor.PrimaryColor = (cvw & (4294967295));
        // stFillColorInfo now holds the element box as inclusive corners. The 360 branch
        // overwrites it, which is why it is filled again after the shape is drawn.
        this.byk(Position, stFillColorInfo, GlobalContext);
        // wRad is cdd percent of half the smaller side, with integer division at each step. With
        // Extra1 200, Extra2 100 and cdd 50: min(50, 100) = 50, and 50 * 50 / 100 = 25. With cdd
        // 33 the result is 1650 / 100 = 16.
        wRad = (short)(cdd * System.Math.Min((short)(Position.Extra2 / 2), (short)(Position.Extra1 / 2)) / 100);
        // In running mode the shape needs both cvs and cvt and a nonzero cvt value; when either is
        // missing or cvt is 0, only the caption is drawn. Outside running mode, chz gets the fixed
        // values 45 and 180 in place of cvs and cvt, so the shape is drawn even without animation
        // instances.
        if (____global__context.Visuelembase.Commands.IsRunning == true)
        {
            if((this.cvs!=____global__context.Visuelembase.Constants2.NullObject) & (this.cvt!=____global__context.Visuelembase.Constants2.NullObject))
            {
                if (cvt.CurrentValue != 0)
                {
                    // Values below 360, negative ones included, go to a single chz call with the
                    // live cvs and cvt values.
                    if (cvt.CurrentValue < 360)
                    {
                        ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)____global__context.GetGlobalInstances("MnVisuElements")).Mnvisuelem.chz(Position, (System.Int16)wRad, (System.Int16)(System.Math.Min((System.Int16)(Position.Extra2 / 2), (System.Int16)(Position.Extra1 / 2))), (System.Int16)cvs.CurrentValue, (System.Int16)cvt.CurrentValue, stFadingColor, stGradientInfo, ceo, cep, stRect, Data, GlobalContext);
                    }
                    else
                    {
                        //nur Ausschnitt-Bogen
                        stGradientInfo.ValueB = 5;
                        ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)____global__context.GetGlobalInstances("MnVisuElements")).Mnvisuelem.chz(Position, (System.Int16)wRad, (System.Int16)(System.Math.Min((System.Int16)(Position.Extra2 / 2), (System.Int16)(Position.Extra1 / 2))), (System.Int16)cvs.CurrentValue, (System.Int16)cvt.CurrentValue, stFadingColor, stGradientInfo, ceo, cep, stRect, Data, GlobalContext);
                        // For 360 and above, chz has just been called with ValueB forced to 5.
                        // ValueB is now restored from cvv and ValueA set to 1 for the two
                        // DrawRegionEdges calls that follow.
                        stGradientInfo.ValueB = (cvv & (4294967295));
                        stGradientInfo.ValueA = 1;
                        stTempRect.Extra3 = 0;
                        // Outer square: its side is twice half the smaller side, centred in the
                        // box. With X 10, Y 20, Extra1 200 and Extra2 100, half side is 50, side
                        // is 100, X = 10 + 100 - 50 = 60 and Y = 20 + 50 - 50 = 20.
                        stTempRect.Extra2 = (System.Int16)((System.Int16)(System.Math.Min((System.Int16)(Position.Extra2 / 2), (System.Int16)(Position.Extra1 / 2))) * 2);
                        stTempRect.Extra1 = stTempRect.Extra2;
                        stTempRect.X = (System.Int16)(Position.X + Position.Extra1 / 2 - (System.Int16)(System.Math.Min((System.Int16)(Position.Extra2 / 2), (System.Int16)(Position.Extra1 / 2))));
                        stTempRect.Y = (System.Int16)(Position.Y + Position.Extra2 / 2 - (System.Int16)(System.Math.Min((System.Int16)(Position.Extra2 / 2), (System.Int16)(Position.Extra1 / 2))));
                        this.byk(stTempRect, stFillColorInfo, GlobalContext);
                        this.Data.GlobalData.ChartMath.DrawRegionEdges(stFillColorInfo, (System.Int16)(2), stGradientInfo, stFadingColor, (System.Boolean)(true), this.Data, this.Data.PaintBuffer, GlobalContext);
                        stTempRect.Extra3 = 0;
                        // Inner square: its side is 2 * wRad, centred the same way. With wRad 25
                        // in the example above it is 50 wide, at X 85 and Y 45.
                        stTempRect.Extra2 = (System.Int16)(wRad * 2);
                        stTempRect.Extra1 = stTempRect.Extra2;
                        stTempRect.X = (System.Int16)(Position.X + Position.Extra1 / 2 - wRad);
                        stTempRect.Y = (System.Int16)(Position.Y + Position.Extra2 / 2 - wRad);
                        this.byk(stTempRect, stFillColorInfo, GlobalContext);
                        this.Data.GlobalData.ChartMath.DrawRegionEdges(stFillColorInfo, (System.Int16)(2), stGradientInfo, stFadingColor, (System.Boolean)(true), this.Data, this.Data.PaintBuffer, GlobalContext);
                    }
                }
            }
        }
        else
        {
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)____global__context.GetGlobalInstances("MnVisuElements")).Mnvisuelem.chz(Position, (System.Int16)wRad, (System.Int16)(System.Math.Min((System.Int16)(Position.Extra2 / 2), (System.Int16)(Position.Extra1 / 2))), (System.Int16)45, (System.Int16)180, stFadingColor, stGradientInfo, ceo, cep, stRect, Data, GlobalContext);
        }
            
        // Refills stFillColorInfo from Position because the 360 branch may have left the inner
        // square in it, and the caption must be placed in the full box.
        this.byk(Position, stFillColorInfo, GlobalContext);
        // The same copy as RefreshContent, so the caption follows bxd even if RefreshContent has
        // not run.
        bwj.Caption = bxd.Caption;
        bwj.Hint = bxd.Hint;
        //Text
        if (____global__context.Visuelembase.GetStringLength(bwj.Caption, GlobalContext) > 0)
        {
            //Text mit Parametersubstitution
            if (this.bxg!=____global__context.Visuelembase.Constants2.NullObject)
            {
                // Substitution runs only when bxg exists. Its inputs are bwj, the shared
                // Commands.SourceBuffer as Characters and DefaultTimeout cut to 32 bits as Length.
                // After Commit, bwj is replaced with a deep copy of bxg.Buffer, so the painted
                // text no longer shares that object.
                TempString = ____global__context.Visuelembase.Commands.SourceBuffer;
                dwTempID = ____global__context.Visuelembase.Constants2.DefaultTimeout & (4294967295);
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Buffer = bwj;
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Characters = TempString;
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Length = dwTempID;
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Commit(GlobalContext);
                TempString = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Characters;
                dwTempID = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Length;
                bwj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Buffer.__getDeepCopy(GlobalContext);
                TempString = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Characters;
                dwTempID = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg).Length;
            }
            // Draws bwj.Caption in the cuj font inside stFillColorInfo, passing Commands.IsPaused
            // and the flags 1 | 4 converted to DWORD.
            this.Data.GlobalData.ChartMath.DrawCharText(stFillColorInfo, cuj, bwj.Caption, ____global__context.Visuelembase.Commands.IsPaused, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((System.Int16)(1)) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((System.Int16)(4)), (System.Boolean)(true), this.Data, this.Data.PaintBuffer, GlobalContext);
        }
        // Both exits of PaintContent return false.
        AnimBlink = false;
        return AnimBlink;
    }
    
    /// <summary>
    /// Ignores the event and always returns false.
    /// </summary>
    public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool HandleInput;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint stTempRect =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint stWindowRect =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        HandleInput = false;
        return HandleInput;
    }

    /// <summary>
    /// Does nothing unless IsUpdateRequired says slot acb is due. It then recomputes the update
    /// counter, and if that differs from the Flags stored in Data.Info.Items[acb], it invalidates
    /// the element's box and stores the new counter. It always returns false; its only effect is
    /// the invalidation.
    /// </summary>
    public override bool GetUpdateRects(System.Int16 acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        bool GetUpdateRects = false;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 abUpdateRects;
        long nb;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sTempString =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle stUpdateRect =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TempOREqualVar16;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TempOREqualVar17;
        bool TempOREqualVar18;
        
        if (!____global__context.Visuelembase.IsUpdateRequired((System.Int32)(acb), ____global__context.Visuelembase.Commands.Counter, GlobalContext))
        {
            GetUpdateRects = false;
            return GetUpdateRects;
        }
        // The counter is masked to 32 bits so it compares equal with the masked value stored
        // below.
        nb = this.GetUpdateCounter(GlobalContext) & (4294967295);
        abUpdateRects = this.Data.Info.Items[(System.Int32)(acb)];
        if (nb != abUpdateRects.Flags)
        {
            // The update rectangle spans X..X+Extra1 and Y..Y+Extra2, one pixel wider and taller
            // than byk's inclusive corners. A box at (10, 20) of size 200 by 100 gives (10,
            // 20)-(210, 120) here but (10, 20)-(209, 119) from byk.
            stUpdateRect.TopLeft.Y = Position.Y;
            stUpdateRect.TopLeft.X = Position.X;
            stUpdateRect.BottomRight.Y = (System.Int16)(Position.Y + Position.Extra2);
            stUpdateRect.BottomRight.X = (System.Int16)(Position.X + Position.Extra1);
            // The CloneBounds result replaces stUpdateRect before the rectangle is invalidated and
            // stored.
            stUpdateRect = this.Data.GlobalData.ChartMath.CloneBounds(stUpdateRect, GlobalContext);
            this.Data.GlobalData.Canvas.Invalidate(stUpdateRect, GlobalContext);
            abUpdateRects.Flags = nb & (4294967295);
            // If the slot already holds bounds that differ from the new rectangle, the old area is
            // invalidated too, so a moved or resized element is also repainted at its old place,
            // and the slot then keeps a deep copy. If the slot's Bounds is NullObject it stays
            // that way, and only the new rectangle is invalidated.
            if ( abUpdateRects.Bounds !=____global__context.Visuelembase.Constants2.NullObject )
            {
                TempOREqualVar16 = abUpdateRects.Bounds;
                TempOREqualVar17 = stUpdateRect;
                TempOREqualVar18 = ____global__context.Visuelembase.RectsEqual(TempOREqualVar16, TempOREqualVar17, GlobalContext);
                if (!(TempOREqualVar18 == true))
                {
                    this.Data.GlobalData.Canvas.Invalidate(abUpdateRects.Bounds, GlobalContext);
                }
                abUpdateRects.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)stUpdateRect.__getDeepCopy(GlobalContext);
            }
        }
        return GetUpdateRects;
    }
    
    /// <summary>
    /// Copies bxd's caption and hint arrays into bwj and always returns false; the translator stays
    /// null.
    /// </summary>
    public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool ModifyText = false;
        PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator Translator = null;
        bwj.Caption = bxd.Caption;
        bwj.Hint = bxd.Hint;
        return ModifyText;
    }

    /// <summary>
    /// Returns bwj's caption array itself, so a caller that writes into it changes the element's
    /// text.
    /// </summary>
    public override System.Char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        System.Char[] GetText = null;
        GetText = bwj.Caption;
        return GetText;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    

    /// <summary>
    /// gets tooltip for element.
    /// </summary>
    /// <returns>new tooltip</returns>
    public override System.Char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // FormatTooltip is always called first, with bxg (null if it was never created) and
        // bwj.Hint. A nonzero bxp then replaces the result with the converted error text, so an
        // error code always takes over the tooltip.
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        System.Char[] GetTooltip = null;
        GetTooltip = ____global__context.Visuelembase.FormatTooltip((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)this.bxg, bwj.Hint, GlobalContext);
        if (bxp!=0)
        {
            GetTooltip = ____global__context.Visuelembase.Visu_FctGetErrorTextConverted(bxp, GlobalContext);
        }
        return GetTooltip;
    }

    /// <summary>
    /// Turns a position box into two inclusive corners, which SetRectangleCorners stores in bdu.
    /// The result travels in bdu; the return value is always false.
    /// </summary>
    public virtual bool byk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ____global__context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        // Works on a deep copy of qk, so the caller's point is left unchanged.
        qk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)qk.__getDeepCopy(GlobalContext);
        bool VisuAlgRectInfoToVEFillColorInfo = false;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint stRect1 =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint stRect2 =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        stRect1.X = qk.X;
        stRect1.Y = qk.Y;
        // The bottom-right corner is inclusive: X 10 with Extra1 200 gives 209, while Extra1 0
        // gives X - 1, one left of the first corner.
        stRect2.X = (System.Int16)(qk.X + (qk.Extra1 - 1));
        stRect2.Y = (System.Int16)(qk.Y + (qk.Extra2 - 1));
        ____global__context.Visuelembase.SetRectangleCorners(stRect1, stRect2, bdu, GlobalContext);
        return VisuAlgRectInfoToVEFillColorInfo;
    }
    
}

}
