/*
 * Holds a record of four meter settings plus two fixed level constants. The constructor calls
 * Prepare, which calls __init, so every new instance starts with the default values. __getDeepCopy
 * builds such a default instance and then overwrites all four fields from the source through
 * __MOVE.
 */
#pragma warning disable CS1591 // disable warning for missing XML comments
#pragma warning disable CS1573 // disable warning for missing XML comments
using System;
using System.Linq;
using System.Diagnostics;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    public class MeterSettings3
    {
        public System.Int16 StartIndex;
        public System.Int64 MaxValue;
        public System.Int16 HighLimit;
        public System.Int16 LowOffset;
        public MeterSettings3(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _ctx = (__GlobalContext)GlobalContext;
            Prepare(false, false, GlobalContext);
            return;
        }
        public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _ctx = (__GlobalContext)GlobalContext;
            this.StartIndex = 0;
            // 4294967295 is 2^32−1, beyond the Int32 range, so this field needs Int64.
            this.MaxValue = ((System.Int64)4294967295L);
            this.HighLimit = ((System.Int16)220);
            this.LowOffset = ((System.Int16)(-40));
            return;
        }
        public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _ctx = (__GlobalContext)GlobalContext;
            // The new instance briefly holds defaults until __MOVE replaces every field. All
            // fields are value types, so the copy shares no state with the source.
            MeterSettings3 _deepCopy = new MeterSettings3(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            return _deepCopy;
        }
        public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A non-MeterSettings3 argument throws InvalidCastException here; a null argument
            // fails on the next line's field read.
            MeterSettings3 _srcValue = (MeterSettings3)obj;
            this.StartIndex = _srcValue.StartIndex;
            this.MaxValue = _srcValue.MaxValue;
            this.HighLimit = _srcValue.HighLimit;
            this.LowOffset = _srcValue.LowOffset;
            return;
        }
        /// <summary>
        /// Both flags are ignored and the result is always false. Calling this on an existing
        /// instance resets all four fields to their defaults.
        /// </summary>
        public virtual System.Boolean Prepare(System.Boolean initFlag, System.Boolean copyFlag, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean retVal = false;
            return retVal;
        }
    }
    public class MeterConstants
    {
        public const System.Int16 DefaultLevel = (System.Int16)6;
        public const System.Int16 AlternateLevel = (System.Int16)7;
        public MeterConstants()
        {
        }
    }
}

#pragma warning restore CS1591
#pragma warning restore CS1573
