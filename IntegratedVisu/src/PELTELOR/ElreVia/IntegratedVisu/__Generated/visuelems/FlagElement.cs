/*
 * Keeps one flag, LastFocused, together with the init, copy and reset hooks that the other
 * generated elements use. The context constructor clears the flag through Reset and __init, while
 * the parameterless one keeps the false from the field initialiser. __MOVE copies the flag from
 * another FlagElement, and __getDeepCopy pairs the parameterless constructor with __MOVE. Reset
 * always returns false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    /// <summary>
    /// Holder of a single flag that Reset clears.
    /// </summary>
    public class FlagElement
    {
        public bool LastFocused = false;
        public FlagElement(IGlobalContext GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        public FlagElement()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            LastFocused = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            // Uses the parameterless constructor, which skips Reset; __MOVE then sets the only
            // field.
            FlagElement __pIECInstance = new FlagElement();
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            FlagElement __src = (FlagElement)obj;
            LastFocused = __src.LastFocused;
        }
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
    }
}
