/*
 * Holds a rectangle and a flag word, and gives them the reset and copy steps that the other
 * element types share. The constructor calls ResetState, which calls __init to create a fresh
 * VisuRectangle and set Flags to zero. __getDeepCopy builds a new instance that way and then lets
 * __MOVE overwrite its fields from this one, so a copy never starts from uninitialised state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;

    public class ElementBase7 
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Rectangle;
        public long Flags;

        public ElementBase7(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext; the
            // local is never used after that.
            __GlobalContext ldl_context = (__GlobalContext) GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			this.Rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.Flags = (long) 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
            ElementBase7 lvh_dest = new ElementBase7(GlobalContext);
			lvh_dest.__MOVE(this, GlobalContext);
			return lvh_dest;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			ElementBase7 __dest = (ElementBase7) obj;
			// The parameter named __dest is the source here: its Rectangle is deep-copied so the
			// two instances never share one VisuRectangle, while Flags is a plain value copy.
			this.Rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) __dest.Rectangle.__getDeepCopy(GlobalContext);
			this.Flags = __dest.Flags;
        }

        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {            
			this.__init( GlobalContext);
			
			bool nLocalResult = false;
						
			// ResetState ignores both flags and always returns false.
			return nLocalResult;
		}
    }
}
