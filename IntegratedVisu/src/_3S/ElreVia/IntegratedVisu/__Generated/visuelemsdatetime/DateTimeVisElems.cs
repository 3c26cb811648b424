/*
 * Defines data records that share one way of being set up and copied. Each constructor that takes
 * a global context calls arm, which runs __init to reset every field to its default and returns
 * false. __getDeepCopy makes a new instance and calls __MOVE on it with the source, so field by
 * field the source's values replace the defaults. Sab owns one each of Sac, Sah, Sam, Sar, Saw and
 * Iuk, and Sac owns an Sae, so copying an Sab recurses down that tree. The classes holding only
 * Int16 constants carry numbered values.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Holds one flag, hzq. It has two constructors: one resets hzq through arm, and the
    /// parameterless one leaves hzq at the language default, which is also false.
    /// </summary>
    public class Rzr
    {
        public bool hzq;
        
        public Rzr(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is not a __GlobalContext. A
            // null context passes the cast unchanged.
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // The boolean arguments passed to arm do not change its result: arm resets state
            // through __init and returns false.
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Only __getDeepCopy uses this parameterless constructor. It skips __init because __MOVE
        /// overwrites hzq right after.
        /// </summary>
        public Rzr()
        {
        }
        
        /// <summary>
        /// Puts hzq back to false. arm calls this on every call, so calling arm at any time
        /// discards the current state.
        /// </summary>
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.hzq = false;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // Builds the copy with the parameterless constructor, so no reset runs before __MOVE
            // copies the flag.
            Rzr __DeepCopyResult = new Rzr();
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // obj must be an Rzr. Any other type throws InvalidCastException, and null throws
            // NullReferenceException on the field read below.
            Rzr __tmpCopyStruct = ((Rzr)(obj));
            this.hzq = __tmpCopyStruct.hzq;
        }
        
        /// <summary>
        /// Returns false on every call, after resetting the instance through __init.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Pairs a flag that starts true with a reference, rzv, that starts null.
    /// </summary>
    public class Rzt
    {
        public bool rzu;
        /// <summary>
        /// The reference is copied as is by __MOVE, so a copy and its source point at the same
        /// object.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bpw rzv;
        
        public Rzt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.rzu = true;
            // A fresh or reset instance has no object here, so readers of rzv must handle null.
            this.rzv = null;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // Unlike Rzr, this copy goes through the full constructor, so __init runs first and
            // __MOVE then replaces both fields.
            Rzt __DeepCopyResult = new Rzt(GlobalContext);
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Rzt __tmpCopyStruct = ((Rzt)(obj));
            this.rzu = __tmpCopyStruct.rzu;
            // This copies the reference only, not the object. A change made through the copy's rzv
            // is visible through the source's rzv. When the source holds null, the copy holds null
            // too.
            this.rzv = __tmpCopyStruct.rzv;
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Two numbered Int16 values, 0 and 1, exposed only as constants.
    /// </summary>
    public class Rzx
    {
        
        public const System.Int16 Rzy = 0;
        
        public const System.Int16 Rzz = 1;
    }
    
    /// <summary>
    /// Root of the nested record tree. Each of its six fields is its own instance, created by
    /// __init and replaced by independent deep copies in __MOVE.
    /// </summary>
    public class Sab
    {
        
        /// <summary>
        /// Iuk is in this namespace, and Sab relies on it only for a context constructor and
        /// __getDeepCopy.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sac ihm;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sah sag;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sam sal;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sar saq;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Saw sav;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Iuk itd;
        
        public Sab(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Builds a new instance for each child on every call. A reset through arm therefore drops
        /// the old children, and any other holder of those children keeps the old objects.
        /// </summary>
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.ihm = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sac(GlobalContext);
            this.sag = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sah(GlobalContext);
            this.sal = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sam(GlobalContext);
            this.saq = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sar(GlobalContext);
            this.sav = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Saw(GlobalContext);
            this.itd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Iuk(GlobalContext);
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // The constructor builds the whole child tree, and __MOVE then replaces each child
            // with a deep copy of the source's child. A copy of an Sab thus shares no child object
            // with its source.
            Sab __DeepCopyResult = new Sab(GlobalContext);
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sab __tmpCopyStruct = ((Sab)(obj));
            // Each child's own __getDeepCopy recurses into its own children, so the copy's depth
            // follows the tree. For example, the copy of ihm also holds a new Sae.
            this.ihm = ((Sac)(__tmpCopyStruct.ihm.__getDeepCopy(GlobalContext)));
            this.sag = ((Sah)(__tmpCopyStruct.sag.__getDeepCopy(GlobalContext)));
            this.sal = ((Sam)(__tmpCopyStruct.sal.__getDeepCopy(GlobalContext)));
            this.saq = ((Sar)(__tmpCopyStruct.saq.__getDeepCopy(GlobalContext)));
            this.sav = ((Saw)(__tmpCopyStruct.sav.__getDeepCopy(GlobalContext)));
            this.itd = ((Iuk)(__tmpCopyStruct.itd.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Returns false on every call. Its first step, __init, replaces all six children.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Holds a string value and a nested Sae record. Both are copied into separate storage, so a
    /// copy shares no object with its source.
    /// </summary>
    public class Sac
    {
        
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iho;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sae sad;
        
        public Sac(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // Starts as an empty IEC string. __MOVE relies on this instance existing, because it
            // copies into it rather than replacing it.
            this.iho = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.sad = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Sae(GlobalContext);
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            Sac __DeepCopyResult = new Sac(GlobalContext);
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sac __tmpCopyStruct = ((Sac)(obj));
            // Copies the source string into this instance's existing string object, not by taking
            // the source's object. The constructor must therefore have run __init first, or iho
            // would be null here.
            this.iho.__MOVE(__tmpCopyStruct.iho);
            // Replaces the Sae that __init built with a deep copy of the source's Sae.
            this.sad = ((Sae)(__tmpCopyStruct.sad.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Holds a string plus two 64-bit values and a flag, all reset by __init and copied by value in
    /// __MOVE.
    /// </summary>
    public class Sae
    {
        
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iho;
        
        public System.Int64 ihx;
        
        public bool saf;
        
        public System.Int64 hxv;
        
        public Sae(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // The default text is the literal "<default>", not an empty string. Code that checks
            // for an unset value has to compare against this literal.
            this.iho = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
            // This 64-bit default is used as is. Sam.ane starts at the same number.
            this.ihx = 4278190080L;
            this.saf = false;
            this.hxv = 4283453520L;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            Sae __DeepCopyResult = new Sae(GlobalContext);
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sae __tmpCopyStruct = ((Sae)(obj));
            // Like Sac, this copies into the string that __init created, so it depends on the
            // constructor having run.
            this.iho.__MOVE(__tmpCopyStruct.iho);
            this.ihx = __tmpCopyStruct.ihx;
            this.saf = __tmpCopyStruct.saf;
            this.hxv = __tmpCopyStruct.hxv;
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Four plain fields, all copied by value. san starts at 2, ane at the same 64-bit default as
    /// Sae.ihx, vi at 1 and hzh at false.
    /// </summary>
    public class Sam
    {
        
        public System.Int16 san;
        
        public System.Int64 ane;
        
        public System.Int16 vi;
        
        public bool hzh;
        
        public Sam(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.san = 2;
            this.ane = 4278190080L;
            this.vi = 1;
            this.hzh = false;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            Sam __DeepCopyResult = new Sam(GlobalContext);
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sam __tmpCopyStruct = ((Sam)(obj));
            this.san = __tmpCopyStruct.san;
            this.ane = __tmpCopyStruct.ane;
            this.vi = __tmpCopyStruct.vi;
            this.hzh = __tmpCopyStruct.hzh;
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Four numbered Int16 values, 0 to 3. Sat also declares a constant gt equal to 0, so gt must
    /// always be qualified with its class name.
    /// </summary>
    public class Sao
    {
        
        public const System.Int16 gt = 0;
        
        public const System.Int16 Kut = 1;
        
        public const System.Int16 Sap = 2;
        
        public const System.Int16 Ilj = 3;
    }
    
    /// <summary>
    /// Holds an Int16, sas, starting at 0, and an Eh instance that is created fresh by __init and
    /// deep copied by __MOVE.
    /// </summary>
    public class Sar
    {
        
        public System.Int16 sas;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh sau;
        
        public Sar(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.sas = 0;
            this.sau = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh(GlobalContext);
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            Sar __DeepCopyResult = new Sar(GlobalContext);
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sar __tmpCopyStruct = ((Sar)(obj));
            this.sas = __tmpCopyStruct.sas;
            // The copy gets its own Eh from Eh's __getDeepCopy, replacing the one its constructor
            // made, so the copy and its source share no Eh object.
            this.sau = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)(__tmpCopyStruct.sau.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
    
    /// <summary>
    /// Three numbered Int16 values, 0 to 2, exposed only as constants.
    /// </summary>
    public class Sat
    {
        
        public const System.Int16 gt = 0;
        
        public const System.Int16 Nuc = 1;
        
        public const System.Int16 cda = 2;
    }
    
    /// <summary>
    /// Holds a single 64-bit value, ane, that starts at 0.
    /// </summary>
    public class Saw
    {
        
        public System.Int64 ane;
        
        public Saw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Like Rzr's parameterless constructor, this is used by __getDeepCopy to skip the reset.
        /// The language default for ane is 0, the same value __init sets.
        /// </summary>
        public Saw()
        {
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.ane = 0L;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            Saw __DeepCopyResult = new Saw();
            __DeepCopyResult.__MOVE(this, GlobalContext);
            return __DeepCopyResult;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Saw __tmpCopyStruct = ((Saw)(obj));
            // A value copy of the one field. Afterwards the copy and its source change
            // independently.
            this.ane = __tmpCopyStruct.ane;
        }
        
        /// <summary>
        /// Returns false on every call after __init has set ane back to 0.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __functionReturnValue = false;
            
            return __functionReturnValue;
        }
    }
}
