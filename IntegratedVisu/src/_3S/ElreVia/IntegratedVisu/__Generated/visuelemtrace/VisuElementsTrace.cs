/*
 * These classes hold data for a trace visualisation element, and all follow one lifecycle. Each
 * constructor calls arm, which calls __init to give every member a fresh object. __getDeepCopy
 * builds a new instance and fills it through __MOVE: nested objects are replaced by their own deep
 * copies, while strings and arrays are copied into the targets that __init already made. Tog turns
 * one status code into an error message that callers read in order. Tmq builds an axis
 * configuration through a global helper.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuInterfaceExtensions.Trace;
using _3S.ElreVia.VisuInterfaceExtensions.FPlot;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// Tmq adds no fields to Swm. Its copy and init overrides therefore have nothing of their own
    /// to copy or set up.
    /// </summary>
    public class Tmq : Swm, IVisuFbConfigurationHelper2, IVisuFbConfigurationHelper
    {
        public Tmq(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
    
        /// <summary>
        /// Calls base.__init before anything else, so inherited members are ready before this
        /// class's own setup runs.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
        }
    
        public override Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            Tmq _deepCopy = new Tmq(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
    
        /// <summary>
        /// There are no fields to copy here. The cast throws InvalidCastException if obj is not a
        /// Tmq.
        /// </summary>
        public override void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Tmq copySource = (Tmq)obj;
        }
    
        /// <summary>
        /// The flags dtl and baj are not read. The call only reruns __init and always returns
        /// false.
        /// </summary>
        public override bool arm(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    
        public override void alb(IGlobalContext GlobalContext)
        {
        }
    
        /// <summary>
        /// The Rtf made on the first line is replaced by the result of syx, so the returned object
        /// is the one syx builds. The formatter szb is then attached to it. The cast to Rtf throws
        /// if syx returns some other implementation.
        /// </summary>
        public virtual IVisuStructPlotAxisConfig ConvertAxisSettings2(IAxisSettings rpp, short syw, bool sga, IAxisValueFormatter szb, IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            IVisuStructPlotAxisConfig ret = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Rtf(GlobalContext);
            ret = _globals.Visuelemtrace.syx(rpp, syw, sga, GlobalContext);
            ((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Rtf)ret).rtt = szb;
            return ret;
        }
    }

    /// <summary>
    /// Tmt holds one Ea and one Ed. Initialize gives them fixed starting values, and tmy and tmz
    /// hand out copies instead of the stored objects.
    /// </summary>
    public class Tmt
    {
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea tmu;
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed tmv;

        public Tmt(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
    
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            tmu = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            tmv = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
        }
    
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            Tmt _deepCopy = new Tmt(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
    
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Tmt copySource = (Tmt)obj;
            // Each member is deep-copied, so the source and the target share no nested objects.
            // This relies on the source's members being non-null, which __init ensures for any
            // constructed instance.
            tmu = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)copySource.tmu.__getDeepCopy(GlobalContext);
            tmv = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)copySource.tmv.__getDeepCopy(GlobalContext);
        }
    
        public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    
        /// <summary>
        /// Initialize needs the members that __init creates, and the constructor's arm call
        /// provides them. Calling it again resets the four values, overwriting any changes.
        /// </summary>
        public virtual void Initialize(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            // Only the low 32 bits of apv are kept. For a 64-bit value such as 0x100000005, the
            // stored result would be 5.
            tmu.qv = (_globals.Visuelembase.E.apv & 0xFFFFFFFF);
            tmv.vi = 1;
            tmv.agw = 1;
            tmv.agx = 0;
        }
    
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    
        /// <summary>
        /// Returns an independent copy of tmu, so a caller that edits the result leaves the stored
        /// member unchanged. The value is copied twice, and the two objects allocated first are
        /// overwritten.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea tmy(IGlobalContext GlobalContext)
        {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea ret = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea ipret = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            ipret = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)tmu.__getDeepCopy(GlobalContext);
            ret = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)ipret.__getDeepCopy(GlobalContext);
            return ret;
        }
    
        /// <summary>
        /// Works like tmy but for tmv: the caller gets a copy of the Ed member, never the member
        /// itself.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed tmz(IGlobalContext GlobalContext)
        {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed ret = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed ipret = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            ipret = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)tmv.__getDeepCopy(GlobalContext);
            ret = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)ipret.__getDeepCopy(GlobalContext);
            return ret;
        }
    }

    /// <summary>
    /// Tnb groups three Ij members. Each is created in __init and replaced by a deep copy of the
    /// source's member in __MOVE.
    /// </summary>
    public class Tnb
    {
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij tnc;
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij tnd;
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij tne;

        public Tnb(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
    
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            tnc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
            tnd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
            tne = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
        }
    
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            Tnb _deepCopy = new Tnb(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
    
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Tnb copySource = (Tnb)obj;
            tnc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)copySource.tnc.__getDeepCopy(GlobalContext);
            tnd = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)copySource.tnd.__getDeepCopy(GlobalContext);
            tne = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)copySource.tne.__getDeepCopy(GlobalContext);
        }
    
        public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    }

    /// <summary>
    /// Tnh holds two Tni objects and two IEC strings. The objects are replaced by deep copies,
    /// while the strings keep their instances and receive the source text.
    /// </summary>
    public class Tnh
    {
        public Tni osi;
        public Tni osr;
        public __IecString tnr;
        public __IecString tns;

        public Tnh(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
    
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            osi = new Tni(GlobalContext);
            osr = new Tni(GlobalContext);
            tnr = new __IecString();
            tns = new __IecString();
        }
    
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            Tnh _deepCopy = new Tnh(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
    
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Tnh copySource = (Tnh)obj;
            osi = (Tni)copySource.osi.__getDeepCopy(GlobalContext);
            osr = (Tni)copySource.osr.__getDeepCopy(GlobalContext);
            // Text is moved into the strings that __init created instead of swapping references,
            // so this instance never shares a string object with copySource.
            tnr.__MOVE(copySource.tnr);
            tns.__MOVE(copySource.tns);
        }
    
        public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    }

    /// <summary>
    /// Tog collects error messages. GetErrorCount2 or GetErrorCount records messages and sets tok,
    /// GetFirstError resets the read cursor tol, and GetNextError returns one message per call
    /// until none are left.
    /// </summary>
    public class Tog : IErrorContainer2, IErrorContainer
    {
        /// <summary>
        /// Message buffer. __init makes it with a single slot, so at most one message is held at a
        /// time.
        /// </summary>
        public __IecString[] toj;
        /// <summary>
        /// tok counts the messages recorded by the last GetErrorCount2 call. tol is the index of
        /// the next message that GetNextError will return.
        /// </summary>
        public short tok;
        public short tol;
        public _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Sta ton;

        public Tog(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
    
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            // The array holds one element, index 0. GetErrorCount2 resets tok to 0 before adding
            // at most one message, so writing toj[tok] always stays within bounds.
            toj = __ArrayCopy.__CREATE_10(new int[]{1}, GlobalContext);
            (toj[0]) = new __IecString();
            tok = 0;
            tol = 0;
            ton = new _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Sta(GlobalContext);
        }
    
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            Tog _deepCopy = new Tog(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
    
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Tog copySource = (Tog)obj;
            // The source's messages are copied into this instance's existing array instead of
            // sharing the source's array.
            __ArrayCopy.__MOVE(copySource.toj, toj, GlobalContext);
            tok = copySource.tok;
            tol = copySource.tol;
            ton = (_3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Sta)copySource.ton.__getDeepCopy(GlobalContext);
        }
    
        public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    
        /// <summary>
        /// Resetting tol first means the whole list is read again from the start. If nothing was
        /// recorded, the result is an empty string.
        /// </summary>
        public virtual string GetFirstError(IGlobalContext GlobalContext)
        {
            string ret = "";
            this.tol = 0;
            ret = GetNextError(GlobalContext);
            return ret;
        }
    
        /// <summary>
        /// Recomputes the message list from the status code ton.stb and returns how many messages
        /// it now holds, 0 or 1. The read cursor tol is not reset, so callers use GetFirstError to
        /// start reading.
        /// </summary>
        public virtual short GetErrorCount2(IErrorChecker ssp, IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            short ret = (short)0;
            short i = (short)0;
            __IecString te1 = new __IecString();
            __IecString te2 = new __IecString();
            __IecString te3 = new __IecString();
            bool te4 = false;
            this.tok = 0;
            // A status equal to Hig.hih counts as no error. In that case nothing is recorded and
            // the result stays 0.
            if (_globals.Cmperrors2interfaces.Hig.hih != ton.stb) {
                te4 = true;
                // te4 starts true, so every status other than hih is recorded unless a checker
                // other than E.yd is given. Such a checker decides through IsErrorToVisualize.
                if ((object)ssp != _globals.Visuelembase.E.yd) {
                    te4 = ssp.IsErrorToVisualize(ton.stb, (IGlobalContext)GlobalContext);
                }
                if (te4) {
                    // Four codes (30456, 30441, 30444 and 30440) get predefined message texts. Any
                    // other code gets a generated message; for example, stb 12 gives "Error 12
                    // occurred.".
                    if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30456) {
                        (toj[this.tok]).__MOVE(__GlobalContext.__lit74);
                    }
                    else if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30441) {
                        (toj[this.tok]).__MOVE(__GlobalContext.__lit75);
                    }
                    else if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30444) {
                        (toj[this.tok]).__MOVE(__GlobalContext.__lit76);
                    }
                    else if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30440) {
                        (toj[this.tok]).__MOVE(__GlobalContext.__lit77);
                    }
                    else {
                        (toj[this.tok]).__MOVE(__IecString.__CONCAT(__IecString.__CONCAT("Error ", __ConversionFunctions.UDINT_TO_STRING(ton.stb)), " occurred."));
                    }
                    // After one message has been stored, tok becomes 1, so GetNextError can return
                    // exactly that message.
                    this.tok = (short)(tok + 1);
                }
            }
            ret = this.tok;
            return ret;
        }
    
        /// <summary>
        /// Returns the message at tol and moves tol forward. Once tol reaches tok, every later call
        /// returns an empty string until GetFirstError resets the cursor.
        /// </summary>
        public virtual string GetNextError(IGlobalContext GlobalContext)
        {
            string ret = "";
            if (tol < tok) {
                ret = toj[tol].GetString();
                this.tol = (short)(tol + 1);
            }
            else {
                ret = "";
            }
            return ret;
        }
    
        /// <summary>
        /// Passes null as the checker, so GetErrorCount2 only filters by comparing the checker
        /// against E.yd.
        /// </summary>
        public virtual short GetErrorCount(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            short ret = (short)0;
            ret = GetErrorCount2(null, GlobalContext);
            return ret;
        }
    
        /// <summary>
        /// tor is true only for codes 30456, 30441 and 30444. Code 30440 has its own message in
        /// GetErrorCount2 but makes tor return false, as does every other code.
        /// </summary>
        public virtual bool tor(IGlobalContext GlobalContext)
        {
            bool ret = false;
            bool tou = false;
            if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30456) {
                tou = true;
            }
            else if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30441) {
                tou = true;
            }
            else if (__ConversionFunctions.UDINT_TO_INT(ton.stb) == 30444) {
                tou = true;
            }
            else {
            }
            ret = tou;
            return ret;
        }
    }

    /// <summary>
    /// Tsr holds two 64-bit values and a fixed array of 20 Rll elements, with indices 0 to 19.
    /// </summary>
    public class Tsr
    {
        public long svc;
        public long svd;
        public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Rll[] tss;

        public Tsr(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
    
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            svc = 0;
            svd = 0;
            int I = (int)0;
            tss = __ArrayCopy.__CREATE_45(new int[]{20}, GlobalContext);
            // Every slot gets its own Rll, so later code and __MOVE never meet a null entry.
            for(I = (int)0; I <= 19; I++) {
                (tss[I]) = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Rll(GlobalContext);
            }
        }
    
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globals = (__GlobalContext)GlobalContext;
            Tsr _deepCopy = new Tsr(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
    
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Tsr copySource = (Tsr)obj;
            svc = copySource.svc;
            svd = copySource.svd;
            // Copies the source's elements into this instance's existing 20-element array, leaving
            // svc and svd as plain value copies.
            __ArrayCopy.__MOVE(copySource.tss, tss, GlobalContext);
        }
    
        public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    }

}
