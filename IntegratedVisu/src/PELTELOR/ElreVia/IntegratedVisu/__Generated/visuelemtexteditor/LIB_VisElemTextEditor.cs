/*
 * Sets up default values for a text editor element and a few tables of numeric codes.
 * TextEditorFontDefaults and Lbz share one lifecycle: the constructor calls arm, and arm calls
 * __init to assign the starting values. Their __getDeepCopy builds a fresh instance and then
 * overwrites its fields through __MOVE, and the font type also folds its two fields into a
 * checksum. Lbv and Lhf hold only constants. Lns assigns its 32 short codes in its constructor,
 * and its __Init assigns nothing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
    {
    public class TextEditorFontDefaults
        {
        /// <summary>
        /// Font name, set to "Courier New" by __init; __MOVE copies into this existing object
        /// instead of replacing it, so it has to be non-null before __MOVE runs.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aha;
        /// <summary>
        /// Font size, set to 12 by __init.
        /// </summary>
        public short ahb;

        /// <summary>
        /// Runs arm so a new instance already holds the defaults; the cast throws
        /// InvalidCastException if a non-null context of another type is passed.
        /// </summary>
        public TextEditorFontDefaults(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        /// <summary>
        /// Assigns a new string object each time, so a reference kept to the previous aha no longer
        /// follows this instance.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Courier New");
            this.ahb = (short)12;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // The new instance is built with its defaults first, so its aha already exists when
            // __MOVE copies into it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorFontDefaults l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorFontDefaults(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // A non-null obj of another type throws InvalidCastException here; a null obj passes
            // the cast but fails at the first field access.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorFontDefaults l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorFontDefaults)obj;
            this.aha.__MOVE(l.aha);
            this.ahb = l.ahb;
            }
        public virtual long __checksum()
            {
            // Starts from 0 and adds aha's checksum passed through __Rotate.ror, then passes the
            // running total through ror again, and repeats both steps for ahb, so the fields are
            // combined in declaration order.
            long l = (long)0;
            l += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.aha.__checksum(), 1, 32);
            l = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(l, 3, 32);
            l += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)this.ahb, 1, 32);
            l = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(l, 3, 32);
            return l;
            }
        /// <summary>
        /// Both flags are ignored; each call resets aha and ahb to their defaults through __init
        /// and returns false.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }

    public class Lbv
        {
        public const short Lbw = (short)0;
        public const short Lbx = (short)1;

        public Lbv() { }
        }
    public class Lbz
        {
        /// <summary>
        /// kqw starts at 1 and lca at 0 whenever __init runs.
        /// </summary>
        public short kqw;
        public short lca;

        public Lbz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.kqw = (short)1;
            this.lca = (short)0;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // Construction already sets the defaults 1 and 0, which __MOVE then overwrites with
            // this instance's values.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbz l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbz(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbz l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbz)obj;
            this.kqw = l.kqw;
            this.lca = l.lca;
            }
        /// <summary>
        /// Ignores both flags, restores the defaults and returns false on every call.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }

    public class Lhf
        {
        public const short Lhg = (short)0;
        public const short Lhh = (short)1;
        public const short Lhi = (short)2;
        public const short Lhj = (short)3;
        public const short Lhk = (short)4;

        public Lhf() { }
        }

    public class Lns
        {
        /// <summary>
        /// Each field is a code set once in the constructor, in the groups 0 to 7, 10 to 16, 100 to
        /// 106, 110 to 111, 120 to 123 and 130 to 133; this class never changes them afterwards.
        /// </summary>
        public short lnt;
        public short lnu;
        public short lnv;
        public short lnw;
        public short lnx;
        public short lny;
        public short lnz;
        public short loa;
        public short lob;
        public short loc;
        public short lod;
        public short loe;
        public short lof;
        public short log;
        public short loh;
        public short loi;
        public short loj;
        public short lok;
        public short lol;
        public short lom;
        public short lon;
        public short loo;
        public short lop;
        public short loq;
        public short lor;
        public short los;
        public short lot;
        public short lou;
        public short lov;
        public short low;
        public short lox;
        public short loy;

        /// <summary>
        /// The values are assigned directly here rather than through an __init or arm step, and the
        /// context argument is not used.
        /// </summary>
        public Lns(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
                { 
                this.lnt = (short)0;
                this.lnu = (short)1;
                this.lnv = (short)2;
                this.lnw = (short)3;
                this.lnx = (short)4;
                this.lny = (short)5;
                this.lnz = (short)6;
                this.loa = (short)7;
                this.lob = (short)10;
                this.loc = (short)11;
                this.lod = (short)12;
                this.loe = (short)13;
                this.lof = (short)14;
                this.log = (short)15;
                this.loh = (short)16;
                this.loi = (short)100;
                this.loj = (short)101;
                this.lok = (short)102;
                this.lol = (short)103;
                this.lom = (short)104;
                this.lon = (short)105;
                this.loo = (short)106;
                this.lop = (short)110;
                this.loq = (short)111;
                this.lor = (short)120;
                this.los = (short)121;
                this.lot = (short)122;
                this.lou = (short)123;
                this.lov = (short)130;
                this.low = (short)131;
                this.lox = (short)132;
                this.loy = (short)133;
                }
        /// <summary>
        /// Only casts the context, so calling it does not reset the codes set by the constructor.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
                {
                __GlobalContext l = (__GlobalContext)GlobalContext;
                }
        }
    }
