/*
 * Implements a frame element that holds several child visualizations in jhk.ahx, counted by
 * jhk.wn, and paints, sizes and routes input to the one at index jcq. The index reaches jcq from
 * jcp.ahe. SetVisuIndex, hmi, amw and the external value jhl change jcp.ahe, and GetVisuIndex and
 * SetClientData copy it back into jcq. jcp.ahf is read by jyn and written by jyv and hmi; when it
 * differs from jcq, GetUpdateRects refreshes the areas of both children and then records jcq in
 * it. Paint, input, child search, update-rect and element-array calls into the current child run
 * between jyx before and kaq after, or between jcz calls with the jfe handle when jcz exists. When
 * afi is 3, Initialize creates jcz, and Update, jzp and jzf keep its positions, the per-index
 * store jct and the bound values in jhf in step.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated
{
    namespace visuelems
    {
        /// <summary>
        /// The base types supply members used below without being declared here, such as ami, amg,
        /// amh, amj to amo, jga and iuv. Several methods of this class write amm, amn, amk, amj and
        /// jga, while ami and amh are only read here.
        /// </summary>
        public class Jco : _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Jfz, _3S.ElreVia.VisuGenerated.IVisualElementIEC2, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hmf, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hmg, _3S.ElreVia.VisuGenerated.IFrameElement, _3S.ElreVia.VisuGenerated.IFrameElementBase, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jeh, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jgb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ikb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jge, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jgh
        {
            /// <summary>
            /// Handle to the visu element of itself
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei jcp;
            
            /// <summary>
            /// Current visualization index
            /// </summary>
            public short jcq;
            /// <summary>
            /// Slot marker for client-specific data. -1 means no slot. Initialize sets 0 when Ct.zl
            /// is true and there is more than one child, and arn hands a value other than -1 to
            /// Ct.aqj.ml and resets it. While it is -1, jyn returns 0, GetVisuIndex returns 0 and
            /// SetVisuIndex changes nothing.
            /// </summary>
            public int jcr;
            
            /// <summary>
            /// Name of this instance
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jcs;
            /// <summary>
            /// Per-index store, addressed with jcq in every call below. Update writes the jcz
            /// positions through jcb and jby, and the flags childWidth &gt; 0 and childHeight &gt;
            /// 0 through jbt and jbw. jye, jzp, jzf and jip read them back through jbv, jbu, jbs,
            /// jbx and jcc.
            /// </summary>
            public Jbj jct;
            /// <summary>
            /// Second slot marker that follows the same rules as jcr. It is taken only when afi is
            /// 3 and Ct.zl is true, and arn releases it the same way.
            /// </summary>
            public int jcu;
            public bool jcv;
            /// <summary>
            /// True only while jil calls Ct.aac.acz. If acz on this object runs during that call,
            /// jcw forces its final Dak step whatever bResetIndex and acy say.
            /// </summary>
            public bool jcw;
            /// <summary>
            /// Recomputed by each call of jyt that does not take the bit-4 path. It chooses between
            /// the rect-only paint of the child and the successor paint with bit 8 added.
            /// </summary>
            public bool jcx;
            /// <summary>
            /// Update copies ami.agk.afe.afu into it, and jzp clears it once it has acted on it. A
            /// flag seen in one Update therefore still reaches the next jzp, even if afu has been
            /// reset by then.
            /// </summary>
            public bool jcy;
            /// <summary>
            /// Only Initialize creates this object, when afi is 3; __init leaves it null. Every use
            /// compares it with E.yd first. Where it is absent, the paint, input and child-search
            /// paths bracket the child with jyx and kaq instead.
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jda jcz;
            /// <summary>
            /// Rect-like state passed to jcz.Initialize. Update and jzp copy the frame rect into
            /// its vn and vo. When afi is 3, Update clears cjs and, for jhb 1 or 2, sets cjr from
            /// kan.
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cjq jfd;
            /// <summary>
            /// Handle returned by jcz.jeu in Initialize; -1 means none. The bracketing in jyt and
            /// acc uses jcz.jdr and jdz only when jfe is not -1, and falls back to jyx and kaq
            /// otherwise.
            /// </summary>
            public short jfe;
            /// <summary>
            /// Passed to jcz.Initialize together with jfd. Update refreshes its vf and vg from the
            /// current child's size, or from the larger of that size and the jfd extent.
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V jff;
            /// <summary>
            /// Holds the reference values jgf compares against: jfl, jfi, jfo and jfp. It also
            /// holds jfm and jfn, which jza folds into a checksum.
            /// </summary>
            public Jfh jfg;
            public int jfq;
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Crb jfr;
            /// <summary>
            /// Written by jyf and returned by jzb. hmi consults jft through kah only when this
            /// value is 1.
            /// </summary>
            public short jfs;
            /// <summary>
            /// Written by kcb and returned by kah. hmi uses it to decide whether to write a new
            /// index into jhl when the caller passed dbj as false.
            /// </summary>
            public bool jft;
            /// <summary>
            /// Set together with jhj by aov when afi is 3. Apart from __init and __MOVE, nothing
            /// here sets it back to false. It feeds rp in jye, the bnf, ccg and bne calls in bkh,
            /// isFocusEvent in HandleInput, and ikd.
            /// </summary>
            public bool jha;
            /// <summary>
            /// Selects what kag passes to gfq (1 uses halves of aml, 2 uses 1, 1, 0, 0, and 0 skips
            /// gfq) and the mode kan returns. Update copies kan into jfd.cjr only for 1 and 2.
            /// </summary>
            public short jhb;
            /// <summary>
            /// Only the values 0, 2 and 3 are tested. With 3, Initialize creates jcz, aov sets its
            /// flags and jhq and jyu run their absolute-rect calls. With 2, jye reports ro and
            /// GetUpdateRects compares the child size with the surround. With 0, kae passes kce as
            /// true.
            /// </summary>
            public short afi;
            /// <summary>
            /// Holds the optional bound values jhh and jhi. Update reads each one as the requested
            /// horizontal or vertical position for jcz, then writes back what jcz reports.
            /// </summary>
            public Jhg jhf;
            /// <summary>
            /// Set by aov alongside jha. jyt requires it before ahg.rb or jyb can set jcx.
            /// </summary>
            public bool jhj;
            
            /// <summary>
            /// Array of visualization elements
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ep jhk;
            
            /// <summary>
            /// Reference to External Index Access
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Af jhl;
            /// <summary>
            /// Optional object. Its cs value enters cs and jgf, and it is passed to
            /// jcz.SetClientData in jyz and to Visuelems.iyd in amw. When it is bound,
            /// SetStaticState reports false.
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai iuu;
            
            /// <summary>
            /// Special flags
            /// </summary>
            public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef iwi;
            
            /// <summary>
            /// Last used visu index
            /// </summary>
            public short jhm;
            /// <summary>
            /// Construction ends by calling arm, which here only runs __init, so a new Jco starts
            /// with exactly the defaults set there.
            /// </summary>
            public Jco(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                    base(GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                arm(false, false, GlobalContext);
            }
            
            /// <summary>
            /// Runs the base __init before setting every field declared here. The value -1 in jcr,
            /// jcu, jfe, jfq and jhm means no slot, handle or index yet, and jcz, jfr, jhl and iuu
            /// start null.
            /// </summary>
            public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                base.__init(GlobalContext);
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                this.jcp = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei(GlobalContext);
                this.jcq = ((short)(0));
                this.jcr = -1;
                this.jcs = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
                this.jct = new Jbj(GlobalContext);
                this.jcu = -1;
                this.jcv = false;
                this.jcw = false;
                this.jcx = false;
                this.jcy = false;
                this.jcz = null;
                this.jfd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cjq(GlobalContext);
                this.jfe = ((short)(-1));
                this.jff = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                this.jfg = new Jfh(GlobalContext);
                this.jfq = -1;
                this.jfr = null;
                this.jfs = ((short)(0));
                this.jft = false;
                this.jha = false;
                this.jhb = ((short)(0));
                this.afi = ((short)(0));
                this.jhf = new Jhg(GlobalContext);
                this.jhj = false;
                this.jhk = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ep(GlobalContext);
                this.jhl = null;
                this.iuu = null;
                this.iwi = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef(GlobalContext);
                this.jhm = ((short)(-1));
            }
            
            /// <summary>
            /// The copy is built through the constructor, so it first receives fresh defaults from
            /// __init. __MOVE then overwrites them from this object.
            /// </summary>
            public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                Jco ret = new Jco(GlobalContext);
                ret.__MOVE(this, GlobalContext);
                return ret;
            }
            
            /// <summary>
            /// amg, amh, jct, jfd, jff, jhf, jhk and iwi are replaced by the results of their own
            /// __getDeepCopy. jcp, jcz, jfg, jfr, jhl and iuu are assigned directly, so for
            /// reference types the copy and the source use the same objects.
            /// </summary>
            public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                Jco _this = ((Jco)(obj));
                this.ami = _this.ami;
                this.amj = _this.amj;
                this.amk = _this.amk;
                this.aml = _this.aml;
                this.amm = _this.amm;
                this.amn = _this.amn;
                this.amo = _this.amo;
                this.amg = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(_this.amg.__getDeepCopy(GlobalContext)));
                this.amh = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(_this.amh.__getDeepCopy(GlobalContext)));
                this.jga = _this.jga;
                this.iuv = _this.iuv;
                this.jcp = _this.jcp;
                this.jcq = _this.jcq;
                this.jcr = _this.jcr;
                // jcs is filled in place with __MOVE, so the copy keeps the string object its own
                // __init created.
                this.jcs.__MOVE(_this.jcs);
                this.jct = ((Jbj)(_this.jct.__getDeepCopy(GlobalContext)));
                this.jcu = _this.jcu;
                this.jcv = _this.jcv;
                this.jcw = _this.jcw;
                this.jcx = _this.jcx;
                this.jcy = _this.jcy;
                this.jcz = _this.jcz;
                this.jfd = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cjq)(_this.jfd.__getDeepCopy(GlobalContext)));
                this.jfe = _this.jfe;
                this.jff = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(_this.jff.__getDeepCopy(GlobalContext)));
                this.jfg = _this.jfg;
                this.jfq = _this.jfq;
                this.jfr = _this.jfr;
                this.jfs = _this.jfs;
                this.jft = _this.jft;
                this.jha = _this.jha;
                this.jhb = _this.jhb;
                this.afi = _this.afi;
                this.jhf = ((Jhg)(_this.jhf.__getDeepCopy(GlobalContext)));
                this.jhj = _this.jhj;
                this.jhk = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ep)(_this.jhk.__getDeepCopy(GlobalContext)));
                this.jhl = _this.jhl;
                this.iuu = _this.iuu;
                this.iwi = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(_this.iwi.__getDeepCopy(GlobalContext)));
                this.jhm = _this.jhm;
            }
            
            /// <summary>
            /// Resets all VAR OUTPUTs and VAR_IN_OUTs of functionblock if necessary.
            /// </summary>
            /// <param name="dod">[IN]
            /// <p>Only reset if needed</p></param>
            /// <param name="baj">[IN]
            /// <p>Reset only outputs</p></param>
            /// <param name="GlobalContext"></param>
            public override bool arm(bool dod, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // dod and baj do not influence the result. Every call resets all fields through
                // __init, which also creates new jcp, jct, jfd, jff, jfg, jhf, jhk and iwi
                // objects.
                __init(GlobalContext);
                bool ret = default(bool);
                return ret;
            }
            
            /// <summary>
            /// Reports the current index for qo in both outputs and returns true. For qo equal to
            /// E.yd, both outputs are -1 and the result is false. GetVisuIndex can still give -1
            /// when jcp equals E.yd, and gives 0 when jcr is -1.
            /// </summary>
            public virtual bool hmh(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.ConvertedIECCode.ShortWrapper awj, _3S.ElreVia.ConvertedIECCode.ShortWrapper awk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                ret = false;
                if ((qo == ctx.Visuelembase.E.yd))
                {
                    awj.value = (-1);
                    awk.value = (-1);
                    return ret;
                }
                awj.value = (short)(this.GetVisuIndex(qo, GlobalContext));
                awk.value = (awj.value);
                ret = true;
                return ret;
            }
            
            /// <summary>
            /// When afi is 3, sets jha and jhj, so jye, bkh, HandleInput and jyt take their
            /// branches for those flags; other afi values leave both untouched. Initialize calls it
            /// last, and ElementInfo calls it for a Cs.zd request.
            /// </summary>
            public override bool aov(_3S.ElreVia.VisuGenerated.IVisualisationIEC adv, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                if ((this.afi == 3))
                {
                    this.jha = true;
                    this.jhj = true;
                }
                return ret;
            }
            
            /// <summary>
            /// Forwards nd to each element of the current child's element array and then returns
            /// Cs.zf. When jcq is out of range nothing is sent and the result stays 0. ElementInfo
            /// uses it for Cs.bbf, and jic uses it when kcf is true.
            /// </summary>
            public virtual short jhn(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elems = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC[]);
                short nSize = default(short);
                short i = default(short);
                // The single & evaluates both comparisons. jcq must lie in 0 to wn - 1 before it
                // indexes jhk.ahx.
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    _3S.ElreVia.ConvertedIECCode.ShortWrapper nSize_Tmp = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elems_Tmp = this.jhk.ahx[this.jcq].GetElementArray(nSize_Tmp, GlobalContext);
                    nSize = nSize_Tmp.value;
                    Elems = Elems_Tmp;
                    if ((Elems != ctx.Visuelembase.E.yd))
                    {
                        i = 0;
                        // The count comes back from GetElementArray through the wrapper. With
                        // nSize 0 the loop body never runs, and the test i <= nSize - 1 stops
                        // after the last element.
                        for (; (i <= (nSize - 1)); i = (short)((i + 1)))
                        {
                            Elems[i].ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(nd)), GlobalContext);
                        }
                    }
                    ret = ctx.Visuelembase.Cs.zf;
                }
                return ret;
            }
            
            /// <summary>
            /// Runs before a call into the current child and is paired with jyu, which runs after
            /// it. SelfRect starts as the frame rect from jzc. When qp is given and afi is 3, the
            /// rect ibh.sw returns for it goes to qp.of and ibh.bzi.
            /// </summary>
            public virtual bool jhq(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg ibh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe SelfRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.VisuGenerated.IVisualisationIEC Vis = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                bool rdy = default(bool);
                bool trigger = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe AbsolutePosition = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe SelfRect_Tmp = SelfRect;
                this.jzc(SelfRect_Tmp, GlobalContext);
                if (((qp != ctx.Visuelembase.E.yd) 
                            && (this.afi == 3)))
                {
                    AbsolutePosition = ibh.sw(SelfRect, GlobalContext);
                    qp.of(AbsolutePosition, GlobalContext);
                    ibh.bzi(AbsolutePosition, GlobalContext);
                }
                // scaleRect refers to the same object as SelfRect, so the shift jye applies to
                // jho.vn is what kae later receives as clientRect.
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe scaleRect = SelfRect;
                _3S.ElreVia.ConvertedIECCode.BoolWrapper rdy_Tmp = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
                _3S.ElreVia.ConvertedIECCode.BoolWrapper trigger_Tmp = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg_Tmp = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                // bzg_Tmp is rebound to bzg, so the child size jye moves into its bzg argument
                // lands in bzg and reaches kae as visuSize.
                bzg_Tmp = bzg;
                bool ret_Tmp = this.jye(qp, scaleRect, rdy_Tmp, trigger_Tmp, bzg_Tmp, GlobalContext);
                rdy = rdy_Tmp.value;
                trigger = trigger_Tmp.value;
                // jye returns true only when jcq is a valid index; otherwise kae is not called and
                // the call ends here.
                if (ret_Tmp)
                {
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg handler = ibh;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V visuSize = bzg;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe clientRect = SelfRect;
                    // kce is true only for afi 0, and the first argument true marks this as the
                    // call made before the child.
                    this.kae(true, rdy, trigger, (this.afi == 0), qp, handler, visuSize, clientRect, GlobalContext);
                }
                return ret;
            }
            
            /// <summary>
            /// Returns true when a value stored in jfg no longer matches. jfg.jfl comes first and
            /// is also copied to jgg. Then jcz.cs is compared with jfi, jza with jfo, and iuu.cs
            /// with jfp. Each later check runs only while no difference has been found, and sources
            /// equal to E.yd are skipped. Without jfg the result is false and jgg is left as it
            /// was.
            /// </summary>
            public virtual bool jgf(_3S.ElreVia.ConvertedIECCode.BoolWrapper jgg, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                uint wChecksum = default(uint);
                if ((this.jfg != ctx.Visuelembase.E.yd))
                {
                    ret = this.jfg.jfl;
                    jgg.value = this.jfg.jfl;
                    if (((this.jcz != ctx.Visuelembase.E.yd) 
                                && (ret == false)))
                    {
                        // The checksum is cast to uint before the comparison, so only its low 32
                        // bits count. The same holds for the jza and iuu checks below.
                        wChecksum = ((uint)(this.jcz.cs(GlobalContext)));
                        ret = (wChecksum != this.jfg.jfi);
                    }
                    if ((ret == false))
                    {
                        wChecksum = ((uint)(this.jza(GlobalContext)));
                        ret = (wChecksum != this.jfg.jfo);
                    }
                    if (((ret == false) 
                                && (this.iuu != ctx.Visuelembase.E.yd)))
                    {
                        wChecksum = ((uint)(this.iuu.cs(GlobalContext)));
                        ret = (wChecksum != this.jfg.jfp);
                    }
                }
                return ret;
            }
            /// <summary>
            /// Sends a Dt with afn true. aff is 1 when baq is true and 2 otherwise. With kcf, afl
            /// is Cs.bbf and jhn broadcasts it to the elements of the child at jcq, and hml is
            /// ignored. Without kcf, afl is Cs.yy and only the child at hml receives it.
            /// GetUpdateRects calls this with baq false before a child switch and with baq true
            /// after it; amw calls it with kcf true.
            /// </summary>
            public virtual short jic(short hml, bool baq, bool kcf, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                _3S.ElreVia.VisuGenerated.IVisualisationIEC visu = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                short i = default(short);
                short j = default(short);
                _3S.ElreVia.VisuGenerated.IVisualisationIEC visuTmp = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nameTmp = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString string1 = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
                _3S.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Jhx typeInfo = default(_3S.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Jhx);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt(GlobalContext);
                nd.afn = true;
                if (baq)
                {
                    nd.aff = 1;
                }
                else
                {
                    nd.aff = 2;
                }
                if (kcf)
                {
                    nd.afl = ctx.Visuelembase.Cs.bbf;
                    this.jhn(nd, GlobalContext);
                }
                else
                {
                    nd.afl = ctx.Visuelembase.Cs.yy;
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[hml])).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(nd)), GlobalContext);
                }
                return ret;
            }
            /// <summary>
            /// Passes Destruct to each child from 0 to wn - 1; with wn 0 no child is called. The
            /// result is not taken from the children.
            /// </summary>
            public override bool Destruct(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                short i = default(short);
                i = 0;
                for (; (i <= (this.jhk.wn - 1)); i = (short)((i + 1)))
                {
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[i])).Destruct(GlobalContext);
                }
                return ret;
            }
            
            /// <summary>
            /// Forwards cqd to jcz when jcz differs from E.yd, and does nothing otherwise. jgc, jeb
            /// and kam follow the same pattern with their own jcz methods.
            /// </summary>
            public virtual void cqc(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqe cqd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    this.jcz.cqc(cqd, GlobalContext);
                }
            }
            
            /// <summary>
            /// Runs the base SetClientData with qo first. When jcr is not -1, jyy makes sure jcp
            /// was initialised once, and jcp.ahe then becomes jcq and jhm. Children receive ami
            /// rather than qo. Finally jyz passes qo and iuu on to jcz.
            /// </summary>
            public override bool SetClientData(_3S.ElreVia.VisuGenerated.IVisuStructClientData qo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei myClientData = this.jcp;
                int size = 0;
                int i = 0;
                base.SetClientData(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(qo)), GlobalContext);
                if ((this.jcr != -1))
                {
                    this.jyy(this.jcp, GlobalContext);
                }
                if ((this.jcr != -1))
                {
                    if ((myClientData != ctx.Visuelembase.E.yd))
                    {
                        this.jcq = myClientData.ahe;
                        this.jhm = this.jcq;
                    }
                }
                if ((this.jcu != -1))
                {
                }
                // The current child always gets client data when jcq is valid. The child named by
                // jyn gets it as well only when it differs from jcq and is itself in range, so
                // both the old and the new child are prepared during a pending switch.
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(this.ami)), GlobalContext);
                    // jyn only reads jcr, jcp and jcp.ahf, so its repeated calls in this test give
                    // the same value.
                    if (((this.jyn(GlobalContext) != this.jcq) 
                                && ((this.jyn(GlobalContext) >= 0) 
                                && (this.jyn(GlobalContext) < (short)(this.jhk.wn)))))
                    {
                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jyn(GlobalContext)])).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(this.ami)), GlobalContext);
                    }
                }
                // jyz runs even when jcq is out of range, so jcz is kept up to date independently
                // of the child.
                this.jyz(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(qo)), GlobalContext);
                return ret;
            }
            
            public virtual void jgc(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jdm jgd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    this.jcz.jdk(jgd, GlobalContext);
                }
            }
            
            /// <summary>
            /// Calls Visuelembase.kcg with ami and null, then jil. GetUpdateRects calls this last,
            /// after switching children.
            /// </summary>
            public virtual void jie(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                ctx.Visuelembase.kcg(this.ami, null, GlobalContext);
                this.jil(GlobalContext);
            }
            public virtual bool hpj(bool hzg, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.hqr hzh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                short i = default(short);
                return ret;
            }
            
            /// <summary>
            /// Returns kag(false): the frame rect from amh without ahg.sw, adjusted according to
            /// jhb. jzv, jzw, jzp and bkh use it as the inner rect.
            /// </summary>
            public virtual _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe jih(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe ret = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                short w = default(short);
                short h = default(short);
                ret = this.kag(false, GlobalContext);
                return ret;
            }
            
            public virtual void jei(short baw, short bax, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
            
            /// <summary>
            /// Takes a deep copy Idx of ami.agk.afe and returns at once when kch returns true for
            /// it. Otherwise jcw is true while Ct.aac.acz runs. The resulting afe is then compared
            /// with Idx, afe is restored from Idx, and Ct.aac.ado runs when the comparison found a
            /// match.
            /// </summary>
            public virtual void jil(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du Idx = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du(GlobalContext);
                short i = default(short);
                bool isActive = default(bool);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC active = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC);
                Idx = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du)(this.ami.agk.afe.__getDeepCopy(GlobalContext)));
                if (ctx.Visuelembase.kch(Idx, GlobalContext))
                {
                    return;
                }
                this.jcw = true;
                ctx.Visuelembase.Ct.aac.acz(this.ami, this, GlobalContext);
                active = this;
                // The comparison runs only when acz left afe.afq referring to this element.
                // Otherwise isActive stays false and ado is not called.
                if (((object)this.ami.agk.afe.afq == (object)active))
                {
                    i = 0;
                    // Walks levels 0 to afv inclusive. A -1 in Idx ends the walk as not matching,
                    // and so does any difference. Example: afv 1 with Idx.afp {2, 5} and afe.afp
                    // {2, 5} gives true; Idx.afp {2, -1} gives false at level 1.
                    for (; (i <= this.ami.agk.afe.afv); i = (short)((i + 1)))
                    {
                        if ((Idx.afp[i] == -1))
                        {
                            isActive = false;
                            break;
                        }
                        isActive = (Idx.afp[i] == this.ami.agk.afe.afp[i]);
                        if ((isActive == false))
                        {
                            break;
                        }
                    }
                }
                this.jcw = false;
                // afe is restored from the snapshot whatever acz wrote into it, before ado is
                // called with ami.
                this.ami.agk.afe = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du)(Idx.__getDeepCopy(GlobalContext)));
                if ((isActive == true))
                {
                    ctx.Visuelembase.Ct.aac.ado(this.ami, GlobalContext);
                }
            }
            
            /// <summary>
            /// Builds aff from 0: bit 1 from iwi.agy and bit 0 from iwi.ue. Example: agy true and
            /// ue false give 2; both true give 3; neither gives 0. The result is Cs.zf in every
            /// case.
            /// </summary>
            public virtual short jim(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                nd.aff = 0;
                if (this.iwi.agy)
                {
                    nd.aff = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(nd.aff, 1, 1);
                }
                if (this.iwi.ue)
                {
                    nd.aff = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(nd.aff, 0, 1);
                }
                ret = ctx.Visuelembase.Cs.zf;
                return ret;
            }
            
            /// <summary>
            /// Info of this element
            /// </summary>
            /// <param name="nd">[IN]
            /// <p>Command info with generic input and output parameter</p></param>
            /// <param name="GlobalContext"></param>
            public override short ElementInfo(_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Dispatches on nd.afl; ret starts as Cs.zi, which is what any afl without a
                // branch below returns.
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff sItf = this.iuv;
                bool hasIndex = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf gRootContext = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf);
                ret = ctx.Visuelembase.Cs.zi;
                // hasIndex is true when iuv.GetElementInfo for the input index amn returns Fg.ali.
                // It matters only in the Cs.za branch, where it sets the fourth argument of Bl.
                if (((sItf != ctx.Visuelembase.E.yd) 
                            && (this.amn >= 0)))
                {
                    hasIndex = (sItf.GetElementInfo(this.ami, this, this.amn, GlobalContext) == ctx.Visuinputs.Fg.ali);
                }
                // A Cs.zd request runs aov here and then also reaches the Gf branch below, so both
                // effects happen for one request.
                if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.zd))
                {
                    this.aov(this.amm, GlobalContext);
                }
                if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.zb))
                {
                    // Cs.zb stores aff as the new input index amn through DWORD_TO_DINT.
                    // ElementInfo, acy and HandleInput use amn only when it is 0 or more.
                    this.amn = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).aff);
                    ret = ctx.Visuelembase.Cs.zf;
                }
                else
                {
                    if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.yu))
                    {
                        ret = this.jio(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), GlobalContext);
                    }
                    else
                    {
                        if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.yv))
                        {
                            ret = this.jzr(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), GlobalContext);
                        }
                        else
                        {
                            if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.yw))
                            {
                                ret = this.kal(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), GlobalContext);
                            }
                            else
                            {
                                if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.yx))
                                {
                                    ret = this.jim(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), GlobalContext);
                                }
                                else
                                {
                                    if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.yy))
                                    {
                                        ret = this.jzz(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), GlobalContext);
                                    }
                                    else
                                    {
                                        if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.bbf))
                                        {
                                            ret = this.jhn(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), GlobalContext);
                                        }
                                        else
                                        {
                                            if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.za))
                                            {
                                                _3S.ElreVia.ConvertedIECCode.IntWrapper inputIndex = new _3S.ElreVia.ConvertedIECCode.IntWrapper(this.amn);
                                                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo actions = this.amg;
                                                // Bl receives the flags and a wrapper around amn,
                                                // and the wrapper value is copied back into amn
                                                // afterwards. The fourth argument is true only when
                                                // iuv exists but did not report Fg.ali for amn.
                                                short ret_Tmp = ctx.Visuelembase.Bl(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), this.iwi.ue, this.iwi.agy, ((hasIndex == false) && (sItf != ctx.Visuelembase.E.yd)), inputIndex, actions, GlobalContext);
                                                this.amn = inputIndex.value;
                                                ret = ret_Tmp;
                                            }
                                            else
                                            {
                                                if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.zd))
                                                {
                                                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo act = this.amg;
                                                    short ret_Tmp = ctx.Visuelembase.Gf(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)), act, GlobalContext);
                                                    ret = ret_Tmp;
                                                }
                                                else
                                                {
                                                    // For Cs.bjf, aff becomes 0 or 1 from iwi.agy
                                                    // through BOOL_TO_DWORD, and the 32-bit mask keeps
                                                    // that value as it is.
                                                    if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.bjf))
                                                    {
                                                        ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).aff = (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(this.iwi.agy) & 4294967295);
                                                        ret = ctx.Visuelembase.Cs.zf;
                                                    }
                                                    else
                                                    {
                                                        if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)).afl == ctx.Visuelembase.Cs.cwe))
                                                        {
                                                            // The Cs.cwe request reaches the current child only
                                                            // for a valid jcq, between jyx and kaq with ami.cb
                                                            // as root context. Otherwise ret stays Cs.zi.
                                                            if (((this.jcq >= 0) 
                                                                        & (this.jcq < (short)(this.jhk.wn))))
                                                            {
                                                                gRootContext = this.ami.cb;
                                                                this.jyx(gRootContext, GlobalContext);
                                                                ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt)(nd)))), GlobalContext);
                                                                this.kaq(gRootContext, GlobalContext);
                                                                ret = ctx.Visuelembase.Cs.zf;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return ret;
            }
            /// <summary>
            /// Answers the Cs.yu request. aff becomes 1 plus the largest aff any child returns for
            /// its own Cs.yu request, and children that do not answer Cs.zf are ignored. Without
            /// afn, aff is 1. Example: children answering 2 and 4 give 5.
            /// </summary>
            public virtual short jio(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                short i = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt align = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt(GlobalContext);
                long yMax = default(long);
                nd.aff = 1;
                if (nd.afn)
                {
                    align.arm(false, false, GlobalContext);
                    align.afl = ctx.Visuelembase.Cs.yu;
                    align.afn = true;
                    i = 0;
                    for (; (i <= (this.jhk.wn - 1)); i = (short)((i + 1)))
                    {
                        // aff is cleared before each child is asked, so a child that leaves it
                        // untouched but answers Cs.zf contributes 0.
                        align.aff = 0;
                        if ((((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[i])).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(align)), GlobalContext) == ctx.Visuelembase.Cs.zf))
                        {
                            yMax = (uint)(System.Math.Max(yMax, align.aff));
                        }
                    }
                }
                // yMax starts at 0, so with no answering children, or with wn 0, the result is 1.
                nd.aff = (uint)((nd.aff + yMax));
                ret = ctx.Visuelembase.Cs.zf;
                return ret;
            }
            public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jec jeb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jec ret = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jec);
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    ret = this.jcz.jeb(GlobalContext);
                }
                return ret;
            }
            
            /// <summary>
            /// Returns the positions stored in jct for jcq, converted with REAL_TO_INT, when
            /// jct.jcc is true for that index. Otherwise it returns a fresh V with its default
            /// components.
            /// </summary>
            public virtual _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V jip(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V ret = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                if (this.jct.jcc(this.jcq, GlobalContext))
                {
                    ret.vf = ((short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.jct.jbv(this.jcq, GlobalContext))))));
                    ret.vg = ((short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.jct.jbu(this.jcq, GlobalContext))))));
                }
                return ret;
            }
            
            /// <summary>
            /// Resets all outputs and local data of element if necessary
            /// </summary>
            /// <param name="baj">[IN]
            /// <p>output only</p></param>
            /// <param name="GlobalContext"></param>
            public virtual bool arn(bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // With baj true nothing happens. Otherwise, when Stringutils.dvc returns false for
                // jcs, jcs is passed to aqt of the object aei returns, a failure is logged through
                // kad, and jcs is cleared. Each slot in jcr and jcu that is not -1 is then handed
                // to Ct.aqj.ml.
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fv fr = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fv);
                short err = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jit Scaler = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jit);
                if ((baj == false))
                {
                    if ((ctx.Stringutils.dvc(this.jcs.value, GlobalContext) == false))
                    {
                        fr = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dk)(ctx.Visuelembase.Ct.aab)).aei(GlobalContext);
                        if ((fr != ctx.Visuelembase.E.yd))
                        {
                            // err is compared with Hmo.hmr. Any other value is logged together
                            // with its number and the text passed here.
                            err = fr.aqt(this.jcs, GlobalContext);
                            if ((err != ctx.Visuelembase.Hmo.hmr))
                            {
                                this.kad(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40, "Unregistering the frame failed, reason: "), err, GlobalContext);
                            }
                        }
                        // jcs is cleared even when aqt failed or aei returned E.yd.
                        this.jcs.__MOVE(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
                    }
                    // Each slot is reset to -1 after it is released, so a second arn does not hand
                    // the same slot to Ct.aqj.ml again.
                    if ((this.jcr != -1))
                    {
                        ctx.Visuelembase.Ct.aqj.ml(this.jcr, GlobalContext);
                        this.jcr = -1;
                    }
                    if ((this.jcu != -1))
                    {
                        ctx.Visuelembase.Ct.aqj.ml(this.jcu, GlobalContext);
                        this.jcu = -1;
                    }
                }
                return ret;
            }
            
            /// <summary>
            /// Builds a 32-bit checksum with VisuFctAddChecksum. It folds in iuu.cs when iuu is
            /// present, then base.cs, then jcz.cs only when afi is 3 and jcz is present, and
            /// finally passes the total to Dam with this element. GetUpdateRects compares the
            /// result with pst.agu to decide whether to recompute cur_surround.
            /// </summary>
            public override long cs(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                long ret = default(long);
                long wChecksum = default(long);
                if ((this.iuu != ctx.Visuelembase.E.yd))
                {
                    // After each step the value is masked with 4294967295, so the long carries
                    // only the low 32 bits.
                    ret = ((long)(ctx.Visuelembase.VisuFctAddChecksum(ret, this.iuu.cs(GlobalContext), GlobalContext))) & 4294967295;
                }
                wChecksum = ((long)(base.cs(GlobalContext))) & 4294967295;
                ret = ((long)(ctx.Visuelembase.VisuFctAddChecksum(ret, wChecksum, GlobalContext))) & 4294967295;
                if (((this.afi == 3) 
                            && (this.jcz != ctx.Visuelembase.E.yd)))
                {
                    ret = ((long)(ctx.Visuelembase.VisuFctAddChecksum(ret, this.jcz.cs(GlobalContext), GlobalContext))) & 4294967295;
                }
                ret = ((long)(ctx.Visuelembase.Dam(ret, this, GlobalContext))) & 4294967295;
                return ret;
            }
            
            /// <summary>
            /// Standard handler for FBs with scaling support
            /// </summary>
            /// <param name="qp">[I]
            /// <p>gRootContext</p></param>
            /// <param name="jho">[I]
            /// <p>Initial ffs_Scaling rect</p></param>
            /// <param name="ro">[Q]
            /// <p>scaling rdy</p></param>
            /// <param name="rp">[Q]
            /// <p>scaling trigger</p></param>
            /// <param name="bzg">[IO]
            /// <p>visu size</p></param>
            /// <param name="GlobalContext"></param>
            public virtual bool jye(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe jho, _3S.ElreVia.ConvertedIECCode.BoolWrapper ro, _3S.ElreVia.ConvertedIECCode.BoolWrapper rp, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // For a valid jcq, fills bzg with the current child's size and sets ro and rp.
                // When afi is 3, it moves jho.vn left and up by the stored positions. It returns
                // true only for a valid jcq; otherwise bzg, ro, rp and jho are left untouched.
                bool ret = default(bool);
                float w = default(float);
                float h = default(float);
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    bzg.__MOVE(this.jhk.ahx[this.jcq].GetSize(GlobalContext), GlobalContext);
                    // ro is true for afi 2 or 3. The single | evaluates both comparisons.
                    ro.value = ((this.afi == 2) 
                                | (this.afi == 3));
                    // rp starts as jha but is forced to false further down when afi is 3.
                    rp.value = this.jha;
                    if ((this.afi == 3))
                    {
                        // w and h are the scrollable width and height from jzw and jzv. They are
                        // read only when jct enables at least one direction for jcq.
                        if ((this.jct.jbs(this.jcq, GlobalContext) 
                                    | this.jct.jbx(this.jcq, GlobalContext)))
                        {
                            w = ((float)(((int)(this.jzw(GlobalContext)))));
                            h = ((float)(((int)(this.jzv(GlobalContext)))));
                            if (this.jct.jbs(this.jcq, GlobalContext))
                            {
                                // A negative stored position leaves the edge where it is. A
                                // position above w is limited to w. Example: vn.vf 10 and w 20
                                // give -5 for position 15 and -10 for position 30.
                                if ((this.jct.jbv(this.jcq, GlobalContext) < 0))
                                {
                                    jho.vn.vf = jho.vn.vf;
                                }
                                else
                                {
                                    if ((this.jct.jbv(this.jcq, GlobalContext) > w))
                                    {
                                        jho.vn.vf = ((short)((jho.vn.vf - _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(w))))));
                                    }
                                    else
                                    {
                                        jho.vn.vf = ((short)((jho.vn.vf - _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.jct.jbv(this.jcq, GlobalContext)))))));
                                    }
                                }
                            }
                            // The vertical case does the same with jbu, h and vn.vg. vo is never
                            // changed here, so only the top-left corner moves.
                            if (this.jct.jbx(this.jcq, GlobalContext))
                            {
                                if ((this.jct.jbu(this.jcq, GlobalContext) < 0))
                                {
                                    jho.vn.vg = jho.vn.vg;
                                }
                                else
                                {
                                    if ((this.jct.jbu(this.jcq, GlobalContext) > h))
                                    {
                                        jho.vn.vg = ((short)((jho.vn.vg - _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(h))))));
                                    }
                                    else
                                    {
                                        jho.vn.vg = ((short)((jho.vn.vg - _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.jct.jbu(this.jcq, GlobalContext)))))));
                                    }
                                }
                            }
                        }
                        rp.value = false;
                    }
                    // ret is true whenever jcq was valid, independently of afi.
                    ret = true;
                }
                return ret;
            }
            
            /// <summary>
            /// Stores jfx in jfs. hmi compares jzb, which returns jfs, with 1.
            /// </summary>
            public virtual bool jyf(short jfx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                this.jfs = jfx;
                return ret;
            }
            /// <summary>
            /// Collects refresh rects for level acb. It stops when ald returns false for acb, then
            /// runs jzp. When cs differs from the value stored in ami.ca.cc[acb], it recomputes the
            /// frame area and hands it to ami.agg.bx.tf. It then handles a pending child switch and
            /// passes the call on to the current child with acb + 1.
            /// </summary>
            public override bool GetUpdateRects(short acb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.S pst = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.S);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rt = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                bool needReclip = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe prev_SurRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                long checksum1 = default(long);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe prev_surround = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe act_surround = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe cur_surround = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                short aHelp = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V sizeRef = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V resizeDiff = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em Help = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
                short borderOffset = default(short);
                if ((ctx.Visuelembase.ald(acb, ctx.Visuelembase.Ct.bw, GlobalContext) == false))
                {
                    return ret;
                }
                // jzp runs before the checksum, so any position change it makes through jcz is
                // already covered by jcz.cs when afi is 3.
                this.jzp(GlobalContext);
                checksum1 = ((long)(this.cs(GlobalContext))) & 4294967295;
                pst = this.ami.ca.cc[acb];
                if ((checksum1 != pst.agu))
                {
                    ctx.Visuelembase.kcj(GlobalContext);
                    // When ahg.rt returns true, rt has been filled and cur_surround is later
                    // passed through Cd with it.
                    if (this.ami.agg.ahg.rt(rt, GlobalContext))
                    {
                        needReclip = true;
                    }
                    // For afi 2 the child size is compared with the surround. The surround width
                    // here is vo - vn without + 1. Example: a child 300 wide and a surround from 0
                    // to 250 give resizeDiff.vf 50; a child 200 wide gives 0.
                    if ((this.afi == 2))
                    {
                        if (((this.jcq >= 0) 
                                    & (this.jcq < (short)(this.jhk.wn))))
                        {
                            sizeRef = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(this.jhk.ahx[this.jcq].GetSize(GlobalContext)));
                            cur_surround = ctx.Visuelembase.Cg(this.amh, GlobalContext);
                            resizeDiff.vf = 0;
                            resizeDiff.vg = 0;
                            if ((sizeRef.vf > (cur_surround.vo.vf - cur_surround.vn.vf)))
                            {
                                resizeDiff.vf = ((short)((sizeRef.vf - (cur_surround.vo.vf - cur_surround.vn.vf))));
                            }
                            if ((sizeRef.vg > (cur_surround.vo.vg - cur_surround.vn.vg)))
                            {
                                resizeDiff.vg = ((short)((sizeRef.vg - (cur_surround.vo.vg - cur_surround.vn.vg))));
                            }
                            if (((resizeDiff.vf > 0) 
                                        | (resizeDiff.vg > 0)))
                            {
                                Help = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.amh.__getDeepCopy(GlobalContext)));
                                // Help is a deep copy, so amh itself keeps its values. Bi receives
                                // 0, 0 and the negated height and width differences before the
                                // result passes through ahg.re and Cg.
                                ctx.Visuelembase.Bi(Help, 0, 0, ((short)((0 - resizeDiff.vg))), ((short)((0 - resizeDiff.vf))), GlobalContext);
                                cur_surround = ctx.Visuelembase.Cg(this.ami.agg.ahg.re(Help, GlobalContext), GlobalContext);
                            }
                            else
                            {
                                // When the child fits in both directions, the unmodified amh goes
                                // to ahg.re.
                                cur_surround = ctx.Visuelembase.Cg(this.ami.agg.ahg.re(this.amh, GlobalContext), GlobalContext);
                            }
                        }
                    }
                    else
                    {
                        cur_surround = ctx.Visuelembase.Cg(this.ami.agg.ahg.re(this.amh, GlobalContext), GlobalContext);
                    }
                    // Bu is called here with 0, and with borderOffset for the stored rect further
                    // down.
                    ctx.Visuelembase.Bu(cur_surround, 0, GlobalContext);
                    if (needReclip)
                    {
                        cur_surround = ctx.Visuelembase.Cd(cur_surround, rt, GlobalContext);
                    }
                    _3S.ElreVia.ConvertedIECCode.ShortWrapper borderOffset_Tmp = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    // Deq fills borderOffset through the wrapper. The value is used only when the
                    // previous rect pst.ce is handed to tf again.
                    ctx.Visuelembase.Deq(cur_surround, this.ami.agk.afe, this.aml, this, borderOffset_Tmp, GlobalContext);
                    borderOffset = borderOffset_Tmp.value;
                    this.ami.agg.bx.tf(cur_surround, GlobalContext);
                    // The checksum is stored after tf, so the next call with unchanged state skips
                    // this whole block.
                    pst.agu = checksum1;
                    // When a previous rect is stored and Ca returns false for it and the new one,
                    // the old rect is passed through Bu with borderOffset and handed to tf as
                    // well. The stored rect is then replaced with a deep copy of cur_surround.
                    if ((pst.ce != ctx.Visuelembase.E.yd))
                    {
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe storedRect = pst.ce;
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe newRect = cur_surround;
                        bool ret_Tmp = ctx.Visuelembase.Ca(storedRect, newRect, GlobalContext);
                        if ((ret_Tmp == false))
                        {
                            ctx.Visuelembase.Bu(pst.ce, borderOffset, GlobalContext);
                            this.ami.agg.bx.tf(pst.ce, GlobalContext);
                        }
                        pst.ce = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(cur_surround.__getDeepCopy(GlobalContext)));
                    }
                }
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    // A mismatch means jcp.ahf still names the child handled before jcq changed.
                    // The block below refreshes the areas of both children and then records jcq as
                    // ahf through jyv.
                    if ((this.jyn(GlobalContext) != this.jcq))
                    {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper elemFlags = new _3S.ElreVia.ConvertedIECCode.ShortWrapper();
                        elemFlags.value = this.ami.agl;
                        // Flag 2 is set in a copy of ami.agl through the wrapper, and the result
                        // is written back into ami.agl.
                        ctx.Visuelembase.Visu_FctSetByteFlag(elemFlags, 2, GlobalContext);
                        this.ami.agl = elemFlags.value;
                        this.ami.agg.esj.bkg(GlobalContext);
                        ctx.Visuelembase.gyp(this.ami, false, GlobalContext);
                        if ((ctx.Visuelems.Kcl.kck != ctx.Visuelembase.E.yd))
                        {
                            ctx.Visuelems.Kcl.kck.kek(true, GlobalContext);
                        }
                        // The child being left is told first, with baq false, so it receives aff
                        // 2.
                        this.jic(this.jyn(GlobalContext), false, false, GlobalContext);
                        // prev_surround is the frame area. prev_SurRect is the surrounding rect of
                        // the child being left, adjusted by gfq with -2 on each side.
                        prev_surround = ctx.Visuelembase.Cg(this.ami.agg.ahg.re(this.amh, GlobalContext), GlobalContext);
                        prev_SurRect = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jyn(GlobalContext)])).GetSurroundingRect(GlobalContext)));
                        ctx.Visuelembase.gfq(prev_SurRect, -2, -2, -2, -2, GlobalContext);
                        // jcq is set to the index of the child being left only around the jyx,
                        // ahg.sx and kaq calls, because jye and kae read jcq and must use that
                        // child's size there. aHelp restores it afterwards.
                        aHelp = this.jcq;
                        this.jcq = ((short)(this.jyn(GlobalContext)));
                        this.jyx(null, GlobalContext);
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe prevRectArg = prev_SurRect;
                        this.ami.agg.ahg.sx(prevRectArg, GlobalContext);
                        this.kaq(null, GlobalContext);
                        this.jcq = ((short)(aHelp));
                        // The rect of the child being left is handed to tf only when kaa finds it
                        // not fully inside prev_surround.
                        if ((this.kaa(prev_surround, prev_SurRect, GlobalContext) == false))
                        {
                            this.ami.agg.bx.tf(prev_SurRect, GlobalContext);
                        }
                        // The same steps are repeated for the current child's rect, this time with
                        // jcq already current.
                        act_surround = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).GetSurroundingRect(GlobalContext)));
                        ctx.Visuelembase.gfq(act_surround, -2, -2, -2, -2, GlobalContext);
                        this.jyx(null, GlobalContext);
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe actRectArg = act_surround;
                        this.ami.agg.ahg.sx(actRectArg, GlobalContext);
                        this.kaq(null, GlobalContext);
                        if ((this.kaa(prev_surround, act_surround, GlobalContext) == false))
                        {
                            this.ami.agg.bx.tf(act_surround, GlobalContext);
                        }
                        // After jyv, jyn equals jcq, so the jic call below addresses the current
                        // child and later calls skip this whole block.
                        this.jyv(this.jcq, GlobalContext);
                        // E.yl with 1 is set directly on the current child object rather than
                        // through this class's SetVisuFlagsInternal.
                        this.jhk.ahx[this.jcq].SetVisuFlagsInternal(ctx.Visuelembase.E.yl, 1, GlobalContext);
                        this.jic(this.jyn(GlobalContext), true, false, GlobalContext);
                        if ((ctx.Visuelems.Kcl.kck != ctx.Visuelembase.E.yd))
                        {
                            ctx.Visuelems.Kcl.kck.kei(GlobalContext);
                        }
                        // Finally the whole frame area is handed to tf between jyx and kaq, and
                        // jie runs.
                        this.jyx(null, GlobalContext);
                        this.ami.agg.bx.tf(prev_surround, GlobalContext);
                        this.kaq(null, GlobalContext);
                        this.jie(GlobalContext);
                    }
                    // With iwi.ue set, the child is not asked for its own rects.
                    if ((this.iwi.ue == false))
                    {
                        // The child call is bracketed by jcz.jdi and jen with jfe when jcz exists,
                        // and by jyx and kaq otherwise.
                        if ((this.jcz != ctx.Visuelembase.E.yd))
                        {
                            this.jcz.jdi(this.jfe, GlobalContext);
                        }
                        else
                        {
                            this.jyx(null, GlobalContext);
                        }
                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).GetUpdateRects(((short)((acb + 1))), GlobalContext);
                        if ((this.jcz != ctx.Visuelembase.E.yd))
                        {
                            this.jcz.jen(this.jfe, GlobalContext);
                        }
                        else
                        {
                            this.kaq(null, GlobalContext);
                        }
                    }
                }
                return ret;
            }
            /// <summary>
            /// Returns jcp.ahf when jcr is not -1 and jcp differs from E.yd. Otherwise it returns
            /// 0, so without a client slot child 0 counts as the one already handled.
            /// </summary>
            public virtual short jyn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                short nChild = default(short);
                if (((this.jcr != -1) 
                            && (this.jcp != ctx.Visuelembase.E.yd)))
                {
                    nChild = this.jcp.ahf;
                }
                ret = nChild;
                return ret;
            }
            /// <summary>
            /// Paints the current child with flag word nb. Bit 4 asks only for a bracketed paint of
            /// the child with nb. Bit 65536 limits the paint to the child's rect unless jcx is set.
            /// Bit 2 adds a successor paint with nb. Bit 8 together with 65536 ends the call
            /// without painting, and bit 8 alone forces jcx.
            /// </summary>
            public virtual bool jyt(long nb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                bool paintSuccessor = default(bool);
                bool onlyPaintRect = default(bool);
                long trans = default(long);
                short prev_controlIndex = default(short);
                long parentpainted = default(long);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Isr gMyDatasource = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Isr);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Gfs rectangle = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Gfs(GlobalContext);
                bool focusInvisible = default(bool);
                onlyPaintRect = false;
                paintSuccessor = false;
                if (((nb & 65536) > 0))
                {
                    onlyPaintRect = true;
                }
                if (((nb & 2) > 0))
                {
                    paintSuccessor = true;
                }
                // The bit-4 path returns before jcx is computed and before the handler's control
                // index is changed.
                if (((nb & 4) > 0))
                {
                    if (((this.jcz != ctx.Visuelembase.E.yd) 
                                && (this.jfe != -1)))
                    {
                        _3S.ElreVia.ConvertedIECCode.LongWrapper nb_Tmp = new _3S.ElreVia.ConvertedIECCode.LongWrapper(nb);
                        this.jcz.jdr(this.jfe, nb_Tmp, GlobalContext);
                        nb = nb_Tmp.value;
                    }
                    else
                    {
                        this.jyx(qp, GlobalContext);
                    }
                    if ((this.jhk.ahx != ctx.Visuelembase.E.yd))
                    {
                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).Paint(nb, GlobalContext);
                    }
                    if (((this.jcz != ctx.Visuelembase.E.yd) 
                                && (this.jfe != -1)))
                    {
                        _3S.ElreVia.ConvertedIECCode.LongWrapper nb_Tmp = new _3S.ElreVia.ConvertedIECCode.LongWrapper(nb);
                        this.jcz.jdz(this.jfe, nb_Tmp, GlobalContext);
                        nb = nb_Tmp.value;
                    }
                    else
                    {
                        this.kaq(qp, GlobalContext);
                    }
                    return ret;
                }
                this.jcx = false;
                // The single & and | evaluate every operand, so ahg.rb and jyb run even when jhj
                // is false. jcx becomes true only when jhj is set and either rb holds or, for afi
                // 3, jyb holds.
                if (((this.jhj == true) 
                            & (this.ami.agg.ahg.rb(this.amh, this.ami, GlobalContext) 
                            | ((ctx.Visuelembase.jyb(this.ami, GlobalContext) == true) 
                            && (this.afi == 3)))))
                {
                    this.jcx = true;
                }
                // Bit 8 overrides the computed value. With 65536 also set, the method returns
                // before any paint and before the control index is saved; otherwise jcx is forced
                // to true.
                if (((nb & 8) > 0))
                {
                    if (((nb & 65536) > 0))
                    {
                        return ret;
                    }
                    this.jcx = true;
                }
                // The handler's control index is saved here and restored at the end. In between it
                // is 1 for a rect-only paint and 0 otherwise.
                prev_controlIndex = this.ami.agg.ahg.bst(GlobalContext);
                if (((onlyPaintRect == true) 
                            && (this.jcx == false)))
                {
                    this.ami.agg.ahg.sr(1, this.ami, GlobalContext);
                }
                else
                {
                    this.ami.agg.ahg.sr(0, this.ami, GlobalContext);
                }
                if (((this.jcz != ctx.Visuelembase.E.yd) 
                            && (this.jfe != -1)))
                {
                    _3S.ElreVia.ConvertedIECCode.LongWrapper nb_Tmp = new _3S.ElreVia.ConvertedIECCode.LongWrapper(nb);
                    this.jcz.jdr(this.jfe, nb_Tmp, GlobalContext);
                    nb = nb_Tmp.value;
                }
                else
                {
                    this.jyx(qp, GlobalContext);
                }
                // A rect-only paint sends nb unchanged to the child and then calls ahg.ru.
                if (((onlyPaintRect == true) 
                            && (this.jcx == false)))
                {
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).Paint(nb, GlobalContext);
                    this.ami.agg.ahg.ru(GlobalContext);
                }
                // Crk decides from nb whether the fixed value 458760 is painted even when
                // paintSuccessor or jcx is missing.
                focusInvisible = ctx.Visuelembase.Crk(nb, GlobalContext);
                if ((((paintSuccessor == true) 
                            && (this.jcx == true)) 
                            || (focusInvisible == true)))
                {
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).Paint(458760, GlobalContext);
                    this.ami.agg.ahg.ru(GlobalContext);
                }
                if ((paintSuccessor == true))
                {
                    if ((this.jcx == true))
                    {
                        // With jcx, the successor paint adds bit 8. Example: nb 2 gives 10 with
                        // jcx and 2 without. The mask keeps only the low 32 bits.
                        trans = ((long)(((nb | 8) 
                                        & 4294967295)));
                    }
                    else
                    {
                        trans = ((long)((nb & 4294967295)));
                    }
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).Paint(trans, GlobalContext);
                }
                if (((this.jcz != ctx.Visuelembase.E.yd) 
                            && (this.jfe != -1)))
                {
                    _3S.ElreVia.ConvertedIECCode.LongWrapper nb_Tmp = new _3S.ElreVia.ConvertedIECCode.LongWrapper(nb);
                    this.jcz.jdz(this.jfe, nb_Tmp, GlobalContext);
                    nb = nb_Tmp.value;
                }
                else
                {
                    this.kaq(qp, GlobalContext);
                }
                // Restoring prev_controlIndex undoes the sr call above, so the caller sees the
                // handler index it had before.
                this.ami.agg.ahg.sr(prev_controlIndex, this.ami, GlobalContext);
                return ret;
            }
            /// <summary>
            /// Counterpart of jhq that runs after a call into the current child. It does the same
            /// rect and jye work, but with afi 3 the absolute rect goes to qp.ps and then ibh.bzh
            /// runs. kae is called with kcd false, which selects ibh.clh or ibh.sn.
            /// </summary>
            public virtual bool jyu(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg ibh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe SelfRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                bool rdy = default(bool);
                bool trigger = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe AbsolutePosition = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe SelfRect_Tmp = SelfRect;
                this.jzc(SelfRect_Tmp, GlobalContext);
                if (((qp != ctx.Visuelembase.E.yd) 
                            && (this.afi == 3)))
                {
                    AbsolutePosition = ibh.sw(SelfRect, GlobalContext);
                    qp.ps(AbsolutePosition, GlobalContext);
                    ibh.bzh(GlobalContext);
                }
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe scaleRect = SelfRect;
                _3S.ElreVia.ConvertedIECCode.BoolWrapper rdy_Tmp = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
                _3S.ElreVia.ConvertedIECCode.BoolWrapper trigger_Tmp = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg_Tmp = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                bzg_Tmp = bzg;
                bool ret_Tmp = this.jye(qp, scaleRect, rdy_Tmp, trigger_Tmp, bzg_Tmp, GlobalContext);
                rdy = rdy_Tmp.value;
                trigger = trigger_Tmp.value;
                if (ret_Tmp)
                {
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg handler = ibh;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V visuSize = bzg;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe clientRect = SelfRect;
                    this.kae(false, rdy, trigger, (this.afi == 0), qp, handler, visuSize, clientRect, GlobalContext);
                }
                return ret;
            }
            /// <summary>
            /// Forwards both flag words to the current child when jcq is valid; otherwise nothing
            /// happens. The result is not taken from the child.
            /// </summary>
            public virtual bool SetVisuFlagsInternal(long nb, long adx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    this.jhk.ahx[this.jcq].SetVisuFlagsInternal(nb, adx, GlobalContext);
                }
                return ret;
            }
            
            /// <summary>
            /// Sets the parentframe relevant nVisuChildFB of our own handle, for checking who we actually are for our parent
            /// </summary>
            /// <param name="jfw">[I]
            /// <p>new nChildIndex</p></param>
            public virtual bool jyv(short jfw, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Has an effect only when jcr is not -1 and jcp differs from E.yd; after that, jyn
                // returns jfw.
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                if (((this.jcr != -1) 
                            && (this.jcp != ctx.Visuelembase.E.yd)))
                {
                    this.jcp.ahf = jfw;
                }
                return ret;
            }
            /// <summary>
            /// Records mm in jcp.ahe for qo but leaves jcq unchanged; GetVisuIndex and
            /// SetClientData copy ahe into jcq later. True means ahe really changed. False means qo
            /// was E.yd, mm was outside 0 to wn - 1, jcr was -1, jcp equalled E.yd, or ahe already
            /// held mm.
            /// </summary>
            public virtual bool SetVisuIndex(_3S.ElreVia.VisuGenerated.IVisuStructClientData qo, short mm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei myClientData = this.jcp;
                // The single | evaluates all three tests. With wn 3, mm values 0 to 2 pass and 3
                // or -1 are rejected.
                if ((((qo == ctx.Visuelembase.E.yd) 
                            | (mm < 0)) 
                            | (mm >= this.jhk.wn)))
                {
                    ret = false;
                    return ret;
                }
                if ((this.jcr != -1))
                {
                    this.jyy(this.jcp, GlobalContext);
                    if ((myClientData != ctx.Visuelembase.E.yd))
                    {
                        if ((myClientData.ahe != mm))
                        {
                            ret = true;
                            // icn receives qo and the child being left before ahe moves to mm.
                            ctx.Visuelembase.icn(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(qo)), this.jhk.ahx[myClientData.ahe], GlobalContext);
                            myClientData.ahe = mm;
                        }
                    }
                }
                return ret;
            }
            /// <summary>
            /// Negates both components in place. Example: (3, -4) becomes (-3, 4).
            /// </summary>
            public virtual void jyw(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V sz, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                sz.vf = ((short)((sz.vf * -1)));
                sz.vg = ((short)((sz.vg * -1)));
            }
            /// <summary>
            /// Runs jhq with ami.agg.ahg as handler before a call into the current child; kaq runs
            /// the counterpart afterwards.
            /// </summary>
            public virtual bool jyx(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg handler = this.ami.agg.ahg;
                bool ret_Tmp = this.jhq(qp, handler, GlobalContext);
                return ret;
            }
            /// <summary>
            /// Initialises jid at most once. arm runs only while ddm is false, and setting ddm
            /// afterwards makes later calls leave jid untouched. ddn is set to true at that point,
            /// and amw compares it with amk.
            /// </summary>
            public virtual bool jyy(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei jid, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                if ((jid != ctx.Visuelembase.E.yd))
                {
                    if ((jid.ddm == false))
                    {
                        jid.arm(false, false, GlobalContext);
                        jid.ddn = true;
                        jid.ddm = true;
                    }
                }
                return ret;
            }
            /// <summary>
            /// jcz.SetClientData receives qo and iuu only when both jcz and jhk.ahx differ from
            /// E.yd.
            /// </summary>
            public virtual bool jyz(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                if (((this.jcz != ctx.Visuelembase.E.yd) 
                            && (this.jhk.ahx != ctx.Visuelembase.E.yd)))
                {
                    this.jcz.SetClientData(qo, this.iuu, GlobalContext);
                }
                return ret;
            }
            
            /// <summary>
            /// Returns false, so isInScaler in HandleInput is false and isFramed there depends only
            /// on the E.ctp bits of the event.
            /// </summary>
            public virtual bool jgi(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                bool skipExec = default(bool);
                skipExec = false;
                ret = skipExec;
                return ret;
            }
            
            /// <summary>
            /// Resolves and returns the index for qo. With jcr -1 it returns 0 and leaves jcq
            /// alone. Otherwise an in-range value from jhl that differs from jcp.ahe is applied
            /// through SetVisuIndex, then ahe is copied into jcq and jhm, and kac runs when jcq
            /// changed. Example: wn 3, ahe 0 and jhl 2.0 give jcq 2 and a kac call; jhl 5.0 is
            /// ignored and jcq stays 0.
            /// </summary>
            public virtual short GetVisuIndex(_3S.ElreVia.VisuGenerated.IVisuStructClientData qo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei clientMySelf = this.jcp;
                short curIdx = default(short);
                // qo equal to E.yd returns -1 before any state changes.
                if ((qo == ctx.Visuelembase.E.yd))
                {
                    ret = -1;
                    return ret;
                }
                ret = -1;
                if ((this.jcr != -1))
                {
                    if (((this.jhl != ctx.Visuelembase.E.yd) 
                                && (clientMySelf != ctx.Visuelembase.E.yd)))
                    {
                        // The jhl value is converted with REAL_TO_INT before the range test
                        // against wn.
                        curIdx = ((short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.jhl.GetValue(GlobalContext))))));
                        if ((((curIdx >= 0) 
                                    && (curIdx < (short)(this.jhk.wn))) 
                                    && (clientMySelf.ahe != curIdx)))
                        {
                            this.SetVisuIndex(this.ami, curIdx, GlobalContext);
                        }
                    }
                    // If jcp equals E.yd, ret stays -1 and jcq keeps its value.
                    if ((clientMySelf != ctx.Visuelembase.E.yd))
                    {
                        curIdx = this.jcq;
                        this.jcq = clientMySelf.ahe;
                        this.jhm = this.jcq;
                        // kac runs only on a real change, so repeated calls with the same index do
                        // not pass client data to the child again.
                        if ((curIdx != this.jcq))
                        {
                            this.kac(GlobalContext);
                        }
                        ret = this.jcq;
                    }
                }
                else
                {
                    // Without a client slot the frame always reports index 0.
                    ret = 0;
                }
                return ret;
            }
            
            /// <summary>
            /// Convenience method to get overall intern memory initialization checksum of jfg structure
            /// </summary>
            public virtual long jza(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Folds jfg.jfm and jfg.jfn, widened with INT_TO_UDINT, into a 32-bit checksum
                // starting from 0; jgf compares it with jfg.jfo. Without jfg the result is 0.
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                long ret = default(long);
                if ((this.jfg != ctx.Visuelembase.E.yd))
                {
                    ret = ((long)(ctx.Visuelembase.VisuFctAddChecksum(ret, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.jfg.jfm), GlobalContext))) & 4294967295;
                    ret = ((long)(ctx.Visuelembase.VisuFctAddChecksum(ret, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.jfg.jfn), GlobalContext))) & 4294967295;
                }
                return ret;
            }
            public virtual short jzb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                short ret = default(short);
                short n = default(short);
                n = this.jfs;
                ret = n;
                return ret;
            }
            /// <summary>
            /// Returns true only when neither iwi.ue nor iwi.agy is set, iuv exists, and either amn
            /// is negative or iuv.GetElementInfo for amn does not give Fg.ali. acz uses it to
            /// decide bResetIndex and its final Dak call.
            /// </summary>
            public override bool acy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff sItf = this.iuv;
                if (((this.iwi.ue == false) 
                            && ((this.iwi.agy == false) && (this.iuv != ctx.Visuelembase.E.yd))))
                {
                    if (((sItf != ctx.Visuelembase.E.yd) 
                                && (this.amn >= 0)))
                    {
                        ret = (sItf.GetElementInfo(this.ami, this, this.amn, GlobalContext) != ctx.Visuinputs.Fg.ali);
                    }
                    else
                    {
                        // A negative amn gives true without asking iuv.
                        ret = true;
                    }
                }
                return ret;
            }
            /// <summary>
            /// Copies the rect Cg returns for amh into ve in place with __MOVE. Callers pass an
            /// existing Fe and read it afterwards.
            /// </summary>
            public virtual bool jzc(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe ve, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                ve.__MOVE(ctx.Visuelembase.Cg(this.amh, GlobalContext), GlobalContext);
                return ret;
            }
            /// <summary>
            /// For a valid jcq, passes the current child's element array, its count and the child
            /// itself to bki.bkd. When afi is 3 and jcz exists, the call runs between jcz.jeq and
            /// jcz.jep. Otherwise it runs between jyx and kaq, and when jha is set, bki also
            /// receives the inner rect before and after.
            /// </summary>
            public virtual bool bkh(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Id bki, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elems = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC[]);
                short nSize = default(short);
                _3S.ElreVia.VisuGenerated.IVisualisationIEC Vis = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc frame = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc);
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    if (((this.afi == 3) 
                                && (this.jcz != ctx.Visuelembase.E.yd)))
                    {
                        this.jcz.jeq(this, bki, GlobalContext);
                    }
                    else
                    {
                        if ((this.jha == true))
                        {
                            // A Ccc receiver gets ccg with the absolute inner rect from kag(true)
                            // and false. Any other receiver gets bnf with the inner rect from jih.
                            // After the child, both kinds get bne with jih.
                            if (((frame = bki as _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ccc) != null))
                            {
                                frame.ccg(this.kag(true, GlobalContext), false, GlobalContext);
                            }
                            else
                            {
                                bki.bnf(this.jih(GlobalContext), GlobalContext);
                            }
                        }
                        this.jyx(null, GlobalContext);
                    }
                    // The element array and its count come from the child at jcq, through the
                    // wrapper, at the moment of the call.
                    Vis = this.jhk.ahx[this.jcq];
                    _3S.ElreVia.ConvertedIECCode.ShortWrapper nSize_Tmp = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elems_Tmp = Vis.GetElementArray(nSize_Tmp, GlobalContext);
                    nSize = nSize_Tmp.value;
                    Elems = Elems_Tmp;
                    bki.bkd(Elems, nSize, Vis, GlobalContext);
                    if (((this.afi == 3) 
                                && (this.jcz != ctx.Visuelembase.E.yd)))
                    {
                        this.jcz.jep(this, bki, GlobalContext);
                    }
                    else
                    {
                        this.kaq(null, GlobalContext);
                        if ((this.jha == true))
                        {
                            bki.bne(this.jih(GlobalContext), GlobalContext);
                        }
                    }
                }
                return ret;
            }
            
            /// <summary>
            /// Asks aec with a freshly reset Dt and Cs.clz. The result is true only when aec
            /// answers Cs.zf and sets aff to 1. kae performs the same test inline for the current
            /// child.
            /// </summary>
            public virtual bool jze(_3S.ElreVia.VisuGenerated.IVisualisationIEC aec, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt(GlobalContext);
                nd.arm(false, false, GlobalContext);
                nd.afl = ctx.Visuelembase.Cs.clz;
                ret = ((((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(aec)).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(nd)), GlobalContext) == ctx.Visuelembase.Cs.zf) 
                            && (nd.aff == 1));
                return ret;
            }
            /// <summary>
            /// Stores adv in amm, creates jcz for afi 3 and reserves the client slots. It then
            /// initialises every child with amm, and aov runs after the children.
            /// </summary>
            public override bool Initialize(_3S.ElreVia.VisuGenerated.IVisualisationIEC adv, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                short i = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe SelfRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jit rScaler = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jit);
                this.amm = adv;
                if (((this.afi == 3) 
                            || (this.jhk.wn > 1)))
                {
                }
                if ((this.afi == 3))
                {
                    // The new jcz receives jfd and jff, which Update and jzp later refresh, and
                    // jeu returns the handle kept in jfe.
                    rScaler = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jit(GlobalContext);
                    if ((rScaler != ctx.Visuelembase.E.yd))
                    {
                        this.jcz = rScaler;
                        this.jcz.Initialize(adv, this.jfd, this.jff, 2, 1, 20, GlobalContext);
                        this.jfe = this.jcz.jeu(true, true, -1, -1, 0, 0, GlobalContext);
                    }
                }
                // jcr is reserved only while it is still -1, Ct.zl is true and there is more than
                // one child. With a single child, jcr stays -1 and index handling falls back to 0.
                if (((this.jcr == -1) 
                            && (ctx.Visuelembase.Ct.zl == true)))
                {
                    if ((this.jhk.wn > 1))
                    {
                        this.jcr = 0;
                        if ((this.jcr == -1))
                        {
                            ctx.Visuelembase.Gb(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(71, "Visu.VisuFbFrameBase.Initialize: Registering clientspecific data failed"), ctx.Cmplog.Epp.ept, GlobalContext);
                        }
                    }
                }
                // jcu is reserved only for afi 3, under the same Ct.zl condition and only while it
                // is still -1.
                if ((this.afi == 3))
                {
                    if (((this.jcu == -1) 
                                && (ctx.Visuelembase.Ct.zl == true)))
                    {
                        this.jcu = 0;
                        if ((this.jcu == -1))
                        {
                            ctx.Visuelembase.Gb(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(72, "Visu.VisuFbFrameBase.Initialize: Registering clientspecific data2 failed"), ctx.Cmplog.Epp.ept, GlobalContext);
                        }
                    }
                }
                // Each child from 0 to wn - 1 is initialised with amm, the value just stored from
                // adv.
                i = 0;
                for (; (i <= (this.jhk.wn - 1)); i = (short)((i + 1)))
                {
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[i])).Initialize(this.amm, GlobalContext);
                }
                this.aov(this.amm, GlobalContext);
                return ret;
            }
            /// <summary>
            /// amj ends false when jhl or iuu is bound or afi is 3; otherwise the base
            /// SetStaticState decides. Example: with no bindings and afi 0, the base result is
            /// returned; with afi 3 the result is false even if the base says true.
            /// </summary>
            public override bool SetStaticState(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                if (((this.jhl != ctx.Visuelembase.E.yd) 
                            || (this.iuu != ctx.Visuelembase.E.yd)))
                {
                    this.amj = false;
                }
                else
                {
                    this.amj = true;
                }
                if ((this.amj == true))
                {
                    this.amj = base.SetStaticState(GlobalContext);
                }
                // For afi 3 the base may still be consulted first, but its answer is replaced by
                // false.
                if ((this.afi == 3))
                {
                    this.amj = false;
                }
                ret = this.amj;
                return ret;
            }
            
            /// <summary>
            /// Transfers relevant data to scale object
            /// </summary>
            /// <param name="GlobalContext"></param>
            public virtual void jzf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Pushes the scrollable width and height to jcz.jfa, and the positions stored in
                // jct for jcq to jdq and jds. Update calls it while jyn and jcq differ, so a newly
                // selected child starts from its own stored positions.
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    this.jcz.jfa(this.jzw(GlobalContext), this.jzv(GlobalContext), GlobalContext);
                    this.jcz.jdq(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((float)(this.jct.jbv(this.jcq, GlobalContext)))), GlobalContext);
                    this.jcz.jds(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((float)(this.jct.jbu(this.jcq, GlobalContext)))), GlobalContext);
                }
            }
            /// <summary>
            /// Acts only when jcz exists. It then adjusts jcz's positions when the corners of
            /// ami.agk.afe.aft, converted through ahg.sy, lie before or beyond the inner rect from
            /// jih, and shifts aft by the resulting offset. This happens only when afe.afu or jcy
            /// is set and kfj returns true for the current child.
            /// </summary>
            public virtual bool jzp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe actScaleRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du pos = this.ami.agk.afe;
                int actWidth = 0;
                int actHeight = 0;
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe innerRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V absScaleTopLeft = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V absScaleBottomRight = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jzk Scaler = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jzk);
                short AddScaleableLastStep = default(short);
                short ScaleStep = default(short);
                int verticalOffset = default(int);
                int horizontalOffset = default(int);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V offset = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe scaleRectArg = actScaleRect;
                    this.jzc(scaleRectArg, GlobalContext);
                    // jfd receives fresh copies of the frame corners, so jcz works with the
                    // current frame area.
                    this.jfd.vn = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(actScaleRect.vn.__getDeepCopy(GlobalContext)));
                    this.jfd.vo = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(actScaleRect.vo.__getDeepCopy(GlobalContext)));
                    actWidth = this.jzw(GlobalContext);
                    actHeight = this.jzv(GlobalContext);
                    if (((pos.afu == true) 
                                || (this.jcy == true)))
                    {
                        // jcy is cleared as soon as the branch is entered, even if kfj then
                        // returns false.
                        this.jcy = false;
                        if (ctx.Visuelembase.kfj(this.jhk.ahx[this.jcq], pos.afq, this.ami, true, GlobalContext))
                        {
                            innerRect = this.jih(GlobalContext);
                            // The step is taken from jwg when jcz is a Jzk, and is 20 otherwise.
                            if (((Scaler = this.jcz as _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jzk) != null))
                            {
                                AddScaleableLastStep = Scaler.jwg(GlobalContext);
                            }
                            else
                            {
                                AddScaleableLastStep = 20;
                            }
                            if (this.jct.jbx(this.jcq, GlobalContext))
                            {
                                absScaleTopLeft = this.ami.agg.ahg.sy(pos.aft.vn, GlobalContext);
                                absScaleBottomRight = this.ami.agg.ahg.sy(pos.aft.vo, GlobalContext);
                                // The vertical step is added only when horizontal scrolling is
                                // enabled as well; with vertical scrolling alone it is 0.
                                ScaleStep = this.jct.jbs(this.jcq, GlobalContext) ? AddScaleableLastStep : (short)0;
                                verticalOffset = this.jcz.jet(GlobalContext);
                                // Example: position 40, step 0, top corner at 5 and inner top at
                                // 20 give max(40 - 0 - (5 + 20), 0) = 15, an offset of -25. With
                                // position 0, step 0, bottom corner at 130, inner bottom at 100
                                // and height 200, the result is min(0 + 0 + 30, 200) = 30, an
                                // offset of 30.
                                if ((absScaleTopLeft.vg < innerRect.vn.vg))
                                {
                                    this.jcz.jds(System.Math.Max(((this.jcz.jet(GlobalContext) - ScaleStep) 
                                                        - (System.Math.Abs(absScaleTopLeft.vg) + innerRect.vn.vg)), 0), GlobalContext);
                                }
                                else
                                {
                                    if ((absScaleBottomRight.vg > innerRect.vo.vg))
                                    {
                                        this.jcz.jds(System.Math.Min(((this.jcz.jet(GlobalContext) + ScaleStep) 
                                                        + (absScaleBottomRight.vg - innerRect.vo.vg)), (actHeight + ScaleStep)), GlobalContext);
                                    }
                                }
                                // The offset is the change jcz reports through jet after jds, so
                                // any limit jcz or the Max and Min above applied is already
                                // included.
                                verticalOffset = this.jcz.jet(GlobalContext) - verticalOffset;
                                offset.vg = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(verticalOffset);
                            }
                            if (this.jct.jbs(this.jcq, GlobalContext))
                            {
                                horizontalOffset = this.jcz.jeo(GlobalContext);
                                // The test compares the left edge with the inner left edge (vn).
                                // A left edge before it takes the max(... , 0) branch; otherwise
                                // a right edge beyond the inner right edge takes the Min branch.
                                if ((absScaleTopLeft.vf < innerRect.vn.vf))
                                {
                                    ScaleStep = this.jct.jbx(this.jcq, GlobalContext) ? AddScaleableLastStep : (short)0;
                                    this.jcz.jdq(System.Math.Max(((this.jcz.jeo(GlobalContext) - ScaleStep) 
                                                        - (System.Math.Abs(absScaleTopLeft.vf) + innerRect.vn.vf)), 0), GlobalContext);
                                }
                                else
                                {
                                    if ((absScaleBottomRight.vf > innerRect.vo.vf))
                                    {
                                        this.jcz.jdq(System.Math.Min(((this.jcz.jeo(GlobalContext) + ScaleStep) 
                                                        + (absScaleBottomRight.vf - innerRect.vo.vf)), (actWidth + ScaleStep)), GlobalContext);
                                    }
                                }
                                horizontalOffset = this.jcz.jeo(GlobalContext) - horizontalOffset;
                                offset.vf = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(horizontalOffset);
                            }
                            if (((offset.vf != 0) 
                                        || (offset.vg != 0)))
                            {
                                if ((offset.vf != 0))
                                {
                                    // auv and auu convert the offsets through the handler before
                                    // they are subtracted from both corners of aft, which keeps
                                    // the rect's size.
                                    offset.vf = ((short)(this.ami.agg.ahg.auv(offset.vf, GlobalContext)));
                                    pos.aft.vn.vf = ((short)((pos.aft.vn.vf - offset.vf)));
                                    pos.aft.vo.vf = ((short)((pos.aft.vo.vf - offset.vf)));
                                }
                                if ((offset.vg != 0))
                                {
                                    offset.vg = ((short)(this.ami.agg.ahg.auu(offset.vg, GlobalContext)));
                                    pos.aft.vn.vg = ((short)((pos.aft.vn.vg - offset.vg)));
                                    pos.aft.vo.vg = ((short)((pos.aft.vo.vg - offset.vg)));
                                }
                            }
                        }
                    }
                }
                return ret;
            }
            /// <summary>
            /// Handles the Cs.yv request by reading a frame name from nd.__aff. It returns Cs.zh
            /// when kfn gives 0 or less for the name, and Cs.zg when aei returns E.yd. Otherwise it
            /// stores the name in jcs, calls aqq with it when there is more than one child, and
            /// runs kbo.
            /// </summary>
            public virtual short jzr(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString frameNameTmp = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString frameName = frameNameTmp;
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fv rmp = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fv);
                short err = default(short);
                frameName.__MOVE((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(nd.__aff));
                if ((ctx.Visuelembase.kfn(frameName.value, GlobalContext) <= 0))
                {
                    ret = ctx.Visuelembase.Cs.zh;
                    return ret;
                }
                rmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dk)(ctx.Visuelembase.Ct.aab)).aei(GlobalContext);
                if ((rmp == ctx.Visuelembase.E.yd))
                {
                    ret = ctx.Visuelembase.Cs.zg;
                    return ret;
                }
                // jcs keeps the name even with a single child, in which case aqq is not called.
                this.jcs.__MOVE(frameName);
                if ((this.jhk.wn > 1))
                {
                    err = rmp.aqq(this.jcs, this, GlobalContext);
                    if ((err != ctx.Visuelembase.Hmo.hmr))
                    {
                        this.kad(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40, "Registering a frame failed with result: "), err, GlobalContext);
                    }
                }
                // kbo runs whether or not aqq succeeded; a failure is only logged.
                this.kbo(nd, GlobalContext);
                return ret;
            }
            
            /// <summary>
            /// Runs jhq for ibh with no root context. kca does the same afterwards with jyu.
            /// </summary>
            public virtual void jzs(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg ibh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg handler = ibh;
                bool ret_Tmp = this.jhq(null, handler, GlobalContext);
            }
            
            /// <summary>
            /// Returns the frames height which can be scrolled equals not scalable height of actual child or zero
            /// </summary>
            public virtual int jzv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Height of the current child minus the inner height vo.vg - vn.vg + 1 from jih,
                // never below 0. Example: a child 400 high and an inner rect from 10 to 309 (300)
                // give 100; a child 250 high gives 0; an invalid jcq gives 0.
                int ret = default(int);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V sizeCur = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe innerRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                if (((0 <= this.jcq) 
                            && (this.jcq < (short)(this.jhk.wn))))
                {
                    sizeCur = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(this.jhk.ahx[this.jcq].GetSize(GlobalContext)));
                    innerRect = this.jih(GlobalContext);
                    ret = ((sizeCur.vg - ((innerRect.vo.vg - innerRect.vn.vg) 
                                + 1)));
                    ret = System.Math.Max(0, ret);
                }
                return ret;
            }
            
            /// <summary>
            /// kfo receives the whole child array and its count, not just the current child.
            /// </summary>
            public virtual int GetAdditionalClientDataSize(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                int ret = default(int);
                ret = ctx.Visuelembase.kfo(this.jhk.ahx, this.jhk.wn, GlobalContext);
                return ret;
            }
            
            /// <summary>
            /// Returns the frames width which can be scrolled equals not scalable width of actual child or zero
            /// </summary>
            public virtual int jzw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Width counterpart of jzv, using vf. Example: a child 500 wide and an inner rect
                // from 0 to 399 give 100; any child up to 400 wide gives 0.
                int ret = default(int);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V sizeCur = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe innerRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                if (((0 <= this.jcq) 
                            && (this.jcq < (short)(this.jhk.wn))))
                {
                    sizeCur = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(this.jhk.ahx[this.jcq].GetSize(GlobalContext)));
                    innerRect = this.jih(GlobalContext);
                    ret = ((sizeCur.vf - ((innerRect.vo.vf - innerRect.vn.vf) 
                                + 1)));
                    ret = System.Math.Max(0, ret);
                }
                return ret;
            }
            /// <summary>
            /// Routes a position search through the frame. ret starts as Cv.aaz. Depending on acf,
            /// bCallActual sends the search into the current child with adc + 1 through hxs.
            /// bResetIndex together with acy, or jcw alone, makes Dak finish the search at this
            /// level with the frame's surrounding rect.
            /// </summary>
            public override long acz(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du ux, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du uy, long acf, long acg, short[] ach, _3S.ElreVia.VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                long ret = default(long);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elems = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC[]);
                short[] Ac = default(short[]);
                short nSize = default(short);
                bool bResetIndex = default(bool);
                bool bCallActual = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwz SetIndex = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwz);
                short[] setIndexIds = default(short[]);
                short setIndexCount = default(short);
                ret = ((long)((ctx.Visuelembase.Cv.aaz & 4294967295)));
                // For Cv.aau, when ach at this level equals adb, the search goes deeper if there
                // is a next level whose entry is not Cv.abj. At the last level, or when that entry
                // is Cv.abj, it resets here. A different ach entry sets neither flag.
                if ((acf == ctx.Visuelembase.Cv.aau))
                {
                    if ((ach[adc] == adb))
                    {
                        bResetIndex = true;
                        if ((adc < ctx.Visuelembase.Cv.abk))
                        {
                            bResetIndex = (ach[(adc + 1)] == ctx.Visuelembase.Cv.abj);
                        }
                        if ((bResetIndex == false))
                        {
                            bCallActual = true;
                        }
                    }
                    else
                    {
                        bResetIndex = false;
                    }
                }
                else
                {
                    // For Cv.aav, aci being the same object as amo resets here; any other element
                    // sends the search into the child.
                    if ((acf == ctx.Visuelembase.Cv.aav))
                    {
                        if (((object)aci == (object)this.amo))
                        {
                            bResetIndex = true;
                        }
                        else
                        {
                            bCallActual = true;
                        }
                    }
                    else
                    {
                        // For other kinds, Bp false together with acy true resets here; otherwise
                        // the child is searched. The single & evaluates acy even when Bp returns
                        // true.
                        if (((ctx.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext) == false) 
                                    & (this.acy(GlobalContext) == true)))
                        {
                            bResetIndex = true;
                        }
                        else
                        {
                            bCallActual = true;
                        }
                    }
                }
                if (((this.jcq >= 0) 
                            && ((this.jcq < (short)(this.jhk.wn)) && (bCallActual == true))))
                {
                    // adc must be below Cv.abk because the child search continues at level adc +
                    // 1.
                    if ((adc < ctx.Visuelembase.Cv.abk))
                    {
                        this.jyx(null, GlobalContext);
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper nSize_Tmp = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elems_Tmp = this.jhk.ahx[this.jcq].GetElementArray(nSize_Tmp, GlobalContext);
                        nSize = nSize_Tmp.value;
                        Elems = Elems_Tmp;
                        // nSize is taken again from GetElementIdArray and replaces the count from
                        // GetElementArray.
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper nSize_Tmp0 = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        short[] Ac_Tmp = this.jhk.ahx[this.jcq].GetElementIdArray(nSize_Tmp0, GlobalContext);
                        nSize = nSize_Tmp0.value;
                        Ac = Ac_Tmp;
                        // Level adc of uy records ada and adb before the child search.
                        uy.afo[adc] = ada;
                        uy.afp[adc] = adb;
                        // When the child is a Cwz, the ids and count from its cxa go to hxs.
                        // Otherwise setIndexIds stays null and setIndexCount stays 0.
                        if (((SetIndex = this.jhk.ahx[this.jcq] as _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwz) != null))
                        {
                            _3S.ElreVia.ConvertedIECCode.ShortWrapper nAcSize = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            short[] setIndexIds_Tmp = SetIndex.cxa(nAcSize, GlobalContext);
                            setIndexCount = nAcSize.value;
                            setIndexIds = setIndexIds_Tmp;
                        }
                        ret = ((long)(ctx.Visuelembase.hxs(this.ami, Elems, Ac, nSize, ux, uy, acf, acg, ach, aci, ada, adb, ((short)((adc 
                                            + 1))), this.jhk.ahx[this.jcq], false, setIndexIds, setIndexCount, GlobalContext))) & 4294967295;
                        this.kaq(null, GlobalContext);
                    }
                }
                // Dak replaces any result from hxs when jcw is set, so a search made while jil
                // runs ends at this level. The single & evaluates acy again here.
                if ((this.jcw 
                            | (this.acy(GlobalContext) & (bResetIndex == true))))
                {
                    ret = ((long)(ctx.Visuelembase.Dak(this.ami, uy, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(this.GetSurroundingRect(GlobalContext))), ada, adb, adc, this, GlobalContext))) & 4294967295;
                }
                return ret;
            }
            
            public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
            /// <summary>
            /// Forwards nd to the current child for the Cs.yy request. It returns Cs.zf whether or
            /// not jcq was valid.
            /// </summary>
            public virtual short jzz(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                _3S.ElreVia.VisuGenerated.IVisualisationIEC aRef = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ExpName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nameBuffer = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
                _3S.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Jhx typeInfo = default(_3S.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Jhx);
                if (((this.jcq >= 0) 
                            & (this.jcq < (short)(this.jhk.wn))))
                {
                    ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(nd)), GlobalContext);
                }
                ret = ctx.Visuelembase.Cs.zf;
                return ret;
            }
            
            /// <summary>
            /// Returns whether the Rect rrestrict is completely inside rinside
            /// </summary>
            public virtual bool kaa(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe kfh, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe kfi, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // kfh is the outer rect and kfi the one tested; touching edges count as inside.
                // Example: an outer rect from 0 to 100 in both directions and kfi from 10 to 100
                // across and 10 to 50 down give true; a kfi right edge of 101 gives false.
                bool ret = default(bool);
                ret = true;
                if ((kfi.vn.vf < kfh.vn.vf))
                {
                    ret = false;
                    return ret;
                }
                if ((kfi.vo.vf > kfh.vo.vf))
                {
                    ret = false;
                    return ret;
                }
                if ((kfi.vn.vg < kfh.vn.vg))
                {
                    ret = false;
                    return ret;
                }
                if ((kfi.vo.vg > kfh.vo.vg))
                {
                    ret = false;
                    return ret;
                }
                return ret;
            }
            
            /// <summary>
            /// Returns the visualisation at the given index
            /// </summary>
            public virtual _3S.ElreVia.VisuGenerated.IVisualisationIEC GetVisualization(short mm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Indices outside 0 to wn - 1 give null; otherwise the child object itself is
                // returned.
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                _3S.ElreVia.VisuGenerated.IVisualisationIEC ret = null;
                if (((mm < 0) 
                            | (mm >= this.jhk.wn)))
                {
                    ret = null;
                    return ret;
                }
                ret = this.jhk.ahx[mm];
                return ret;
            }
            
            public virtual void kab(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V absOffset = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            }
            /// <summary>
            /// Hands ami to the child now at jcq and updates jcz through jyz. GetVisuIndex calls it
            /// after jcq changes. Nothing happens when jcp equals E.yd or jcq is out of range.
            /// </summary>
            public virtual void kac(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                if ((this.jcp != ctx.Visuelembase.E.yd))
                {
                    if (((0 <= this.jcq) 
                                && (this.jcq < (short)(this.jhk.wn))))
                    {
                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).SetClientData(((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(this.ami)), GlobalContext);
                        this.jyz(this.ami, GlobalContext);
                    }
                }
            }
            /// <summary>
            /// Logs through Visuelembase.Ge at level epr with the text "Frame: ", the frame name
            /// jcs, ", " followed by kci, and gkk converted to a string.
            /// </summary>
            public virtual bool kad(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString kci, short gkk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                kci = ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(kci.__getDeepCopy()));
                bool ret = default(bool);
                ctx.Visuelembase.Ge(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(7, "Frame: "), this.jcs, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(", ", kci), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(gkk), ctx.Cmplog.Epp.epr, GlobalContext);
                return ret;
            }
            /// <summary>
            /// Asks the current child with Cs.clz. When it answers Cs.zf with aff 1, ibh.cli or
            /// ibh.clh is used; otherwise ibh.rk or ibh.sn. The first of each pair is chosen for
            /// kcd true, which comes from jhq, and the second for kcd false, which comes from jyu.
            /// Each receives the size, the rect, kce, ro, rp, kan() and qp.
            /// </summary>
            public virtual bool kae(bool kcd, bool ro, bool rp, bool kce, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg ibh, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V bzg, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe jho, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt(GlobalContext);
                nd.arm(false, false, GlobalContext);
                nd.afl = ctx.Visuelembase.Cs.clz;
                if (((((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(nd)), GlobalContext) == ctx.Visuelembase.Cs.zf) 
                            && (nd.aff == 1)))
                {
                    if ((kcd == true))
                    {
                        ibh.cli(bzg, jho, kce, ro, rp, this.kan(GlobalContext), qp, GlobalContext);
                    }
                    else
                    {
                        ibh.clh(bzg, jho, kce, ro, rp, this.kan(GlobalContext), qp, GlobalContext);
                    }
                }
                else
                {
                    if ((kcd == true))
                    {
                        ibh.rk(bzg, jho, kce, ro, rp, this.kan(GlobalContext), qp, GlobalContext);
                    }
                    else
                    {
                        ibh.sn(bzg, jho, kce, ro, rp, this.kan(GlobalContext), qp, GlobalContext);
                    }
                }
                return ret;
            }
            /// <summary>
            /// Switches to index mm. With dbk, it first writes mm into jcp.ahf when qo, mm, jcr and
            /// qo.agh.agc all pass, so jyn already returns mm and GetUpdateRects sees no pending
            /// switch once jcq reaches mm. SetVisuIndex must then succeed. mm is written to jhl
            /// when dbj is true, or becomes true through kah while jzb is 1.
            /// </summary>
            public virtual bool hmi(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, short mm, bool dbj, bool dbk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei clientMySelf = this.jcp;
                if ((dbk == true))
                {
                    if ((((qo != ctx.Visuelembase.E.yd) 
                                & ((mm >= 0) 
                                & (mm < this.jhk.wn))) 
                                && ((this.jcr != -1) 
                                & (qo.agh.agc != ctx.Visuelembase.E.yd))))
                    {
                        if ((clientMySelf != ctx.Visuelembase.E.yd))
                        {
                            clientMySelf.ahf = mm;
                        }
                    }
                }
                // A false result here covers rejected arguments as well as an unchanged index; in
                // both cases jhl is not written.
                if ((this.SetVisuIndex(qo, mm, GlobalContext) == false))
                {
                    ret = false;
                    return ret;
                }
                if (((dbj == false) 
                            && (this.jzb(GlobalContext) == 1)))
                {
                    dbj = this.kah(GlobalContext);
                }
                if (((dbj == true) 
                            && (this.jhl != ctx.Visuelembase.E.yd)))
                {
                    this.jhl.SetValue(((float)(((int)(mm)))), GlobalContext);
                }
                ret = true;
                return ret;
            }
            /// <summary>
            /// Takes the frame rect from amh, makes it absolute through ahg.sw when boq is true,
            /// and passes it to gfq according to jhb. For jhb 1 the values are (aml + 1) / 2 twice
            /// and aml / 2 twice; for jhb 2 they are 1, 1, 0, 0. Example: aml 3 gives 2, 2, 1, 1,
            /// and aml 4 gives 2, 2, 2, 2.
            /// </summary>
            public virtual _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe kag(bool boq, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe ret = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                short halfWidth = default(short);
                short halfHeight = default(short);
                ret = ctx.Visuelembase.Cg(this.amh, GlobalContext);
                if ((boq == true))
                {
                    ret = this.ami.agg.ahg.sw(ret, GlobalContext);
                }
                if ((this.jhb == 1))
                {
                    halfWidth = ((short)(((this.aml 
                                    + 1) 
                                    / 2)));
                    halfHeight = ((short)((this.aml 
                                    / 2)));
                    ctx.Visuelembase.gfq(ret, halfWidth, halfWidth, halfHeight, halfHeight, GlobalContext);
                }
                else
                {
                    if ((this.jhb == 2))
                    {
                        ctx.Visuelembase.gfq(ret, 1, 1, 0, 0, GlobalContext);
                    }
                }
                return ret;
            }
            public virtual bool ikd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                bool update = default(bool);
                update = this.jha;
                ret = update;
                return ret;
            }
            public virtual bool kah(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                bool state = default(bool);
                state = this.jft;
                ret = state;
                return ret;
            }
            public virtual bool kak(long nb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                bool paintSuccessor = default(bool);
                bool onlyPaintRect = default(bool);
                long trans = default(long);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Isr gMyDatasource = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Isr);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Gfs rectangle = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Gfs(GlobalContext);
                bool Ret_LockPaint = default(bool);
                bool Ret_UnLockPaint = default(bool);
                bool Result = default(bool);
                return ret;
            }
            /// <summary>
            /// Runs the base Update first. For afi 3 with jcz, it refreshes jfd and the stored
            /// positions; when amk is set, it sizes jff and updates the current child. The bound
            /// values in jhf override jcz's own positions before those positions are stored in jct
            /// for jcq.
            /// </summary>
            public override bool Update(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V sizeCur = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe frameRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                int childWidth = 0;
                int childHeight = 0;
                base.Update(GlobalContext);
                if ((this.afi == 3))
                {
                    this.jfd.cjs = false;
                    if (((this.jhb == 1) 
                                | (this.jhb == 2)))
                    {
                        this.jfd.cjr = this.kan(GlobalContext);
                    }
                }
                if (((0 <= this.jcq) 
                            && (this.jcq < (short)(this.jhk.wn))))
                {
                    // While a child switch is pending, jzf gives jcz the new child's stored
                    // positions before jcz.Update runs below.
                    if ((this.jyn(GlobalContext) != this.jcq))
                    {
                        this.jzf(GlobalContext);
                    }
                }
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    // jcy keeps afe.afu for the next jzp, which GetUpdateRects calls.
                    this.jcy = this.ami.agk.afe.afu;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe frameRectArg = frameRect;
                    this.jzc(frameRectArg, GlobalContext);
                    this.jfd.vn = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(frameRect.vn.__getDeepCopy(GlobalContext)));
                    this.jfd.vo = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(frameRect.vo.__getDeepCopy(GlobalContext)));
                    // jfa gives jcz the current scrollable sizes before its Update, and the same
                    // sizes decide the jbt and jbw flags below.
                    childWidth = this.jzw(GlobalContext);
                    childHeight = this.jzv(GlobalContext);
                    this.jcz.jfa(childWidth, childHeight, GlobalContext);
                    this.jcz.Update(GlobalContext);
                    // Writing the value back after jdq makes jhh hold the position jcz reports.
                    // Example: if jhh holds 500 and jeo then reports 120, jhh is set to 120.
                    if ((this.jhf.jhh != ctx.Visuelembase.E.yd))
                    {
                        this.jcz.jdq(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((float)(this.jhf.jhh.GetValue(GlobalContext)))), GlobalContext);
                        this.jhf.jhh.SetValue(((float)(((int)(this.jcz.jeo(GlobalContext))))), GlobalContext);
                    }
                    if ((this.jhf.jhi != ctx.Visuelembase.E.yd))
                    {
                        this.jcz.jds(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((float)(this.jhf.jhi.GetValue(GlobalContext)))), GlobalContext);
                        this.jhf.jhi.SetValue(((float)(((int)(this.jcz.jet(GlobalContext))))), GlobalContext);
                    }
                    // The positions are stored under jcq for jye, jzf and jip, together with the
                    // flags that say whether any scrollable width or height exists.
                    this.jct.jcb(this.jcq, ((float)(((int)(this.jcz.jeo(GlobalContext))))), GlobalContext);
                    this.jct.jby(this.jcq, ((float)(((int)(this.jcz.jet(GlobalContext))))), GlobalContext);
                    this.jct.jbt(this.jcq, (childWidth > 0), GlobalContext);
                    this.jct.jbw(this.jcq, (childHeight > 0), GlobalContext);
                }
                // amw sets amk from iwi.ue, so a suppressed element neither sizes jff nor updates
                // its child.
                if ((this.amk == true))
                {
                    if (((0 <= this.jcq) 
                                && (this.jcq < (short)(this.jhk.wn))))
                    {
                        sizeCur = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(this.jhk.ahx[this.jcq].GetSize(GlobalContext)));
                        // If the child answers Cs.clz with aff 1, jff is exactly its size.
                        // Otherwise each component is the larger of the child size and the jfd
                        // extent vo - vn + 1. Example: a child 200 by 100 and jfd from (0, 0) to
                        // (299, 149) give 300 by 150.
                        if (this.jze(this.jhk.ahx[this.jcq], GlobalContext))
                        {
                            this.jff.vf = ((short)(sizeCur.vf));
                            this.jff.vg = ((short)(sizeCur.vg));
                        }
                        else
                        {
                            this.jff.vf = ((short)(System.Math.Max(sizeCur.vf, ((short)((this.jfd.vo.vf - this.jfd.vn.vf) 
                                                    + 1)))));
                            this.jff.vg = ((short)(System.Math.Max(sizeCur.vg, ((short)((this.jfd.vo.vg - this.jfd.vn.vg) 
                                                    + 1)))));
                        }
                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).Update(GlobalContext);
                    }
                }
                return ret;
            }
            /// <summary>
            /// Answers the Cs.yw request with Cs.zf and leaves nd unchanged.
            /// </summary>
            public virtual short kal(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                short ret = default(short);
                ret = ctx.Visuelembase.Cs.zf;
                return ret;
            }
            
            public virtual void kam(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jdg jdf, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                if ((this.jcz != ctx.Visuelembase.E.yd))
                {
                    this.jcz.jde(jdf, GlobalContext);
                }
            }
            /// <summary>
            /// Returns 0 for jhb 0. Otherwise it returns 1 when aml is below 2, aml itself for jhb
            /// 1, and 1 for any other jhb. Example: jhb 1 with aml 4 gives 4, and jhb 2 with aml 4
            /// gives 1.
            /// </summary>
            public virtual short kan(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                short ret = default(short);
                short nScaleMode = default(short);
                if ((this.jhb == 0))
                {
                    nScaleMode = 0;
                }
                else
                {
                    nScaleMode = ((this.aml < 2) ? (short)1 : ((this.jhb == 1) ? this.aml : (short)1));
                }
                ret = nScaleMode;
                return ret;
            }
            
            public virtual bool kap(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString qa, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                short error = default(short);
                short i_Frame = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ArrayName = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(12, "GenElemInst");
                return ret;
            }
            /// <summary>
            /// Runs jyu with ami.agg.ahg as handler; it is the counterpart of jyx after a call into
            /// the current child.
            /// </summary>
            public virtual bool kaq(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf qp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg handler = this.ami.agg.ahg;
                bool ret_Tmp = this.jyu(qp, handler, GlobalContext);
                return ret;
            }
            /// <summary>
            /// When nd.afn is set, numbers the children by name. Before each child's ElementInfo,
            /// nd.afg gets the number of earlier children with the same name, and that count plus
            /// one is stored afterwards. Example: names A, B, A give afg 0, 0 and 1. When dhs
            /// returns false, kad logs the message with 0. Without afn nothing happens.
            /// </summary>
            public virtual void kbo(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dt nd, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                short i = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Kas requests = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Kas(GlobalContext);
                // The request table is backed by 21 Kat entries created here and handed to
                // requests.Initialize together with that count.
                int[] dimensions = new int[1];
                dimensions[0] = 21;
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Kat[] array = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_33(dimensions, GlobalContext);
                int idx = 0;
                for (; (idx < 21); idx++)
                {
                    array[idx] = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Kat(GlobalContext);
                }
                _3S.ElreVia.VisuGenerated.IVisualisationIEC Vis = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                short symbol = default(short);
                if ((nd.afn == true))
                {
                    requests.Initialize(array, 21, GlobalContext);
                    i = 0;
                    for (; (i <= (this.jhk.wn - 1)); i = (short)((i + 1)))
                    {
                        Vis = this.jhk.ahx[i];
                        name.__MOVE(Vis.GetName(false, GlobalContext));
                        if ((requests.kbk(name, GlobalContext) == true))
                        {
                            symbol = ((short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(requests.GetValue(name, GlobalContext))));
                        }
                        else
                        {
                            symbol = 0;
                        }
                        // The number is widened to a 32-bit value with INT_TO_DWORD and the mask
                        // before the child reads it from afg.
                        nd.afg = ((long)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(symbol))) & 4294967295;
                        ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(Vis)).ElementInfo(((_3S.ElreVia.VisuGenerated.IVisu_StructElementInfo)(nd)), GlobalContext);
                        if ((requests.dhs(name, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)((symbol + 1)))), GlobalContext) == false))
                        {
                            this.kad(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(44, "Too many different visualizations in a frame"), 0, GlobalContext);
                        }
                    }
                }
            }
            /// <summary>
            /// Does nothing when iwi.ue is set. When ux.afv equals adc, it handles level adc
            /// itself. Otherwise it forwards to element ux.afo[adc + 1] of the current child when
            /// that element is a Df, between jcz.jdr and jdz with jfe, or between jyx and kaq with
            /// ami.cb.
            /// </summary>
            public override bool acc(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du ux, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea add, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed ade, short adf, short adc, long wa, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                add = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)(add.__getDeepCopy(GlobalContext)));
                ade = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)(ade.__getDeepCopy(GlobalContext)));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em ActualSurrounding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em SurroundingClipped = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
                _3S.ElreVia.VisuGenerated.IVisualisationIEC Vis = default(_3S.ElreVia.VisuGenerated.IVisualisationIEC);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elem = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC[]);
                short n = default(short);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf gRootContext = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bf);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df child = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df);
                if ((this.iwi.ue == false))
                {
                    // Both rects start as deep copies of amh, so Bt and Bi work on copies and amh
                    // keeps its values.
                    ActualSurrounding = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.amh.__getDeepCopy(GlobalContext)));
                    SurroundingClipped = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(ActualSurrounding.__getDeepCopy(GlobalContext)));
                    gRootContext = this.ami.cb;
                    if ((ux.afv == adc))
                    {
                        ctx.Visuelembase.Bt(ActualSurrounding, ade.vi, GlobalContext);
                        ctx.Visuelembase.Bi(SurroundingClipped, adf, adf, adf, adf, GlobalContext);
                        // ahg.qj receives the copy adjusted by Bi with adf on every side, but only
                        // when jrr returns true for ami and the copy adjusted by Bt with ade.vi.
                        if (ctx.Visuelembase.jrr(this.ami, ActualSurrounding, GlobalContext))
                        {
                            this.ami.agg.ahg.qj(SurroundingClipped, 0, ade, add, true, this.ami, gRootContext, GlobalContext);
                        }
                    }
                    else
                    {
                        if (((this.jcq >= 0) 
                                    && (this.jcq < (short)(this.jhk.wn))))
                        {
                            Vis = this.jhk.ahx[this.jcq];
                            _3S.ElreVia.ConvertedIECCode.ShortWrapper n_Tmp = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            _3S.ElreVia.VisuGenerated.IVisualElementIEC[] Elem_Tmp = Vis.GetElementArray(n_Tmp, GlobalContext);
                            n = n_Tmp.value;
                            Elem = Elem_Tmp;
                            // adc below Cv.abk guards the read of ux.afo[adc + 1]. That index must
                            // also lie in 0 to n - 1 of the element array.
                            if ((adc < ctx.Visuelembase.Cv.abk))
                            {
                                if (((ux.afo[(adc + 1)] >= 0) 
                                            && ((ux.afo[(adc + 1)] < n) 
                                            && (((child = Elem[ux.afo[(adc + 1)]] as _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df)) != null))))
                                {
                                    if (((this.jcz != ctx.Visuelembase.E.yd) 
                                                && (this.jfe != -1)))
                                    {
                                        _3S.ElreVia.ConvertedIECCode.LongWrapper wa_Tmp = new _3S.ElreVia.ConvertedIECCode.LongWrapper(wa);
                                        this.jcz.jdr(this.jfe, wa_Tmp, GlobalContext);
                                        wa = wa_Tmp.value;
                                    }
                                    else
                                    {
                                        this.jyx(gRootContext, GlobalContext);
                                    }
                                    // The child continues at level adc + 1 and receives 0 in place
                                    // of wa.
                                    child.acc(ux, add, ade, adf, ((short)((adc 
                                                        + 1))), 0, GlobalContext);
                                    if (((this.jcz != ctx.Visuelembase.E.yd) 
                                                && (this.jfe != -1)))
                                    {
                                        _3S.ElreVia.ConvertedIECCode.LongWrapper wa_Tmp = new _3S.ElreVia.ConvertedIECCode.LongWrapper(wa);
                                        this.jcz.jdz(this.jfe, wa_Tmp, GlobalContext);
                                        wa = wa_Tmp.value;
                                    }
                                    else
                                    {
                                        this.kaq(gRootContext, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
                return ret;
            }
            /// <summary>
            /// Events of kind E.dew go straight to iuv.alg when iuv exists. Otherwise, unless ue or
            /// agy is set, a focus event that Cj rejects is dropped, and iuv.alg gets the event
            /// when amn is 0 or more. An event still unhandled then reaches jcz.jea or jyx, the
            /// current child between two hpj calls, and finally jcz.jer or kaq.
            /// </summary>
            public override bool HandleInput(_3S.ElreVia.VisuGenerated.IVisuStructEvent vk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff sItf = this.iuv;
                _3S.ElreVia.VisuGenerated.IVisualElementIEC Elem = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC ret_Parent = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC);
                _3S.ElreVia.VisuGenerated.IVisualElementIEC ret_HandleNavigate = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe InputPos = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V focusRoot = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.hqr rS = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.hqr(GlobalContext);
                bool eTmp = default(bool);
                bool isFramed = default(bool);
                bool bSubwindowNavigate = default(bool);
                bool isInScaler = default(bool);
                bool isFocusEvent = default(bool);
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hsf navigator = default(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hsf);
                if (((sItf != ctx.Visuelembase.E.yd) 
                            && (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).ajk == ctx.Visuelembase.E.dew)))
                {
                    ret = this.iuv.alg(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)), this.ami, this, this.amn, GlobalContext);
                    return ret;
                }
                ret = false;
                if (((this.iwi.ue == false) 
                            && (this.iwi.agy == false)))
                {
                    // isFocusEvent needs jha, together with either erk returning true or the event
                    // kind Fd.bvf. The single & and | evaluate all parts.
                    isFocusEvent = this.jha & ((ctx.Visuelembase.erk(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)), GlobalContext) == true) 
                                | (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).ajk == ctx.Cmpvisuhandler.Fd.bvf));
                    isInScaler = (this.jgi(GlobalContext) 
                                & !((((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).ajk == ctx.Cmpvisuhandler.Fd.bvf) 
                                | (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).ajk == ctx.Cmpvisuhandler.Fd.akg)));
                    // isFramed is true when any E.ctp bit is set in the event's afg, because
                    // isInScaler is false while jgi returns false.
                    isFramed = (isInScaler 
                                | ((((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).afg & ctx.Visuelembase.E.ctp) 
                                != ((long)(0))));
                    if (((isFocusEvent == true) 
                                && (isFramed == false)))
                    {
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe inputPosArg = InputPos;
                        this.jzc(inputPosArg, GlobalContext);
                        // The focus root taken from the event's aff is converted through ahg.sy
                        // before Cj compares it with InputPos, the frame rect from jzc. A false
                        // answer returns false without offering the event to anyone.
                        focusRoot = ctx.Visuelembase.erl(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).aff, GlobalContext);
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V rootPos = focusRoot;
                        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V ret_Tmp = this.ami.agg.ahg.sy(rootPos, GlobalContext);
                        focusRoot = ret_Tmp;
                        if ((ctx.Visuelembase.Cj(focusRoot, InputPos, GlobalContext) == false))
                        {
                            return ret;
                        }
                    }
                    // A negative amn skips iuv here, so the event goes on to jcz and the child.
                    if ((this.iuv != ctx.Visuelembase.E.yd))
                    {
                        if ((this.amn >= 0))
                        {
                            ret = sItf.alg(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)), this.ami, this, this.amn, GlobalContext);
                        }
                    }
                    if ((ret == false))
                    {
                        // E.dew events reach this point only when iuv equals E.yd. They then take
                        // the jyx and kaq bracket instead of jcz.
                        if (((this.jcz != ctx.Visuelembase.E.yd) 
                                    && (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).ajk != ctx.Visuelembase.E.dew)))
                        {
                            ret = this.jcz.jea(this.jfe, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)), GlobalContext);
                        }
                        else
                        {
                            this.jyx(null, GlobalContext);
                        }
                        // The child is asked only when nothing before it handled the event and jcq
                        // is valid.
                        if ((((this.jcq >= 0) 
                                    && (this.jcq < (short)(this.jhk.wn))) 
                                    && (ret == false)))
                        {
                            this.hpj(true, rS, GlobalContext);
                            ret = ((_3S.ElreVia.VisuGenerated.IVisualElementIEC)(this.jhk.ahx[this.jcq])).HandleInput(((_3S.ElreVia.VisuGenerated.IVisuStructEvent)(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)))), GlobalContext);
                            this.hpj(false, rS, GlobalContext);
                        }
                        if (((this.jcz != ctx.Visuelembase.E.yd) 
                                    && (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)).ajk != ctx.Visuelembase.E.dew)))
                        {
                            // jcz.jer receives the result so far and its answer is ORed in, so a
                            // true result from the child stays true.
                            ret = (ret | this.jcz.jer(this.jfe, ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)(vk)), ret, GlobalContext));
                        }
                        else
                        {
                            this.kaq(null, GlobalContext);
                        }
                    }
                }
                return ret;
            }
            /// <summary>
            /// Runs jyu for ibh with no root context, after a call prepared by jzs.
            /// </summary>
            public virtual void kca(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg ibh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bg handler = ibh;
                this.jyu(null, handler, GlobalContext);
            }
            /// <summary>
            /// Returns jhk.wn, the count that bounds every index into jhk.ahx.
            /// </summary>
            public virtual short __getVisualizationCount(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                short ret = default(short);
                short n = default(short);
                n = this.jhk.wn;
                ret = n;
                return ret;
            }
            /// <summary>
            /// Sets jft, which kah returns and hmi consults when jzb is 1.
            /// </summary>
            public virtual bool kcb(bool jfv, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool ret = default(bool);
                this.jft = jfv;
                return ret;
            }
            /// <summary>
            /// Refreshes amk and jga from iwi: amk is true unless ue is set, and jga is true unless
            /// agy is set. When amk differs from jcp.ddn, jic broadcasts the new state to the
            /// current child's elements. With amk set, an in-range index from jhl is applied
            /// through SetVisuIndex.
            /// </summary>
            public override bool amw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
                bool ret = default(bool);
                short nChild = default(short);
                bool eTmp = default(bool);
                // iyd runs with iwi and the other inputs before amk and jga are read from iwi.
                if ((this.iuu != ctx.Visuelembase.E.yd))
                {
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef flags = this.iwi;
                    ctx.Visuelems.iyd(this, this.iuv, this.amn, this.ami, this.iuu, flags, GlobalContext);
                }
                this.amk = (this.iwi.ue == false);
                this.jga = (this.iwi.agy == false);
                if ((this.jcp != ctx.Visuelembase.E.yd))
                {
                    // jyy sets ddn to true, so the first amw with ue set sends aff 2 through jic.
                    // Later calls send only when amk changes, because ddn is updated to amk each
                    // time.
                    if ((this.jcp.ddn != this.amk))
                    {
                        this.jic(this.jcq, this.amk, true, GlobalContext);
                    }
                    this.jcp.ddn = this.amk;
                }
                if ((this.amk == true))
                {
                    if ((this.jhl != ctx.Visuelembase.E.yd))
                    {
                        nChild = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(this.jhl.GetValue(GlobalContext))));
                        // A value from jhl outside 0 to wn - 1 is ignored. jcq itself changes only
                        // when GetVisuIndex or SetClientData later copies the new ahe.
                        if (((0 <= nChild) 
                                    && (nChild < (short)(this.jhk.wn))))
                        {
                            this.SetVisuIndex(this.ami, nChild, GlobalContext);
                        }
                    }
                }
                return ret;
            }
        }
    }
}
