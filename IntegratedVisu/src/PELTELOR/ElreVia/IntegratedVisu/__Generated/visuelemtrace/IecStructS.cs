using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

#pragma warning disable

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// Empty FB of type: TraceElementState
    /// </summary>
    public class TraceElementState
    {
        /// <summary>
        /// VAR_IN_OUT member: IsArmed
        /// </summary>
        public bool IsArmed;
        /// <summary>
        /// VAR_INPUT member: IsEnabled
        /// </summary>
        public bool IsEnabled;
        /// <summary>
        /// VAR_INPUT member: Timestamp
        /// </summary>
        public long Timestamp;
        /// <summary>
        /// VAR_INPUT member: IsTriggered
        /// </summary>
        public bool IsTriggered;
        /// <summary>
        /// VAR_INPUT member: IsStopped
        /// </summary>
        public bool IsStopped;
        /// <summary>
        /// VAR_INPUT member: IsOverflow
        /// </summary>
        public bool IsOverflow;

        /// <summary>
        /// Constructor for FB of type TraceElementState
        /// </summary>
        public TraceElementState(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is not a __GlobalContext, so
            // construction fails at once, even though the local is not used here.
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // ResetState runs __init, so a newly constructed state has every flag false and
            // Timestamp 0.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceElementState
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            IsArmed = false;
            IsEnabled = false;
            Timestamp = 0;
            IsTriggered = false;
            IsStopped = false;
            IsOverflow = false;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceElementState
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceElementState val = new TraceElementState(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }

        /// <summary>
        /// Move the member variables of a FB of type TraceElementState
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Every member is a value type, so the copy is fully independent of the source.
            TraceElementState other = ((TraceElementState)(obj));
            IsArmed = other.IsArmed;
            IsEnabled = other.IsEnabled;
            Timestamp = other.Timestamp;
            IsTriggered = other.IsTriggered;
            IsStopped = other.IsStopped;
            IsOverflow = other.IsOverflow;
        }

        /// <summary>
        /// Implementation of the FB of type TraceElementState
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // Both Boolean parameters are ignored, and the result is always false. A reset is
            // nothing more than a full __init.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }


    }

    /// <summary>
    /// Constant structure: ValueCodeTable
    /// </summary>
    public class ValueCodeTable
    {
    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueZero
    	/// </summary>
        public Int16 ValueZero;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueOne
    	/// </summary>
        public Int16 ValueOne;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTwo
    	/// </summary>
        public Int16 ValueTwo;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueThree
    	/// </summary>
        public Int16 ValueThree;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFour
    	/// </summary>
        public Int16 ValueFour;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFive
    	/// </summary>
        public Int16 ValueFive;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSix
    	/// </summary>
        public Int16 ValueSix;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSeven
    	/// </summary>
        public Int16 ValueSeven;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueEight
    	/// </summary>
        public Int16 ValueEight;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueNine
    	/// </summary>
        public Int16 ValueNine;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTen
    	/// </summary>
        public Int16 ValueTen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueEleven
    	/// </summary>
        public Int16 ValueEleven;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTwelve
    	/// </summary>
        public Int16 ValueTwelve;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueThirteen
    	/// </summary>
        public Int16 ValueThirteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFourteen
    	/// </summary>
        public Int16 ValueFourteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFifteen
    	/// </summary>
        public Int16 ValueFifteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSixteen
    	/// </summary>
        public Int16 ValueSixteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSeventeen
    	/// </summary>
        public Int16 ValueSeventeen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueEighteen
    	/// </summary>
        public Int16 ValueEighteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueNineteen
    	/// </summary>
        public Int16 ValueNineteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTwenty
    	/// </summary>
        public Int16 ValueTwenty;
        /// <summary>
        /// The trend's call code after a data range request (TrendElement, call states 3 and 7); no line
        /// gives it a value, so this build's own, apart from ValueZero..ValueTwenty.
        /// </summary>
        public Int16 lpx = 21;



        /// <summary>
        /// Constructor for data type of struct ValueCodeTable
        /// </summary>
        public ValueCodeTable(IGlobalContext GlobalContext)
        {
            // Each member holds the number its name spells, from 0 through 20. Code compares Int16
            // codes against these fields, so changing a value changes every such comparison.
            ValueZero = 0;ValueOne = 1;ValueTwo = 2;ValueThree = 3;ValueFour = 4;ValueFive = 5;ValueSix = 6;ValueSeven = 7;ValueEight = 8;ValueNine = 9;ValueTen = 10;ValueEleven = 11;ValueTwelve = 12;ValueThirteen = 13;ValueFourteen = 14;ValueFifteen = 15;ValueSixteen = 16;ValueSeventeen = 17;ValueEighteen = 18;ValueNineteen = 19;ValueTwenty = 20;
        }

        /// <summary>
        /// Constructor-Method of structure ValueCodeTable
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
        }

    }

    /// <summary>
    /// Struct definition: CallKindCodes
    /// </summary>
    public class CallKindCodes
    {
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindZero
    	/// </summary>
        public const Int16 CallKindZero = 0;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindOne
    	/// </summary>
        public const Int16 CallKindOne = 1;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindTwo
    	/// </summary>
        public const Int16 CallKindTwo = 2;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindThree
    	/// </summary>
        public const Int16 CallKindThree = 3;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindFour
    	/// </summary>
        public const Int16 CallKindFour = 4;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindFive
    	/// </summary>
        public const Int16 CallKindFive = 5;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindSix
    	/// </summary>
        public const Int16 CallKindSix = 6;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindSeven
    	/// </summary>
        public const Int16 CallKindSeven = 7;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindEight
    	/// </summary>
        public const Int16 CallKindEight = 8;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindNine
    	/// </summary>
        public const Int16 CallKindNine = 9;

        /// <summary>
        /// Constructor of struct CallKindCodes
        /// </summary>
        public CallKindCodes()
        {
        }

    }

    /// <summary>
    /// Constant structure: TraceSlotLimits
    /// </summary>
    public class TraceSlotLimits
    {
    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SampleLimit
    	/// </summary>
        public Int16 SampleLimit;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotThree
    	/// </summary>
        public Int16 SlotThree;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotFour
    	/// </summary>
        public Int16 SlotFour;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotFive
    	/// </summary>
        public Int16 SlotFive;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotZero
    	/// </summary>
        public Int16 SlotZero;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotOne
    	/// </summary>
        public Int16 SlotOne;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotTwo
    	/// </summary>
        public Int16 SlotTwo;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotLimit
    	/// </summary>
        public Int16 SlotLimit;



        /// <summary>
        /// Constructor for data type of struct TraceSlotLimits
        /// </summary>
        public TraceSlotLimits(IGlobalContext GlobalContext)
        {
            // SampleLimit is 500 and SlotLimit is 4, while the slot numbers run from 0 to 5. All
            // are Int16.
            SampleLimit = 500;SlotThree = 3;SlotFour = 4;SlotFive = 5;SlotZero = 0;SlotOne = 1;SlotTwo = 2;SlotLimit = 4;
        }

        /// <summary>
        /// Constructor-Method of structure TraceSlotLimits
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
        }

    }

    /// <summary>
    /// Empty FB of type: TraceSampleState
    /// </summary>
    public class TraceSampleState
    {
        /// <summary>
        /// VAR member: StartTime
        /// </summary>
        public long StartTime;
        /// <summary>
        /// VAR member: IsStarted
        /// </summary>
        public Boolean IsStarted;
        /// <summary>
        /// VAR member: IsCompleted
        /// </summary>
        public Boolean IsCompleted;
        /// <summary>
        /// VAR member: Counter
        /// </summary>
        public int Counter;
        /// <summary>
        /// VAR member: EndTime
        /// </summary>
        public long EndTime;
        /// <summary>
        /// VAR member: Duration
        /// </summary>
        public long Duration;
        /// <summary>
        /// VAR member: IsRepeated
        /// </summary>
        public Boolean IsRepeated;
        /// <summary>
        /// VAR member: Mode
        /// </summary>
        public Int16 Mode;

        /// <summary>
        /// Constructor for FB of type TraceSampleState
        /// </summary>
        public TraceSampleState(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // This constructor resets through __init. The parameterless one below leaves every
            // field at its CLR default, which matches the same zero and false values.
            ResetState(false, false, GlobalContext);
        }

        /// <summary>
        /// Parameterless constructor for FB of type TraceSampleState
        /// </summary>
        public TraceSampleState()
        {
        }


        /// <summary>
        /// Initilization for FB of type TraceSampleState
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            StartTime = 0;
            IsStarted = false;
            IsCompleted = false;
            Counter = 0;
            EndTime = 0;
            Duration = 0;
            IsRepeated = false;
            Mode = 0;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceSampleState
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // The parameterless constructor skips __init. This is fine only because __MOVE below
            // assigns all eight fields. A field added without a matching line in __MOVE would keep
            // its CLR default in copies.
            TraceSampleState val = new TraceSampleState();
            val.__MOVE(this, GlobalContext);
            return val;
        }

        /// <summary>
        /// Move the member variables of a FB of type TraceSampleState
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast fails for any object that is not a TraceSampleState. Every field is a value
            // type, so the copy shares nothing with the source.
            TraceSampleState other = ((TraceSampleState)(obj));
            StartTime = other.StartTime;
            IsStarted = other.IsStarted;
            IsCompleted = other.IsCompleted;
            Counter = other.Counter;
            EndTime = other.EndTime;
            Duration = other.Duration;
            IsRepeated = other.IsRepeated;
            Mode = other.Mode;
        }

        /// <summary>
        /// Implementation of the FB of type TraceSampleState
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // The reset sets Mode and Counter to 0 and all times to 0, and the result is always
            // false.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }


    }


}
