/*
 * Holds an array fmy of Ako items and a short dmj. __init sets fmy to
 * _globalContext.Visuelembase.E.yd cast to Ako[], and sets dmj to 0. The constructor reaches
 * __init through the virtual arm. __getDeepCopy builds a fresh instance that way before __MOVE
 * replaces both fields.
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
    public class Akn
    {
        
        public Ako[] fmy;
        
        public short dmj;
        
        public Akn(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            // Every instance starts with the same fmy reference taken from the global context,
            // until another array is assigned.
            this.fmy = ((Ako[])(_globalContext.Visuelembase.E.yd));
            this.dmj = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Akn __cpy = new Akn(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Akn __typed_cpy = ((Akn)(obj));
            // fmy is copied as a reference, so copy and source point at the same array.
            this.fmy = __typed_cpy.fmy;
            this.dmj = __typed_cpy.dmj;
        }
        
        public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}
