using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Holds the interaction state of one date and time element: three plain buttons, one toggle
    /// button and two further parts, each owned by this record and replaced as a whole on reset or
    /// copy.
    /// </summary>
    public class DateTimeElements
    {
        public ButtonState FirstButton;
        public ButtonState SecondButton;
        public ButtonState ThirdButton;
        public ToggleButtonState ToggleButton;
        public Ssp ExtraPart;
        public Srt BasePart;

        /// <summary>
        /// Construction runs the full reset, so every part field is non-null as soon as the object
        /// exists.
        /// </summary>
        public DateTimeElements(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        /// <summary>
        /// Creates a new instance for every part rather than clearing the old ones, so any
        /// reference taken to an earlier part keeps its old state after a reset.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            FirstButton = new ButtonState(GlobalContext);
            SecondButton = new ButtonState(GlobalContext);
            ThirdButton = new ButtonState(GlobalContext);
            ToggleButton = new ToggleButtonState(GlobalContext);
            ExtraPart = new Ssp(GlobalContext);
            BasePart = new Srt(GlobalContext);
        }

        /// <summary>
        /// The copy is first built with fresh defaults and then overwritten by the move, so nothing
        /// in it shares an object with this instance.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            DateTimeElements copy;
            copy = new DateTimeElements(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Each part is replaced by a deep copy of the source part, so later changes to the source
        /// never reach this record. The source must be a DateTimeElements with all six parts set,
        /// or the cast or a part copy throws.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            DateTimeElements source;
            source = (DateTimeElements) obj;
            FirstButton = (ButtonState) source.FirstButton.__getDeepCopy(GlobalContext);
            SecondButton = (ButtonState) source.SecondButton.__getDeepCopy(GlobalContext);
            ThirdButton = (ButtonState) source.ThirdButton.__getDeepCopy(GlobalContext);
            ToggleButton = (ToggleButtonState) source.ToggleButton.__getDeepCopy(GlobalContext);
            ExtraPart = (Ssp) source.ExtraPart.__getDeepCopy(GlobalContext);
            BasePart = (Srt) source.BasePart.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Both flags are ignored and the reset is always full; the result is always false.
        /// </summary>
        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }

    /// <summary>
    /// Press and auto-repeat state for one button; Area is owned and deep-copied, and all other
    /// fields are plain values.
    /// </summary>
    public class ButtonState
    {
        public visuelembase.FontSettings Area;
        public bool Active;
        public short Phase;
        public long StartTime;
        public bool Repeating;
        public short RepeatPhase;
        public long RepeatTime;
        public short OffsetX;
        public short OffsetY;
        public short Step;

        public ButtonState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        /// <summary>
        /// Step starts at 1, not 0, so a fresh button moves by one unit per press; every other
        /// counter and timestamp starts at zero.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Area = new visuelembase.FontSettings(GlobalContext);
            Active = false;
            Phase = 0;
            StartTime = 0L;
            Repeating = false;
            RepeatPhase = 0;
            RepeatTime = 0L;
            OffsetX = 0;
            OffsetY = 0;
            Step = 1;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            ButtonState copy;
            copy = new ButtonState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Area is deep-copied while the value fields are assigned, so the copy never shares its
        /// area with the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ButtonState source;
            source = (ButtonState) obj;
            Area = (visuelembase.FontSettings) source.Area.__getDeepCopy(GlobalContext);
            Active = source.Active;
            Phase = source.Phase;
            StartTime = source.StartTime;
            Repeating = source.Repeating;
            RepeatPhase = source.RepeatPhase;
            RepeatTime = source.RepeatTime;
            OffsetX = source.OffsetX;
            OffsetY = source.OffsetY;
            Step = source.Step;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }

    /// <summary>
    /// Phase values for a button press; shorts so they can be stored straight into the Phase
    /// fields.
    /// </summary>
    public class StateKind
    {
        public const short None = 0;
        public const short Idle = 1;
        public const short Pressed = 2;
        public const short Released = 3;

        public StateKind()
        {
        }
    }

    /// <summary>
    /// Same press and repeat fields as ButtonState, plus a latched toggle flag and its state value.
    /// </summary>
    public class ToggleButtonState
    {
        public bool Toggled;
        public short ToggleState;
        public visuelembase.FontSettings Area;
        public bool Active;
        public short Phase;
        public long StartTime;
        public bool Repeating;
        public short RepeatPhase;
        public long RepeatTime;
        public short OffsetX;
        public short OffsetY;
        public short Step;

        public ToggleButtonState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        /// <summary>
        /// A reset clears the toggle latch as well as the press state, and Step again starts at 1.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Toggled = false;
            ToggleState = 0;
            Area = new visuelembase.FontSettings(GlobalContext);
            Active = false;
            Phase = 0;
            StartTime = 0L;
            Repeating = false;
            RepeatPhase = 0;
            RepeatTime = 0L;
            OffsetX = 0;
            OffsetY = 0;
            Step = 1;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            ToggleButtonState copy;
            copy = new ToggleButtonState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// The toggle fields are copied along with the press state, so a copy keeps whether the
        /// button was latched.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ToggleButtonState source;
            source = (ToggleButtonState) obj;
            Toggled = source.Toggled;
            ToggleState = source.ToggleState;
            Area = (visuelembase.FontSettings) source.Area.__getDeepCopy(GlobalContext);
            Active = source.Active;
            Phase = source.Phase;
            StartTime = source.StartTime;
            Repeating = source.Repeating;
            RepeatPhase = source.RepeatPhase;
            RepeatTime = source.RepeatTime;
            OffsetX = source.OffsetX;
            OffsetY = source.OffsetY;
            Step = source.Step;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }
}
