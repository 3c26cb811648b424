namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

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
}
