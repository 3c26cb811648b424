/*
 * Two holder classes whose fields are reset by arm and copied by __MOVE. In each class, the
 * constructor that takes a context calls arm, which calls __init to reset the fields and then
 * returns false. __getDeepCopy creates a new instance and fills it through __MOVE. Qtn's array
 * fields are copied by reference, so a copy and its source share the same arrays.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.ConvertedIECCode;

    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

    public class Qtn
    {
        public ITraceMgrVariable[] qto;
        public float[] qtp;
        public bool[] qtq;
        public short qtr;
        public bool qts;

        public Qtn(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is not a __GlobalContext, and
            // its result is unused.
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;

            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            qto = null;
            qtp = null;
            qtq = null;
            qtr = 0;
            qts = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            Qtn __deepCopy = new Qtn(GlobalContext);
            // The fresh instance's reset values are then overwritten field by field.
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if obj is not a Qtn.
            Qtn __GCRef = (Qtn)obj;   
            // Only the array reference is copied, so later element writes are seen by both
            // objects.
            qto = __GCRef.qto;
            qtp = __GCRef.qtp;
            qtq = __GCRef.qtq;
            qtr = __GCRef.qtr;
            qts = __GCRef.qts;
        }

        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext)
        {
            // The flags cyt and baj are ignored, and the result is always false.
            __init(GlobalContext);
            bool RETURN_VariableInitialize = false;
            return RETURN_VariableInitialize;
        }
    }

    public class Qty
    {
        public int qtz;
        public int qua;

        public Qty(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;

            arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Fields stay at 0 here; __getDeepCopy uses this constructor because __MOVE overwrites
        /// both fields anyway.
        /// </summary>
        public Qty()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            // These defaults of 1 and 2 are what every context-constructed Qty starts with.
            qtz = 1;
            qua = 2;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            Qty __deepCopy = new Qty();
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Qty __GCRef = (Qty)obj;
            qtz = __GCRef.qtz;
            qua = __GCRef.qua;
        }

        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool RETURN_VariableInitialize = false;
            return RETURN_VariableInitialize;
        }
    }
}
