/*
 * Holds an array of VisuElement2 references together with a count and a revision number. The
 * constructor runs Activate, which calls __init to set the array to null and both integers to
 * zero. __getDeepCopy builds a fresh instance that way and then overwrites it through __MOVE,
 * which copies the count and revision and shares the element objects. ItemCount is stored
 * separately from Items, and nothing here keeps it equal to the array length.
 */
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public unsafe class ElementBuffer {
        public VisuElement2[] Items;
        public int ItemCount;
        public int Revision;
        public ElementBuffer(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Items = null;
            ItemCount = 0;
            Revision = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            // There is no parameterless constructor here, so the copy is first initialised and
            // then __MOVE overwrites all three fields.
            var res =  new ElementBuffer(GlobalContext);
            res.__MOVE(this, GlobalContext);
            return res;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementBuffer _ElementBuffer = (ElementBuffer)obj;
            // The Items array is copied, so a deep copy has its own array; the element objects
            // themselves are not duplicated.
            Items = (VisuElement2[])_ElementBuffer.Items?.Clone();
            // A null source array stays null through the ?. operator, and the count is copied
            // unchanged even then.
            ItemCount = _ElementBuffer.ItemCount;
            Revision = _ElementBuffer.Revision;
        }
        /// <summary>
        /// Ignores both flags and always returns false. Its only effect is resetting the fields
        /// through __init, so calling it on a filled buffer drops the array.
        /// </summary>
        public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool RETVAL;
            RETVAL = false;
            return RETVAL;
        }
    }
}
