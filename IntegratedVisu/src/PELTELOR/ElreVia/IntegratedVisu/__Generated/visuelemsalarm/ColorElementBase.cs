/*
 * Stores a configured color, a bit mask that says which colors are valid, a header flag, and the
 * effective color that is in use after a commit. The constructor calls Reset, and Reset runs the
 * virtual __init, so a derived class's __init also runs during base construction. Commit is the
 * only place that moves Color into EffectiveColor, and it does so only when a mask bit allows it.
 * __getDeepCopy builds a fresh instance and fills it through __MOVE, so the copy matches the
 * source field for field.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class ColorElementBase
    {
        /// <summary>
        /// The default color is this fixed constant, and __init restores it on every reset.
        /// </summary>
        public long Color = 4278190080;
        /// <summary>
        /// Bit mask read by Commit; bit value 2 allows Color to become EffectiveColor.
        /// </summary>
        public int ValidColors = 0;
        public bool UseColorForHeader = false;
        /// <summary>
        /// The value actually in use; __init does not touch it, so a reset keeps the last committed
        /// color.
        /// </summary>
        public long EffectiveColor = 0;
        public ColorElementBase(IGlobalContext GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            Color = 4278190080;
            ValidColors = 0;
            UseColorForHeader = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            ColorElementBase __pIECInstance = new ColorElementBase(GlobalContext);
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ColorElementBase __src = (ColorElementBase)obj;
            Color = __src.Color;
            ValidColors = __src.ValidColors;
            UseColorForHeader = __src.UseColorForHeader;
            EffectiveColor = __src.EffectiveColor;
        }
        /// <summary>
        /// Each field is passed through ror with shift 2 and added, and the running sum then goes
        /// through ror with shift 3. Equal field values give an equal checksum.
        /// </summary>
        public virtual long __checksum()
        {
            // Starts from 0, so the checksum depends only on the object's fields.
            long retVal = 0;
            retVal += __Predefined.__Rotate.ror((long)(Color), 2, 32);
            retVal = __Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += __Predefined.__Rotate.ror((long)(ValidColors), 2, 32);
            retVal = __Predefined.__Rotate.ror(retVal, 3, 32);
            // The bool is folded in as one of two distinct constants rather than as 0 or 1.
            retVal += __Predefined.__Rotate.ror((long)(((UseColorForHeader) ? 65552 : 131840)), 2, 32);
            retVal = __Predefined.__Rotate.ror(retVal, 3, 32);
            retVal += __Predefined.__Rotate.ror((long)((EffectiveColor)), 2, 32);
            retVal = __Predefined.__Rotate.ror(retVal, 3, 32);
            return retVal;
        }
        /// <summary>
        /// The two flags are not used here; every call rebuilds the defaults and returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
        public virtual bool GetUseColorForHeader(IGlobalContext GlobalContext)
        {
            bool __vs = false;
            __vs = UseColorForHeader;
            return __vs;
        }
        public virtual bool HasVariableName(IGlobalContext GlobalContext)
        {
            return false;
        }
        public virtual long GetChecksum(IGlobalContext GlobalContext)
        {
            return __checksum();
        }
        /// <summary>
        /// Example: with ValidColors = 3, 3 &amp; 2 = 2 &gt; 0, so Color is copied. With
        /// ValidColors = 1, 1 &amp; 2 = 0, so EffectiveColor keeps its old value.
        /// </summary>
        public virtual void Commit(IGlobalContext GlobalContext)
        {
            if (((this.ValidColors & 2) > 0))
            {
                this.EffectiveColor = (this.Color);
            }
        }
        /// <summary>
        /// The element is ignored here and the result is always false; ColorVariableElement
        /// overrides this to keep the element.
        /// </summary>
        public virtual bool SetOwningElement(IVisualElementIEC element, IGlobalContext GlobalContext)
        {
            bool __vs = false;
            return __vs;
        }
    }
}
