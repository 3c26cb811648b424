/*
 * Stores two short values and two strings. The strings start as the text "__All", iht starts at 0
 * and ihu at 255, and the class copies these fields between instances. Construction goes through
 * arm to __init, which sets these defaults. __getDeepCopy builds a fresh Ais that way and then
 * lets __MOVE overwrite every field with the source's values.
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
    public class Ais
    {
        
        public short iht;
        
        public short ihu;
        
        public __IecString ihs;
        
        public __IecString ihv;
        
        public Ais(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            // New __IecString objects are created on each __init, so two instances never start out
            // sharing a string object.
            this.ihs = new __IecString("__All");
            this.iht = 0;
            this.ihu = 255;
            this.ihv = new __IecString("__All");
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Ais __cpy = new Ais(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Ais __typed_cpy = ((Ais)(obj));
            // The strings are moved into the target's own __IecString objects rather than
            // assigned, so the copy keeps string objects separate from the source's. The shorts
            // are plain value copies.
            this.ihs.__MOVE(__typed_cpy.ihs);
            this.iht = __typed_cpy.iht;
            this.ihu = __typed_cpy.ihu;
            this.ihv.__MOVE(__typed_cpy.ihv);
        }
        
        public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}
