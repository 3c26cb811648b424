/*
 * Defines a visual element that extends Src with one Str block, tcb, plus an error code and an
 * error text. Construction runs arm, and arm runs __init, which sets up the base state first and
 * then builds a fresh tcb. __getDeepCopy and __MOVE copy the whole element: nested objects are
 * deep-copied and arrays are filled in place. Settings arrive as a Hashtable of boxed long ids.
 * CreateAnimationInstances creates suv and gia when they are null, and SetValuesGeneric then
 * writes into them, so running CreateAnimationInstances first keeps those writes from failing.
 * Initialize then passes tcb to swc and the visualisation to aov.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    
    /// <summary>
    /// Adds tcb and the error code and text to Src. Beyond those, its Hashtable-driven methods
    /// write into fields inherited from Src, such as suy (an Sre) and amg (a ShapePoint), whose
    /// types follow from the casts in __MOVE.
    /// </summary>
    public class Srb : Src, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        
        /// <summary>
        /// Every __init builds a new Str here, starting with jqt and hpy at 1. Calling arm again
        /// therefore replaces tcb and drops any values SetValuesGeneric wrote into it. __MOVE
        /// deep-copies it, so two elements never share one tcb.
        /// </summary>
        public Str tcb;
        
        /// <summary>
        /// Error code as last given to SetErrorState, 0 until then. __MOVE does not copy it, so an
        /// element made by __getDeepCopy starts again at 0 whatever the source held.
        /// </summary>
        protected long gjf = 0;
        
        /// <summary>
        /// Error text as last given to SetErrorText. Like gjf, it is left out of __MOVE, so a copy
        /// made by __getDeepCopy shows "???" again.
        /// </summary>
        protected string gjg = "???";
        
        /// <summary>
        /// base(GlobalContext) runs before this body, and arm then runs __init, which calls
        /// base.__init and builds tcb. The cast to __GlobalContext throws InvalidCastException if
        /// the context is some other IGlobalContext type; a null context passes the cast.
        /// </summary>
        public Srb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// base.__init runs first and tcb is set after it. Every call, including the one from the
        /// constructor through arm, leaves tcb as a new Str and discards any earlier one.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.tcb = new Str(GlobalContext);
        }
        
        /// <summary>
        /// Builds a fully initialised Srb and then lets __MOVE overwrite it. The result carries the
        /// source's values with its own copies of nested objects, while fields __MOVE does not
        /// touch, such as gjf and gjg, keep the new object's defaults. The result is typed as
        /// object, so callers cast it back to Srb.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            Srb locCopy;
            locCopy = new Srb(GlobalContext);
            locCopy.__MOVE(this, GlobalContext);
            return locCopy;
        }
        
        /// <summary>
        /// obj must be an Srb or a subclass, or the cast throws InvalidCastException. A null obj
        /// passes the cast and then throws NullReferenceException at the first read of source.ami.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Srb source;
            source = ((Srb)(obj));
            // Plain assignments copy the field as it stands. For suv and gia, which this file
            // creates with new, the copy and the source then refer to the same object.
            this.ami = source.ami;
            this.amj = source.amj;
            this.amk = source.amk;
            this.aml = source.aml;
            this.amm = source.amm;
            this.amn = source.amn;
            this.amo = source.amo;
            // Fields passed through __getDeepCopy, here amg and later amh, gje, srd, stm, stq,
            // rge, sug, suy and tcb, get new objects, so edits to the copy's nested settings do
            // not reach the source. Each of those source fields must be non-null, or the call
            // throws NullReferenceException.
            this.amg = ((ShapePoint)(source.amg.__getDeepCopy(GlobalContext)));
            this.amh = ((ChildSlots)(source.amh.__getDeepCopy(GlobalContext)));
            this.gje = ((ElementFlags2)(source.gje.__getDeepCopy(GlobalContext)));
            this.srd = ((Sre)(source.srd.__getDeepCopy(GlobalContext)));
            this.ssn = source.ssn;
            this.stk = source.stk;
            this.ocn = source.ocn;
            this.stl = source.stl;
            this.stm = ((Stn)(source.stm.__getDeepCopy(GlobalContext)));
            this.stp = source.stp;
            this.jnh = source.jnh;
            this.stq = ((Str)(source.stq.__getDeepCopy(GlobalContext)));
            this.sts = source.sts;
            this.stt = source.stt;
            this.stu = source.stu;
            this.stv = source.stv;
            this.stw = source.stw;
            this.stx = source.stx;
            this.sty = source.sty;
            this.stz = source.stz;
            // This line never reassigns this.sua; __ArrayCopy.__MOVE gets the source array first
            // and this element's existing array second. The same pattern holds for sub and suf, so
            // whatever that helper does, it works on arrays this element already holds.
            __Predefined.__ArrayCopy.__MOVE(source.sua, this.sua, GlobalContext);
            __Predefined.__ArrayCopy.__MOVE(source.sub, this.sub, GlobalContext);
            this.suc = source.suc;
            this.sud = source.sud;
            this.sue = source.sue;
            this.rge = ((Crd)(source.rge.__getDeepCopy(GlobalContext)));
            __Predefined.__ArrayCopy.__MOVE(source.suf, this.suf, GlobalContext);
            this.sug = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Suh)(source.sug.__getDeepCopy(GlobalContext)));
            this.suo = source.suo;
            this.sup = source.sup;
            this.suq = source.suq;
            this.sur = source.sur;
            this.sus = source.sus;
            this.sut = source.sut;
            this.suv = source.suv;
            this.suw = source.suw;
            // suy is the settings tree that SetValuesGeneric writes into through suy.srf and
            // suy.srq. Deep-copying it keeps settings later written into the copy from showing up
            // in the source.
            this.suy = ((Sre)(source.suy.__getDeepCopy(GlobalContext)));
            this.gia = source.gia;
            // tcb is copied last and also deeply, replacing the Str that the new element's own
            // __init built.
            this.tcb = ((Str)(source.tcb.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Applies settings from a Hashtable keyed by boxed long ids. Each known id that is present
        /// is read, converted and written into one field; absent ids leave their field as it is,
        /// and unknown keys are ignored. Keys must be long, because in a Hashtable lookup a boxed
        /// int never equals a boxed long. For example, 1327115062 stored as an int key does not
        /// match, and suw stays unchanged. Ids are applied in the fixed order written here, not in
        /// the table's order.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // Both locals are declared outside the try so the catch can report which id and value
            // were being handled when the failure happened.
            object _curObjId;
            object _curValue;
            _curObjId = null;
            _curValue = null;
            // A single try covers every id. The first failure stops the rest, and settings written
            // before it stay in place with no rollback.
            try
            {
                _curObjId = 4180920656L;
                // If values is null, this ContainsKey throws NullReferenceException. The catch
                // then reports id 4180920656 with an empty value, and nothing is set.
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // Convert.ToInt32 takes any IConvertible value. A string "5" gives 5, a double
                    // 4.6 rounds to 5, and null gives 0. A value outside the int range throws
                    // OverflowException, which the catch below reports.
                    this.tcb.jqt = System.Convert.ToInt32(_curValue);
                }
                _curObjId = 2326914810L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.tcb.hpy = System.Convert.ToInt32(_curValue);
                }
                _curObjId = 1438966082L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // The value is cast, not converted: a non-string value throws
                    // InvalidCastException, while null is stored as null. If suv is still null,
                    // this line throws NullReferenceException; CreateAnimationInstances creates
                    // suv when this same id is present.
                    this.suv.dy = ((string)(_curValue));
                    // ea is set to this element on the same id as dy, so suv holds a reference
                    // back to the element that owns it.
                    this.suv.ea = this;
                }
                _curObjId = 1327115062L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // ToInt16 accepts -32768 to 32767. A value of 40000 throws OverflowException,
                    // the catch prints id 1327115062 with value 40000, and every id after this one
                    // is skipped.
                    this.suw = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3146657282L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // Each time, a new __IecString wraps the string and replaces the one in
                    // suy.srf.rg rather than editing it.
                    this.suy.srf.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(_curValue)));
                }
                _curObjId = 4199191634L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.rg.ahb = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 210577651L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // Long settings go through Convert.ToInt64, so a boxed int or uint widens
                    // without loss, and a string such as "12" is parsed.
                    this.suy.srf.rg.agl = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2453447373L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.rg.ahc = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1641947552L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.rg.ahd = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1043453293L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // A string that is not a number, such as "abc", throws FormatException here
                    // and ends the method through the catch, like any other conversion failure.
                    this.suy.srf.srh.isj = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1129062720L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.srh.srj = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1391030489L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // Unlike the numeric settings, bool settings are unboxed with a cast, so only
                    // a boxed bool works. A 1 or "true" throws InvalidCastException, and null
                    // throws NullReferenceException; the catch handles both.
                    this.suy.srf.srk.srm = ((bool)(_curValue));
                }
                _curObjId = 3387457475L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.srk.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3222059259L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.srk.agp = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1863992317L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srf.srk.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3718275822L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // The same group of settings repeats for srs, ssa, zalvador, ssc and ssg inside
                    // suy.srq. Each sub-object has its own id set, so one id never touches two of
                    // them.
                    this.suy.srq.srs.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(_curValue)));
                }
                _curObjId = 2011906855L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.rg.ahb = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2773985516L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.rg.agl = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3000927913L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.rg.ahc = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3355746751L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.rg.ahd = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2734035162L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.srm = ((bool)(_curValue));
                }
                _curObjId = 972496832L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3678825234L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.lob = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 489610619L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.sru = ((bool)(_curValue));
                }
                _curObjId = 4294100482L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.srv = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2333688196L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3746786018L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.srw = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 4243616999L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.srx = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2341894772L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.srs.vi = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3580579922L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(_curValue)));
                }
                _curObjId = 4149017560L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.rg.ahb = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1737006201L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.rg.agl = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2673659548L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.rg.ahc = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 182162730L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.rg.ahd = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3141537933L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.srm = ((bool)(_curValue));
                }
                _curObjId = 541138839L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 784120119L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.lob = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3757173230L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.sru = ((bool)(_curValue));
                }
                _curObjId = 1026421399L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.srv = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2795178417L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 90524788L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.srw = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3846599856L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.srx = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1229541089L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssa.vi = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1584345819L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(_curValue)));
                }
                _curObjId = 3199292330L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.rg.ahb = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 4083655583L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.rg.agl = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 555623204L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.rg.ahc = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2654251724L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.rg.ahd = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 51319430L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.srm = ((bool)(_curValue));
                }
                _curObjId = 2551061916L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 591837599L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.lob = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1260312072L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.sru = ((bool)(_curValue));
                }
                _curObjId = 2848116081L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.srv = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 416932873L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 4156704835L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.srw = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1560901307L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.srx = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3718672647L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.zalvador.vi = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1331422853L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // ssc is the only one of the five repeated groups that also takes sse and ssf,
                    // and they are set before its rg values.
                    this.suy.srq.ssc.sse = ((bool)(_curValue));
                }
                _curObjId = 3562727839L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.ssf = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 195009093L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(_curValue)));
                }
                _curObjId = 2306771476L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.rg.ahb = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3833982324L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.rg.agl = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 233861750L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.rg.ahc = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2312561703L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.rg.ahd = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2284145438L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.srm = ((bool)(_curValue));
                }
                _curObjId = 321143812L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2288638967L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.lob = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1560058083L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.sru = ((bool)(_curValue));
                }
                _curObjId = 3189801882L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.srv = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 876066139L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1663253017L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.srw = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3592630051L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.srx = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3393470444L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssc.vi = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1498543341L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(_curValue)));
                }
                _curObjId = 1168810596L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.rg.ahb = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1020922048L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.rg.agl = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1564071778L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.rg.ahc = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 1367933331L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.rg.ahd = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2730652250L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.srm = ((bool)(_curValue));
                }
                _curObjId = 969112896L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1132065561L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.lob = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2225306967L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.sru = ((bool)(_curValue));
                }
                _curObjId = 1719625262L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.srv = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 1694371919L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3945917154L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.srw = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 4240709223L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.srx = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 303815256L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.vi = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3239382866L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // After the group it shares with the others, ssg alone takes four more
                    // settings: ssi, ssj, ssk and ssl.
                    this.suy.srq.ssg.ssi = ((bool)(_curValue));
                }
                _curObjId = 1511260232L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.ssj = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 743103304L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.ssk = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 3614653491L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssg.ssl = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3551212894L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // ssm takes a shorter set than the five groups above: srm, srn, agp and qv,
                    // the same four names written earlier into suy.srf.srk.
                    this.suy.srq.ssm.srm = ((bool)(_curValue));
                }
                _curObjId = 1219115588L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssm.srn = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2563800933L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssm.agp = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2029330809L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.suy.srq.ssm.qv = System.Convert.ToInt64(_curValue);
                }
                _curObjId = 2880254039L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // The three gia ids write through gia, which CreateAnimationInstances creates
                    // for exactly these ids when it is null. If gia is null here, the first of
                    // these ids present throws NullReferenceException and the catch ends the
                    // method.
                    this.gia.ei.ue = ((bool)(_curValue));
                }
                _curObjId = 2496894244L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.gia.ei.agy = ((bool)(_curValue));
                }
                _curObjId = 1992176533L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.gia.ej = System.Convert.ToInt32(_curValue);
                }
                _curObjId = 1649127785L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    // The last five ids write Int16 values into amg, the ShapePoint that __MOVE
                    // deep-copies.
                    this.amg.vf = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 357335551L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.amg.vg = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2422045748L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.amg.uc = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 2134141914L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.amg.ud = System.Convert.ToInt16(_curValue);
                }
                _curObjId = 3719097617L;
                if (values.ContainsKey(_curObjId))
                {
                    _curValue = values[_curObjId];
                    this.amg.ahw = System.Convert.ToInt16(_curValue);
                }
            }
            catch (System.Exception ex)
            {
                // The message is built from parts so the boxed id and value print through their
                // ToString; a null _curValue prints as empty. The exception is written to the
                // console and swallowed, so the caller is not told that later settings were
                // skipped.
                object[] tmpObjList1 = new object[4];
                tmpObjList1[0] = "Invalid assignment: id = ";
                tmpObjList1[1] = _curObjId;
                tmpObjList1[2] = ", value = ";
                tmpObjList1[3] = _curValue;
                System.Console.WriteLine(System.String.Concat(tmpObjList1));
                // Only the stack trace is printed, not ex.Message, so the cause is read from the
                // trace and the id and value line above.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates the objects SetValuesGeneric writes into: suv for ids 1438966082 and 1601422546,
        /// and gia for 2880254039, 2496894244 and 1992176533. Each is created only when null, so an
        /// existing instance keeps its contents, and several ids for one field still create just
        /// one object. Values in the table are not read, only whether the keys exist.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object _curObjId;
            _curObjId = null;
            try
            {
                _curObjId = 1438966082L;
                if (values.ContainsKey(_curObjId))
                {
                    if ((null == this.suv))
                    {
                        this.suv = new OnlineVariableElement(GlobalContext);
                    }
                }
                // SetValuesGeneric does not read 1601422546, but its presence here is enough to
                // make suv exist.
                _curObjId = 1601422546L;
                if (values.ContainsKey(_curObjId))
                {
                    if ((null == this.suv))
                    {
                        this.suv = new OnlineVariableElement(GlobalContext);
                    }
                }
                _curObjId = 2880254039L;
                if (values.ContainsKey(_curObjId))
                {
                    if ((null == this.gia))
                    {
                        this.gia = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                _curObjId = 2496894244L;
                if (values.ContainsKey(_curObjId))
                {
                    if ((null == this.gia))
                    {
                        this.gia = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                _curObjId = 1992176533L;
                if (values.ContainsKey(_curObjId))
                {
                    if ((null == this.gia))
                    {
                        this.gia = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a null values table at the first ContainsKey or a
                // constructor that throws, is printed as a stack trace and swallowed.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// The try block holds no steps, so a call reads neither values nor GlobalContext and
        /// leaves the element as it was.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object _curObjId;
            _curObjId = null;
            try
            {
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Stores the code as given; any long value, negative ones included, is kept.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.gjf = dwError;
        }
        
        /// <summary>
        /// Replaces the "???" default; a null string is stored as it is.
        /// </summary>
        public void SetErrorText(string stError)
        {
            this.gjg = stError;
        }
        
        /// <summary>
        /// Ignores crm and baj and always returns false. Its one effect is a full __init, so
        /// calling it on a live element reruns base.__init and replaces tcb.
        /// </summary>
        public override bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool aa;
            aa = false;
            return aa;
        }
        
        /// <summary>
        /// tcb is passed to swc before the visualisation reaches aov. The method returns false
        /// whatever those calls do.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool aa;
            aa = false;
            this.swc(this.tcb, GlobalContext);
            this.aov(adv, GlobalContext);
            return aa;
        }
        
        /// <summary>
        /// Overrides alb with an empty body and does not call base.alb, so nothing from the base
        /// version runs for this element.
        /// </summary>
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns false without reading baj or changing any state.
        /// </summary>
        public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool aa;
            aa = false;
            return aa;
        }
        
        /// <summary>
        /// Calls base.Update but discards its result, so this override returns false whatever the
        /// base reports.
        /// </summary>
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool aa;
            aa = false;
            base.Update(GlobalContext);
            return aa;
        }
    }
}
