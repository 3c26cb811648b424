/*
 * Holds a panel's visual elements, a parallel array of short ids and a count. Construction runs
 * FB_Init, which clears all three through __init, and __getDeepCopy builds a fresh instance and
 * then fills it through __MOVE.
 */
using System;
using System.Windows.Forms;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems {
    public class ElementPanel {
        public _3S.ElreVia.VisuGenerated.IVisualElementIEC[] elements;
        public short[] elementIds;
        public short count;
        public ElementPanel(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        // The cast throws InvalidCastException when the context is not a __GlobalContext.
        __GlobalContext cc=(__GlobalContext)(object)GlobalContext;
            this.FB_Init(false,false, GlobalContext);
        }
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext cc=(__GlobalContext)(object)GlobalContext;
            this.elements = null;
            this.elementIds=null;
            this.count=0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext cc=(__GlobalContext)(object)GlobalContext;
            ElementPanel _ret=new ElementPanel(GlobalContext);
            // __MOVE copies array references, so the copy shares elements and elementIds with this
            // panel, and edits to either array show in both.
            _ret.__MOVE(this, GlobalContext);
            return _ret;
        }
        public virtual void __MOVE(Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Throws InvalidCastException if obj is not an ElementPanel.
            ElementPanel _obj=(ElementPanel)obj;
            this.elements=_obj.elements;
            this.elementIds=_obj.elementIds;
            this.count=_obj.count;
        }
        public virtual bool FB_Init(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // FB_Init returns false on every call.
            bool result=false; //RET-VALUE
            return result;
        }
    }
}
