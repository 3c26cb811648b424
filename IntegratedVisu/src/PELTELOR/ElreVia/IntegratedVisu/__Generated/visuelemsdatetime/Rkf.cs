/*
 * Rkf is a positioned visual element that holds its display and state data in public fields and
 * can copy itself. __init first lets the base class set its fields, then gives every field of Rkf
 * a starting value: new helper objects, two 50-entry arrays, strings with fixed capacities, and a
 * few nulls. __getDeepCopy builds a fresh instance and fills it through __MOVE. __MOVE copies
 * field by field from another Rkf: some members get a deep copy, some are copied into objects this
 * instance already holds, and some are shared by reference. Any new field needs a matching line in
 * both __init and __MOVE.
 */
#pragma warning disable 109, 108, 162, 168, 219, 414

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class Rkf : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, IVisualElementIECGenericAccess
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 fpn;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rkh;
        
        public Rkj rki;
        
        public short iqj;
        
        public short rkr;
        
        public long rks;
        
        /// <summary>
        /// Holds 50 entries; __init creates the array and fills every slot.
        /// </summary>
        public Rns[] rkt;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] rku;
        
        public short rkv;
        
        public short rkw;
        
        public short rkx;
        
        public bool rky;
        
        public bool rkz;
        
        public bool idu;
        
        public bool rla;
        
        public Rlb rag;
        
        public int rbd;
        
        public Rll rlk;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rlw;
        
        public long rlx;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet kai;
        
        public bool rly;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rlz;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme rma;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook rmb;
        
        public int rmc;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rmd;
        
        public bool rme;
        
        public int rca;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fql rmf;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateTimeFormatter rmg;
        
        public bool rng;
        
        public short rnh;
        
        public short rni;
        
        public short rnj;
        
        public short rnk;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rnl;
        
        /// <summary>
        /// Starts out pointing at this instance, seen through the IVisualElementIEC interface.
        /// </summary>
        public IVisualElementIEC ksh;
        
        public long rcc;
        
        /// <summary>
        /// Used once, in __init, to size nnu; changing it later does not resize nnu.
        /// </summary>
        public sbyte nny;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue hds;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nnu;
        
        public short rnm;
        
        public Rkj rnn;
        
        public short rci;
        
        public DateTimeVisu rck;
        
        public short rno;
        
        public Rlm rnp;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement fok;
        
        /// <summary>
        /// Set only by field initializers; neither __init nor __MOVE touches fpo or fpp, so a copy
        /// keeps its own values.
        /// </summary>
        protected long fpo = 0;
        
        protected string fpp = "???";
        
        public Rkf(IGlobalContext GlobalContext)
            : 
                base(GlobalContext)
        {
            // The cast needs GlobalContext to be a __GlobalContext; any other implementation
            // throws InvalidCastException before Activate runs.
            __GlobalContext __ctx = (__GlobalContext)GlobalContext;
            this.Activate(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext)
        {
            // The base fields are set up first, so the assignments below can rely on the base part
            // being ready.
            base.__init(GlobalContext);
            __GlobalContext __ctx = (__GlobalContext)GlobalContext;
            this.fpn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
            // The capacity 49 matches nnu, whose capacity is computed from nny below (50 - 1 =
            // 49).
            this.rkh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49);
            this.rki = new Rkj(GlobalContext);
            this.iqj = 0;
            this.rkr = 0;
            this.rks = 29L;
            // The array is created with one dimension of 50. The loop bound must match that
            // length, or it will run past the end or leave null slots.
            this.rkt = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_51(new int[] {50}, GlobalContext);
            for (int i = 0; i < 50; i++)
            {
                this.rkt[i] = new Rns(GlobalContext);
            }
            // Same pattern as rkt: the array is created at length 50, then every slot gets its own
            // ChildSlots object.
            this.rku = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(new int[] {50}, GlobalContext);
            for (int i = 0; i < 50; i++)
            {
                this.rku[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            }
            this.rkv = 0;
            this.rkw = 0;
            this.rkx = 0;
            this.rky = false;
            this.rkz = true;
            this.idu = true;
            this.rla = true;
            this.rag = new Rlb(GlobalContext);
            // rbd, and rnh through rnk below, start at -1 rather than 0.
            this.rbd = -1;
            this.rlk = new Rll(GlobalContext);
            this.rlw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.rlx = 0L;
            this.kai = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet(GlobalContext);
            this.rly = false;
            this.rlz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.rma = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.rmb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.rmc = 0;
            this.rmd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.rme = false;
            this.rca = 0;
            this.rmf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fql(GlobalContext);
            this.rmg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateTimeFormatter(GlobalContext);
            this.rng = false;
            this.rnh = -1;
            this.rni = -1;
            this.rnj = -1;
            this.rnk = -1;
            this.rnl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // Assigning this compiles, so Rkf itself is an IVisualElementIEC.
            this.ksh = this;
            this.rcc = 0L;
            this.nny = ((sbyte)(50));
            // hds and fok start as null, so any code reading them must expect null until something
            // assigns them.
            this.hds = null;
            // nny is 50 at this point, so nnu is created with capacity 49.
            this.nnu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.nny - 1);
            this.rnm = 0;
            this.rnn = new Rkj(GlobalContext);
            this.rci = 0;
            this.rck = new DateTimeVisu(GlobalContext);
            this.rno = 0;
            this.rnp = new Rlm(GlobalContext);
            this.fok = null;
        }
        
        /// <summary>
        /// The constructor runs Activate, and __MOVE then overwrites the fields with this
        /// instance's values. The result is a separate Rkf, except for the members that __MOVE
        /// shares by reference.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctx = (__GlobalContext)GlobalContext;
            // The extra cast does nothing at run time; new Rkf already has the right type.
            Rkf __expr = ((Rkf)(new Rkf(GlobalContext)));
            __expr.__MOVE(this, GlobalContext);
            return __expr;
        }
        
        /// <summary>
        /// obj must be an Rkf: any other type throws InvalidCastException, and null throws
        /// NullReferenceException at the first field read.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Rkf __ref = ((Rkf)(obj));
            // Base-class fields are copied first. The int values are copied directly, while
            // Position and Bounds get deep copies, so the two elements never share their geometry
            // objects.
            this.Data = ((int)(__ref.Data));
            this.StaticStateSet = ((int)(__ref.StaticStateSet));
            this.IsEnabled = ((int)(__ref.IsEnabled));
            this.LineWidth = ((int)(__ref.LineWidth));
            this.Visualisation = ((int)(__ref.Visualisation));
            this.LastIndex = ((int)(__ref.LastIndex));
            this.Owner = ((int)(__ref.Owner));
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(__ref.Position.__getDeepCopy(GlobalContext)));
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__ref.Bounds.__getDeepCopy(GlobalContext)));
            this.fpn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(__ref.fpn.__getDeepCopy(GlobalContext)));
            // The text is copied into the string object this instance already owns, so the
            // reference and capacity that __init set stay in place.
            this.rkh.__MOVE(__ref.rkh);
            this.rki = ((Rkj)(__ref.rki.__getDeepCopy(GlobalContext)));
            this.iqj = ((short)(__ref.iqj));
            this.rkr = ((short)(__ref.rkr));
            this.rks = ((long)(__ref.rks));
            // The contents are copied into the arrays this instance already holds, with the source
            // first and the target second. rkt and rku must therefore be non-null here, as __init
            // makes them.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__ref.rkt, this.rkt, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__ref.rku, this.rku, GlobalContext);
            this.rkv = ((short)(__ref.rkv));
            this.rkw = ((short)(__ref.rkw));
            this.rkx = ((short)(__ref.rkx));
            this.rky = ((bool)(__ref.rky));
            this.rkz = ((bool)(__ref.rkz));
            this.idu = ((bool)(__ref.idu));
            this.rla = ((bool)(__ref.rla));
            // rag is copied as a reference, not deep-copied like rki or rlk, so the copy and the
            // source share one Rlb object.
            this.rag = ((Rlb)(__ref.rag));
            this.rbd = ((int)(__ref.rbd));
            this.rlk = ((Rll)(__ref.rlk.__getDeepCopy(GlobalContext)));
            this.rlw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__ref.rlw.__getDeepCopy(GlobalContext)));
            this.rlx = ((long)(__ref.rlx));
            this.kai = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet)(__ref.kai.__getDeepCopy(GlobalContext)));
            this.rly = ((bool)(__ref.rly));
            this.rlz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__ref.rlz.__getDeepCopy(GlobalContext)));
            this.rma = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__ref.rma.__getDeepCopy(GlobalContext)));
            this.rmb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(__ref.rmb.__getDeepCopy(GlobalContext)));
            this.rmc = ((int)(__ref.rmc));
            // Like rkh, rmd, rnl and nnu receive the source text in place instead of being
            // replaced by a new string object.
            this.rmd.__MOVE(__ref.rmd);
            this.rme = ((bool)(__ref.rme));
            this.rca = ((int)(__ref.rca));
            this.rmf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fql)(__ref.rmf.__getDeepCopy(GlobalContext)));
            this.rng = ((bool)(__ref.rng));
            this.rnh = ((short)(__ref.rnh));
            this.rni = ((short)(__ref.rni));
            this.rnj = ((short)(__ref.rnj));
            this.rnk = ((short)(__ref.rnk));
            this.rnl.__MOVE(__ref.rnl);
            // This copies the source's reference, so after __MOVE the copy's ksh points at
            // whatever the source's ksh held. When the source still has its __init value, that is
            // the source element, not this one.
            this.ksh = ((IVisualElementIEC)(__ref.ksh));
            this.rcc = ((long)(__ref.rcc));
            this.nny = ((sbyte)(__ref.nny));
            // hds is shared by reference, so a null in the source stays null here.
            this.hds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue)(__ref.hds));
            // The text is copied into nnu in place; nnu keeps the capacity that __init gave it,
            // whatever nny is copied as above.
            this.nnu.__MOVE(__ref.nnu);
            this.rnm = ((short)(__ref.rnm));
            this.rnn = ((Rkj)(__ref.rnn.__getDeepCopy(GlobalContext)));
            this.rci = ((short)(__ref.rci));
            // rck gets its own DateTimeVisu through a deep copy, as do rnn and rnp, so changes on
            // the copy do not reach the source.
            this.rck = ((DateTimeVisu)(__ref.rck.__getDeepCopy(GlobalContext)));
            this.rno = ((short)(__ref.rno));
            this.rnp = ((Rlm)(__ref.rnp.__getDeepCopy(GlobalContext)));
            // fok is shared by reference, not deep-copied, so both elements point at the same
            // DualElement, or both hold null.
            this.fok = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement)(__ref.fok));
        }
    }
}

#pragma warning restore 109, 108, 162, 168, 219, 414
