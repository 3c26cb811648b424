namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    /// <summary>
    /// Holds a short that resets to 0 and an visuelembase.FontSettings object, which is deep-copied on __MOVE.
    /// </summary>
    public class Rpc {
        
        public short rpd;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rpf;
        
        public Rpc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.rpd = ((short)(0));
            // A new visuelembase.FontSettings is created on every reset, and __MOVE reads f.rpf without a null check, so
            // this reset must run before any copy.
            this.rpf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rpc i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rpc(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rpc f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rpc)(obj));
            this.rpd = f.rpd;
            // The visuelembase.FontSettings copy comes from its own __getDeepCopy, so how deep it goes depends on that
            // class.
            this.rpf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(f.rpf.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
