/*
 * Keeps three __IecString references, which are null after construction and after Reset. A copy
 * made by __getDeepCopy gets a new TextTriple that refers to the same three text objects as its
 * source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class TextTriple
    {
        public __IecString FirstText;
        public __IecString SecondText;
        public __IecString ThirdText;
        public TextTriple(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            // Nothing in this class creates the strings. They stay null until code outside assigns
            // them, so callers must check for null before reading a text.
            this.FirstText = null;
            this.SecondText = null;
            this.ThirdText = null;
            return;
        }
        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            TextTriple retValue = new TextTriple(GlobalContext);
            retValue.__MOVE((TextTriple) this, GlobalContext);
            return retValue;
        }
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            TextTriple objSource = (TextTriple) obj;
            // Only references are copied. Changing a text in place, for example through its own
            // __MOVE, shows in both source and copy, while assigning a new object to a field
            // affects only that one.
            this.FirstText = objSource.FirstText;
            this.SecondText = objSource.SecondText;
            this.ThirdText = objSource.ThirdText;
            return;
        }
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
    }
}
