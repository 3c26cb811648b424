/*
 * Holds one state record of visual elements: an element array, X and Y WORD arrays, a count and a
 * mode. The constructor calls Prepare, which resets every field through __init, and __getDeepCopy
 * builds such a reset instance before overwriting it with __MOVE.
 */
#pragma warning disable 0162,0219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using Annex0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.library;

    public class ElementState
    {
        public IVisualElementIEC[] Elements;
        public short[]/*WORD*/ XValues;
        public short/*WORD*/ Count;
        public short[]/*WORD*/ YValues;
        public short/*WORD*/ Mode;
        public ElementState(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            // Both flags are passed as false, but Prepare ignores them and only calls __init.
            Prepare(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            this.Elements = null;
            this.XValues = null;
            this.Count = default(short)/*WORD*/;
            this.YValues = null;
            this.Mode = default(short)/*WORD*/;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            ElementState i = new ElementState(GlobalContext);
            // The arrays are assigned by reference, so the copy and this instance share them.
            i.__MOVE(this, GlobalContext);
            return i;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-ElementState argument throws InvalidCastException here, and a null one throws
            // NullReferenceException at the next line.
            ElementState f = (ElementState)obj;
            this.Elements = f.Elements;
            this.XValues = f.XValues;
            this.Count = f.Count;
            this.YValues = f.YValues;
            this.Mode = f.Mode;
        }
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // Prepare always returns false.
            bool f = false;
            return f;
        }
    }
}

#pragma warning restore 0162,0219
