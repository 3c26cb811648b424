/*
 * Defines two small value holders, Stg and Str, and Sux, a pair of short constants. Stg and Str
 * each have two constructors. The one taking a context runs arm and then __init, which sets the
 * defaults; the parameterless one leaves every field at the C# default of 0. __getDeepCopy uses
 * the parameterless constructor and relies on __MOVE copying every field, so the copy skips __init
 * but still ends up equal to the source.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public class Stg
    {
        
        public int oqu;
        
        public int oqv;
        
        public short awj;
        
        public short jfm;
        
        public short sth;
        
        public short sti;
        
        public short stj;
        
        public Stg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Skips __init, so a Stg made here has stj 0 rather than -1 and oqv 0 rather than 2015
        /// until __MOVE or __init fills it.
        /// </summary>
        public Stg()
        {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.oqu = 1;
            this.oqv = 2015;
            this.awj = ((short)(0));
            this.jfm = ((short)(28));
            this.sth = ((short)(0));
            this.sti = ((short)(0));
            this.stj = ((short)(-1));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            Stg locCopy;
            locCopy = new Stg();
            locCopy.__MOVE(this, GlobalContext);
            return locCopy;
        }
        
        /// <summary>
        /// Must copy all seven fields, because the target built in __getDeepCopy comes from the
        /// parameterless constructor; any field not set here would stay 0 in the copy.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Stg source;
            source = ((Stg)(obj));
            this.oqu = source.oqu;
            this.oqv = source.oqv;
            this.awj = source.awj;
            this.jfm = source.jfm;
            this.sth = source.sth;
            this.sti = source.sti;
            this.stj = source.stj;
        }
        
        public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool aa;
            aa = false;
            return aa;
        }
    }
    
    /// <summary>
    /// Holds two ints, jqt and hpy, both 1 after __init. Srb keeps one in tcb, and SetValuesGeneric
    /// writes both.
    /// </summary>
    public class Str
    {
        
        public int jqt;
        
        public int hpy;
        
        public Str(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves jqt and hpy at 0. Within this file, only __getDeepCopy uses it, just before
        /// __MOVE sets both fields.
        /// </summary>
        public Str()
        {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            this.jqt = 1;
            this.hpy = 1;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ctx;
            ctx = ((__GlobalContext)(GlobalContext));
            Str locCopy;
            locCopy = new Str();
            locCopy.__MOVE(this, GlobalContext);
            return locCopy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Str source;
            source = ((Str)(obj));
            this.jqt = source.jqt;
            this.hpy = source.hpy;
        }
        
        public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool aa;
            aa = false;
            return aa;
        }
    }
    
    /// <summary>
    /// Holds two short constants, 0 and 1, and no other members.
    /// </summary>
    public class Sux
    {
        
        public const short Rzq = 0;
        
        public const short Rzr = 1;
    }
}
