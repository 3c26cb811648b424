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
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tqg = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint);
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tqh = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint);
        public System.Int16 vi = 0;
        public System.Int64 ane = 0;
        public System.Int64 tqi = 0;
        public ChildSlots tpz = default(ChildSlots);
        public System.Boolean tqa = false;
        /// <summary>
        /// Construction runs arm, which calls __init, so every field gets its default value and the
        /// nested objects are freshly allocated.
        /// </summary>
        public Tqf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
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
            Tqf _MOVE_S = (Tqf)(obj);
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

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqj _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqj(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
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
        public System.Int16 tqr = 0;

        public Tqq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            azb = null;
            tqr = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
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
        public System.Int16 jjl = 0;
        public System.Int16 tqt = 0;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider tqu = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider);
        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure nfe = default(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure);
        public System.Int16 tqv = 0;
        public System.Int32 tqw = 0;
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

        public void Set_itfdataprovider(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider itfdataprovider)
        {
            this.tqu = itfdataprovider;
        }

        public void Set_itfstringapproxmeasurer(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure itfstringapproxmeasurer)
        {
            this.nfe = itfstringapproxmeasurer;
        }

        public System.Int16 Get_icurve()
        {
            return this.tqv;
        }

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
    /// Error-code message table. It holds 22 text/code pairs that are built in __init, and ttc
    /// looks up a message in it.
    /// </summary>
    public class Trd
    {
        public Trf[] tre = default(Trf[]);

        public Trd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trd _this = this;
            System.Int32 i = 0;
            // The table size of 22 must match Trg.tse, since ttc loops up to tse - 1 and does no
            // separate length check.
            tre = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_56(new System.Int32[] { 22 }, GlobalContext);
            for (i = 0; i < 22; i++)
            {
                tre[i] = new Trf(GlobalContext);
            }
            // Each entry pairs a literal text with its code from Trg. Entry i gets code i, because
            // Trg numbers trh..tsd as 0..21 in the same order. Reordering either list would break
            // the pairing between text and code.
            tre[0].Ptr.__MOVE(__GlobalContext.__lit0);
            tre[0].bid = _context.Visuelemxychart.Trg.trh;
            tre[1].Ptr.__MOVE(__GlobalContext.__lit98);
            tre[1].bid = _context.Visuelemxychart.Trg.tri;
            tre[2].Ptr.__MOVE(__GlobalContext.__lit99);
            tre[2].bid = _context.Visuelemxychart.Trg.trj;
            tre[3].Ptr.__MOVE(__GlobalContext.__lit100);
            tre[3].bid = _context.Visuelemxychart.Trg.trk;
            tre[4].Ptr.__MOVE(__GlobalContext.__lit101);
            tre[4].bid = _context.Visuelemxychart.Trg.trl;
            tre[5].Ptr.__MOVE(__GlobalContext.__lit102);
            tre[5].bid = _context.Visuelemxychart.Trg.trm;
            tre[6].Ptr.__MOVE(__GlobalContext.__lit103);
            tre[6].bid = _context.Visuelemxychart.Trg.trn;
            tre[7].Ptr.__MOVE(__GlobalContext.__lit104);
            tre[7].bid = _context.Visuelemxychart.Trg.tro;
            tre[8].Ptr.__MOVE(__GlobalContext.__lit105);
            tre[8].bid = _context.Visuelemxychart.Trg.trp;
            tre[9].Ptr.__MOVE(__GlobalContext.__lit106);
            tre[9].bid = _context.Visuelemxychart.Trg.trq;
            tre[10].Ptr.__MOVE(__GlobalContext.__lit107);
            tre[10].bid = _context.Visuelemxychart.Trg.trr;
            tre[11].Ptr.__MOVE(__GlobalContext.__lit108);
            tre[11].bid = _context.Visuelemxychart.Trg.trs;
            tre[12].Ptr.__MOVE(__GlobalContext.__lit109);
            tre[12].bid = _context.Visuelemxychart.Trg.trt;
            tre[13].Ptr.__MOVE(__GlobalContext.__lit110);
            tre[13].bid = _context.Visuelemxychart.Trg.tru;
            tre[14].Ptr.__MOVE(__GlobalContext.__lit111);
            tre[14].bid = _context.Visuelemxychart.Trg.trv;
            tre[15].Ptr.__MOVE(__GlobalContext.__lit112);
            tre[15].bid = _context.Visuelemxychart.Trg.trw;
            tre[16].Ptr.__MOVE(__GlobalContext.__lit113);
            tre[16].bid = _context.Visuelemxychart.Trg.trx;
            tre[17].Ptr.__MOVE(__GlobalContext.__lit114);
            tre[17].bid = _context.Visuelemxychart.Trg.trz;
            tre[18].Ptr.__MOVE(__GlobalContext.__lit115);
            tre[18].bid = _context.Visuelemxychart.Trg.tsa;
            tre[19].Ptr.__MOVE(__GlobalContext.__lit116);
            tre[19].bid = _context.Visuelemxychart.Trg.tsb;
            tre[20].Ptr.__MOVE(__GlobalContext.__lit117);
            tre[20].bid = _context.Visuelemxychart.Trg.tsc;
            tre[21].Ptr.__MOVE(__GlobalContext.__lit118);
            tre[21].bid = _context.Visuelemxychart.Trg.tsd;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trd _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trd(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Trd _MOVE_S = (Trd)(obj);
            // Copies the array through __ArrayCopy.__MOVE into the existing tre, so the target
            // keeps its own 22 entries instead of sharing the source array.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_MOVE_S.tre, tre, GlobalContext);
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }

        /// <summary>
        /// Returns the text for error code ttd, looked up by id in tre. A code equal to Trg.trh
        /// gives an empty string, with no suffix even when tte is set. A code not found in the
        /// table falls back to the entry at index Trg.tri. When tte is true, the code is appended
        /// after the text, e.g. code 5 gives the text of entry 5 followed by " (msgId: 5)".
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ttc(System.Int16 ttd, System.Boolean tte, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ttf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            System.Int16 ttg = 0;
            System.Int16 tth = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tti = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // Checked before the search, so code 0 returns the empty ttf at once rather than the
            // text stored at tre[0].
            if (ttd == _context.Visuelemxychart.Trg.trh)
            {
                return ttf;
            }
            // Default result index for an unknown code. It is set before the loop, so a failed
            // search leaves it in place and the text at tre[1] is returned.
            tth = _context.Visuelemxychart.Trg.tri;
            ttg = 0;
            // Scans indexes 0 to Trg.tse - 1, which is 0 to 21. This relies on tre holding at
            // least Trg.tse entries; __init creates exactly 22, so raising tse alone would index
            // past the end.
            for (; !(ttg > _context.Visuelemxychart.Trg.tse - 1); ttg += 1)
            {
                // The first match wins. A duplicate bid later in the table is never reached.
                if (tre[ttg].bid == ttd)
                {
                    tth = ttg;
                    break;
                }
            }
            // The suffix is built in tti and then appended, so a found code and the fallback both
            // get the same " (msgId: n)" tail. The number shown is always the requested code, even
            // when the text comes from the fallback entry.
            if (tte)
            {
                tti.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(" (msgId: ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(ttd)));
                tti.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(tti, ")"));
                ttf.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(tre[tth].Ptr, tti));
            }
            else
            {
                ttf.__MOVE(tre[tth].Ptr);
            }
            return ttf;
        }

        /// <summary>
        /// Empty method; calling it has no effect.
        /// </summary>
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }

    /// <summary>
    /// One message table entry: Ptr holds the text and bid holds the error code it belongs to.
    /// </summary>
    public class Trf
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Ptr = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
        public System.Int16 bid = 0;

        public Trf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            Ptr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bid = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trf _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trf(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Trf _MOVE_S = (Trf)(obj);
            // The text is moved into this entry's own Ptr rather than assigned, so two entries
            // never share a string instance through __MOVE.
            Ptr.__MOVE(_MOVE_S.Ptr);
            bid = _MOVE_S.bid;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    /// <summary>
    /// The error code numbers, 0..21, plus tse = 22, which is the entry count that ttc uses as its
    /// loop bound. The codes are set in the constructor, not in __Init.
    /// </summary>
    public class Trg
    {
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

        public Trg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
        }
    }

    /// <summary>
    /// Visual style settings for the chart: background, image, zero line, grid, cursor and focus.
    /// tus is the only nested object, and it is deep-copied on __MOVE.
    /// </summary>
    public class Tuk : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStruct
    {
        public System.Int16 tul = 1;
        public System.Int32 tup = 0;
        public System.Int16 tuq = 0;
        public System.Int32 tur = 0;
        public Tut tus = default(Tut);
        public System.String twf = "";
        public System.Int16 twg = 1;
        public System.Int32 twh = 0;
        public System.Int16 twi = 0;
        public System.Int16 twn = 0;
        public System.Int16 two = 1;
        public System.Int32 twp = 0;
        public System.Int16 twq = 0;
        public System.Int16 tww = 0;
        public System.Int32 twx = 0;
        public System.Int16 twy = 0;
        public System.Int16 txd = 0;
        public System.Int16 txi = 0;
        public System.Int16 txl = 0;
        public System.Int32 txm = 0;
        public System.Int16 txn = 0;
        public System.Int32 txo = 0;
        public System.String txp = "";
        public System.Int16 txq = 0;
        public System.Int16 txw = 0;
        public System.Int16 tya = 0;
        public System.Int16 tyf = 0;
        public System.Boolean tyg = false;
        public System.Int16 tyh = 0;
        public System.Boolean tyi = false;
        public System.Int64 tyj = 0;
        public System.Int16 tyk = 0;
        public System.Int16 tyl = 0;

        public Tuk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            tul = 1;
            // The colour defaults come from Visufplot.ahd, so __init needs that context to be set
            // up before any Tuk is created.
            tup = _context.Visufplot.ahd.tvx;
            tuq = _context.Visufplot.ahd.twa;
            tur = _context.Visufplot.ahd.tvx;
            tus = new Tut(GlobalContext);
            twf = "";
            twg = 1;
            twh = _context.Visufplot.ahd.tvd;
            twi = 0;
            twn = 0;
            two = 1;
            twp = 0;
            twq = 0;
            tww = 0;
            twx = _context.Visufplot.ahd.tvd;
            twy = 0;
            txd = 0;
            txi = 0;
            txl = 0;
            txm = _context.Visufplot.ahd.tvd;
            txn = 0;
            txo = _context.Visufplot.ahd.tvd;
            txp = "";
            txq = 0;
            txw = 0;
            tya = 0;
            tyf = 0;
            tyg = false;
            tyh = 0;
            tyi = false;
            tyj = 0;
            tyk = 0;
            tyl = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tuk _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tuk(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tuk _MOVE_S = (Tuk)(obj);
            tul = _MOVE_S.tul;
            tup = _MOVE_S.tup;
            tuq = _MOVE_S.tuq;
            tur = _MOVE_S.tur;
            // A deep copy keeps each Tuk's gradient independent. The plain fields and strings are
            // copied by value or reference.
            tus = (Tut)_MOVE_S.tus.__getDeepCopy(GlobalContext);
            twf = _MOVE_S.twf;
            twg = _MOVE_S.twg;
            twh = _MOVE_S.twh;
            twi = _MOVE_S.twi;
            twn = _MOVE_S.twn;
            two = _MOVE_S.two;
            twp = _MOVE_S.twp;
            twq = _MOVE_S.twq;
            tww = _MOVE_S.tww;
            twx = _MOVE_S.twx;
            twy = _MOVE_S.twy;
            txd = _MOVE_S.txd;
            txi = _MOVE_S.txi;
            txl = _MOVE_S.txl;
            txm = _MOVE_S.txm;
            txn = _MOVE_S.txn;
            txo = _MOVE_S.txo;
            txp = _MOVE_S.txp;
            txq = _MOVE_S.txq;
            txw = _MOVE_S.txw;
            tya = _MOVE_S.tya;
            tyf = _MOVE_S.tyf;
            tyg = _MOVE_S.tyg;
            tyh = _MOVE_S.tyh;
            tyi = _MOVE_S.tyi;
            tyj = _MOVE_S.tyj;
            tyk = _MOVE_S.tyk;
            tyl = _MOVE_S.tyl;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }

        public void Set_ebackgroundtype(System.Int16 ebackgroundtype)
        {
            this.tul = ebackgroundtype;
        }

        public void Set_dicolorbg(System.Int32 dicolorbg)
        {
            this.tup = dicolorbg;
        }

        public void Set_btranspbg(System.Int16 btranspbg)
        {
            this.tuq = btranspbg;
        }

        public void Set_dicolorsecondbg(System.Int32 dicolorsecondbg)
        {
            this.tur = dicolorsecondbg;
        }

        /// <summary>
        /// The cast requires bggradient to be a Tut. Any other implementation of the gradient
        /// interface throws InvalidCastException. A null value is kept as null.
        /// </summary>
        public void Set_bggradient(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient bggradient)
        {
            this.tus = (Tut)(bggradient);
        }

        public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient Get_bggradient()
        {
            return this.tus;
        }

        public void Set_wsipimage(System.String wsipimage)
        {
            this.twf = wsipimage;
        }

        public void Set_eimgstyle(System.Int16 eimgstyle)
        {
            this.twg = eimgstyle;
        }

        public void Set_diimgtranspcolor(System.Int32 diimgtranspcolor)
        {
            this.twh = diimgtranspcolor;
        }

        public void Set_ezline(System.Int16 ezline)
        {
            this.twi = ezline;
        }

        public void Set_ezlinestyle(System.Int16 ezlinestyle)
        {
            this.twn = ezlinestyle;
        }

        public void Set_izlinewidth(System.Int16 izlinewidth)
        {
            this.two = izlinewidth;
        }

        public void Set_dizlinecolor(System.Int32 dizlinecolor)
        {
            this.twp = dizlinecolor;
        }

        public void Set_egrid(System.Int16 egrid)
        {
            this.twq = egrid;
        }

        public void Set_eglinestyle(System.Int16 eglinestyle)
        {
            this.tww = eglinestyle;
        }

        public void Set_digcolor(System.Int32 digcolor)
        {
            this.twx = digcolor;
        }

        public void Set_ecursor(System.Int16 ecursor)
        {
            this.twy = ecursor;
        }

        public void Set_ecursortype(System.Int16 ecursortype)
        {
            this.txd = ecursortype;
        }

        public void Set_ecursorstylem(System.Int16 ecursorstylem)
        {
            this.txl = ecursorstylem;
        }

        public void Set_dicursorcolorm(System.Int32 dicursorcolorm)
        {
            this.txm = dicursorcolorm;
        }

        public void Set_ecursorstyles(System.Int16 ecursorstyles)
        {
            this.txn = ecursorstyles;
        }

        public void Set_dicursorcolors(System.Int32 dicursorcolors)
        {
            this.txo = dicursorcolors;
        }

        public void Set_wsfocus(System.String wsfocus)
        {
            this.txp = wsfocus;
        }
    }

    public class Tum
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Tun = 1;
        public const System.Int16 glf = 2;
        public const System.Int16 Tuo = 3;
        public const System.Int16 Kor = 4;
    }

    /// <summary>
    /// Gradient settings. tva defaults to true in __init, although its field initializer says
    /// false, so a constructed object starts with two colours enabled.
    /// </summary>
    public class Tut : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructGradient
    {
        public System.Int32 tuu = 0;
        public System.Int16 tuv = 0;
        public System.Int32 tuw = 0;
        public System.Int16 tux = 0;
        public System.Int16 wr = 0;
        public System.Int16 dcb = 0;
        public System.Int16 dcc = 0;
        public System.Int16 tuy = 1;
        public System.Boolean tva = false;
        public System.Int16 asd = 0;
        public System.Int64 tvb = 0;

        public Tut(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            tuu = _context.Visufplot.ahd.ihr;
            tuv = _context.Visufplot.ahd.twa;
            tuw = _context.Visufplot.ahd.ihs;
            tux = _context.Visufplot.ahd.twa;
            wr = 0;
            dcb = 0;
            dcc = 0;
            tuy = 1;
            // This overrides the field initializer. Because the constructor always calls __init,
            // every new instance ends up with true.
            tva = true;
            asd = 0;
            tvb = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tut _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tut(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Tut _MOVE_S = (Tut)(obj);
            tuu = _MOVE_S.tuu;
            tuv = _MOVE_S.tuv;
            tuw = _MOVE_S.tuw;
            tux = _MOVE_S.tux;
            wr = _MOVE_S.wr;
            dcb = _MOVE_S.dcb;
            dcc = _MOVE_S.dcc;
            tuy = _MOVE_S.tuy;
            tva = _MOVE_S.tva;
            asd = _MOVE_S.asd;
            tvb = _MOVE_S.tvb;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }

        public void Set_dicolor1(System.Int32 dicolor1)
        {
            this.tuu = dicolor1;
        }

        public void Set_btranspcolor1(System.Int16 btranspcolor1)
        {
            this.tuv = btranspcolor1;
        }

        public void Set_dicolor2(System.Int32 dicolor2)
        {
            this.tuw = dicolor2;
        }

        public void Set_btranspcolor2(System.Int16 btranspcolor2)
        {
            this.tux = btranspcolor2;
        }

        public void Set_iangle(System.Int16 iangle)
        {
            this.wr = iangle;
        }

        public void Set_icenterx(System.Int16 icenterx)
        {
            this.dcb = icenterx;
        }

        public void Set_icentery(System.Int16 icentery)
        {
            this.dcc = icentery;
        }

        public void Set_egradienttype(System.Int16 egradienttype)
        {
            this.tuy = egradienttype;
        }

        public void Set_xusetwocolors(System.Boolean xusetwocolors)
        {
            this.tva = xusetwocolors;
        }

        public void Set_ibrightness(System.Int16 ibrightness)
        {
            this.asd = ibrightness;
        }

        public void Set_dwcolorbrightness(System.Int64 dwcolorbrightness)
        {
            this.tvb = dwcolorbrightness;
        }
    }

    public class Tuz
    {
        public const System.Int16 bdj = 0;
        public const System.Int16 bdk = 1;
        public const System.Int16 bdl = 2;
    }

    public class Twj
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Twk = 1;
        public const System.Int16 Twl = 2;
        public const System.Int16 Twm = 3;
    }

    public class Twr
    {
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
            tza = _MOVE_S.tza;
            tze = _MOVE_S.tze;
            li = _MOVE_S.li;
        }

        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }

    public class Tzb
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Kop = 1;
        public const System.Int16 Koq = 2;
        public const System.Int16 Tzc = 3;
        public const System.Int16 Tzd = 4;
    }
}
