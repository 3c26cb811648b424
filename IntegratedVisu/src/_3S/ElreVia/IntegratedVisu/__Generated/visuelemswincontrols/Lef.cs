/*
 * Implements a slider element: a track with a movable knob whose position stands for a float value
 * hxr between iap.hzd and iap.hze, with optional tick scales, tick labels and a caption.
 * Initialize stores the visualisation and runs aov. aov picks colours for the style in lff, calls
 * lgx to derive the tick counts and lay out the track bounds ler, les, let and leu through lic or
 * lgw, and builds the track rectangle lev from them. Each cycle amw reads the bound variable hzz
 * or the dragged pointer, clamps hxr, converts it with iep to a pixel offset and rebuilds the knob
 * lez and its hit area lfb. HandleInput sets the drag flag lfc, the page flag lfd and the pointer
 * gxc that amw and lhy consume, and acz handles keys. amv paints from the stored geometry, and
 * GetUpdateRects compares the checksums from cs and ifi to decide what needs redrawing.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuinputs;
using _3S.ElreVia.VisuGenerated;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Most fields are public and hold layout results that several methods share. lgx, lic and lgw
    /// write them, while amw, lhy, iep, the tick drawers and the painters read them. Every field is
    /// reset by __init, which the constructor reaches through arm. A new instance therefore starts
    /// with leg = 0, hzt = -1, jag = true and null hzz, bac and gih, and nothing is laid out until
    /// aov has run with a non-zero size.
    /// </summary>
    public class Lef : Fo, Df, Fil, IVisualElementIECGenericAccess
    {
        /// <summary>
        /// Element state flags. amw hands them to gih each cycle and copies the result back. The ue
        /// flag blocks input in HandleInput and acy and suppresses the focus frame in acc. agy also
        /// blocks input, and it is the flag that aou reports for the bjf query.
        /// </summary>
        public Ef gjl;

        /// <summary>
        /// Supplies the font rg for the caption and for every tick label. aov replaces rg with the
        /// font looked up for the element, and amv combines the ahz and aia flags of this object
        /// for the caption call.
        /// </summary>
        public Ey gjk;

        /// <summary>
        /// Holds the caption text in np. amv draws it only when Bs of that text returns more than
        /// 0, and it draws it over the full bounds taken before Bt.
        /// </summary>
        public Eg bwu;

        /// <summary>
        /// __init assigns this same instance to gii as well, so right after initialisation both
        /// fields refer to one object.
        /// </summary>
        public Gmo jah;

        /// <summary>
        /// Input handler consulted by acy. While it equals E.yd the element never accepts input,
        /// whatever the state flags say.
        /// </summary>
        public Ff gii;

        /// <summary>
        /// Line settings shared by the tick drawers and used for sizing. Its vi widens the update
        /// rectangle in GetUpdateRects and goes through Bt with the paint bounds in amv. Every tick
        /// line is drawn with this object.
        /// </summary>
        public Ed iiz;

        /// <summary>
        /// Format buffer with room for 50 characters, used for tick labels when Ct.zm is false.
        /// </summary>
        public __IecString hxn;

        /// <summary>
        /// Format buffer with room for 50 characters, used for tick labels when Ct.zm is true.
        /// </summary>
        public __IecString hxo;

        /// <summary>
        /// Text holder whose np receives iap.iaz.ibb in aov and again every cycle in amw. amw
        /// passes it to GetLanguageText, and the tick drawers pass its np to gh or Printf when
        /// formatting labels.
        /// </summary>
        public Eg hxq;

        /// <summary>
        /// Formatter for tick labels. Each drawer hands it one tick value through SetVariable, sets
        /// its ew and ex, calls gh or Printf, and then reads the finished text back from ew.
        /// </summary>
        public Ap hyw;

        /// <summary>
        /// Current value in scale units. amw and lhy clamp it into hzd..hze before iep converts it
        /// into the knob's pixel offset. lhy adds or subtracts the page step gwx, and without a
        /// bound variable amw sets it to the middle of the range.
        /// </summary>
        public float hxr;

        /// <summary>
        /// Number of major ticks, set by lgx. At 0 the tick drawers return at once. At 1 the layout
        /// skips the tick spacing and ends the track ley plus margin before the far edge.
        /// </summary>
        public short leg;

        /// <summary>
        /// Value difference between neighbouring major ticks. The tick drawers add or subtract
        /// multiples of it from hzd or hze to get each label value.
        /// </summary>
        public float leh;

        /// <summary>
        /// Pixel distance between major ticks along the track, set by lic and lgw. It is the
        /// quotient of two integers, so it always holds a whole number.
        /// </summary>
        public float lei;

        /// <summary>
        /// lej and lek bound the tick marks above a horizontal track. lhh draws between them and
        /// places its labels between y = 2 and lej - 2.
        /// </summary>
        public short lej;

        public short lek;

        /// <summary>
        /// lel and lem bound the tick marks below a horizontal track. lhj draws between them and
        /// places its labels from lem + 2 down to the element's lower end.
        /// </summary>
        public short lel;

        public short lem;

        /// <summary>
        /// len and leo bound the tick marks on the left of a vertical track, as drawn by lhd.
        /// </summary>
        public short len;

        public short leo;

        /// <summary>
        /// lep and leq bound the tick marks on the right of a vertical track, as drawn by lhb.
        /// </summary>
        public short lep;

        public short leq;

        /// <summary>
        /// ler..les and let..leu are the track's extents. In the horizontal layout, ler and les are
        /// the ends onto which the value range is mapped, and let and leu give the cross extent.
        /// lgw swaps those roles. aov copies all four into lev once.
        /// </summary>
        public short ler;

        public short les;

        public short let;

        public short leu;

        /// <summary>
        /// Track rectangle, built once in aov from ler, les, let and leu. lhq paints it, and gye
        /// and lhz start gxi and lew from it before moving one edge.
        /// </summary>
        public Em lev;

        /// <summary>
        /// Filled part of the track. amw rebuilds it through lhz for styles 8 and 10, and lhq
        /// paints it on the normal pass.
        /// </summary>
        public Em lew;

        /// <summary>
        /// Set by lhz. While it is false, lhq leaves out the style 10 gradient fill.
        /// </summary>
        public bool lex;

        /// <summary>
        /// Half the knob's length along the track, set by lgd. The knob spans from offset - ley to
        /// offset + ley, with one extra pixel in the horizontal case. ley is also the space kept
        /// free at each end of the track.
        /// </summary>
        public short ley;

        /// <summary>
        /// Knob rectangle in element coordinates. The layout sets its cross extent once. amw and
        /// lhy set its extent along the track from the value each time they run.
        /// </summary>
        public Em lez;

        /// <summary>
        /// Filled at the end of lgb from lez and handed to rc.
        /// </summary>
        public Em lfa;

        /// <summary>
        /// Hit area for grabbing the knob. lhn rebuilds it from lez, HandleInput starts a drag when
        /// a press falls inside it, and bkh passes it on.
        /// </summary>
        public Em lfb;

        /// <summary>
        /// Last pointer position in element coordinates, stored by HandleInput while the pointer is
        /// inside the element or the element holds the capture. amw and lhy map it to a value, and
        /// gye compares it with the knob.
        /// </summary>
        public V gxc;

        /// <summary>
        /// Style id read from Gi in aov. The code treats 0, 1, 8, 9 and 10 separately, and any
        /// other value takes the default branches. Only 8 and 10 build and paint the fill lew.
        /// </summary>
        public short lff = 0;

        /// <summary>
        /// Drag flag. It is set by a press inside lfb, or by any press when gzv is set. It is
        /// cleared on a release that ends the capture. While it is set, amw takes the value from
        /// gxc and writes it to hzz.
        /// </summary>
        public bool lfc = false;

        /// <summary>
        /// Page-step flag. It is set by a press outside lfb when gzv is clear. It is cleared by an
        /// event with the pointer outside the element and no capture, or by the release that
        /// applies the step through lhy.
        /// </summary>
        public bool lfd = false;

        /// <summary>
        /// gxi is the highlighted part of the track for a pending page step, built by gye. gxj and
        /// gxk record whether that step raises or lowers hxr. gwx is the step size read from bac in
        /// amw, and while it is 0 no page step or highlight happens.
        /// </summary>
        public Em gxi;
        public bool gxj = false;
        public bool gxk = false;
        public float gwx = 0;

        /// <summary>
        /// Two-point polyline for tick marks. The tick drawers point its ahv at the array Lih.igm
        /// held by the context, and they overwrite both entries before each qx call. A tick
        /// therefore never depends on what igm held from earlier drawing.
        /// </summary>
        public En aph;

        /// <summary>
        /// Number of minor sub-intervals per major step, from lgx. The inner loop runs lfe - 1
        /// times, so a value of 1 or less draws no minor ticks.
        /// </summary>
        public short lfe = 0;

        /// <summary>
        /// lfg holds the knob colours tw, afj and lh, filled in aov. iiy holds the track and tick
        /// colour, and aov sets its agp and qv to the same value.
        /// </summary>
        public Ds lfg;
        public Ea iiy;

        /// <summary>
        /// Accent colour. It colours the knob and the grip while dragging and the lew fill in style
        /// 8. For style 10 it is also copied into lfj.agp.
        /// </summary>
        public long lfh = 0;

        /// <summary>
        /// Grip colour that lht uses while no drag is active.
        /// </summary>
        public long lfi = 0;

        /// <summary>
        /// Gradient colours for the style 10 fill. qv is passed to atz as the gradient colour, and
        /// agp becomes both fill colours.
        /// </summary>
        public Ea lfj;

        /// <summary>
        /// hpm and hsq are the outer bar colours for style 10, read in aov.
        /// </summary>
        public long hpm = 0;

        public long hsq = 0;

        /// <summary>
        /// Keeps hzr, the last scale checksum from ifi, so that GetUpdateRects can tell when the
        /// minimum, the maximum or either step changed.
        /// </summary>
        public Lfk hzm;

        /// <summary>
        /// Stays -1 until aov runs with Ct.zl set. GetUpdateRects compares scale checksums only
        /// after it has left -1.
        /// </summary>
        public int hzt = -1;

        /// <summary>
        /// True until aov completes its one-time setup. __init sets it back to true, so a
        /// re-initialised element repeats the setup.
        /// </summary>
        public bool jag = true;

        /// <summary>
        /// Counter added into cs. acz increments it when it rejects a key, which changes the
        /// checksum without any visible state changing.
        /// </summary>
        public long lfl = 0;

        /// <summary>
        /// Bound value variable. While it is E.yd the knob rests at the middle of the range,
        /// HandleInput skips all pointer logic and the arrow keys in acz change nothing.
        /// SetValuesGeneric writes its dy and ea.
        /// </summary>
        public Af hzz = null;

        /// <summary>
        /// Variable that supplies the page step gwx. While it is E.yd, gwx keeps its last value,
        /// which is 0 after __init.
        /// </summary>
        public Af bac = null;

        /// <summary>
        /// Jump mode. When set, a press anywhere acts as the start of a drag, the release maps the
        /// pointer straight to a value, and page stepping and its highlight are off.
        /// </summary>
        public bool gzv = false;

        /// <summary>
        /// Scale settings filled by SetValuesGeneric. lfn shows the scale, hzd and hze are the
        /// value range, hzf and hzg the major and minor steps, and lfp the percentage of the
        /// element reserved for ticks. iaz supplies the text that ends up in hxq.
        /// </summary>
        public Lfm iap;

        /// <summary>
        /// Orientation settings. bbs = 0 selects the horizontal layout, and bbt and bbu reverse the
        /// horizontal and vertical direction. lfr and lfu choose the tick side: 0, 1, or both sides
        /// for any other value.
        /// </summary>
        public Lfq bad;

        /// <summary>
        /// Animation object. When present, amw lets it process gjl each cycle, and cs adds its
        /// checksum.
        /// </summary>
        public Ai gih = null;

        /// <summary>
        /// gjm is the error code set by SetErrorState and folded into cs. gjn holds the text from
        /// SetErrorText.
        /// </summary>
        protected long gjm = 0L;
        protected string gjn = "???";

        /// <summary>
        /// The constructor reaches __init through arm, so every field is reset before the instance
        /// is used. __getDeepCopy builds its copy this way and then overwrites the fields.
        /// </summary>
        public Lef(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public override void __init(IGlobalContext GlobalContext)
        {
            // Base initialisation runs first, so the inherited fields exist before this class sets
            // its own.
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;

            gjl = new Ef(GlobalContext);

            gjk = new Ey(GlobalContext);

            bwu = new Eg(GlobalContext);

            jah = new Gmo(GlobalContext);
            gii = jah;


            iiz = new Ed(GlobalContext);

            hxn = new __IecString(50);

            hxo = new __IecString(50);

            hxq = new Eg(GlobalContext);

            hyw = new Ap(GlobalContext);

            hxr = 0;

            leg = 0;

            leh = 0;

            lei = 0;

            lej = 0;

            lek = 0;

            lel = 0;

            lem = 0;

            len = 0;

            leo = 0;

            lep = 0;

            leq = 0;

            ler = 0;

            les = 0;

            let = 0;

            leu = 0;

            lev = new Em(GlobalContext);

            lew = new Em(GlobalContext);

            lex = false;

            ley = 0;

            lez = new Em(GlobalContext);

            lfa = new Em(GlobalContext);

            lfb = new Em(GlobalContext);

            gxc = new V(GlobalContext);

            lfc = false;
            lfd = false;

            gxi = new Em(GlobalContext);

            gxj = false;
            gxk = false;

            gwx = 0;

            aph = new En(GlobalContext);

            lfe = 0;

            lff = 0;

            lfg = new Ds(GlobalContext);

            iiy = new Ea(GlobalContext);

            lfh = 0;
            lfi = 0;

            lfj = new Ea(GlobalContext);

            hpm = 0;
            hsq = 0;

            hzm = new Lfk(GlobalContext);

            hzt = -1;

            jag = true;

            lfl = 0;

            // hzz, bac and gih start out null. CreateAnimationInstances creates them only for the
            // ids present in the designer values. SetValuesGeneric writes into them, so it needs
            // that call to have run first for those ids. Otherwise the assignment throws and the
            // catch block logs it.
            hzz = null;

            bac = null;

            gzv = false;

            // iap and bad are always created here, so their scale and orientation settings can be
            // written without any creation step.
            iap = new Lfm(GlobalContext);

            bad = new Lfq(GlobalContext);

            gih = null;

        }

        /// <summary>
        /// The new instance comes from the constructor, which runs __init. __MOVE then replaces its
        /// fields with this instance's values.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Lef __DeepCopyObject = new Lef(GlobalContext);
            __DeepCopyObject.__MOVE(this, GlobalContext);
            return __DeepCopyObject;
        }

        /// <summary>
        /// Copies state from another instance. hzm, hzz, bac, gih and gii are shared by reference,
        /// so both copies act on the same variable and animation objects.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not a Lef.
            Lef fb = (Lef)obj;

            // Inherited fields are copied by plain assignment, except amg and amh, which go
            // through __getDeepCopy.
            ami = fb.ami;
            amj = fb.amj;
            amk = fb.amk;
            aml = fb.aml;
            amm = fb.amm;
            amn = fb.amn;
            amo = fb.amo;
            amg = (Eo)fb.amg.__getDeepCopy(GlobalContext);

            amh = (Em)fb.amh.__getDeepCopy(GlobalContext);

            gjl = (Ef)fb.gjl.__getDeepCopy(GlobalContext);

            gjk = (Ey)fb.gjk.__getDeepCopy(GlobalContext);

            bwu = (Eg)fb.bwu.__getDeepCopy(GlobalContext);

            jah = (Gmo)fb.jah.__getDeepCopy(GlobalContext);

            gii = fb.gii;

            iiz = (Ed)fb.iiz.__getDeepCopy(GlobalContext);

            // The string contents are moved into the existing hxn and hxo objects rather than
            // replacing the fields with new ones.
            hxn.__MOVE(fb.hxn);

            hxo.__MOVE(fb.hxo);

            hxq = (Eg)fb.hxq.__getDeepCopy(GlobalContext);

            hyw = (Ap)fb.hyw.__getDeepCopy(GlobalContext);

            hxr = fb.hxr;

            leg = fb.leg;

            leh = fb.leh;

            lei = fb.lei;

            lej = fb.lej;

            lek = fb.lek;

            lel = fb.lel;

            lem = fb.lem;

            len = fb.len;

            leo = fb.leo;

            lep = fb.lep;

            leq = fb.leq;

            ler = fb.ler;

            les = fb.les;

            let = fb.let;

            leu = fb.leu;

            lev = (Em)fb.lev.__getDeepCopy(GlobalContext);

            lew = (Em)fb.lew.__getDeepCopy(GlobalContext);

            lex = fb.lex;

            ley = fb.ley;

            lez = (Em)fb.lez.__getDeepCopy(GlobalContext);

            lfa = (Em)fb.lfa.__getDeepCopy(GlobalContext);

            lfb = (Em)fb.lfb.__getDeepCopy(GlobalContext);

            gxc = (V)fb.gxc.__getDeepCopy(GlobalContext);

            lfc = fb.lfc;

            lfd = fb.lfd;

            gxi = (Em)fb.gxi.__getDeepCopy(GlobalContext);

            gxj = fb.gxj;
            gxk = fb.gxk;

            gwx = fb.gwx;

            aph = (En)fb.aph.__getDeepCopy(GlobalContext);

            lfe = fb.lfe;

            lff = fb.lff;

            lfg = (Ds)fb.lfg.__getDeepCopy(GlobalContext);

            iiy = (Ea)fb.iiy.__getDeepCopy(GlobalContext);

            lfh = fb.lfh;
            lfi = fb.lfi;

            lfj = (Ea)fb.lfj.__getDeepCopy(GlobalContext);

            hpm = fb.hpm;
            hsq = fb.hsq;

            hzm = fb.hzm;

            hzt = fb.hzt;

            jag = fb.jag;

            lfl = fb.lfl;

            hzz = fb.hzz;

            bac = fb.bac;

            gzv = fb.gzv;

            iap = (Lfm)fb.iap.__getDeepCopy(GlobalContext);

            bad = (Lfq)fb.bad.__getDeepCopy(GlobalContext);

            gih = fb.gih;

        }



        /// <summary>
        /// Applies designer values by numeric id. A failed conversion is logged, and the ids after
        /// it are not applied.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // key and val are declared outside the try block so that the catch block can report
            // the id and value that failed.
            object key = null;
            object val = null;
            try
            {
                // Keys are boxed long values. A Hashtable compares boxed keys with Equals, and a
                // boxed int never equals a boxed long, so the caller's table must hold long keys
                // for any id to match.
                key = 397264524L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // If hzz is still null, this line throws. The catch block logs this id, and
                    // every id after it is skipped.
                    hzz.dy = (string)val;
                    hzz.ea = this;
                }
                key = 2541109501L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    bac.dy = (string)val;
                    bac.ea = this;
                }
                // Boolean ids use a direct cast, which throws InvalidCastException for any boxed
                // type other than bool. Numeric ids go through System.Convert, which also accepts
                // other numeric types and numeric strings.
                key = 681815230L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    gzv = (bool)val;
                }
                key = 3352862552L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    iap.lfn = (bool)val;
                }
                key = 1404881523L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // Convert.ToSingle takes any convertible value, and a string is parsed with
                    // the current culture.
                    iap.hzd = System.Convert.ToSingle(val);
                }
                key = 3837067714L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    iap.hze = System.Convert.ToSingle(val);
                }
                key = 2867424708L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    iap.hzf = System.Convert.ToSingle(val);
                }
                key = 440407611L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    iap.hzg = System.Convert.ToSingle(val);
                }
                key = 2985826283L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // The text source is stored as a char array in ibb, which is the form aov and
                    // amw copy into hxq.np.
                    iap.iaz.ibb = __IecString.__toCharArray((string)val);
                }
                key = 2080633722L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // hte gets a new string object built from the value. amw passes hte.value to
                    // GetLanguageText.
                    iap.iaz.hte = new __IecString((string)val);
                }
                key = 2608923542L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // lfp is the percentage used by lic and lgw. Convert.ToInt16 throws
                    // OverflowException for values outside the short range, which ends the loop
                    // through the catch block.
                    iap.lfp = System.Convert.ToInt16(val);
                }
                key = 469634675L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    bad.lfr = System.Convert.ToInt16(val);
                }
                key = 1274183999L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    bad.lfu = System.Convert.ToInt16(val);
                }
                key = 2640826223L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    bad.bbs = System.Convert.ToInt16(val);
                }
                key = 3675497837L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    bad.bbt = System.Convert.ToInt16(val);
                }
                key = 3841252171L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    bad.bbu = System.Convert.ToInt16(val);
                }
                key = 2880254039L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // These three ids write into gih and its ei member, so they depend on
                    // CreateAnimationInstances having created gih first.
                    gih.ei.ue = (bool)val;
                }
                key = 2496894244L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    gih.ei.agy = (bool)val;
                }
                key = 1992176533L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    gih.ej = System.Convert.ToInt32(val);
                }
                key = 1649127785L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    // The last five ids change the fields of amg that ifn, lic and lgw read. In
                    // the shown code the layout runs from aov while jag is set, and again from
                    // GetUpdateRects when ifi changes.
                    amg.vf = System.Convert.ToInt16(val);
                }
                key = 357335551L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    amg.vg = System.Convert.ToInt16(val);
                }
                key = 2422045748L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    amg.uc = System.Convert.ToInt16(val);
                }
                key = 2134141914L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    amg.ud = System.Convert.ToInt16(val);
                }
                key = 3719097617L;
                if (values.ContainsKey(key))
                {
                    val = values[key];
                    amg.ahw = System.Convert.ToInt16(val);
                }
            }
            catch (System.Exception e)
            {
                // The message uses string concatenation, so a null val appears as empty text.
                System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Creates the variable and animation objects only when a matching id is present. An
        /// existing instance is never replaced.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object key = null;
            try
            {
                // Two ids lead to each of hzz and bac: the one SetValuesGeneric reads, and a
                // second one checked only here. Either being present is enough to create the
                // object.
                key = 397264524L;
                if( values.ContainsKey(key) )
                {
                    if( null == hzz )
                    {
                        hzz = new Af(GlobalContext);
                    }
                }
                key = 2203921616L;
                if( values.ContainsKey(key) )
                {
                    if( null == hzz )
                    {
                        hzz = new Af(GlobalContext);
                    }
                }
                key = 2541109501L;
                if( values.ContainsKey(key) )
                {
                    if( null == bac )
                    {
                        bac = new Af(GlobalContext);
                    }
                }
                key = 897732306L;
                if( values.ContainsKey(key) )
                {
                    if( null == bac )
                    {
                        bac = new Af(GlobalContext);
                    }
                }
                // The three gih ids are the same ones SetValuesGeneric uses to write gih.ei.ue,
                // gih.ei.agy and gih.ej.
                key = 2880254039L;
	            if( values.ContainsKey(key) )
	            {
		            if( null == gih )
		            {
			            gih = new Ai(GlobalContext);
		            }
	            }
                key = 2496894244L;
	            if( values.ContainsKey(key) )
	            {
		            if( null == gih )
		            {
			            gih = new Ai(GlobalContext);
		            }
	            }
                key = 1992176533L;
	            if( values.ContainsKey(key) )
	            {
		            if( null == gih )
		            {
			            gih = new Ai(GlobalContext);
		            }
	            }
            }
            catch (System.Exception e)
            {
                // Only the stack trace is logged here, without the id that was being handled.
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// The try block is empty, so this method has no effect on the instance.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            try
            {
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }


        /// <summary>
        /// A new error code changes the sum cs returns, which makes GetUpdateRects report a redraw
        /// on its next call.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            gjm = dwError;
        }

        public void SetErrorText(string stError)
        {
            gjn = stError;
        }

        /// <summary>
        /// Runs __init, which rebuilds every field from scratch, and returns false. The constructor
        /// relies on this, so a later call throws away the element's layout, colours and bound
        /// variables.
        /// </summary>
        public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool zd_return = false;
            return zd_return;
        }

        /// <summary>
        /// Reports the area that needs redrawing when anything visible changed. The state checksum
        /// is stored per client slot acb, so each client redraws independently.
        /// </summary>
        public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            S slot = null;
            Em bounds = new Em(GlobalContext);
            Fe rect = new Fe(GlobalContext);
            Fe clipRect = new Fe(GlobalContext);
            bool hasClip = false;
            long checksum = 0;
            long paramChecksum = 0;
            bool paramsChanged = false;
            // When ald rejects the client slot acb, nothing is reported and no checksum is stored
            // for that slot.
            if (!context.Visuelembase.ald(acb, context.Visuelembase.Ct.bw, GlobalContext))
            {
                return zd_return;
            }

            paramsChanged = false;
            // Scale parameters are checked only after aov has set hzt. A change in min, max or
            // step triggers a full relayout through lgx and forces a redraw even if the state
            // checksum matches.
            if (!(hzt == -1))
            {
                // The parameter checksum is handled before the state checksum. lgx moves ler..leu,
                // which iep uses, and cs then sees the new layout in the same call.
                paramChecksum = ifi(GlobalContext) & 0xFFFFFFFF;
                if (!(paramChecksum == hzm.hzr))
                {
                    hzm.hzr = paramChecksum & 0xFFFFFFFF;
                    lgx(GlobalContext);
                    paramsChanged = true;
                }
            }

            checksum = cs(GlobalContext) & 0xFFFFFFFF;
            // slot holds, per client, the last checksum agu and the last reported rectangle ce.
            slot = ami.ca.cc[acb];
            if (!(checksum == slot.agu) || paramsChanged )
            {
                // rt decides whether a clip rectangle applies. When it returns false, rect is
                // reported without being cut by Cd.
                if (ami.agg.ahg.rt(clipRect, GlobalContext))
                {
                    hasClip = true;
                }

                // The element's inclusive bounds from ifn go through re and Cg, and the resulting
                // rectangle is then widened by Bu.
                ifn(amg, bounds, GlobalContext);
                rect = context.Visuelembase.Cg(ami.agg.ahg.re(bounds, GlobalContext), GlobalContext);

                // The rectangle is grown by the line width iiz.vi so the frame's outer pixels are
                // included.
                context.Visuelembase.Bu(rect, iiz.vi, GlobalContext);

                if (hasClip)
                {
                    rect = context.Visuelembase.Cd(rect, clipRect, GlobalContext);
                }

                // The rectangle is handed on through tf. The method's own return value stays false
                // in every path.
                ami.agg.bx.tf(rect, GlobalContext);

                slot.agu = checksum & 0xFFFFFFFF;
                // When the element's area moved, the old area is invalidated too, so no copy of
                // the knob is left behind.
                if (!(slot.ce == context.Visuelembase.E.yd))
                {
                    // The old and new areas are compared with Ca. Only an old area that differs is
                    // passed to tf separately, and ce then takes the new area.
                    Fe oldRect = slot.ce;
                    Fe newRect = rect;
                    bool same = context.Visuelembase.Ca(oldRect, newRect, GlobalContext);
                    if (!same)
                    {
                        ami.agg.bx.tf(slot.ce, GlobalContext);
                    }

                    slot.ce = (Fe)rect.__getDeepCopy(GlobalContext);
                }

            }

            return zd_return;
        }

        /// <summary>
        /// State checksum used by GetUpdateRects. It covers the knob offset, the drag and page
        /// flags, the animation and variable objects, the redraw counter lfl and the error state. A
        /// change in any of these triggers a redraw. Values are kept to 32 bits.
        /// </summary>
        public override long cs(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            long zd_value = 0;
            // The sum starts from the knob offset, so any change of value or layout that moves the
            // knob alters it.
            zd_value = __ConversionFunctions.INT_TO_UDINT(iep(GlobalContext)) & 0xFFFFFFFF;
            zd_value = context.Visuelembase.VisuFctAddChecksum(zd_value, __ConversionFunctions.BOOL_TO_UDINT(lfc), GlobalContext) & 0xFFFFFFFF;
            zd_value = context.Visuelembase.VisuFctAddChecksum(zd_value, __ConversionFunctions.BOOL_TO_UDINT(lfd), GlobalContext) & 0xFFFFFFFF;

            // gih and hzz contribute only when they are not E.yd. An element without them sums
            // just the offset, lfc, lfd, lfl and gjm.
            if (!(gih == context.Visuelembase.E.yd))
            {
                zd_value = context.Visuelembase.VisuFctAddChecksum(zd_value, gih.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }

            if (!(hzz == context.Visuelembase.E.yd))
            {
                zd_value = context.Visuelembase.VisuFctAddChecksum(zd_value, hzz.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }

            zd_value = context.Visuelembase.VisuFctAddChecksum(zd_value, lfl, GlobalContext) & 0xFFFFFFFF;
            zd_value = context.Visuelembase.VisuFctAddChecksum(zd_value, gjm, GlobalContext);
            return zd_value;
        }

        public override bool ContainsPoint(IVisuStructPoint sz, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            sz = (V)((V)sz).__getDeepCopy(GlobalContext);
            bool zd_return = false;
            Em transformed = new Em(GlobalContext);
            Em bounds = new Em(GlobalContext);
            // The test uses the whole element bounds from ifn after re, not the knob or lfb, so
            // any point on the element counts.
            ifn(amg, bounds, GlobalContext);

            transformed = ami.agg.ahg.re(bounds, GlobalContext);
            zd_return = context.Visuelembase.Cl((V)sz, transformed, GlobalContext);
            return zd_return;
        }

        /// <summary>
        /// Draws the knob in the active style (lff). Style 1 draws it in transformed coordinates.
        /// Style 0 switches to the lh colour while dragging. Style 8 draws an outer rectangle and a
        /// half-size inner one. Styles 9 and 10 add a grip mark through lht.
        /// </summary>
        public virtual void lgb(Bg apg, Bf qp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Ea colors = new Ea(GlobalContext);
            Ed lineStyle = new Ed(GlobalContext);
            Em knob = new Em(GlobalContext);
            Ds knobColors = new Ds(GlobalContext);
            knob = (Em)lez.__getDeepCopy(GlobalContext);

            // Every branch either passes lfc to amx or picks colours by it, so the knob looks
            // different while it is being dragged. Each amx call also gets whether bbs is 0.
            if (lff == 1)
            {
                // The four corners are transformed individually before the whole shape is
                // transformed with re.
                knob.ahu[0] = ami.agg.ahg.sy(knob.ahu[0], GlobalContext);
                knob.ahu[1] = ami.agg.ahg.sy(knob.ahu[1], GlobalContext);
                knob.ahu[2] = ami.agg.ahg.sy(knob.ahu[2], GlobalContext);
                knob.ahu[3] = ami.agg.ahg.sy(knob.ahu[3], GlobalContext);

                knob = ami.agg.ahg.re(knob, GlobalContext);
                context.Visuelembase.Ct.aqe.amx(knob, lfc, bad.bbs == 0, true, true, ami, lfg, true, GlobalContext);
            }

            else
            {
                if (lff == 0)
                {

                    knobColors = (Ds)lfg.__getDeepCopy(GlobalContext);
                    if (lfc)
                    {
                        // Only tw is replaced, by lh. The other colours in knobColors are those
                        // copied from lfg.
                        knobColors.tw = lfg.lh & 0xFFFFFFFF;
                    }

                    context.Visuelembase.Ct.aqe.amx(knob, lfc, bad.bbs == 0, false, true, ami, knobColors, false, GlobalContext);
                }

                else
                {
                    if (lff == 8)
                    {

                        // The outer shape always uses tw. Only the half-size inner one changes
                        // colour: lfh while dragging, afj otherwise.
                        colors.agp = lfg.tw & 0xFFFFFFFF;
                        colors.qv = lfg.tw & 0xFFFFFFFF;

                        ami.agg.ahg.qj(knob, 2, lineStyle, colors, true, ami, qp, GlobalContext);
                        if (lfc)
                        {
                            colors.agp = lfh & 0xFFFFFFFF;
                            colors.qv = lfh & 0xFFFFFFFF;
                        }

                        else
                        {

                            colors.agp = lfg.afj & 0xFFFFFFFF;
                            colors.qv = lfg.afj & 0xFFFFFFFF;
                        }

                        // lgm changes knob in place, so the second qj call draws the half-size
                        // inner shape.
                        lgm(knob, GlobalContext);

                        ami.agg.ahg.qj(knob, 2, lineStyle, colors, true, ami, qp, GlobalContext);
                    }

                    else
                    {
                        if (lff == 9 || lff == 10)
                        {

                            context.Visuelembase.Ct.aqe.amx(knob, lfc, bad.bbs == 0, true, true, ami, knobColors, true, GlobalContext);
                            // lht is called after the knob body, so the grip mark lies on top of
                            // it.
                            lht(GlobalContext);
                        }

                        else
                        {
                            context.Visuelembase.Ct.aqe.amx(knob, lfc, bad.bbs == 0, false, true, ami, knobColors, true, GlobalContext);
                        }

                    }

                }

            }



            // The knob as drawn is saved in lfa and then passed to rc.
            lfa = (Em)lez.__getDeepCopy(GlobalContext);
            Em lastKnob = lfa;
            ami.agg.ahg.rc(lastKnob, GlobalContext);

        }

        /// <summary>
        /// The clip rectangle reaches one pixel beyond the element on the left and top.
        /// </summary>
        public virtual bool icl(Bf qp, Fe dri, V bzg, IGlobalContext GlobalContext)
        {
            bool zd_return = false;
            // dri starts one unit before amg on both axes and ends at amg plus its size. bzg gets
            // the size alone. Both go to so, and the method always returns false.
            dri.vn.vf = (short)(amg.vf - 1);
            dri.vn.vg = (short)(amg.vg - 1);
            dri.vo.vf = (short)(amg.vf + amg.uc);
            dri.vo.vg = (short)(amg.vg + amg.ud);
            bzg.vf = amg.uc;
            bzg.vg = amg.ud;
            ami.agg.ahg.so(bzg, dri, false, true, false, qp, GlobalContext);
            return zd_return;
        }

        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            bool zd_return = false;
            // Only amj is cleared, and nothing in the layout changes. aov also clears amj when its
            // setup finishes.
            amj = false;
            return zd_return;
        }

        /// <summary>
        /// Sets ley, half the knob's length along the track. It is capped at 35 % of the cross
        /// size, halved. With acn = 40 the cap is 7, so a wide element never gets a knob much
        /// longer than it is thick.
        /// </summary>
        public virtual void lgd(short lhu, short lhv, short lgt, short acn, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short maxHalf = 0;
            short divisor = 0;

            // lic passes the knob's cross extent as lhu and lhv, amg.ud as lgt and amg.uc as acn.
            // lgw passes the same with uc and ud swapped. With a scale, scaleLength takes lgt's
            // place. In style 8, lhu = 1, lhv = 39 and acn = 200 give (39 - 1) / 2 = 19, below the
            // cap of 35, so ley = 19.
            if (lff == 8)
            {

                // Style 8 derives the knob from the track's start and end, so it grows with the
                // track span before the cap applies.
                ley = (short)((lhv - lhu) / 2);

                maxHalf = __ConversionFunctions.REAL_TO_INT((float)(acn * 0.35f / 2.0));
                ley = System.Math.Min(ley, maxHalf);
            }

            else
            {

                // Other styles use a fixed fraction of the track length: Jjn.jkp for style 10 and
                // Jjn.jko otherwise.
                divisor = context.Visuelemswincontrols.Jjn.jko;
                if (lff == 10)
                {
                    divisor = context.Visuelemswincontrols.Jjn.jkp;
                }


                // lgt / divisor is integer division of shorts, so the fraction is dropped before
                // the cap applies.
                ley = (short)(lgt / divisor);

                maxHalf = __ConversionFunctions.REAL_TO_INT((float)(acn * 0.35f / 2.0));
                ley = System.Math.Min(ley, maxHalf);
            }

        }

        /// <summary>
        /// Shrinks a quadrilateral to half its size around its centre. With x from 10 to 30 the
        /// centre is 20 and a quarter width is 5, giving 15 to 25. Corner 0 must be top-left and
        /// corners 1 and 2 must be on the right.
        /// </summary>
        public virtual bool lgm(Em lif, IGlobalContext GlobalContext)
        {
            bool zd_return = false;
            float centerX = 0;
            float centerY = 0;
            short width = 0;
            short height = 0;
            float halfWidth = 0;
            float halfHeight = 0;
            float quarterWidth = 0;
            float quarterHeight = 0;


            width = (short)(lif.ahu[1].vf - lif.ahu[0].vf);
            halfWidth = (float)(width / 2.0f);

            height = (short)(lif.ahu[2].vg - lif.ahu[1].vg);
            halfHeight = (float)(height / 2.0f);

            quarterWidth = (float)(width / 4.0f);
            quarterHeight = (float)(height / 4.0f);

            // The centre comes from corner 0 plus half the size. Corner 3 is never read for the
            // result, only overwritten.
            centerX = (float)(lif.ahu[0].vf + halfWidth);
            centerY = (float)(lif.ahu[0].vg + halfHeight);

            lif.ahu[0].vf = __ConversionFunctions.REAL_TO_INT((float)(centerX - quarterWidth));
            lif.ahu[0].vg = __ConversionFunctions.REAL_TO_INT((float)(centerY - quarterHeight));

            lif.ahu[1].vf = __ConversionFunctions.REAL_TO_INT((float)(centerX + quarterWidth));
            lif.ahu[1].vg = __ConversionFunctions.REAL_TO_INT((float)(centerY - quarterHeight));

            lif.ahu[2].vf = __ConversionFunctions.REAL_TO_INT((float)(centerX + quarterWidth));
            lif.ahu[2].vg = __ConversionFunctions.REAL_TO_INT((float)(centerY + quarterHeight));

            lif.ahu[3].vf = __ConversionFunctions.REAL_TO_INT((float)(centerX - quarterWidth));
            lif.ahu[3].vg = __ConversionFunctions.REAL_TO_INT((float)(centerY + quarterHeight));

            return zd_return;
        }

        /// <summary>
        /// Paints the element: track, page highlight, knob, scale ticks for the chosen sides, then
        /// the caption. Nothing is drawn when rb reports the area as not visible.
        /// </summary>
        public override bool amv(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            Bg painter = null;
            Em bounds = new Em(GlobalContext);
            Em textBounds = new Em(GlobalContext);
            Fe clipRect = new Fe(GlobalContext);
            V size = new V(GlobalContext);
            Bf paintContext = null;
            // paintContext is ami.cb. It goes to every drawing call below, including icl and sm.
            paintContext = ami.cb;

            ifn(amg, bounds, GlobalContext);
            textBounds = (Em)bounds.__getDeepCopy(GlobalContext);

            // Bt with iiz.vi is applied to bounds before the visibility test rb, so rb checks the
            // adjusted rectangle.
            context.Visuelembase.Bt(bounds, iiz.vi, GlobalContext);

            painter = ami.agg.ahg;
            if (painter.rb(bounds, ami, GlobalContext))
            {
                // clip and extent refer to the same objects as clipRect and size. What icl writes
                // into them is therefore what sm receives after the drawing.
                Fe clip = new Fe(GlobalContext);
                clip = clipRect;
                V extent = new V(GlobalContext);
                extent = size;
                icl(paintContext, clip, extent, GlobalContext);

                // The track comes first, then the page highlight and the knob, then the ticks, and
                // the caption last.
                lhq(painter, paintContext, lev, false, GlobalContext);

                // The highlight is shown only while a page step is pending, and only when page
                // stepping is active.
                if (lfd && !gzv && !(gwx == 0f))
                {
                    lhq(painter, paintContext, gxi, true, GlobalContext);
                }

                lgb(painter, paintContext, GlobalContext);

                // For a horizontal slider, lfr chooses the tick side: 1 draws only lhj below, 0
                // only lhh above, and any other value both. A vertical slider does the same with
                // lfu: 1 draws lhb on the right, 0 lhd on the left, and any other value both.
                if (iap.lfn)
                {
                    if (bad.bbs == 0)
                    {

                        if (bad.lfr == 1)
                        {

                            lhj(painter, paintContext, GlobalContext);
                        }

                        else
                        {

                            if (bad.lfr == 0)
                            {

                                lhh(painter, paintContext, GlobalContext);
                            }

                            else
                            {

                                lhh(painter, paintContext, GlobalContext);
                                lhj(painter, paintContext, GlobalContext);
                            }

                        }

                    }

                    else
                    {

                        if (bad.lfu == 1)
                        {

                            lhb(painter, paintContext, GlobalContext);
                        }

                        else
                        {

                            if (bad.lfu == 0)
                            {

                                lhd(painter, paintContext, GlobalContext);
                            }

                            else
                            {

                                lhb(painter, paintContext, GlobalContext);
                                lhd(painter, paintContext, GlobalContext);
                            }

                        }

                    }

                }

                // sm runs after all drawing, with the size and rectangle that icl computed at the
                // start.
                ami.agg.ahg.sm(size, clipRect, false, true, false, paintContext, GlobalContext);

                // The caption is drawn over the full element bounds, not the frame-reduced ones.
                if (context.Visuelembase.Bs(bwu.np, GlobalContext) > 0)
                {

                    ami.agg.ahg.rz(textBounds, gjk.rg, bwu.np, context.Visuelembase.Ct.zm, gjk.ahz | gjk.aia, true, ami, paintContext, GlobalContext);
                }

            }

            return zd_return;
        }

        /// <summary>
        /// Converts the current value hxr into a pixel offset along the track, measured from ler
        /// (horizontal) or let (vertical). The span is the configured range divided by the pixel
        /// length, so with hzd = 0, hze = 100 and les - ler = 200, each pixel is worth 0.5, and hxr
        /// = 30 gives an offset of 60. The reversed directions count from the other end: (100 - 30)
        /// / 0.5 = 140.
        /// </summary>
        public virtual short iep(IGlobalContext GlobalContext)
        {
            // The result is a short used by amw, lhy and cs. amw and lhy clamp hxr into hzd..hze
            // before calling it, so the offset they use stays within the track.
            short zd_return = 0;
            float valuePerPixel = 0;

            if (bad.bbs == 0)
            {

                // Both divisions go through haj, so a zero-length track or a zero range never
                // divides by zero; they give a very large offset instead.
                valuePerPixel = (float)((iap.hze - iap.hzd) / haj((float)(float)(les - ler), GlobalContext));
                // With bbt == 1 the horizontal scale runs from hze on the left down to hzd on the
                // right, so the offset is measured from the maximum.
                if (bad.bbt == 1)
                {
                    zd_return = __ConversionFunctions.REAL_TO_INT((float)((iap.hze - hxr) / haj((float)valuePerPixel, GlobalContext)));
                }

                else
                {
                    zd_return = __ConversionFunctions.REAL_TO_INT((float)((hxr - iap.hzd) / haj((float)valuePerPixel, GlobalContext)));
                }

            }

            else
            {

                valuePerPixel = (float)((iap.hze - iap.hzd) / haj((float)(float)(leu - let), GlobalContext));
                // The vertical sense is the opposite of the horizontal one: bbu == 0 puts hze at
                // the top, which means position 0, so the offset is measured from the maximum.
                if (bad.bbu == 0)
                {
                    zd_return = __ConversionFunctions.REAL_TO_INT((float)((iap.hze - hxr) / haj((float)valuePerPixel, GlobalContext)));
                }
                else
                {
                    zd_return = __ConversionFunctions.REAL_TO_INT((float)((hxr - iap.hzd) / haj((float)valuePerPixel, GlobalContext)));
                }

            }

            return zd_return;
        }

        /// <summary>
        /// Vertical counterpart of lic with the axes swapped. The track runs along y from let to
        /// leu, ler/les bound it in x, and len/leo and lep/leq are the x ranges of the tick marks
        /// left and right.
        /// </summary>
        public virtual void lgw(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short center = 0;
            short halfWidth = 0;
            short trackLength = 0;
            short knobStart = 0;
            short knobEnd = 0;
            short scaleLength = 0;
            short offset = 0;

            short margin = 0;
            if (!iap.lfn)
            {

                // Without a scale the track is centred across the full element, and the knob spans
                // from 0 to uc - 1 across it.
                center = __ConversionFunctions.DINT_TO_INT(amg.uc / 2);
                knobStart = 0;
                knobEnd = (short)(amg.uc - 1);
                lgd(knobStart, knobEnd, amg.uc, amg.ud, GlobalContext);

                if (lff == 8)
                {
                    // The track's half width is the element size divided by a style-dependent Jjn
                    // constant: jkv for style 8, jkw for style 10 and jku otherwise.
                    halfWidth = __ConversionFunctions.REAL_TO_INT(amg.uc / context.Visuelemswincontrols.Jjn.jkv);
                }

                else
                {
                    if (lff == 10)
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT((float)(amg.uc / context.Visuelemswincontrols.Jjn.jkw));
                    }

                    else
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT(amg.uc / context.Visuelemswincontrols.Jjn.jku);
                        if (!(amg.uc < 20))
                        {
                            // The minimum of 2 applies only to elements at least 20 across.
                            // Smaller ones keep whatever the division gives, possibly 0.
                            halfWidth = System.Math.Max((short)2, halfWidth);
                        }

                    }

                }


                // margin is derived from amg.ud through Jjn.jks. It is kept free at both ends of
                // the track in addition to ley.
                margin = __ConversionFunctions.REAL_TO_INT(amg.ud / context.Visuelemswincontrols.Jjn.jks);

                ler = (short)(center - halfWidth);
                les = (short)(center + halfWidth);
                let = (short)(ley + margin);
                // Worked example: ud = 100, ley = 5 and margin = 5 give let = 10 and trackLength =
                // 80. With leg = 11, lei = 8 and leu = 10 + 80 + 1 = 91.
                trackLength = (short)(amg.ud - ley - ley - margin - margin);

                if (!(leg == 1))
                {
                    lei = trackLength / (leg - 1);
                    leu = (short)(__ConversionFunctions.DINT_TO_INT((int)(let + (leg - 1) * lei + 0.5f)) + 1);
                }

                else
                {
                    leu = (short)(amg.ud - ley - margin);
                }

            }

            else
            {

                // lfu == 2 puts scales on both sides, reserving lfp percent of the width on each
                // side.
                if (bad.lfu == 2)
                {
                    // Same sequence as the matching branch of lic, with uc and ud swapped. The
                    // scale band is computed from the unclamped offset, and each is clamped to
                    // 0..uc separately.
                    offset = __ConversionFunctions.REAL_TO_INT(amg.uc * iap.lfp / 100);
                    scaleLength = (short)(amg.uc - offset - offset);

                    if (offset > amg.uc)
                    {
                        offset = amg.uc;
                    }

                    else
                    {
                        if (offset < 0)
                        {
                            offset = 0;
                        }


                    }


                    if (scaleLength > amg.uc)
                    {
                        scaleLength = amg.uc;
                    }

                    else
                    {
                        if (scaleLength < 0)
                        {
                            scaleLength = 0;
                        }


                    }

                    center = (short)(__ConversionFunctions.REAL_TO_INT(scaleLength / 2) + offset);
                    knobStart = offset;
                    knobEnd = (short)(knobStart + scaleLength);
                    lgd(knobStart, knobEnd, scaleLength, amg.ud, GlobalContext);
                    if (lff == 8)
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jkv);
                    }

                    else
                    {
                        if (lff == 10)
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT((float)(scaleLength / context.Visuelemswincontrols.Jjn.jkw));
                        }

                        else
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jku);
                            if (!(scaleLength < 20))
                            {
                                halfWidth = System.Math.Max((short)2, halfWidth);
                            }

                        }

                    }

                    ler = (short)(center - halfWidth);
                    les = (short)(center + halfWidth);
                    let = ley;
                    // With a scale present, no extra margin is kept at the track ends, only the
                    // knob half-size ley.
                    trackLength = (short)(amg.ud - ley - ley);

                    if (!(leg == 1))
                    {
                        lei = trackLength / (leg - 1);
                        leu = (short)(__ConversionFunctions.DINT_TO_INT((int)(let + (leg - 1) * lei + 0.5f)) + 1);
                    }

                    else
                    {
                        // margin is set only in the branch without a scale, so here it is still 0
                        // and the track ends ley before the far edge.
                        leu = (short)(amg.ud - ley - margin);
                    }

                    if (lff == 8 || lff == 10)
                    {
                        // Styles 8 and 10 put the left ticks from offset - 10 to offset - 2 and
                        // the right ticks from the band's far side plus 2 to plus 10. The other
                        // styles take the gap and the tick length from Jjn.jkq and Jjn.jkr.
                        leo = (short)(offset - 2);
                        len = (short)(leo - 8);
                        lep = (short)(offset + scaleLength + 2);
                        leq = (short)(lep + 8);
                    }

                    else
                    {
                        leo = (short)(offset - context.Visuelemswincontrols.Jjn.jkq);
                        len = (short)(leo - context.Visuelemswincontrols.Jjn.jkr);
                        lep = (short)(offset + scaleLength + context.Visuelemswincontrols.Jjn.jkq);
                        leq = (short)(lep + context.Visuelemswincontrols.Jjn.jkr);
                    }

                }

                else
                {
                    offset = __ConversionFunctions.REAL_TO_INT(amg.uc * iap.lfp / 100);
                    scaleLength = (short)(amg.uc - offset);

                    if (offset > amg.uc)
                    {
                        offset = amg.uc;
                    }

                    else
                    {
                        if (offset < 0)
                        {
                            offset = 0;
                        }


                    }


                    if (scaleLength > amg.uc)
                    {
                        scaleLength = amg.uc;
                    }

                    else
                    {
                        if (scaleLength < 0)
                        {
                            scaleLength = 0;
                        }


                    }

                    // center is half of scaleLength, moved by offset only when the scale is on the
                    // left.
                    center = __ConversionFunctions.DINT_TO_INT(scaleLength / 2);
                    // Only a scale on the left shifts the track right by offset.
                    if (bad.lfu == 0)
                    {
                        center += offset;
                    }

                    if (bad.lfu == 0)
                    {
                        knobStart = offset;
                        // With the scale on the left, the knob spans offset to offset +
                        // scaleLength - 1. With it on the right, the knob spans 0 to scaleLength.
                        knobEnd = (short)(knobStart + scaleLength - 1);
                    }

                    else
                    {
                        knobStart = 0;
                        knobEnd = scaleLength;
                    }

                    lgd(knobStart, knobEnd, scaleLength, amg.ud, GlobalContext);
                    if (lff == 8)
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jkv);
                    }

                    else
                    {
                        if (lff == 10)
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT((float)(scaleLength / context.Visuelemswincontrols.Jjn.jkw));
                        }

                        else
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jku);
                            if (!(scaleLength < 20))
                            {
                                halfWidth = System.Math.Max((short)2, halfWidth);
                            }

                        }

                    }

                    ler = (short)(center - halfWidth);
                    les = (short)(center + halfWidth);
                    let = ley;
                    trackLength = (short)(amg.ud - ley - ley);

                    if (!(leg == 1))
                    {
                        lei = trackLength / (leg - 1);
                        leu = (short)(__ConversionFunctions.DINT_TO_INT((int)(let + (leg - 1) * lei + 0.5f)) + 1);
                    }

                    else
                    {
                        leu = (short)(amg.ud - ley - margin);
                    }

                    if (bad.lfu == 0)
                    {
                        if (lff == 8 || lff == 10)
                        {
                            leo = (short)(offset - 2);
                            len = (short)(leo - 8);
                        }

                        else
                        {
                            leo = (short)(offset - context.Visuelemswincontrols.Jjn.jkq);
                            len = (short)(leo - context.Visuelemswincontrols.Jjn.jkr);
                        }

                    }

                    else
                    {
                        if (lff == 8 || lff == 10)
                        {
                            // With the scale on the right, only lep and leq are recomputed. len
                            // and leo keep their previous values and are not drawn.
                            lep = (short)(scaleLength + 2);
                            leq = (short)(lep + 8);
                        }

                        else
                        {
                            lep = (short)(scaleLength + context.Visuelemswincontrols.Jjn.jkq);
                            leq = (short)(lep + context.Visuelemswincontrols.Jjn.jkr);
                        }

                    }


                }


            }



            // The knob spans the track's width. Its y edges are set from the value in amw or lhy.
            lez.ahu[(int)context.Visuelembase.E.apr].vf = knobStart;
            lez.ahu[(int)context.Visuelembase.E.aps].vf = knobEnd;
            lez.ahu[(int)context.Visuelembase.E.apu].vf = knobStart;
            lez.ahu[(int)context.Visuelembase.E.apt].vf = knobEnd;

            // lhn must follow, because it starts lfb from the lez extent just set.
            lhn(GlobalContext);

        }

        public virtual bool bkh(Id bki, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            // The area is passed on only when keu returns false. It is lfb, the enlarged hit area,
            // not the knob itself, turned into a rectangle by Cg.
            if (!context.Visuelembase.keu(this, GlobalContext))
            {

                bki.bjy(128, context.Visuelembase.Cg(lfb, GlobalContext), GlobalContext);
            }

            return zd_return;
        }

        /// <summary>
        /// Derives the scale from the value settings, then lays out the geometry for the
        /// orientation. leg is the number of major ticks: range / step + 1. With hzd = 0, hze = 100
        /// and hzf = 10 that is 11. lfe is the number of sub-intervals per major step, hzf / hzg.
        /// leh is the value between adjacent major ticks, 100 / 10 = 10.
        /// </summary>
        public virtual bool lgx(IGlobalContext GlobalContext)
        {
            bool zd_return = false;

            // A zero major step leaves leg at its previous value, which is 0 after __init, and the
            // tick drawers then draw nothing.
            if (!(iap.hzf == 0))
            {

                // The (int) cast truncates. With hzd = 0, hze = 100 and hzf = 30 the quotient is
                // 3.33, so leg = 4. leh below then becomes 100 / 3 ≈ 33.3, and the labels read 0,
                // 33.3, 66.7 and 100 rather than steps of 30.
                leg = __ConversionFunctions.DINT_TO_INT((int)(1.0 + (iap.hze - iap.hzd) / iap.hzf));
            }

            // A zero minor step leaves lfe unchanged, and no minor ticks are drawn while it stays
            // 0.
            if (!(iap.hzg == 0))
            {

                // lfe is the ratio of the major step to the minor step. hzf = 10 and hzg = 2 give
                // 5, so four minor ticks sit between neighbouring majors.
                lfe = __ConversionFunctions.REAL_TO_INT((float)(iap.hzf / iap.hzg));
            }

            // When leg is 1 the division by leg - 1 would be by zero, so leh is kept.
            if (!(leg == 1))
            {

                leh = (float)((iap.hze - iap.hzd) / (float)(leg - 1));
            }

            // bbs == 0 is the horizontal layout, which lic computes. Any other value uses the
            // vertical layout in lgw. Both end by placing the knob and its hit area.
            if (bad.bbs == 0)
            {


                lic(GlobalContext);
            }

            else
            {


                lgw(GlobalContext);
            }


            return zd_return;

        }

        /// <summary>
        /// Draws ticks and labels on the right of a vertical scale, between lep and leq. Tick n
        /// lies at let + n * lei, rounded. Minor ticks are half length, and there are lfe - 1 of
        /// them between majors.
        /// </summary>
        public virtual bool lhb(Bg apg, Bf qp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;

            bool zd_return = false;

            short tick = 0;
            short tickIndex = 0;
            short tickPos = 0;
            V point = new V(GlobalContext);
            Em textRect = new Em(GlobalContext);
            float tickValue = 0;
            char[] text;

            short textHalfSize = 50;
            float subStep = 0;
            float subPos = 0;
            float nextPos = 0;
            short subBase = 0;
            short sub = 0;

            // The polyline always has two points, taken from the context's Lih.igm array, which
            // this loop fills before each qx call.
            aph.fl = 2;
            aph.ahv = context.Visuelemswincontrols.Lih.igm;


            // With leg at 0, not even a single tick or label is drawn.
            if (leg == 0)
            {
                return zd_return;
            }


            tick = 0;

            // leg major ticks are drawn, including both ends. Minor ticks are skipped after the
            // last one.
            while (tick <= leg - 1)
            {

                tickIndex = tick;
                // Adding 0.5 before the (int) cast rounds the position. let = 10, lei = 8 and tick
                // = 3 give 34.5, which becomes 34.
                tickPos = __ConversionFunctions.DINT_TO_INT((int)(let + tick * lei + 0.5f));

                point.vg = tickPos;
                point.vf = lep;
                // Both ends of the major tick are placed in igm before qx draws it.
                context.Visuelemswincontrols.Lih.igm[0] = (V)point.__getDeepCopy(GlobalContext);

                point.vf = leq;
                context.Visuelemswincontrols.Lih.igm[1] = (V)point.__getDeepCopy(GlobalContext);

                apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                if (lfe > 0)
                {
                    if (!(tick == leg - 1))
                    {

                        subPos = tickPos;
                        // The next major position is computed the same way, so the minor ticks are
                        // spread over the rounded interval between the two majors.
                        nextPos = __ConversionFunctions.DINT_TO_INT((int)(let + (tick + 1) * lei + 0.5f));
                        subBase = lep;

                        // With majors at 10 and 18 and lfe = 4, minors land at 12, 14 and 16.
                        subStep = (float)((nextPos - subPos) / lfe);

                        sub = 1;

                        while (sub <= lfe - 1)
                        {

                            subPos = (float)(subPos + subStep);
                            context.Visuelemswincontrols.Lih.igm[0].vg = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            context.Visuelemswincontrols.Lih.igm[0].vf = subBase;
                            context.Visuelemswincontrols.Lih.igm[1].vg = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            // Minor ticks start at lep and reach half the way towards leq.
                            context.Visuelemswincontrols.Lih.igm[1].vf = (short)(subBase + (leq - lep) / 2);
                            apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                            sub += 1;
                        }


                    }

                }



                // bbu == 0 puts the maximum at the top, so label values count down from hze.
                if (bad.bbu == 0)
                {
                    tickValue = (float)(iap.hze - tickIndex * leh);
                }

                else
                {
                    tickValue = (float)(iap.hzd + tickIndex * leh);
                }


                // The value goes through a wrapper so hyw formats it with the current format text.
                FloatWrapper valueWrapper = new FloatWrapper();
                valueWrapper.value = tickValue;
                hyw.SetVariable(valueWrapper, GlobalContext);
                tickValue = (float)valueWrapper.value;
                // Ct.zm selects both the buffer and the call: hxo, Jjn.icb and gh when it is set,
                // and hxn, Jjn.ica and Printf otherwise.
                if (context.Visuelembase.Ct.zm)
                {
                    hyw.ew = hxo.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.icb & 0xFFFFFFFF;
                    hyw.gh(hxq.np, GlobalContext);
                }

                else
                {
                    hyw.ew = hxn.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.ica & 0xFFFFFFFF;
                    hyw.Printf(hxq.np, GlobalContext);
                }
                // text is whatever hyw left in ew after formatting.
                text = hyw.ew;

                // Each label box spans ±textHalfSize around its tick and is drawn with a centring
                // flag, so wide labels never cut off.
                textRect.ahu[(int)context.Visuelembase.E.apr].vg = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apt].vg = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apu].vg = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.aps].vg = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apr].vf = (short)(leq + 2);
                // Labels run from leq + 2 to amg.uc - 2, to the right of the tick band.
                textRect.ahu[(int)context.Visuelembase.E.apt].vf = (short)(amg.uc - 2);
                textRect.ahu[(int)context.Visuelembase.E.apu].vf = (short)(leq + 2);
                textRect.ahu[(int)context.Visuelembase.E.aps].vf = (short)(amg.uc - 2);

                apg.rz(textRect, gjk.rg, text, context.Visuelembase.Ct.zm, 4, true, ami, qp, GlobalContext);

                tick += 1;
            }


            return zd_return;
        }

        /// <summary>
        /// Keeps a divisor away from zero while keeping its sign. Magnitudes below 0.00001 are
        /// replaced by ±0.00001, and an exact 0 becomes +0.00001. Callers therefore get a large
        /// finite quotient rather than an infinity or NaN.
        /// </summary>
        public virtual float haj(float dx, IGlobalContext GlobalContext)
        {
            float zd_return = 0;
            // dx = 0.000003 returns 0.00001, dx = -0.000003 returns -0.00001, and dx = 0.5 comes
            // back unchanged.
            if ((float)System.Math.Abs(dx) < 0.00001f)
            {

                if (dx < 0)
                {
                    zd_return = -0.00001f;
                }

                else
                {
                    zd_return = 0.00001f;
                }

            }

            else
            {
                zd_return = dx;
            }

            return zd_return;
        }

        /// <summary>
        /// Draws a focus frame around the knob when the element is enabled. The knob is shifted by
        /// the element origin amh, and the frame is widened by adf on every side.
        /// </summary>
        public virtual bool acc(Du ux, Ea add, Ed ade, short adf, short adc, long wa, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            add = (Ea)add.__getDeepCopy(GlobalContext);
            ade = (Ed)ade.__getDeepCopy(GlobalContext);
            bool zd_return = false;

            Em knob = new Em(GlobalContext);
            Em frame = new Em(GlobalContext);


            // Nothing is drawn while ue is set, and the method returns false in every case.
            if (!gjl.ue)
            {
                knob = (Em)lez.__getDeepCopy(GlobalContext);

                // lez is in element coordinates. Br moves the knob by amh's first corner, which
                // amw builds from the element's position.
                context.Visuelembase.Br(knob, amh.ahu[0].vf, amh.ahu[0].vg, GlobalContext);
                frame = (Em)knob.__getDeepCopy(GlobalContext);

                // knob goes through Bt with the line width for the rb visibility test. frame goes
                // through Bi with adf, and frame is what qj draws.
                context.Visuelembase.Bt(knob, ade.vi, GlobalContext);

                context.Visuelembase.Bi(frame, adf, adf, adf, adf, GlobalContext);
                if (ami.agg.ahg.rb(knob, ami, GlobalContext))
                {


                    ami.agg.ahg.qj(frame, 0, ade, add, true, ami, ami.cb, GlobalContext);
                }


            }

            return zd_return;
        }

        /// <summary>
        /// Keyboard and focus handling. Arrow keys step the bound value by 1, never past hzd or
        /// hze. Only the keys along the slider's orientation change the value.
        /// </summary>
        public virtual long acz(Dz qo, Du ux, Du uy, long acf, long acg, short[] ach, IVisualElementIEC aci, short ada, short adb, short adc, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            long zd_return = 0;
            bool handled = false;
            bool rejected = false;
            Fe knobRect = new Fe(GlobalContext);
            Em knob = new Em(GlobalContext);

            long result = 0;

            // The default answer is aaz. It stays unless a branch below sets result, or the
            // handled path at the end takes Bq's answer.
            zd_return = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;

            if (acf == context.Visuelembase.Cv.aau)
            {
                // For aau the key counts as handled when entry adc of ach equals adb.
                if (ach[(int)adc] == adb)
                {
                    handled = true;
                }


            }

            else
            {
                if (acf == context.Visuelembase.Cv.aav)
                {
                    // aav is handled only when aci is this element's amo and acy allows input.
                    if ((object)aci == (object)amo)
                    {
                        if (acy(GlobalContext))
                        {
                            handled = true;
                        }


                    }

                }

                else
                {
                    if (acf == context.Visuelembase.Cv.aam || acf == context.Visuelembase.Cv.aan)
                    {
                        // For aam and aan, a false Bp with input allowed marks the key as handled.
                        // A true Bp marks it rejected.
                        if (!context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                        {
                            if (acy(GlobalContext))
                            {
                                handled = true;
                            }

                        }

                        else
                        {
                            rejected = true;
                        }

                    }

                    else
                    {
                        if (acf == context.Visuelembase.Cv.aaq)
                        {
                            // The single & evaluates Bp even when the orientation check fails.
                            // That result is needed again in the else branch.
                            if (bad.bbs == 0 & context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                            {
                                if (acy(GlobalContext))
                                {
                                    // On a horizontal slider with bbt == 0, this key lowers the
                                    // value. Reversed scales swap the meaning so the knob moves
                                    // the way the key points.
                                    if (bad.bbt == 0)
                                    {
                                        // The step is 1 in value units, independent of gwx. The
                                        // limit test uses the value read before the step.
                                        if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) > iap.hzd)
                                        {

                                            if (!(hzz == context.Visuelembase.E.yd))
                                            {
                                                hzz.bvl((float)(hzz.GetValue(GlobalContext) - 1), ami, 0, GlobalContext);
                                                handled = true;
                                                result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                            }

                                        }

                                        else
                                        {
                                            // At the limit the key is reported as not handled,
                                            // which lets it pass on to other elements.
                                            handled = false;
                                            result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                        }
                                    }

                                    else
                                    {
                                        if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) < iap.hze)
                                        {

                                            if (!(hzz == context.Visuelembase.E.yd))
                                            {
                                                hzz.bvl((float)(hzz.GetValue(GlobalContext) + 1), ami, 0, GlobalContext);
                                                handled = true;
                                                result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                            }

                                        }

                                        else
                                        {
                                            handled = false;
                                            result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                        }
                                    }
                                }
                            }

                            else
                            {

                                // This branch is reached both when bbs is not 0 and when Bp is
                                // false. On a vertical slider with Bp true it rejects the key,
                                // which bumps lfl below. With Bp false it is handled like aam.
                                if (!context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                {
                                    if (acy(GlobalContext))
                                    {
                                        handled = true;
                                    }

                                }

                                else
                                {
                                    rejected = true;
                                }

                            }

                        }

                        else
                        {
                            if (acf == context.Visuelembase.Cv.aas)
                            {
                                // aas mirrors aaq: with bbt == 0 it raises the value, and with bbt
                                // == 1 it lowers it.
                                if (bad.bbs == 0 & context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                {
                                    if (acy(GlobalContext))
                                    {
                                        if (bad.bbt == 0)
                                        {
                                            if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) < iap.hze)
                                            {

                                                if (!(hzz == context.Visuelembase.E.yd))
                                                {
                                                    hzz.bvl((float)(hzz.GetValue(GlobalContext) + 1), ami, 0, GlobalContext);
                                                    handled = true;
                                                    result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                                }

                                            }

                                            else
                                            {
                                                handled = false;
                                                result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                            }
                                        }

                                        else
                                        {
                                            if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) > iap.hzd)
                                            {

                                                if (!(hzz == context.Visuelembase.E.yd))
                                                {
                                                    hzz.bvl((float)(hzz.GetValue(GlobalContext) - 1), ami, 0, GlobalContext);
                                                    handled = true;
                                                    result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                                }

                                            }

                                            else
                                            {
                                                handled = false;
                                                result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                            }
                                        }
                                    }
                                }

                                else
                                {

                                    if (!context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                    {
                                        if (acy(GlobalContext))
                                        {
                                            handled = true;
                                        }


                                    }

                                    else
                                    {
                                        rejected = true;
                                    }

                                }

                            }

                            else
                            {
                                if (acf == context.Visuelembase.Cv.aar)
                                {
                                    // aar and aat step the value only on a vertical slider (bbs ==
                                    // 1). With bbu == 1, aar lowers the value and aat raises it.
                                    // With any other bbu the two swap.
                                    if (bad.bbs == 1 & context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                    {
                                        if (acy(GlobalContext))
                                        {
                                            if (bad.bbu == 1)
                                            {
                                                if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) > iap.hzd)
                                                {

                                                    if (!(hzz == context.Visuelembase.E.yd))
                                                    {
                                                        hzz.bvl((float)(hzz.GetValue(GlobalContext) - 1), ami, 0, GlobalContext);
                                                        handled = true;
                                                        result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                                    }

                                                }

                                                else
                                                {
                                                    handled = false;
                                                    result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                                }

                                            }

                                            else
                                            {
                                                if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) < iap.hze)
                                                {

                                                    if (!(hzz == context.Visuelembase.E.yd))
                                                    {
                                                        hzz.bvl((float)(hzz.GetValue(GlobalContext) + 1), ami, 0, GlobalContext);
                                                        handled = true;
                                                        result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                                    }

                                                }

                                                else
                                                {
                                                    handled = false;
                                                    result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                                }

                                            }

                                        }

                                    }

                                    else
                                    {

                                        if (!context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                        {
                                            if (acy(GlobalContext))
                                            {
                                                handled = true;
                                            }

                                        }

                                        else
                                        {
                                            rejected = true;
                                        }

                                    }

                                }

                                else
                                {
                                    if (acf == context.Visuelembase.Cv.aat)
                                    {
                                        if (bad.bbs == 1 & context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                        {
                                            if (acy(GlobalContext))
                                            {
                                                if (bad.bbu == 1)
                                                {
                                                    if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) < iap.hze)
                                                    {

                                                        if (!(hzz == context.Visuelembase.E.yd))
                                                        {
                                                            hzz.bvl((float)(hzz.GetValue(GlobalContext) + 1), ami, 0, GlobalContext);
                                                            handled = true;
                                                            result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                                        }

                                                    }

                                                    else
                                                    {
                                                        handled = false;
                                                        result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                                    }

                                                }

                                                else
                                                {
                                                    if (!(hzz == context.Visuelembase.E.yd) && hzz.GetValue(GlobalContext) > iap.hzd)
                                                    {

                                                        if (!(hzz == context.Visuelembase.E.yd))
                                                        {
                                                            hzz.bvl((float)(hzz.GetValue(GlobalContext) - 1), ami, 0, GlobalContext);
                                                            handled = true;
                                                            result = context.Visuelembase.Cv.abd & 0xFFFFFFFF;
                                                        }

                                                    }

                                                    else
                                                    {
                                                        handled = false;
                                                        result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                                    }

                                                }

                                            }

                                        }

                                        else
                                        {

                                            if (!context.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext))
                                            {
                                                if (acy(GlobalContext))
                                                {
                                                    handled = true;
                                                }

                                            }

                                            else
                                            {
                                                rejected = true;
                                            }

                                        }

                                    }

                                    else
                                    {
                                        // Any other event code leaves the key unhandled, with aaz.
                                        handled = false;
                                        result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
                                    }

                                }

                            }

                        }

                    }

                }

            }


            // acy is asked again here. Only when input is allowed and a branch marked the key as
            // handled does the element record itself in uy.afq.
            if (acy(GlobalContext) && handled)
            {

                uy.afq = this;


                knob = (Em)lez.__getDeepCopy(GlobalContext);

                context.Visuelembase.Br(knob, amh.ahu[0].vf, amh.ahu[0].vg, GlobalContext);

                // The knob is shifted by amh's first corner, as in acc, before Cg turns it into a
                // rectangle for Bq.
                knobRect = context.Visuelembase.Cg(knob, GlobalContext);

                zd_return = context.Visuelembase.Bq(ami, uy, knobRect, ada, adb, adc, GlobalContext) & 0xFFFFFFFF;
                // A value step has already put abd into result, which wins over Bq's answer.
                // Otherwise Bq's answer is returned.
                if (result == 0)
                {
                    result = zd_return & 0xFFFFFFFF;
                }
            }

            // A rejected key bumps lfl, which cs feeds into the checksum, so the element is
            // redrawn.
            if (rejected)
            {

                // lfl wraps at 32 bits rather than growing without bound.
                lfl = lfl + 1 & 0xFFFFFFFF;
                // Rejection and handling exclude each other, so a rejected key always ends with
                // aaz.
                result = context.Visuelembase.Cv.aaz & 0xFFFFFFFF;
            }

            zd_return = result & 0xFFFFFFFF;
            return zd_return;
        }

        /// <summary>
        /// On a press outside the knob, decides which way a page step goes and builds gxi, the
        /// highlighted part of the track between the knob and the side that was pressed.
        /// </summary>
        public virtual void gye(Em gyg, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // Nothing happens without a page step or in jump mode, and gxi then keeps its previous
            // shape.
            if (!(gwx == 0f) && !gzv)
            {
                // gxi starts as the whole track lev. The edge facing the knob is then moved to the
                // knob's near edge, so gxi covers the track from the pressed end up to the knob.
                gxi = (Em)lev.__getDeepCopy(GlobalContext);
                if (bad.bbs == 0)
                {
                    // With a normal horizontal scale, a press left of the knob lowers the value
                    // (gxk) and a press to its right raises it (gxj). When bbt == 1 the two
                    // directions swap.
                    if (bad.bbt == 0)
                    {
                        if (gxc.vf < gyg.ahu[(int)context.Visuelembase.E.apr].vf)
                        {


                            gxk = true;

                            gxi.ahu[(int)context.Visuelembase.E.aps].vf = gyg.ahu[(int)context.Visuelembase.E.apr].vf;
                            gxi.ahu[(int)context.Visuelembase.E.apt].vf = gyg.ahu[(int)context.Visuelembase.E.apr].vf;
                            // Styles 8 and 10 extend the highlight by ley so it reaches under the
                            // knob's half-length.
                            if (lff == 8 || lff == 10)
                            {

                                gxi.ahu[(int)context.Visuelembase.E.aps].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.aps].vf + ley);
                                gxi.ahu[(int)context.Visuelembase.E.apt].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.apt].vf + ley);

                            }

                        }

                        else
                        {
                            // A press that lies between the knob's two edges sets neither flag,
                            // and gxi stays the full track.
                            if (gyg.ahu[(int)context.Visuelembase.E.aps].vf < gxc.vf)
                            {


                                gxj = true;

                                gxi.ahu[(int)context.Visuelembase.E.apr].vf = gyg.ahu[(int)context.Visuelembase.E.aps].vf;
                                gxi.ahu[(int)context.Visuelembase.E.apu].vf = gyg.ahu[(int)context.Visuelembase.E.aps].vf;
                                if (lff == 8 || lff == 10)
                                {

                                    gxi.ahu[(int)context.Visuelembase.E.apr].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.apr].vf - ley);
                                    gxi.ahu[(int)context.Visuelembase.E.apu].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.apu].vf - ley);

                                }

                            }

                        }

                    }

                    else
                    {
                        if (gxc.vf < gyg.ahu[(int)context.Visuelembase.E.apr].vf)
                        {


                            gxj = true;

                            gxi.ahu[(int)context.Visuelembase.E.aps].vf = gyg.ahu[(int)context.Visuelembase.E.apr].vf;
                            gxi.ahu[(int)context.Visuelembase.E.apt].vf = gyg.ahu[(int)context.Visuelembase.E.apr].vf;
                            if (lff == 8 || lff == 10)
                            {

                                gxi.ahu[(int)context.Visuelembase.E.aps].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.aps].vf + ley);
                                gxi.ahu[(int)context.Visuelembase.E.apt].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.apt].vf + ley);

                            }

                        }

                        else
                        {
                            if (gyg.ahu[(int)context.Visuelembase.E.aps].vf < gxc.vf)
                            {


                                gxk = true;

                                gxi.ahu[(int)context.Visuelembase.E.apr].vf = gyg.ahu[(int)context.Visuelembase.E.aps].vf;
                                gxi.ahu[(int)context.Visuelembase.E.apu].vf = gyg.ahu[(int)context.Visuelembase.E.aps].vf;
                                if (lff == 8 || lff == 10)
                                {

                                    gxi.ahu[(int)context.Visuelembase.E.apr].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.apr].vf - ley);
                                    gxi.ahu[(int)context.Visuelembase.E.apu].vf = (short)(gxi.ahu[(int)context.Visuelembase.E.apu].vf - ley);

                                }

                            }

                        }

                    }

                }

                else
                {
                    // bbu == 1 puts hzd at the top, so a press above the knob lowers the value.
                    if (bad.bbu == 1)
                    {
                        if (gxc.vg < gyg.ahu[(int)context.Visuelembase.E.apr].vg)
                        {


                            gxk = true;

                            gxi.ahu[(int)context.Visuelembase.E.apu].vg = gyg.ahu[(int)context.Visuelembase.E.apr].vg;
                            gxi.ahu[(int)context.Visuelembase.E.apt].vg = gyg.ahu[(int)context.Visuelembase.E.apr].vg;
                            if (lff == 8 || lff == 10)
                            {

                                gxi.ahu[(int)context.Visuelembase.E.apu].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.apu].vg + ley);
                                gxi.ahu[(int)context.Visuelembase.E.apt].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.apt].vg + ley);

                            }

                        }

                        else
                        {
                            if (gyg.ahu[(int)context.Visuelembase.E.apu].vg < gxc.vg)
                            {


                                gxj = true;

                                gxi.ahu[(int)context.Visuelembase.E.apr].vg = gyg.ahu[(int)context.Visuelembase.E.apu].vg;
                                gxi.ahu[(int)context.Visuelembase.E.aps].vg = gyg.ahu[(int)context.Visuelembase.E.apu].vg;
                                if (lff == 8 || lff == 10)
                                {

                                    gxi.ahu[(int)context.Visuelembase.E.apr].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.apr].vg - ley);
                                    gxi.ahu[(int)context.Visuelembase.E.aps].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.aps].vg - ley);

                                }

                            }

                        }

                    }

                    else
                    {
                        // With bbu == 0 the meaning flips: a press above the knob raises the
                        // value, and a press below it lowers the value.
                        if (gxc.vg < gyg.ahu[(int)context.Visuelembase.E.apr].vg)
                        {


                            gxj = true;

                            gxi.ahu[(int)context.Visuelembase.E.apu].vg = gyg.ahu[(int)context.Visuelembase.E.apr].vg;
                            gxi.ahu[(int)context.Visuelembase.E.apt].vg = gyg.ahu[(int)context.Visuelembase.E.apr].vg;
                            if (lff == 8 || lff == 10)
                            {

                                gxi.ahu[(int)context.Visuelembase.E.apu].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.apu].vg + ley);
                                gxi.ahu[(int)context.Visuelembase.E.apt].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.apt].vg + ley);

                            }

                        }

                        else
                        {
                            if (gyg.ahu[(int)context.Visuelembase.E.apu].vg < gxc.vg)
                            {


                                gxk = true;

                                gxi.ahu[(int)context.Visuelembase.E.apr].vg = gyg.ahu[(int)context.Visuelembase.E.apu].vg;
                                gxi.ahu[(int)context.Visuelembase.E.aps].vg = gyg.ahu[(int)context.Visuelembase.E.apu].vg;
                                if (lff == 8 || lff == 10)
                                {

                                    gxi.ahu[(int)context.Visuelembase.E.apr].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.apr].vg - ley);
                                    gxi.ahu[(int)context.Visuelembase.E.aps].vg = (short)(gxi.ahu[(int)context.Visuelembase.E.aps].vg - ley);

                                }

                            }

                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same as lhb for a scale on the left, between len and leo. Labels fill the space from x =
        /// 2 up to the tick marks.
        /// </summary>
        public virtual bool lhd(Bg apg, Bf qp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;

            bool zd_return = false;

            short tick = 0;
            short tickIndex = 0;
            short tickPos = 0;
            V point = new V(GlobalContext);
            Em textRect = new Em(GlobalContext);
            float tickValue = 0;
            char[] text;

            short textHalfSize = 50;
            float subStep = 0;
            float subPos = 0;
            float nextPos = 0;
            short subBase = 0;
            short sub = 0;

            aph.fl = 2;
            aph.ahv = context.Visuelemswincontrols.Lih.igm;


            if (leg == 0)
            {
                return zd_return;
            }


            tick = 0;

            while (tick <= leg - 1)
            {

                tickIndex = tick;
                tickPos = __ConversionFunctions.DINT_TO_INT((int)(let + tick * lei + 0.5f));

                point.vg = tickPos;
                point.vf = len;
                context.Visuelemswincontrols.Lih.igm[0] = (V)point.__getDeepCopy(GlobalContext);

                point.vf = leo;
                context.Visuelemswincontrols.Lih.igm[1] = (V)point.__getDeepCopy(GlobalContext);

                apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                if (lfe > 0)
                {
                    if (!(tick == leg - 1))
                    {

                        subPos = tickPos;
                        nextPos = __ConversionFunctions.DINT_TO_INT((int)(let + (tick + 1) * lei + 0.5f));
                        // Minor ticks start at leo and reach half the way towards len, mirroring
                        // lhb.
                        subBase = leo;

                        subStep = (float)((nextPos - subPos) / lfe);

                        sub = 1;

                        while (sub <= lfe - 1)
                        {

                            subPos = (float)(subPos + subStep);
                            context.Visuelemswincontrols.Lih.igm[0].vg = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            context.Visuelemswincontrols.Lih.igm[0].vf = subBase;
                            context.Visuelemswincontrols.Lih.igm[1].vg = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            context.Visuelemswincontrols.Lih.igm[1].vf = (short)(subBase - (leo - len) / 2);
                            apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                            sub += 1;
                        }


                    }

                }



                if (bad.bbu == 0)
                {
                    tickValue = (float)(iap.hze - tickIndex * leh);
                }

                else
                {
                    tickValue = (float)(iap.hzd + tickIndex * leh);
                }


                FloatWrapper valueWrapper = new FloatWrapper();
                valueWrapper.value = tickValue;
                hyw.SetVariable(valueWrapper, GlobalContext);
                tickValue = (float)valueWrapper.value;
                if (context.Visuelembase.Ct.zm)
                {
                    hyw.ew = hxo.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.icb & 0xFFFFFFFF;
                    hyw.gh(hxq.np, GlobalContext);
                }

                else
                {
                    hyw.ew = hxn.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.ica & 0xFFFFFFFF;
                    hyw.Printf(hxq.np, GlobalContext);
                }
                text = hyw.ew;

                textRect.ahu[(int)context.Visuelembase.E.apr].vg = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apt].vg = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apu].vg = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.aps].vg = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apr].vf = 2;
                textRect.ahu[(int)context.Visuelembase.E.apt].vf = (short)(len - 2);
                textRect.ahu[(int)context.Visuelembase.E.apu].vf = 2;
                textRect.ahu[(int)context.Visuelembase.E.aps].vf = (short)(len - 2);

                // The label call passes 6 here, against 4 in lhb, 9 in lhh and 1 in lhj.
                apg.rz(textRect, gjk.rg, text, context.Visuelembase.Ct.zm, 6, true, ami, qp, GlobalContext);

                tick += 1;
            }


            return zd_return;
        }

        public virtual Fe fim(IGlobalContext GlobalContext)
        {

            Fe zd_return = new Fe(GlobalContext);

            Fe rect = new Fe(GlobalContext);

            // The rectangle takes amh's corners 0 and 2 as its two corners and goes through sx,
            // and the result is returned.
            rect.vn = (V)amh.ahu[0].__getDeepCopy(GlobalContext);
            rect.vo = (V)amh.ahu[2].__getDeepCopy(GlobalContext);

            Fe target = rect;
            ami.agg.ahg.sx(target, GlobalContext);
            zd_return = (Fe)rect.__getDeepCopy(GlobalContext);

            return zd_return;
        }

        /// <summary>
        /// Draws the scale above a horizontal track, between lej and lek. Labels sit between y = 2
        /// and the tick marks.
        /// </summary>
        public virtual bool lhh(Bg apg, Bf qp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;

            bool zd_return = false;

            short tick = 0;
            short tickIndex = 0;
            short tickPos = 0;
            V point = new V(GlobalContext);
            Em textRect = new Em(GlobalContext);
            float tickValue = 0;
            char[] text;

            // The label box half size is 100 here and in lhj, against 50 in the vertical drawers
            // lhb and lhd.
            short textHalfSize = 100;
            float subStep = 0;
            float subPos = 0;
            float nextPos = 0;
            short subBase = 0;
            short sub = 0;

            aph.fl = 2;
            aph.ahv = context.Visuelemswincontrols.Lih.igm;


            if (leg == 0)
            {
                return zd_return;
            }


            tick = 0;

            while (tick <= leg - 1)
            {

                tickIndex = tick;
                // Positions start at ler, because the horizontal track runs from ler to les.
                tickPos = __ConversionFunctions.DINT_TO_INT((int)(ler + tick * lei + 0.5f));

                point.vf = tickPos;
                point.vg = lej;
                context.Visuelemswincontrols.Lih.igm[0] = (V)point.__getDeepCopy(GlobalContext);

                point.vg = lek;
                context.Visuelemswincontrols.Lih.igm[1] = (V)point.__getDeepCopy(GlobalContext);

                apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                if (lfe > 0)
                {
                    if (!(tick == leg - 1))
                    {

                        subPos = tickPos;
                        nextPos = __ConversionFunctions.DINT_TO_INT((int)(ler + (tick + 1) * lei + 0.5f));
                        subBase = lek;

                        subStep = (float)((nextPos - subPos) / lfe);

                        sub = 1;

                        while (sub <= lfe - 1)
                        {

                            subPos = (float)(subPos + subStep);
                            context.Visuelemswincontrols.Lih.igm[0].vf = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            context.Visuelemswincontrols.Lih.igm[0].vg = subBase;
                            context.Visuelemswincontrols.Lih.igm[1].vf = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            // Minor ticks start at lek and reach half the way up towards lej.
                            context.Visuelemswincontrols.Lih.igm[1].vg = (short)(subBase - (lek - lej) / 2);
                            apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                            sub += 1;
                        }


                    }

                }



                // bbt == 1 reverses the horizontal scale, so labels count down from hze.
                if (bad.bbt == 1)
                {
                    tickValue = (float)(iap.hze - tickIndex * leh);
                }

                else
                {
                    tickValue = (float)(iap.hzd + tickIndex * leh);
                }


                FloatWrapper valueWrapper = new FloatWrapper();
                valueWrapper.value = tickValue;
                hyw.SetVariable(valueWrapper, GlobalContext);
                tickValue = (float)valueWrapper.value;
                if (context.Visuelembase.Ct.zm)
                {
                    hyw.ew = hxo.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.icb & 0xFFFFFFFF;
                    hyw.gh(hxq.np, GlobalContext);
                }

                else
                {
                    hyw.ew = hxn.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.ica & 0xFFFFFFFF;
                    hyw.Printf(hxq.np, GlobalContext);
                }
                text = hyw.ew;

                textRect.ahu[(int)context.Visuelembase.E.apr].vf = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apt].vf = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apu].vf = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.aps].vf = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apr].vg = 2;
                // Labels sit between 2 and lej - 2, above the tick band.
                textRect.ahu[(int)context.Visuelembase.E.apt].vg = (short)(lej - 2);
                textRect.ahu[(int)context.Visuelembase.E.apu].vg = (short)(lej - 2);
                textRect.ahu[(int)context.Visuelembase.E.aps].vg = 2;

                apg.rz(textRect, gjk.rg, text, context.Visuelembase.Ct.zm, 9, true, ami, qp, GlobalContext);

                tick += 1;
            }


            return zd_return;
        }

        public override bool Initialize(IVisualisationIEC adv, IGlobalContext GlobalContext)
        {
            bool zd_return = false;
            // amm must be set before amw runs, because amw asks it for the translator and the
            // namespace.
            amm = adv;
            aov(adv, GlobalContext);
            return zd_return;
        }

        /// <summary>
        /// Insets a quadrilateral by 2 pixels on every side. It assumes corners are ordered
        /// top-left, top-right, bottom-right, bottom-left.
        /// </summary>
        public virtual bool lhi(Em lii, IGlobalContext GlobalContext)
        {
            bool zd_return = false;

            // Corners 0 and 3 move forward by 2 and corners 1 and 2 move back by 2 on the first
            // axis. On the second axis, corners 0 and 1 move forward and corners 2 and 3 move
            // back.
            lii.ahu[0].vf = (short)(lii.ahu[0].vf + 2);
            lii.ahu[0].vg = (short)(lii.ahu[0].vg + 2);

            lii.ahu[1].vf = (short)(lii.ahu[1].vf - 2);
            lii.ahu[1].vg = (short)(lii.ahu[1].vg + 2);

            lii.ahu[2].vf = (short)(lii.ahu[2].vf - 2);
            lii.ahu[2].vg = (short)(lii.ahu[2].vg - 2);

            lii.ahu[3].vf = (short)(lii.ahu[3].vf + 2);
            lii.ahu[3].vg = (short)(lii.ahu[3].vg - 2);

            return zd_return;
        }

        /// <summary>
        /// Same as lhh for a scale below the track, between lel and lem, with labels reaching to
        /// the element's bottom.
        /// </summary>
        public virtual bool lhj(Bg apg, Bf qp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;

            bool zd_return = false;

            short tick = 0;
            short tickIndex = 0;
            short tickPos = 0;
            V point = new V(GlobalContext);
            Em textRect = new Em(GlobalContext);
            float tickValue = 0;
            char[] text;

            short textHalfSize = 100;
            float subStep = 0;
            float subPos = 0;
            float nextPos = 0;
            short subBase = 0;
            short sub = 0;

            aph.fl = 2;
            aph.ahv = context.Visuelemswincontrols.Lih.igm;


            if (leg == 0)
            {
                return zd_return;
            }


            tick = 0;

            while (tick <= leg - 1)
            {

                tickIndex = tick;
                tickPos = __ConversionFunctions.DINT_TO_INT((int)(ler + tick * lei + 0.5f));

                point.vf = tickPos;
                point.vg = lel;
                context.Visuelemswincontrols.Lih.igm[0] = (V)point.__getDeepCopy(GlobalContext);

                point.vg = lem;
                context.Visuelemswincontrols.Lih.igm[1] = (V)point.__getDeepCopy(GlobalContext);

                apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                if (lfe > 0)
                {
                    if (!(tick == leg - 1))
                    {

                        subPos = tickPos;
                        nextPos = __ConversionFunctions.DINT_TO_INT((int)(ler + (tick + 1) * lei + 0.5f));
                        subBase = lel;

                        subStep = (float)((nextPos - subPos) / lfe);

                        sub = 1;

                        while (sub <= lfe - 1)
                        {

                            subPos = (float)(subPos + subStep);
                            context.Visuelemswincontrols.Lih.igm[0].vf = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            context.Visuelemswincontrols.Lih.igm[0].vg = subBase;
                            context.Visuelemswincontrols.Lih.igm[1].vf = __ConversionFunctions.REAL_TO_INT((float)subPos);
                            context.Visuelemswincontrols.Lih.igm[1].vg = (short)(subBase + (lem - lel) / 2);
                            apg.qx(aph, 1, iiz, iiy, true, false, ami, qp, GlobalContext);

                            sub += 1;
                        }


                    }

                }



                if (bad.bbt == 1)
                {
                    tickValue = (float)(iap.hze - tickIndex * leh);
                }

                else
                {
                    tickValue = (float)(iap.hzd + tickIndex * leh);
                }


                FloatWrapper valueWrapper = new FloatWrapper();
                valueWrapper.value = tickValue;
                hyw.SetVariable(valueWrapper, GlobalContext);
                tickValue = (float)valueWrapper.value;
                if (context.Visuelembase.Ct.zm)
                {
                    hyw.ew = hxo.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.icb & 0xFFFFFFFF;
                    hyw.gh(hxq.np, GlobalContext);
                }

                else
                {
                    hyw.ew = hxn.value;
                    hyw.ex = context.Visuelemswincontrols.Jjn.ica & 0xFFFFFFFF;
                    hyw.Printf(hxq.np, GlobalContext);
                }
                text = hyw.ew;

                textRect.ahu[(int)context.Visuelembase.E.apr].vf = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apt].vf = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apu].vf = (short)(tickPos - textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.aps].vf = (short)(tickPos + textHalfSize);
                textRect.ahu[(int)context.Visuelembase.E.apr].vg = (short)(lem + 2);
                textRect.ahu[(int)context.Visuelembase.E.apt].vg = (short)(amg.ud - 1);
                textRect.ahu[(int)context.Visuelembase.E.apu].vg = (short)(amg.ud - 1);
                textRect.ahu[(int)context.Visuelembase.E.aps].vg = (short)(lem + 2);

                apg.rz(textRect, gjk.rg, text, context.Visuelembase.Ct.zm, 1, true, ami, qp, GlobalContext);

                tick += 1;
            }


            return zd_return;
        }

        public virtual bool arn(bool baj, IGlobalContext GlobalContext)
        {
            // Always returns false and changes nothing.
            bool zd_return = false;
            return zd_return;
        }

        /// <summary>
        /// Rebuilds lfb, the area where a press grabs the knob. It starts as a copy of the knob and
        /// is widened along the track so a small knob stays easy to hit.
        /// </summary>
        public virtual void lhn(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            float ratio = 0;
            short extra = 0;
            short knobSize = 0;
            // lfb is rebuilt from lez on every call, so the widening never accumulates across
            // cycles.
            lfb = (Em)lez.__getDeepCopy(GlobalContext);

            // With no bound variable, lfb stays equal to the knob.
            if (!(hzz == context.Visuelembase.E.yd))
            {
                // With gzv set, a press anywhere starts a drag (see HandleInput), so no enlarged
                // hit area is needed.
                if (gzv)
                {
                    return;
                }


                // A knob already longer than Jjn.jkt is left at its own size.
                if (2 * ley > context.Visuelemswincontrols.Jjn.jkt)
                {
                    return;
                }


                if (bad.bbs == 0)
                {
                    if (!iap.lfn)
                    {
                        // Both sizes are integers, so the aspect ratio is truncated. uc = 200 and
                        // ud = 40 give 5 - 1 = 4; for a square or taller element the ratio is 0 or
                        // negative.
                        ratio = amg.uc / amg.ud - 1;
                    }

                    else
                    {
                        // With a scale, the ratio uses the knob's own cross extent in place of ud.
                        ratio = amg.uc / (lez.ahu[(int)context.Visuelembase.E.apu].vg - lez.ahu[(int)context.Visuelembase.E.apr].vg) - 1;
                    }

                    knobSize = (short)(2 * ley);
                    // The widening is the aspect ratio times the knob length. It is capped at one
                    // knob length on each side, and the total hit length is kept at or below
                    // Jjn.jkt. With ley = 5 and a ratio of 4, 40 is capped to 10.
                    extra = __ConversionFunctions.REAL_TO_INT((float)(ratio * knobSize));
                    extra = System.Math.Min(extra, (short)(ley * 2));
                    if ((ley + extra) * 2 > context.Visuelemswincontrols.Jjn.jkt)
                    {

                        // When the total would exceed Jjn.jkt, each side gets half of what remains
                        // of jkt after the knob's own length 2 * ley.
                        extra = __ConversionFunctions.REAL_TO_INT((context.Visuelemswincontrols.Jjn.jkt - 2 * ley) / 2);
                    }

                    // With a scale drawn, the hit area covers the element's full height, so
                    // presses on the tick labels also grab the knob.
                    if (iap.lfn)
                    {

                        lfb.ahu[(int)context.Visuelembase.E.apr].vg = 0;
                        lfb.ahu[(int)context.Visuelembase.E.apu].vg = amg.ud;
                        lfb.ahu[(int)context.Visuelembase.E.aps].vg = 0;
                        lfb.ahu[(int)context.Visuelembase.E.apt].vg = amg.ud;
                    }

                    // The widened area is clamped to the element's edges so it never extends
                    // outside the element.
                    lfb.ahu[(int)context.Visuelembase.E.apr].vf = System.Math.Max((short)0, (short)(lfb.ahu[(int)context.Visuelembase.E.apr].vf - extra));
                    lfb.ahu[(int)context.Visuelembase.E.apu].vf = lfb.ahu[(int)context.Visuelembase.E.apr].vf;
                    lfb.ahu[(int)context.Visuelembase.E.aps].vf = System.Math.Min(amg.uc, (short)(lfb.ahu[(int)context.Visuelembase.E.aps].vf + extra));
                    lfb.ahu[(int)context.Visuelembase.E.apt].vf = lfb.ahu[(int)context.Visuelembase.E.aps].vf;
                }

                else
                {
                    if (!iap.lfn)
                    {
                        // Vertical case: the same widening along the track, with uc and ud swapped
                        // and the knob's cross extent taken from its first coordinates.
                        ratio = amg.ud / amg.uc - 1;
                    }

                    else
                    {
                        ratio = amg.ud / (lez.ahu[(int)context.Visuelembase.E.apt].vf - lez.ahu[(int)context.Visuelembase.E.apu].vf) - 1;
                    }

                    knobSize = (short)(2 * ley);
                    extra = __ConversionFunctions.REAL_TO_INT((float)(ratio * knobSize));
                    extra = System.Math.Min(extra, (short)(2 * ley));
                    if ((ley + extra) * 2 > context.Visuelemswincontrols.Jjn.jkt)
                    {

                        extra = __ConversionFunctions.REAL_TO_INT((context.Visuelemswincontrols.Jjn.jkt - 2 * ley) / 2);
                    }

                    if (iap.lfn)
                    {

                        lfb.ahu[(int)context.Visuelembase.E.apr].vf = 0;
                        lfb.ahu[(int)context.Visuelembase.E.apu].vf = 0;
                        lfb.ahu[(int)context.Visuelembase.E.aps].vf = amg.uc;
                        lfb.ahu[(int)context.Visuelembase.E.apt].vf = amg.uc;
                    }

                    lfb.ahu[(int)context.Visuelembase.E.apr].vg = System.Math.Max((short)0, (short)(lfb.ahu[(int)context.Visuelembase.E.apr].vg - extra));
                    lfb.ahu[(int)context.Visuelembase.E.aps].vg = lfb.ahu[(int)context.Visuelembase.E.apr].vg;
                    lfb.ahu[(int)context.Visuelembase.E.apu].vg = System.Math.Min(amg.ud, (short)(lfb.ahu[(int)context.Visuelembase.E.apu].vg + extra));
                    lfb.ahu[(int)context.Visuelembase.E.apt].vg = lfb.ahu[(int)context.Visuelembase.E.apu].vg;
                }

            }


        }

        public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // The rectangle comes from ifn's inclusive corners through Cg, without any widening by
            // the line width.
            IVisuStructSimpleRectangle zd_return = new Fe(GlobalContext);
            Em bounds = new Em(GlobalContext);
            ifn(amg, bounds, GlobalContext);

            zd_return = context.Visuelembase.Cg(bounds, GlobalContext);
            return zd_return;
        }

        public virtual void gxx(IGlobalContext GlobalContext)
        {
            // Called on each press before gye, so only the newest press decides the step
            // direction.
            gxj = false;
            gxk = false;
        }

        /// <summary>
        /// Draws the track, or with lig set the page-step highlight over it. Style 8 draws a flat
        /// bar plus the fill lew. Style 10 draws a frame and an inner bar plus a gradient fill.
        /// Style 9 draws a single rectangle. The default draws a two-tone sunken bar.
        /// </summary>
        public virtual void lhq(Bg apg, Bf qp, Em gql, bool lig, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            gql = (Em)gql.__getDeepCopy(GlobalContext);
            Ea colors = new Ea(GlobalContext);
            Ed lineStyle = new Ed(GlobalContext);
            Em rect = new Em(GlobalContext);
            V[] linePoints = { null, null };
            linePoints = __ArrayCopy.__CREATE_0(new int[] { 2 }, GlobalContext);
            linePoints[0] = new V(GlobalContext);
            linePoints[1] = new V(GlobalContext);

            En polyline = new En(GlobalContext);
            V pivot = new V(GlobalContext);
            short angle = 0;
            long gradientColor = 0;

            rect = (Em)gql.__getDeepCopy(GlobalContext);

            if (lff == 8)
            {


                // Style 8 draws one flat bar in afj. For the highlight, the colour becomes an Fq
                // shade and lhi shrinks the bar. The lew fill is drawn only on the normal pass.
                colors.qv = lfg.afj & 0xFFFFFFFF;
                colors.agp = lfg.afj & 0xFFFFFFFF;
                if (lig)
                {

                    colors.qv = context.Visuelembase.Fq(colors.qv, 215, GlobalContext) & 0xFFFFFFFF;
                    colors.agp = colors.qv & 0xFFFFFFFF;
                    lhi(rect, GlobalContext);
                }

                ami.agg.ahg.qj(rect, 1, lineStyle, colors, true, ami, qp, GlobalContext);
                if (!lig)
                {

                    colors.qv = lfh & 0xFFFFFFFF;
                    colors.agp = lfh & 0xFFFFFFFF;
                    ami.agg.ahg.qj(lew, 1, lineStyle, colors, true, ami, qp, GlobalContext);
                }

            }

            else
            {
                if (lff == 10)
                {


                    // Style 10 first draws the outer bar in hpm and hsq. It then draws an inner
                    // bar after Bi, in afj and tw, with tw replaced by an Fq shade for the
                    // highlight.
                    colors.qv = hpm & 0xFFFFFFFF;
                    colors.agp = hsq & 0xFFFFFFFF;
                    ami.agg.ahg.qj(rect, 1, lineStyle, colors, true, ami, qp, GlobalContext);

                    colors.qv = lfg.afj & 0xFFFFFFFF;
                    colors.agp = lfg.tw & 0xFFFFFFFF;
                    if (lig)
                    {

                        colors.agp = context.Visuelembase.Fq(colors.agp, 215, GlobalContext) & 0xFFFFFFFF;
                    }

                    context.Visuelembase.Bi(rect, 2, 2, 2, 2, GlobalContext);
                    ami.agg.ahg.qj(rect, 1, lineStyle, colors, true, ami, qp, GlobalContext);
                    // The gradient runs along the track: 90 for horizontal, 180 for vertical.
                    if (!lig & lex)
                    {
                        if (bad.bbs == 0)
                        {
                            angle = 90;
                        }

                        else
                        {
                            angle = 180;
                        }


                        gradientColor = lfj.qv & 0xFFFFFFFF;
                        colors.agp = lfj.agp & 0xFFFFFFFF;
                        colors.qv = lfj.agp & 0xFFFFFFFF;

                        ami.agg.ahg.atz(lew, 1, lineStyle, colors, gradientColor, angle, pivot, 0, true, true, 0, 0, 0, ami, qp, GlobalContext);
                    }


                }

                else
                {
                    if (lff == 9)
                    {

                        colors.qv = lfg.tw & 0xFFFFFFFF;
                        // Style 9 fills with E.apw on the normal pass and with tw for the
                        // highlight.
                        colors.agp = context.Visuelembase.E.apw & 0xFFFFFFFF;
                        if (lig)
                        {


                            colors.agp = lfg.tw & 0xFFFFFFFF;
                        }

                        ami.agg.ahg.qj(rect, 1, lineStyle, colors, true, ami, qp, GlobalContext);
                    }

                    else
                    {


                        // Default style: both parts get their colours from iiy.agp through Fq,
                        // with different shade arguments for the normal and the highlight pass.
                        colors.qv = iiy.agp & 0xFFFFFFFF;
                        colors.agp = iiy.agp & 0xFFFFFFFF;
                        if (lig)
                        {


                            colors.qv = context.Visuelembase.Fq(iiy.agp, 90, GlobalContext) & 0xFFFFFFFF;
                            colors.agp = colors.qv & 0xFFFFFFFF;
                        }

                        // The dark outline is drawn one pixel smaller on the right and bottom, and
                        // the light inner part one pixel in on the left and top, which gives a
                        // sunken look.
                        rect.ahu[1].vf = (short)(rect.ahu[1].vf - 1);
                        rect.ahu[2].vf = (short)(rect.ahu[2].vf - 1);
                        rect.ahu[2].vg = (short)(rect.ahu[2].vg - 1);
                        rect.ahu[3].vg = (short)(rect.ahu[3].vg - 1);

                        ami.agg.ahg.qj(rect, 0, lineStyle, colors, true, ami, qp, GlobalContext);

                        colors.agp = context.Visuelembase.Fq(iiy.agp, 220, GlobalContext) & 0xFFFFFFFF;
                        colors.qv = colors.agp & 0xFFFFFFFF;
                        if (lig)
                        {


                            colors.qv = context.Visuelembase.Fq(iiy.agp, 170, GlobalContext) & 0xFFFFFFFF;
                            colors.agp = colors.qv & 0xFFFFFFFF;
                        }

                        rect.ahu[0].vf = (short)(rect.ahu[0].vf + 1);
                        rect.ahu[0].vg = (short)(rect.ahu[0].vg + 1);
                        rect.ahu[1].vg = (short)(rect.ahu[1].vg + 1);
                        rect.ahu[3].vf = (short)(rect.ahu[3].vf + 1);

                        // A rectangle that has collapsed to zero width or height is drawn as a
                        // line, because a filled rectangle would not show.
                        if (rect.ahu[3].vf == rect.ahu[1].vf || rect.ahu[2].vg == rect.ahu[1].vg)
                        {

                            polyline.fl = 2;
                            polyline.ahv = linePoints;

                            if (bad.bbs == 0)
                            {
                                // A horizontal track collapses to the line through corners 0 and
                                // 1, a vertical one to the line through corners 1 and 2.
                                linePoints[0] = (V)rect.ahu[0].__getDeepCopy(GlobalContext);
                                linePoints[1] = (V)rect.ahu[1].__getDeepCopy(GlobalContext);
                            }

                            else
                            {
                                linePoints[0] = (V)rect.ahu[1].__getDeepCopy(GlobalContext);
                                linePoints[1] = (V)rect.ahu[2].__getDeepCopy(GlobalContext);
                            }

                            apg.qx(polyline, 1, lineStyle, colors, true, false, ami, qp, GlobalContext);
                        }


                        else
                        {
                            ami.agg.ahg.qj(rect, 0, lineStyle, colors, true, ami, qp, GlobalContext);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Checksum of the scale parameters. Each is scaled by 1,000,000 before conversion, so a
        /// change of 0.5 in a step still alters the sum.
        /// </summary>
        public virtual long ifi(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            long zd_return = 0;


            zd_return = context.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(iap.hzd * 1000000), zd_return, GlobalContext) & 0xFFFFFFFF;
            zd_return = context.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(iap.hze * 1000000), zd_return, GlobalContext) & 0xFFFFFFFF;
            zd_return = context.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(iap.hzf * 1000000), zd_return, GlobalContext) & 0xFFFFFFFF;
            zd_return = context.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(iap.hzg * 1000000), zd_return, GlobalContext) & 0xFFFFFFFF;

            return zd_return;
        }

        /// <summary>
        /// Answers only the bjf query, with the agy flag. Any other query gets zi.
        /// </summary>
        public override short aou(Dt nd, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short zd_return = 0;
            zd_return = context.Visuelembase.Cs.zi;
            if (context.Visuelembase.Cs.bjf == nd.afl)
            {
                nd.aff = __ConversionFunctions.BOOL_TO_DWORD(gjl.agy) & 0xFFFFFFFF;
                zd_return = context.Visuelembase.Cs.zf;
                return zd_return;
            }

            return zd_return;
        }

        /// <summary>
        /// Draws the grip mark on the knob. Style 9 draws a filled inner rectangle. The other
        /// styles draw two lines across the knob. The mark is skipped when the knob's half-length
        /// is under 4 pixels.
        /// </summary>
        public virtual void lht(IGlobalContext GlobalContext)
        {
            Em mark = new Em(GlobalContext);
            short insetX = 0;
            short insetY = 0;
            Ed lineStyle = new Ed(GlobalContext);
            Ea colors = new Ea(GlobalContext);
            V point = new V(GlobalContext);

            V[] firstLine = { null, null };
            V[] secondLine = { null, null };

            En polyline = new En(GlobalContext);
            short halfSize = 0;



            firstLine = __ArrayCopy.__CREATE_0(new int[] { 2 }, GlobalContext);
            firstLine[0] = new V(GlobalContext);
            firstLine[1] = new V(GlobalContext);

            secondLine = __ArrayCopy.__CREATE_0(new int[] { 2 }, GlobalContext);
            secondLine[0] = new V(GlobalContext);
            secondLine[1] = new V(GlobalContext);





            halfSize = 0;

            // The mark starts from lez and is inset by insetX and insetY below.
            mark = (Em)lez.__getDeepCopy(GlobalContext);
            if (lff == 9)
            {
                if (bad.bbs == 0)
                {

                    // The inset is larger across the track than along it, so the mark runs along
                    // the knob's short side.
                    insetX = (short)((mark.ahu[1].vf - mark.ahu[0].vf) / 3);
                    insetY = (short)((mark.ahu[2].vg - mark.ahu[1].vg) / 5);
                }

                else
                {



                    insetX = (short)((mark.ahu[1].vf - mark.ahu[0].vf) / 5);
                    insetY = (short)((mark.ahu[2].vg - mark.ahu[1].vg) / 3);
                }

            }

            else
            {



                if (bad.bbs == 0)
                {

                    halfSize = __ConversionFunctions.REAL_TO_INT((mark.ahu[1].vf - mark.ahu[0].vf) / 2);
                    if (halfSize < 4)
                    {
                        return;
                    }


                    // Other styles, horizontal: a knob 16 wide has halfSize 8 and insetX = 6, so
                    // the two lines stand 4 apart.
                    insetX = __ConversionFunctions.REAL_TO_INT((float)(halfSize * 0.75f));

                    insetY = (short)((mark.ahu[2].vg - mark.ahu[1].vg) / 4);
                }

                else
                {

                    halfSize = __ConversionFunctions.REAL_TO_INT((mark.ahu[2].vg - mark.ahu[1].vg) / 2);
                    if (halfSize < 4)
                    {
                        return;
                    }


                    insetY = __ConversionFunctions.REAL_TO_INT((float)(halfSize * 0.75f));

                    insetX = (short)((mark.ahu[1].vf - mark.ahu[0].vf) / 4);
                }



            }


            mark.ahu[0].vf = (short)(mark.ahu[0].vf + insetX);
            mark.ahu[3].vf = mark.ahu[0].vf;

            mark.ahu[1].vf = (short)(mark.ahu[1].vf - insetX);
            mark.ahu[2].vf = mark.ahu[1].vf;

            mark.ahu[0].vg = (short)(mark.ahu[0].vg + insetY);
            mark.ahu[1].vg = mark.ahu[0].vg;

            mark.ahu[2].vg = (short)(mark.ahu[2].vg - insetY);
            mark.ahu[3].vg = mark.ahu[2].vg;



            // The mark uses lfh while dragging and lfi otherwise.
            if (lfc)
            {


                colors.agp = lfh & 0xFFFFFFFF;
                colors.qv = lfh & 0xFFFFFFFF;
            }

            else
            {


                colors.agp = lfi & 0xFFFFFFFF;
                colors.qv = lfi & 0xFFFFFFFF;
            }

            if (lff == 9)
            {

                ami.agg.ahg.qj(mark, 1, lineStyle, colors, true, ami, ami.cb, GlobalContext);
            }

            else
            {



                polyline.fl = 2;

                // On a horizontal knob the lines join corners 0 to 3 and 1 to 2. On a vertical
                // knob they join 0 to 1 and 3 to 2.
                if (bad.bbs == 0)
                {


                    point.vf = mark.ahu[0].vf;
                    point.vg = mark.ahu[0].vg;
                    firstLine[0] = (V)point.__getDeepCopy(GlobalContext);

                    point.vf = mark.ahu[3].vf;
                    point.vg = mark.ahu[3].vg;
                    firstLine[1] = (V)point.__getDeepCopy(GlobalContext);

                    point.vf = mark.ahu[1].vf;
                    point.vg = mark.ahu[1].vg;
                    secondLine[0] = (V)point.__getDeepCopy(GlobalContext);
                    point.vf = mark.ahu[2].vf;
                    point.vg = mark.ahu[2].vg;
                    secondLine[1] = (V)point.__getDeepCopy(GlobalContext);

                }

                else
                {


                    point.vf = mark.ahu[0].vf;
                    point.vg = mark.ahu[0].vg;
                    firstLine[0] = (V)point.__getDeepCopy(GlobalContext);

                    point.vf = mark.ahu[1].vf;
                    point.vg = mark.ahu[1].vg;
                    firstLine[1] = (V)point.__getDeepCopy(GlobalContext);

                    point.vf = mark.ahu[3].vf;
                    point.vg = mark.ahu[3].vg;
                    secondLine[0] = (V)point.__getDeepCopy(GlobalContext);
                    point.vf = mark.ahu[2].vf;
                    point.vg = mark.ahu[2].vg;
                    secondLine[1] = (V)point.__getDeepCopy(GlobalContext);

                }



                polyline.ahv = firstLine;
                ami.agg.ahg.qx(polyline, 1, lineStyle, colors, false, false, ami, ami.cb, GlobalContext);
                polyline.ahv = secondLine;
                ami.agg.ahg.qx(polyline, 1, lineStyle, colors, false, false, ami, ami.cb, GlobalContext);
            }


        }

        /// <summary>
        /// Converts position and size into a rectangle with an inclusive bottom-right corner. vf =
        /// 10 and uc = 50 give a right edge of 59.
        /// </summary>
        public virtual bool ifn(Eo qk, Em bdu, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            qk = (Eo)qk.__getDeepCopy(GlobalContext);
            bool zd_return = false;
            V bottomRight = new V(GlobalContext);
            V topLeft = new V(GlobalContext);

            topLeft.vf = qk.vf;
            topLeft.vg = qk.vg;
            bottomRight.vf = (short)(qk.vf + qk.uc - 1);
            bottomRight.vg = (short)(qk.vg + qk.ud - 1);

            context.Visuelembase.Cq(topLeft, bottomRight, bdu, GlobalContext);

            return zd_return;
        }

        /// <summary>
        /// Reports whether the element accepts input. It never does while ue or agy is set or while
        /// no input handler gii exists. With a valid index amn the handler has the final word.
        /// </summary>
        public virtual bool acy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            Ff inputHandler = gii;

            if (!gjl.ue & !gjl.agy & !(gii == context.Visuelembase.E.yd))
            {

                if (!(inputHandler == context.Visuelembase.E.yd) & amn >= 0)
                {

                    // A GetElementInfo result of Fg.ali means no input. Any other result allows
                    // it.
                    zd_return = !(inputHandler.GetElementInfo(ami, this, amn, GlobalContext) == context.Visuinputs.Fg.ali);
                }

                else
                {

                    zd_return = true;
                }

            }



            return zd_return;
        }

        /// <summary>
        /// Applies the value change after a press released away from the knob. In page mode (gwx
        /// set, gzv clear) the value moves by one gwx step in the direction gye chose. With gzv
        /// set, the value jumps to the pointer position instead.
        /// </summary>
        public virtual void lhy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;

            short offset = 0;
            short left = 0;
            short right = 0;
            short top = 0;
            short bottom = 0;
            float position = 0;
            float range = 0;

            if (!(gwx == 0f) && !gzv)
            {
                if (gxj)
                {

                    // gxj and gxk are set exclusively by gye and cleared on every new press, so at
                    // most one step is applied per release.
                    hxr = (float)(hxr + gwx);
                }

                if (gxk)
                {

                    hxr = (float)(hxr - gwx);
                }
            }

            else
            {
                if (gzv)
                {

                    if (bad.bbs == 0)
                    {

                        range = (float)(float)(les - ler);
                        if (bad.bbt == 1)
                        {
                            position = (float)(float)(les - gxc.vf);
                        }

                        else
                        {
                            position = (float)(float)(gxc.vf - ler);
                        }

                    }

                    else
                    {

                        range = (float)(float)(leu - let);
                        if (bad.bbu == 0)
                        {
                            position = (float)(float)(leu - gxc.vg);
                        }

                        else
                        {
                            position = (float)(float)(gxc.vg - let);
                        }

                    }

                    // Linear map from pointer to value. With ler = 10, les = 210, a pointer at x =
                    // 110 and a range of 0..100 the result is 50. A zero-length track would divide
                    // by zero here, which would produce an infinity or NaN.
                    hxr = (float)(iap.hzd + (iap.hze - iap.hzd) * position / range);
                }
            }


            // The value is clamped before it is written back, so a page step or a pointer beyond
            // the track end stops at hzd or hze.
            if (hxr < iap.hzd)
            {
                hxr = (float)iap.hzd;
            }

            if (hxr > iap.hze)
            {
                hxr = (float)iap.hze;
            }

            // The knob is repositioned right away from the written value, so it does not lag one
            // cycle behind.
            hzz.bvl((float)hxr, ami, 0, GlobalContext);
            offset = iep(GlobalContext);

            if (bad.bbs == 0)
            {


                // ler = 10, offset = 60 and ley = 5 give left 65 and right 76.
                left = (short)(ler + offset - ley);
                // The right edge gets an extra pixel, so the knob is 2 * ley + 1 wide and centred
                // on the offset. The vertical case below has no such extra pixel.
                right = (short)(ler + offset + ley + 1);
                lez.ahu[(int)context.Visuelembase.E.apr].vf = left;
                lez.ahu[(int)context.Visuelembase.E.aps].vf = right;
                lez.ahu[(int)context.Visuelembase.E.apu].vf = left;
                lez.ahu[(int)context.Visuelembase.E.apt].vf = right;
            }

            else
            {


                top = (short)(let + offset - ley);
                bottom = (short)(let + offset + ley);
                lez.ahu[(int)context.Visuelembase.E.apr].vg = top;
                lez.ahu[(int)context.Visuelembase.E.aps].vg = top;
                lez.ahu[(int)context.Visuelembase.E.apu].vg = bottom;
                lez.ahu[(int)context.Visuelembase.E.apt].vg = bottom;
            }

            // lhn follows because the hit area is derived from the knob that was just moved.
            lhn(GlobalContext);
        }


        /// <summary>
        /// Does nothing in this class. The per-cycle work is in amw.
        /// </summary>
        public override void alb(IGlobalContext GlobalContext)
        { }
        /// <summary>
        /// Builds lew, the filled part of the track from the minimum end up to the knob centre. lex
        /// controls whether it is drawn.
        /// </summary>
        public virtual void lhz(Em gyg, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            lew = (Em)lev.__getDeepCopy(GlobalContext);

            lex = true;

            if (bad.bbs == 0)
            {


                if (bad.bbt == 0)
                {
                    if (lff == 10)
                    {


                        // Style 10 insets the fill inside the track frame, but not on the side
                        // that ends at the knob.
                        context.Visuelembase.Bi(lew, 4, 4, 4, 0, GlobalContext);
                    }


                    // The fill's far edge is the knob's apr edge plus ley, which is the knob
                    // centre because the knob starts at offset - ley.
                    lew.ahu[(int)context.Visuelembase.E.aps].vf = (short)(gyg.ahu[(int)context.Visuelembase.E.apr].vf + ley);
                    lew.ahu[(int)context.Visuelembase.E.apt].vf = (short)(gyg.ahu[(int)context.Visuelembase.E.apr].vf + ley);
                }

                else
                {
                    if (lff == 10)
                    {


                        context.Visuelembase.Bi(lew, 4, 0, 4, 4, GlobalContext);
                    }



                    // Reversed horizontal scale: the fill runs from the knob centre to the right
                    // end of the track instead.
                    lew.ahu[(int)context.Visuelembase.E.apr].vf = (short)(gyg.ahu[(int)context.Visuelembase.E.aps].vf - ley);
                    lew.ahu[(int)context.Visuelembase.E.apu].vf = (short)(gyg.ahu[(int)context.Visuelembase.E.aps].vf - ley);
                }


                if (lff == 10)
                {

                    // If the knob sits so close to the start that the fill would be inverted, it
                    // is not drawn at all.
                    if (lew.ahu[(int)context.Visuelembase.E.apr].vf > lew.ahu[(int)context.Visuelembase.E.aps].vf)
                    {


                        lex = false;
                    }


                }


            }

            else
            {



                // With bbu == 1 the fill runs from the top down to the knob centre. With bbu == 0
                // it runs from the knob centre to the bottom.
                if (bad.bbu == 1)
                {
                    if (lff == 10)
                    {


                        context.Visuelembase.Bi(lew, 4, 4, 0, 4, GlobalContext);
                    }


                    lew.ahu[(int)context.Visuelembase.E.apu].vg = (short)(gyg.ahu[(int)context.Visuelembase.E.apr].vg + ley);
                    lew.ahu[(int)context.Visuelembase.E.apt].vg = (short)(gyg.ahu[(int)context.Visuelembase.E.apr].vg + ley);
                }

                else
                {
                    if (lff == 10)
                    {


                        context.Visuelembase.Bi(lew, 0, 4, 4, 4, GlobalContext);
                    }



                    lew.ahu[(int)context.Visuelembase.E.apr].vg = (short)(gyg.ahu[(int)context.Visuelembase.E.apu].vg - ley);
                    lew.ahu[(int)context.Visuelembase.E.aps].vg = (short)(gyg.ahu[(int)context.Visuelembase.E.apu].vg - ley);
                }


                if (lff == 10)
                {

                    if (lew.ahu[(int)context.Visuelembase.E.apr].vg > lew.ahu[(int)context.Visuelembase.E.apu].vg)
                    {


                        lex = false;
                    }


                }


            }

            // The other styles inset the fill by 2 pixels on every side.
            if (!(lff == 10))
            {


                lhi(lew, GlobalContext);
            }


        }

        /// <summary>
        /// Lays out a horizontal slider. The track runs along x from ler to les. let and leu are
        /// the track's top and bottom around the vertical centre. lej/lek and lel/lem are the y
        /// ranges of the tick marks above and below.
        /// </summary>
        public virtual void lic(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short center = 0;
            short knobStart = 0;
            short knobEnd = 0;
            short scaleLength = 0;
            short offset = 0;
            short halfWidth = 0;
            short trackLength = 0;
            short scaleMargin = 0;

            short margin = 0;
            // Without a scale the track is centred in the full height, and ley + margin is kept
            // free at both ends so the knob never leaves the element.
            if (!iap.lfn)
            {

                // Without a scale, the knob spans from 1 to ud - 1 across the track.
                center = __ConversionFunctions.DINT_TO_INT(amg.ud / 2);
                knobStart = 1;
                knobEnd = (short)(amg.ud - 1);
                lgd(knobStart, knobEnd, amg.ud, amg.uc, GlobalContext);

                if (lff == 8)
                {
                    halfWidth = __ConversionFunctions.REAL_TO_INT(amg.ud / context.Visuelemswincontrols.Jjn.jkv);
                }

                else
                {
                    if (lff == 10)
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT((float)(amg.ud / context.Visuelemswincontrols.Jjn.jkw));
                    }

                    else
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT(amg.ud / context.Visuelemswincontrols.Jjn.jku);
                        if (!(amg.ud < 20))
                        {
                            halfWidth = System.Math.Max((short)2, halfWidth);
                        }

                    }

                }


                // margin is derived from the element length uc through Jjn.jks, so longer elements
                // keep larger free ends.
                margin = __ConversionFunctions.REAL_TO_INT(amg.uc / context.Visuelemswincontrols.Jjn.jks);

                let = (short)(center - halfWidth);
                leu = (short)(center + halfWidth);
                ler = (short)(ley + margin);
                // Worked example: uc = 200, ley = 5 and margin = 5 give ler = 10 and trackLength =
                // 180. With leg = 11, lei = 18 pixels per tick, and les = 10 + 10 * 18 + 1 = 191.
                trackLength = (short)(amg.uc - ley - ley - margin - margin);

                if (!(leg == 1))
                {
                    // trackLength and leg - 1 are both integers, so lei is a truncated whole
                    // number. 185 pixels over 10 ticks gives 18, not 18.5, and the last tick falls
                    // short of the far end.
                    lei = trackLength / (leg - 1);
                    les = (short)(__ConversionFunctions.DINT_TO_INT((int)(ler + (leg - 1) * lei + 0.5f)) + 1);
                }

                else
                {
                    // With a single tick there is no spacing to compute, so the track simply ends
                    // ley + margin before the right edge.
                    les = (short)(amg.uc - ley - margin);
                }

            }

            else
            {

                // lfr == 2 draws ticks on both sides. lfp percent of the height is reserved on
                // each side for them, and the track sits in the middle.
                if (bad.lfr == 2)
                {
                    // offset is the lfp share of the height. With ud = 60 and lfp = 25 it is 15,
                    // leaving scaleLength = 30.
                    offset = __ConversionFunctions.REAL_TO_INT(amg.ud * iap.lfp / 100);
                    // scaleLength is computed from the unclamped offset, so both are clamped
                    // separately below. A percentage over 50 would otherwise give a negative track
                    // height.
                    scaleLength = (short)(amg.ud - offset - offset);

                    if (offset > amg.ud)
                    {
                        offset = amg.ud;
                    }

                    else
                    {
                        if (offset < 0)
                        {
                            offset = 0;
                        }


                    }


                    if (scaleLength > amg.ud)
                    {
                        scaleLength = amg.ud;
                    }

                    else
                    {
                        if (scaleLength < 0)
                        {
                            scaleLength = 0;
                        }


                    }

                    // The track centre is the middle of the reserved band, shifted down by the top
                    // margin.
                    center = (short)(__ConversionFunctions.REAL_TO_INT(scaleLength / 2) + offset);
                    knobStart = offset;
                    knobEnd = (short)(knobStart + scaleLength);
                    // lgd receives the clamped band as the knob's cross extent and scaleLength as
                    // lgt.
                    lgd(knobStart, knobEnd, scaleLength, amg.uc, GlobalContext);
                    if (lff == 8)
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jkv);
                    }

                    else
                    {
                        if (lff == 10)
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT((float)(scaleLength / context.Visuelemswincontrols.Jjn.jkw));
                        }

                        else
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jku);
                            if (!(scaleLength < 20))
                            {
                                halfWidth = System.Math.Max((short)2, halfWidth);
                            }

                        }

                    }

                    // With a scale, scaleMargin from Jjn.jkx takes the place of margin at both
                    // track ends.
                    scaleMargin = __ConversionFunctions.REAL_TO_INT(amg.uc / context.Visuelemswincontrols.Jjn.jkx);
                    let = (short)(center - halfWidth);
                    leu = (short)(center + halfWidth);
                    ler = (short)(ley + scaleMargin);
                    trackLength = (short)(amg.uc - ley - ley - scaleMargin - scaleMargin);

                    if (!(leg == 1))
                    {
                        lei = trackLength / (leg - 1);
                        les = (short)(__ConversionFunctions.DINT_TO_INT((int)(ler + (leg - 1) * lei + 0.5f)) + 1);
                    }

                    else
                    {
                        // margin is still 0 in this branch, so with a single tick the track ends
                        // ley before the right edge.
                        les = (short)(amg.uc - ley - margin);
                    }

                    // The flat styles 8 and 10 use a fixed 2-pixel gap and 8-pixel tick length.
                    // The other styles take both from Jjn.
                    if (lff == 8 || lff == 10)
                    {
                        lek = (short)(offset - 2);
                        lej = (short)(lek - 8);
                        lel = (short)(offset + scaleLength + 2);
                        lem = (short)(lel + 8);
                    }

                    else
                    {
                        lek = (short)(offset - context.Visuelemswincontrols.Jjn.jkq);
                        lej = (short)(lek - context.Visuelemswincontrols.Jjn.jkr);
                        lel = (short)(offset + scaleLength + context.Visuelemswincontrols.Jjn.jkq);
                        lem = (short)(lel + context.Visuelemswincontrols.Jjn.jkr);

                    }

                }

                else
                {
                    // With ticks on one side only, lfp percent of the height is reserved once. lfr
                    // == 0 puts it above the track; otherwise it is below.
                    offset = __ConversionFunctions.REAL_TO_INT(amg.ud * iap.lfp / 100);
                    scaleLength = (short)(amg.ud - offset);

                    if (offset > amg.ud)
                    {
                        offset = amg.ud;
                    }

                    else
                    {
                        if (offset < 0)
                        {
                            offset = 0;
                        }


                    }


                    if (scaleLength > amg.ud)
                    {
                        scaleLength = amg.ud;
                    }

                    else
                    {
                        if (scaleLength < 0)
                        {
                            scaleLength = 0;
                        }


                    }

                    center = __ConversionFunctions.DINT_TO_INT(scaleLength / 2);
                    // Only a scale above the track pushes the track down by offset. A scale below
                    // leaves the track at the top.
                    if (bad.lfr == 0)
                    {
                        center += offset;
                    }

                    if (bad.lfr == 0)
                    {

                        knobStart = offset;
                        knobEnd = (short)(knobStart + scaleLength - 1);
                    }

                    else
                    {
                        // With the scale below, the knob spans 0 to scaleLength across the track.
                        // With it above, the knob spans offset to offset + scaleLength - 1.
                        knobStart = 0;
                        knobEnd = scaleLength;
                    }

                    lgd(knobStart, knobEnd, scaleLength, amg.uc, GlobalContext);
                    if (lff == 8)
                    {
                        halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jkv);
                    }

                    else
                    {
                        if (lff == 10)
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT((float)(scaleLength / context.Visuelemswincontrols.Jjn.jkw));
                        }

                        else
                        {
                            halfWidth = __ConversionFunctions.REAL_TO_INT(scaleLength / context.Visuelemswincontrols.Jjn.jku);
                            if (!(scaleLength < 20))
                            {
                                halfWidth = System.Math.Max((short)2, halfWidth);
                            }

                        }

                    }

                    scaleMargin = __ConversionFunctions.REAL_TO_INT(amg.uc / context.Visuelemswincontrols.Jjn.jkx);
                    let = (short)(center - halfWidth);
                    leu = (short)(center + halfWidth);
                    ler = (short)(ley + scaleMargin);
                    trackLength = (short)(amg.uc - ley - ley - scaleMargin - scaleMargin);

                    if (!(leg == 1))
                    {
                        lei = trackLength / (leg - 1);
                        les = (short)(__ConversionFunctions.DINT_TO_INT((int)(ler + (leg - 1) * lei + 0.5f)) + 1);
                    }

                    else
                    {
                        les = (short)(amg.uc - ley - margin);
                    }

                    // Only the tick band on the chosen side is recomputed. The other pair keeps
                    // its previous values and is not drawn.
                    if (bad.lfr == 0)
                    {
                        if (lff == 8 || lff == 10)
                        {
                            lek = (short)(offset - 2);
                            lej = (short)(lek - 8);
                        }

                        else
                        {
                            lek = (short)(offset - context.Visuelemswincontrols.Jjn.jkq);
                            lej = (short)(lek - context.Visuelemswincontrols.Jjn.jkr);
                        }

                    }

                    else
                    {
                        if (lff == 8 || lff == 10)
                        {
                            lel = (short)(scaleLength + 2);
                            lem = (short)(lel + 8);
                        }

                        else
                        {
                            lel = (short)(scaleLength + context.Visuelemswincontrols.Jjn.jkq);
                            lem = (short)(lel + context.Visuelemswincontrols.Jjn.jkr);
                        }

                    }

                }

            }



            // The knob spans the track's vertical extent. Its x edges are set later from the
            // value, in amw or lhy.
            lez.ahu[(int)context.Visuelembase.E.apr].vg = knobStart;
            lez.ahu[(int)context.Visuelembase.E.aps].vg = knobStart;
            lez.ahu[(int)context.Visuelembase.E.apu].vg = knobEnd;
            lez.ahu[(int)context.Visuelembase.E.apt].vg = knobEnd;

            // The hit area must be rebuilt whenever the knob rectangle changes, because
            // HandleInput tests presses against lfb.
            lhn(GlobalContext);
        }

        /// <summary>
        /// Pointer handling. A press on the knob's hit area starts a drag. A press elsewhere on the
        /// track either drags (gzv) or prepares a page step that is applied on release.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            bool keyDown = false;
            long keyCode = 0;
            long keyFlags = 0;
            V point = new V(GlobalContext);
            IVisualElementIEC element = null;
            Em bounds = new Em(GlobalContext);
            Eo area = new Eo(GlobalContext);
            // A disabled or locked element (ue or agy) ignores input entirely, including the call
            // to Gv.
            if (!gjl.agy & !gjl.ue)
            {
                // Without a bound variable, all pointer logic is skipped, but Gv is still called.
                if (!(hzz == context.Visuelembase.E.yd))
                {
                    if (((Fc)vk).ajk == context.Cmpvisuhandler.Fd.akn | ((Fc)vk).ajk == context.Cmpvisuhandler.Fd.akm)
                    {

                        keyDown = ((Fc)vk).ajk == context.Cmpvisuhandler.Fd.akn;
                        keyCode = ((Fc)vk).aff & 0xFFFFFFFF;
                        keyFlags = ((Fc)vk).afg & 0xFFFFFFFF;

                    }

                    // area gets only the size, its position fields stay as constructed, and Hj
                    // turns it into bounds for the inside test.
                    area.ud = amg.ud;
                    area.uc = amg.uc;
                    context.Visuelembase.Hj(area, bounds, GlobalContext);

                    // The event position from Bv goes through sy before the element's offset is
                    // subtracted.
                    point = ami.agg.ahg.sy(context.Visuelembase.Bv((Fc)vk, GlobalContext), GlobalContext);

                    // The pointer is made relative to the element's origin, because all geometry
                    // here (lez, lfb, ler..leu) is in element coordinates.
                    point.vf = (short)(point.vf - amg.vf);

                    point.vg = (short)(point.vg - amg.vg);
                    Fc pointerEvent = (Fc)vk;
                    // A pointer that has left the element still counts while this element holds
                    // the input capture, so a drag continues outside its bounds.
                    bool focused = ami.agk.bnh.bma(this, pointerEvent, GlobalContext);
                    if (context.Visuelembase.Cl(point, bounds, GlobalContext) || focused)
                    {
                        gxc = (V)point.__getDeepCopy(GlobalContext);
                        if (((Fc)vk).ajk == context.Cmpvisuhandler.Fd.akg)
                        {

                            // The page-direction flags of an earlier press are cleared before the
                            // new press decides again.
                            gxx(GlobalContext);
                            // lfc records whether the press hit lfb. Jump mode or a page step may
                            // change the outcome below.
                            lfc = context.Visuelembase.Cl(gxc, lfb, GlobalContext);

                            if (!lfc)
                            {


                                if (gzv)
                                {

                                    lfc = true;
                                }

                                else
                                {

                                    lfd = true;

                                    gye(lez, GlobalContext);
                                }


                            }
                            element = this;
                            Fc inputEvent = (Fc)vk;


                            // Capturing the input on press is what makes the later release and
                            // move events reach this element even outside its bounds.
                            ami.agk.bnh.blv(element, inputEvent, GlobalContext);

                        }

                        else
                        {
                            if (((Fc)vk).ajk == context.Cmpvisuhandler.Fd.akh)
                            {
                                Fc inputEvent = (Fc)vk;
                                bool released = ami.agk.bnh.blt(this, inputEvent, GlobalContext);
                                // Only the release that ends the capture applies the page step.
                                // Stray releases without a preceding press do nothing.
                                if (released)
                                 {



                                    // The drag ends on the release that ends the capture, and a
                                    // pending page step is applied only then.
                                    lfc = false;
                                    if (lfd)
                                    {

                                        lfd = false;

                                        lhy(GlobalContext);
                                    }


                                }

                            }

                        }


                    }

                    else
                    {
                        if (((Fc)vk).ajk == context.Cmpvisuhandler.Fd.akh)
                        {
                            Fc inputEvent = (Fc)vk;
                            bool releasedOutside = ami.agk.bnh.blt(this, inputEvent, GlobalContext);
                            if (releasedOutside)
                            {



                                // A capture-ending release outside the element stops a drag. No
                                // page step is applied, because lfd is cleared right after.
                                lfc = false;
                            }


                        }

                        // Leaving the element cancels a pending page step, so no step is applied
                        // on a later release.
                        lfd = false;
                    }
                }

                // Gv receives every event that passes the ue and agy check, and its result is what
                // HandleInput returns.
                zd_return = context.Visuelembase.Gv((Fc)vk, ami, amo, GlobalContext);
            }

            return zd_return;
        }

        /// <summary>
        /// Per-cycle update. It refreshes the outer rectangle, the animated state, the label text
        /// and the page step, then derives the value and places the knob.
        /// </summary>
        public override bool amw(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            IVisuTextTranslator translator = null;
            short offset = 0;
            short left = 0;
            short right = 0;
            short top = 0;
            short bottom = 0;
            V bottomRight = new V(GlobalContext);
            V topLeft = new V(GlobalContext);
            float range = 0;
            float position = 0;
            topLeft.vf = amg.vf;
            topLeft.vg = amg.vg;
            // Below handler level Fd.ala the bottom-right corner is inclusive (size - 1). From
            // that level on it is exclusive.
            if (ami.agg.aho < context.Cmpvisuhandler.Fd.ala)
            {


                bottomRight.vf = (short)(amg.vf + amg.uc - 1);
                bottomRight.vg = (short)(amg.vg + amg.ud - 1);
            }

            else
            {


                bottomRight.vf = (short)(amg.vf + amg.uc);
                bottomRight.vg = (short)(amg.vg + amg.ud);
            }

            // amh gets these corners. acc, acz and fim use it to offset the knob or to build
            // rectangles.
            context.Visuelembase.Cq(topLeft, bottomRight, amh, GlobalContext);

            // The animation object receives gjl, applies its changes, and the result is copied
            // back. The element keeps its own instance that gih cannot keep a reference into.
            if (!(gih == context.Visuelembase.E.yd))
            {
                gih.ek = gjl;

                gih.alb(GlobalContext);
                gjl = (Ef)gih.ek.__getDeepCopy(GlobalContext);
            }

            // amk is the inverse of gjl.ue after the animation has run.
            amk = !gjl.ue;

            // amm is the visualisation stored by Initialize.
            translator = amm.GetTranslator(GlobalContext);

            hxq.np = iap.iaz.ibb;
            translator.GetLanguageText(hxq, null, amm.GetNamespace(GlobalContext), iap.iaz.hte.value, null, GlobalContext);

            if (!(bac == context.Visuelembase.E.yd))
            {
                // gwx is read again every cycle, so a change of bac takes effect on the next page
                // step.
                gwx = (float)bac.GetValue(GlobalContext);

                // The page step is capped at the full range plus one, so a single step always
                // reaches the other end.
                if (gwx > iap.hze - iap.hzd + 1f)
                {
                    gwx = (float)(iap.hze - iap.hzd + 1f);
                }

            }

            // Without a bound variable the knob rests at the midpoint of the range: (hze + hzd) /
            // 2.
            if (hzz == context.Visuelembase.E.yd)
            {

                // hzd = 0 and hze = 100 put the knob at 50.
                hxr = (float)((iap.hze + iap.hzd) / 2.0);
            }

            else
            {
                // While dragging, the value follows the pointer. Otherwise it follows the
                // variable, so outside changes move the knob.
                if (lfc)
                {

                    if (bad.bbs == 0)
                    {

                        range = (float)(float)(les - ler);
                        if (bad.bbt == 1)
                        {
                            position = (float)(float)(les - gxc.vf);
                        }

                        else
                        {
                            position = (float)(float)(gxc.vf - ler);
                        }

                    }

                    else
                    {

                        range = (float)(float)(leu - let);
                        if (bad.bbu == 0)
                        {
                            position = (float)(float)(leu - gxc.vg);
                        }

                        else
                        {
                            position = (float)(float)(gxc.vg - let);
                        }

                    }

                    // Same mapping as in lhy. Example: a track from 10 to 210 with the pointer at
                    // 110 and a range of 0..100 gives 50.
                    hxr = (float)(iap.hzd + (iap.hze - iap.hzd) * position / range);
                }


                else
                {
                    // Outside a drag, hxr follows hzz. The clamping below then limits only the
                    // displayed position, since nothing is written back.
                    hxr = (float)hzz.GetValue(GlobalContext);
                }


                if (hxr < iap.hzd)
                {
                    hxr = (float)iap.hzd;
                }

                if (hxr > iap.hze)
                {
                    hxr = (float)iap.hze;
                }


                // Only a drag writes the value back. Reading and clamping alone never alters the
                // variable.
                if (lfc)
                {

                    hzz.bvl((float)hxr, ami, 0, GlobalContext);
                }


            }

            offset = iep(GlobalContext);

            if (bad.bbs == 0)
            {


                left = (short)(ler + offset - ley);
                right = (short)(ler + offset + ley + 1);
                lez.ahu[(int)context.Visuelembase.E.apr].vf = left;
                lez.ahu[(int)context.Visuelembase.E.aps].vf = right;
                lez.ahu[(int)context.Visuelembase.E.apu].vf = left;
                lez.ahu[(int)context.Visuelembase.E.apt].vf = right;
            }

            else
            {


                // let = 10, offset = 40 and ley = 5 give top 45 and bottom 55.
                top = (short)(let + offset - ley);
                bottom = (short)(let + offset + ley);
                lez.ahu[(int)context.Visuelembase.E.apr].vg = top;
                lez.ahu[(int)context.Visuelembase.E.aps].vg = top;
                lez.ahu[(int)context.Visuelembase.E.apu].vg = bottom;
                lez.ahu[(int)context.Visuelembase.E.apt].vg = bottom;
            }

            lhn(GlobalContext);
            // Only the flat styles draw a filled part of the track up to the knob, so only they
            // need lhz.
            if (lff == 8 || lff == 10)
            {

                lhz(lez, GlobalContext);
            }


            return zd_return;
        }

        /// <summary>
        /// One-time setup. It runs while jag is set and the element has a non-zero size, so a
        /// zero-sized element retries on the next call.
        /// </summary>
        public override bool aov(IVisualisationIEC adv, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool zd_return = false;
            Eh defaultFont = new Eh(GlobalContext);
            long frameColor = 0;
            // Registration runs only while hzt is -1 and Ct.zl is set. Once hzt is 0,
            // GetUpdateRects starts checking the scale checksum.
            if (hzt == -1 & context.Visuelembase.Ct.zl)
            {


                hzt = 0;

                if (hzt == -1)
                {

                    context.Visuelembase.Gb(new __IecString(75, "Visu.VisuFbElemMeterBase.Initialize: Registering clientspecific data failed"), context.Cmplog.Djj.djn, GlobalContext);
                }


            }

            // Setup waits for jag and a non-zero size. Until then lgx has not run, so leg stays 0
            // and the tick drawers draw nothing.
            if (jag & !(amg.ud == 0) & !(amg.uc == 0))
            {


                // The style id selects the colour defaults below. Each colour can be overridden by
                // a named style entry.
                lff = context.Visuelembase.Gi(GlobalContext);
                // The font is looked up by the name from Fya.fyb, with defaultFont as the
                // fallback.
                gjk.rg = (Eh)context.Visuelembase.Ct.aqf.GetFont(context.Visuelembase.Fya.fyb.GetString(), defaultFont, null, GlobalContext);

                if (lff == 8)
                {

                    // Every colour is fetched with a key string from Fya and a built-in fallback,
                    // then masked to 32 bits.
                    lfg.tw = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyr.GetString(), (long)0xFFBEBEBE, null, GlobalContext) & 0xFFFFFFFF;

                    lfg.afj = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fys.GetString(), (long)0xFF505050, null, GlobalContext) & 0xFFFFFFFF;

                    lfh = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyq.GetString(), (long)0xFF00F3FF, null, GlobalContext) & 0xFFFFFFFF;

                    iiy.agp = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyv.GetString(), (long)0xFF969696, null, GlobalContext) & 0xFFFFFFFF;
                    iiy.qv = iiy.agp & 0xFFFFFFFF;

                }

                else
                {
                    // Style 9 reads tw, the track colour, the accent lfh and the grip colour lfi.
                    // It leaves afj, hpm, hsq and lfj at their current values.
                    if (lff == 9)
                    {

                        lfg.tw = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyg.GetString(), (long)0xFF999999, null, GlobalContext) & 0xFFFFFFFF;

                        iiy.agp = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyv.GetString(), (long)0xFF464646, null, GlobalContext) & 0xFFFFFFFF;
                        iiy.qv = iiy.agp & 0xFFFFFFFF;

                        lfh = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyq.GetString(), (long)0xFF96D600, null, GlobalContext) & 0xFFFFFFFF;

                        lfi = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.gai.GetString(), (long)0xFF4D4D4D, null, GlobalContext) & 0xFFFFFFFF;
                    }

                    else
                    {
                        // Style 10 additionally reads hpm, hsq and lfj for the framed track and
                        // its gradient, and lfj.agp reuses lfh.
                        if (lff == 10)
                        {

                            lfg.tw = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fzx.GetString(), (long)0xFFE6E6E6, null, GlobalContext) & 0xFFFFFFFF;

                            lfg.afj = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fzy.GetString(), (long)0xFFB3B3B3, null, GlobalContext) & 0xFFFFFFFF;

                            hpm = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyh.GetString(), (long)0xFF999999, null, GlobalContext) & 0xFFFFFFFF;

                            hsq = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyi.GetString(), (long)0xFFFFFFFF, null, GlobalContext) & 0xFFFFFFFF;

                            lfh = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fzz.GetString(), (long)0xFF00F3FF, null, GlobalContext) & 0xFFFFFFFF;
                            lfj.agp = lfh & 0xFFFFFFFF;
                            lfj.qv = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.gaa.GetString(), (long)0xFF0079FF, null, GlobalContext) & 0xFFFFFFFF;

                            iiy.agp = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyv.GetString(), (long)0xFF464646, null, GlobalContext) & 0xFFFFFFFF;
                            iiy.qv = iiy.agp & 0xFFFFFFFF;

                            lfi = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.gai.GetString(), (long)0xFF787878, null, GlobalContext) & 0xFFFFFFFF;
                        }

                        else
                        {


                            lfg.tw = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyg.GetString(), (long)0xFFD4D0C8, null, GlobalContext) & 0xFFFFFFFF;

                            // The classic style derives its shadow and highlight shades from the
                            // base colour instead of reading them separately.
                            lfg.afj = context.Visuelembase.Fq(lfg.tw, 80, GlobalContext) & 0xFFFFFFFF;

                            lfg.lh = context.Visuelembase.Fq(lfg.tw, 180, GlobalContext) & 0xFFFFFFFF;

                            frameColor = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyh.GetString(), (long)0xFFD4D0C8, null, GlobalContext) & 0xFFFFFFFF;
                            // frameColor, read under fyh, becomes the fallback for the fyv lookup.
                            // A fyv entry therefore wins over fyh, and fyh wins over the fixed
                            // fallback.
                            iiy.agp = context.Visuelembase.Ct.aqf.GetColor(context.Visuelembase.Fya.fyv.GetString(), frameColor, null, GlobalContext) & 0xFFFFFFFF;
                            iiy.qv = iiy.agp & 0xFFFFFFFF;

                        }


                    }


                }

                hxq.np = iap.iaz.ibb;

                // Layout must exist before lev is built from ler, les, let and leu.
                lgx(GlobalContext);

                // The corners of lev are apr = (ler, let), aps = (les, let), apu = (ler, leu) and
                // apt = (les, leu).
                lev.ahu[(int)context.Visuelembase.E.apr].vf = ler;
                lev.ahu[(int)context.Visuelembase.E.apr].vg = let;

                lev.ahu[(int)context.Visuelembase.E.aps].vf = les;
                lev.ahu[(int)context.Visuelembase.E.aps].vg = let;

                lev.ahu[(int)context.Visuelembase.E.apu].vf = ler;
                lev.ahu[(int)context.Visuelembase.E.apu].vg = leu;

                lev.ahu[(int)context.Visuelembase.E.apt].vf = les;
                lev.ahu[(int)context.Visuelembase.E.apt].vg = leu;

                // amj is cleared here, as SetStaticState also does.
                amj = false;
                // Clearing jag stops later calls from repeating the setup and overwriting the
                // colours.
                jag = false;

            }

            return zd_return;
        }



    }
}
