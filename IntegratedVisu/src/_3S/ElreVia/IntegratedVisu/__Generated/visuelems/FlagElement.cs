/*
 * Wraps a single boolean flag and gives it the reset and copy methods that the other elements
 * have. The context constructor resets the flag through __init. The parameterless constructor
 * leaves it at its initializer value of false.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class FlagElement
    {
        public bool Flag = false;
        public FlagElement(IGlobalContext GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        public FlagElement()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            Flag = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            // Uses the parameterless constructor because __MOVE overwrites the only field anyway.
            FlagElement __pIECInstance = new FlagElement();
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            FlagElement __src = (FlagElement)obj;
            Flag = __src.Flag;
        }
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
    }
}
