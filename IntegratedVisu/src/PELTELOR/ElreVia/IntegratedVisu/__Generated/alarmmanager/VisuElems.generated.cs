/*
 * Defines data classes that mostly share one lifecycle. The constructor casts the context to
 * __GlobalContext and calls arm, and arm calls __init to set starting values. __getDeepCopy builds
 * a fresh instance and fills it through __MOVE, which reads each field from its argument into the
 * receiver. Teg owns a two-entry Sim array, fills it in arm and hands out copies through sil when
 * an index lies within tei..tej. Fdw.alb holds the only time-dependent logic, measuring elapsed
 * milliseconds while an input flag stays set. Several other classes carry only fixed numbers, set
 * in constructors or as const fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    using System;
    /// <summary>
    /// Holds a small table of Sim entries bounded by tei and tej. Most of its other methods return
    /// fixed results or do nothing, so sil is the only member whose result depends on arguments.
    /// </summary>
    public class Teg : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sik
    {
        /// <summary>
        /// Filled by __init with two new Sim objects and populated by arm; sil reads it only at
        /// indices between tei and tej.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] qsv;

        /// <summary>
        /// Lower bound for sil and the index of the first entry that arm fills; __init sets it to
        /// 0.
        /// </summary>
        public short tei;

        /// <summary>
        /// Upper bound for sil and the index of the second entry that arm fills; __init sets it to
        /// 1.
        /// </summary>
        public short tej;

        public Teg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // If a non-null context of another IGlobalContext type is passed, this cast throws
            // InvalidCastException, so construction fails before arm runs.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // Construction goes through arm, and arm runs __init first, so a new Teg already has
            // both Sim entries holding the values written in arm.
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Teg __ref_this = this;
            // A one-element int array holding 2 is passed to __CREATE_75 to obtain qsv. The next
            // lines write indices 0 and 1, so the returned array must have at least two slots.
            int[] param56006 = new int[1];
            param56006[0] = 2;
            __ref_this.qsv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_75(param56006, GlobalContext);
            // Each slot gets its own Sim, whose constructor runs its own arm and __init, so both
            // entries start with zeroed numbers.
            this.qsv[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim(GlobalContext);
            this.qsv[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim(GlobalContext);
            this.tei = ((short)(0));
            this.tej = ((short)(1));
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            // The new instance has already run arm, and its fields are then overwritten by __MOVE
            // with this instance's content.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Teg __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Teg(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The parameter is named __dest but acts as the source: values flow from obj into
            // this. A null obj throws NullReferenceException at the first field access, and an
            // object of another class throws at the cast.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Teg __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Teg)(obj));
            // The array content goes through __ArrayCopy.__MOVE with obj's array as the first
            // argument and the receiver's array as the second.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__dest.qsv, this.qsv, GlobalContext);
            // The bounds are copied along with the array, so sil on the receiver accepts the same
            // index range as on obj.
            this.tei = __dest.tei;
            this.tej = __dest.tej;
        }

        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Every call reruns __init, which replaces qsv with a new array of new Sim objects.
            // Any references to the earlier entries held elsewhere then stop reaching qsv.
            this.__init(GlobalContext);
            // The result is always false, and neither dbh nor baj is read.
            bool arm = false;
            // Entry tei gets 6, 1 and 4, and entry tej gets 12, 6 and 4, for qti, qum and qun. qtc
            // and sja keep the values from Sim's __init.
            this.qsv[((int)(this.tei))].qti = ((short)(6));
            this.qsv[((int)(this.tei))].qum = ((short)(1));
            this.qsv[((int)(this.tei))].qun = ((short)(4));
            this.qsv[((int)(this.tej))].qti = ((short)(12));
            this.qsv[((int)(this.tej))].qum = ((short)(6));
            this.qsv[((int)(this.tej))].qun = ((short)(4));
            return arm;
        }

        /// <summary>
        /// Has an empty body, so calling it changes no state and ckk is ignored.
        /// </summary>
        public virtual void qvs(long ckk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns a Sim for index sjb. An in-range index yields a deep copy of the stored entry,
        /// and anything else yields a freshly built Sim with zeroed numbers. Example: sjb = 1 gives
        /// a copy with qti 12, qum 6 and qun 4, while sjb = 2 or -1 gives qti 0.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim sil(sbyte sjb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // This default instance is what the caller receives whenever the range test below
            // fails.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim sil = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim(GlobalContext);
            // sjb is an sbyte and the bounds are shorts, so both sides widen to int before
            // comparing. With tei 0 and tej 1, only 0 and 1 pass.
            if (((((this.tei <= sjb)
                        && (sjb <= this.tej))))) {
                // A deep copy is returned, so changes the caller makes to the result do not reach
                // qsv. The cast relies on Sim.__getDeepCopy returning a Sim.
                sil = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim)(this.qsv[((int)(sjb))].__getDeepCopy(GlobalContext)));
            }
            return sil;
        }

        /// <summary>
        /// Always returns 2, which equals the number of indices from tei to tej inclusive (1 - 0 +
        /// 1) after __init. The initial 0 is overwritten at once.
        /// </summary>
        public virtual sbyte sjc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            sbyte sjc = ((sbyte)(0));
            sjc = ((sbyte)(2));
            return sjc;
        }

        /// <summary>
        /// Returns true unconditionally and reads no state.
        /// </summary>
        public virtual bool sjf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool sjf = false;
            sjf = ((bool)(true));
            return sjf;
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public virtual bool sjd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool sjd = false;
            sjd = ((bool)(true));
            return sjd;
        }

        /// <summary>
        /// Returns false unconditionally.
        /// </summary>
        public virtual bool sje(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool sje = false;
            sje = ((bool)(false));
            return sje;
        }
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    using System;
    /// <summary>
    /// Nine consecutive short constants from 0 to 8, with no gaps or repeats. The member named
    /// value holds 4.
    /// </summary>
    public class Tmx
    {
        public const short Rua = 0;
        public const short Rub = 1;
        public const short Ruc = 2;
        public const short Rud = 3;
        public const short value = 4;
        public const short Ruf = 5;
        public const short Rug = 6;
        public const short Ruh = 7;
        public const short ei = 8;
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
    using System;
    /// <summary>
    /// A record of three numeric shorts, a string field and one more short. Teg stores two of these
    /// and sil hands out copies of them.
    /// </summary>
    public class Sim
    {
        public short qti;

        public short qum;

        public short qun;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString qtc;

        public short sja;

        /// <summary>
        /// Runs arm, which runs __init, so every field is set before the constructor returns.
        /// </summary>
        public Sim(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.qti = ((short)(0));
            this.qum = ((short)(0));
            this.qun = ((short)(0));
            // Each __init builds a new __IecString with argument 5, so re-initialising replaces
            // the string object rather than clearing the old one.
            this.qtc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((byte)(5)));
            this.sja = ((short)(0));
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // As in Teg, obj is the source of the values, despite its name.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim)(obj));
            this.qti = __dest.qti;
            this.qum = __dest.qum;
            this.qun = __dest.qun;
            // qtc is updated through its own __MOVE rather than reassigned. This Sim therefore
            // keeps its own string object instead of taking obj's reference.
            this.qtc.__MOVE(__dest.qtc);
            this.sja = __dest.sja;
        }

        /// <summary>
        /// Only runs __init and always returns false, without reading dbh or baj.
        /// </summary>
        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces {
    
    
    /// <summary>
    /// Holds fixed long values that only the constructor assigns; __Init leaves them untouched.
    /// </summary>
    public class Foy {
        
        public long foz;
        
        public long fpa;
        
        public long fpb;
        
        public long fpc;
        
        public long fpd;
        
        public long fpe;
        
        public long fpf;
        
        public long fpg;
        
        public long fph;
        
        public long fpi;
        
        public long fpj;
        
        public long fpk;
        
        public long fpl;
        
        public long fpm;
        
        public long fpn;
        
        public long fpo;
        
        public long fpp;
        
        public long fpq;
        
        public long fpr;
        
        public long fps;
        
        public long fpt;
        
        public long fpu;
        
        public long fpv;
        
        public long fpw;
        
        public long fpx;
        
        public long fpy;
        
        public long fpz;
        
        public long fqa;
        
        public long fqb;
        
        public long fqc;
        
        public long fqd;
        
        public long fqe;
        
        public long fqf;
        
        public long fqg;
        
        public long fqh;
        
        public long fqi;
        
        public long fqj;
        
        public long fqk;
        
        public long fql;
        
        public long fqm;
        
        public long fqn;
        
        public long fqo;
        
        public long fqp;
        
        public long fqq;
        
        public long fqr;
        
        public long fqs;
        
        public long fqt;
        
        public long fqu;
        
        public long fqv;
        
        public long fqw;
        
        public long fqx;
        
        public long fqy;
        
        public long fqz;
        
        public long fra;
        
        public long frb;
        
        public long frc;
        
        public long frd;
        
        public long fre;
        
        public long frf;
        
        public long frg;
        
        public long frh;
        
        public long fri;
        
        public long frj;
        
        public long frk;
        
        public long frl;
        
        public long frm;
        
        public long frn;
        
        public long fro;
        
        public long frp;
        
        public long frq;
        
        public long frr;
        
        public long frs;
        
        public long frt;
        
        public long fru;
        
        public long frv;
        
        public long frw;
        
        public long frx;
        
        public long fry;
        
        public long frz;
        
        public long fsa;
        
        public long fsb;
        
        public long fsc;
        
        public long fsd;
        
        public long fse;
        
        public long fsf;
        
        public long fsg;
        
        public long fsh;
        
        public long fsi;
        
        public long fsj;
        
        public long fsk;
        
        public long fsl;
        
        public long fsm;
        
        public long fsn;
        
        public long fso;
        
        public long fsp;
        
        public long fsq;
        
        public long fsr;
        
        public long fss;
        
        public long fst;
        
        public long fsu;
        
        public long fsv;
        
        public long fsw;
        
        public long fsx;
        
        public long fsy;
        
        public long fsz;
        
        public long fta;
        
        public long ftb;
        
        public long ftc;
        
        public long ftd;
        
        public long fte;
        
        public long ftf;
        
        public long ftg;
        
        public long fth;
        
        public long fti;
        
        public long ftj;
        
        public long ftk;
        
        public long ftl;
        
        public long ftm;
        
        public long ftn;
        
        public long fto;
        
        public long ftp;
        
        public long ftq;
        
        public long ftr;
        
        public long fts;
        
        public long ftt;
        
        public long ftu;
        
        public long ftv;
        
        public long ftw;
        
        public long ftx;
        
        /// <summary>
        /// Values come in runs: foz to fpf are 0 to 6, fpg to fql are 10 to 41, fqm to fqy are 48
        /// to 60, fqz to frp are 513 to 529, and frq to frt are 768 to 771. fru is 0, equal to foz,
        /// and frv to ftx are 1793 to 1847.
        /// </summary>
        public Foy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.foz = 0;
            this.fpa = 1;
            this.fpb = 2;
            this.fpc = 3;
            this.fpd = 4;
            this.fpe = 5;
            this.fpf = 6;
            this.fpg = 10;
            this.fph = 11;
            this.fpi = 12;
            this.fpj = 13;
            this.fpk = 14;
            this.fpl = 15;
            this.fpm = 16;
            this.fpn = 17;
            this.fpo = 18;
            this.fpp = 19;
            this.fpq = 20;
            this.fpr = 21;
            this.fps = 22;
            this.fpt = 23;
            this.fpu = 24;
            this.fpv = 25;
            this.fpw = 26;
            this.fpx = 27;
            this.fpy = 28;
            this.fpz = 29;
            this.fqa = 30;
            this.fqb = 31;
            this.fqc = 32;
            this.fqd = 33;
            this.fqe = 34;
            this.fqf = 35;
            this.fqg = 36;
            this.fqh = 37;
            this.fqi = 38;
            this.fqj = 39;
            this.fqk = 40;
            this.fql = 41;
            this.fqm = 48;
            this.fqn = 49;
            this.fqo = 50;
            this.fqp = 51;
            this.fqq = 52;
            this.fqr = 53;
            this.fqs = 54;
            this.fqt = 55;
            this.fqu = 56;
            this.fqv = 57;
            this.fqw = 58;
            this.fqx = 59;
            this.fqy = 60;
            this.fqz = 513;
            this.fra = 514;
            this.frb = 515;
            this.frc = 516;
            this.frd = 517;
            this.fre = 518;
            this.frf = 519;
            this.frg = 520;
            this.frh = 521;
            this.fri = 522;
            this.frj = 523;
            this.frk = 524;
            this.frl = 525;
            this.frm = 526;
            this.frn = 527;
            this.fro = 528;
            this.frp = 529;
            this.frq = 768;
            this.frr = 769;
            this.frs = 770;
            this.frt = 771;
            this.fru = 0;
            this.frv = 1793;
            this.frw = 1794;
            this.frx = 1795;
            this.fry = 1796;
            this.frz = 1797;
            this.fsa = 1798;
            this.fsb = 1799;
            this.fsc = 1800;
            this.fsd = 1801;
            this.fse = 1802;
            this.fsf = 1803;
            this.fsg = 1804;
            this.fsh = 1805;
            this.fsi = 1806;
            this.fsj = 1807;
            this.fsk = 1808;
            this.fsl = 1809;
            this.fsm = 1810;
            this.fsn = 1811;
            this.fso = 1812;
            this.fsp = 1813;
            this.fsq = 1814;
            this.fsr = 1815;
            this.fss = 1816;
            this.fst = 1817;
            this.fsu = 1818;
            this.fsv = 1819;
            this.fsw = 1820;
            this.fsx = 1821;
            this.fsy = 1822;
            this.fsz = 1823;
            this.fta = 1824;
            this.ftb = 1825;
            this.ftc = 1826;
            this.ftd = 1827;
            this.fte = 1828;
            this.ftf = 1829;
            this.ftg = 1830;
            this.fth = 1831;
            this.fti = 1832;
            this.ftj = 1833;
            this.ftk = 1834;
            this.ftl = 1835;
            this.ftm = 1836;
            this.ftn = 1837;
            this.fto = 1838;
            this.ftp = 1839;
            this.ftq = 1840;
            this.ftr = 1841;
            this.fts = 1842;
            this.ftt = 1843;
            this.ftu = 1844;
            this.ftv = 1845;
            this.ftw = 1846;
            this.ftx = 1847;
        }

        /// <summary>
        /// Does nothing beyond the context cast. A caller that changes fields and then calls __Init
        /// keeps its changes, because only the constructor sets the values.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog {
    
    
    /// <summary>
    /// Two long fields, both set to 0 in the constructor and not touched by __Init.
    /// </summary>
    public class Dtn {
        
        public long dto;
        
        public long dtm;
        
        public Dtn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.dto = 0;
            this.dtm = 0;
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog {
    
    
    /// <summary>
    /// Holds fixed long values set in the constructor.
    /// </summary>
    public class Dtr {
        
        public long dts;
        
        public long dtt;
        
        public long dtu;
        
        public long dtv;
        
        public long dtw;
        
        public long dtx;
        
        public long dty;
        
        public long dtz;
        
        public Dtr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Each of dtt through dtx has exactly one distinct bit set (values 1, 2, 4, 8, 16),
            // and dty is bit 16 (65536). dts is 0.
            this.dts = 0;
            this.dtt = 1;
            this.dtu = 2;
            this.dtv = 4;
            this.dtw = 8;
            this.dtx = 16;
            this.dty = 65536;
            // 4294967295 has all 32 low bits set and exceeds the int range, so it needs the long
            // field type.
            this.dtz = 4294967295;
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr {
    
    
    /// <summary>
    /// Five long fields holding 0 through 4, assigned only in the constructor.
    /// </summary>
    public class Qmm {
        
        public long qmn;
        
        public long qmo;
        
        public long qmp;
        
        public long qmq;
        
        public long qmr;
        
        public Qmm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.qmn = 0;
            this.qmo = 1;
            this.qmp = 2;
            this.qmq = 3;
            this.qmr = 4;
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr {
    
    
    /// <summary>
    /// Four long fields holding 0 through 3, assigned only in the constructor.
    /// </summary>
    public class Qms {
        
        public long qmt;
        
        public long qmu;
        
        public long qmv;
        
        public long qmw;
        
        public Qms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.qmt = 0;
            this.qmu = 1;
            this.qmv = 2;
            this.qmw = 3;
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler {
    
    
    /// <summary>
    /// Input range limits. afk is set to 1 here, and to 2 in InputChecks2, which adds a maximum length.
    /// </summary>
    public class InputChecks : PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks {
        
        /// <summary>
        /// Set to 1 by __init, and copied as is by __MOVE.
        /// </summary>
        public short afk;
        
        /// <summary>
        /// Not assigned by __init, so it stays null after construction until set from outside or
        /// through __MOVE. Get_pmin returns it unchanged.
        /// </summary>
        public char[] eof;
        
        /// <summary>
        /// Like eof, it is left null by __init and only returned by Get_pmax.
        /// </summary>
        public char[] eog;
        
        public InputChecks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // arm only runs __init, so after construction afk is 1 and both arrays are null.
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.afk = ((short)(1));
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks)(obj));
            this.afk = __dest.afk;
            this.eof = __dest.eof;
            this.eog = __dest.eog;
        }

        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }

        /// <summary>
        /// Returns the stored array itself. A caller that writes into it changes this object's eof,
        /// along with any instance that shares it through __MOVE.
        /// </summary>
        public char[] Get_pmin() {
            return this.eof;
        }

        /// <summary>
        /// Returns the stored array itself, null until something assigns it.
        /// </summary>
        public char[] Get_pmax() {
            return this.eog;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler {
    
    
    /// <summary>
    /// Carries the same members as InputChecks plus eok, and implements both the InputChecks and
    /// InputChecks2 interfaces.
    /// </summary>
    public class InputChecks2 : PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks2, PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks {
        
        public short afk;
        
        public char[] eof;
        
        public char[] eog;
        
        /// <summary>
        /// Set to 0 by __init and exposed through Get_dimaxlen.
        /// </summary>
        public int eok;
        
        public InputChecks2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // afk is 2 here, and eok starts at 0. The arrays are left null, as in InputChecks.
            this.afk = ((short)(2));
            this.eok = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks2 __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks2(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks2 __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputChecks2)(obj));
            this.afk = __dest.afk;
            // As in InputChecks, the arrays are shared by reference and not duplicated.
            this.eof = __dest.eof;
            this.eog = __dest.eog;
            this.eok = __dest.eok;
        }

        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }

        public char[] Get_pmin() {
            return this.eof;
        }

        public char[] Get_pmax() {
            return this.eog;
        }

        /// <summary>
        /// Returns eok unchanged, so it is 0 unless eok is assigned from outside or through __MOVE.
        /// </summary>
        public int Get_dimaxlen() {
            return this.eok;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler {
    
    
    /// <summary>
    /// Pairs a short with a string field. After construction big is 0 and xta is a new __IecString
    /// built with argument 40.
    /// </summary>
    public class Xsx {
        
        public short big;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString xta;
        
        public Xsx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.big = ((short)(0));
            // A new string object is created on every __init, replacing any previous one.
            this.xta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40);
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Xsx __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Xsx(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        /// <summary>
        /// Values are read from obj into this. A null obj throws at the first field access.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Xsx __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Xsx)(obj));
            this.big = __dest.big;
            // xta is filled through its own __MOVE rather than reassigned, so this instance keeps
            // its own string object.
            this.xta.__MOVE(__dest.xta);
        }

        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler {
    
    
    /// <summary>
    /// Three short constants with the values 0, 1 and 2.
    /// </summary>
    public class Xsy {
        
        public const short bhh = 0;
        
        public const short aha = 1;
        
        public const short Xsz = 2;
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    using System;
    /// <summary>
    /// A record whose hrw field has the same type, so instances can point to one another in a
    /// chain. Its other fields are two string arrays and a short.
    /// </summary>
    public class Hrv
    {
        /// <summary>
        /// Null after __init. Because it refers to another Hrv, following it repeatedly walks a
        /// chain that ends at the first null.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hrv hrw;

        /// <summary>
        /// Left null by __init, as is hry, so code reading them must handle null until they are
        /// assigned.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] hrx;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] hry;

        /// <summary>
        /// Set to 0 by __init.
        /// </summary>
        public short vc;

        public Hrv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.hrw = null;
            this.hrx = null;
            this.hry = null;
            this.vc = ((short)(0));
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hrv __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hrv(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hrv __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hrv)(obj));
            // All reference fields are assigned directly, so a deep copy of an Hrv shares hrw, hrx
            // and hry with the original. Writing an array element through one is seen through the
            // other.
            this.hrw = __dest.hrw;
            this.hrx = __dest.hrx;
            this.hry = __dest.hry;
            this.vc = __dest.vc;
        }

        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    using System;
    /// <summary>
    /// Three short constants with the values 0, 1 and 2.
    /// </summary>
    public class Imh
    {
        public const short blo = 0;
        public const short Imi = 1;
        public const short Imj = 2;
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.standard {
    
    
    /// <summary>
    /// Measures how long fdz has stayed true, in milliseconds from Environment.TickCount, against
    /// the limit sz. alb must be called repeatedly for the state to advance.
    /// </summary>
    public class Fdw {
        
        /// <summary>
        /// Holds fdz as it was at the end of the previous alb call, so a rising edge can be
        /// detected.
        /// </summary>
        public bool fdx;
        
        /// <summary>
        /// Tick count captured on the call where fdz turns true; the elapsed time is measured from
        /// this value.
        /// </summary>
        public long fdy;
        
        /// <summary>
        /// Input flag read by alb. While it is true the timer runs, and when it is false the
        /// outputs reset.
        /// </summary>
        public bool fdz;
        
        /// <summary>
        /// Limit in milliseconds. Once the elapsed time reaches it, fea is set and feb is clamped
        /// to this value.
        /// </summary>
        public long sz;
        
        /// <summary>
        /// Becomes true once the elapsed time reaches sz, and stays true until fdz turns false.
        /// </summary>
        public bool fea;
        
        /// <summary>
        /// Elapsed milliseconds since the rising edge, capped at sz, and 0 while fdz is false.
        /// </summary>
        public long feb;
        
        public Fdw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.fdx = false;
            this.fdy = 0;
            this.fdz = false;
            this.sz = 0;
            this.fea = false;
            this.feb = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __local__GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.standard.Fdw __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.standard.Fdw(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.standard.Fdw __dest = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.standard.Fdw)(obj));
            this.fdx = __dest.fdx;
            this.fdy = __dest.fdy;
            this.fdz = __dest.fdz;
            this.sz = __dest.sz;
            this.fea = __dest.fea;
            this.feb = __dest.feb;
        }

        public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }

        /// <summary>
        /// Example with sz = 500: fdz turns true at tick 10000, so fdy = 10000. A call at tick
        /// 10300 gives feb 300 with fea still false, and a call at 10600 gives 600, which sets fea
        /// and clamps feb to 500.
        /// </summary>
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (this.fdz) {
                // A rising edge means fdz is true now and fdx is still false from the previous
                // call. Only then is the start tick taken, so later calls keep measuring from the
                // same point.
                if (!this.fdx) {
                    this.fdy = System.Environment.TickCount;
                }
                // Once fea is set, feb is no longer recomputed, so it stays at sz until fdz drops.
                if (!this.fea) {
                    this.feb = (System.Environment.TickCount - this.fdy);
                    // With sz = 0, the rising-edge call already gives feb 0 >= 0, so fea becomes
                    // true on that first call.
                    if ((this.feb >= this.sz)) {
                        this.fea = true;
                        this.feb = this.sz;
                    }
                }
            }
            else {
                // Dropping fdz clears both outputs at once. fdy is left alone, because the next
                // rising edge overwrites it.
                this.fea = false;
                this.feb = 0;
            }
            // This runs last, so on the next call fdx still holds this call's input, which the
            // rising-edge test needs.
            this.fdx = this.fdz;
        }
    }
}
