/*
 * Holds a caption and a hint as character arrays for an element and implements
 * IVisuStructElementTexts. __init assigns nothing, so a newly constructed instance has both arrays
 * null. __getDeepCopy builds an instance that way before __MOVE fills it from the source.
 */
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public unsafe class ElementTexts : IVisuStructElementTexts {
        public char[] Caption;
        public char[] Hint;
        public ElementTexts(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            var res =  new ElementTexts(GlobalContext);
            res.__MOVE(this, GlobalContext);
            return res;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementTexts _ElementTexts = (ElementTexts)obj;
            // Arrays are duplicated from the source, so editing characters in place affects only
            // this copy.
            Caption = _ElementTexts.Caption == null ? null : (char[])_ElementTexts.Caption.Clone();
            Hint = _ElementTexts.Hint == null ? null : (char[])_ElementTexts.Hint.Clone();
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool RETVAL;
            RETVAL = false;
            return RETVAL;
        }
    }
}
