/*
 * Holds four boolean state flags for a visual element and can reduce them to a single long
 * checksum. Construction with a context calls Activate, whose __init makes the element visible and
 * clears the other three flags. The parameterless constructor skips this and leaves every flag
 * false. __getDeepCopy uses that bare constructor and relies on __MOVE to copy all four flags
 * afterwards.
 */
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public unsafe class ElementFlags2 {
        public bool IsEnabled;
        public bool IsFocused;
        public bool IsVisible;
        public bool IsLocked;
        public ElementFlags2(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// Leaves IsVisible false, unlike __init. Callers that need the defaults must use the
        /// context constructor or call __init.
        /// </summary>
        public ElementFlags2() {
            
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            IsEnabled = false;
            IsFocused = false;
            IsVisible = true;
            IsLocked = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            var res =  new ElementFlags2();
            res.__MOVE(this, GlobalContext);
            return res;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementFlags2 _ElementFlags2 = (ElementFlags2)obj;
            IsEnabled = _ElementFlags2.IsEnabled;
            IsFocused = _ElementFlags2.IsFocused;
            IsVisible = _ElementFlags2.IsVisible;
            IsLocked = _ElementFlags2.IsLocked;
        }
        /// <summary>
        /// Each flag selects one of two constants, passes it through __Rotate.ror with 2 and 32,
        /// and adds it to the running total. The total then goes through __Rotate.ror with 3 and 32
        /// before the next flag. Because the total is reprocessed between steps, the result depends
        /// on the order of the flags as well as their values, so keep both unchanged if stored
        /// checksums must still match.
        /// </summary>
        public virtual long __checksum() {
            long RETVAL;
            RETVAL = 0;
            RETVAL = RETVAL + __Rotate.ror((long)(IsEnabled ? 65552 : 131840), 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror((long)(IsFocused ? 65552 : 131840), 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror((long)(IsVisible ? 65552 : 131840), 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror((long)(IsLocked ? 65552 : 131840), 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            return RETVAL;
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool RETVAL;
            RETVAL = false;
            return RETVAL;
        }
    }
}
