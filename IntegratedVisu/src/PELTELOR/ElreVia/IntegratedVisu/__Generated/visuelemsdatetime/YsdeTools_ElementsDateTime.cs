/*
 * Holds the state records for button-like elements. ButtonState and ToggleButtonState carry the
 * same press, repeat, offset and step fields plus a FontSettings Area, and ToggleButtonState adds
 * Toggled and ToggleState. Each constructor calls InitInstance, which runs __init to reset every
 * field. __getDeepCopy builds a fresh instance and then has __MOVE overwrite its fields from the
 * source. StateKind only groups four short constants numbered 0 to 3.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{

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
            // The cast throws InvalidCastException when the context passed in is not a
            // __GlobalContext.
            __globalPackage = (__GlobalContext) GlobalContext;
            // Both flags are false here, and InitInstance runs __init whatever they are, so a new
            // instance always starts from the values set in __init.
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            // Each call creates a new FontSettings, so two instances never start out sharing one
            // Area object.
            Area = new visuelembase.FontSettings(GlobalContext);
            Active = false;
            Phase = 0;
            StartTime = 0L;
            Repeating = false;
            RepeatPhase = 0;
            RepeatTime = 0L;
            OffsetX = 0;
            OffsetY = 0;
            // Step is the only field that starts at 1; every other number starts at 0 and every
            // flag at false.
            Step = 1;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            ButtonState copy;
            // Going through the constructor gives the copy its own default Area first; __MOVE then
            // replaces it with a copy of the source's Area.
            copy = new ButtonState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ButtonState source;
            // A non-ButtonState argument throws InvalidCastException here, and a null argument
            // fails at source.Area on the next line.
            source = (ButtonState) obj;
            // Area is copied through its own __getDeepCopy, so later changes to the source's Area
            // do not reach this object; the remaining fields are value types and are copied by
            // assignment.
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
            // The result is always false, and neither initRetains nor inCopyCode changes what
            // __init does.
            return result = false;
        }
    }

    /// <summary>
    /// Groups numbered constants (None 0, Idle 1, Pressed 2, Released 3); instances carry no data.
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
            // As in ButtonState, the constructor first gives the copy default values, and __MOVE
            // then overwrites every one of them.
            copy = new ToggleButtonState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ToggleButtonState source;
            source = (ToggleButtonState) obj;
            Toggled = source.Toggled;
            ToggleState = source.ToggleState;
            // Area is copied deeply, while Toggled, ToggleState and the timing fields are plain
            // value copies.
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
