/*
 * Defines two nested data records, Uib and Uid, that share one life cycle. Each constructor runs
 * arm, which calls __init to give every field a fresh default, so a new object never starts with
 * null members. Uib holds a VisuPoint, two Uid records and two Uiz records. Uid holds nine flags,
 * three Uio records and three ChildSlots. A copy is made by __getDeepCopy, which builds a default
 * instance and then has __MOVE fill each member from that member's own __getDeepCopy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public class Uib {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint
            huy;
        public Uid uic;
        public Uid uiy;
        public Uiz mev;
        public Uiz mfe;
        /// <summary>
        /// The context must be a __GlobalContext at run time, otherwise the cast throws
        /// InvalidCastException before any field is set.
        /// </summary>
        public Uib(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            // Initialisation goes through arm, so construction and a later reset share one path.
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Each call allocates new member objects and drops the old references, so code still
        /// holding an earlier member keeps an object this record no longer points to.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                       GlobalContext)  {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            this.huy =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)
                    new
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.
                        VisuPoint(GlobalContext);
            this.uic = (Uid)new Uid(GlobalContext);
            this.uiy = (Uid)new Uid(GlobalContext);
            this.mev = (Uiz)new Uiz(GlobalContext);
            this.mfe = (Uiz)new Uiz(GlobalContext);
        }
        /// <summary>
        /// The copy is built in two steps: the constructor fills it with default members, then
        /// __MOVE overwrites each of them from this object.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                                 GlobalContext)  {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Uib dcelem0 = new Uib(GlobalContext);
            dcelem0.__MOVE(this, GlobalContext);
            return dcelem0;
        }
        /// <summary>
        /// obj must be a Uib or a derived type, otherwise the cast throws; each member becomes
        /// whatever the source member's __getDeepCopy returns.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                                   GlobalContext)  {
            Uib srcelem0 = (Uib)obj;
            // This reads the source's members directly, so each must be non-null; a Uib made
            // through its constructor meets this because __init allocated them.
            this.huy =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)
                    srcelem0.huy.__getDeepCopy(GlobalContext);
            this.uic = (Uid)srcelem0.uic.__getDeepCopy(GlobalContext);
            this.uiy = (Uid)srcelem0.uiy.__getDeepCopy(GlobalContext);
            this.mev = (Uiz)srcelem0.mev.__getDeepCopy(GlobalContext);
            this.mfe = (Uiz)srcelem0.mfe.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Resets the record by rerunning __init and always returns false.
        /// </summary>
        public virtual bool arm(bool dbd, bool baj,
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                    GlobalContext)  {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    }
    /// <summary>
    /// Members follow the same init, copy and reset rules as Uib.
    /// </summary>
    public class Uid {
        /// <summary>
        /// All nine flags start false in __init and are copied by value in __MOVE.
        /// </summary>
        public bool uie;
        public bool uif;
        public bool uig;
        public bool uih;
        public bool uii;
        public bool uij;
        public bool uik;
        public bool uil;
        public bool uim;
        public Uio uin;
        public Uio uit;
        public Uio uiu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots
            uiv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots
            uiw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots
            uix;
        public Uid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                       GlobalContext)  {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            this.uie = false;
            this.uif = false;
            this.uig = false;
            this.uih = false;
            this.uii = false;
            this.uij = false;
            this.uik = false;
            this.uil = false;
            this.uim = false;
            // Each Uio and ChildSlots member is a separate instance built with the same context,
            // so no two of them refer to the same object.
            this.uin = (Uio)new Uio(GlobalContext);
            this.uit = (Uio)new Uio(GlobalContext);
            this.uiu = (Uio)new Uio(GlobalContext);
            this.uiv =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)new
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
                    GlobalContext);
            this.uiw =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)new
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
                    GlobalContext);
            this.uix =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)new
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
                    GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                                 GlobalContext)  {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Uid dcelem0 = new Uid(GlobalContext);
            dcelem0.__MOVE(this, GlobalContext);
            return dcelem0;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                                   GlobalContext)  {
            Uid srcelem0 = (Uid)obj;
            // bool is a value type, so these assignments copy the flags, and the casts change
            // nothing.
            this.uie = (bool)srcelem0.uie;
            this.uif = (bool)srcelem0.uif;
            this.uig = (bool)srcelem0.uig;
            this.uih = (bool)srcelem0.uih;
            this.uii = (bool)srcelem0.uii;
            this.uij = (bool)srcelem0.uij;
            this.uik = (bool)srcelem0.uik;
            this.uil = (bool)srcelem0.uil;
            this.uim = (bool)srcelem0.uim;
            // Unlike the flags, the reference members go through __getDeepCopy; a plain assignment
            // here would leave the copy sharing these objects with the source.
            this.uin = (Uio)srcelem0.uin.__getDeepCopy(GlobalContext);
            this.uit = (Uio)srcelem0.uit.__getDeepCopy(GlobalContext);
            this.uiu = (Uio)srcelem0.uiu.__getDeepCopy(GlobalContext);
            this.uiv =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)
                    srcelem0.uiv.__getDeepCopy(GlobalContext);
            this.uiw =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)
                    srcelem0.uiw.__getDeepCopy(GlobalContext);
            this.uix =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)
                    srcelem0.uix.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool dbd, bool baj,
                                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                                    GlobalContext)  {
            // Calling arm on an existing Uid sets all nine flags back to false and replaces every
            // nested member.
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
    }
}
