/*
 * Rom gathers six child objects: Ron, Ros, Rox, Rpc, Rph and a predefined Ily. The context
 * constructor runs arm, and arm runs __init, which creates a fresh instance of each child through
 * that child's context constructor. __getDeepCopy builds a new Rom this way, which creates six
 * default children, and then __MOVE replaces each of them with the source child's own
 * __getDeepCopy result. How far that copy goes therefore depends on each child class. Copying a
 * Rom builds every child twice: once by the reset and once by the copy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Rom {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ron hzb;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ros ror;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rox row;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rpc rpb;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rph rpg;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.Ily ikr;
        
        public Rom(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Every child is replaced by a new object and the old one is dropped. Calling arm again on
        /// a Rom that is in use therefore resets all six children to their defaults.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.hzb = new Ron(GlobalContext);
            this.ror = new Ros(GlobalContext);
            this.row = new Rox(GlobalContext);
            this.rpb = new Rpc(GlobalContext);
            this.rpg = new Rph(GlobalContext);
            this.ikr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.Ily(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rom i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rom(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        /// <summary>
        /// Each source child is dereferenced without a null check. If any child of obj has been set
        /// to null, __MOVE throws a NullReferenceException, and any children assigned before that
        /// point stay replaced.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rom f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rom)(obj));
            this.hzb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ron)(f.hzb.__getDeepCopy(GlobalContext)));
            this.ror = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ros)(f.ror.__getDeepCopy(GlobalContext)));
            this.row = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rox)(f.row.__getDeepCopy(GlobalContext)));
            this.rpb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rpc)(f.rpb.__getDeepCopy(GlobalContext)));
            this.rpg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rph)(f.rpg.__getDeepCopy(GlobalContext)));
            this.ikr = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.Ily)(f.ikr.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// The two bool arguments are not read; arm resets all six children through __init and
        /// returns false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
