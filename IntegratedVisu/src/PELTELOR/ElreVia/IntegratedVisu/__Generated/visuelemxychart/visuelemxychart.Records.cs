/*
 * Records and constant groups for the XY chart element. Every record class follows one lifecycle:
 * the constructor casts the context and calls arm, arm calls __init to reset every field, and
 * __getDeepCopy builds a fresh instance through the constructor before __MOVE overwrites it from
 * the source. How far a copy goes depends on the field. Nested records are copied through their
 * own __getDeepCopy, and a string is moved into the target's own instance. Arrays and interface
 * references are shared. ChartErrorCodes keeps its numbers in instance fields set by its
 * constructor, and the plain constant classes hold Int16 values starting at 0.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    /// <summary>
    /// Curve data record. tqg, tqh and tpz are deep-copied in __MOVE, while the scalar fields are
    /// copied by value.
    /// </summary>
    public class Tqf
    {
        /// <summary>
        /// The null default is replaced by a new VisuPoint as soon as the constructor runs __init.
        /// __MOVE calls __getDeepCopy on the source's tqg and tqh, so a source where either has
        /// been set to null throws NullReferenceException.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tqg = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint);
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tqh = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint);
        public System.Int16 vi = 0;
        public System.Int64 ane = 0;
        public System.Int64 tqi = 0;
        /// <summary>
        /// tpz follows the same rule as tqg and tqh: it is allocated fresh in __init and
        /// deep-copied in __MOVE, so a null tpz in the source makes __MOVE throw.
        /// </summary>
        public ChildSlots tpz = default(ChildSlots);
        public System.Boolean tqa = false;
        /// <summary>
        /// Construction runs arm, which calls __init, so every field gets its default value and the
        /// nested objects are freshly allocated.
        /// </summary>
        public Tqf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast runs before any field is reset, so a context of the wrong type fails with
            // InvalidCastException and leaves no half-built record.
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // Each reset allocates new VisuPoint objects instead of clearing the old ones, so any
            // outside reference to the previous tqg or tqh keeps its old values after arm runs.
            tqg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tqh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            vi = 0;
            ane = 0;
            tqi = 0;
            tpz = new ChildSlots(GlobalContext);
            tqa = false;
        }

        /// <summary>
        /// The copy is built through the constructor first and then overwritten by __MOVE, so it
        /// never shares the nested tqg, tqh or tpz objects with the source.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqf _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqf(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A null obj gets through the cast but fails on the first field read. An object of
            // another type fails the cast with InvalidCastException.
            Tqf _MOVE_S = (Tqf)(obj);
            // Fields are assigned in order, so a failure partway leaves this record partly
            // updated. For example, if the source's tpz is null, tqg, tqh, vi, ane and tqi are
            // already replaced, while tpz and tqa keep their old values.
            tqg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_MOVE_S.tqg.__getDeepCopy(GlobalContext);
            tqh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_MOVE_S.tqh.__getDeepCopy(GlobalContext);
            vi = _MOVE_S.vi;
            ane = _MOVE_S.ane;
            tqi = _MOVE_S.tqi;
            tpz = (ChildSlots)_MOVE_S.tpz.__getDeepCopy(GlobalContext);
            tqa = _MOVE_S.tqa;
        }

        /// <summary>
        /// Both flags are ignored. Calling arm resets the whole record through __init and always
        /// returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // The result is a fixed false, so a caller cannot use it to tell whether anything was
            // reset.
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// Client-specific curve data. __MOVE copies the reference to tqn, so a copy shares the same
    /// Tqq array with its source.
    /// </summary>
    public class Tqj : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructCurveClientSpecific
    {
        public System.Int32 tqk = 0;
        public System.Boolean tql = false;
        public System.Boolean tqm = false;
        /// <summary>
        /// The element type is Tqq, whose own azb arrays are also shared on copy, so no level of
        /// this array is duplicated by __MOVE.
        /// </summary>
        public Tqq[] tqn = default(Tqq[]);
        public System.Int16 tqo = 0;

        public Tqj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            tqk = 0;
            tql = false;
            tqm = false;
            // tqn starts as null. Readers must handle an unset array until one is assigned.
            tqn = null;
            tqo = 0;
        }

        /// <summary>
        /// A copy made here has independent scalars. Assigning a new array to tqn on one object
        /// does not affect the other; only changes to the existing array's elements are seen by
        /// both.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqj _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqj(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException for any object that is not a Tqj.
            Tqj _MOVE_S = (Tqj)(obj);
            tqk = _MOVE_S.tqk;
            tql = _MOVE_S.tql;
            tqm = _MOVE_S.tqm;
            // Copies the reference only, not the array: changes to elements through either object
            // are seen by both.
            tqn = _MOVE_S.tqn;
            tqo = _MOVE_S.tqo;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resetting sets this object's tqn to null, but copies that took the same array
            // reference keep it.
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// Holds an Int16 array, azb, and a count-like value, tqr. azb starts as null and is shared by
    /// reference on __MOVE.
    /// </summary>
    public class Tqq
    {
        public System.Int16[] azb = default(System.Int16[]);
        /// <summary>
        /// Nothing in this class checks tqr against azb.Length, so the two can disagree, including
        /// a non-zero tqr while azb is null.
        /// </summary>
        public System.Int16 tqr = 0;

        public Tqq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // azb starts out null, so readers must check it before indexing.
            azb = null;
            tqr = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // The new Tqq is a separate object, but it points at the same azb array. For example,
            // copy.azb[0] = 5 also changes the source's azb[0], while copy.tqr = 5 does not touch
            // the source.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqq _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqq(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tqq _MOVE_S = (Tqq)(obj);
            azb = _MOVE_S.azb;
            tqr = _MOVE_S.tqr;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// Call parameters passed between the chart element and its interface. Only some fields have
    /// setters and others only getters, so jjl, tqv and tqw can only be filled from inside the
    /// assembly or through direct field access.
    /// </summary>
    public class Tqs : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructElementCallParam
    {
        /// <summary>
        /// jjl is only read through Get_icalltype. There is no setter, so the value comes from
        /// direct field writes or from __MOVE.
        /// </summary>
        public System.Int16 jjl = 0;
        /// <summary>
        /// tqt is the only field with both a getter and a setter.
        /// </summary>
        public System.Int16 tqt = 0;
        /// <summary>
        /// tqu and nfe have setters but no getters, so code that needs the provider or the measurer
        /// reads the fields directly.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider tqu = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider);
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure nfe = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure);
        /// <summary>
        /// tqv and tqw are only readable through Get_icurve and Get_diarraypos. tqw is the only
        /// Int32 field in the record.
        /// </summary>
        public System.Int16 tqv = 0;
        public System.Int32 tqw = 0;
        /// <summary>
        /// tqx and tqy are write-only through the interface, via Set_itfxdata and Set_itfydata.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tqx = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable);
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tqy = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable);

        public Tqs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // A reset nulls all four interface references, so after arm the data provider, the
            // measurer and both data variables must be set again before anything dereferences
            // them.
            jjl = 0;
            tqt = 0;
            tqu = null;
            nfe = null;
            tqv = 0;
            tqw = 0;
            tqx = null;
            tqy = null;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqs _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqs(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tqs _MOVE_S = (Tqs)(obj);
            jjl = _MOVE_S.jjl;
            tqt = _MOVE_S.tqt;
            // The interface references (the data provider, the measurer and the x/y variables) are
            // copied as references, so a copy uses the same provider objects.
            tqu = _MOVE_S.tqu;
            nfe = _MOVE_S.nfe;
            tqv = _MOVE_S.tqv;
            tqw = _MOVE_S.tqw;
            tqx = _MOVE_S.tqx;
            tqy = _MOVE_S.tqy;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }

        /// <summary>
        /// Returns the raw Int16, with no range check, so any value written to jjl reaches the
        /// caller.
        /// </summary>
        public System.Int16 Get_icalltype()
        {
            return this.jjl;
        }

        /// <summary>
        /// tqt carries the error code, which has both a getter and a setter. That code is what
        /// Trd.ttc turns into text.
        /// </summary>
        public void Set_ierror(System.Int16 ierror)
        {
            this.tqt = ierror;
        }

        public System.Int16 Get_ierror()
        {
            return this.tqt;
        }

        /// <summary>
        /// There is no null check, so passing null clears a provider that was set earlier.
        /// </summary>
        public void Set_itfdataprovider(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider itfdataprovider)
        {
            this.tqu = itfdataprovider;
        }

        public void Set_itfstringapproxmeasurer(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure itfstringapproxmeasurer)
        {
            this.nfe = itfstringapproxmeasurer;
        }

        /// <summary>
        /// Returns tqv unchanged. Nothing in this class keeps it within a range.
        /// </summary>
        public System.Int16 Get_icurve()
        {
            return this.tqv;
        }

        /// <summary>
        /// Returns the Int32 tqw unchanged. Negative values are not rejected here.
        /// </summary>
        public System.Int32 Get_diarraypos()
        {
            return this.tqw;
        }

        public void Set_itfxdata(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable itfxdata)
        {
            this.tqx = itfxdata;
        }

        public void Set_itfydata(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable itfydata)
        {
            this.tqy = itfydata;
        }
    }

    /// <summary>
    /// One message table entry: Ptr holds the text and bid holds the error code it belongs to.
    /// </summary>
    public class ChartErrorMessage
    {
        /// <summary>
        /// The null default never survives construction, because __init allocates a new
        /// __IecString. __MOVE relies on that, since it calls __MOVE on this Ptr.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Ptr = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
        public System.Int16 bid = 0;

        public ChartErrorMessage(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // Building Ptr in __init is what gives __getDeepCopy a target. The constructor runs
            // arm, arm runs __init, and only then does __MOVE copy the text into this Ptr.
            Ptr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bid = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartErrorMessage _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartErrorMessage(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ChartErrorMessage _MOVE_S = (ChartErrorMessage)(obj);
            // The text is moved into this entry's own Ptr rather than assigned, so two entries
            // never share a string instance through __MOVE.
            Ptr.__MOVE(_MOVE_S.Ptr);
            // bid is a plain Int16, so the copy holds its own code value.
            bid = _MOVE_S.bid;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // arm replaces Ptr with a new instance, so a reference to the old Ptr held elsewhere
            // keeps the old text.
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// The error code numbers, 0..21, plus tse = 22, which is the entry count that ttc uses as its
    /// loop bound. The codes are set in the constructor, not in __Init.
    /// </summary>
    public class ChartErrorCodes
    {
        /// <summary>
        /// The zero initializers are overwritten by the constructor, so every field except trh ends
        /// up non-zero.
        /// </summary>
        public System.Int16 trh = 0;
        public System.Int16 tri = 0;
        public System.Int16 trj = 0;
        public System.Int16 trk = 0;
        public System.Int16 trl = 0;
        public System.Int16 trm = 0;
        public System.Int16 trn = 0;
        public System.Int16 tro = 0;
        public System.Int16 trp = 0;
        public System.Int16 trq = 0;
        public System.Int16 trr = 0;
        public System.Int16 trs = 0;
        public System.Int16 trt = 0;
        public System.Int16 tru = 0;
        public System.Int16 trv = 0;
        public System.Int16 trw = 0;
        public System.Int16 trx = 0;
        public System.Int16 trz = 0;
        public System.Int16 tsa = 0;
        public System.Int16 tsb = 0;
        public System.Int16 tsc = 0;
        public System.Int16 tsd = 0;
        public System.Int16 tse = 0;

        /// <summary>
        /// Because the codes are instance fields, each instance has its own set, and any of them
        /// can be reassigned at run time. Nothing here makes them read-only.
        /// </summary>
        public ChartErrorCodes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // These values double as indexes into Trd.tre, because code n is stored at index n.
            // Any renumbering has to keep that mapping or change the lookup.
            trh = 0;
            tri = 1;
            trj = 2;
            trk = 3;
            trl = 4;
            trm = 5;
            trn = 6;
            tro = 7;
            trp = 8;
            trq = 9;
            trr = 10;
            trs = 11;
            trt = 12;
            tru = 13;
            trv = 14;
            trw = 15;
            trx = 16;
            trz = 17;
            tsa = 18;
            tsb = 19;
            tsc = 20;
            tsd = 21;
            tse = 22;
        }

        /// <summary>
        /// __Init only casts the context. It does not restore codes that were reassigned after
        /// construction.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
        }
    }

    /// <summary>
    /// These are compile-time constants, so their values are copied into the code that uses them,
    /// and changing one requires recompiling that code.
    /// </summary>
    public class Tum
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Tun = 1;
        public const System.Int16 glf = 2;
        public const System.Int16 Tuo = 3;
        public const System.Int16 Kor = 4;
    }

    /// <summary>
    /// Three values, 0 to 2, with no gaps.
    /// </summary>
    public class Tuz
    {
        public const System.Int16 bdj = 0;
        public const System.Int16 bdk = 1;
        public const System.Int16 bdl = 2;
    }

    public class Twj
    {
        /// <summary>
        /// Tum, Twj, Twr, Txx and Tyb each declare their own ha = 0. These are separate symbols
        /// with the same value, so Tum.ha and Twj.ha compare equal as numbers.
        /// </summary>
        public const System.Int16 ha = 0;
        public const System.Int16 Twk = 1;
        public const System.Int16 Twl = 2;
        public const System.Int16 Twm = 3;
    }

    public class Twr
    {
        /// <summary>
        /// Five values, 0 to 4, the same range as Tum.
        /// </summary>
        public const System.Int16 ha = 0;
        public const System.Int16 Tws = 1;
        public const System.Int16 Twt = 2;
        public const System.Int16 Twu = 3;
        public const System.Int16 Twv = 4;
    }

    public class Twz
    {
        public const System.Int16 Txa = 0;
        public const System.Int16 Txb = 1;
        public const System.Int16 Txc = 2;
    }

    public class Txe
    {
        public const System.Int16 axa = 0;
        public const System.Int16 Txf = 1;
        public const System.Int16 Txg = 2;
        public const System.Int16 Txh = 3;
    }

    /// <summary>
    /// A two-value group: Txk is 0 and Second is 1.
    /// </summary>
    public class Txj
    {
        public const System.Int16 Txk = 0;
        public const System.Int16 Second = 1;
    }

    public class Txr
    {
        public const System.Int16 Txs = 0;
        public const System.Int16 Txt = 1;
        public const System.Int16 Txu = 2;
        public const System.Int16 Txv = 3;
    }

    public class Txx
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Txy = 1;
        public const System.Int16 Txz = 2;
    }

    public class Tyb
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Tyc = 1;
        public const System.Int16 Tyd = 2;
        public const System.Int16 Tye = 3;
    }

    /// <summary>
    /// A two-value group, 0 and 1.
    /// </summary>
    public class Tyo
    {
        public const System.Int16 Typ = 0;
        public const System.Int16 Tyq = 1;
    }

    /// <summary>
    /// Line style record. qv defaults to 0xFF000000 in __init, which differs from the field
    /// initializer of 0.
    /// </summary>
    public class Tyx
    {
        /// <summary>
        /// vi starts at 1, not 0, in both the initializer and __init, so a fresh or reset Tyx never
        /// has vi at zero.
        /// </summary>
        public System.Int16 vi = 1;
        public System.Int16 agx = 0;
        public System.Int64 qv = 0;

        public Tyx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // The reset value of 1 matches the field initializer, so reading vi before and after
            // arm gives the same result.
            vi = 1;
            agx = 0;
            // This value needs 32 bits unsigned, so it is held in an Int64. An Int32 field would
            // overflow here.
            qv = 0xFF000000;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tyx _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tyx(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tyx _MOVE_S = (Tyx)(obj);
            vi = _MOVE_S.vi;
            agx = _MOVE_S.agx;
            // All three fields are value types, so a copy of Tyx shares nothing with its source.
            qv = _MOVE_S.qv;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// A record with the same layout as Tyx. li likewise gets 0xFF000000 from __init, not 0.
    /// </summary>
    public class Tyz
    {
        public System.Int16 tza = 0;
        /// <summary>
        /// tze starts at 1 in both the initializer and __init, like vi in Tyx.
        /// </summary>
        public System.Int16 tze = 1;
        public System.Int64 li = 0;

        public Tyz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            tza = 0;
            tze = 1;
            // The literal 0xFF000000 is 4278190080, which is above Int32.MaxValue but fits easily
            // in the Int64 field.
            li = 0xFF000000;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tyz _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tyz(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tyz _MOVE_S = (Tyz)(obj);
            // All three fields are copied by value, so the copy is fully independent.
            tza = _MOVE_S.tza;
            tze = _MOVE_S.tze;
            li = _MOVE_S.li;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resetting restores tze to 1 and li to 0xFF000000, not to zero.
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// Five values, 0 to 4. Like the other constant classes, Tzb has no members besides its
    /// constants.
    /// </summary>
    public class Tzb
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Kop = 1;
        public const System.Int16 Koq = 2;
        public const System.Int16 Tzc = 3;
        public const System.Int16 Tzd = 4;
    }
}
