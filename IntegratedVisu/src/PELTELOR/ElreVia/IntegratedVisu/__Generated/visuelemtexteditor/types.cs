/*
 * Defines a holder of five fixed numbers (Aaw) and five base/derived class pairs whose objects
 * hold references to online-variable objects, visual-element references and strings. Each pair
 * shares one life cycle: the constructor calls the virtual arm, which calls the virtual __init to
 * set every field to null or an empty string, and each derived __init clears the base fields
 * first. __getDeepCopy builds a fresh instance and then __MOVE copies the field references into
 * it, so the copy and the source share the referenced objects. Adl and Adn add guarded methods
 * that read a BoolVariable field or write false to it, skipping the call when the field is the
 * context's NullObject.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {
    
    #region  VisuElemTextEditor.STRUCT.Aaw - VisuElemTextEditor.STRUCT.Aaw 
    /// <summary>
    /// Holds five numbers that only the constructor assigns; no shown method changes them
    /// afterwards, so every new instance starts with the same five values.
    /// </summary>
    public class Aaw {
        
        public short heo;
        
        public short hep;
        
        public short heq;
        
        public short her;
        
        /// <summary>
        /// Declared long rather than short because 16777215 is far above the short maximum of 32767
        /// and would not fit in the other fields' type.
        /// </summary>
        public long hes;
        /// <summary>
        /// The constructor does the whole initialisation, and __Init does not repeat it, so values
        /// a caller overwrites survive a later __Init call.
        /// </summary>
        public Aaw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.heo = 10;
            this.hep = 13;
            this.heq = 32;
            this.her = 4;
            this.hes = 16777215;
        }
        /// <summary>
        /// Only performs the cast, which throws InvalidCastException when the context is some other
        /// IGlobalContext implementation; no field is touched.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adh - VisuElemTextEditor.CLASS.Adh 
    /// <summary>
    /// Base of the Adg pair: three OnlineVariableValue references and one BoolVariable reference,
    /// all cleared to null by __init and copied by reference in __MOVE.
    /// </summary>
    public class Adh {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxb;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxc;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxd;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gxe;
        /// <summary>
        /// arm is virtual, so when an Adg is being built this call already runs Adg.arm and
        /// Adg.__init before the Adg constructor body starts. A null context passes the cast here
        /// because casting null does not throw.
        /// </summary>
        public Adh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Overrides must call this first, as Adg.__init does, so the four base references are
        /// nulled before the derived fields are set.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.gxb = null;
            this.gxc = null;
            this.gxd = null;
            this.gxe = null;
        }
        /// <summary>
        /// The result has the runtime type Adh, and its four fields point at the same objects as
        /// this instance, not at new ones.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adh __CopyVar = new Adh(GlobalContext);
            // Construction has to come before the move, because the constructor runs arm, which
            // would wipe any field values copied in earlier.
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// A source that is not an Adh throws InvalidCastException. A null source casts to null, so
        /// the first field read throws NullReferenceException.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adh src = ((Adh)(obj));
            this.gxb = src.gxb;
            this.gxc = src.gxc;
            this.gxd = src.gxd;
            this.gxe = src.gxe;
        }
        /// <summary>
        /// Resets the instance through the virtual __init, so on a derived object the derived
        /// fields are reset too. It returns false in every case.
        /// </summary>
        public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gxf(int gxk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual short gxg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short ignored__RETURN = 0;
            return ignored__RETURN;
        }
        public virtual void gjg(long gxl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gxh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gjj(short ghy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual int gxi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int ignored__RETURN = 0;
            return ignored__RETURN;
        }
        public virtual bool gxj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adg - VisuElemTextEditor.CLASS.Adg 
    /// <summary>
    /// Extends Adh with a visual-element reference and a string, and overrides the life-cycle
    /// methods so that they also cover these two fields.
    /// </summary>
    public class Adg : Adh {
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        
        public string gxm;
        /// <summary>
        /// Construction trace: Adh's constructor calls this.arm, which dispatches to Adg.arm, then
        /// Adg.__init, which nulls the four base references and sets ea to null and gxm to an empty
        /// string. This body then calls arm again and ends in the same state, so a new Adg always
        /// has gxm equal to "" and never null.
        /// </summary>
        public Adg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
                base(GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Base first, so a reset clears all six fields in a fixed order, with Adh's four before ea
        /// and gxm.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.ea = null;
            // An empty string rather than null, so code reading gxm right after a reset can use it
            // without a null check.
            this.gxm = "";
        }
        /// <summary>
        /// Overriding keeps the derived type when a copy is taken through an Adh reference; without
        /// it the copy would be a plain Adh and would lose ea and gxm.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adg __CopyVar = new Adg(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Copies the four base fields itself instead of calling base.__MOVE, so a field added to
        /// Adh must be added here as well or Adg copies will drop it. A plain Adh source throws
        /// InvalidCastException on this cast.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adg src = ((Adg)(obj));
            this.gxb = src.gxb;
            this.gxc = src.gxc;
            this.gxd = src.gxd;
            this.gxe = src.gxe;
            this.ea = src.ea;
            this.gxm = src.gxm;
        }
        /// <summary>
        /// Same reset-and-return-false behaviour as the base method. Dispatch reaches this override
        /// during base construction, as traced at the constructor.
        /// </summary>
        public override bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adj - VisuElemTextEditor.CLASS.Adj 
    /// <summary>
    /// Base of the Adi pair with eight references, seven OnlineVariableValue and one BoolVariable,
    /// which follow the same null-on-reset, copy-by-reference rules as Adh.
    /// </summary>
    public class Adj {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxo;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxp;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxq;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxr;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxs;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxt;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gxu;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gxv;
        /// <summary>
        /// The virtual arm call reaches Adi.arm when an Adi is being constructed, so Adi's strings
        /// are already set to "" before Adi's own constructor body runs.
        /// </summary>
        public Adj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// All eight references go back to null. Adi.__init relies on this running first.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.gxo = null;
            this.gxp = null;
            this.gxq = null;
            this.gxr = null;
            this.gxs = null;
            this.gxt = null;
            this.gxu = null;
            this.gxv = null;
        }
        /// <summary>
        /// Builds a fresh Adj, whose constructor clears it, and then overwrites all eight fields
        /// from this instance, so both objects refer to the same variable objects.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adj __CopyVar = new Adj(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// A non-Adj source throws InvalidCastException and a null source throws
        /// NullReferenceException on the first read. All eight fields are copied by reference.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adj src = ((Adj)(obj));
            this.gxo = src.gxo;
            this.gxp = src.gxp;
            this.gxq = src.gxq;
            this.gxr = src.gxr;
            this.gxs = src.gxs;
            this.gxt = src.gxt;
            this.gxu = src.gxu;
            this.gxv = src.gxv;
        }
        /// <summary>
        /// Resets through the virtual __init and always returns false.
        /// </summary>
        public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public virtual void gxw(int gxk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gxx(int gyf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gxy(long gyg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual int gxz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int ignored__RETURN = 0;
            return ignored__RETURN;
        }
        public virtual void gya(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual bool gyb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public virtual void gyc(int gxk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gyd(long gyg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gye(int gyh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adi - VisuElemTextEditor.CLASS.Adi 
    /// <summary>
    /// Extends Adj with a visual-element reference and two strings. gyi and gyj are both reset to
    /// "" and copied independently.
    /// </summary>
    public class Adi : Adj {
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        
        public string gyi;
        
        public string gyj;
        /// <summary>
        /// As with Adg, this runs arm a second time after the base constructor already dispatched
        /// to Adi.arm. Both passes leave the eight base references null, ea null and both strings
        /// empty.
        /// </summary>
        public Adi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
                base(GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Calling the base first clears all eight Adj references, so none of them keeps a value
        /// from before the reset.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.ea = null;
            this.gyi = "";
            this.gyj = "";
        }
        /// <summary>
        /// The override returns an Adi even when called through an Adj reference, keeping ea, gyi
        /// and gyj in the copy.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adi __CopyVar = new Adi(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Lists the eight Adj fields again rather than calling base.__MOVE, so this list must stay
        /// in step with Adj.__MOVE. An Adj that is not an Adi fails the cast with
        /// InvalidCastException.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adi src = ((Adi)(obj));
            this.gxo = src.gxo;
            this.gxp = src.gxp;
            this.gxq = src.gxq;
            this.gxr = src.gxr;
            this.gxs = src.gxs;
            this.gxt = src.gxt;
            this.gxu = src.gxu;
            this.gxv = src.gxv;
            this.ea = src.ea;
            this.gyi = src.gyi;
            this.gyj = src.gyj;
        }
        /// <summary>
        /// Resets all eleven fields through the overridden __init and returns false.
        /// </summary>
        public override bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adl - VisuElemTextEditor.CLASS.Adl 
    /// <summary>
    /// Holds four BoolVariable references. gym, gyn, gyo and gyp each have one reading method and
    /// one method that writes false, and every one of these methods skips the call when its field
    /// is the context's NullObject.
    /// </summary>
    public class Adl {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gym;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gyn;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gyo;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gyp;
        /// <summary>
        /// Dispatches to Adk.arm when an Adk is being built, so Adk's extra fields are initialised
        /// before the Adk constructor body runs.
        /// </summary>
        public Adl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Nulls all four BoolVariable references.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.gym = null;
            this.gyn = null;
            this.gyo = null;
            this.gyp = null;
        }
        /// <summary>
        /// The fresh Adl is cleared by its constructor before __MOVE fills it, so the order of
        /// these two steps matters.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adl __CopyVar = new Adl(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Copies the four references, so after a copy a SetValue call through either object's
        /// method acts on the same BoolVariable.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adl src = ((Adl)(obj));
            this.gym = src.gym;
            this.gyn = src.gyn;
            this.gyo = src.gyo;
            this.gyp = src.gyp;
        }
        /// <summary>
        /// Resets through the virtual __init and always returns false.
        /// </summary>
        public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        /// <summary>
        /// Reads gym. It returns false both when gym is NullObject and when the variable itself is
        /// false, so a caller cannot tell these two cases apart. A null context throws
        /// NullReferenceException at the handle access.
        /// </summary>
        public virtual bool gyq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            // The cast to object makes != a reference comparison, so any equality operator that
            // BoolVariable defines is not used here.
            if ((((object)(this.gym)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                ignored__RETURN = this.gym.GetValue(GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Same guarded read as gyq, applied to gyo. gyu is the method that writes false to it.
        /// </summary>
        public virtual bool gyr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gyo)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                ignored__RETURN = this.gyo.GetValue(GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Each call constructs a new __IecString, so callers never share one returned instance.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gys(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ignored__RETURN = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            return ignored__RETURN;
        }
        /// <summary>
        /// Writes false to gyp when it is set, and does nothing otherwise. The return value is
        /// false in both cases, so it does not show whether a write happened.
        /// </summary>
        public virtual bool gyt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gyp)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                this.gyp.SetValue(false, GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Guarded write of false to gyo, the field that gyr reads; it returns false either way.
        /// </summary>
        public virtual bool gyu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gyo)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                this.gyo.SetValue(false, GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Guarded write of false to gyn, the field that gyx reads; it returns false either way.
        /// </summary>
        public virtual bool gyv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gyn)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                this.gyn.SetValue(false, GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Guarded write of false to gym, the field that gyq reads; it returns false either way.
        /// </summary>
        public virtual bool gyw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gym)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                this.gym.SetValue(false, GlobalContext);
            }
            return ignored__RETURN;
        }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Reads gyn with the same NullObject guard and returns false when the guard skips the
        /// read.
        /// </summary>
        public virtual bool gyx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gyn)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                ignored__RETURN = this.gyn.GetValue(GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Reads gyp, the field that gyt writes false to, and returns false when gyp is NullObject.
        /// </summary>
        public virtual bool gyy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gyp)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                ignored__RETURN = this.gyp.GetValue(GlobalContext);
            }
            return ignored__RETURN;
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adk - VisuElemTextEditor.CLASS.Adk 
    /// <summary>
    /// Extends Adl with a visual-element reference and one string; the guarded read and write
    /// methods are inherited unchanged.
    /// </summary>
    public class Adk : Adl {
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        
        public string gyz;
        /// <summary>
        /// The second arm call repeats the reset that the base constructor already performed
        /// through dispatch, leaving four null BoolVariables, a null ea and gyz equal to "".
        /// </summary>
        public Adk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
                base(GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Base first, so all four BoolVariable references are null before ea and gyz are reset.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.ea = null;
            this.gyz = "";
        }
        /// <summary>
        /// Overridden so that copying through an Adl reference still yields an Adk that carries ea
        /// and gyz.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adk __CopyVar = new Adk(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Copies Adl's four fields itself without calling base.__MOVE, so it must be updated along
        /// with Adl. A plain Adl source throws InvalidCastException.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adk src = ((Adk)(obj));
            this.gym = src.gym;
            this.gyn = src.gyn;
            this.gyo = src.gyo;
            this.gyp = src.gyp;
            this.ea = src.ea;
            this.gyz = src.gyz;
        }
        /// <summary>
        /// Resets all six fields and always returns false.
        /// </summary>
        public override bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adn - VisuElemTextEditor.CLASS.Adn 
    /// <summary>
    /// Holds two BoolVariable references. gzc has both a guarded reader (gzh) and a guarded write
    /// of false (gzg); gzd has only a reader (gze).
    /// </summary>
    public class Adn {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gzc;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable gzd;
        /// <summary>
        /// The virtual arm call reaches Adm.arm for an Adm, so Adm's three strings are already ""
        /// before Adm's constructor body runs.
        /// </summary>
        public Adn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Both BoolVariable references return to null.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.gzc = null;
            this.gzd = null;
        }
        /// <summary>
        /// Constructs first, which clears the new object, and then moves, so the two references
        /// copied in are not wiped afterwards.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adn __CopyVar = new Adn(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Copies both references, so the copy and the source read and write the same BoolVariable
        /// objects.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adn src = ((Adn)(obj));
            this.gzc = src.gzc;
            this.gzd = src.gzd;
        }
        /// <summary>
        /// Resets through the virtual __init and always returns false.
        /// </summary>
        public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        /// <summary>
        /// Reads gzd and returns false when gzd is NullObject. No method here writes to gzd.
        /// </summary>
        public virtual bool gze(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gzd)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                ignored__RETURN = this.gzd.GetValue(GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Returns a newly constructed __IecString on each call.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gzf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ignored__RETURN = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            return ignored__RETURN;
        }
        /// <summary>
        /// Writes false to gzc when it is not NullObject. It returns false whether or not the write
        /// happened.
        /// </summary>
        public virtual bool gzg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gzc)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                this.gzc.SetValue(false, GlobalContext);
            }
            return ignored__RETURN;
        }
        /// <summary>
        /// Guarded read of gzc, the field gzg writes to. A null context throws
        /// NullReferenceException at the handle access.
        /// </summary>
        public virtual bool gzh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            bool ignored__RETURN = false;
            if ((((object)(this.gzc)) != __GlobalContextHandle.Visuelembase.Constants2.NullObject)) {
                ignored__RETURN = this.gzc.GetValue(GlobalContext);
            }
            return ignored__RETURN;
        }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adm - VisuElemTextEditor.CLASS.Adm 
    /// <summary>
    /// Extends Adn with a visual-element reference and three strings, gzi, gzj and gzk, all reset
    /// to "" together.
    /// </summary>
    public class Adm : Adn {
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        
        public string gzi;
        
        public string gzj;
        
        public string gzk;
        /// <summary>
        /// After this second arm call a new Adm holds two null BoolVariables, a null ea and three
        /// empty strings, the same state the first dispatched call produced.
        /// </summary>
        public Adm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
                base(GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Base first, so gzc and gzd are nulled before the four Adm fields are reset.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.ea = null;
            this.gzi = "";
            this.gzj = "";
            this.gzk = "";
        }
        /// <summary>
        /// Returning an Adm from this override keeps all six fields when a copy is taken through an
        /// Adn reference.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adm __CopyVar = new Adm(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Repeats Adn's two field copies instead of calling base.__MOVE. A field added to Adn must
        /// also be added here.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adm src = ((Adm)(obj));
            this.gzc = src.gzc;
            this.gzd = src.gzd;
            this.ea = src.ea;
            this.gzi = src.gzi;
            this.gzj = src.gzj;
            this.gzk = src.gzk;
        }
        /// <summary>
        /// Resets all six fields and always returns false.
        /// </summary>
        public override bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Adp - VisuElemTextEditor.CLASS.Adp 
    /// <summary>
    /// Smallest pair base: a single OnlineVariableValue reference, nulled by __init and shared by
    /// copies.
    /// </summary>
    public class Adp {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue gzm;
        /// <summary>
        /// On an Ado this call already runs Ado.arm, setting ea to null and gzp to "" before the
        /// Ado constructor body.
        /// </summary>
        public Adp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Nulls the single reference; Ado.__init calls this before resetting its own two fields.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.gzm = null;
        }
        /// <summary>
        /// The fresh Adp is cleared by its constructor, and then its one field is copied in by
        /// reference.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Adp __CopyVar = new Adp(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Throws InvalidCastException for a non-Adp source and NullReferenceException for a null
        /// one.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adp src = ((Adp)(obj));
            this.gzm = src.gzm;
        }
        /// <summary>
        /// Resets through the virtual __init and always returns false.
        /// </summary>
        public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void gzn(short gzo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
    
    #region  VisuElemTextEditor.CLASS.Ado - VisuElemTextEditor.CLASS.Ado 
    /// <summary>
    /// Extends Adp with a visual-element reference and one string, and follows the same override
    /// pattern as the other derived classes.
    /// </summary>
    public class Ado : Adp {
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
        
        public string gzp;
        /// <summary>
        /// The second arm call leaves gzm and ea null and gzp equal to "", exactly as the call
        /// dispatched from Adp's constructor did.
        /// </summary>
        public Ado(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
                base(GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Base first, so gzm is null before ea and gzp are reset.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            this.ea = null;
            this.gzp = "";
        }
        /// <summary>
        /// The override keeps the Ado type, and so ea and gzp, when copying through an Adp
        /// reference.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextHandle = ((__GlobalContext)(GlobalContext));
            Ado __CopyVar = new Ado(GlobalContext);
            __CopyVar.__MOVE(this, GlobalContext);
            return __CopyVar;
        }
        /// <summary>
        /// Copies gzm directly rather than through base.__MOVE, so a field added to Adp must be
        /// added here too. An Adp source that is not an Ado fails the cast.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Ado src = ((Ado)(obj));
            this.gzm = src.gzm;
            this.ea = src.ea;
            this.gzp = src.gzp;
        }
        /// <summary>
        /// Resets all three fields through the overridden __init and returns false in every case.
        /// </summary>
        public override bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ignored__RETURN = false;
            return ignored__RETURN;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    #endregion
}
