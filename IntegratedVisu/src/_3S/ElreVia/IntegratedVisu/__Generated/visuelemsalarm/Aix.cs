/*
 * Holds a list of alarm stubs in ill together with a separate row count eoy, and exposes getters
 * and setters for both. SetActiveAlarms and SetCountRows change the two independently. Nothing
 * here ties eoy to ill.Length, so subclasses that index ill under the bound eoy rely on callers
 * keeping the two consistent. Aiw and Aja derive from this class, and the constructor's call to
 * the virtual arm dispatches to their overrides.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using _3S.ElreVia.Core.Objects;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.CoreIEC611312;
    using _3S.ElreVia.IntegratedVisu.__Generated;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated.standarddt;
    using _3S.ElreVia.IntegratedVisu.__Generated.standardlib;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscheduler;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsremote;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstags;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;
    public class Aix
    {
        
        public IAlarmMetaObjectStub3[] ill;
        
        public short eoy;
        
        public Aix(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            // __init sets ill to null and eoy to 0, so a fresh instance reports zero rows.
            this.ill = null;
            this.eoy = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Aix __cpy = new Aix(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Aix __typed_cpy = ((Aix)(obj));
            // Arrays are reference types, so the copy shares the same stub array as its source.
            this.ill = __typed_cpy.ill;
            this.eoy = __typed_cpy.eoy;
        }
        
        public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        
        public virtual short GetCountRows(IGlobalContext GlobalContext)
        {
            short result = 0;
            result = this.eoy;
            return result;
        }
        
        public virtual bool SetCountRows(short wn, IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            // The new count is stored without being checked against ill, and the method returns
            // false regardless.
            this.eoy = wn;
            return result;
        }
        
        public virtual bool SetActiveAlarms(IAlarmMetaObjectStub3[] ilm, IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            // Stores the caller's array reference, not a copy, so later changes the caller makes
            // to that array show up here.
            this.ill = ilm;
            return result;
        }
        
        public virtual bool HasAlarms(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            bool result = default(bool);
            // Compares ill with _globalContext.Visuelembase.E.yd using !=. The answer therefore
            // depends on which array was last stored, not on how many rows eoy reports.
            result = (this.ill != _globalContext.Visuelembase.E.yd);
            return result;
        }
    }
}
