/*
 * Holds an IVisualElementIEC array, a short array and a short, and resets, copies and moves them
 * under a global context. The constructor runs arm, which calls __init to set the arrays to null
 * and wn to zero. __getDeepCopy builds a fresh instance and then uses __MOVE to take over the
 * source's field values.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Hbg
    {
        public IVisualElementIEC[] ahx;
        public short[] hbh;
        public short wn;
        
        public Hbg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is another IGlobalContext
            // implementation.
            __GlobalContext Global_Context = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global_Context = (__GlobalContext)GlobalContext;
            this.ahx = null;
            this.hbh = null;
            this.wn = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global_Context = (__GlobalContext)GlobalContext;
            Hbg Copy = new Hbg(GlobalContext);
            // Arrays are copied by reference, so the copy and the source share the same ahx and
            // hbh arrays.
            Copy.__MOVE(this, GlobalContext);
            return Copy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A non-Hbg obj makes this cast throw; a null obj fails on the next field read.
            Hbg fromObj = ((Hbg)(obj));
            this.ahx = fromObj.ahx;
            this.hbh = fromObj.hbh;
            this.wn = fromObj.wn;
        }
        
        public virtual bool arm(
                    bool cqm, 
                    bool baj, 
                    PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resets every field, so arm always returns false with the fields null or zero.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
