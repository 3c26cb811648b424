/*
 * Holds Ssd, a flat settings record, and Sss, a set of three short constants. Ssd is built through
 * its constructor, which runs arm and then __init. Its __getDeepCopy makes a fully initialised Ssd
 * and lets __MOVE overwrite every field, deep-copying rg so the two records hold separate font
 * settings.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    
    /// <summary>
    /// Ssd is a flat settings holder with one nested visuelembase.FontSettings. All numbers start at 0 and all flags at
    /// false, except vi, which starts at 1.
    /// </summary>
    public class Ssd
    {
        
        public bool sse;
        
        public short ssf;
        
        public visuelembase.FontSettings rg;
        
        public bool srm;
        
        public short srn;
        
        public long lob;
        
        public bool sru;
        
        public short srv;
        
        public long qv;
        
        public short srw;
        
        public short srx;
        
        public short vi;
        
        /// <summary>
        /// Going through arm means every new Ssd, including the one made inside __getDeepCopy, gets
        /// a new FontSettings before any copying happens.
        /// </summary>
        public Ssd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.sse = false;
            this.ssf = ((short)(0));
            this.rg = new visuelembase.FontSettings(GlobalContext);
            this.srm = false;
            this.srn = ((short)(0));
            this.lob = ((long)(0));
            this.sru = false;
            this.srv = ((short)(0));
            this.qv = ((long)(0));
            this.srw = ((short)(0));
            this.srx = ((short)(0));
            this.vi = ((short)(1));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            Ssd locCopy;
            locCopy = new Ssd(GlobalContext);
            locCopy.__MOVE(this, GlobalContext);
            return locCopy;
        }
        
        /// <summary>
        /// Copies all twelve fields. obj must be an Ssd with a non-null rg, or the cast or
        /// rg.__getDeepCopy throws.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Ssd source;
            source = ((Ssd)(obj));
            this.sse = source.sse;
            this.ssf = source.ssf;
            // rg is deep-copied, so the copy and the source never share the same visuelembase.FontSettings.
            this.rg = ((visuelembase.FontSettings)(source.rg.__getDeepCopy(GlobalContext)));
            this.srm = source.srm;
            this.srn = source.srn;
            this.lob = source.lob;
            this.sru = source.sru;
            this.srv = source.srv;
            this.qv = source.qv;
            this.srw = source.srw;
            this.srx = source.srx;
            this.vi = source.vi;
        }
        
        /// <summary>
        /// Ignores crm and baj and always returns false. Calling it again resets every field to its
        /// default, with vi back to 1 and a new rg.
        /// </summary>
        public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool aa;
            aa = false;
            return aa;
        }
    }
    
    /// <summary>
    /// Holds only three compile-time constants, 0, 1 and 2. C# copies const values into the code
    /// that uses them, so a changed value reaches other assemblies only after they are rebuilt.
    /// </summary>
    public class Sss
    {
        
        public const short Sst = 0;
        
        public const short Ssu = 1;
        
        public const short Ssv = 2;
    }
}
