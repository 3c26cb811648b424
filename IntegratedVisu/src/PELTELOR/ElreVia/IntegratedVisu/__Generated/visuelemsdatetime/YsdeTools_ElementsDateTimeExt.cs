/*
 * Defines a set of picker-mode constants and a data class that holds a duration's total alongside
 * hour, minute, second and millisecond parts. The context constructor resets the data class
 * through InitInstance and __init. The copy builds a blank instance and fills it with __MOVE. No
 * method computes the parts from the total or checks that they agree.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{

    /// <summary>
    /// Picker modes kept as short constants, from 0 to 2.
    /// </summary>
    public class PickerKind
    {
        public const short Date = 0;
        public const short Time = 1;
        public const short DateAndTime = 2;

        public PickerKind()
        {
        }
    }

    /// <summary>
    /// A duration split into hours, minutes, seconds and milliseconds, together with its total.
    /// </summary>
    public class TimeParts
    {
        public long Total;
        public int Hours;
        public int Minutes;
        public int Seconds;
        public long Milliseconds;

        /// <summary>
        /// Constructing with a context sets all five fields to zero through InitInstance.
        /// GlobalContext must be a __GlobalContext or null, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public TimeParts(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        /// <summary>
        /// This parameterless constructor skips the reset; only the copy uses it, and the move then
        /// sets every field.
        /// </summary>
        public TimeParts()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Total = 0L;
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
            Milliseconds = 0L;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            TimeParts copy;
            copy = new TimeParts();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Every field is a value type, so plain assignment gives a fully independent copy. obj
        /// must be a TimeParts, or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TimeParts source;
            source = (TimeParts) obj;
            Total = source.Total;
            Hours = source.Hours;
            Minutes = source.Minutes;
            Seconds = source.Seconds;
            Milliseconds = source.Milliseconds;
        }

        /// <summary>
        /// Neither flag is read; every call resets through __init and returns false.
        /// </summary>
        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }
}
