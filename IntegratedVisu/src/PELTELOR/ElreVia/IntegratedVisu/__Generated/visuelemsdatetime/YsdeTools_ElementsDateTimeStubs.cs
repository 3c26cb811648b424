/*
 * Declares the small state and constant types used by date-time elements: a month and day pair,
 * spin-button and press state, a grid layout, a text entry, and constant sets for parts, toggling,
 * orientation, alignment, highlighting and display flags. Each data class is reset by its context
 * constructor, which calls InitInstance and then __init. It is copied by __getDeepCopy, which
 * makes a new instance and lets __MOVE overwrite every field from the source. Reference fields end
 * up in objects of the copy's own rather than shared: SpinButtonState deep-copies its FontSettings
 * area, and TextEntry moves text into its own string object.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// A month and day pair with a neutral default of 1 and 1, which is always a valid date.
    /// </summary>
    public class MonthDay
    {
        public int Month;
        public int Day;

        /// <summary>
        /// The context constructor runs InitInstance, so an instance built this way starts at 1 and
        /// 1 rather than the zeros left by the parameterless constructor.
        /// </summary>
        public MonthDay(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        /// <summary>
        /// This constructor leaves both fields at 0, which is not a valid date; it is meant only
        /// for copying, where the move sets both fields afterwards.
        /// </summary>
        public MonthDay()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Month = 1;
            Day = 1;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            MonthDay copy;
            copy = new MonthDay();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Both values are taken as they are, with no range check, so a source holding month 13 or
        /// day 0 gives a copy holding the same values. A null source throws NullReferenceException.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            MonthDay source;
            source = (MonthDay) obj;
            Month = source.Month;
            Day = source.Day;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }

    /// <summary>
    /// Two toggle modes as shorts: 0 for none and 1 for toggle.
    /// </summary>
    public class ToggleKind
    {
        public const short None = 0;
        public const short Toggle = 1;

        public ToggleKind()
        {
        }
    }

    /// <summary>
    /// Numbers for the parts of an element. They are not in field order: the third button is 0 and
    /// the first button is 5, so use the names and never assume a sequence.
    /// </summary>
    public class ElementPart
    {
        /// <summary>
        /// The six values cover 0 through 5 with no gap or duplicate, so they can index an array of
        /// six entries.
        /// </summary>
        public const short ThirdButton = 0;
        public const short ToggleButton = 1;
        public const short Value = 2;
        public const short Label = 3;
        public const short Frame = 4;
        public const short FirstButton = 5;

        public ElementPart()
        {
        }
    }

    /// <summary>
    /// Holds the same press and repeat fields as ButtonState and resets to the same defaults, with
    /// Step starting at 1.
    /// </summary>
    public class SpinButtonState
    {
        /// <summary>
        /// Area is the only reference field, and both reset and copy give it a new object, so two
        /// states never share one.
        /// </summary>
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

        public SpinButtonState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        /// <summary>
        /// Each reset builds a new FontSettings, so an area held from before the reset is no longer
        /// referenced by this state.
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
            SpinButtonState copy;
            // The constructor already creates a FontSettings through __init. __MOVE then replaces
            // it with a deep copy of the source's area, so that first object is dropped.
            copy = new SpinButtonState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            SpinButtonState source;
            source = (SpinButtonState) obj;
            // The source area is deep-copied rather than assigned, so later changes to one state's
            // area do not reach the other.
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
    /// Holds only the press fields, with no area and no repeat state.
    /// </summary>
    public class PressState
    {
        public bool Active;
        public short Phase;
        public long StartTime;

        public PressState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Active = false;
            Phase = 0;
            StartTime = 0L;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            PressState copy;
            // Here the copy is built with the context constructor, so it is reset first and then
            // fully overwritten by __MOVE. All three fields are values, so the copy shares nothing
            // with the source.
            copy = new PressState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PressState source;
            source = (PressState) obj;
            Active = source.Active;
            Phase = source.Phase;
            StartTime = source.StartTime;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }

    /// <summary>
    /// Grid defaults are 1 row, 2 columns and 200 by 200.
    /// </summary>
    public class GridLayout
    {
        public short Rows;
        public short Columns;
        public short Width;
        public short Height;

        public GridLayout(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            // Rows 1 with Columns 2 gives a fresh layout of one row by two columns.
            Rows = 1;
            Columns = 2;
            Width = 200;
            Height = 200;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            GridLayout copy;
            copy = new GridLayout(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            GridLayout source;
            source = (GridLayout) obj;
            Rows = source.Rows;
            Columns = source.Columns;
            Width = source.Width;
            Height = source.Height;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }

    /// <summary>
    /// Two orientation values as shorts: 0 horizontal, 1 vertical.
    /// </summary>
    public class Orientation
    {
        public const short Horizontal = 0;
        public const short Vertical = 1;

        public Orientation()
        {
        }
    }

    /// <summary>
    /// Alignment values 0, 1 and 2 for left, center and right.
    /// </summary>
    public class TextAlignment
    {
        public const short Left = 0;
        public const short Center = 1;
        public const short Right = 2;

        public TextAlignment()
        {
        }
    }

    public class TextEntry
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        public short Index;
        public short Length;

        public TextEntry(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            // Each reset gives Text a new __IecString object, and Index and Length start again at
            // 0.
            Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            Index = 0;
            Length = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            TextEntry copy;
            copy = new TextEntry(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TextEntry source;
            source = (TextEntry) obj;
            // Text is not reassigned. __MOVE runs on this entry's own Text object, so the copy and
            // the source keep separate string instances.
            Text.__MOVE(source.Text);
            Index = source.Index;
            Length = source.Length;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }

    /// <summary>
    /// Highlight modes as shorts, from 0 for off to 2 for blinking.
    /// </summary>
    public class HighlightKind
    {
        public const short Off = 0;
        public const short On = 1;
        public const short Blinking = 2;

        public HighlightKind()
        {
        }
    }

    /// <summary>
    /// Each flag is a distinct power of two (1, 2, 4, 8, 16, 32), so they can be combined. For
    /// example, year, month and day together give 1 + 2 + 4 = 7.
    /// </summary>
    public class StyleFlags
    {
        public short ShowYear;
        public short ShowMonth;
        public short ShowDay;
        public short ShowHour;
        public short ShowMinute;
        public short ShowSecond;

        /// <summary>
        /// The flags are set here in the constructor, because __Init does not set them.
        /// </summary>
        public StyleFlags(IGlobalContext GlobalContext)
        {
            // With these values, a full date and time display adds up to 1 + 2 + 4 + 8 + 16 + 32 =
            // 63, and a time-only one to 8 + 16 + 32 = 56. The context is not used here, and no
            // InitInstance is called.
            ShowYear = 1;
            ShowMonth = 2;
            ShowDay = 4;
            ShowHour = 8;
            ShowMinute = 16;
            ShowSecond = 32;
        }

        /// <summary>
        /// Only casts the context and changes no field, so calling it leaves the flag values from
        /// the constructor in place.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
        }
    }
}
