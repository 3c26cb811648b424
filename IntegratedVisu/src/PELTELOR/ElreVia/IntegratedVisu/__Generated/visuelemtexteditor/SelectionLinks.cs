/*
 * Stores the link set for a selection: client data, seven value links and one boolean link. arm,
 * called from the constructor, runs __init to null all nine fields; after that only SetClientData
 * or __MOVE fill them here. Links assigned directly to the public fields are kept until the next
 * arm. The members line up with EventBindings one for one, with fields and method signatures in
 * the same order, so lbg through lbn sit where SetIndex through SetMode do there. __getDeepCopy
 * builds a new instance and __MOVE copies all nine references, so copies share every link.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    /// <summary>
    /// Holds selection links and client data; every operation here is an empty body or returns a
    /// fixed 0 or false, so the links are only stored and copied.
    /// </summary>
    public class SelectionLinks
        {
        /// <summary>
        /// Set by SetClientData; __init clears it together with the links.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
        /// <summary>
        /// lay to lbe follow the same order as FirstValue to SeventhValue in EventBindings. arm and
        /// __MOVE are the only methods here that replace them.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lay;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue laz;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lba;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbb;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbc;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbd;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lbe;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lbf;

        public SelectionLinks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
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
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // A null obj throws on the first field read and another type throws at the cast, in
            // both cases before any field of this instance changes.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks)obj;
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
        /// <summary>
        /// clb and baj are ignored. The only effect is nulling every field, ami included, and the
        /// result is always false.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        /// <summary>
        /// kqa is ignored, as are the arguments of lbh, lbi, lbl, lbm and lbn; none of these calls
        /// changes any field.
        /// </summary>
        public virtual void lbg(int kqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void lbh(int lbo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void lbi(long ksx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// Returns 0 whatever links are set. lbk likewise always returns false, so neither method
        /// reflects the stored state.
        /// </summary>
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
        /// <summary>
        /// Stores qo as given, null included, and returns false even though the store took place. A
        /// caller cannot learn from the result whether ami changed.
        /// </summary>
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
}
