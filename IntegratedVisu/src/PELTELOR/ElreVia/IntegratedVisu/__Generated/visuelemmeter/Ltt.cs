/*
 * Holds the state of one visual element built on Lip, together with an Ltu record in ltm, and
 * answers queries about its size, style and flags. Construction runs arm, which calls __init to
 * rebuild ltm. __getDeepCopy constructs a fresh instance that way and then lets __MOVE overwrite
 * each field from the source. Incoming values arrive as a Hashtable keyed by boxed long ids.
 * CreateAnimationInstances creates the optional lle and izi objects when their ids are present,
 * and SetValuesGeneric then writes every present id into the field named beside it. The remaining
 * overrides read ltm, axi, bad.bbs and amg to derive their results.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    
    
    /// <summary>
    /// Most fields used below, such as jaw, axi, bad, amg, lle and izi, are not declared in this
    /// class and are reached through its base Lip.
    /// </summary>
    public class Ltt : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Lip, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        
        /// <summary>
        /// Every __init call builds a new one, so it is set once construction ends. __MOVE replaces
        /// it, and log, lra and lpl read ltm.ltv.lto and ltm.lty directly, relying on it being
        /// present.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu ltm;

        /// <summary>
        /// Starts at 0; SetErrorState overwrites it.
        /// </summary>
        protected long errorState = 0;

        /// <summary>
        /// Starts as "???"; SetErrorText overwrites it.
        /// </summary>
        protected string errorText = "???";

        public Ltt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            // The cast throws InvalidCastException when GlobalContext is not a __GlobalContext, so
            // that context type is required here and in every method below that makes the same
            // cast.
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            // arm ends in __init, so a freshly constructed element already holds a new ltm; arm's
            // false result is discarded.
            arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Resets the element in two steps. base.__init first initialises Lip's part, then ltm is
        /// replaced by a new Ltu, discarding whatever values the old one held.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            this.ltm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu(GlobalContext);
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            // The constructor runs arm and __init on the copy before __MOVE. Fields that __MOVE
            // updates in place rather than reassigns, such as lis, therefore need to exist after
            // construction.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltt ___tmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltt(GlobalContext);
            ___tmpCopy.__MOVE(this, GlobalContext);
            return ___tmpCopy;
        }

        /// <summary>
        /// Copies every field of obj into this element. obj must be an Ltt or a subclass, or the
        /// cast throws InvalidCastException before anything changes. Reference fields are handled
        /// in three ways. Most are replaced by the result of their __getDeepCopy. lis, lit and lkg
        /// keep this element's own object and call its __MOVE with the source's. lgv is filled
        /// through __ArrayCopy.__MOVE.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltt ___sourceTypedRef = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltt)(obj));
            this.jaw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(___sourceTypedRef.jaw.__getDeepCopy(GlobalContext)));
            this.axi = ___sourceTypedRef.axi;
            this.liq = ___sourceTypedRef.liq;
            this.lir = ___sourceTypedRef.lir;
            this.aml = ___sourceTypedRef.aml;
            // Unlike the fields around it, lis is not reassigned. The existing this.lis object
            // stays in place and has its __MOVE called with the source's lis, so this line needs
            // this.lis to be non-null.
            this.lis.__MOVE(___sourceTypedRef.lis);
            this.lit.__MOVE(___sourceTypedRef.lit);
            this.liu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(___sourceTypedRef.liu.__getDeepCopy(GlobalContext)));
            this.liv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(___sourceTypedRef.liv.__getDeepCopy(GlobalContext)));
            this.liw = ((float)(___sourceTypedRef.liw));
            this.lix = ___sourceTypedRef.lix;
            this.liy = ___sourceTypedRef.liy;
            this.liz = ___sourceTypedRef.liz;
            this.lja = ___sourceTypedRef.lja;
            this.ljb = ___sourceTypedRef.ljb;
            this.ljc = ___sourceTypedRef.ljc;
            this.ljd = ___sourceTypedRef.ljd;
            this.lje = ___sourceTypedRef.lje;
            this.ljf = ___sourceTypedRef.ljf;
            this.ljg = ((float)(___sourceTypedRef.ljg));
            this.ljh = ___sourceTypedRef.ljh;
            this.lji = ___sourceTypedRef.lji;
            this.ljj = ___sourceTypedRef.ljj;
            this.ljk = ___sourceTypedRef.ljk;
            this.ljl = ___sourceTypedRef.ljl;
            this.ljm = ___sourceTypedRef.ljm;
            this.ljn = ___sourceTypedRef.ljn;
            this.ljo = ___sourceTypedRef.ljo;
            this.ljp = ___sourceTypedRef.ljp;
            this.ljq = ___sourceTypedRef.ljq;
            this.ljr = ((float)(___sourceTypedRef.ljr));
            this.ljs = ((float)(___sourceTypedRef.ljs));
            this.ljt = ___sourceTypedRef.ljt;
            this.lju = ___sourceTypedRef.lju;
            this.ljv = ___sourceTypedRef.ljv;
            this.ljw = ___sourceTypedRef.ljw;
            this.ljx = ___sourceTypedRef.ljx;
            this.ljy = ___sourceTypedRef.ljy;
            this.ljz = ___sourceTypedRef.ljz;
            this.lka = ___sourceTypedRef.lka;
            this.aph = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement)(___sourceTypedRef.aph.__getDeepCopy(GlobalContext)));
            this.ami = ___sourceTypedRef.ami;
            this.amh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(___sourceTypedRef.amh.__getDeepCopy(GlobalContext)));
            this.lkb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap)(___sourceTypedRef.lkb.__getDeepCopy(GlobalContext)));
            this.amm = ___sourceTypedRef.amm;
            this.amn = ___sourceTypedRef.amn;
            this.lkc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(___sourceTypedRef.lkc.__getDeepCopy(GlobalContext)));
            this.lkd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(___sourceTypedRef.lkd.__getDeepCopy(GlobalContext)));
            this.lke = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(___sourceTypedRef.lke.__getDeepCopy(GlobalContext)));
            this.lkf = ___sourceTypedRef.lkf;
            this.lkg.__MOVE(___sourceTypedRef.lkg);
            this.lkh = ___sourceTypedRef.lkh;
            this.lki = ___sourceTypedRef.lki;
            this.lkp = ___sourceTypedRef.lkp;
            this.amo = ___sourceTypedRef.amo;
            this.lkq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(___sourceTypedRef.lkq.__getDeepCopy(GlobalContext)));
            this.lkr = ___sourceTypedRef.lkr;
            this.lks = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(___sourceTypedRef.lks.__getDeepCopy(GlobalContext)));
            this.lkt = ___sourceTypedRef.lkt;
            this.lku = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(___sourceTypedRef.lku.__getDeepCopy(GlobalContext)));
            this.lkv = ___sourceTypedRef.lkv;
            this.lkw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbd)(___sourceTypedRef.lkw.__getDeepCopy(GlobalContext)));
            this.lkx = ___sourceTypedRef.lkx;
            this.kfb = ___sourceTypedRef.kfb;
            // lgv is passed as the target of __ArrayCopy.__MOVE rather than reassigned, so this
            // element keeps its own lgv array reference.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(___sourceTypedRef.lgv, this.lgv, GlobalContext);
            // lle and izi are deep-copied when present, so after a copy each element has its own
            // Llf and Ai objects. A null one in the source stays null in the copy.
            this.lle = ((null == ___sourceTypedRef.lle) ? null : ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llf)(___sourceTypedRef.lle.__getDeepCopy(GlobalContext))));
            this.afi = ___sourceTypedRef.afi;
            this.amg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(___sourceTypedRef.amg.__getDeepCopy(GlobalContext)));
            this.iym = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(___sourceTypedRef.iym.__getDeepCopy(GlobalContext)));
            this.bad = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lli)(___sourceTypedRef.bad.__getDeepCopy(GlobalContext)));
            this.llt = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llu)(___sourceTypedRef.llt.__getDeepCopy(GlobalContext)));
            this.lmb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lmc)(___sourceTypedRef.lmb.__getDeepCopy(GlobalContext)));
            this.lmp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lmq)(___sourceTypedRef.lmp.__getDeepCopy(GlobalContext)));
            this.kxh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lmt)(___sourceTypedRef.kxh.__getDeepCopy(GlobalContext)));
            this.izi = ((null == ___sourceTypedRef.izi) ? null : ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai)(___sourceTypedRef.izi.__getDeepCopy(GlobalContext))));
            // ltm is replaced last by Ltu.__getDeepCopy, which constructs a new Ltu and runs
            // Ltu.__MOVE on it. Afterwards this element and the source hold different Ltu objects.
            this.ltm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu)(___sourceTypedRef.ltm.__getDeepCopy(GlobalContext)));
        }

        /// <summary>
        /// Writes each entry of values whose key matches one of the ids below into the field named
        /// beside that id; absent ids leave their fields as they are. Keys must be boxed long
        /// values, because a boxed int never equals a boxed long in a Hashtable lookup. A key of
        /// 381541060 stored as int would therefore not match. Each assignment has its own
        /// try/catch, so a wrong type, an overflow or a null intermediate object skips just that
        /// field and the rest are still applied.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            object id = null;
            object val = null;
            try {
                // Strings are cast, not converted. A value that is not a string throws
                // InvalidCastException inside the inner try, and lto keeps its previous value.
                id = 4062784938L; /* ltm.lto */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.ltm.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch  {
                    }
                }
                // This is the lto that log and lra compare with MeterDefaults.DefaultName. The one
                // set just above is ltm.lto, which log passes to lue.
                id = 3451962224L; /* ltm.ltv.lto */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.ltm.ltv.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch  {
                    }
                }
                id = 2662675643L; /* ltm.ltv.ltx */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // Convert.ToInt64 accepts any IConvertible value, so the string "42"
                        // becomes 42 and a null value becomes 0. A non-numeric string throws
                        // FormatException and is skipped.
                        this.ltm.ltv.ltx = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 381541060L; /* ltm.lty */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // (bool) unboxes and needs an actual boxed bool. The string "true" or the
                        // int 1 throws InvalidCastException, and null throws
                        // NullReferenceException; in each case lty is left unchanged.
                        this.ltm.lty = ((bool)(val));
                    }
                    catch  {
                    }
                }
                // While lle is null, this assignment throws NullReferenceException inside the
                // inner try and the value is dropped. CreateAnimationInstances creates lle for
                // this same id, 2216112, so calling it first with the same table lets the value
                // land.
                id = 2216112L; /* lle.dgt */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lle.dgt = System.Convert.ToSingle(val);
                    }
                    catch  {
                    }
                }
                id = 3549563837L; /* afi */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // Convert.ToInt16 throws OverflowException outside -32768 to 32767, so
                        // 40000 leaves afi unchanged. A double such as 2.5 is rounded to even,
                        // giving 2.
                        this.afi = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 1649127785L; /* amg.vf */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.amg.vf = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 357335551L; /* amg.vg */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.amg.vg = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                // amg.uc and amg.ud, set here and below, are the values that lrb and lrc divide by
                // 10.
                id = 2422045748L; /* amg.uc */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.amg.uc = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 2134141914L; /* amg.ud */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.amg.ud = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 3719097617L; /* amg.ahw */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.amg.ahw = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 550940142L; /* iym.vf */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.iym.vf = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 1473355128L; /* iym.vg */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.iym.vg = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 3087024125L; /* bad.llj */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.bad.llj = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                // bad.bbs steers log, lrc and lrb, and each of them treats only the value 1
                // specially.
                id = 2640826223L; /* bad.bbs */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.bad.bbs = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 3675497837L; /* bad.bbt */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.bad.bbt = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 3841252171L; /* bad.bbu */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.bad.bbu = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 2429759797L; /* bad.lls */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.bad.lls = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 1404881523L; /* llt.llv */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // For string values, Convert.ToSingle parses with the current culture, so
                        // a text such as "1.5" depends on the decimal separator in effect. Numeric
                        // values are converted directly.
                        this.llt.llv = System.Convert.ToSingle(val);
                    }
                    catch  {
                    }
                }
                id = 3837067714L; /* llt.llw */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.llw = System.Convert.ToSingle(val);
                    }
                    catch  {
                    }
                }
                id = 2867424708L; /* llt.llx */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.llx = System.Convert.ToSingle(val);
                    }
                    catch  {
                    }
                }
                id = 440407611L; /* llt.lly */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.lly = System.Convert.ToSingle(val);
                    }
                    catch  {
                    }
                }
                id = 2114303691L; /* llt.vi */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.vi = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 1527935698L; /* llt.ane */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.ane = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 3242473866L; /* llt.llz */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.llz = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 2835560641L; /* llt.lma */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.llt.lma = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 2431819421L; /* lmb.lmd */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.lmd = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 518627256L; /* lmb.lmh.lmj */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // lmj receives the result of __IecString.__toCharArray, while lcr, two
                        // entries below, receives a whole __IecString. The same kind of input is
                        // therefore stored in two different forms.
                        this.lmb.lmh.lmj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch  {
                    }
                }
                id = 2750573338L; /* lmb.lmh.lcr */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.lmh.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch  {
                    }
                }
                id = 2798229494L; /* lmb.rg.aha */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch  {
                    }
                }
                id = 942122628L; /* lmb.rg.ahb */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.rg.ahb = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 3057670479L; /* lmb.rg.agl */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.rg.agl = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 4249794590L; /* lmb.rg.ahc */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.rg.ahc = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 3675475996L; /* lmb.rg.ahd */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.rg.ahd = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 1500670465L; /* lmb.lmk.lmm */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.lmk.lmm = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch  {
                    }
                }
                id = 637329562L; /* lmb.lmk.lcr */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.lmk.lcr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch  {
                    }
                }
                id = 993465544L; /* lmb.lmn */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.lmn = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 743178379L; /* lmb.lmo */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmb.lmo = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 1424605876L; /* lmp.asw */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmp.asw = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 602862114L; /* lmp.asx */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmp.asx = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 1014894607L; /* lmp.lmr */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmp.lmr = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 1266229401L; /* lmp.lms */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.lmp.lms = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 4034249374L; /* kxh.lmu */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.lmu = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 2170283381L; /* kxh.lmv */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.lmv = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 2193440500L; /* kxh.qv */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.qv = System.Convert.ToInt64(val);
                    }
                    catch  {
                    }
                }
                id = 2517998836L; /* kxh.lmw */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.lmw = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 1765149973L; /* kxh.lmx */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.lmx = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 1796243933L; /* kxh.lmy */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.lmy = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                id = 2264771898L; /* kxh.lnd.lnf */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // The cast keeps the caller's array object itself, so later changes made
                        // to that array through the Hashtable's reference show up in kxh.lnd.lnf.
                        // Any value that is not an Lng[] is skipped.
                        this.kxh.lnd.lnf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lng[])(val));
                    }
                    catch  {
                    }
                }
                id = 27094815L; /* kxh.lnd.lnj */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.kxh.lnd.lnj = System.Convert.ToInt16(val);
                    }
                    catch  {
                    }
                }
                // The three izi entries need izi to exist, and CreateAnimationInstances creates it
                // for these same three ids. While izi is null, each assignment throws inside its
                // own try and is dropped.
                id = 2880254039L; /* izi.ei.ue */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.izi.ei.ue = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 2496894244L; /* izi.ei.agy */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        this.izi.ei.agy = ((bool)(val));
                    }
                    catch  {
                    }
                }
                id = 1992176533L; /* izi.ej */;
                if (values.ContainsKey(id)) {
                    try {
                        val = values[id];
                        // This uses ToInt32 rather than ToInt16, so ej accepts values up to
                        // 2147483647 before an overflow skips it.
                        this.izi.ej = System.Convert.ToInt32(val);
                    }
                    catch  {
                    }
                }
            }
            catch (System.Exception e) {
                // Reached only by exceptions thrown outside the inner try blocks, for instance
                // when values itself is null. The first ContainsKey then throws, and this prints
                // the first id with an empty value part, because concatenating a null val adds no
                // text.
                System.Console.WriteLine((("Invalid assignment: id = " + id) + (", value = " + val)));
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Creates the optional lle and izi objects that SetValuesGeneric writes into. Each is
        /// created only when one of its ids is present and the field is still null, so existing
        /// objects and the values already in them are kept.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object id = null;
            try {
                // 2216112 is also the key SetValuesGeneric uses for lle.dgt, so one table drives
                // both creation and assignment.
                id = 2216112L; /* lle */;
                if (values.ContainsKey(id)) {
                    if ((null == this.lle)) {
                        this.lle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Llf(GlobalContext);
                    }
                }
                id = 2880254039L; /* izi.ei.ue */;
                if (values.ContainsKey(id)) {
                    if ((null == this.izi)) {
                        // izi is created as a DualElement. Each of the three ids repeats the null
                        // check, so whichever id comes first creates it and the later checks leave
                        // it alone.
                        this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                id = 2496894244L; /* izi.ei.agy */;
                if (values.ContainsKey(id)) {
                    if ((null == this.izi)) {
                        this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                id = 1992176533L; /* izi.ej */;
                if (values.ContainsKey(id)) {
                    if ((null == this.izi)) {
                        this.izi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
            }
            catch (System.Exception e) {
                // Prints only the stack trace; any object created before the failure stays
                // assigned.
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Makes no change to the element for any input.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object id = null;
            try {
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Stores dwError as given, with no range check.
        /// </summary>
        public void SetErrorState(long dwError) {
            errorState = dwError;
        }

        /// <summary>
        /// Stores stError as given; a null argument also replaces "???".
        /// </summary>
        public void SetErrorText(string stError) {
            errorText = stError;
        }
        
        /// <summary>
        /// Re-initialises the element through __init and returns false in every case. Because
        /// __init builds a new ltm, calling arm on a live element drops the ltm values that
        /// SetValuesGeneric had written.
        /// </summary>
        public override bool arm(bool dqc, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = false;
            return ReturnValue;
        }
        
        /// <summary>
        /// Returns 0 when axi is 8 or 10. Otherwise it returns a fixed 10 when bad.bbs is 1 (the
        /// same test log uses to choose "-Vertical"), and amg.ud divided by 10 in any other case.
        /// lrb mirrors this with the two branches swapped and amg.uc in place of amg.ud.
        /// </summary>
        public override short lrc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short ReturnValue = 0;
            short Retval = 0 /* INT */;
            if ((((this.axi != 8)) 
                        && ((this.axi != 10)))) {
                if ((this.bad.bbs == 1)) {
                    Retval = (short)(10);
                }
                else {
                    // Integer division truncates toward zero: ud = 255 gives 25, ud = 9 gives 0
                    // and ud = -15 gives -1.
                    Retval = (short)((this.amg.ud / 10));
                }
            }
            ReturnValue = Retval;
            return ReturnValue;
        }

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Builds a string from ltm. When ltm.ltv.lto compares equal to MeterDefaults.DefaultName,
        /// it reads a style setting. If that setting is "TRUE", it returns Retval as constructed at
        /// the start; otherwise it builds a "__VisualizationStyle." name with an orientation
        /// suffix. In any other case the result carries MeterDefaults.EmptyText or ltm.ltv.lto.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString log(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Retval = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmpStr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmpStrIsTrue = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmpStrIsTrueChecked = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmpStrStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // This is the same test lra makes, so lra returns true exactly when this branch is
            // taken.
            if (this.ltm.ltv.lto.Equals(__GlobalContextTypedRef.Visuelemmeter.MeterDefaults.DefaultName)) {
                {
                    tmpStrIsTrueChecked.__MOVE(__GlobalContext.__lit55);
                    tmpStrIsTrue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(__GlobalContextTypedRef.Visuelembase.Commands.Style.GetString(__GlobalContextTypedRef.Visuelembase.Fya.gcg.GetString(), tmpStrIsTrueChecked.GetString(), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))));
                    // On "TRUE" the method returns at once with the Retval created at its start,
                    // so the style name and orientation are never built.
                    if (tmpStrIsTrue.Equals("TRUE")) {
                        {
                            return Retval;
                        }
                    }
                    else {
                        {
                            // The style part comes from Visuelembase.lue applied to ltm.lto, not
                            // to ltm.ltv.lto, which the branch test used.
                            tmpStrStyle.__MOVE(__GlobalContextTypedRef.Visuelembase.lue(this.ltm.lto, GlobalContext));
                            tmpStr.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", tmpStrStyle));
                            // Example: with lue returning "Dark" and bad.bbs = 1, tmpStr ends as
                            // "__VisualizationStyle.Dark-Vertical". Any other bbs, such as 0 or 2,
                            // yields "__VisualizationStyle.Dark-Horizontal".
                            if ((this.bad.bbs == 1)) {
                                tmpStr.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(tmpStr, "-Vertical"));
                            }
                            else {
                                tmpStr.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(tmpStr, "-Horizontal"));
                            }
                        }
                    }
                }
            }
            else {
                {
                    // tmpStr receives MeterDefaults.EmptyText when ltm.ltv.lto compares equal to
                    // it, and ltm.ltv.lto itself otherwise.
                    if (this.ltm.ltv.lto.Equals(__GlobalContextTypedRef.Visuelemmeter.MeterDefaults.EmptyText)) {
                        {
                            tmpStr.__MOVE(__GlobalContextTypedRef.Visuelemmeter.MeterDefaults.EmptyText);
                        }
                    }
                    else {
                        {
                            tmpStr.__MOVE(this.ltm.ltv.lto);
                        }
                    }
                }
            }
            // Retval is a separate __IecString that receives tmpStr through __MOVE, so the caller
            // never gets the tmpStr object.
            Retval.__MOVE(tmpStr);
            return Retval;
        }

        /// <summary>
        /// Returns true when ltm.ltv.lto compares equal to MeterDefaults.DefaultName, the same case
        /// in which log consults the style setting.
        /// </summary>
        public override bool lra(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            bool ReturnValue = false;
            bool Retval = false /* BOOL */;
            if (this.ltm.ltv.lto.Equals(__GlobalContextTypedRef.Visuelemmeter.MeterDefaults.DefaultName)) {
                {
                    Retval = (bool)(true);
                }
            }
            else {
                {
                    Retval = (bool)(false);
                }
            }
            ReturnValue = Retval;
            return ReturnValue;
        }
        
        /// <summary>
        /// Returns ltm.lty. It is false after every __init and changes through SetValuesGeneric's
        /// id 381541060 or through __MOVE.
        /// </summary>
        public override bool lpl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool ReturnValue = false;
            bool Retval = false /* BOOL */;
            Retval = this.ltm.lty;
            ReturnValue = Retval;
            return ReturnValue;
        }

        /// <summary>
        /// Returns false for every baj and context.
        /// </summary>
        public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool ReturnValue = false;
            return ReturnValue;
        }

        /// <summary>
        /// Like lrc, returns 0 for axi 8 or 10. Here bbs = 1 gives amg.uc / 10, and any other bbs
        /// gives a fixed 10.
        /// </summary>
        public override short lrb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short ReturnValue = 0;
            short Retval = 0 /* INT */;
            if ((((this.axi != 8)) 
                        && ((this.axi != 10)))) {
                if ((this.bad.bbs == 1)) {
                    // Example: uc = 123 gives 12, and uc = 5 gives 0 because the division
                    // truncates.
                    Retval = (short)((this.amg.uc / 10));
                }
                else {
                    Retval = (short)(10);
                }
            }
            ReturnValue = Retval;
            return ReturnValue;
        }
    }
}
