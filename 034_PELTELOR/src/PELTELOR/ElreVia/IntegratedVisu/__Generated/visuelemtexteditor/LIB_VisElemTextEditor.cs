namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
    {
    /// <summary>
    /// Holds a font default: aha starts as "Courier New" and ahb as 12 whenever __init runs, which
    /// the constructor always triggers through arm.
    /// </summary>
    public class Kzl
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aha;
        public short ahb;

        /// <summary>
        /// The constructor calls arm, which calls __init, so every new instance already holds the
        /// defaults before any __MOVE overwrites them.
        /// </summary>
        public Kzl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Courier New");
            this.ahb = (short)12;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzl l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzl(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzl l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzl)obj;
            // aha is copied through its own __MOVE into this instance's existing string object, so
            // the two instances never share one __IecString.
            this.aha.__MOVE(l.aha);
            this.ahb = l.ahb;
            }
        /// <summary>
        /// Mixes both fields into one value: each field is rotated right by 1 within 32 bits, added
        /// to the running sum, and the sum is rotated right by 3 within 32 bits. The order of
        /// fields changes the result, so reordering these steps changes every stored checksum.
        /// </summary>
        public virtual long __checksum()
            {
            long l = (long)0;
            l += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.aha.__checksum(), 1, 32);
            l = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(l, 3, 32);
            // ahb is widened to long before rotating, so a negative short enters as a
            // sign-extended value.
            l += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror((long)this.ahb, 1, 32);
            l = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(l, 3, 32);
            return l;
            }
        /// <summary>
        /// Both flags are ignored and the result is always false; calling arm resets every field to
        /// its __init default.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }

    /// <summary>
    /// Groups the text editor's link holders (input, scrolling, selection and error handling) with
    /// two Fj references.
    /// </summary>
    public class Kzn
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp kzo;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf lae;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan lam;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax law;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq ErrorHandling;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lbs;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lbt;

        /// <summary>
        /// As in the other types, construction runs arm and so __init, which creates the five child
        /// holders; a fresh Kzn never has null children.
        /// </summary>
        public Kzn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.kzo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp(GlobalContext);
            this.lae = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf(GlobalContext);
            this.lam = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan(GlobalContext);
            this.law = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax(GlobalContext);
            this.ErrorHandling = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq(GlobalContext);
            this.lbs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.lbt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzn l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzn(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzn l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzn)obj;
            // The five child holders are deep-copied, so the copy gets its own holder objects;
            // this needs every source child to be non-null.
            this.kzo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp)l.kzo.__getDeepCopy(GlobalContext);
            this.lae = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf)l.lae.__getDeepCopy(GlobalContext);
            this.lam = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan)l.lam.__getDeepCopy(GlobalContext);
            this.law = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax)l.law.__getDeepCopy(GlobalContext);
            this.ErrorHandling = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq)l.ErrorHandling.__getDeepCopy(GlobalContext);
            // lbs and lbt are copied as references, so both instances point at the same Fj
            // objects.
            this.lbs = l.lbs;
            this.lbt = l.lbt;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }

    /// <summary>
    /// Holds links for the text input: a client data reference (ami), a string link (kzq) and four
    /// boolean links. Every reader checks its link against l.Visuelembase.Constants2.NullObject and falls back to a
    /// default when they are equal.
    /// </summary>
    public class Kzp
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding kzq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable kzx;

        public Kzp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.ami = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
            this.kzq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding)null;
            this.kzu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.kzv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.kzw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.kzx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kzp)obj;
            // All fields are copied as references; a deep copy of Kzp shares its link objects with
            // the source.
            this.ami = l.ami;
            this.kzq = l.kzq;
            this.kzu = l.kzu;
            this.kzv = l.kzv;
            this.kzw = l.kzw;
            this.kzx = l.kzx;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        /// <summary>
        /// Intentionally empty in this type.
        /// </summary>
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// Returns false when kzv equals the E.yd marker, otherwise the linked value.
        /// </summary>
        public virtual bool kzy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzv != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzv.GetValue(GlobalContext);
                }
            return l0;
            }
        public virtual bool kzz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzw != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzw.GetValue(GlobalContext);
                }
            return l0;
            }
        public virtual bool laa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzx != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzx.GetValue(GlobalContext);
                }
            return l0;
            }
        public virtual bool lab(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzu != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.kzu.GetValue(GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// Only stores qo as ami for later writes such as lac; always returns false.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            this.ami = qo;
            return l;
            }
        /// <summary>
        /// Writes false with ami and code 8 through kzw; does nothing when kzw equals E.yd. The
        /// return value is always false.
        /// </summary>
        public virtual bool lac(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.kzw != l.Visuelembase.Constants2.NullObject)
                { 
                this.kzw.ApplyValue(false, this.ami, (short)8, GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// The result always has room for 255 characters and stays at its initial content when kzq
        /// equals E.yd; otherwise the linked string is moved into it.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lad(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            // IF

            if (this.kzq != l.Visuelembase.Constants2.NullObject)
                { 
                l0.__MOVE(this.kzq.GetValue(GlobalContext));
                }
            return l0;
            }
        }

    /// <summary>
    /// Holds a string link (lag) and two boolean links; each getter returns a default when its link
    /// equals E.yd.
    /// </summary>
    public class Laf
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding lag;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lah;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lai;

        public Laf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.lag = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding)null;
            this.lah = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.lai = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf)obj;
            this.lag = l.lag;
            this.lah = l.lah;
            this.lai = l.lai;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual bool laj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.lai != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.lai.GetValue(GlobalContext);
                }
            return l0;
            }
        public virtual bool lak(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.lah != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.lah.GetValue(GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// Unlike lad, this result string is created with the parameterless constructor.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // IF

            if (this.lag != l.Visuelembase.Constants2.NullObject)
                { 
                l0.__MOVE(this.lag.GetValue(GlobalContext));
                }
            return l0;
            }
        }

    /// <summary>
    /// Holds the scroll links: three Af value links, one boolean link and the client data ami
    /// passed along with every write.
    /// </summary>
    public class Lan
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lao;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lap;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue laq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lar;

        public Lan(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.ami = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
            this.lao = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lap = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.laq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lan)obj;
            this.ami = l.ami;
            this.lao = l.lao;
            this.lap = l.lap;
            this.laq = l.laq;
            this.lar = l.lar;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// The int is converted to float before the write, so values above 2^24 in magnitude can
        /// lose their lowest digits.
        /// </summary>
        public virtual void las(int kqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.lao != l.Visuelembase.Constants2.NullObject)
                { 
                this.lao.WriteValue((float)kqa, this.ami, (short)5, GlobalContext);
                }
            }
        /// <summary>
        /// Writes jhq with ami and code 5 through lap; skipped when lap equals E.yd.
        /// </summary>
        public virtual void jkd(short jhq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.lap != l.Visuelembase.Constants2.NullObject)
                { 
                this.lap.WriteValue(jhq, this.ami, (short)5, GlobalContext);
                }
            }
        /// <summary>
        /// Reads lap through REAL_TO_INT and returns 0 when lap equals E.yd.
        /// </summary>
        public virtual short lat(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            short l0 = (short)0;
            // IF

            if (l.Visuelembase.Constants2.NullObject != this.lap)
                { 
                l0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(this.lap.GetValue(GlobalContext));
                }
            return l0;
            }
        /// <summary>
        /// The long is narrowed to float, so large values are rounded.
        /// </summary>
        public virtual void jkc(long kpo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.laq != l.Visuelembase.Constants2.NullObject)
                { 
                this.laq.WriteValue((float)kpo, this.ami, (short)5, GlobalContext);
                }
            }
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            this.ami = qo;
            return l;
            }
        /// <summary>
        /// Reads lao through REAL_TO_DINT and returns 0 when lao equals E.yd.
        /// </summary>
        public virtual int lau(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            int l0 = 0;
            // IF

            if (l.Visuelembase.Constants2.NullObject != this.lao)
                { 
                l0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(this.lao.GetValue(GlobalContext));
                }
            return l0;
            }
        /// <summary>
        /// Reads lar only when lar, lao and lap all differ from E.yd; if any one of them equals
        /// E.yd, the result is false. The non-short-circuit &amp; evaluates all three comparisons.
        /// </summary>
        public virtual bool lav(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (l.Visuelembase.Constants2.NullObject != this.lar & l.Visuelembase.Constants2.NullObject != this.lao & l.Visuelembase.Constants2.NullObject != this.lap)
                { 
                l0 = this.lar.GetValue(GlobalContext);
                }
            return l0;
            }
        }

    /// <summary>
    /// Holds selection links and client data; every operation here is an empty body or returns a
    /// fixed 0 or false, so the links are only stored and copied.
    /// </summary>
    public class Lax
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lay;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue laz;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lba;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbb;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbc;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbd;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbe;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lbf;

        public Lax(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.ami = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
            this.lay = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.laz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lba = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lbb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lbc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lbd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lbe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            this.lbf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lax)obj;
            this.ami = l.ami;
            this.lay = l.lay;
            this.laz = l.laz;
            this.lba = l.lba;
            this.lbb = l.lbb;
            this.lbc = l.lbc;
            this.lbd = l.lbd;
            this.lbe = l.lbe;
            this.lbf = l.lbf;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void lbg(int kqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void lbh(int lbo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void lbi(long ksx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual int lbj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            int l = (int)0;
            return l;
            }
        public virtual bool lbk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            return l;
            }
        public virtual void lbl(int kqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void lbm(long ksx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            this.ami = qo;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void lbn(int lbp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        }

    /// <summary>
    /// Holds the error reporting link lbr.
    /// </summary>
    public class Lbq
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbr;

        public Lbq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.lbr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lbq)obj;
            this.lbr = l.lbr;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// kmt is written as float with the given qo and code 5, not with any stored client data;
        /// nothing is written when lbr equals E.yd.
        /// </summary>
        public virtual void kms(short kmt, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // IF

            if (this.lbr != l.Visuelembase.Constants2.NullObject)
                { 
                this.lbr.WriteValue((float)kmt, qo, (short)5, GlobalContext);
                }
            }
        }

    /// <summary>
    /// Value constants 0 and 1.
    /// </summary>
    public class Lbv
        {
        public const short Lbw = (short)0;
        public const short Lbx = (short)1;

        public Lbv() { }
        }
    /// <summary>
    /// kqw starts at 1 and lca at 0 after every arm or __init.
    /// </summary>
    public class Lbz
        {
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
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }
    /// <summary>
    /// Pairs an Fi reference with a long that starts at 0; __MOVE shares the Fi reference.
    /// </summary>
    public class Lcd
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fi lce;
        public long lcf;

        public Lcd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.lce = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fi)null;
            this.lcf = (long)0;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd)obj;
            this.lce = l.lce;
            this.lcf = l.lcf;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }

    /// <summary>
    /// Two long fields and a Kqv reference; the operations return fixed values, and lec always sets
    /// kxs to false and returns null.
    /// </summary>
    public class Ldu
        {
        public long kol;
        public long kom;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kqv kxo;

        public Ldu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.kol = (long)0;
            this.kom = (long)0;
            this.kxo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kqv)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu)obj;
            this.kol = l.kol;
            this.kom = l.kom;
            this.kxo = l.kxo;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual bool ldz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            return l;
            }
        public virtual short GetLength(bool led, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            short l = (short)0;
            return l;
            }
        public virtual void kpl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual bool lea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            return l;
            }
        /// <summary>
        /// Callers must pass a non-null kxs, because it is written unconditionally.
        /// </summary>
        public virtual char[] lec(short lee, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper kxs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            char[] l = (char[])null;
            kxs.value = false;
            return l;
            }
        public virtual void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Koi kso, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kqv kya, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        }

    /// <summary>
    /// Value constants 0 to 4.
    /// </summary>
    public class Lhf
        {
        public const short Lhg = (short)0;
        public const short Lhh = (short)1;
        public const short Lhi = (short)2;
        public const short Lhj = (short)3;
        public const short Lhk = (short)4;

        public Lhf() { }
        }

    /// <summary>
    /// Value table set only in the constructor: groups 0 to 7, 10 to 16, 100 to 106, 110 to 111,
    /// 120 to 123 and 130 to 133, so the values are not contiguous. __Init does not reset them.
    /// </summary>
    public class Lns
        {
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
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
                {
                __GlobalContext l = (__GlobalContext)GlobalContext;
                }
        }
    }
