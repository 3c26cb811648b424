/*
 * Holds four 16-bit display defaults: a scale of 1, a step of 2, and a maximum width and height of
 * 200 each. __init sets them when the object is constructed or reset. __MOVE copies all four by
 * value, so a copy is fully independent of its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    public class DisplayDefaults
    {
        
        public short Scale;
        
        public short Step;
        
        public short MaxWidth;
        
        public short MaxHeight;
        
        public DisplayDefaults(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // These fields are public and unchecked, so any short value can be written afterwards.
            // Only Reset restores these four values.
            this.Scale = 1;
            this.Step = 2;
            this.MaxWidth = 200;
            this.MaxHeight = 200;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.DisplayDefaults tmp = new visuelembase.DisplayDefaults(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.DisplayDefaults __tmpo = ((visuelembase.DisplayDefaults)(obj));
            this.Scale = __tmpo.Scale;
            this.Step = __tmpo.Step;
            this.MaxWidth = __tmpo.MaxWidth;
            this.MaxHeight = __tmpo.MaxHeight;
        }
        
        /// <summary>
        /// Both flags are ignored. Every call restores the four defaults and returns false.
        /// </summary>
        public virtual bool Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
