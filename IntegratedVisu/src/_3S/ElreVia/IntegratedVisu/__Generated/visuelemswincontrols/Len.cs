/*
 * Runs a drop-down list as two linked states kept in gzt: closed, where amv paints the value
 * field, and open, where aqv paints the rows through ljj. aov configures style, row metrics and
 * range once from the theme; amw recomputes bounds, texts and the entry table on each layout.
 * HandleInput opens through lip, writes a clicked entry to igf and closes through lky, while ads
 * routes keys to lir or lja. When Cdz and Cgl both hold, rows are also rendered into a layer that
 * hha builds, lka scrolls, lkb rebuilds and hgp frees.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {

    /// <summary>
    /// Drop-down list element: shows the selected value or its text-list entry, opens a scrollable
    /// list of rows, and writes the picked entry back to the control variable.
    /// </summary>
    public class Len : Leo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess, _3S.ElreVia.ConvertedIECCode.IVariableOwner {
#pragma warning disable 0169
        /// <summary>
        /// Text record for the current value; amw refills its np through the translator on each
        /// dynamic layout, and amv and GetText read that array.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg bwu = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg);
        /// <summary>
        /// Theme colour read in aov; it becomes the scroll bar's bae.afx in lko, lkw and amw and
        /// the base for hcq's colours in styles other than 8.
        /// </summary>
        public long hcp;
        /// <summary>
        /// Set to the element itself by __init; __MOVE copies the reference, so a deep copy's jvd
        /// still names the source element.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df jvd;
        /// <summary>
        /// Set by amw when lif.bca holds an image prefix; while set, amv, aqv and ljj reserve room
        /// for an image before the text and draw it.
        /// </summary>
        public bool lgw;
        /// <summary>
        /// Row height used by every list calculation: the theme size + 1 in aov, so the default 30
        /// gives 31, or an element override + 1.
        /// </summary>
        public short kor;
        /// <summary>
        /// Visible row count; aov, lkf and lko can shrink it to the number of available values, and
        /// it sizes the list as lgx * kor.
        /// </summary>
        public short lgx;
        /// <summary>
        /// Row count as configured, copied from lgx in aov before any shrinking, so lkf compares
        /// the table size against the unshrunk value.
        /// </summary>
        public short lgy;
        /// <summary>
        /// Value used as the image area's ud in amv and aqv; taken from the theme or from lih.lgz,
        /// plus 1 in both cases.
        /// </summary>
        public short lgz;
        /// <summary>
        /// Value used as the image area's uc in amv and aqv and subtracted from the row width in
        /// lla; taken from the theme or lih.lha, plus 1.
        /// </summary>
        public short lha;
        /// <summary>
        /// Gap added before the image or text in the field and in each row; from the theme (default
        /// 10) or lih.lhb, without the + 1 the other sizes get.
        /// </summary>
        public short lhb;
        /// <summary>
        /// Width source for the scroll bar, copied from lih.lik; the bar's uc is gsh - 4 and its vf
        /// is placed 2 pixels in from the field's right end.
        /// </summary>
        public short gsh;
        /// <summary>
        /// Scroll-bar control used when lkd is true; its baa and bab hold the scroll range, azx the
        /// position binding lhl, bac the page-size binding lhm and amg its area.
        /// </summary>
        public Kvc lhc = default(Kvc);
        /// <summary>
        /// True when more values exist than visible rows; it decides whether a scroll bar is set up
        /// and whether lip builds the off-screen layer.
        /// </summary>
        public bool lhd;
        /// <summary>
        /// Scroll state: lhe.lhg is the first visible row (a table index after lko) and lhe.lhh the
        /// origin amv stored at its last move check.
        /// </summary>
        public Lhf lhe = default(Lhf);
        /// <summary>
        /// Starts at -1; aov sets it to 0 once Ct.zl holds, and SetClientData binds lhl to lhe only
        /// after that.
        /// </summary>
        public int lhi;
        /// <summary>
        /// Lower bound of the value range; after lko it holds the first allowed table index instead
        /// of a value, and amv and ljj index lhp with it.
        /// </summary>
        public short lhj;
        /// <summary>
        /// Upper bound of the value range; after lko it holds the last allowed table index, and adq
        /// accepts rows up to it.
        /// </summary>
        public short lhk;
        /// <summary>
        /// Binding that carries the scroll position; it becomes lhc.azx and is bound to lhe's
        /// "m_iindexcurrentfirstrow" in SetClientData.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag lhl = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag);
        /// <summary>
        /// Binding set to this element's "m_ipagesize" variable and handed to the scroll bar as
        /// lhc.bac.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag lhm = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag);
        public short lhn;
        /// <summary>
        /// True until aqv's first open paint has refreshed the table range or scroll setup, after
        /// which aqv clears it so the refresh runs once.
        /// </summary>
        public bool lho;
        /// <summary>
        /// Entry table loaded by amw through llm; it is indexed by table position, holds entry IDs,
        /// and every read of it assumes the index lies inside it.
        /// </summary>
        public long[] lhp;
        /// <summary>
        /// Number of entries inside the allowed range, set by lko; lkc returns it as the row count
        /// for table lists.
        /// </summary>
        public short lhq;
        public int lhr;
        /// <summary>
        /// Total entry count reported by llj; lkf and lko return without changes while it is 0.
        /// </summary>
        public short lhs;
        /// <summary>
        /// Qualified text-list name that lkv builds once and amw passes to llj and llm.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lht = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
        /// <summary>
        /// True until lkv has built lht; lkv clears it on its single run, so later calls leave lht
        /// alone.
        /// </summary>
        public bool lhu;
        /// <summary>
        /// Fill colour for rows treated as even in styles 8, 9 and 10, read from the theme in aov.
        /// </summary>
        public long lhv;
        /// <summary>
        /// Fill colour for rows treated as odd in styles 8, 9 and 10.
        /// </summary>
        public long lhw;
        /// <summary>
        /// Colour of the selected row's highlight, which style 8 also uses for that row's text; lgn
        /// returns it.
        /// </summary>
        public long lhx;
        /// <summary>
        /// Focus row minus one, set by adq; a row pick in HandleInput resets it to -1.
        /// </summary>
        public short lhy;
        /// <summary>
        /// 0 means no position is held yet; the next forward or backward step then seeds the
        /// counter from the scroll-bar value before moving it.
        /// </summary>
        public short lhz;
        /// <summary>
        /// Transform saved by lkq before it shifts drawing into the layer; lio puts it back before
        /// drawing the layer onto the canvas.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc jsw = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc);
        /// <summary>
        /// Value binding for the control variable; it stays null until CreateAnimationInstances
        /// creates it, and many paths test it against E.yd first.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Af igf;
        /// <summary>
        /// Dynamic-text record: agq names the text list and agr holds the lookup key that amw and
        /// ljj set before each translation.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb gkf;
        /// <summary>
        /// Holds the image prefix in bca; it starts as the shared Ct.bbg object from __init.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hc lif;
        /// <summary>
        /// Starts at 20 and can be replaced through SetValuesGeneric.
        /// </summary>
        public short lig;
        /// <summary>
        /// Element-level size overrides read by aov when law is set; -1 in lij, kor, lha, lgz or
        /// lhb means the theme value is used instead.
        /// </summary>
        public Lii lih = default(Lii);
        /// <summary>
        /// Character text set through SetValuesGeneric from a string.
        /// </summary>
        public char[] gjx;
        /// <summary>
        /// List options: jec turns on the range limits awj..awk, and lin selects a table list whose
        /// entries come from lhp.
        /// </summary>
        public Lim lil = default(Lim);
        /// <summary>
        /// Font options: lau equal to 1 together with law makes aov copy lav into gln instead of
        /// using the theme font.
        /// </summary>
        public Lat koz = default(Lat);
#pragma warning restore 0169

        /// <summary>
        /// Error code set by SetErrorState; cs adds it into the checksum, so a new error changes
        /// the result.
        /// </summary>
        protected long glp = 0L;
        /// <summary>
        /// Error text set by SetErrorText; it starts as "???".
        /// </summary>
        protected string glq = "???";

        public Len(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // 0 != 0 is false, so both arm flags are false; arm runs __init once the base
            // constructor has finished.
            this.arm(0 != 0, 0 != 0, GlobalContext);
        }
        
        public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.bwu = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg(GlobalContext);
            this.hcp = 0;
            this.jvd = this;
            this.lgw = 0 != 0;
            this.kor = ((short)(0));
            this.lgx = ((short)(0));
            this.lgy = ((short)(0));
            this.lgz = ((short)(0));
            this.lha = ((short)(0));
            this.lhb = ((short)(0));
            this.gsh = ((short)(0));
            this.lhc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Kvc(GlobalContext);
            this.lhd = 0 != 0;
            this.lhe = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lhf(GlobalContext);
            // -1 holds back the SetClientData binding until aov has reset it.
            this.lhi = -1;
            this.lhj = ((short)(0));
            this.lhk = ((short)(0));
            this.lhl = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext);
            this.lhm = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext);
            this.lhn = ((short)(1));
            // lho and lhu start true so the one-time refreshes in aqv and lkv run on their first
            // call.
            this.lho = 0 == 0;
            this.lhp = null;
            this.lhq = ((short)(0));
            this.lhr = 0;
            this.lhs = ((short)(0));
            this.lht = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.lhu = 0 == 0;
            this.lhv = 0;
            this.lhw = 0;
            this.lhx = 0;
            this.lhy = ((short)(0));
            this.lhz = ((short)(0));
            this.jsw = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc(GlobalContext);
            this.igf = null;
            // gkf and lif start as the shared Ct.zk and Ct.bbg objects, not new ones;
            // CreateMultipleUsageInstances replaces them with the element's own instances when its
            // keys are present, so values SetValuesGeneric writes afterwards land in those.
            this.gkf = ctx.Visuelembase.Ct.zk;
            this.lif = ctx.Visuelembase.Ct.bbg;
            this.lig = ((short)(20));
            this.lih = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lii(GlobalContext);
            this.lil = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lim(GlobalContext);
            this.koz = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lat(GlobalContext);
        }
        
        public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // The copy runs its own constructor and __init first, so every field that __MOVE
            // leaves out keeps its freshly initialised value.
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Len copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Len(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Len source = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Len)(obj);
            // Value fields are assigned; fields that offer __getDeepCopy get their own clones;
            // gzt, lhe, lhp, gjx, igf, gkf, lif, jvd and gkk are assigned directly rather than
            // cloned.
            this.ami = source.ami;
            this.amj = source.amj;
            this.amk = source.amk;
            this.aml = source.aml;
            this.amm = source.amm;
            this.amn = source.amn;
            this.amo = source.amo;
            this.amg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)source.amg.__getDeepCopy(GlobalContext);
            this.amh = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)source.amh.__getDeepCopy(GlobalContext);
            this.lep = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)source.lep.__getDeepCopy(GlobalContext);
            this.leq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)source.leq.__getDeepCopy(GlobalContext);
            this.ler = source.ler;
            // ifq and hya are moved into the copy's own strings with __MOVE instead of being
            // replaced.
            this.ifq.__MOVE(source.ifq);
            this.hcq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ds)source.hcq.__getDeepCopy(GlobalContext);
            this.gji = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)source.gji.__getDeepCopy(GlobalContext);
            this.grl = source.grl;
            this.laq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)source.laq.__getDeepCopy(GlobalContext);
            this.hya.__MOVE(source.hya);
            this.jpn = source.jpn;
            this.les = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)source.les.__getDeepCopy(GlobalContext);
            this.jhh = source.jhh;
            // gzt carries the open state, the direction and the layer data, and it is assigned
            // directly here, not cloned through __getDeepCopy.
            this.gzt = source.gzt;
            this.hbi = source.hbi;
            this.jhi = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Goz)source.jhi.__getDeepCopy(GlobalContext);
            this.gkk = source.gkk;
            this.lcu = source.lcu;
            this.lfh = source.lfh;
            this.lfi = source.lfi;
            this.lfj = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)source.lfj.__getDeepCopy(GlobalContext);
            this.lfk = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)source.lfk.__getDeepCopy(GlobalContext);
            this.lfl = source.lfl;
            this.lfm = source.lfm;
            this.lfn = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey)source.lfn.__getDeepCopy(GlobalContext);
            this.lfo = source.lfo;
            this.lfp = source.lfp;
            this.lfq = source.lfq;
            this.lfr = source.lfr;
            this.lfs = source.lfs;
            this.gjy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ex)source.gjy.__getDeepCopy(GlobalContext);
            this.gkj = source.gkj;
            this.law = source.law;
            this.gln = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey)source.gln.__getDeepCopy(GlobalContext);
            this.glo = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)source.glo.__getDeepCopy(GlobalContext);
            this.bwu = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)source.bwu.__getDeepCopy(GlobalContext);
            this.hcp = source.hcp;
            this.jvd = source.jvd;
            this.lgw = source.lgw;
            this.kor = source.kor;
            this.lgx = source.lgx;
            this.lgy = source.lgy;
            this.lgz = source.lgz;
            this.lha = source.lha;
            this.lhb = source.lhb;
            this.gsh = source.gsh;
            this.lhc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Kvc)source.lhc.__getDeepCopy(GlobalContext);
            this.lhd = source.lhd;
            this.lhe = source.lhe;
            this.lhi = source.lhi;
            this.lhj = source.lhj;
            this.lhk = source.lhk;
            this.lhl = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)source.lhl.__getDeepCopy(GlobalContext);
            this.lhm = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)source.lhm.__getDeepCopy(GlobalContext);
            this.lhn = source.lhn;
            this.lho = source.lho;
            this.lhp = source.lhp;
            this.lhq = source.lhq;
            this.lhr = source.lhr;
            this.lhs = source.lhs;
            this.lht.__MOVE(source.lht);
            this.lhu = source.lhu;
            this.lhv = source.lhv;
            this.lhw = source.lhw;
            this.lhx = source.lhx;
            this.lhy = source.lhy;
            this.lhz = source.lhz;
            this.jsw = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc)source.jsw.__getDeepCopy(GlobalContext);
            this.igf = source.igf;
            this.gkf = source.gkf;
            this.lif = source.lif;
            this.lig = source.lig;
            this.lih = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lii)source.lih.__getDeepCopy(GlobalContext);
            this.gjx = source.gjx;
            this.lil = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lim)source.lil.__getDeepCopy(GlobalContext);
            this.koz = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Lat)source.koz.__getDeepCopy(GlobalContext);
        }
        
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            object id = default(object);
            object value = default(object);
            // One try block covers every key, so the first failing assignment logs its id and
            // value and skips all keys after it.
            try {
                // Keys are boxed longs and Hashtable compares them with Equals, so an entry stored
                // under an int key of the same number is not found.
                id = 397264524L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // A null igf throws NullReferenceException here, which the catch logs;
                    // CreateAnimationInstances has to run first for the keys that write into igf,
                    // gkf, lif or gkj.
                    this.igf.dy = ((string)(value));
                    // The binding also receives this element through ea.
                    this.igf.ea = this;
                }
                id = 2114174855L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gkf.agq = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                }
                id = 3774423699L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gkf.agr = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                }
                id = 1759708742L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gkf.ags = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                }
                id = 1965383614L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Convert accepts strings and other numeric types; a value outside the target
                    // range throws OverflowException, which the catch logs.
                    this.gkf.agt = System.Convert.ToInt32(value);
                }
                id = 1601986498L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lif.bca = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                }
                id = 715398917L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Example: 40000 lies outside the short range, so ToInt16 throws, the catch
                    // logs id 715398917 with that value, and the keys after it are not applied.
                    this.lig = System.Convert.ToInt16(value);
                }
                id = 707399976L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lih.kor = System.Convert.ToInt16(value);
                }
                id = 1795088690L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lih.lij = System.Convert.ToInt16(value);
                }
                id = 3929720075L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lih.lgz = System.Convert.ToInt16(value);
                }
                id = 565784572L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lih.lha = System.Convert.ToInt16(value);
                }
                id = 1182657236L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lih.lhb = System.Convert.ToInt16(value);
                }
                id = 2168378147L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lih.lik = System.Convert.ToInt16(value);
                }
                id = 3438453433L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // __toCharArray turns the string into the char array form this element keeps
                    // its texts in.
                    this.gjx = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
                }
                id = 4063738070L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // A direct cast unboxes only a real bool; the string "true" throws
                    // InvalidCastException and stops the remaining keys.
                    this.lil.jec = ((bool)(value));
                }
                id = 1007499258L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lil.awj = System.Convert.ToInt16(value);
                }
                id = 1791101126L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lil.awk = System.Convert.ToInt16(value);
                }
                id = 1158228618L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.lil.lin = ((bool)(value));
                }
                id = 686910351L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lau = System.Convert.ToInt16(value);
                }
                id = 2028009121L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.ahz = System.Convert.ToInt16(value);
                }
                id = 3191134607L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.aia = System.Convert.ToInt16(value);
                }
                id = 3218484809L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.bvc = System.Convert.ToInt16(value);
                }
                id = 2919971128L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Nested targets need every object on the path; a null koz, lav or rg throws
                    // and ends the pass.
                    this.koz.lav.rg.aha = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                }
                id = 1546705513L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.rg.ahb = System.Convert.ToInt16(value);
                }
                id = 3398726742L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.rg.agl = System.Convert.ToInt64(value);
                }
                id = 596717991L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.rg.ahc = System.Convert.ToInt64(value);
                }
                id = 2814868741L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.koz.lav.rg.ahd = System.Convert.ToInt64(value);
                }
                id = 390574330L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // gjy takes char arrays in np and agz through the same conversion.
                    this.gjy.np = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
                }
                id = 571893170L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gjy.agz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gkj.ei.ue = ((bool)(value));
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gkj.ei.agy = ((bool)(value));
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.gkj.ej = System.Convert.ToInt32(value);
                }
                id = 4010712728L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.law = ((bool)(value));
                }
                id = 1649127785L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.amg.vf = System.Convert.ToInt16(value);
                }
                id = 357335551L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.amg.vg = System.Convert.ToInt16(value);
                }
                id = 2422045748L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.amg.uc = System.Convert.ToInt16(value);
                }
                id = 2134141914L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.amg.ud = System.Convert.ToInt16(value);
                }
                id = 3719097617L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.amg.ahw = System.Convert.ToInt16(value);
                }
            }
            catch (System.Exception ex) {
                // The message joins the id and the value; a null value appears as empty text
                // because string concatenation treats null as empty.
                System.Console.WriteLine((("Invalid assignment: id = " + id) + (", value = " + value)));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object id = default(object);
            try {
                // Each object is created only when it is missing, so an existing binding and
                // anything already written into it survive.
                id = 397264524L;
                if (values.ContainsKey(id)) {
                    if ((null == this.igf)) {
                        this.igf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Af(GlobalContext);
                    }
                }
                // A second key also creates igf, so either key is enough for the binding to exist.
                id = 2203921616L;
                if (values.ContainsKey(id)) {
                    if ((null == this.igf)) {
                        this.igf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Af(GlobalContext);
                    }
                }
                // gkf starts as Ct.zk from __init, so these branches create an Eb only when gkf is
                // null at this point.
                id = 2114174855L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkf)) {
                        this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                    }
                }
                id = 3774423699L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkf)) {
                        this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                    }
                }
                id = 1759708742L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkf)) {
                        this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                    }
                }
                id = 1965383614L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkf)) {
                        this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                    }
                }
                id = 1601986498L;
                if (values.ContainsKey(id)) {
                    if ((null == this.lif)) {
                        this.lif = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hc(GlobalContext);
                    }
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkj)) {
                        this.gkj = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext);
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkj)) {
                        this.gkj = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext);
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    if ((null == this.gkj)) {
                        this.gkj = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext);
                    }
                }
            }
            catch (System.Exception ex) {
                // Unlike SetValuesGeneric, only the stack trace is written, so the failing id is
                // not shown.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object id = default(object);
            try {
                // Each present key replaces gkf or lif with a new object and discards values
                // already set in it; running this before SetValuesGeneric keeps those values.
                id = 2114174855L;
                if (values.ContainsKey(id)) {
                    // With several gkf keys present, gkf is replaced once per key and ends as one
                    // fresh Eb.
                    this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                id = 3774423699L;
                if (values.ContainsKey(id)) {
                    this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                id = 1759708742L;
                if (values.ContainsKey(id)) {
                    this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                id = 1965383614L;
                if (values.ContainsKey(id)) {
                    this.gkf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                id = 1601986498L;
                if (values.ContainsKey(id)) {
                    this.lif = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hc(GlobalContext);
                }
            }
            catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        public void SetErrorState(long dwError) {
            // The code reaches the display through cs, which adds glp into the checksum on every
            // call.
            this.glp = dwError;
        }

        public void SetErrorText(string stError) {
            this.glq = stError;
        }
        
        public override bool arm(bool csv, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Both flags are ignored; the call re-runs __init, which resets every field this class
            // declares, and returns false.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public double GetValueAsDouble(string stVariable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double result = 0d;
            return result;
        }
        
        public bool GetValueAsBoolean(string stVariable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        public string GetValueAsString(string stVariable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            string result = default(string);
            return result;
        }
        
        public void WriteValueAsDouble(string stVariable, double value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public void WriteValueAsBoolean(string stVariable, bool value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public void WriteValueAsString(string stVariable, string value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        public override long cs(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            long checksum = 0L;
            long textChecksum = 0L;
            // Each intermediate is ANDed with 4294967295, so only its low 32 bits are carried into
            // the next step.
            checksum = base.cs(GlobalContext) & 4294967295L;
            textChecksum = ctx.Visuelembase.Bn(this.gkf, this.bwu, GlobalContext) & 4294967295L;
            checksum = ctx.Visuelembase.VisuFctAddChecksum(checksum, textChecksum, GlobalContext) & 4294967295L;
            // Opening the list adds 1, so the checksum differs between the open and the closed
            // state.
            if (this.gzt.leu) {
                checksum = ctx.Visuelembase.VisuFctAddChecksum(checksum, 1L, GlobalContext) & 4294967295L;
            }
            // The scroll bar's own checksum is added only while a scroll bar is needed and
            // lhc.glo.ue is not set.
            if (this.lhd) {
                if (!this.lhc.glo.ue) {
                    checksum = ctx.Visuelembase.VisuFctAddChecksum(checksum, this.lhc.cs(GlobalContext), GlobalContext) & 4294967295L;
                }
            }
            // glp is added last, so SetErrorState changes the result even when nothing else has
            // changed.
            checksum = ctx.Visuelembase.VisuFctAddChecksum(checksum, this.glp, GlobalContext);
            return checksum;
        }
        
        /// <summary>
        /// Draws the prepared off-screen list, but only while it exists and both the canvas and the
        /// shared state are present.
        /// </summary>
        public virtual void lio(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // The single & evaluates both ReferenceEquals tests, and && then reads gzt.lez only
            // when gzt is not E.yd.
            if (!object.ReferenceEquals(qp, ctx.Visuelembase.E.yd) & !object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && this.gzt.lez.lfb) {
                // The saved transform is put back before the layer is drawn so the list appears at
                // the element's on-screen position.
                this.ami.agg.ahg.ss(this.jsw, GlobalContext);
                // byh receives the layer handle hgu, which hha obtained and hgp returns.
                qp.byh(this.gzt.lez.hgu, GlobalContext);
                // A pending refresh request is sent once and then cleared, so it is not repeated
                // on the next draw.
                if (this.gzt.lez.lfc) {
                    this.ami.agg.bx.bzw(GlobalContext);
                    this.gzt.lez.lfc = false;
                }
            }
        }

        public override bool SetStaticState(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            // | evaluates all three tests; amj ends true only when igf, gkf and gkj are all E.yd,
            // and while amj is true amw skips its per-layout text and image refresh.
            if (!object.ReferenceEquals(this.igf, ctx.Visuelembase.E.yd) | !object.ReferenceEquals(this.gkf, ctx.Visuelembase.E.yd) | !object.ReferenceEquals(this.gkj, ctx.Visuelembase.E.yd)) {
                this.amj = false;
            }
            else {
                this.amj = true;
            }
            // The scroll bar gets the same call so its own static state follows the element's.
            this.lhc.SetStaticState(GlobalContext);
            // The result is false on every path.
            return result;
        }
        
        /// <summary>
        /// Opens the list: marks it open, builds the off-screen list if that path is active, and
        /// decides whether it opens above or below.
        /// </summary>
        public virtual bool lip(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            // leu marks the list open; jhf makes HandleInput swallow the next release, so the
            // click that opened the list does not also act on it.
            this.gzt.leu = true;
            this.gzt.jhf = true;
            // Cdz and Cgl together select the off-screen list path; the element is registered with
            // Ct.aqh and dli.bkg is called before the layer is built.
            if (ctx.Visuelembase.Cdz(GlobalContext) & ctx.Visuelembase.Cgl(this.ami, GlobalContext)) {
                ctx.Visuelembase.Ct.aqh.bbp(this, this.ami, GlobalContext);
                this.ami.agg.dli.bkg(GlobalContext);
                if (this.lhd) {
                    // -1 asks the list builder to request a new layer handle.
                    this.gzt.lez.hgu = -1;
                    this.hha(GlobalContext);
                    this.gzt.lez.lfc = true;
                }
            }
            if (!object.ReferenceEquals(this.ami, ctx.Visuelembase.E.yd)) {
                // lgh receives the list height lgx * kor and the stored transform; example: 10
                // rows of 31 pixels pass 310.
                this.gzt.lev = this.lgh(this.ami, ((short)((this.lgx * this.kor))), this.gzt.ley, GlobalContext);
                if (this.lhd) {
                    // When the open direction has changed, the scroll bar is moved to the other
                    // side of the value field.
                    if (!this.ler & this.gzt.lev | this.ler & !this.gzt.lev) {
                        this.lhc.amg.vg = this.lgm(this.lhc.amg.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                        this.lhc.hec(GlobalContext);
                        this.ler = this.gzt.lev;
                    }
                }
            }
            // The result is true even when no layer could be built or ami is E.yd.
            result = true;
            return result;
        }
        
        /// <summary>
        /// Keyboard step toward the end of the list. The row argument is 0 for the value field and
        /// 1..visible rows within the list. The counter holds the absolute position so it can tell
        /// when the last entry is reached.
        /// </summary>
        public virtual long lir(_3S.ElreVia.ConvertedIECCode.ShortWrapper hcy, _3S.ElreVia.ConvertedIECCode.BoolWrapper ljb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            long result = 0L;
            // Status starts as Cv.aay, which ads treats as accepted, so a path that assigns
            // nothing accepts the step and leaves the row unchanged.
            long status = ctx.Visuelembase.Cv.aay;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em unusedRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            short lastRow = 0;
            // The list opens downward, so moving forward walks from the value field into the list
            // rows.
            if (!this.gzt.lev) {
                // The last row index is the table entry count - 1 for a table list, otherwise the
                // upper bound of the range.
                if (this.lil.lin) {
                    lastRow = (short)(this.lhq - 1);
                }
                else {
                    lastRow = this.lhk;
                }
                // Rows 0 to lgx - 1 can still move down inside the visible window; example: with 5
                // rows, focus on row 3 moves to row 4 and lhz grows by one.
                if (hcy.value >= 0 & hcy.value < this.lgx) {
                    if (this.gzt.leu) {
                        hcy.value = (short)(hcy.value + 1);
                        // The position counter is set from the scroll bar the first time only, so
                        // later steps keep counting from there.
                        if (this.lhz == 0) {
                            // With a separate scroll bar the seed is its value; example: 12.0
                            // becomes lhz 12 through REAL_TO_INT, and the increment below makes it
                            // 13.
                            if (this.lkd(GlobalContext)) {
                                this.lhz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.lhc.azx.GetValue(GlobalContext))));
                            }
                        }
                        this.lhz++;
                        // Cv.abd marks a step that moved focus, which ads treats as accepted
                        // together with Cv.aay.
                        status = ctx.Visuelembase.Cv.abd & 4294967295L;
                    }
                    else {
                        // A closed list declines the step and clears the row and the counter, so
                        // ads drops focus and navigation leaves the element.
                        status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                        hcy.value = 0;
                        this.lhz = 0;
                    }
                }
                else {
                    // At the bottom visible row, moving on scrolls the list by one as long as
                    // entries are left.
                    if (hcy.value >= this.lgx & this.lhz <= lastRow + 1) {
                        if (!this.gzt.leu) {
                            status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                            hcy.value = 0;
                            this.lhz = 0;
                        }
                        // Past the last entry the step is declined and the counter is reset, so
                        // focus can leave the element.
                        if ((this.lhz > lastRow)) {
                            status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                            this.lhz = 0;
                        }
                        else {
                            if (this.gzt.leu) {
                                if (!((this.lhz > lastRow))) {
                                    this.lhz++;
                                    if (this.lkd(GlobalContext)) {
                                        // Without a separate scroll bar the counter still
                                        // advances, but no scroll position is written here.
                                        this.lhc.azx.bvl(((float)(this.lhc.azx.GetValue(GlobalContext) + 1d)), this.ami, 0, GlobalContext);
                                    }
                                    status = ctx.Visuelembase.Cv.abd & 4294967295L;
                                }
                                else {
                                    status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                    hcy.value = 0;
                                    this.lhz = 0;
                                }
                            }
                        }
                    }
                }
            }
            else {
                // The list opens upward, so moving forward from the value field jumps to the
                // bottom row, nearest the field.
                if (hcy.value == 0 & this.lhz == 0) {
                    if (this.gzt.leu) {
                        // Focus lands on row lgx, the list row next to the field in an upward
                        // list.
                        hcy.value = this.lgx;
                        if (this.lhz == 0) {
                            if (this.lkd(GlobalContext)) {
                                this.lhz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.lhc.azx.GetValue(GlobalContext))));
                                // Example: scroll value 12 with 5 visible rows gives lhz 17.
                                this.lhz += this.lgx;
                            }
                            else {
                                // Without a scroll bar the counter starts one past the last
                                // visible row.
                                this.lhz = (short)(this.lhe.lhg + this.lgx + 1);
                            }
                        }
                        status = ctx.Visuelembase.Cv.abd & 4294967295L;
                    }
                    else {
                        status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                        hcy.value = 0;
                        this.lhz = 0;
                    }
                }
                else {
                    // When moving toward the top row, a row above 1 just moves focus, and row 1
                    // scrolls the list back by one.
                    if ((this.lhz > 1)) {
                        if (this.gzt.leu) {
                            // Rows 2 and above only move focus up by one; the list does not
                            // scroll.
                            if ((hcy.value >= 2)) {
                                hcy.value = (short)(hcy.value - 1);
                                if (this.lhz == 0) {
                                    if (this.lkd(GlobalContext)) {
                                        this.lhz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.lhc.azx.GetValue(GlobalContext))));
                                    }
                                }
                                this.lhz--;
                                status = ctx.Visuelembase.Cv.abd & 4294967295L;
                            }
                            else {
                                // At row 1 with lhz above 1 the list scrolls back one entry and
                                // focus stays on row 1.
                                if (hcy.value == 1 & this.lhz > 1) {
                                    this.lhz--;
                                    if (this.lkd(GlobalContext)) {
                                        this.lhc.azx.bvl(((float)(this.lhc.azx.GetValue(GlobalContext) - 1d)), this.ami, 0, GlobalContext);
                                    }
                                    status = ctx.Visuelembase.Cv.abd & 4294967295L;
                                }
                                else {
                                    // lhz 1 is the first entry, so there is nowhere further to go:
                                    // the step is declined and focus leaves.
                                    if ((this.lhz == 1)) {
                                        status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                        hcy.value = 0;
                                        this.lhz = 0;
                                    }
                                    else {
                                        if (hcy.value == 0) {
                                            status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                            this.lhz = 0;
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // A closed list with a position still held declines and clears
                            // everything, so the next step starts again from the field.
                            status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                            this.lhz = 0;
                            hcy.value = 0;
                        }
                    }
                    else {
                        // lhz 1 declines; with lhz 0 or below and a nonzero row nothing is
                        // assigned, so the step stays accepted.
                        if ((this.lhz == 1)) {
                            status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                            this.lhz = 0;
                            hcy.value = 0;
                        }
                    }
                }
            }
            // The status is returned within 32 bits, the form ads compares it in.
            result = status & 4294967295L;
            return result;
        }
        
        /// <summary>
        /// Paints the closed element: the value field, the button, the optional image, and the text
        /// for the current value.
        /// </summary>
        public override bool amv(long nb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            long flags = 0L;
            char[] text;
            long unusedValue = 0L;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf canvas = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo buttonArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            short unusedCount = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo imageArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ej imageFont = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ej(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo textArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideNumberText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString unusedText1 = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString unusedText2 = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            bool drawImage = false;
            bool outOfRange = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc transform = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc(GlobalContext);
            long currentValue = 0L;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V origin = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            canvas = this.ami.cb;
            // rect is a copy, so whatever rb does to it leaves amh unchanged.
            rect = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.amh.__getDeepCopy(GlobalContext));
            // The whole body depends on rb accepting the bounds; the result is false on every
            // path.
            if (this.ami.agg.ahg.rb(rect, this.ami, GlobalContext)) {
                transform = this.ami.agg.ahg.rw(GlobalContext);
                origin.vf = this.lep.vf;
                origin.vg = this.lep.vg;
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V originRef = origin;
                // origin starts as lep's vf and vg and is handed to azu by reference, so the
                // comparison below uses the value after azu.
                this.ami.agg.ahg.azu(originRef, GlobalContext);
                // The list follows a moved element: a new origin refreshes the stored transform
                // and closes the list.
                if (this.gzt.lex) {
                    // Both comparisons are evaluated, so a change in either coordinate counts as a
                    // move.
                    if (!(this.lhe.lhh.vf == origin.vf) | !(this.lhe.lhh.vg == origin.vg)) {
                        this.lhe.lhh = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(origin.__getDeepCopy(GlobalContext));
                        this.gzt.ley = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc)(transform.__getDeepCopy(GlobalContext));
                        // lky closes the list and frees any layer; when the list is already closed
                        // it changes nothing.
                        this.lky(GlobalContext);
                    }
                }
                // The first paint fixes the open direction, places the scroll bar and stores the
                // origin and transform.
                if (!this.gzt.lex) {
                    if (!object.ReferenceEquals(this.ami, ctx.Visuelembase.E.yd)) {
                        // Runs only when ami is not E.yd; lex stays false otherwise, so the next
                        // paint tries again.
                        this.gzt.lev = this.lgh(this.ami, ((short)((this.lgx * this.kor))), this.gzt.ley, GlobalContext);
                        this.lhc.amg.vg = this.lgm(this.lhc.amg.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                        this.lhc.hec(GlobalContext);
                        this.ler = this.gzt.lev;
                        this.lhe.lhh = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(origin.__getDeepCopy(GlobalContext));
                        this.gzt.ley = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc)(transform.__getDeepCopy(GlobalContext));
                        this.gzt.lex = true;
                    }
                }
                ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                flags = (flags | ctx.Visuelembase.E.xy) & 4294967295L;
                buttonArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                // The button is square and sits at the right end of the field: its width equals
                // the field height.
                buttonArea.vf = (short)(buttonArea.vf + buttonArea.uc - buttonArea.ud);
                buttonArea.uc = buttonArea.ud;
                this.lgl(rect, buttonArea, GlobalContext);
                this.axf(buttonArea, GlobalContext);
                imageArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                imageArea.ud = this.lgz;
                imageArea.uc = this.lha;
                imageArea.vf = (short)(imageArea.vf + this.lhb);
                // Integer division centres the image; example: field ud 30 and image ud 31 give 15
                // - 15 = 0, so vg is unchanged.
                imageArea.vg = (short)(imageArea.vg + this.lep.ud / 2 - imageArea.ud / 2);
                drawImage = true;
                textArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                // With an image the text starts after the image and the gaps, and loses the space
                // of the image, the button and an 8-pixel margin.
                if (this.lgw) {
                    // Example: uc 200, image uc 31, gap 10 and button 30 give vf + 45 and uc 200 -
                    // 31 - 10 - 30 - 8 = 121.
                    textArea.vf = (short)(textArea.vf + imageArea.uc + this.lhb + 4);
                    textArea.uc = (short)(textArea.uc - imageArea.uc - this.lhb - buttonArea.uc - 8);
                }
                else {
                    textArea.vf = (short)(textArea.vf + this.lhb);
                    // Example: the same field without an image gives vf + 10 and uc 200 - 30 - 10
                    // - 4 = 156.
                    textArea.uc = (short)(textArea.uc - buttonArea.uc - this.lhb - 4);
                }
                // The translated text-list text is the default; the branches below replace it with
                // a number or the replacement literal.
                text = this.bwu.np;
                outOfRange = false;
                // Text and image are drawn only inside this block, so without a bound variable, or
                // while Ct.zl is unset, only the lgl and axf calls above run.
                if (!object.ReferenceEquals(this.igf, ctx.Visuelembase.E.yd) & ctx.Visuelembase.Ct.zl) {
                    if (!this.lil.lin) {
                        // Without a table the value must lie within the range. A value outside it
                        // shows the replacement literal and hides the image.
                        if (this.igf.GetValue(GlobalContext) >= this.lhj & this.igf.GetValue(GlobalContext) <= this.lhk) {
                            // Without a text-list entry the number itself is shown. Ct.zm selects
                            // the wide string form.
                            if (object.ReferenceEquals(text, ctx.Visuelembase.E.yd) & !this.lil.lin) {
                                if (!object.ReferenceEquals(this.igf, ctx.Visuelembase.E.yd) & ctx.Visuelembase.Ct.zl) {
                                    if (!ctx.Visuelembase.Ct.zm) {
                                        numberText.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.igf.GetValue(GlobalContext))))));
                                        text = numberText.value;
                                    }
                                    else {
                                        wideNumberText.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.igf.GetValue(GlobalContext))))));
                                        text = wideNumberText.value;
                                    }
                                }
                            }
                        }
                        else {
                            outOfRange = true;
                        }
                    }
                    else {
                        if (this.lil.lin) {
                            // A table list with no translated text counts as out of range, so it
                            // shows the replacement literal and no image.
                            if (object.ReferenceEquals(text, ctx.Visuelembase.E.yd)) {
                                outOfRange = true;
                            }
                            else {
                                // With range limits on a table list, a value outside the first and
                                // last allowed entries counts as out of range.
                                if (this.lil.jec) {
                                    if (!object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                                        currentValue = this.igf.cen(GlobalContext);
                                        // After lko, lhj and lhk are table indices, so lhp[lhj]
                                        // and lhp[lhk] are the first and last allowed entry IDs;
                                        // both have to be valid indices into lhp.
                                        if (currentValue < this.lhp[this.lhj] | currentValue > this.lhp[this.lhk]) {
                                            outOfRange = true;
                                        }
                                    }
                                    else {
                                        outOfRange = true;
                                    }
                                }
                            }
                        }
                    }
                    if (outOfRange) {
                        drawImage = false;
                        if (!ctx.Visuelembase.Ct.zm) {
                            numberText.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext.__lit64);
                            text = numberText.value;
                        }
                        else {
                            wideNumberText.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext.__lit64);
                            text = wideNumberText.value;
                        }
                    }
                    ctx.Visuelembase.Hj(textArea, rect, GlobalContext);
                    // The alignment word ORs gln.ahz (0, 1 or 2) with gln.aia (0, 4 or 8);
                    // example: RIGHT and BOTTOM give 10, centred both ways gives 5.
                    this.ami.agg.ahg.rz(rect, this.lfn.rg, text, ctx.Visuelembase.Ct.zm, (this.gln.ahz | this.gln.aia), true, this.ami, canvas, GlobalContext);
                    // The image is drawn only when it is enabled, the value is in range and an
                    // image name has been built.
                    if (drawImage && this.lgw && _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.ifq) > 0) {
                        ctx.Visuelembase.Hj(imageArea, rect, GlobalContext);
                        this.ami.agg.ahg.ry(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.amm.GetNamespace(GlobalContext)), this.ifq, rect, flags, imageFont, 0L, 0L, true, this.ami, canvas, GlobalContext);
                    }
                }
                // Keeps the list registered with the layer handling while it stays open.
                if (this.gzt.leu) {
                    ctx.Visuelembase.Ct.aqh.bbp(this, this.ami, GlobalContext);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Screen rectangle of the open list. Except in style 8 it is grown by one pixel on the
        /// left, right and bottom sides.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe liz(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe listRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            // The list rectangle from lkz is passed through sw before the border is adjusted.
            listRect = this.ami.agg.ahg.sw(this.lkz(GlobalContext), GlobalContext);
            if (!(this.jpn == 8)) {
                ctx.Visuelembase.ela(listRect, 1, 1, 0, 1, GlobalContext);
            }
            return listRect;
        }

        /// <summary>
        /// Keyboard step toward the start of the list, mirroring the forward step, with a lower row
        /// number meaning further up.
        /// </summary>
        public virtual long lja(_3S.ElreVia.ConvertedIECCode.ShortWrapper hcy, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe fgx, _3S.ElreVia.ConvertedIECCode.BoolWrapper ljb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            long result = 0L;
            long status = ctx.Visuelembase.Cv.aay;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            short lastRow = 0;
            // In a downward list a backward step walks up from the list rows toward the value
            // field.
            if (!this.gzt.lev) {
                // lhz 0 means no position is held, so a backward step has nothing to walk back
                // from and is declined.
                if ((this.lhz > 0)) {
                    if (this.gzt.leu) {
                        if ((hcy.value > 1)) {
                            hcy.value = (short)(hcy.value - 1);
                            if (this.lhz == 0) {
                                if (this.lkd(GlobalContext)) {
                                    this.lhz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.lhc.azx.GetValue(GlobalContext))));
                                }
                            }
                            // Focus moves up one row inside the window; the list itself does not
                            // scroll.
                            this.lhz--;
                        }
                        else {
                            if (hcy.value == 1 & this.lhz > 1) {
                                this.lhz--;
                                if (this.lkd(GlobalContext)) {
                                    this.lhc.azx.bvl(((float)(this.lhc.azx.GetValue(GlobalContext) - 1d)), this.ami, 0, GlobalContext);
                                }
                                // ljb tells ads that the list scrolled at its edge, so ads keeps
                                // the focus rectangle on the first row.
                                ljb.value = true;
                                status = ctx.Visuelembase.Cv.abd & 4294967295L;
                            }
                            else {
                                // Leaving the list from its top row sends focus back to the value
                                // field and hands back the field rectangle.
                                if ((this.lhz == 1)) {
                                    hcy.value = 0;
                                    this.lcu = 0;
                                    this.lhz = 0;
                                    ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                                    // fgx is the focusRect that ads passes in; with row 0 ads does
                                    // not recompute it, so this field rectangle is what ads hands
                                    // to Bq.
                                    fgx.__MOVE(ctx.Visuelembase.Cg(rect, GlobalContext), GlobalContext);
                                    status = ctx.Visuelembase.Cv.abd & 4294967295L;
                                }
                                else {
                                    if ((hcy.value == 0)) {
                                        status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                        this.lhz = 0;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                        this.lhz = 0;
                    }
                }
                else {
                    // Declining with lhz 0 lets focus leave the element backwards.
                    status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                    this.lhz = 0;
                }
            }
            else {
                if (this.lil.lin) {
                    lastRow = (short)(this.lhq - 1);
                }
                else {
                    lastRow = this.lhk;
                }
                // In an upward list, a backward step from the value field is declined.
                if (hcy.value == 0) {
                    status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                    hcy.value = 0;
                    this.lhz = 0;
                }
                else {
                    // In an upward list, moving backward walks down toward the value field.
                    if (hcy.value > 0 & hcy.value < this.lgx) {
                        if (this.gzt.leu) {
                            hcy.value = (short)(hcy.value + 1);
                            if (this.lhz == 0) {
                                if (this.lkd(GlobalContext)) {
                                    this.lhz = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.lhc.azx.GetValue(GlobalContext))));
                                }
                            }
                            this.lhz++;
                            status = ctx.Visuelembase.Cv.abd & 4294967295L;
                        }
                        else {
                            status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                            hcy.value = 0;
                            this.lhz = 0;
                        }
                    }
                    else {
                        // Both comparisons are evaluated; a counter at lastRow + 1 still enters,
                        // and the next check returns focus to the field.
                        if (hcy.value >= this.lgx & this.lhz <= lastRow + 1) {
                            if (!this.gzt.leu) {
                                status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                hcy.value = 0;
                                this.lhz = 0;
                            }
                            // Past the last entry focus returns to the value field, whose
                            // rectangle is handed back.
                            if ((this.lhz > lastRow)) {
                                hcy.value = 0;
                                this.lcu = 0;
                                this.lhz = 0;
                                ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                                fgx.__MOVE(ctx.Visuelembase.Cg(rect, GlobalContext), GlobalContext);
                                status = ctx.Visuelembase.Cv.abd & 4294967295L;
                            }
                            else {
                                if (this.gzt.leu) {
                                    if (!(this.lhz > lastRow + 1)) {
                                        this.lhz++;
                                        if (this.lkd(GlobalContext)) {
                                            // The scroll bar moves forward one entry, which in an
                                            // upward list brings later entries into view near the
                                            // field.
                                            this.lhc.azx.bvl(((float)(this.lhc.azx.GetValue(GlobalContext) + 1d)), this.ami, 0, GlobalContext);
                                        }
                                        status = ctx.Visuelembase.Cv.abd & 4294967295L;
                                    }
                                    else {
                                        status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                        hcy.value = 0;
                                        this.lhz = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The status is returned within 32 bits for ads.
            result = status & 4294967295L;
            return result;
        }
        
        /// <summary>
        /// Keyboard navigation: routes the arrow and tab keys to the forward or backward step,
        /// depending on the open direction, and then places the focus rectangle on the resulting
        /// row.
        /// </summary>
        public override long ads(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du ux, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du uy, long acf, long acg, short ada, short adb, short adc, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            long result = 0L;
            short row = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe focusRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            long status = ctx.Visuelembase.Cv.aay;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo rowArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            bool wrapped = false;
            // Keys are handled only while acy is true; otherwise the step is declined and the list
            // closes below.
            if (this.acy(GlobalContext)) {
                if (ctx.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext)) {
                    // row starts as the stored focus row lcu, and the chosen step updates it
                    // through a ShortWrapper.
                    row = this.lcu;
                    // The open direction decides which key maps to which step, so the list moves
                    // the same way on screen in both directions.
                    if (acf == ctx.Visuelembase.Cv.aam) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(row);
                        _3S.ElreVia.ConvertedIECCode.BoolWrapper wrapWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(wrapped);
                        long moveStatus = this.lir(rowWrapper, wrapWrapper, GlobalContext);
                        row = rowWrapper.value;
                        wrapped = wrapWrapper.value;
                        status = moveStatus & 4294967295L;
                    }
                    else {
                        if (acf == ctx.Visuelembase.Cv.aan) {
                            _3S.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(row);
                            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rectRef = focusRect;
                            _3S.ElreVia.ConvertedIECCode.BoolWrapper wrapWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(wrapped);
                            long moveStatus = this.lja(rowWrapper, rectRef, wrapWrapper, GlobalContext);
                            row = rowWrapper.value;
                            wrapped = wrapWrapper.value;
                            status = moveStatus & 4294967295L;
                        }
                        else {
                            // For aat an upward list takes the backward step and a downward list
                            // the forward one; aar below is the reverse, so these two codes swap
                            // roles with the direction.
                            if (acf == ctx.Visuelembase.Cv.aat) {
                                if (this.gzt.lev) {
                                    _3S.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(row);
                                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rectRef = focusRect;
                                    _3S.ElreVia.ConvertedIECCode.BoolWrapper wrapWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(wrapped);
                                    long moveStatus = this.lja(rowWrapper, rectRef, wrapWrapper, GlobalContext);
                                    row = rowWrapper.value;
                                    wrapped = wrapWrapper.value;
                                    status = moveStatus & 4294967295L;
                                }
                                else {
                                    _3S.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(row);
                                    _3S.ElreVia.ConvertedIECCode.BoolWrapper wrapWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(wrapped);
                                    long moveStatus = this.lir(rowWrapper, wrapWrapper, GlobalContext);
                                    row = rowWrapper.value;
                                    wrapped = wrapWrapper.value;
                                    status = moveStatus & 4294967295L;
                                }
                            }
                            else {
                                if (acf == ctx.Visuelembase.Cv.aar) {
                                    if (this.gzt.lev) {
                                        _3S.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(row);
                                        _3S.ElreVia.ConvertedIECCode.BoolWrapper wrapWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(wrapped);
                                        long moveStatus = this.lir(rowWrapper, wrapWrapper, GlobalContext);
                                        row = rowWrapper.value;
                                        wrapped = wrapWrapper.value;
                                        status = moveStatus & 4294967295L;
                                    }
                                    else {
                                        _3S.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(row);
                                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rectRef = focusRect;
                                        _3S.ElreVia.ConvertedIECCode.BoolWrapper wrapWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(wrapped);
                                        long moveStatus = this.lja(rowWrapper, rectRef, wrapWrapper, GlobalContext);
                                        row = rowWrapper.value;
                                        wrapped = wrapWrapper.value;
                                        status = moveStatus & 4294967295L;
                                    }
                                }
                                else {
                                    // Any other key code is declined, which clears focus and
                                    // closes the list below.
                                    status = ctx.Visuelembase.Cv.aaz & 4294967295L;
                                }
                            }
                        }
                    }
                }
                else {
                    // Focus that enters from outside starts at the value field, at the first
                    // visible row.
                    this.lcu = 0;
                    // lhz is set to the first visible row so the first step counts from there.
                    this.lhz = this.lhe.lhg;
                    row = this.lcu;
                    ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                    focusRect = ctx.Visuelembase.Cg(rect, GlobalContext);
                    ctx.Visuelembase.Bq(this.ami, uy, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(this.GetSurroundingRect(GlobalContext))), ada, adb, adc, GlobalContext);
                    uy.afq = this;
                    // Returns 0 at once, skipping the status handling below.
                    return result;
                }
            }
            else {
                status = ctx.Visuelembase.Cv.aaz & 4294967295L;
            }
            // Accepted steps move focus; a declined step clears it and closes the list so
            // navigation can move to the next element.
            if (status == ctx.Visuelembase.Cv.aay | status == ctx.Visuelembase.Cv.abd) {
                if (row > 0) {
                    // After a scroll at an edge the focus stays on the first row.
                    if (wrapped) {
                        rowArea = this.lla(0, GlobalContext);
                        wrapped = false;
                    }
                    else {
                        // row - 1 because lla counts list rows from 0 while focus row 1 is the
                        // first list row; example: focus row 3 uses lla(2).
                        rowArea = this.lla((short)((row - 1)), GlobalContext);
                    }
                    ctx.Visuelembase.Hj(rowArea, rect, GlobalContext);
                    focusRect = ctx.Visuelembase.Cg(rect, GlobalContext);
                }
                ctx.Visuelembase.Bq(this.ami, uy, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(this.GetSurroundingRect(GlobalContext))), ada, adb, adc, GlobalContext);
                uy.afq = this;
                // The row is passed twice together with depth adc + 1, so focus is placed one
                // level below the element.
                ctx.Visuelembase.Bq(this.ami, uy, focusRect, row, row, (short)(adc + 1), GlobalContext);
                this.lcu = row;
            }
            else {
                // lcu -1 marks that no row holds focus, and clearing leu closes the list without
                // lky.
                this.lcu = -1;
                this.gzt.leu = false;
            }
            result = status & 4294967295L;
            // The result is the step's status within 32 bits.
            return result;
        }
        
        /// <summary>
        /// Paints the visible rows, with even/odd backgrounds and selection highlight in styles
        /// 8-10, then the optional image and the text of each entry. The rectangle and area
        /// arguments are copied first so the caller's values are not shifted.
        /// </summary>
        public virtual void ljj(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em amq, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo lks, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo lay, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo iuo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed anc, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea and, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            amq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(amq.__getDeepCopy(GlobalContext));
            lks = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(lks.__getDeepCopy(GlobalContext));
            lay = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(lay.__getDeepCopy(GlobalContext));
            iuo = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(iuo.__getDeepCopy(GlobalContext));
            anc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)(anc.__getDeepCopy(GlobalContext));
            short row = 0;
            long entryId = 0L;
            float rowValue = 0f;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo highlight = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            bool restoreColor = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg texts = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg(GlobalContext);
            _3S.ElreVia.VisuGenerated.IVisuTextTranslator translator = default(_3S.ElreVia.VisuGenerated.IVisuTextTranslator);
            char[] text;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideNumberText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString imageName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            long imageFlags = 0L;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ej imageFont = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ej(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh font = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh(GlobalContext);
            long originalColor = 0L;
            bool evenRow = false;
            bool selected = false;
            // The passed canvas is replaced by ami.cb, so every row, lkq and lio draw onto the
            // element's own canvas.
            qp = this.ami.cb;
            imageFlags = (imageFlags | ctx.Visuelembase.E.xy) & 4294967295L;
            font = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)(this.gln.rg.__getDeepCopy(GlobalContext));
            // The font colour is saved so the selected row's text colour can be restored after it
            // is drawn.
            originalColor = font.ahd & 4294967295L;
            // lkq draws the layer first, so the rows are painted on top of it.
            this.lkq(qp, GlobalContext);
            // When painting into the off-screen list, rows are shifted up by the partial-row
            // offset.
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd)) {
                lks.vg = (short)(lks.vg - this.gzt.lez.lff);
                lay.vg = (short)(lay.vg - this.gzt.lez.lff);
                iuo.vg = (short)(iuo.vg - this.gzt.lez.lff);
            }
            // The loop bounds are inclusive; example: rows 10 to 14 paint five rows.
            row = this.__getFirstVisibleRow(GlobalContext);
            for (; !(row > this.lkx(GlobalContext)); row++) {
                if (this.lil.lin & !object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                    // row is a table index here, so it has to lie inside lhp.
                    entryId = this.lhp[row];
                }
                if (this.jpn == 8 | this.jpn == 9 | this.jpn == 10) {
                    // In the off-screen list the stripes follow the absolute row number so that
                    // they stay stable while scrolling; otherwise they simply alternate.
                    if (this.gzt.lez.lfb) {
                        evenRow = row % 2 == 0;
                    }
                    else {
                        // evenRow starts false and flips before use, so the first painted row
                        // takes lhv and the second lhw.
                        evenRow = !evenRow;
                    }
                    if (evenRow) {
                        // The same colour goes into both agp and qv, the values the fill call
                        // below reads.
                        and.agp = this.lhv & 4294967295L;
                        and.qv = this.lhv & 4294967295L;
                    }
                    else {
                        and.agp = this.lhw & 4294967295L;
                        and.qv = this.lhw & 4294967295L;
                    }
                    ctx.Visuelembase.Hj(lks, amq, GlobalContext);
                    ctx.Visuelembase.Bi(amq, 0, 1, 0, 1, GlobalContext);
                    this.ami.agg.ahg.qj(amq, 0, anc, and, false, this.ami, qp, GlobalContext);
                }
                if (!object.ReferenceEquals(this.igf, ctx.Visuelembase.E.yd)) {
                    selected = false;
                    if (this.lil.lin & !object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                        if (entryId == this.igf.cen(GlobalContext)) {
                            selected = true;
                        }
                    }
                    else {
                        // Without a table, the row number itself is the value compared with the
                        // variable.
                        rowValue = (float)row;
                        // The comparison is exact on floats; example: row 3 matches 3.0 but not
                        // 3.4, so a fractional value highlights no row.
                        if (rowValue == this.igf.GetValue(GlobalContext)) {
                            selected = true;
                        }
                    }
                    if (selected) {
                        highlight = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(lay.__getDeepCopy(GlobalContext));
                        // Example: lay vg 140 and ud 31 with iuo vf 110 give a highlight at vf
                        // 108, vg 139 and ud 32.
                        highlight.vg = (short)(highlight.vg - 1);
                        highlight.vf = (short)(iuo.vf - 2);
                        highlight.ud = (short)(highlight.ud + 1);
                        if (this.lgw) {
                            // With an image the highlight widens by the image uc plus 4 so it
                            // covers the image too.
                            highlight.uc = (short)(highlight.uc + iuo.uc + 4);
                        }
                        // Style 8 marks the selected row with a 5-pixel bar at the left edge
                        // instead of filling the row.
                        if (this.jpn == 8) {
                            highlight = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(lay.__getDeepCopy(GlobalContext));
                            highlight.vf = this.lep.vf;
                            highlight.uc = 5;
                            and.agp = this.lhx & 4294967295L;
                            and.qv = this.lhx & 4294967295L;
                            // restoreColor is set only here, so only style 8 switches the row text
                            // to lhx.
                            restoreColor = true;
                            ctx.Visuelembase.Hj(highlight, amq, GlobalContext);
                            this.ami.agg.ahg.qj(amq, 0, anc, and, false, this.ami, qp, GlobalContext);
                        }
                        else {
                            if (this.jpn == 9 | this.jpn == 10) {
                                // Styles 9 and 10 base the highlight on lks, moved in by one on
                                // the left and narrowed by two.
                                highlight = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(lks.__getDeepCopy(GlobalContext));
                                highlight.vf = (short)(highlight.vf + 1);
                                highlight.uc = (short)(highlight.uc - 2);
                            }
                            and.agp = this.lhx & 4294967295L;
                            and.qv = this.lhx & 4294967295L;
                            ctx.Visuelembase.Hj(highlight, amq, GlobalContext);
                            // The other styles fill the highlight in lhx without recolouring the
                            // text.
                            this.ami.agg.ahg.qj(amq, 0, anc, and, false, this.ami, qp, GlobalContext);
                        }
                    }
                }
                if (this.lil.lin & !object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                    // The entry ID or the row number becomes the text-list key used to look up the
                    // row's text.
                    this.gkf.agr.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_STRING(entryId));
                }
                else {
                    this.gkf.agr.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(row));
                }
                // np is cleared first so a lookup that returns nothing does not leave the previous
                // row's text behind.
                texts.np = null;
                translator = this.amm.GetTranslator(GlobalContext);
                // The translator resolves gkf's list name with the key just written into agr,
                // within amm's namespace.
                translator.GetLanguageText((_3S.ElreVia.VisuGenerated.IVisuStructElementTexts)texts, (_3S.ElreVia.VisuGenerated.IVisuStructDynamicTexts)this.gkf, this.amm.GetNamespace(GlobalContext), (char[])null, (char[])null, GlobalContext);
                text = texts.np;
                // A missing text shows the row number in a plain list. In a table list the row is
                // skipped.
                if (object.ReferenceEquals(text, ctx.Visuelembase.E.yd) & !this.lil.lin) {
                    if (!ctx.Visuelembase.Ct.zm) {
                        numberText.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_STRING(row));
                        text = numberText.value;
                    }
                    else {
                        wideNumberText.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_STRING(row));
                        text = wideNumberText.value;
                    }
                }
                else {
                    if (object.ReferenceEquals(text, ctx.Visuelembase.E.yd) & this.lil.lin) {
                        // Set to null so the test below skips drawing, and the row does not
                        // advance.
                        text = null;
                    }
                }
                if (!object.ReferenceEquals(text, ctx.Visuelembase.E.yd)) {
                    if (this.lgw) {
                        // Example: prefix "Img" and row 4 give "Img.4"; a table list appends the
                        // entry ID instead of the row.
                        imageName.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.lif.bca, "."));
                        if (this.lil.lin & !object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                            imageName.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(imageName, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_STRING(entryId)));
                        }
                        else {
                            imageName.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(imageName, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(row)));
                        }
                        ctx.Visuelembase.Hj(iuo, amq, GlobalContext);
                        this.ami.agg.ahg.ry(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.amm.GetNamespace(GlobalContext)), imageName, amq, imageFlags, imageFont, 0L, 0L, true, this.ami, qp, GlobalContext);
                    }
                    ctx.Visuelembase.Hj(lay, amq, GlobalContext);
                    // The highlight colour is used for the text of the selected row only and is
                    // restored afterwards.
                    if (restoreColor) {
                        font.ahd = this.lhx & 4294967295L;
                    }
                    // rz draws the text with the combined gln alignment, the same word amv uses
                    // for the field.
                    this.ami.agg.ahg.rz(amq, font, text, ctx.Visuelembase.Ct.zm, (this.gln.ahz | this.gln.aia), true, this.ami, qp, GlobalContext);
                    if (restoreColor) {
                        font.ahd = originalColor & 4294967295L;
                        restoreColor = false;
                    }
                    // The next row starts one row height lower. Example: row height 31 moves each
                    // row 31 pixels down.
                    iuo.vg = (short)(iuo.vg + this.kor);
                    // lay and lks follow iuo, so all three areas stay on the same row; a row
                    // without text does not advance them, and the next row is drawn in its place.
                    lay.vg = iuo.vg;
                    lks.vg = iuo.vg;
                }
            }
            // lio finishes by drawing the layer with the transform saved in jsw.
            this.lio(qp, GlobalContext);
        }
        
        /// <summary>
        /// Builds the off-screen list layer: decides how many rows fit above and below the visible
        /// window, then sizes the layer and allocates it.
        /// </summary>
        public virtual bool hha(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            short screenHeight = 0;
            short unusedOffset = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em unusedRect1 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em unusedRect2 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            short rowHeight = 0;
            short maxAbove = 0;
            short maxBelow = 0;
            short spaceAbove = 0;
            short spaceBelow = 0;
            short offsetAbove = 0;
            short offsetBelow = 0;
            short firstValue = 0;
            short unusedSize = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V unusedPoint = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            short lastVisibleRow = 0;
            // && leaves gzt.lez unread when gzt is E.yd; a layer already built is not rebuilt
            // here, which is why lkb clears lfb first.
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && !this.gzt.lez.lfb) {
                // A layer handle is requested only when none is held.
                if (this.gzt.lez.hgu == -1) {
                    // The handle survives rebuilds; hgp returns it and sets -1, and lip sets -1 to
                    // force a new one.
                    this.gzt.lez.hgu = this.ami.cdc.dik(GlobalContext);
                }
                // Example: lhg 10 and 5 visible rows give 14.
                lastVisibleRow = (short)(this.lhe.lhg + this.lgx - 1);
                // The height is ami.ago's vo.vg minus vn.vg.
                screenHeight = (short)(this.ami.ago.vo.vg - this.ami.ago.vn.vg);
                rowHeight = this.ami.agg.ahg.auu(this.kor, GlobalContext);
                // firstValue is the scroll minimum lhc.baa, truncated by REAL_TO_INT.
                firstValue = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.lhc.baa)));
                // Ct.chq limits the rows rendered beyond the window by screen height. Otherwise
                // the limit is (1 + Ct.cho) * row count * row height in each direction.
                if (ctx.Visuelembase.Ct.chq) {
                    maxAbove = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(ctx.Visuelembase.Ct.cho))) * this.lkc(GlobalContext) * rowHeight + screenHeight - this.ami.agg.ahg.cgd((short)((this.lep.vg + this.lep.ud)), GlobalContext));
                    maxBelow = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(ctx.Visuelembase.Ct.cho))) * this.lkc(GlobalContext) * rowHeight + this.ami.agg.ahg.cgd((short)((this.lep.vg + this.lep.ud)), GlobalContext) + (lastVisibleRow - this.lhe.lhg + 1) * rowHeight);
                }
                else {
                    maxAbove = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(1d + ctx.Visuelembase.Ct.cho))) * this.lkc(GlobalContext) * rowHeight);
                    maxBelow = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(1d + ctx.Visuelembase.Ct.cho))) * this.lkc(GlobalContext) * rowHeight);
                }
                // Example: lhg 10, baa 0, kor 31 and lfe 5 pass 10 * 31 + 5 = 315 to auu.
                spaceAbove = this.ami.agg.ahg.auu(((short)(((this.lhe.lhg - firstValue) * this.kor + this.gzt.lez.lfe))), GlobalContext);
                // Example: 101 rows, lastVisibleRow 14 and lfe 5 pass (101 - 15) * 31 - 5 = 2661
                // to auu.
                spaceBelow = this.ami.agg.ahg.auu(((short)(((this.lkc(GlobalContext) - (lastVisibleRow - firstValue + 1)) * this.kor - this.gzt.lez.lfe))), GlobalContext);
                // When the off-screen area above is capped, the partial-row offset is recomputed
                // so row boundaries stay aligned with the row height.
                if ((spaceAbove < maxAbove)) {
                    offsetAbove = spaceAbove;
                    this.gzt.lez.lff = 0;
                }
                else {
                    offsetAbove = maxAbove;
                    // Example: kor 31, cgf(offsetAbove) 100 and lfe 5 give (31 - 95 % 31) % 31 =
                    // 29; an exact multiple gives 31 % 31 = 0.
                    this.gzt.lez.lff = (short)((this.kor - (this.ami.agg.ahg.cgf(offsetAbove, GlobalContext) - this.gzt.lez.lfe) % this.kor) % this.kor);
                }
                // Below the window the smaller of the free space and the cap is used, and lff is
                // left as set above.
                offsetBelow = System.Math.Min(spaceBelow, maxBelow);
                this.gzt.lez.lfd.vf = 0;
                // The visible window starts offsetAbove pixels into the layer; bkh negates this
                // value for the popup's scroll offset.
                this.gzt.lez.lfd.vg = offsetAbove;
                // First and last rendered rows are clamped to the scroll range, so the off-screen
                // list never asks for entries outside it.
                this.gzt.lez.klo = System.Math.Max(firstValue, ((short)((this.lhe.lhg - (offsetAbove - this.ami.agg.ahg.auu(this.gzt.lez.lfe, GlobalContext) + rowHeight) / rowHeight))));
                // Example: lastVisibleRow 14 and offsetBelow 620 give 14 + 21 = 35, which is kept
                // because the last allowed row 100 is larger.
                this.gzt.lez.lfg = System.Math.Min(((short)((firstValue + this.lkc(GlobalContext) - 1))), ((short)((lastVisibleRow + (offsetBelow + rowHeight) / rowHeight))));
                this.gzt.lez.lfd.uc = this.ami.agg.ahg.auv(this.lep.uc, GlobalContext);
                // Example: 310 above, 620 below and 5 rows of 31 give a layer 1085 high.
                this.gzt.lez.lfd.ud = (short)(offsetBelow + offsetAbove + (lastVisibleRow - this.lhe.lhg + 1) * rowHeight);
                // byc receives the handle together with the layer's uc and ud.
                this.ami.cb.byc(this.gzt.lez.hgu, this.gzt.lez.lfd.uc, this.gzt.lez.lfd.ud, 1L, GlobalContext);
                // The off-screen list counts as built only when the layer allocation returned a
                // valid handle.
                if (!(this.gzt.lez.hgu == -1)) {
                    this.gzt.lez.lfb = true;
                    result = true;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Scrolls by a pixel delta: whole rows move the first row, the rest stays as the
        /// partial-row offset.
        /// </summary>
        public virtual void lka(short lli, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            short offset = 0;
            short rows = 0;
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd)) {
                offset = (short)(this.gzt.lez.lfe + lli);
                // C# division truncates toward zero; example: lfe 20 and lli 50 give offset 70, so
                // two rows and a new lfe of 8 at height 31.
                rows = (short)(offset / this.kor);
                // lhg is not limited here; hha clamps only the rows it renders to the scroll
                // range.
                this.lhe.lhg = (short)(this.lhe.lhg + rows);
                this.gzt.lez.lfe = (short)(offset % this.kor);
                // A negative offset is normalised into 0..row height - 1 by borrowing one row.
                // Example: offset -5 at height 31 becomes 26, and the first row drops by 1.
                if ((this.gzt.lez.lfe < 0)) {
                    this.gzt.lez.lfe = (short)(this.gzt.lez.lfe + this.kor);
                    // Example: offset -40 gives rows -1 and a remainder of -9, which becomes 22
                    // with one more row dropped, a total move of -2 rows.
                    this.lhe.lhg = (short)(this.lhe.lhg - 1);
                }
            }
        }
        
        public override bool SetClientData(_3S.ElreVia.VisuGenerated.IVisuStructClientData qo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            // qo is cast to Dz; an object of another type throws InvalidCastException.
            base.SetClientData(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(qo)), GlobalContext);
            if (this.lhd) {
                if (!(this.lhi == -1)) {
                    // The binding waits for lhi to become 0, which aov does once Ct.zl holds.
                    this.lhl.SetVariable("m_iindexcurrentfirstrow", this.lhe, GlobalContext);
                }
                // The scroll bar receives the same client data only while lhd is set.
                this.lhc.SetClientData(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(qo)), GlobalContext);
            }
            // The result is false on every path.
            return result;
        }
        
        /// <summary>
        /// Frees the layer and rebuilds the off-screen list. It is built twice; the second result
        /// sets the refresh request.
        /// </summary>
        public virtual bool lkb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd)) {
                this.gzt.lez.lfb = false;
                // byf releases the layer contents but keeps hgu, so hha reuses that handle instead
                // of asking for a new one.
                this.ami.cb.byf(this.gzt.lez.hgu, GlobalContext);
                result = this.hha(GlobalContext);
                // When the first build succeeds it sets lfb, so this second call returns false and
                // lfc ends false; lfc is true only when the first build failed and the retry
                // succeeded.
                this.gzt.lez.lfc = this.hha(GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// Shows the open list as a popup over the element, with a size and scroll position taken
        /// from the off-screen list.
        /// </summary>
        public virtual bool bkh(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Id bki, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg popup = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dlk scrollInfo = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dlk(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V size = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe listRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            if (this.gzt.leu & this.lhd & !object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd)) {
                // Ends with an invalid popup handle when klz refuses a popup for this element.
                if (ctx.Visuelembase.klz(this, GlobalContext)) {
                    this.gzt.lez.byj = -1;
                    return result;
                }
                // Only an Id that is a Ceg gets a popup; any other kind leaves everything
                // unchanged.
                if ((popup = (object)bki as _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg) != null) {
                    listRect = this.ami.agg.ahg.sw(this.lkz(GlobalContext), GlobalContext);
                    if (!(this.jpn == 8)) {
                        ctx.Visuelembase.ela(listRect, 1, 1, 0, 1, GlobalContext);
                    }
                    // byj keeps the popup handle for lkq and for the scroll-gesture test in
                    // HandleInput.
                    this.gzt.lez.byj = popup.cce(1L, listRect, false, GlobalContext);
                    // Stops when no popup could be created.
                    if (this.gzt.lez.byj == -1) {
                        return result;
                    }
                    popup.ceh(listRect, false, GlobalContext);
                    // The vertical scroll is minus the layer's top offset lfd.vg, so the popup
                    // starts at the visible window rather than at the top of the layer.
                    scrollInfo.bjq.vg = (short)(-this.ami.agg.ahg.cgf(this.gzt.lez.lfd.vg, GlobalContext));
                    scrollInfo.bjv = 1f;
                    // The size is the layer's uc and ud passed through bzj and cgf.
                    size.vf = this.ami.agg.ahg.bzj(this.gzt.lez.lfd.uc, GlobalContext);
                    size.vg = this.ami.agg.ahg.cgf(this.gzt.lez.lfd.ud, GlobalContext);
                    bki.bjz(this.lkz(GlobalContext), size, scrollInfo, GlobalContext);
                    if (this.gzt.lez.lfb) {
                        // The layer is attached only when it was built.
                        popup.ccd(0, this.gzt.lez.hgu, true, false, this.gzt.lez.lfd.vf, this.gzt.lez.lfd.vg, GlobalContext);
                    }
                }
            }
            // The result is false on every path.
            return result;
        }

        /// <summary>
        /// Row count: the entry count for a table list, otherwise |upper - lower| + 1. Example:
        /// range 0..100 gives 101.
        /// </summary>
        public virtual short lkc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short count = 0;
            if (this.lil.lin) {
                count = this.lhq;
            }
            else {
                // Abs makes reversed bounds count as well; example: 5..2 gives 4.
                count = (short)((short)System.Math.Abs(this.lhk - this.lhj) + 1);
            }
            result = count;
            return result;
        }
        
        /// <summary>
        /// The separate scroll-bar control is used only when scrolling is needed and the list is
        /// not drawn through the off-screen list path that Cdz and Cgl select.
        /// </summary>
        public virtual bool lkd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            bool showScrollBar = false;
            // Example: with lhd set, a false Cdz or a false Cgl selects the scroll bar; with both
            // true the off-screen list is used instead.
            showScrollBar = this.lhd && (!ctx.Visuelembase.Cdz(GlobalContext) || !ctx.Visuelembase.Cgl(this.ami, GlobalContext));
            result = showScrollBar;
            return result;
        }

        public override bool arn(bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Touch-scroll handling: turns the gesture into a vertical pixel delta, scrolls the list
        /// and rebuilds it.
        /// </summary>
        public virtual bool jyv(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc bls, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dmv gesture = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dmv(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V delta = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            gesture.ahn = this.ami.agg.ahn;
            gesture.dnn = bls;
            // gesture.alb runs on the event; reading dnn back changes only the local bls, never
            // the caller's reference.
            gesture.alb(GlobalContext);
            bls = gesture.dnn;
            if (gesture.dng) {
                delta = ctx.Visuelembase.Cal(gesture, this.ami.agg.ahg.bio(GlobalContext), GlobalContext);
                // The delta is negated so that dragging upward moves the list down through its
                // entries.
                delta.vg = (short)(-delta.vg);
                this.lka(delta.vg, GlobalContext);
                // lka runs before lkb, so the rebuilt layer already uses the new first row and
                // offset.
                this.lkb(GlobalContext);
                this.ami.agg.dli.bkg(GlobalContext);
                // true only when dng is set; otherwise HandleInput carries on with its other
                // handling.
                result = true;
            }
            return result;
        }
        
        public virtual void lkf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // Works only on a loaded entry table with a nonzero entry count; otherwise the current
            // range stays as it is.
            if (object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                return;
            }
            if (this.lhs == 0) {
                return;
            }
            // The first and last table entries become the value range, so the table is expected to
            // be sorted ascending.
            this.lhj = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_INT(this.lhp[0]);
            this.lhk = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_INT(this.lhp[this.lhs - 1]);
            // A last entry that turns negative after the 64-to-16-bit conversion is clamped to
            // 32767 so the range is still non-empty.
            if (this.lhk < 0) {
                this.lhk = 32767;
            }
            // Fewer entries than the configured row count shrinks the visible row count. Example:
            // entries 5..8 give 4 rows even when 10 are configured.
            if (this.lhk - this.lhj + 1 < this.lgy) {
                this.lgx = (short)(this.lhk - this.lhj + 1);
            }
            // lhd is recomputed from scratch, so a range that now fits the window clears it.
            this.lhd = false;
            // The scroll bar is needed only when more entries exist than visible rows.
            if (this.lgx < this.lhk - this.lhj + 1) {
                this.lhd = true;
            }
        }
        
        /// <summary>
        /// Finds the table indices that bound the configured value range and sets the entry count,
        /// the first row and the scroll range from them.
        /// </summary>
        public virtual void lko(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo scrollArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            int firstIndex = 0;
            int lastIndex = 0;
            int index = 0;
            long entry = 0L;
            bool firstFound = false;
            bool lastFound = false;
            bool movedUp = false;
            bool movedDown = false;
            if (object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                return;
            }
            if (this.lhs == 0) {
                return;
            }
            // With range limits, lhj and lhk enter as values and leave as table indices.
            if (this.lil.jec) {
                // Starts the search at the index equal to the lower bound, capped at the last
                // entry, then walks toward the matching value.
                if (this.lhj < this.lhs) {
                    // Example: table 10, 20, 30, 40, 50 with lower bound 25; 25 is not below the
                    // count 5, so the walk starts at index 4.
                    index = this.lhj;
                }
                else {
                    index = this.lhs - 1;
                }
                entry = this.lhp[index];
                firstFound = false;
                while (!firstFound) {
                    if (entry == this.lhj) {
                        firstIndex = index;
                        firstFound = true;
                    }
                    else {
                        if (entry > this.lhj) {
                            // Reaching index zero ends the walk, so a lower bound under every
                            // entry resolves to the first entry.
                            if (index > 0) {
                                index--;
                                movedDown = true;
                                // A change of direction means the value lies between two entries,
                                // so the search stops at the higher one.
                                if (movedUp) {
                                    firstFound = true;
                                    firstIndex = index + 1;
                                }
                            }
                            else {
                                // At index 0 with the first entry still above the bound, index
                                // moves to 1 and firstIndex becomes 0.
                                index++;
                                movedUp = true;
                                firstFound = true;
                                firstIndex = index - 1;
                            }
                        }
                        else {
                            // Continuing the example: 50, 40 and 30 lie above 25, so the walk
                            // reaches index 1; 20 lies below, so it turns up, and the change of
                            // direction stops at index 2, entry 30.
                            if (entry < this.lhj) {
                                index++;
                                movedUp = true;
                                if (movedDown) {
                                    firstFound = true;
                                    firstIndex = index;
                                }
                            }
                        }
                    }
                    // Walking past the end stops the search at the last entry.
                    if (!firstFound) {
                        if (index < this.lhs) {
                            entry = this.lhp[index];
                        }
                        else {
                            firstFound = true;
                            firstIndex = index - 1;
                        }
                    }
                }
                // The upper bound is searched the same way, but a change of direction keeps the
                // lower of the two neighbouring entries.
                if (this.lhk < this.lhs) {
                    // Continuing with upper bound 45: 50 lies above, so the walk moves to index 3;
                    // 40 lies below, so it turns up, and the change of direction keeps index 3,
                    // entry 40.
                    index = this.lhk;
                }
                else {
                    index = this.lhs - 1;
                }
                entry = this.lhp[index];
                lastFound = false;
                movedDown = false;
                movedUp = false;
                while (!lastFound) {
                    if (entry == this.lhk) {
                        lastIndex = index;
                        lastFound = true;
                    }
                    else {
                        if (entry > this.lhk) {
                            index--;
                            movedDown = true;
                            if (movedUp) {
                                lastFound = true;
                                lastIndex = index;
                            }
                        }
                        else {
                            if (entry < this.lhk) {
                                index++;
                                movedUp = true;
                                if (movedDown) {
                                    lastFound = true;
                                    lastIndex = index - 1;
                                }
                            }
                        }
                    }
                    if (!lastFound) {
                        if (index < this.lhs) {
                            entry = this.lhp[index];
                        }
                        else {
                            lastFound = true;
                            lastIndex = index - 1;
                        }
                    }
                }
                // Entry count = last index - first index + 1. Example: indices 2..6 give 5
                // entries.
                this.lhq = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(lastIndex - firstIndex) + 1);
                // In the running example firstIndex 2 and lastIndex 3 give a count of 2, and the
                // list starts at row 2.
                this.lhe.lhg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(firstIndex);
                this.lhj = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(firstIndex);
                this.lhk = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(lastIndex);
                // An inverted pair collapses to one entry, so the count and row range never go
                // negative.
                if (this.lhj > this.lhk) {
                    this.lhj = this.lhk;
                }
            }
            else {
                // Without range limits the whole table is shown, starting at index 0.
                this.lhj = 0;
                firstIndex = 0;
                // Example: 12 entries give indices 0..11 and a count of 12.
                this.lhk = (short)(this.lhs - 1);
                this.lhe.lhg = this.lhj;
                this.lhq = (short)(this.lhk - this.lhj + 1);
            }
            // The visible row count never exceeds the entry count.
            if (this.lgx > this.lhq) {
                // Example: 3 entries with 10 rows configured show 3 rows.
                this.lgx = this.lhq;
            }
            this.lhd = false;
            // Only table lists get a scroll bar here; a plain list keeps lhd false after this
            // call.
            if (this.lil.lin) {
                if (this.lgx < this.lhq) {
                    this.lhd = true;
                }
            }
            if (this.lhd) {
                // The scroll range runs from the first index to the last index at which a full
                // page still fits. Example: 20 entries, 5 rows, first index 0 give 0..15.
                this.lhc.baa = (float)firstIndex;
                this.lhc.bab = (float)(this.lhq - this.lgx + firstIndex);
                this.gsh = this.lih.lik;
                this.lhc.bad.bbs = 1;
                this.lhc.bad.bbu = 0;
                this.lhc.azx = this.lhl;
                this.lhl.beu(true, GlobalContext);
                this.lhl.dg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
                this.lhm.beu(true, GlobalContext);
                this.lhm.SetVariable("m_ipagesize", this, GlobalContext);
                this.lhm.dg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
                this.lhc.bac = this.lhm;
                // Example: leq ud 346 and lep ud 31 give a bar ud of 311.
                scrollArea.ud = (short)(this.leq.ud - this.lep.ud - 4);
                scrollArea.vg = this.lgm(scrollArea.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                // Example: lep vf 100, uc 200 and gsh 20 give the bar vf 282 and uc 16.
                scrollArea.vf = (short)(this.lep.vf + this.lep.uc - (this.gsh - 4) - 2);
                scrollArea.uc = (short)(this.gsh - 4);
                this.lhc.amg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(scrollArea.__getDeepCopy(GlobalContext));
                this.lhc.bae.afx = this.hcp & 4294967295L;
                this.lhc.Initialize(this.amm, GlobalContext);
                // Initialize runs before Update so the bar has its bindings and area first.
                this.lhc.Update(GlobalContext);
                // An open list is rebuilt so that it takes on the new row range.
                if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && this.gzt.lez.lfb) {
                    this.lkb(GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Bounding rectangle of the whole element as stored at the last layout.
        /// </summary>
        public override _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe lgj(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            rect = ctx.Visuelembase.Cg(this.amh, GlobalContext);
            return rect;
        }
        
        public override char[] GetText(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            char[] text = null;
            // Returns bwu.np itself, not a copy, so a caller that changes the array changes the
            // element's text.
            text = this.bwu.np;
            return text;
        }
        
        /// <summary>
        /// Releases the off-screen list layer and its handle; with no valid handle it does nothing.
        /// </summary>
        public virtual bool hgp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && this.gzt.lez.lfb && this.gzt.lez.hgu != -1) {
                // The layer is released before the handle goes back through dil; afterwards hgu -1
                // makes the next hha ask for a new handle.
                this.ami.cb.byf(this.gzt.lez.hgu, GlobalContext);
                this.ami.cdc.dil(this.gzt.lez.hgu, GlobalContext);
                this.gzt.lez.hgu = -1;
                this.gzt.lez.lfb = false;
            }
            return result;
        }

        /// <summary>
        /// Draws the off-screen list layer into the popup, shifted by the list's top-left corner so
        /// the layer appears at the list's screen position.
        /// </summary>
        public virtual void lkq(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe listRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V topLeft = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc shift = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc(GlobalContext);
            if (!object.ReferenceEquals(qp, ctx.Visuelembase.E.yd) & !object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && this.gzt.lez.lfb) {
                // The current transform is kept in jsw so lio can restore it once the layer is
                // drawn.
                this.jsw = this.ami.agg.ahg.rw(GlobalContext);
                listRect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(this.lkz(GlobalContext).__getDeepCopy(GlobalContext));
                topLeft = this.ami.agg.ahg.bzf(listRect.vn, GlobalContext);
                // The shift moves by minus the list's top-left while keeping jsw's dfg, dfh, dfi
                // and dfj values.
                shift.dfw(-topLeft.vf, -topLeft.vg, ((float)(this.jsw.dfg)), ((float)(this.jsw.dfh)), ((float)(this.jsw.dfi)), ((float)(this.jsw.dfj)), GlobalContext);
                this.ami.agg.ahg.ss(shift, GlobalContext);
                // byi receives the popup handle, the layer handle and the layer offset lfd.
                qp.byi(this.gzt.lez.byj, 0, this.gzt.lez.hgu, true, false, this.gzt.lez.lfd.vf, this.gzt.lez.lfd.vg, GlobalContext);
                qp.byg(this.gzt.lez.hgu, GlobalContext);
                // A pending refresh triggers bzv here; lio later sends bzw and clears lfc.
                if (this.gzt.lez.lfc) {
                    this.ami.agg.bx.bzv(GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Paints the open list: the frame, the shadow lines, the rows, the scroll bar and the
        /// focus rectangle.
        /// </summary>
        public override void aqv(long nb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf canvas = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo listArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed frame = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea fill = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo imageArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo rowArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString unusedText1 = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString unusedText2 = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo textArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En shadowLine = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V[] linePoints;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em focusRect;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed unusedFrame;
            short focusRow;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo focusArea;
            bool transformed;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc identity;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea rowFill;
            int[] bounds = new int[1];
            bounds[0] = 2;
            // Two points, reused for both shadow lines.
            linePoints = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(bounds, GlobalContext);
            linePoints[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            linePoints[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            focusRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            unusedFrame = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            focusRow = 0;
            focusArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            transformed = false;
            identity = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dfc(GlobalContext);
            rect = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.amh.__getDeepCopy(GlobalContext));
            // A stored non-identity transform is applied for the painting and reset at the end.
            transformed = this.gzt.ley.dhl(GlobalContext);
            if (transformed) {
                this.ami.agg.ahg.ss(this.gzt.ley, GlobalContext);
            }
            // Painting needs the list open, amk set by amw, and either rb accepting the bounds or
            // a pending layer refresh.
            if (this.gzt.leu & this.amk & (this.ami.agg.ahg.rb(rect, this.ami, GlobalContext) | this.gzt.lez.lfc)) {
                // The entry table or scroll setup is refreshed once, on the first paint after
                // opening.
                if (this.lho) {
                    if (this.lil.lin) {
                        // A table list reloads its range through lko.
                        this.lko(GlobalContext);
                    }
                    else {
                        // A plain list without range limits whose list name is not Jqr.jqs
                        // refreshes the scroll bar through lkw.
                        if (!this.lil.jec & !this.gkf.agq.Equals((object)ctx.Visuelemswincontrols.Jqr.jqs)) {
                            this.lkw(GlobalContext);
                        }
                    }
                    this.lho = false;
                }
                canvas = this.ami.cb;
                imageArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)((this.lep.__getDeepCopy(GlobalContext)));
                if (!(this.jpn == 8)) {
                    // The list area is the row area plus 8 pixels for the frame; style 8 draws no
                    // frame.
                    listArea = this.lgc(((short)((this.lgx * this.kor + 8))), GlobalContext);
                    ctx.Visuelembase.Hj(listArea, rect, GlobalContext);
                    this.ami.agg.ahg.qj(rect, 0, frame, fill, false, this.ami, canvas, GlobalContext);
                }
                if (!(this.jpn == 8)) {
                    // lgm places the image area from the list height plus 8 and the field ud plus
                    // 2; style 8 uses the bare list height and field ud.
                    imageArea.vg = this.lgm(((short)((this.lgx * this.kor + 8))), ((short)((this.lep.ud + 2))), GlobalContext);
                }
                else {
                    imageArea.vg = this.lgm(((short)((this.lgx * this.kor))), this.lep.ud, GlobalContext);
                }
                imageArea.vf = (short)(imageArea.vf + this.lhb);
                imageArea.uc = this.lha;
                imageArea.ud = this.lgz;
                textArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(imageArea.__getDeepCopy(GlobalContext));
                textArea.ud = this.kor;
                rowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                rowArea.vg = this.lgm(((short)((this.lgx * this.kor))), this.lep.ud, GlobalContext);
                rowArea.ud = this.kor;
                if (this.lgw) {
                    // Example: image vf 110 and uc 31 give text vf 145.
                    textArea.vf = (short)(imageArea.vf + 4 + imageArea.uc);
                    if (this.lhd) {
                        // Example: uc 200, image 31, bar 16 and gap 10 give 200 - 31 - 16 - 10 - 8
                        // = 135.
                        textArea.uc = (short)(this.lep.uc - imageArea.uc - this.lhc.amg.uc - this.lhb - 8);
                    }
                    else {
                        textArea.uc = (short)(this.lep.uc - imageArea.uc - this.lhb - 8);
                    }
                }
                else {
                    textArea.vf = imageArea.vf;
                    if (this.lkd(GlobalContext)) {
                        textArea.uc = (short)(this.lep.uc - this.lhc.amg.uc - this.lhb - 8);
                    }
                    else {
                        textArea.uc = (short)(this.lep.uc - this.lhb - 8);
                    }
                }
                if (!(this.jpn == 8)) {
                    if (this.jpn == 1) {
                        fill.qv = this.les.qv & 4294967295L;
                    }
                    else {
                        if (this.jpn == 10) {
                            fill.qv = this.lfo & 4294967295L;
                        }
                        else {
                            // Fixed background colour for styles other than 1, 8 and 10.
                            fill.qv = 4291019979L;
                        }
                    }
                    // agw 1 applies to the frame and the shadow and is set back to 0 before the
                    // rows are painted.
                    frame.agw = 1L;
                    ctx.Visuelembase.Hj(listArea, rect, GlobalContext);
                    this.ami.agg.ahg.qj(rect, 0, frame, fill, true, this.ami, canvas, GlobalContext);
                    // The shadow is drawn as two lines, along the right edge and the bottom edge,
                    // offset by 8 pixels from the corner.
                    if (!(this.jpn == 10) & !(this.jpn == 9)) {
                        // Example: listArea vf 100, uc 200, vg 131 and ud 318 give a line from
                        // (300, 139) to (300, 448), then one from (108, 449) to (299, 449).
                        linePoints[0].vf = (short)(listArea.vf + listArea.uc);
                        linePoints[0].vg = (short)(listArea.vg + 8);
                        linePoints[1].vf = (short)(listArea.vf + listArea.uc);
                        linePoints[1].vg = (short)(listArea.vg + listArea.ud - 1);
                        fill.qv = 4287662983L;
                        shadowLine.fl = 2;
                        shadowLine.ahv = linePoints;
                        this.ami.agg.ahg.su(shadowLine, GlobalContext);
                        this.ami.agg.ahg.qx(shadowLine, 0, frame, fill, true, true, this.ami, canvas, GlobalContext);
                        linePoints[0].vf = (short)(listArea.vf + 8);
                        linePoints[0].vg = (short)(listArea.vg + listArea.ud);
                        linePoints[1].vf = (short)(listArea.vf + listArea.uc - 1);
                        linePoints[1].vg = (short)(listArea.vg + listArea.ud);
                        this.ami.agg.ahg.su(shadowLine, GlobalContext);
                        this.ami.agg.ahg.qx(shadowLine, 0, frame, fill, true, true, this.ami, canvas, GlobalContext);
                    }
                    frame.agw = 0L;
                }
                // rowFill is the same object as fill, so colours ljj writes into it remain in
                // fill.
                rowFill = fill;
                this.ljj(canvas, rect, rowArea, textArea, imageArea, frame, rowFill, GlobalContext);
                if (this.lkd(GlobalContext)) {
                    // The scroll bar is painted only on the separate scroll-bar path.
                    this.lhc.Paint(nb, GlobalContext);
                }
                // The focus rectangle is drawn once per request, on the row with keyboard focus or
                // on the value field.
                if (this.lfh) {
                    focusRow = this.lcu;
                    if (focusRow > 0 & this.gzt.leu) {
                        // focusRow - 1 because lla counts list rows from 0 while focus row 1 is
                        // the first list row.
                        focusArea = this.lla(((short)((focusRow - 1))), GlobalContext);
                        ctx.Visuelembase.Hj(focusArea, rect, GlobalContext);
                    }
                    else {
                        ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                    }
                    focusRect = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)((rect.__getDeepCopy(GlobalContext)));
                    ctx.Visuelembase.Bt(rect, this.lfj.vi, GlobalContext);
                    ctx.Visuelembase.Bi(focusRect, this.lfi, this.lfi, this.lfi, this.lfi, GlobalContext);
                    if (this.ami.agg.ahg.rb(rect, this.ami, GlobalContext)) {
                        this.ami.agg.ahg.qj(focusRect, 0, this.lfj, this.lfk, true, this.ami, this.ami.cb, GlobalContext);
                    }
                    // lfh is cleared so the rectangle is drawn once per request.
                    this.lfh = false;
                }
            }
            if (transformed) {
                // A fresh Dfc is applied to undo ley after painting.
                this.ami.agg.ahg.ss(identity, GlobalContext);
            }
        }
        
        /// <summary>
        /// Builds the qualified text-list name once: namespace + "." + list name when the namespace
        /// is not empty.
        /// </summary>
        public virtual void lkv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // Created with capacity 255 for the namespace prefix.
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString prefix = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            short unusedIndex = 0;
            if (this.lhu) {
                this.lht.__MOVE(this.gkf.agq);
                if (!object.ReferenceEquals(this.amm.GetNamespace(GlobalContext), ctx.Visuelembase.E.yd)) {
                    prefix.__MOVE(this.amm.GetNamespace(GlobalContext));
                    if (!prefix.Equals((object)"")) {
                        prefix.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(prefix, "."));
                        // Example: namespace "Plant" and list "Units" give "Plant.Units".
                        this.lht.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(prefix, this.lht));
                    }
                }
                // lhu is cleared on every path through the block, so the name is built once.
                this.lhu = false;
            }
        }
        
        /// <summary>
        /// Sets up the scroll bar for the value range: 0..100 with 10 rows gives a scroll range of
        /// 0..91.
        /// </summary>
        public virtual void lkw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo scrollArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            // Nothing happens unless lhd is set.
            if (this.lhd) {
                this.lhc.baa = (float)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(this.lhj);
                this.lhc.bab = (float)(this.lhk - this.lgx + 1);
                this.gsh = this.lih.lik;
                this.lhc.bad.bbs = 1;
                this.lhc.bad.bbu = 0;
                this.lhc.azx = this.lhl;
                this.lhl.beu(true, GlobalContext);
                this.lhl.dg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
                this.lhm.beu(true, GlobalContext);
                this.lhm.SetVariable("m_ipagesize", this, GlobalContext);
                this.lhm.dg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
                this.lhc.bac = this.lhm;
                scrollArea.ud = (short)(this.leq.ud - this.lep.ud - 4);
                scrollArea.vg = this.lgm(scrollArea.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                scrollArea.vf = (short)(this.lep.vf + this.lep.uc - (this.gsh - 4) - 2);
                scrollArea.uc = (short)(this.gsh - 4);
                this.lhc.amg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(scrollArea.__getDeepCopy(GlobalContext));
                this.lhc.bae.afx = this.hcp & 4294967295L;
                this.lhc.Initialize(this.amm, GlobalContext);
                this.lhc.Update(GlobalContext);
            }
        }
        
        /// <summary>
        /// First row to paint: the first rendered row of the off-screen list while one exists,
        /// otherwise the first visible row.
        /// </summary>
        public virtual short __getFirstVisibleRow(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            short result = 0;
            short firstRow = 0;
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && this.gzt.lez.lfb) {
                firstRow = this.gzt.lez.klo;
            }
            else {
                firstRow = this.lhe.lhg;
            }
            result = firstRow;
            return result;
        }
        
        /// <summary>
        /// Last row to paint: the last rendered row of the off-screen list, or first visible row +
        /// visible rows - 1.
        /// </summary>
        public virtual short lkx(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            short result = 0;
            short lastRow = 0;
            if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd) && this.gzt.lez.lfb) {
                lastRow = this.gzt.lez.lfg;
            }
            else {
                lastRow = (short)(this.lhe.lhg + this.lgx - 1);
            }
            result = lastRow;
            return result;
        }
        
        /// <summary>
        /// Closes the list and frees the off-screen list. Returns false when the list was already
        /// closed.
        /// </summary>
        public virtual bool lky(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            if (this.gzt.leu) {
                this.gzt.leu = false;
                // The counter is cleared so the next keyboard step seeds it again.
                this.lhz = 0;
                // jhf makes HandleInput swallow the next release after closing as well.
                this.gzt.jhf = true;
                if (ctx.Visuelembase.Cdz(GlobalContext) & ctx.Visuelembase.Cgl(this.ami, GlobalContext)) {
                    this.ami.agg.dli.bkg(GlobalContext);
                    // The layer is freed only on the off-screen path, where lip built it.
                    this.hgp(GlobalContext);
                }
                result = true;
            }
            return result;
        }
        
        /// <summary>
        /// Focus set directly from a stored focus path. Row 0 is the value field; a list row is
        /// accepted only while the list is open.
        /// </summary>
        public override long adq(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du ux, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du uy, short[] ach, short ada, short adb, short adc, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            long result = 0L;
            short row = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe focusRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo rowArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            // The path entry at depth adc has to equal adb; otherwise the request is declined with
            // Cv.aaz.
            if (ach[adc] == adb) {
                if (this.acy(GlobalContext)) {
                    row = ach[adc + 1];
                    // Rows 0 through lgx + 1 pass here; example: with 5 rows, row 6 still passes.
                    if (row >= 0 & row <= this.lgx + 1) {
                        uy.afq = this;
                        // The element gets focus at depth adc before the row is placed at adc + 1.
                        result = ctx.Visuelembase.Bq(this.ami, uy, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(this.GetSurroundingRect(GlobalContext))), ada, adb, adc, GlobalContext) & 4294967295L;
                        if (row == 0) {
                            ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                            focusRect = ctx.Visuelembase.Cg(rect, GlobalContext);
                            ctx.Visuelembase.Bq(this.ami, uy, focusRect, row, row, (short)(adc + 1), GlobalContext);
                            this.lcu = row;
                            result = ctx.Visuelembase.Cv.aay & 4294967295L;
                        }
                        else {
                            // A list row is refused while the list is closed; result then keeps
                            // the value from the Bq call above.
                            if (row > 0 & this.gzt.leu) {
                                rowArea = this.lla(((short)((row - 1))), GlobalContext);
                                ctx.Visuelembase.Hj(rowArea, rect, GlobalContext);
                                focusRect = ctx.Visuelembase.Cg(rect, GlobalContext);
                                ctx.Visuelembase.Bq(this.ami, uy, focusRect, row, row, (short)(adc + 1), GlobalContext);
                                this.lcu = row;
                                // lhy ends as row - 1, the same offset lla uses.
                                this.lhy = row;
                                this.lhy--;
                                result = ctx.Visuelembase.Cv.aay & 4294967295L;
                            }
                        }
                    }
                    else {
                        // A row beyond the visible count is still accepted up to the upper bound
                        // of the value range.
                        if (row > 0 & row <= this.lhk) {
                            rowArea = this.lla(((short)((row - 1))), GlobalContext);
                            ctx.Visuelembase.Hj(rowArea, rect, GlobalContext);
                            focusRect = ctx.Visuelembase.Cg(rect, GlobalContext);
                            ctx.Visuelembase.Bq(this.ami, uy, focusRect, row, row, (short)(adc + 1), GlobalContext);
                            this.lcu = row;
                            this.lhy = row;
                            this.lhy--;
                            result = ctx.Visuelembase.Cv.aay & 4294967295L;
                        }
                    }
                }
                else {
                    result = ctx.Visuelembase.Cv.aaz & 4294967295L;
                }
            }
            else {
                result = ctx.Visuelembase.Cv.aaz & 4294967295L;
            }
            return result;
        }
        
        public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// List rectangle directly below or above the value field, with height visible rows * row
        /// height.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe lkz(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe result = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe listRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            if (!this.gzt.lev) {
                listRect.vn.vf = this.lep.vf;
                listRect.vn.vg = (short)(this.lep.vg + this.lep.ud);
                listRect.vo.vf = (short)(this.lep.vf + this.lep.uc - 1);
                // Example: lep vg 100 and ud 31 with 5 rows of 31 give 131..286 downward and
                // -55..100 upward.
                listRect.vo.vg = (short)(listRect.vn.vg + this.lgx * this.kor);
            }
            else {
                listRect.vn.vf = this.lep.vf;
                listRect.vn.vg = (short)(this.lep.vg - this.lgx * this.kor);
                listRect.vo.vf = (short)(this.lep.vf + this.lep.uc - 1);
                listRect.vo.vg = this.lep.vg;
            }
            result = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(listRect.__getDeepCopy(GlobalContext));
            return result;
        }        
        
        public override _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ae lgk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ae result = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ae);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ae value = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ae);
            // Returns the control variable binding igf.
            value = this.igf;
            result = value;
            return result;
        }
        
        /// <summary>
        /// Area of the list row with the given index (0 = top). Indices beyond the visible count
        /// give the value field area.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo lla(short mm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo rowArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf unusedCanvas = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo unusedArea1 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em unusedRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo unusedArea2 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            short unusedCount = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo firstRowArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            if (!this.gzt.lev) {
                // mm equal to lgx still yields a row, one past the last visible one.
                if (mm > this.lgx) {
                    rowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                }
                else {
                    firstRowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                    // Rows start 2 pixels below the field and leave room on the right for the
                    // image width plus margins.
                    firstRowArea.vg = (short)(firstRowArea.vg + this.lep.ud + 2);
                    firstRowArea.vf = (short)(firstRowArea.vf + this.lhb);
                    firstRowArea.uc = (short)(this.lep.uc - this.lha - this.lhb - 2);
                    rowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(firstRowArea.__getDeepCopy(GlobalContext));
                    // Row spacing uses the copied ud, which is lep.ud, not kor; example: vg 100,
                    // ud 31 and mm 2 give 100 + 31 + 2 + 62 = 195.
                    rowArea.vg = (short)(rowArea.vg + mm * rowArea.ud);
                }
            }
            else {
                if (mm > this.lgx) {
                    rowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                }
                else {
                    firstRowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                    // Upward lists start lgx * kor above the field.
                    firstRowArea.vg = (short)(firstRowArea.vg - this.lgx * this.kor);
                    firstRowArea.vf = (short)(firstRowArea.vf + this.lhb);
                    firstRowArea.uc = (short)(this.lep.uc - this.lha - this.lhb - 2);
                    rowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(firstRowArea.__getDeepCopy(GlobalContext));
                    rowArea.vg = (short)(rowArea.vg + mm * rowArea.ud);
                }
            }
            result = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(rowArea.__getDeepCopy(GlobalContext));
            return result;
        }
        
        /// <summary>
        /// Mouse and touch input: opens and closes the list, picks the entry under a click, and
        /// passes everything else to the scroll bar or to the configured input actions.
        /// </summary>
        public override bool HandleInput(_3S.ElreVia.VisuGenerated.IVisuStructEvent vk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V point = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em unusedRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            short row = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo rowArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            bool unusedFlag = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff input = this.gkk;
            _3S.ElreVia.VisuGenerated.IVisualElementIEC scrollBar = null;
            int unusedIndex = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx self = this;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em listRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            short entryIndex = 0;
            long entryId = 0L;
            short rowCount = 0;
            result = false;
            // Both flags are evaluated; input is handled only when neither glo.ue nor glo.agy is
            // set.
            if (!this.glo.ue & !this.glo.agy) {
                point = ctx.Visuelembase.Bv((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk, GlobalContext);
                // The scroll bar gets the event first while it holds the capture.
                if (this.lkd(GlobalContext)) {
                    scrollBar = this.lhc;
                    if (this.ami.agk.bnh.blx(scrollBar, GlobalContext)) {
                        result = false;
                        return result;
                    }
                }
                if (this.gzt.leu) {
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc inputEvent = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk;
                    // frf tests the event against the popup handle byj; only a positive result is
                    // tried as a scroll gesture.
                    bool isScrollGesture = ctx.Visuelembase.frf(this.gzt.lez.byj, inputEvent, GlobalContext);
                    if (isScrollGesture) {
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc scrollEvent = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk;
                        bool scrolled = this.jyv(scrollEvent, GlobalContext);
                        if (scrolled) {
                            result = true;
                            return result;
                        }
                    }
                    // These two event kinds are consumed while the list is open so they reach
                    // nothing behind it.
                    if ((((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk).ajk == ctx.Cmpvisuhandler.Fd.bvf) | (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk).ajk == ctx.Cmpvisuhandler.Fd.bvg)) {
                        result = true;
                    }
                }
                if (!result) {
                    // Fd.akg opens, closes or picks from the list; Fd.akh is handled further down.
                    if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk).ajk == ctx.Cmpvisuhandler.Fd.akg) {
                        point = this.ami.agg.ahg.sy(point, GlobalContext);
                        ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                        // listRect covers leq, the bounds that include the list area.
                        ctx.Visuelembase.Hj(this.leq, listRect, GlobalContext);
                        if (!this.gzt.leu) {
                            if (ctx.Visuelembase.Cl(point, rect, GlobalContext)) {
                                // lip returns true, so the event counts as handled.
                                result = this.lip(GlobalContext);
                            }
                        }
                        else {
                            // A click on the value field or outside the list closes the list
                            // without a change.
                            if (ctx.Visuelembase.Cl(point, rect, GlobalContext) || !ctx.Visuelembase.Cl(point, listRect, GlobalContext)) {
                                result = this.lky(GlobalContext);
                            }
                            else {
                                // Clicks on the scroll bar are not treated as row picks.
                                if (!object.ReferenceEquals(this.igf, ctx.Visuelembase.E.yd) & !(this.lkd(GlobalContext) & ctx.Visuelembase.Cl(point, this.lhc.amh, GlobalContext))) {
                                    rowArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.lep.__getDeepCopy(GlobalContext));
                                    // Example: 5 rows of 31 pass 155 and lep.ud + 2 to lgm for the
                                    // first row's vg.
                                    rowArea.vg = this.lgm(((short)((this.lgx * this.kor))), ((short)((rowArea.ud + 2))), GlobalContext);
                                    rowArea.ud = this.kor;
                                    if (this.lkd(GlobalContext)) {
                                        // Room for the scroll bar: uc loses lep.ud - 4.
                                        rowArea.uc = (short)(rowArea.uc - (this.lep.ud - 4));
                                    }
                                    if (!object.ReferenceEquals(this.gzt, ctx.Visuelembase.E.yd)) {
                                        // Rows move up by the partial-row offset, matching how the
                                        // layer is drawn.
                                        rowArea.vg = (short)(rowArea.vg - this.gzt.lez.lfe);
                                        // A partial-row offset makes one extra row visible, so one
                                        // more row is hit-tested.
                                        if ((this.gzt.lez.lfe != 0)) {
                                            // rowCount stays 0 when gzt is E.yd, so no row is
                                            // tested then.
                                            rowCount = (short)(this.lgx + 1);
                                        }
                                        else {
                                            rowCount = this.lgx;
                                        }
                                    }
                                    row = 0;
                                    for (; !(row > rowCount - 1); row++) {
                                        ctx.Visuelembase.Hj(rowArea, rect, GlobalContext);
                                        // Example: row 2 with lhg 10 picks index 12.
                                        entryIndex = (short)(row + this.lhe.lhg);
                                        if (ctx.Visuelembase.Cl(point, rect, GlobalContext)) {
                                            // A table list writes the entry ID, a plain list
                                            // writes the index.
                                            if (this.lil.lin & !object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                                                entryId = this.lhp[entryIndex];
                                                // ceo receives the 64-bit entry ID; a plain list
                                                // writes the index as a float through bvl.
                                                this.igf.ceo(entryId, this.ami, 0, GlobalContext);
                                            }
                                            else {
                                                this.igf.bvl(((float)(entryIndex)), this.ami, 0, GlobalContext);
                                            }
                                            result = true;
                                            this.lcu = 0;
                                            // lcu 0 returns focus to the field and lhy -1 clears
                                            // the stored row.
                                            this.lhy = -1;
                                            ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                                            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em invalidRect = rect;
                                            this.ami.agg.ahg.rc(invalidRect, GlobalContext);
                                            // afe.aft receives the field rectangle.
                                            this.ami.agk.afe.aft = ctx.Visuelembase.Cg(rect, GlobalContext);
                                            break;
                                        }
                                        rowArea.vg = (short)(rowArea.vg + rowArea.ud);
                                    }
                                    // Any click inside the list closes it, whether or not a row
                                    // was hit.
                                    this.lky(GlobalContext);
                                }
                            }
                        }
                    }
                    else {
                        if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk).ajk == ctx.Cmpvisuhandler.Fd.akh) {
                            // The first release after opening or closing is consumed so the click
                            // that opened the list does not also act on it.
                            if (this.gzt.jhf) {
                                result = true;
                                this.gzt.jhf = false;
                            }
                            if (!this.gzt.leu) {
                                // Compared as objects, so only this exact element triggers bbn.
                                if ((object)this.ami.agg.bcb == (object)self) {
                                    ctx.Visuelembase.Ct.aqh.bbn(this.ami, GlobalContext);
                                }
                            }
                        }
                    }
                }
                if (this.lkd(GlobalContext) & !result & this.gzt.leu) {
                    // Events still unhandled while the list is open go to the scroll bar.
                    result = this.lhc.HandleInput(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk), GlobalContext);
                }
                if (!result) {
                    ctx.Visuelembase.Hj(this.lep, rect, GlobalContext);
                    point = this.ami.agg.ahg.sy(point, GlobalContext);
                    // Fallback: a point on the field runs the input actions in gkk, provided amn
                    // is not negative.
                    if (ctx.Visuelembase.Cl(point, rect, GlobalContext)) {
                        if (!object.ReferenceEquals(this.gkk, ctx.Visuelembase.E.yd)) {
                            if (!(this.amn < 0)) {
                                input.alg((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk, this.ami, this, this.amn, GlobalContext);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public override long lgn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            long color = 0L;
            // Returns the selection colour lhx, kept within 32 bits.
            color = this.lhx & 4294967295L;
            result = color & 4294967295L;
            return result;
        }
        
        /// <summary>
        /// Layout update: computes the closed and open bounds, refreshes the text and image name
        /// from the variable, loads the entry table and repositions the scroll bar.
        /// </summary>
        public override bool amw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bottomRight = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V topLeft = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.VisuGenerated.IVisuTextTranslator translator = default(_3S.ElreVia.VisuGenerated.IVisuTextTranslator);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo scrollArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString styleName = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString unusedText = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            long defaultColor = 4292137160L;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo bounds = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString imagePrefix = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            styleName = this.hya;
            // glo is refreshed from gji on every layout, so the gkj step below always starts from
            // the configured state.
            this.glo = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(this.gji.__getDeepCopy(GlobalContext));
            topLeft.vf = this.amg.vf;
            topLeft.vg = this.amg.vg;
            bounds = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.amg.__getDeepCopy(GlobalContext));
            // While open, the bounds grow by visible rows * row height + 8 and move up for an
            // upward list.
            if (this.gzt.leu) {
                // Example: field ud 31 and 5 rows of 31 give 31 + 155 + 8 = 194.
                bounds.ud = (short)(this.lep.ud + this.lgx * this.kor + 8);
                if (this.gzt.lev) {
                    // lgm receives the list height plus 8 and the field ud for an upward list.
                    bounds.vg = this.lgm(((short)((this.lgx * this.kor + 8))), this.lep.ud, GlobalContext);
                    topLeft.vg = bounds.vg;
                }
            }
            else {
                bounds.ud = this.lep.ud;
            }
            // Renderers below level Fd.ala use inclusive corner coordinates, hence the - 1.
            if (this.ami.agg.aho < ctx.Cmpvisuhandler.Fd.ala) {
                bottomRight.vf = (short)(bounds.vf + bounds.uc - 1);
                bottomRight.vg = (short)(bounds.vg + bounds.ud - 1);
            }
            else {
                bottomRight.vf = (short)(bounds.vf + bounds.uc);
                bottomRight.vg = (short)(bounds.vg + bounds.ud);
            }
            bottomRight.vg = (short)(bottomRight.vg + 1);
            // Example: bounds vf 100 and uc 200 give 299 + 1 = 300 below Fd.ala and 301 otherwise.
            bottomRight.vf = (short)(bottomRight.vf + 1);
            // Cq receives both corners and amh.
            ctx.Visuelembase.Cq(topLeft, bottomRight, this.amh, GlobalContext);
            // The list bounds always include the open list, so the list area is known before it
            // opens.
            bounds.ud = (short)(this.lep.ud + this.lgx * this.kor + 8);
            if (this.gzt.lev & !this.gzt.leu) {
                bounds.vg = this.lgm(((short)((this.lgx * this.kor + 8))), this.lep.ud, GlobalContext);
                topLeft.vg = bounds.vg;
            }
            if (this.ami.agg.aho < ctx.Cmpvisuhandler.Fd.ala) {
                bottomRight.vf = (short)(bounds.vf + bounds.uc - 1);
                bottomRight.vg = (short)(bounds.vg + bounds.ud - 1);
            }
            else {
                bottomRight.vf = (short)(bounds.vf + bounds.uc);
                bottomRight.vg = (short)(bounds.vg + bounds.ud);
            }
            bottomRight.vg = (short)(bottomRight.vg + 1);
            bottomRight.vf = (short)(bottomRight.vf + 1);
            this.leq.vf = topLeft.vf;
            this.leq.vg = topLeft.vg;
            this.leq.ud = (short)(bottomRight.vg - topLeft.vg);
            // Example: corners 100 and 301 give uc 201.
            this.leq.uc = (short)(bottomRight.vf - topLeft.vf);
            // amj true, set by SetStaticState when nothing is animated, skips this block.
            if (!this.amj) {
                if (!object.ReferenceEquals(this.gkj, ctx.Visuelembase.E.yd)) {
                    this.gkj.ek = this.glo;
                    this.gkj.alb(GlobalContext);
                    // glo takes the state that gkj.alb computed.
                    this.glo = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(this.gkj.ek.__getDeepCopy(GlobalContext));
                }
                if (ctx.Visuelembase.Ct.zl) {
                    if (!object.ReferenceEquals(this.igf, ctx.Visuelembase.E.yd)) {
                        if (this.lil.lin & !object.ReferenceEquals(this.lhp, ctx.Visuelembase.E.yd)) {
                            // The key is the entry ID for a table list and the integer value
                            // otherwise.
                            this.gkf.agr.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_STRING(this.igf.cen(GlobalContext)));
                        }
                        else {
                            this.gkf.agr.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.igf.GetValue(GlobalContext))))));
                        }
                        // The image name is list prefix + "." + the value. Example: prefix "Img"
                        // and value 3 give "Img.3".
                        if (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.lif.bca) > 0) {
                            imagePrefix = this.lif.bca;
                            this.ifq.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(imagePrefix, "."));
                            this.ifq.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.ifq, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.igf.GetValue(GlobalContext)))))));
                            this.lgw = true;
                        }
                        else {
                            this.lgw = false;
                        }
                    }
                }
                if (!this.glo.ue) {
                    // lkv runs first so lht exists.
                    this.lkv(GlobalContext);
                    // np is cleared so a failed lookup leaves it unset.
                    this.bwu.np = null;
                    translator = this.amm.GetTranslator(GlobalContext);
                    translator.GetLanguageText((_3S.ElreVia.VisuGenerated.IVisuStructElementTexts)this.bwu, (_3S.ElreVia.VisuGenerated.IVisuStructDynamicTexts)this.gkf, this.amm.GetNamespace(GlobalContext), (char[])null, (char[])null, GlobalContext);
                }
                // amk gates painting in aqv; it is false while glo.ue is set.
                this.amk = !this.glo.ue;
            }
            if (this.grl) {
                // A plain list takes the range from the configured limits. Otherwise the entry
                // table is read from the text list.
                if (this.gkf.agq.Equals((object)ctx.Visuelemswincontrols.Jqr.jqs)) {
                    // An upper limit below the lower one is raised to it; example: 8..3 becomes
                    // 8..8.
                    if (this.lil.awk < this.lil.awj) {
                        this.lil.awk = this.lil.awj;
                    }
                    this.lhj = this.lil.awj;
                    this.lhk = this.lil.awk;
                }
                else {
                    this.lkv(GlobalContext);
                    // llj supplies the count and llm the table for the qualified name.
                    this.lhs = ctx.Visuelembase.llj(this.lht, GlobalContext);
                    this.lhp = ctx.Visuelembase.llm(this.lht, GlobalContext);
                    // Without range limits the table's own first and last entries define the
                    // range.
                    if (!this.lil.jec) {
                        // With range limits the table is narrowed later by lko in aqv.
                        this.lkf(GlobalContext);
                    }
                }
                // Each reload scrolls back to the lower bound.
                this.lhe.lhg = this.lhj;
            }
            // lew makes the first layout set lhg once even without a reload.
            if (!this.gzt.lew) {
                this.lhe.lhg = this.lhj;
                this.gzt.lew = true;
            }
            if (this.grl & this.lhd) {
                this.grl = false;
                this.lhc.baa = (float)this.lhj;
                // Example: 0..100 with 10 rows gives 91.
                this.lhc.bab = (float)(this.lhk - this.lgx + 1);
                scrollArea.vf = (short)(this.lep.vf + this.lep.uc - (this.gsh - 4) - 2);
                scrollArea.uc = (short)(this.gsh - 4);
                if (!(this.jpn == 8)) {
                    scrollArea.ud = (short)(this.leq.ud - this.lep.ud - 4);
                    scrollArea.vg = this.lgm(scrollArea.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                }
                else {
                    // Style 8 leaves a 10-pixel margin for the scroll bar; downward lists move it
                    // up one more pixel.
                    scrollArea.ud = (short)(this.leq.ud - this.lep.ud - 10);
                    scrollArea.vg = this.lgm(scrollArea.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                    if (!this.gzt.lev) {
                        scrollArea.vg = (short)(scrollArea.vg - 1);
                    }
                }
                this.lhc.amg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(scrollArea.__getDeepCopy(GlobalContext));
                this.lhc.bae.afx = this.hcp & 4294967295L;
                this.lhc.Initialize(this.amm, GlobalContext);
            }
            // When the open direction changes, the scroll bar moves to the other side of the value
            // field.
            if (this.lhd) {
                if (!this.ler & this.gzt.lev | this.ler & !this.gzt.lev) {
                    this.lhc.amg.vg = this.lgm(this.lhc.amg.ud, ((short)((this.lep.ud + 1))), GlobalContext);
                    this.lhc.hec(GlobalContext);
                    this.ler = this.gzt.lev;
                }
                // The scroll bar works with the element's gkj.
                this.lhc.gkj = this.gkj;
                // Update runs on every layout while lhd is set.
                this.lhc.Update(GlobalContext);
            }
            if (this.grl) {
                this.grl = false;
            }
            return result;
        }
        
        /// <summary>
        /// First-time setup from the theme: style, fonts, colours, row metrics, value range and
        /// scroll bar. It runs only once and only for a non-empty element.
        /// </summary>
        public override bool aov(_3S.ElreVia.VisuGenerated.IVisualisationIEC adv, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext ctx = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            long defaultColor = 4292137160L;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString styleName = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString styleValue = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh unusedFont = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh(GlobalContext);
            bool useStyleFont = false;
            short unusedCount = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg unusedTexts = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg(GlobalContext);
            _3S.ElreVia.VisuGenerated.IVisuTextTranslator unusedTranslator = default(_3S.ElreVia.VisuGenerated.IVisuTextTranslator);
            // A zero ud or uc leaves the element unconfigured and jhh set, so the next call tries
            // again.
            if (this.jhh & !(this.amg.ud == 0) & !(this.amg.uc == 0)) {
                // amm supplies the namespace and translator for every later text and image lookup.
                this.amm = adv;
                styleName = this.hya;
                // Gi sets the style number that jpn carries everywhere else.
                this.jpn = ctx.Visuelembase.Gi(GlobalContext);
                useStyleFont = true;
                // Element-level font settings replace the theme font only when that mode is
                // selected.
                if (this.law) {
                    if (this.koz.lau == 1) {
                        this.gln = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey)(this.koz.lav.__getDeepCopy(GlobalContext));
                        useStyleFont = false;
                    }
                }
                if (useStyleFont) {
                    // The theme font replaces gln.rg only when no element font was selected.
                    this.gln.rg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)(ctx.Visuelembase.Ct.aqf.GetFont(ctx.Visuelembase.Gaa.gab.GetString(), this.laq, null, GlobalContext));
                    styleName = this.hya;
                    this.hya.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext.__lit53);
                    styleValue = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(ctx.Visuelembase.Ct.aqf.GetString(ctx.Visuelembase.Gaa.gdb.GetString(), styleName.GetString(), null, GlobalContext));
                    // Alignments outside LEFT/RIGHT and TOP/BOTTOM default to centred.
                    if (styleValue.Equals((object)"LEFT")) {
                        this.gln.ahz = 0;
                    }
                    else {
                        if (styleValue.Equals((object)"RIGHT")) {
                            this.gln.ahz = 2;
                        }
                        else {
                            this.gln.ahz = 1;
                        }
                    }
                    this.hya.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext.__lit63);
                    styleValue = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(ctx.Visuelembase.Ct.aqf.GetString(ctx.Visuelembase.Gaa.gdc.GetString(), styleName.GetString(), null, GlobalContext));
                    if (styleValue.Equals((object)"TOP")) {
                        // TOP gives 0, BOTTOM 8 and anything else 4; amv and ljj OR these with the
                        // horizontal 0, 1 or 2.
                        this.gln.aia = 0;
                    }
                    else {
                        if (styleValue.Equals((object)"BOTTOM")) {
                            this.gln.aia = 8;
                        }
                        else {
                            this.gln.aia = 4;
                        }
                    }
                }
                // lfn is the font used in the value field.
                this.lfn = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey)(this.gln.__getDeepCopy(GlobalContext));
                if (this.jpn == 8) {
                    // Style 8 takes its text colour from the theme.
                    this.lfn.rg.ahd = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gae.GetString(), 4294967295L, null, GlobalContext) & 4294967295L;
                }
                // les.agp and qv share the theme colour, which style 1 uses as the list background
                // in aqv.
                this.les.agp = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gah.GetString(), defaultColor, null, GlobalContext) & 4294967295L;
                this.les.qv = this.les.agp & 4294967295L;
                this.hcp = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gag.GetString(), defaultColor, null, GlobalContext) & 4294967295L;
                // Each style reads its own colour set with its own defaults; only style 10 also
                // reads lfq, lfr and lfs.
                if (this.jpn == 8) {
                    this.lfl = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gba.GetString(), 4283453520L, null, GlobalContext) & 4294967295L;
                    this.hcq.tw = this.lfl & 4294967295L;
                    this.lhv = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbb.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
                    this.lhw = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbc.GetString(), 4290690750L, null, GlobalContext) & 4294967295L;
                    this.lhx = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbd.GetString(), 4278252543L, null, GlobalContext) & 4294967295L;
                    this.lfp = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gci.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
                }
                else {
                    if (this.jpn == 9) {
                        this.hcq.tw = this.hcp & 4294967295L;
                        this.hcq.lh = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbp.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
                        this.lhv = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbb.GetString(), 4294967295L, null, GlobalContext) & 4294967295L;
                        this.lhw = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbc.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
                        this.lhx = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbd.GetString(), 4288075264L, null, GlobalContext) & 4294967295L;
                        this.lfo = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gah.GetString(), 4291611852L, null, GlobalContext) & 4294967295L;
                        this.lfp = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gci.GetString(), 4283256141L, null, GlobalContext) & 4294967295L;
                    }
                    else {
                        if (this.jpn == 10) {
                            this.hcq.tw = this.hcp & 4294967295L;
                            this.hcq.lh = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbp.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
                            this.lhv = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbb.GetString(), 4294967295L, null, GlobalContext) & 4294967295L;
                            this.lhw = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbc.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
                            this.lhx = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbd.GetString(), 4288075264L, null, GlobalContext) & 4294967295L;
                            this.lfo = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gah.GetString(), 4291611852L, null, GlobalContext) & 4294967295L;
                            this.lfp = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gci.GetString(), 4289967027L, null, GlobalContext) & 4294967295L;
                            this.lfq = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbs.GetString(), 4286085240L, null, GlobalContext) & 4294967295L;
                            this.lfr = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbr.GetString(), 4278252543L, null, GlobalContext) & 4294967295L;
                            this.lfs = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbq.GetString(), 4278221311L, null, GlobalContext) & 4294967295L;
                        }
                        else {
                            this.hcq.tw = this.hcp & 4294967295L;
                            // Other styles derive hcq.lh and hcq.afj from hcp through Fq.
                            this.hcq.lh = ctx.Visuelembase.Fq(this.hcp, 158, GlobalContext) & 4294967295L;
                            this.hcq.afj = ctx.Visuelembase.Fq(this.hcp, 98, GlobalContext) & 4294967295L;
                            this.lhx = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gbd.GetString(), 4292927712L, null, GlobalContext) & 4294967295L;
                            this.lfo = ctx.Visuelembase.Ct.aqf.GetColor(ctx.Visuelembase.Gaa.gah.GetString(), 4292137160L, null, GlobalContext) & 4294967295L;
                            this.lfp = 4278190080L;
                        }
                    }
                }
                // The visible row count comes from the theme (default 10) unless the element sets
                // one; -1 means use the theme value.
                if (!this.law) {
                    this.lgx = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdo.GetString(), 10, null, GlobalContext));
                }
                else {
                    if (this.lih.lij == -1) {
                        this.lgx = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdo.GetString(), 10, null, GlobalContext));
                    }
                    else {
                        // Example: lih.lij 6 gives 6 rows; -1 falls back to the theme value.
                        this.lgx = this.lih.lij;
                    }
                }
                // lgy keeps the row count before the range can shrink it.
                this.lgy = this.lgx;
                if (this.lil.jec) {
                    // Example: limits 8..3 become 8..8.
                    if (this.lil.awk < this.lil.awj) {
                        this.lil.awk = this.lil.awj;
                    }
                    this.lhj = this.lil.awj;
                    this.lhk = this.lil.awk;
                }
                else {
                    // Without range limits the range defaults to 0..100.
                    this.lhj = 0;
                    this.lhk = 100;
                }
                // Fewer values than rows shrinks the visible row count.
                if (this.lhk - this.lhj + 1 < this.lgx) {
                    // Example: 3..6 with 10 rows gives 4.
                    this.lgx = (short)(this.lhk - this.lhj + 1);
                }
                // Sizes from the theme get + 1 pixel. Example: the default 30 gives a row height
                // of 31.
                if (!this.law) {
                    this.kor = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdn.GetString(), 30, null, GlobalContext)) + 1);
                }
                else {
                    if (this.lih.kor == -1) {
                        this.kor = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdn.GetString(), 30, null, GlobalContext)) + 1);
                    }
                    else {
                        // Example: override 24 gives 25.
                        this.kor = (short)(this.lih.kor + 1);
                    }
                }
                if (!this.law) {
                    this.lha = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdl.GetString(), 30, null, GlobalContext)) + 1);
                }
                else {
                    if (this.lih.lha == -1) {
                        this.lha = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdl.GetString(), 30, null, GlobalContext)) + 1);
                    }
                    else {
                        this.lha = (short)(this.lih.lha + 1);
                    }
                }
                if (!this.law) {
                    this.lgz = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdk.GetString(), 30, null, GlobalContext)) + 1);
                }
                else {
                    if (this.lih.lgz == -1) {
                        this.lgz = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdk.GetString(), 30, null, GlobalContext)) + 1);
                    }
                    else {
                        this.lgz = (short)(this.lih.lgz + 1);
                    }
                }
                if (!this.law) {
                    this.lhb = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdm.GetString(), 10, null, GlobalContext));
                }
                else {
                    if (this.lih.lhb == -1) {
                        this.lhb = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdm.GetString(), 10, null, GlobalContext));
                    }
                    else {
                        this.lhb = this.lih.lhb;
                    }
                }
                if (this.lgx < this.lhk - this.lhj + 1) {
                    // lhd is only set here, never cleared.
                    this.lhd = true;
                }
                // Lists without range limits always prepare a scroll bar, since the entry count is
                // known only after loading the table.
                if (!this.lil.jec) {
                    this.lhd = true;
                }
                if (this.lhd) {
                    this.lhc.baa = (float)this.lhj;
                    // Example: 0..100 with 10 rows gives 91.
                    this.lhc.bab = (float)(this.lhk - this.lgx + 1);
                    this.gsh = this.lih.lik;
                    this.lhc.bad.bbs = 1;
                    this.lhc.bad.bbu = 0;
                    this.lhc.azx = this.lhl;
                    this.lhl.beu(true, GlobalContext);
                    this.lhl.dg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
                    // SetVariable is called both before and after beu.
                    this.lhm.SetVariable("m_ipagesize", this, GlobalContext);
                    this.lhm.beu(true, GlobalContext);
                    this.lhm.SetVariable("m_ipagesize", this, GlobalContext);
                    this.lhm.dg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
                    this.lhc.bac = this.lhm;
                    this.lhc.Initialize(adv, GlobalContext);
                }
                this.hya.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext.__lit52);
                styleValue = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(ctx.Visuelembase.Ct.aqf.GetString(ctx.Visuelembase.Gaa.gdp.GetString(), styleName.GetString(), null, GlobalContext));
                // lep starts as a copy of amg; without element fonts its ud becomes the theme row
                // size + 1.
                this.lep = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(this.amg.__getDeepCopy(GlobalContext));
                if (!this.law) {
                    this.lep.ud = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(ctx.Visuelembase.Ct.aqf.GetDINT(ctx.Visuelembase.Gaa.gdn.GetString(), 30, null, GlobalContext)) + 1);
                }
                this.amj = false;
                // jhh false makes the whole block run once.
                this.jhh = false;
            }
            // Focus index -1 is reset to 0 once Ct.zl is set.
            if (this.hbi == -1 & ctx.Visuelembase.Ct.zl) {
                this.hbi = 0;
            }
            if (this.lhi == -1 & ctx.Visuelembase.Ct.zl) {
                // lhi 0 enables the binding in SetClientData.
                this.lhi = 0;
            }
            return result;
        }
    }
}
