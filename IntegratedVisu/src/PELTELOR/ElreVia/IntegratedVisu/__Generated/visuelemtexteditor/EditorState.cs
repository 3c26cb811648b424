/*
 * Holds the full state of one text editor element: view position, cursor and selection, scroll and
 * timing values, two text buffers, input and key flags, and a fixed table of tab stops.
 * Construction and ResetState both run __init, which sets every scalar to its start value and
 * creates fresh nested objects. __getDeepCopy builds such a fresh instance, and __MOVE then
 * replaces its nested objects with deep copies of the source's, so copy and source can change
 * independently. Through IVariableOwner, only the first visible column and row can be read or
 * written by name, and every other lookup yields a default.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;
    
    
    public class EditorState : IVariableOwner
    {
        
        /// <summary>
        /// This field can be read and written by name through the IVariableOwner methods as
        /// m_ifirstvisiblecolumn.
        /// </summary>
        public short FirstVisibleColumn;
        
        /// <summary>
        /// This field can be read and written by name as m_difirstvisiblerow. As an int it holds
        /// row values such as 40000, which the short column field could not.
        /// </summary>
        public int FirstVisibleRow;
        
        public int CursorRow;
        
        public short CursorColumn;
        
        public short SelectionStartRow;
        
        public short SelectionStartColumn;
        
        public short EditMode;
        
        public bool IsModified;
        
        public long ScrollOffset;
        
        public long ScrollOffsetLimit;
        
        public VisuGenerated.visuelembase.ChildSlots Caret;
        
        public long Elapsed;
        
        public long Start;
        
        public bool IsRunning;
        
        public long RangeStart;
        
        public long RangeEnd;
        
        public long RangeLength;
        
        public long RangeOffset;
        
        /// <summary>
        /// PrimaryBuffer and SecondaryBuffer are separate objects, and EditorContext.SetEditor
        /// takes SecondaryBuffer as its buffer.
        /// </summary>
        public TextBuffer PrimaryBuffer;
        
        public TextBuffer SecondaryBuffer;
        
        public SelectionState Selection;
        
        public long InputTime;
        
        public bool HasInput;
        
        public long Position;
        
        public long LineStart;
        
        public long LineEnd;
        
        public VisuGenerated.visuelembase.Offsets Viewport;
        
        public short LineHeight;
        
        public float CharWidth;
        
        public float CharHeight;
        
        public short TabWidth;
        
        public long BufferHandle;
        
        public bool IsInsertMode;
        
        public bool IsShiftDown;
        
        public bool IsControlDown;
        
        public short ScrollColumns;
        
        public short ScrollRows;
        
        public TextContent Content;
        
        public bool IsDirty;
        
        public bool IsPressed;
        
        public long PressTime;
        
        public long ReleaseTime;
        
        public long RepeatTime;
        
        public EditFlags Flags;
        
        public short ActiveTabStop;
        
        /// <summary>
        /// Only __init assigns a new array, and __MOVE fills the existing one. A reference to
        /// TabStops therefore stays valid across a move but not across ResetState.
        /// </summary>
        public ITextEditorState[] TabStops;
        
        public short TabStopCount;
        
        public TimerState Timer;
        
        public bool IsFocused;
        
        public bool IsReadOnly;
        
        public EditorState(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // ResetState is virtual, so an override in a subclass runs here before the subclass's
            // own constructor body.
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is not a __GlobalContext, and it
            // runs on every reset, not just at construction.
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.FirstVisibleColumn = 0;
            this.FirstVisibleRow = 0;
            this.CursorRow = 0;
            this.CursorColumn = 0;
            // The selection start defaults to row 1, column 1, while the cursor and the first
            // visible position start at 0.
            this.SelectionStartRow = 1;
            this.SelectionStartColumn = 1;
            this.EditMode = 0;
            this.IsModified = false;
            this.ScrollOffset = 0;
            this.ScrollOffsetLimit = 0;
            this.Caret = new VisuGenerated.visuelembase.ChildSlots(GlobalContext);
            this.Elapsed = 0;
            this.Start = 0;
            this.IsRunning = false;
            this.RangeStart = 0;
            this.RangeEnd = 0;
            this.RangeLength = 0;
            this.RangeOffset = 0;
            this.PrimaryBuffer = new TextBuffer(GlobalContext);
            this.SecondaryBuffer = new TextBuffer(GlobalContext);
            this.Selection = new SelectionState(GlobalContext);
            this.InputTime = 0;
            this.HasInput = false;
            this.Position = 0;
            this.LineStart = 0;
            this.LineEnd = 0;
            this.Viewport = new VisuGenerated.visuelembase.Offsets(GlobalContext);
            this.LineHeight = 0;
            this.CharWidth = 0F;
            this.CharHeight = 0F;
            this.TabWidth = 0;
            this.BufferHandle = 0;
            this.IsInsertMode = false;
            this.IsShiftDown = false;
            this.IsControlDown = false;
            this.ScrollColumns = 0;
            this.ScrollRows = 0;
            this.Content = new TextContent(GlobalContext);
            this.IsDirty = false;
            this.IsPressed = false;
            this.PressTime = 0;
            this.ReleaseTime = 0;
            this.RepeatTime = 0;
            this.Flags = new EditFlags(GlobalContext);
            this.ActiveTabStop = 0;
            // This creates the fixed array of 4 tab-stop entries. TabStopCount starts at 0, so no
            // entry is counted as used yet.
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            this.TabStops = VisuGenerated.__Predefined.__ArrayCopy.__CREATE_41(dimensions, GlobalContext);
            this.TabStopCount = 0;
            this.Timer = new TimerState(GlobalContext);
            this.IsFocused = false;
            this.IsReadOnly = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // The constructor's __init builds nested objects that __MOVE immediately replaces with
            // deep copies, so each copy allocates those objects twice.
            EditorState local = new EditorState(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Nested state objects are replaced with new deep copies, so the copy shares none of them
        /// with the source. TabStops is the exception: it is moved into the array this instance
        /// already owns.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            EditorState typedObj = ((EditorState)(obj));
            this.FirstVisibleColumn = typedObj.FirstVisibleColumn;
            this.FirstVisibleRow = typedObj.FirstVisibleRow;
            this.CursorRow = typedObj.CursorRow;
            this.CursorColumn = typedObj.CursorColumn;
            this.SelectionStartRow = typedObj.SelectionStartRow;
            this.SelectionStartColumn = typedObj.SelectionStartColumn;
            this.EditMode = typedObj.EditMode;
            this.IsModified = typedObj.IsModified;
            this.ScrollOffset = typedObj.ScrollOffset;
            this.ScrollOffsetLimit = typedObj.ScrollOffsetLimit;
            // The source's nested objects must not be null, since each one is dereferenced to make
            // its copy.
            this.Caret = ((VisuGenerated.visuelembase.ChildSlots)(typedObj.Caret.__getDeepCopy(GlobalContext)));
            this.Elapsed = typedObj.Elapsed;
            this.Start = typedObj.Start;
            this.IsRunning = typedObj.IsRunning;
            this.RangeStart = typedObj.RangeStart;
            this.RangeEnd = typedObj.RangeEnd;
            this.RangeLength = typedObj.RangeLength;
            this.RangeOffset = typedObj.RangeOffset;
            // PrimaryBuffer and SecondaryBuffer are copied separately, so the copy's
            // SecondaryBuffer is not the source's. An EditorContext bound to the source through
            // SetEditor keeps pointing at the source's buffer.
            this.PrimaryBuffer = ((TextBuffer)(typedObj.PrimaryBuffer.__getDeepCopy(GlobalContext)));
            this.SecondaryBuffer = ((TextBuffer)(typedObj.SecondaryBuffer.__getDeepCopy(GlobalContext)));
            this.Selection = ((SelectionState)(typedObj.Selection.__getDeepCopy(GlobalContext)));
            this.InputTime = typedObj.InputTime;
            this.HasInput = typedObj.HasInput;
            this.Position = typedObj.Position;
            this.LineStart = typedObj.LineStart;
            this.LineEnd = typedObj.LineEnd;
            this.Viewport = ((VisuGenerated.visuelembase.Offsets)(typedObj.Viewport.__getDeepCopy(GlobalContext)));
            this.LineHeight = typedObj.LineHeight;
            this.CharWidth = ((float)(typedObj.CharWidth));
            this.CharHeight = ((float)(typedObj.CharHeight));
            this.TabWidth = typedObj.TabWidth;
            this.BufferHandle = typedObj.BufferHandle;
            this.IsInsertMode = typedObj.IsInsertMode;
            this.IsShiftDown = typedObj.IsShiftDown;
            this.IsControlDown = typedObj.IsControlDown;
            this.ScrollColumns = typedObj.ScrollColumns;
            this.ScrollRows = typedObj.ScrollRows;
            this.Content = ((TextContent)(typedObj.Content.__getDeepCopy(GlobalContext)));
            this.IsDirty = typedObj.IsDirty;
            this.IsPressed = typedObj.IsPressed;
            this.PressTime = typedObj.PressTime;
            this.ReleaseTime = typedObj.ReleaseTime;
            this.RepeatTime = typedObj.RepeatTime;
            this.Flags = ((EditFlags)(typedObj.Flags.__getDeepCopy(GlobalContext)));
            this.ActiveTabStop = typedObj.ActiveTabStop;
            // TabStops is moved element-wise into the array created in __init, which has 4
            // entries, instead of taking over the source array.
            VisuGenerated.__Predefined.__ArrayCopy.__MOVE(typedObj.TabStops, this.TabStops, GlobalContext);
            this.TabStopCount = typedObj.TabStopCount;
            // Timer is deep-copied like the other nested objects, so the copy's timer can change
            // without affecting the source.
            this.Timer = ((TimerState)(typedObj.Timer.__getDeepCopy(GlobalContext)));
            this.IsFocused = typedObj.IsFocused;
            this.IsReadOnly = typedObj.IsReadOnly;
        }
        
        /// <summary>
        /// The flags are ignored. Every reset re-runs __init, which rebuilds all nested objects, so
        /// references held from before a reset no longer belong to this editor.
        /// </summary>
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            // False is always returned, whatever the flags.
            bool result = false;
            
            return result;
        }
        
        /// <summary>
        /// Only two variables are exposed, by exact lowercase name. Any other name returns 0.
        /// </summary>
        public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
        {
            // The two names are compared with string.Equals, which is ordinal and case-sensitive.
            // With FirstVisibleRow at 12, "m_difirstvisiblerow" returns 12.0, but
            // "M_DIFIRSTVISIBLEROW" returns 0. A null name throws NullReferenceException.
            double result = 0F;
            if (stVariable.Equals("m_ifirstvisiblecolumn"))
            {
                // The short widens to double without loss, so a column of -5 returns -5.0.
                result = this.FirstVisibleColumn;
            }
            else if (stVariable.Equals("m_difirstvisiblerow"))
            {
                result = this.FirstVisibleRow;
            }
            return result;
        }
        
        /// <summary>
        /// No boolean variable is exposed, so every name returns false.
        /// </summary>
        public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// No string variable is exposed, so every name returns null.
        /// </summary>
        public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
        {
            string result = default(string);
            return result;
        }
        
        /// <summary>
        /// Unknown names are ignored without error.
        /// </summary>
        public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
        {
            // Names are matched exactly as in GetValueAsDouble, so any name that can be read there
            // can be written here, and the reverse.
            if (stVariable.Equals("m_ifirstvisiblecolumn"))
            {
                // The cast truncates the fraction. Values outside the short range are not clamped.
                this.FirstVisibleColumn = ((short)(value));
            }
            else if (stVariable.Equals("m_difirstvisiblerow"))
            {
                // The cast drops the fraction toward zero, so 7.9 becomes 7 and -2.5 becomes -2.
                // The int range lets values above 32767 fit here, unlike the column.
                this.FirstVisibleRow = ((int)(value));
            }
        }
        
        /// <summary>
        /// Writes are ignored for every name, since no boolean variable is exposed.
        /// </summary>
        public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Writes are ignored for every name, since no string variable is exposed.
        /// </summary>
        public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
        {
        }
    }
}
