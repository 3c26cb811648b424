/*
 * Defines mutable state records and a few classes that hold only constants. SelectionState,
 * EditFlags, TextContent and TimerState share one lifecycle. The constructor that takes the
 * context calls ResetState, which calls __init to set every field to its default. __getDeepCopy
 * builds a new instance and then calls __MOVE to copy each field from the source. SelectionState
 * owns an EditFlags and a ChildSlots and copies both deeply, so a copy made by __getDeepCopy does
 * not share them with its source. Every method casts the IGlobalContext to __GlobalContext, which
 * throws InvalidCastException for any other implementation.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;
    
    /// <summary>
    /// Caret and Flags are its only reference fields. Each instance gets fresh ones from __init,
    /// and __MOVE replaces them with deep copies instead of taking the source's objects.
    /// </summary>
    public class SelectionState
    {
        
        public int Row;
        
        public long Column;
        
        public short FirstColumn;
        
        public long Elapsed;
        
        public short StartRow;
        
        public short StartColumn;
        
        public VisuGenerated.visuelembase.ChildSlots Caret;
        
        public long RangeStart;
        
        public long RangeEnd;
        
        public long RangeLength;
        
        public long RangeOffset;
        
        public long ScrollOffset;
        
        public long ScrollOffsetLimit;
        
        public EditFlags Flags;
        
        public bool IsFocused;
        
        /// <summary>
        /// The constructor does no work of its own beyond ResetState, so a new instance always
        /// starts with the defaults set by __init.
        /// </summary>
        public SelectionState(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // -1 in Row, FirstColumn, StartRow and StartColumn marks the position as not set, so
            // it cannot be confused with row or column 0.
            this.Row = -1;
            this.Column = 0;
            this.FirstColumn = -1;
            this.Elapsed = 0;
            this.StartRow = -1;
            this.StartColumn = -1;
            this.Caret = new VisuGenerated.visuelembase.ChildSlots(GlobalContext);
            this.RangeStart = 0;
            this.RangeEnd = 0;
            this.RangeLength = 0;
            this.RangeOffset = 0;
            this.ScrollOffset = 0;
            this.ScrollOffsetLimit = 0;
            this.Flags = new EditFlags(GlobalContext);
            this.IsFocused = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // This constructor runs __init, so local already has its own Caret and Flags. __MOVE
            // then overwrites every field, so the caller never sees the defaults set here.
            SelectionState local = new SelectionState(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // obj must be a SelectionState, or the cast throws InvalidCastException. Its Caret and
            // Flags must be set, because both are deep-copied below.
            SelectionState typedObj = ((SelectionState)(obj));
            this.Row = typedObj.Row;
            this.Column = typedObj.Column;
            this.FirstColumn = typedObj.FirstColumn;
            this.Elapsed = typedObj.Elapsed;
            this.StartRow = typedObj.StartRow;
            this.StartColumn = typedObj.StartColumn;
            // Example: after copy = (SelectionState)s.__getDeepCopy(ctx) and copy.Flags.IsLocked =
            // true, s.Flags.IsLocked is still false, because the Flags object was copied and not
            // shared. Value fields such as Row or RangeEnd are plain assignments.
            this.Caret = ((VisuGenerated.visuelembase.ChildSlots)(typedObj.Caret.__getDeepCopy(GlobalContext)));
            this.RangeStart = typedObj.RangeStart;
            this.RangeEnd = typedObj.RangeEnd;
            this.RangeLength = typedObj.RangeLength;
            this.RangeOffset = typedObj.RangeOffset;
            this.ScrollOffset = typedObj.ScrollOffset;
            this.ScrollOffsetLimit = typedObj.ScrollOffsetLimit;
            this.Flags = ((EditFlags)(typedObj.Flags.__getDeepCopy(GlobalContext)));
            this.IsFocused = typedObj.IsFocused;
        }
        
        /// <summary>
        /// Always returns false. Calling it on a live instance replaces Caret and Flags with new
        /// objects, puts Row, FirstColumn, StartRow and StartColumn back to -1, and sets every
        /// other number to 0.
        /// </summary>
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
    
    /// <summary>
    /// Holds six independent bool flags. Both constructors leave all six false: the one that takes
    /// the context does it through __init, and the parameterless one through the C# defaults for
    /// bool fields.
    /// </summary>
    public class EditFlags
    {
        
        public bool IsSelected;
        
        public bool IsEnabled;
        
        public bool IsVisible;
        
        public bool IsChanged;
        
        public bool IsLocked;
        
        public bool IsPending;
        
        public EditFlags(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public EditFlags()
        {
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.IsSelected = false;
            this.IsEnabled = false;
            this.IsVisible = false;
            this.IsChanged = false;
            this.IsLocked = false;
            this.IsPending = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // The parameterless constructor skips __init, which is harmless here because __MOVE
            // overwrites every field.
            EditFlags local = new EditFlags();
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// obj must be an EditFlags, or the cast throws InvalidCastException. All six fields are
        /// values, so the copy shares nothing with the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            EditFlags typedObj = ((EditFlags)(obj));
            this.IsSelected = typedObj.IsSelected;
            this.IsEnabled = typedObj.IsEnabled;
            this.IsVisible = typedObj.IsVisible;
            this.IsChanged = typedObj.IsChanged;
            this.IsLocked = typedObj.IsLocked;
            this.IsPending = typedObj.IsPending;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
    
    /// <summary>
    /// There is no parameterless constructor, and every instance gets its Text from __init. __MOVE
    /// needs that Text to exist, because it copies into it in place.
    /// </summary>
    public class TextContent
    {
        
        public VisuGenerated.__Predefined.__IecString Text;
        
        public short TextLength;
        
        public bool IsTextChanged;
        
        public short TextFlags;
        
        public TextContent(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Text holds at most 255 characters. TextLength is kept separately and is not derived
            // from Text here.
            this.Text = new VisuGenerated.__Predefined.__IecString(255);
            this.TextLength = 0;
            this.IsTextChanged = false;
            this.TextFlags = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // The constructor that runs __init is required here, because it creates local.Text,
            // into which __MOVE copies the source text.
            TextContent local = new TextContent(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TextContent typedObj = ((TextContent)(obj));
            // Text is moved into this instance's own string instead of being shared.
            this.Text.__MOVE(typedObj.Text);
            this.TextLength = typedObj.TextLength;
            this.IsTextChanged = typedObj.IsTextChanged;
            this.TextFlags = typedObj.TextFlags;
        }
        
        /// <summary>
        /// Always returns false. On a live instance it replaces Text with a new __IecString, sets
        /// TextLength and TextFlags to 0 and sets IsTextChanged to false.
        /// </summary>
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
    
    /// <summary>
    /// Holds two short constants, 0 and 1. The class has no state, so instances carry no data.
    /// </summary>
    public class ValueCodes
    {
        
        public const short Normal = 0;
        
        public const short Active = 1;
        
        public ValueCodes()
        {
        }
    }
    
    public class TimerState
    {
        
        /// <summary>
        /// The low byte holds the request state that TimedRequest checks and advances. IsExpired,
        /// Elapsed and Start hold the timing of the current state.
        /// </summary>
        public short State;
        
        public bool IsExpired;
        
        public long Elapsed;
        
        public long Start;
        
        public TimerState(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves every field at its C# default, 0 or false, which matches what __init sets.
        /// </summary>
        public TimerState()
        {
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.State = 0;
            this.IsExpired = false;
            this.Elapsed = 0;
            this.Start = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Every field is overwritten by __MOVE, so the constructor that skips __init is
            // enough.
            TimerState local = new TimerState();
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TimerState typedObj = ((TimerState)(obj));
            this.State = typedObj.State;
            this.IsExpired = typedObj.IsExpired;
            this.Elapsed = typedObj.Elapsed;
            this.Start = typedObj.Start;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
    #region enum ResultCodes
    /// <summary>
    /// Holds three distinct short codes, 0, 1 and 2. Idle is 0, so a short field left at its
    /// default reads as Idle.
    /// </summary>
    public class ResultCodes
    {
        
        public const short Idle = 0;
        
        public const short Succeeded = 1;
        
        public const short Failed = 2;
        
        public ResultCodes()
        {
        }
    }
    #endregion
    #region enum constants of TimedRequest
    /// <summary>
    /// The int constants sit on separate bits, so they combine with bitwise OR and are tested with
    /// AND. Example: Read | Wait is 1 | 4 = 5, and 5 &amp; Write is 0, so Write is not set in 5.
    /// None is 0, with no bit set.
    /// </summary>
    public class OptionFlags
    {
        
        public const int None = 0;
        
        public const int Read = 1;
        
        public const int Write = 2;
        
        public const int Wait = 4;
        
        public OptionFlags()
        {
        }
    }
    #endregion
}
#pragma warning restore 109
