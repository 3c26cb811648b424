/*
 * Defines two element classes that share one lifecycle: the constructor calls Reset, Reset calls
 * __init to set starting values, and __getDeepCopy builds a fresh instance and then copies fields
 * across with __MOVE. ValueElement2 carries two long values that start at 0. VisualElementData has
 * no fields, so its init and copy steps carry nothing. Every method that casts GlobalContext to
 * __GlobalContext throws InvalidCastException when given a context of another type.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using System;
    public class ValueElement2
    {
        /// <summary>
        /// Both fields are set to 0 by __init during construction and copied one to one by __MOVE,
        /// so a deep copy matches its source until either of them is changed.
        /// </summary>
        public long Value;
        public long LastValue;

        public ValueElement2(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // Reset is virtual, so a subclass override runs here before the subclass constructor
            // body does, and it sees only state set by field initialisers.
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Value = (long)(0);
            LastValue = (long)(0);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // The constructor already resets both fields to 0, so __MOVE only has to overwrite
            // them with this instance's values.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2 __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2(GlobalContext);
            __copy.__MOVE(this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A null obj passes the cast but then fails on the first field read with
            // NullReferenceException, while an object of another type fails at the cast itself.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2 asnParameter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2)obj;
            Value = asnParameter.Value;
            LastValue = asnParameter.LastValue;

        }

        /// <summary>
        /// Both flags are ignored, and the result is always false. Any override that wants them
        /// must handle them itself.
        /// </summary>
        public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            // __init clears both fields before the return value is built; for example, Value 5 and
            // LastValue 3 both become 0.
            this.__init(GlobalContext);
            bool rtrn = false;
            return rtrn;
        }

        public virtual void Detach(IGlobalContext GlobalContext)
        {

        }

        public virtual void SetValue(object value, IGlobalContext GlobalContext)
        {
            VisuElementData payload = new VisuElementData(GlobalContext);
            short i = 0;
        }

        /// <summary>
        /// Always returns false whatever SetValue does, so the result cannot serve as a success
        /// test.
        /// </summary>
        public virtual bool TrySetValue(object value, ClientData2 clientData, short index, IGlobalContext GlobalContext)
        {
            bool rtrn = false;
            this.SetValue(value, GlobalContext);
            return rtrn;
        }

        public virtual long ComputeSize(IGlobalContext GlobalContext)
        {
            long rtrn = 0;
            short i = 0;
            BoxedValue boxed = new BoxedValue(GlobalContext);
            return rtrn;
        }

        public virtual object GetValue(IGlobalContext GlobalContext)
        {
            object rtrn = (object)(null);
            long i = 0;
            return rtrn;
        }

        public virtual bool MatchesElement(IVisualElementIEC element, IGlobalContext GlobalContext)
        {
            bool rtrn = false;
            return rtrn;
        }
    }
    public class VisualElementData
        : IReferenceResolver
    {
        public VisualElementData(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // The same virtual Reset call runs here, so overrides of __init or Reset also take
            // effect during construction.
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementData __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementData(GlobalContext);
            // With no fields to copy, the result differs from this instance only in identity.
            __copy.__MOVE(this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Only the cast has an effect: an object of another type throws InvalidCastException,
            // and null passes without error.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementData asnParameter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementData)obj;

        }

        public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool rtrn = false;
            return rtrn;
        }

        public virtual void Detach(IGlobalContext GlobalContext)
        {

        }

        public virtual bool IsActive(IGlobalContext GlobalContext)
        {
            bool rtrn = false;
            return rtrn;
        }

        public virtual void Attach(ClientData2 clientData, IGlobalContext GlobalContext)
        {

        }

        public virtual short[] BuildBuffer(IntWrapper requestedLength, IntWrapper actualLength, IGlobalContext GlobalContext)
        {
            short[] rtrn = (short[])(null);
            short[] buffer = (short[])(null);
            int newLen = (int)(0);
            int maxLength = (int)(0);
            int i = (int)(0);
            return rtrn;
        }

        public virtual ClientData2 ResolveTarget(IValueHolder holder, IGlobalContext GlobalContext)
        {
            return (ClientData2)(null);
        }

        public virtual bool Matches(ClientData2 clientData, IValueHolder holder, IGlobalContext GlobalContext)
        {
            return false;
        }

        public virtual void Fill(short[] buffer, int count, IGlobalContext GlobalContext)
        {
            int index = (int)(0);
        }
    }
}
