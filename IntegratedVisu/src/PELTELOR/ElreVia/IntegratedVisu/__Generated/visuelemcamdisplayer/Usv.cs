/*
 * Holds a single reference field and gives it the construct, reset and copy routines used by the
 * neighbouring classes. The constructor calls arm, and arm calls __init, which clears usw to null,
 * so every new instance starts empty. __getDeepCopy builds a fresh instance, then __MOVE assigns
 * usw across by reference, so the copy and the source point at the same BoolVariable.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer {
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using System;
    
    public class Usv
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable usw;
        
        public Usv(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.usw = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            Usv __dcSelf = new Usv(GlobalContext);
            __dcSelf.__MOVE(this, GlobalContext);
            return __dcSelf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Usv orig = ((Usv)(obj));
            this.usw = orig.usw;
        }
        
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext exec = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            // arm ignores both flags and always returns false, the default value of bool.
            bool rd = ((bool)(default(bool)));
            return rd;
        }
    }
}
