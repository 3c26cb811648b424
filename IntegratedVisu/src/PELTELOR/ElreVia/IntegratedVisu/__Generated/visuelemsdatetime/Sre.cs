/*
 * Groups two nested settings objects, srf and srq, which __init builds together and __MOVE copies
 * together. The constructor runs arm, which runs __init, so a new Sre always has both.
 * __getDeepCopy builds one that way, and __MOVE then replaces both with deep copies of the
 * source's, discarding the ones just built.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public class Sre
    {
        
        public Srg srf;
        
        public Srr srq;
        
        public Sre(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.srf = new Srg(GlobalContext);
            this.srq = new Srr(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            Sre locCopy;
            locCopy = new Sre(GlobalContext);
            locCopy.__MOVE(this, GlobalContext);
            return locCopy;
        }
        
        /// <summary>
        /// obj must be an Sre with non-null srf and srq; otherwise the cast or one of the
        /// __getDeepCopy calls throws.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sre source;
            source = ((Sre)(obj));
            this.srf = ((Srg)(source.srf.__getDeepCopy(GlobalContext)));
            this.srq = ((Srr)(source.srq.__getDeepCopy(GlobalContext)));
        }
        
        public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool aa;
            aa = false;
            return aa;
        }
    }
}
