/*
 * Keeps the measurement state of one element: a measured size, a retry count, a handle, a text
 * checksum, the last zoom and several flags. The constructor calls Reset, and Reset calls __init,
 * which sets every field to its default and creates a new Offsets for MeasuredSize. __getDeepCopy
 * builds a default instance and then overwrites it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class StateElement
    {
        /// <summary>
        /// Set to null only by the field initializer; the constructor replaces it straight away
        /// with a new Offsets through Reset and __init.
        /// </summary>
        public Offsets MeasuredSize = null;
        public short RetryCount = 0;
        public bool HasResult = false;
        public bool NeedsMeasure = false;
        public bool IsMeasured = false;
        public short MeasureHandle = 0;
        public long TextChecksum = 0;
        public float LastZoom = 0.0f;
        public bool Flag = false;
        public StateElement(IGlobalContext GlobalContext)
        {
            // __init is virtual, so a subclass override runs from here before the subclass
            // constructor body.
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            MeasuredSize = new Offsets(GlobalContext);
            RetryCount = 0;
            HasResult = false;
            NeedsMeasure = false;
            IsMeasured = false;
            MeasureHandle = 0;
            TextChecksum = 0;
            LastZoom = 0.0f;
            Flag = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            StateElement __pIECInstance = new StateElement(GlobalContext);
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            StateElement __src = (StateElement)obj;
            // Unlike the other fields, MeasuredSize is deep-copied so the two copies do not share
            // offsets; a null source MeasuredSize would throw.
            MeasuredSize = (Offsets)__src.MeasuredSize.__getDeepCopy(GlobalContext);
            RetryCount = __src.RetryCount;
            HasResult = __src.HasResult;
            NeedsMeasure = __src.NeedsMeasure;
            IsMeasured = __src.IsMeasured;
            MeasureHandle = __src.MeasureHandle;
            TextChecksum = __src.TextChecksum;
            LastZoom = (float)__src.LastZoom;
            Flag = __src.Flag;
        }
        /// <summary>
        /// Both flags are ignored; every call reinitialises all fields and returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
    }
}
