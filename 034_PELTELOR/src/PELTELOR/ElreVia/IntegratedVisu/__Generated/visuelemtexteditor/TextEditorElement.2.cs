#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;
    
    
    public class EditorState : IVariableOwner
    {
        
        public short FirstVisibleColumn;
        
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
        
        public ITextEditorState[] TabStops;
        
        public short TabStopCount;
        
        public TimerState Timer;
        
        public bool IsFocused;
        
        public bool IsReadOnly;
        
        public EditorState(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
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
            this.Caret = ((VisuGenerated.visuelembase.ChildSlots)(typedObj.Caret.__getDeepCopy(GlobalContext)));
            this.Elapsed = typedObj.Elapsed;
            this.Start = typedObj.Start;
            this.IsRunning = typedObj.IsRunning;
            this.RangeStart = typedObj.RangeStart;
            this.RangeEnd = typedObj.RangeEnd;
            this.RangeLength = typedObj.RangeLength;
            this.RangeOffset = typedObj.RangeOffset;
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
            bool result = false;
            
            return result;
        }
        
        /// <summary>
        /// Only two variables are exposed, by exact lowercase name. Any other name returns 0.
        /// </summary>
        public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
        {
            double result = 0F;
            if (stVariable.Equals("m_ifirstvisiblecolumn"))
            {
                result = this.FirstVisibleColumn;
            }
            else if (stVariable.Equals("m_difirstvisiblerow"))
            {
                result = this.FirstVisibleRow;
            }
            return result;
        }
        
        public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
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
            if (stVariable.Equals("m_ifirstvisiblecolumn"))
            {
                // The cast truncates the fraction. Values outside the short range are not clamped.
                this.FirstVisibleColumn = ((short)(value));
            }
            else if (stVariable.Equals("m_difirstvisiblerow"))
            {
                this.FirstVisibleRow = ((int)(value));
            }
        }
        
        public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
        {
        }
        
        public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
        {
        }
    }
    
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
            SelectionState local = new SelectionState(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            SelectionState typedObj = ((SelectionState)(obj));
            this.Row = typedObj.Row;
            this.Column = typedObj.Column;
            this.FirstColumn = typedObj.FirstColumn;
            this.Elapsed = typedObj.Elapsed;
            this.StartRow = typedObj.StartRow;
            this.StartColumn = typedObj.StartColumn;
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
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
    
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
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }
    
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

    #region Functionblock: ClientRegistry
    public class ClientRegistry
    {
        
        public short CurrentIndex;
        
        public VisuGenerated.__Predefined.__IecString[] Names;
        
        public VisuGenerated.visuelembase.ClientData2[] Clients;
        
        public short Count;
        
        public ClientRegistry(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// The arrays start as null, and the slot methods only index them for Count greater than 0,
        /// so any non-zero Count needs arrays of at least Count entries.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.CurrentIndex = 0;
            this.Names = null;
            this.Clients = null;
            this.Count = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ClientRegistry local = new ClientRegistry(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Names and Clients are shared by reference, not copied, so a deep copy and its source
        /// edit the same slot arrays.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClientRegistry typedObj = ((ClientRegistry)(obj));
            this.CurrentIndex = typedObj.CurrentIndex;
            this.Names = typedObj.Names;
            this.Clients = typedObj.Clients;
            this.Count = typedObj.Count;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
        
        /// <summary>
        /// Clears the slot only when the name is registered to this same client instance, so a
        /// stale client cannot remove a newer registration under that name.
        /// </summary>
        public virtual void RemoveClient(VisuGenerated.visuelembase.ClientData2 client, VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short index = 0;
            VisuGenerated.visuelembase.ClientData2 current = null;
            index = this.FindNameIndex(name, GlobalContext);
            if ((0 <= index))
            {
                current = this.GetClientAt(index, GlobalContext);
                if ((current == client))
                {
                    this.SetSlot(index, null, null, GlobalContext);
                }
            }
        }
        
        public virtual bool Validate(bool isRetained, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Writes one slot and then moves CurrentIndex to the lowest known empty slot. Clearing a
        /// slot below CurrentIndex makes that slot the new candidate. Otherwise the scan starts at
        /// CurrentIndex and stops at the first slot with both name and client empty.
        /// </summary>
        public virtual void SetSlot(short index, VisuGenerated.__Predefined.__IecString name, VisuGenerated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short slot = default(short);
            this.Names[index] = name;
            this.Clients[index] = client;
            // Both name and client must be empty for a slot to count as freed. A slot with only
            // one of them cleared never lowers CurrentIndex.
            if ((((context.Visuelembase.Constants2.NullObject == name) 
                        && ((context.Visuelembase.Constants2.NullObject == client) 
                        && (index < this.CurrentIndex))))) {
                this.CurrentIndex = index;
            }
            else {
                slot = this.CurrentIndex;
                // If no empty slot is found, the loop leaves slot equal to Count. GetFreeSlot then
                // treats the table as full unless CanGrow allows more.
                for (; (slot <= ((short)((this.Count - ((short)(1)))))); slot = ((short)(((short)((slot + ((short)(1))))))))
                {
                    if ((((context.Visuelembase.Constants2.NullObject == this.Names[slot]) 
                                && (context.Visuelembase.Constants2.NullObject == this.Clients[slot]))))
                    {
                        break;
                    }
                }
                this.CurrentIndex = slot;
            }
        }
        
        /// <summary>
        /// True only when the name is held by a non-empty client that is a different instance. An
        /// unknown name gives false.
        /// </summary>
        public virtual bool HasOtherClient(VisuGenerated.visuelembase.ClientData2 client, VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short index = 0;
            VisuGenerated.visuelembase.ClientData2 current = null;
            index = this.FindNameIndex(name, GlobalContext);
            if ((0 > index))
            {
                result = false;
            }
            else
            {
                current = this.GetClientAt(index, GlobalContext);
                // Non-short-circuit & is used here, but both operands are plain comparisons, so
                // the result is the same as &&.
                result = ((context.Visuelembase.Constants2.NullObject != current) & (current != client));
            }
            return result;
        }
        
        /// <summary>
        /// Linear scan by reference equality over the first Count slots. Returns -1 when the client
        /// is not found or Count is 0.
        /// </summary>
        public virtual short FindClientIndex(VisuGenerated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
        {
            short result = 0;
            short index = 0;
            index = ((short)(((ushort)(0))));
            for (; (index <= ((short)((this.Count - ((short)(1)))))); index = ((short)(((short)((index + ((short)(1))))))))
            {
                if ((this.Clients[index] == client))
                {
                    result = index;
                    return result;
                }
            }
            result = ((short)(-1));
            return result;
        }
        
        /// <summary>
        /// Empty names on either side are skipped, so an empty name never matches, even against a
        /// freed slot, and the result is -1.
        /// </summary>
        public virtual short FindNameIndex(VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short result = 0;
            short index = 0;
            index = ((short)(((ushort)(0))));
            for (; (index <= ((short)((this.Count - ((short)(1)))))); index = ((short)(((short)((index + ((short)(1))))))))
            {
                if (((context.Visuelembase.Constants2.NullObject != name) 
                            & (context.Visuelembase.Constants2.NullObject != this.Names[index]))) {
                    if (this.Names[index].Equals(name))
                    {
                        result = ((short)(index));
                        return result;
                    }
                }
            }
            result = ((short)(-1));
            return result;
        }
        
        /// <summary>
        /// Indices outside 0..Count-1, including the -1 from the find methods, give null instead of
        /// throwing.
        /// </summary>
        public virtual VisuGenerated.visuelembase.ClientData2 GetClientAt(short index, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            VisuGenerated.visuelembase.ClientData2 result = null;
            if (((index < 0) 
                        | (index >= this.Count)))
            {
                result = null;
            }
            else
            {
                result = this.Clients[index];
            }
            return result;
        }
        
        /// <summary>
        /// Returns CurrentIndex while it is inside the table. At Count, it returns the same index
        /// only when CanGrow allows it, and -1 otherwise.
        /// </summary>
        public virtual short GetFreeSlot(IGlobalContext GlobalContext)
        {
            short result = 0;
            if ((this.CurrentIndex < this.Count))
            {
                result = ((short)(this.CurrentIndex));
            }
            else if (this.CanGrow(GlobalContext))
            {
                result = ((short)(this.CurrentIndex));
            }
            else
            {
                result = ((short)(-1));
            }
            return result;
        }
        
        public virtual long GetVariableHandle(VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            long result = 0;
            return result;
        }
        
        public virtual bool Initialize(short capacity, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public virtual bool CanGrow(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Clears the client's first slot, found by reference. This covers the case where the
        /// client was registered under a name that is no longer known.
        /// </summary>
        public virtual void ClientDestroyed(VisuGenerated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short index = 0;
            index = this.FindClientIndex(client, GlobalContext);
            if ((0 <= index))
            {
                this.SetSlot(index, null, null, GlobalContext);
            }
        }
        
        public virtual void OnReleased(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Re-adding a known name reuses its slot and replaces the client. A new name takes the
        /// free slot. When the table is full, the call does nothing.
        /// </summary>
        public virtual void AddClient(VisuGenerated.visuelembase.ClientData2 client, VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            short index = 0;
            index = this.FindNameIndex(name, GlobalContext);
            if ((0 > index))
            {
                index = this.GetFreeSlot(GlobalContext);
            }
            if ((0 <= index))
            {
                this.SetSlot(index, name, client, GlobalContext);
            }
        }
    }
    #endregion
    #region enum ResultCodes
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
    
    public class ClientBinding
    {
        
        public VisuGenerated.visuelembase.ValueBinding Element;
        
        public long Handle;
        
        public ClientBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Element = null;
            this.Handle = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ClientBinding local = new ClientBinding(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Element is shared by reference between copies.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClientBinding typedObj = ((ClientBinding)(obj));
            this.Element = typedObj.Element;
            this.Handle = typedObj.Handle;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
    }

    #region Functionblock: EditorContext
    public class EditorContext
    {
        
        public short Code;
        
        public EditorState Editor;
        
        public TextBuffer Buffer;
        
        public TextMatcher Settings;
        
        public ScrollBarState Resources;
        
        public ITextEditor Handler;
        
        public EditorContext(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Code = 0;
            this.Editor = null;
            this.Buffer = null;
            this.Settings = null;
            this.Resources = null;
            this.Handler = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            EditorContext local = new EditorContext(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Every reference is copied as is, so copies share the same editor, buffer, settings,
        /// resources and handler.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            EditorContext typedObj = ((EditorContext)(obj));
            this.Code = typedObj.Code;
            this.Editor = typedObj.Editor;
            this.Buffer = typedObj.Buffer;
            this.Settings = typedObj.Settings;
            this.Resources = typedObj.Resources;
            this.Handler = typedObj.Handler;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
        
        public virtual void Initialize(short code, TextMatcher settings, ScrollBarState resources, ITextEditor handler, IGlobalContext GlobalContext)
        {
            this.Code = code;
            this.Settings = settings;
            this.Resources = resources;
            this.Handler = handler;
        }
        
        /// <summary>
        /// Buffer is set to the editor's secondary buffer, not the primary one. The editor must not
        /// be null.
        /// </summary>
        public virtual void SetEditor(EditorState editor, IGlobalContext GlobalContext)
        {
            this.Editor = editor;
            this.Buffer = this.Editor.SecondaryBuffer;
        }
        
        public virtual void OnReleased(IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool EvaluateTimer(int options, long timeout, TimerState timer, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
    }
    #endregion
    #region enum constants of TimedRequest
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

    #region type extension TimedRequest
    public class TimedRequest : ITextEditorState
    {
        public short ExpectedState;
        
        public short NextState;
        
        public TextEditorElement Host;
        
        public long Timeout;
        
        public TimedRequest(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// NextState starts one step after ExpectedState, so a fresh request moves the timer from
        /// state 0 to state 1.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.ExpectedState = 0;
            this.NextState = 1;
            this.Host = null;
            this.Timeout = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            TimedRequest local = new TimedRequest(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Host is shared, not copied, so a copied request drives the same element's timer.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TimedRequest typedObj = ((TimedRequest)(obj));
            this.ExpectedState = typedObj.ExpectedState;
            this.NextState = typedObj.NextState;
            this.Host = typedObj.Host;
            this.Timeout = typedObj.Timeout;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
        
        public virtual void OnReleased(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Runs one copy step only when the shared timer has expired in ExpectedState. While
        /// EvaluateTimer leaves the timer expired, it returns early with pending set, so the caller
        /// keeps polling. If the timer is in another state, the step counts as done at once.
        /// </summary>
        public virtual bool TryCopy(BoolWrapper pending, IGlobalContext GlobalContext)
        {
            bool result = false;
            long now = 0;
            bool done = false;
            TimerState timer = null;
            now = this.Host.qnw(GlobalContext);
            timer = this.Host.kby.Timer;
            pending.value = false;
            if ((timer.IsExpired 
                        && (timer.State == this.ExpectedState)))
            {
                done = this.Host.qmo.EvaluateTimer((OptionFlags.Read | OptionFlags.Write), now, timer, GlobalContext);
                if (timer.IsExpired)
                {
                    pending.value = true;
                    result = done;
                    return result;
                }
            }
            else
            {
                done = true;
            }
            // The step moves forward only when the evaluation finished, the timer is no longer
            // expired and no other request has changed its state meanwhile. This check keeps a
            // stale request from overwriting a newer state.
            if (((done & !timer.IsExpired) 
                        && (timer.State == this.ExpectedState)))
            {
                this.Host.qdt.Initialize(this.Host.nii, this.Host.kby.BufferHandle, GlobalContext);
                // States are kept in the low byte, so a NextState of 257 is stored as 1.
                timer.State = ((short)((this.NextState & 255)));
                // Start, IsExpired and Elapsed are cleared together with the new state, so the
                // next evaluation times the new state from zero instead of inheriting the old
                // elapsed time.
                timer.Start = 0;
                timer.IsExpired = false;
                timer.Elapsed = 0;
            }
            if (done)
            {
                // The Wait pass runs after any state change, so it evaluates the timer in its new
                // state.
                this.Host.qmo.EvaluateTimer(OptionFlags.Wait, now, timer, GlobalContext);
            }
            // The caller reads pending from the timer's final expired flag, not from done. A
            // finished step can still report pending when the Wait pass expires the timer again.
            pending.value = timer.IsExpired;
            result = done;
            return result;
        }
        
        public virtual void SetCaretPosition(long position, IGlobalContext GlobalContext)
        {
            // Keeps only the low 32 bits. For example, 0x1_0000_0005 is stored as 5, and -1
            // becomes 4294967295, so the stored value is never negative.
            this.Timeout = (position & 4294967295L);
        }
        
        /// <summary>
        /// Unlike TryCopy, this always forces the shared timer into ExpectedState with cleared
        /// timing before it evaluates. Any state already on the timer is overwritten, not checked.
        /// </summary>
        public virtual bool TryPaste(BoolWrapper pending, IGlobalContext GlobalContext)
        {
            bool result = false;
            long now = 0;
            bool done = false;
            TimerState timer = null;
            now = this.Host.qnw(GlobalContext);
            timer = this.Host.kby.Timer;
            timer.State = ((short)((this.ExpectedState & 255)));
            timer.Start = 0;
            timer.IsExpired = false;
            timer.Elapsed = 0;
            done = this.Host.qmo.EvaluateTimer((OptionFlags.Read | OptionFlags.Write), now, timer, GlobalContext);
            // This reads the timer through Host again, which is the same object as the local
            // timer. The step moves on only when the evaluation finished and left the timer
            // unexpired.
            if ((done & !this.Host.kby.Timer.IsExpired))
            {
                this.Host.qdt.Initialize(this.Host.nii, this.Host.kby.BufferHandle, GlobalContext);
                timer.State = ((short)((this.NextState & 255)));
                timer.Start = 0;
                timer.IsExpired = false;
                timer.Elapsed = 0;
                this.Host.qmo.EvaluateTimer(OptionFlags.Wait, now, timer, GlobalContext);
            }
            pending.value = timer.IsExpired;
            result = done;
            return result;
        }
        
        public virtual long GetCaretPosition(IGlobalContext GlobalContext)
        {
            long result = 0;
            // Masks again on read, so a Timeout assigned directly still comes back within
            // 0..4294967295.
            result = (this.Timeout & 4294967295L);
            return result;
        }
    }
    #endregion
}
#pragma warning restore 109
