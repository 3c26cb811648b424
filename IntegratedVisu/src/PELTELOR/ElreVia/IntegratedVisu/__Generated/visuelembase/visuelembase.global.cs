/*
 * Holds state records for visualisation elements and dialogs, plus a small stack of short
 * key/value pairs. Every class follows the same lifecycle: the constructor calls ResetState, which
 * runs __init to set each field to its default and allocate nested objects. __getDeepCopy builds a
 * fresh instance that way and then fills it with __MOVE. __MOVE deep-copies nested VisuRectangle,
 * ElementIdStack and ShortPairStack members but shares interface references, payload objects and
 * some arrays with the source. ShortPairStack keeps pairs in two parallel arrays, marks empty
 * slots with -1, and hands stored keys to a client's PaintBuffer in either order.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
using System;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.VisuGenerated;
using cmpvisuhandler_d = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using cmpvisuhandler_t = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
    
    /// <summary>
    /// Pairs one VisuRectangle handler with an active flag; a new instance starts inactive with a
    /// freshly allocated handler.
    /// </summary>
    public class VisuHandlerHost
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Handler;
        
        public bool IsActive;
        
        /// <summary>
        /// Construction goes through ResetState so that building a new object and resetting an old
        /// one share the same __init path; the cast throws InvalidCastException if the context is
        /// not a __GlobalContext.
        /// </summary>
        public VisuHandlerHost(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
IsActive = false;
        }
        
        /// <summary>
        /// A copy is built in two steps: the constructor gives the new object its own defaults,
        /// then __MOVE overwrites them from this instance.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
VisuHandlerHost __part = new VisuHandlerHost(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
VisuHandlerHost __source = ((VisuHandlerHost)(obj));
// Handler is deep-copied, so changing the copy's rectangle leaves the source's rectangle
// untouched.
Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.Handler.__getDeepCopy(GlobalContext)));
IsActive = __source.IsActive;
        }
        
        /// <summary>
        /// Both flags are ignored and every call fully re-initialises the object; the return value
        /// is default(Boolean), so it is always false.
        /// </summary>
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_arm = default(Boolean);
return _visuelembase_arm;
        }
    }

    /// <summary>
    /// Per-dialog visual state: dialog, element, layout and style references, position and extent
    /// values, status flags, and two ElementIdStack queues.
    /// </summary>
    public class DialogVisualState
    {
        
        public IVisualisationDialogIEC Dialog;
        
        public ClientData2 ClientData;
        
        public long Sequence;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Handler;
        
        public bool IsVisible;
        
        public bool IsEnabled;
        
        public bool IsLocked;
        
        public DialogOutputInfoList Layout;
        
        public long OffsetX;
        
        public long OffsetY;
        
        public long Extent;
        
        public IVisualElementIEC Element;
        
        public IDialogLayoutHandler Style;
        
        public IEventForwarder Target;
        
        public System.Object Payload;
        
        public int Level;
        
        public bool IsDirty;
        
        public ElementIdStack InputQueue;
        
        public short Index;
        
        public ElementIdStack OutputQueue;
        
        public DialogVisualState(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Dialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
ClientData = null;
Sequence = 0;
Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
IsVisible = false;
IsEnabled = false;
IsLocked = false;
Layout = null;
OffsetX = 0;
OffsetY = 0;
Extent = 0;
Element = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(null));
Style = null;
Target = null;
Payload = null;
Level = 0;
IsDirty = false;
InputQueue = new ElementIdStack(GlobalContext);
Index = 0;
OutputQueue = new ElementIdStack(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
DialogVisualState __part = new DialogVisualState(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        /// <summary>
        /// Only Handler, InputQueue and OutputQueue get new objects here. Every other reference
        /// field (Dialog, ClientData, Layout, Element, Style, Target, Payload) ends up pointing at
        /// the same object as the source, so a change made through one state shows in the other.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
DialogVisualState __source = ((DialogVisualState)(obj));
Dialog = __source.Dialog;
ClientData = __source.ClientData;
Sequence = __source.Sequence;
Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.Handler.__getDeepCopy(GlobalContext)));
IsVisible = __source.IsVisible;
IsEnabled = __source.IsEnabled;
IsLocked = __source.IsLocked;
Layout = __source.Layout;
OffsetX = __source.OffsetX;
OffsetY = __source.OffsetY;
Extent = __source.Extent;
Element = __source.Element;
Style = __source.Style;
Target = __source.Target;
Payload = __source.Payload;
Level = __source.Level;
IsDirty = __source.IsDirty;
// Both queues are deep-copied, so pushing onto the copy's queues does not alter the source's
// queues.
InputQueue = ((ElementIdStack)(__source.InputQueue.__getDeepCopy(GlobalContext)));
Index = __source.Index;
OutputQueue = ((ElementIdStack)(__source.OutputQueue.__getDeepCopy(GlobalContext)));
        }
        
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_arm = default(Boolean);
return _visuelembase_arm;
        }
    }

    /// <summary>
    /// Holds a dialog reference, two short values, a timestamp and a short array that starts out
    /// null.
    /// </summary>
    public class DialogArrayState
    {
        
        public System.Int16[] Values;
        
        public System.Int16 First;
        
        public System.Int16 Second;
        
        public IVisualisationDialogIEC Dialog;
        
        public long Timestamp;
        
        public DialogArrayState(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Values = null;
First = 0;
Second = 0;
Dialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
Timestamp = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
DialogArrayState __part = new DialogArrayState(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
DialogArrayState __source = ((DialogArrayState)(obj));
// The array itself is shared, not copied: after a deep copy, writing Values[i] through either
// object changes what the other sees.
Values = __source.Values;
First = __source.First;
Second = __source.Second;
Dialog = __source.Dialog;
Timestamp = __source.Timestamp;
        }
        
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_arm = default(Boolean);
return _visuelembase_arm;
        }
    }

    /// <summary>
    /// Links one visual element to a ShortPairStack, together with a depth value and a pending
    /// flag.
    /// </summary>
    public class ElementQueueState
    {
        
        public IVisualElementIEC Element;
        
        public ShortPairStack Stack;
        
        public System.Int16 Depth;
        
        public bool IsPending;
        
        public ElementQueueState(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Element = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(null));
Stack = new ShortPairStack(GlobalContext);
Depth = 0;
IsPending = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
ElementQueueState __part = new ElementQueueState(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
ElementQueueState __source = ((ElementQueueState)(obj));
Element = __source.Element;
// Stack is deep-copied, so the copy keeps its own pairs and its own Count.
Stack = ((ShortPairStack)(__source.Stack.__getDeepCopy(GlobalContext)));
Depth = __source.Depth;
IsPending = __source.IsPending;
        }
        
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_memory_arm = default(Boolean);
return _visuelembase_memory_arm;
        }
    }

    /// <summary>
    /// Stack of short key/value pairs held in two parallel arrays. Count is both the number of
    /// stored pairs and the index of the next free slot, and -1 in a slot means empty.
    /// </summary>
    public class ShortPairStack
    {
        
        public System.Int16[] Keys;
        
        public System.Int16[] Values;
        
        public System.Int16 Count;
        
        public ShortPairStack(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Both arrays are created fresh here but not filled with -1; only Clear and TryPop write
        /// that marker, which NotifyUntilEmpty relies on.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
{ int[] ___tmpary = {39}; Keys = __ArrayCopy.__CREATE_1(___tmpary, GlobalContext); ___tmpary = null;}
{ int[] ___tmpary = {39}; Values = __ArrayCopy.__CREATE_1(___tmpary, GlobalContext); ___tmpary = null;}
Count = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
ShortPairStack __part = new ShortPairStack(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
ShortPairStack __source = ((ShortPairStack)(obj));
// Contents are copied into this instance's existing arrays; the Keys and Values references are
// never reassigned, so the copy never shares arrays with the source.
__ArrayCopy.__MOVE(__source.Keys, Keys, GlobalContext);
__ArrayCopy.__MOVE(__source.Values, Values, GlobalContext);
Count = __source.Count;
        }
        
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_memory_arm = default(Boolean);
return _visuelembase_memory_arm;
        }

        /// <summary>
        /// Removes the top pair and writes it into the two wrappers. With Count 0 it returns false
        /// and leaves the wrappers untouched. For example, after Clear, Push(5,7) and Push(8,9),
        /// one call returns true with key 8 and value 9, and Count drops to 1.
        /// </summary>
        public virtual Boolean TryPop(ShortWrapper key, ShortWrapper value, IGlobalContext GlobalContext)
        {
Boolean _visuelembase_memory_GetElement = false;
if (Count > 0)
{_visuelembase_memory_GetElement = true;}
else
{return _visuelembase_memory_GetElement;}
// Count is decremented before indexing because it points one past the top entry.
Count--;
key.value = Keys[Count];
value.value = Values[Count];
// The popped slot is reset to -1 so that both notify walks treat it as empty.
Keys[Count] = -1;
Values[Count] = -1;
return _visuelembase_memory_GetElement;
        }
        
        /// <summary>
        /// Writes the pair at slot Count and then increments Count. If Count already equals the
        /// array length, the array write throws IndexOutOfRangeException before Count changes. The
        /// result is always false, so it cannot signal success.
        /// </summary>
        public virtual Boolean Push(System.Int16 key, System.Int16 value, IGlobalContext GlobalContext)
        {
Boolean _visuelembase_memory_PutElement = false;
Keys[Count] = key;
Values[Count] = value;
Count++;
return _visuelembase_memory_PutElement;
        }
        
        public virtual Boolean NotifyEntries(ClientData2 data, IGlobalContext GlobalContext)
        {
Boolean _visuelembase_memory_PaintElements = false;
// With Count 0 the start index is -1, so the loop body never runs and nothing is sent.
System.Int16 index = (System.Int16)(Count - 1);
// The walk starts at Count - 1, the top entry, and goes down to 0. Popped slots hold -1 and
// are skipped.
for (; index >= 0; index--)
{
if (Keys[index] != -1)
{data.PaintBuffer.coa(Keys[index], GlobalContext);}
}
return _visuelembase_memory_PaintElements;
        }

        /// <summary>
        /// Writes -1 into both arrays from index 0 up to MaxIndex * 2 - 1, where MaxIndex is read
        /// from the global context's constants, and then resets Count to 0.
        /// </summary>
        public virtual Boolean Clear(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Boolean _visuelembase_memory_Clear = false;
// The upper bound comes from the shared context, not from Count or the array length, so the whole
// range is overwritten regardless of how many pairs were stored.
for (System.Int16 index = (System.Int16)0; index <= __Context.Visuelembase.Constants.MaxIndex * 2 - 1; index++)
{
Keys[index] = -1;
Values[index] = -1;
}
Count = 0;
return _visuelembase_memory_Clear;
        }

        /// <summary>
        /// Has an empty body; calling it has no effect.
        /// </summary>
        public virtual void Prepare(IGlobalContext GlobalContext)
        {
}

        /// <summary>
        /// Unlike NotifyEntries, this walk goes upward from slot 0, ignores Count, and stops at the
        /// first -1 key. With Keys = [5, 8, -1, ...] it calls cmz(5), then cmz(8), then returns.
        /// The return value is always false.
        /// </summary>
        public virtual Boolean NotifyUntilEmpty(ClientData2 data, IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Boolean _visuelembase_memory_Int_PaintElements = false;
for (System.Int16 index = (System.Int16)0; index <= __Context.Visuelembase.Constants.MaxIndex * 2 - 1; index++)
{
// Stopping at the first -1 assumes entries are packed from slot 0 up. That holds after Clear
// followed by Pushes, because popped slots are always the topmost ones.
if (Keys[index] != -1)
{data.PaintBuffer.cmz(Keys[index], GlobalContext);}
else
{return _visuelembase_memory_Int_PaintElements;}
}
return _visuelembase_memory_Int_PaintElements;
        }
    }

    /// <summary>
    /// Links a visualisation reference to a short array allocated in __init.
    /// </summary>
    public class VisualisationSlots
    {
        
        public IVisualisationIEC Visualisation;
        
        public System.Int16[] Slots;
        
        public VisualisationSlots(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Visualisation = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)(null));
{ int[] ___tmpary = {39}; Slots = __ArrayCopy.__CREATE_1(___tmpary, GlobalContext); ___tmpary = null;}
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
VisualisationSlots __part = new VisualisationSlots(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
VisualisationSlots __source = ((VisualisationSlots)(obj));
Visualisation = __source.Visualisation;
// The slot contents are copied into this instance's own array, while Visualisation stays shared
// with the source.
__ArrayCopy.__MOVE(__source.Slots, Slots, GlobalContext);
        }
        
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_arm = default(Boolean);
return _visuelembase_arm;
        }
    }

    /// <summary>
    /// Element-side dialog state: dialog, element and style references, an open flag, an offset, an
    /// extent and a payload object.
    /// </summary>
    public class ElementDialogState
    {
        
        public IVisualisationDialogIEC Dialog;
        
        public long OffsetX;
        
        public bool IsOpen;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Handler;
        
        public IVisualElementIEC Element;
        
        public IDialogLayoutHandler Style;
        
        public long Extent;
        
        public System.Object Payload;
        
        public ElementDialogState(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
Dialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
OffsetX = 0;
IsOpen = false;
Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
Element = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(null));
Style = null;
Extent = 0;
Payload = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
__GlobalContext __Context = ((__GlobalContext)(GlobalContext));
ElementDialogState __part = new ElementDialogState(GlobalContext);
__part.__MOVE(this, GlobalContext);
return __part;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
ElementDialogState __source = ((ElementDialogState)(obj));
Dialog = __source.Dialog;
OffsetX = __source.OffsetX;
IsOpen = __source.IsOpen;
// Handler is the only member given a new object; every other reference is shared with the source.
Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.Handler.__getDeepCopy(GlobalContext)));
Element = __source.Element;
Style = __source.Style;
Extent = __source.Extent;
Payload = __source.Payload;
        }
        
        public virtual Boolean ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
__init(GlobalContext);
Boolean _visuelembase_rendereffects_arm = default(Boolean);
return _visuelembase_rendereffects_arm;
        }
    }

    /// <summary>
    /// Single-bit flag values for bits 16 through 24, each a power of two, e.g. FlagBit16 = 2^16 =
    /// 65536.
    /// </summary>
    public class VisuFlagConstants
    {
        
        public const long FlagNone = 0;
        
        public const long FlagBit16 = 65536;
        
        public const long FlagBit17 = 131072;
        
        public const long FlagBit18 = 262144;
        
        public const long FlagBit19 = 524288;
        
        public const long FlagBit20 = 1048576;
        
        public const long FlagBit21 = 2097152;
        
        public const long FlagBit22 = 4194304;
        
        public const long FlagBit23 = 8388608;
        
        /// <summary>
        /// Equals FlagBit16 + FlagBit17 + ... + FlagBit23 = 2^24 - 2^16 = 16711680, which covers
        /// bits 16 to 23; FlagBit24 lies just above it and is not part of the mask.
        /// </summary>
        public const long FlagByteMask = 16711680;
        
        public const long FlagBit24 = 16777216;
    }
}
