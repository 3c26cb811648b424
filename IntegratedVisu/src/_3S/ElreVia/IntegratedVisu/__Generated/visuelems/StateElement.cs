/*
 * Holds a set of plain values together with an Offsets object, with reset and copy support. Every
 * reset allocates a new Offsets instead of clearing the old one. Copies take their own deep copy
 * of Offsets, so changing one element's offsets never affects another element.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class StateElement
    {
        /// <summary>
        /// After construction this is never null, because __init always allocates it.
        /// </summary>
        public Offsets OffsetData = null;
        public short ShortValue1 = 0;
        public bool BoolValue1 = false;
        public bool BoolValue2 = false;
        public bool BoolValue3 = false;
        public short ShortValue2 = 0;
        public long LongValue = 0;
        public float FloatValue = 0.0f;
        public bool Flag = false;
        public StateElement(IGlobalContext GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            // A new Offsets is built on every reset, so any references to the old one no longer
            // point at this element's data.
            OffsetData = new Offsets(GlobalContext);
            ShortValue1 = 0;
            BoolValue1 = false;
            BoolValue2 = false;
            BoolValue3 = false;
            ShortValue2 = 0;
            LongValue = 0;
            FloatValue = 0.0f;
            Flag = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            // The Offsets created by this constructor is replaced by the deep copy in __MOVE.
            StateElement __pIECInstance = new StateElement(GlobalContext);
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            StateElement __src = (StateElement)obj;
            // Deep-copied rather than shared; every other field is a value type and is copied
            // directly.
            OffsetData = (Offsets)__src.OffsetData.__getDeepCopy(GlobalContext);
            ShortValue1 = __src.ShortValue1;
            BoolValue1 = __src.BoolValue1;
            BoolValue2 = __src.BoolValue2;
            BoolValue3 = __src.BoolValue3;
            ShortValue2 = __src.ShortValue2;
            LongValue = __src.LongValue;
            FloatValue = (float)__src.FloatValue;
            Flag = __src.Flag;
        }
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
    }
}
