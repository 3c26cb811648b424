/*
 * Srx is a visual element that takes its settings from a Hashtable whose keys are boxed long ids.
 * SetValuesGeneric looks up each id it knows, converts the value to the field's type, and writes
 * it into tcx, svr, svs, the nested blocks of svu, gin or amg. svr and gin must already exist for
 * their ids, and CreateAnimationInstances creates them on those same ids, so it is called first.
 * The constructor runs arm, which calls __init to create tcx; Initialize then passes tcx to swy
 * before calling aov. __getDeepCopy builds a fresh Srx, and __MOVE then overwrites its fields from
 * the source.
 */
using System;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Fields used here but not declared here, such as svu, svr, gin, amg and the ami to amo
    /// values, come from Sry or its bases; Srx adds tcx and the error fields gjs and gjt.
    /// </summary>
    public class Srx : Sry, IVisualElementIECGenericAccess
    {
        /// <summary>
        /// __init creates this, Initialize passes it to swy, ids 4180920656 and 2326914810 write
        /// its jrm and htn, and __MOVE replaces it with a deep copy of the source's tcx.
        /// </summary>
        public Sun tcx;

        /// <summary>
        /// Error code stored by SetErrorState; it is 0 until that method is called.
        /// </summary>
        protected long gjs = 0;
        /// <summary>
        /// Error text stored by SetErrorText; it reads "???" until that method is called.
        /// </summary>
        protected string gjt = "???";

        /// <summary>
        /// The Sry constructor runs first. arm then calls __init, which runs base.__init and
        /// creates tcx, so a newly built Srx has a non-null tcx.
        /// </summary>
        public Srx(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            #region DUT-Instances
            // The cast throws InvalidCastException unless the context's runtime type is
            // __GlobalContext, so every constructor here needs that concrete type even though the
            // local is never read.
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            // Both flags are false, but Srx.arm reads neither; the call only reaches __init.
            arm(false, false, GlobalContext);
            #endregion
        }

        /// <summary>
        /// base.__init runs before tcx is created. A second call replaces tcx with a new Sun and
        /// drops any jrm or htn values that SetValuesGeneric wrote into the old one.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;
            tcx = new Sun(GlobalContext);
        }

        /// <summary>
        /// The copy is built in two steps. A full construction gives the new Srx its own default
        /// sub-objects, and __MOVE then overwrites them with the source's state.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext cGlobalContext = (__GlobalContext)GlobalContext;

            Srx retVal = new Srx(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        /// <summary>
        /// obj must be an Srx, or the cast throws InvalidCastException. Plain assignments take the
        /// source's field values as they are. Sub-objects go through their own __getDeepCopy, so
        /// the copy gets new instances of amg, amh, gjr, srz, sui, sum, rha, svc, svu and tcx.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Srx tmp = (Srx)obj;
            ami = tmp.ami;
            amj = tmp.amj;
            amk = tmp.amk;
            aml = tmp.aml;
            amm = tmp.amm;
            amn = tmp.amn;
            amo = tmp.amo;
            // If the source holds null in any of these deep-copied fields, the __getDeepCopy call
            // throws NullReferenceException partway through, and this object keeps the fields
            // already overwritten above it.
            amg = (visuelembase.Eo)tmp.amg.__getDeepCopy(GlobalContext);
            amh = (visuelembase.Em)tmp.amh.__getDeepCopy(GlobalContext);
            gjr = (visuelembase.Ef)tmp.gjr.__getDeepCopy(GlobalContext);
            srz = (Ssa)tmp.srz.__getDeepCopy(GlobalContext);
            stj = tmp.stj;
            sug = tmp.sug;
            odi = tmp.odi;
            suh = tmp.suh;
            sui = (Suj)tmp.sui.__getDeepCopy(GlobalContext);
            sul = tmp.sul;
            joa = tmp.joa;
            sum = (Sun)tmp.sum.__getDeepCopy(GlobalContext);
            suo = tmp.suo;
            sup = tmp.sup;
            suq = tmp.suq;
            sur = tmp.sur;
            sus = tmp.sus;
            sut = tmp.sut;
            suu = tmp.suu;
            suv = tmp.suv;
            // suw, sux and svb are never reassigned. __ArrayCopy.__MOVE receives the source's
            // array first and this object's existing array second.
            __Predefined.__ArrayCopy.__MOVE(tmp.suw, suw, GlobalContext);
            __Predefined.__ArrayCopy.__MOVE(tmp.sux, sux, GlobalContext);
            suy = tmp.suy;
            suz = tmp.suz;
            sva = tmp.sva;
            rha = (visuelembase.Crj)tmp.rha.__getDeepCopy(GlobalContext);
            __Predefined.__ArrayCopy.__MOVE(tmp.svb, svb, GlobalContext);
            svc = (visuelembase.Svd)tmp.svc.__getDeepCopy(GlobalContext);
            // svk to svs, and gin below, are plain assignments, so svr and gin, which
            // CreateAnimationInstances creates, are not passed through __getDeepCopy here.
            svk = tmp.svk;
            svl = tmp.svl;
            svm = tmp.svm;
            svn = tmp.svn;
            svo = tmp.svo;
            svp = tmp.svp;
            svr = tmp.svr;
            svs = tmp.svs;
            // svu is the Ssa that most of SetValuesGeneric writes into. srz has the same type but
            // is copied separately and is not written by SetValuesGeneric.
            svu = (Ssa)tmp.svu.__getDeepCopy(GlobalContext);
            gin = tmp.gin;
            tcx = (Sun)tmp.tcx.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Each known id is checked with ContainsKey, and the field is written only if the id is
        /// present, so missing ids leave their fields unchanged and an empty table changes nothing.
        /// Keys must be boxed longs: a Hashtable compares keys with Equals, and a boxed int of the
        /// same number does not equal a boxed long, so for example an int key 210577651 would be
        /// ignored.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // Both are declared outside the try so that the catch block can report the id being
            // processed and the value that failed.
            Object objId = null;
            Object objValue = null;

            // The first exception ends the whole pass. Ids handled before it stay written and
            // later ids are skipped. For example, a value of 40000 for id 1327115062 overflows
            // Convert.ToInt16 at svs, so none of the svu ids after it are applied.
            try
            {
                objId = 4180920656L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // Convert.ToInt32 accepts numbers and numeric strings: "12" gives 12, a boxed
                    // null gives 0, and "abc" throws FormatException.
                    tcx.jrm = Convert.ToInt32(objValue);
                }

                objId = 2326914810L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    tcx.htn = Convert.ToInt32(objValue);
                }

                objId = 1438966082L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // The same id also makes svr.ea point back to this element. svr must exist:
                    // CreateAnimationInstances creates it for this id. Otherwise the access throws
                    // NullReferenceException, and the catch block reports it.
                    svr.dy = (string)(objValue);
                    svr.ea = this;
                }

                objId = 1327115062L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // Convert.ToInt16 accepts -32768 to 32767; anything outside that range throws
                    // OverflowException.
                    svs = Convert.ToInt16(objValue);
                }

                objId = 3146657282L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // The direct (string) cast does not convert, so a boxed number such as 5
                    // throws InvalidCastException. A new __IecString is created for every
                    // assignment.
                    svu.zalvador.rg.aha = new __IecString((string)(objValue));
                }

                objId = 4199191634L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.rg.ahb = Convert.ToInt16(objValue);
                }

                objId = 210577651L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // In the rg blocks, ahb is converted to Int16, while agl, ahc and ahd are
                    // converted to Int64.
                    svu.zalvador.rg.agl = Convert.ToInt64(objValue);
                }

                objId = 2453447373L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.rg.ahc = Convert.ToInt64(objValue);
                }

                objId = 1641947552L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.rg.ahd = Convert.ToInt64(objValue);
                }

                objId = 1043453293L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // svu.zalvador.ssd is an Sse, so these two ids set its itc and ssf.
                    svu.zalvador.ssd.itc = Convert.ToInt64(objValue);
                }

                objId = 1129062720L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.ssd.ssf = Convert.ToInt64(objValue);
                }

                objId = 1391030489L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // Unboxing with (bool) needs an actual boxed bool. The string "true" throws
                    // InvalidCastException, and null throws NullReferenceException.
                    // Convert.ToInt16 and Convert.ToInt64, used elsewhere, are more lenient.
                    svu.zalvador.ssg.ssi = (bool)(objValue);
                }

                objId = 3387457475L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.ssg.ssj = Convert.ToInt16(objValue);
                }

                objId = 3222059259L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.ssg.agp = Convert.ToInt64(objValue);
                }

                objId = 1863992317L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.zalvador.ssg.qv = Convert.ToInt64(objValue);
                }

                // Ids from here through 554 fill three sub-blocks of svu.ssm in turn: sso, ssw and
                // ssx. Each gets the same fourteen fields (rg.aha to rg.ahd, ssi, ssj, low, ssq,
                // ssr, qv, sss, sst and vi), each field under its own id.
                objId = 3718275822L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.rg.aha = new __IecString((string)(objValue));
                }

                objId = 2011906855L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.rg.ahb = Convert.ToInt16(objValue);
                }

                objId = 2773985516L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.rg.agl = Convert.ToInt64(objValue);
                }

                objId = 3000927913L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.rg.ahc = Convert.ToInt64(objValue);
                }

                objId = 3355746751L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.rg.ahd = Convert.ToInt64(objValue);
                }

                objId = 2734035162L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.ssi = (bool)(objValue);
                }

                objId = 972496832L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.ssj = Convert.ToInt16(objValue);
                }

                objId = 3678825234L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.low = Convert.ToInt64(objValue);
                }

                objId = 489610619L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.ssq = (bool)(objValue);
                }

                objId = 4294100482L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.ssr = Convert.ToInt16(objValue);
                }

                objId = 2333688196L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.qv = Convert.ToInt64(objValue);
                }

                objId = 3746786018L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.sss = Convert.ToInt16(objValue);
                }

                objId = 4243616999L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.sst = Convert.ToInt16(objValue);
                }

                objId = 2341894772L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sso.vi = Convert.ToInt16(objValue);
                }

                // ssw gets the same field set as sso, but under different ids.
                objId = 3580579922L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.rg.aha = new __IecString((string)(objValue));
                }

                objId = 4149017560L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.rg.ahb = Convert.ToInt16(objValue);
                }

                objId = 1737006201L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.rg.agl = Convert.ToInt64(objValue);
                }

                objId = 2673659548L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.rg.ahc = Convert.ToInt64(objValue);
                }

                objId = 182162730L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.rg.ahd = Convert.ToInt64(objValue);
                }

                objId = 3141537933L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.ssi = (bool)(objValue);
                }

                objId = 541138839L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.ssj = Convert.ToInt16(objValue);
                }

                objId = 784120119L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.low = Convert.ToInt64(objValue);
                }

                objId = 3757173230L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.ssq = (bool)(objValue);
                }

                objId = 1026421399L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.ssr = Convert.ToInt16(objValue);
                }

                objId = 2795178417L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.qv = Convert.ToInt64(objValue);
                }

                objId = 90524788L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.sss = Convert.ToInt16(objValue);
                }

                objId = 3846599856L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.sst = Convert.ToInt16(objValue);
                }

                objId = 1229541089L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssw.vi = Convert.ToInt16(objValue);
                }

                // ssx repeats the same fourteen-field pattern under its own ids.
                objId = 1584345819L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.rg.aha = new __IecString((string)(objValue));
                }

                objId = 3199292330L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.rg.ahb = Convert.ToInt16(objValue);
                }

                objId = 4083655583L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.rg.agl = Convert.ToInt64(objValue);
                }

                objId = 555623204L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.rg.ahc = Convert.ToInt64(objValue);
                }

                objId = 2654251724L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.rg.ahd = Convert.ToInt64(objValue);
                }

                objId = 51319430L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.ssi = (bool)(objValue);
                }

                objId = 2551061916L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.ssj = Convert.ToInt16(objValue);
                }

                objId = 591837599L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.low = Convert.ToInt64(objValue);
                }

                objId = 1260312072L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.ssq = (bool)(objValue);
                }

                objId = 2848116081L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.ssr = Convert.ToInt16(objValue);
                }

                objId = 416932873L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.qv = Convert.ToInt64(objValue);
                }

                objId = 4156704835L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.sss = Convert.ToInt16(objValue);
                }

                objId = 1560901307L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.sst = Convert.ToInt16(objValue);
                }

                objId = 3718672647L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssx.vi = Convert.ToInt16(objValue);
                }

                // ssy takes the same fourteen fields, plus sta (bool) and stb (Int16) ahead of
                // them.
                objId = 1331422853L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.sta = (bool)(objValue);
                }

                objId = 3562727839L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.stb = Convert.ToInt16(objValue);
                }

                objId = 195009093L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.rg.aha = new __IecString((string)(objValue));
                }

                objId = 2306771476L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.rg.ahb = Convert.ToInt16(objValue);
                }

                objId = 3833982324L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.rg.agl = Convert.ToInt64(objValue);
                }

                objId = 233861750L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.rg.ahc = Convert.ToInt64(objValue);
                }

                objId = 2312561703L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.rg.ahd = Convert.ToInt64(objValue);
                }

                objId = 2284145438L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.ssi = (bool)(objValue);
                }

                objId = 321143812L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.ssj = Convert.ToInt16(objValue);
                }

                objId = 2288638967L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.low = Convert.ToInt64(objValue);
                }

                objId = 1560058083L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.ssq = (bool)(objValue);
                }

                objId = 3189801882L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.ssr = Convert.ToInt16(objValue);
                }

                objId = 876066139L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.qv = Convert.ToInt64(objValue);
                }

                objId = 1663253017L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.sss = Convert.ToInt16(objValue);
                }

                objId = 3592630051L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.sst = Convert.ToInt16(objValue);
                }

                objId = 3393470444L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.ssy.vi = Convert.ToInt16(objValue);
                }

                // stc takes the same fourteen fields, plus ste, stf, stg and sth after them.
                objId = 1498543341L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.rg.aha = new __IecString((string)(objValue));
                }

                objId = 1168810596L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.rg.ahb = Convert.ToInt16(objValue);
                }

                objId = 1020922048L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.rg.agl = Convert.ToInt64(objValue);
                }

                objId = 1564071778L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.rg.ahc = Convert.ToInt64(objValue);
                }

                objId = 1367933331L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.rg.ahd = Convert.ToInt64(objValue);
                }

                objId = 2730652250L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.ssi = (bool)(objValue);
                }

                objId = 969112896L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.ssj = Convert.ToInt16(objValue);
                }

                objId = 1132065561L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.low = Convert.ToInt64(objValue);
                }

                objId = 2225306967L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.ssq = (bool)(objValue);
                }

                objId = 1719625262L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.ssr = Convert.ToInt16(objValue);
                }

                objId = 1694371919L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.qv = Convert.ToInt64(objValue);
                }

                objId = 3945917154L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.sss = Convert.ToInt16(objValue);
                }

                objId = 4240709223L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.sst = Convert.ToInt16(objValue);
                }

                objId = 303815256L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.vi = Convert.ToInt16(objValue);
                }

                objId = 3239382866L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.ste = (bool)(objValue);
                }

                objId = 1511260232L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.stf = Convert.ToInt16(objValue);
                }

                objId = 743103304L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.stg = Convert.ToInt64(objValue);
                }

                objId = 3614653491L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.stc.sth = Convert.ToInt16(objValue);
                }

                // sti gets the same four fields as svu.zalvador.ssg: ssi, ssj, agp and qv.
                objId = 3551212894L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sti.ssi = (bool)(objValue);
                }

                objId = 1219115588L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sti.ssj = Convert.ToInt16(objValue);
                }

                objId = 2563800933L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sti.agp = Convert.ToInt64(objValue);
                }

                objId = 2029330809L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    svu.ssm.sti.qv = Convert.ToInt64(objValue);
                }

                objId = 2880254039L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // These three gin ids match the ones that CreateAnimationInstances uses to
                    // create gin. Without that call, a null gin throws here and stops the pass.
                    gin.ei.ue = (bool)(objValue);
                }

                objId = 2496894244L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    gin.ei.agy = (bool)(objValue);
                }

                objId = 1992176533L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    gin.ej = Convert.ToInt32(objValue);
                }

                objId = 1649127785L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    // The last five ids write Int16 values into amg: vf, vg, uc, ud and ahw.
                    amg.vf = Convert.ToInt16(objValue);
                }

                objId = 357335551L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    amg.vg = Convert.ToInt16(objValue);
                }

                objId = 2422045748L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    amg.uc = Convert.ToInt16(objValue);
                }

                objId = 2134141914L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    amg.ud = Convert.ToInt16(objValue);
                }

                objId = 3719097617L;

                if (values.ContainsKey(objId))
                {
                    objValue = values[objId];
                    amg.ahw = Convert.ToInt16(objValue);
                }
            }
            catch (System.Exception exc)
            {
                // The failure is only printed; it is not rethrown, so the caller gets no signal.
                // For example, a null table throws at the first ContainsKey, and the message shows
                // id 4180920656 with an empty value.
                System.Console.WriteLine("Invalid assignment: id = " + objId + ", value = " + objValue);
                System.Console.WriteLine(exc.StackTrace);
            }
        }

        /// <summary>
        /// svr is created as a Bwo when either of its two ids is present, and gin as an Ai when any
        /// of its three ids is present. The null checks keep existing instances, so several
        /// matching ids create only one object, and repeated calls do not discard values already
        /// written.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            Object objId = null;

            try
            {
                objId = 1438966082L;

                if (values.ContainsKey(objId))
                {
                    if (null == svr)
                    {
                        svr = new Bwo(GlobalContext);
                    }
                }

                objId = 1601422546L;

                if (values.ContainsKey(objId))
                {
                    if (null == svr)
                    {
                        svr = new Bwo(GlobalContext);
                    }
                }

                objId = 2880254039L;

                if (values.ContainsKey(objId))
                {
                    if (null == gin)
                    {
                        gin = new Ai(GlobalContext);
                    }
                }

                objId = 2496894244L;

                if (values.ContainsKey(objId))
                {
                    if (null == gin)
                    {
                        gin = new Ai(GlobalContext);
                    }
                }

                objId = 1992176533L;

                if (values.ContainsKey(objId))
                {
                    if (null == gin)
                    {
                        gin = new Ai(GlobalContext);
                    }
                }
            }
            catch (System.Exception exc) { System.Console.WriteLine(exc.StackTrace); }
        }

        /// <summary>
        /// No ids are checked here, so calling it leaves every field as it was.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            Object objId = null;

            try
            {
            }
            catch (System.Exception exc) { System.Console.WriteLine(exc.StackTrace); }
        }

        #region IVisualElementIECGenericAccess Members

        /// <summary>
        /// The code is stored and nothing else changes.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            gjs = dwError;
        }

        /// <summary>
        /// The text is stored as given, including null, and replaces the initial "???".
        /// </summary>
        public void SetErrorText(string stError)
        {
            gjt = stError;
        }

        #endregion

        /// <summary>
        /// crs and baj are not read. The method runs __init and always returns false, and the
        /// constructor calls it.
        /// </summary>
        public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool bRetVal = false;
            return bRetVal;
        }
        /// <summary>
        /// This relies on tcx, which __init created, and hands it to swy before aov receives adv.
        /// The result is always false.
        /// </summary>
        public override bool Initialize(IVisualisationIEC adv, IGlobalContext GlobalContext)
        {
            bool bRetVal = false;
            swy(tcx, GlobalContext);
            aov(adv, GlobalContext);
            return bRetVal;
        }
        /// <summary>
        /// Does nothing in Srx.
        /// </summary>
        public override void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// baj is not read, and the result is always false.
        /// </summary>
        public override bool arn(bool baj, IGlobalContext GlobalContext)
        {
            bool bRetVal = false;
            return bRetVal;
        }
        /// <summary>
        /// base.Update runs, but its result is discarded, so this method always returns false.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)
        {
            bool bRetVal = false;
            base.Update(GlobalContext);
            return bRetVal;
        }
    }
}
