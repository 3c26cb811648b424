/*
 * Buffers visualisation events in a fixed ring of 51 VisuEvent slots and supplies the types used
 * to draw a background and to describe elements. PostEvent writes at WriteIndex and advances it,
 * wrapping from Capacity to 0; PeekHead reads the slot at ReadIndex, and Dequeue advances
 * ReadIndex the same way. Count tells a full ring from an empty one, because both have WriteIndex
 * equal to ReadIndex. Under the conditions in PostEvent, a MouseMove or akr event from the same
 * client is merged into the newest slot instead of taking a new one. EventHub builds a queue and a
 * BackgroundLayer in __Init, and BackgroundLayer.Draw hands its client to dsp before drawing.
 */
using System;
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Implementiert IEventQueue f√ºr die Verwaltung von Ereignissen.
    /// </summary>
    public class EventQueue : PELTELOR.ElreVia.VisuGenerated.IEventQueue
    {
        /// <summary>
        /// Array zur Speicherung der Ereignisse in der Warteschlange.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] Items;
        
        /// <summary>
        /// Index f√ºr das n√§chste einzuf√ºgende Ereignis.
        /// </summary>
        public short WriteIndex;
        
        /// <summary>
        /// Index f√ºr das n√§chste zu entnehmende Ereignis.
        /// </summary>
        public short ReadIndex;
        
        /// <summary>
        /// Aktuelle Anzahl der Ereignisse in der Warteschlange.
        /// </summary>
        public short Count;
        
        /// <summary>
        /// Höchster Index im Items-Array (Größe minus 1).
        /// </summary>
        public short Capacity;
        
        /// <summary>
        /// Construction runs ResetState, so a new queue already holds 51 fresh VisuEvent objects
        /// and zeroed indices. Because __init is virtual, an override in a subclass runs before
        /// that subclass's constructor body.
        /// </summary>
        public EventQueue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Initialisierungsmethode f√ºr alle Felder.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            EventQueue @this = this;
            int i;
            // The array has 51 elements (indices 0 to 50) while Capacity is 50, the highest index,
            // so the ring holds up to 51 events. The loop fills every slot, so PostEvent can
            // assign fields without a null check.
            @this.Items = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_15(new int[] { 51 }, GlobalContext);
            for (i = 0; i < 51; ++i)
            {
                Items[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent(GlobalContext);
            }
            
            WriteIndex = 0;
            
            ReadIndex = 0;
            
            Count = 0;
            
            // Capacity must stay equal to the array length minus 1, because PostEvent, Dequeue and
            // the wrap to 0 all treat it as the last valid index.
            Capacity = 50;
        }
        
        /// <summary>
        /// Erstellt eine Tiefkopie der Struktur.
        /// </summary>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            EventQueue __result = new EventQueue(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        
        /// <summary>
        /// Kopiert alle Felder von obj in diese Instanz.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="GlobalContext"></param>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            EventQueue source = (EventQueue)obj;
            // Items are handed to __ArrayCopy.__MOVE, while the four indices are plain value
            // copies, so the copy resumes reading and writing at the same positions.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Items, Items, GlobalContext);
            WriteIndex = source.WriteIndex;
            ReadIndex = source.ReadIndex;
            Count = source.Count;
            Capacity = source.Capacity;
        }
        
        /// <summary>
        /// Haupt-Initialisierungsmethode, setzt Felder zur√ºck.
        /// </summary>
        /// <param name="initRetains"></param>
        /// <param name="inCopyCode"></param>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Resetting rebuilds the array and zeroes both indices and Count, so any queued events
            // are dropped. The result is always false, and both flags are ignored.
            __init(GlobalContext);
            bool __result = false;
            return __result;
        }
        
        /// <summary>
        /// Gibt das nächste Ereignis in der Warteschlange zurück (ohne Entfernen).
        /// </summary>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent PeekHead(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent __result = null;
            // The slot is returned by reference, so changes made by the caller alter the queued
            // event. Null means the queue is empty. The event stays queued until Dequeue is
            // called.
            if (!IsEmpty(GlobalContext))
            {
                __result = Items[ReadIndex];
            }
            
            return __result;
        }
        
        /// <summary>
        /// F√ºgt ein Ereignis in die Warteschlange ein.
        /// </summary>
        public virtual void PostEvent(long source, long flags, long sequence, long clientId, PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle area, short[] data, int dataCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            // The area is cast to VisuRectangle before __getDeepCopy, so a null area throws
            // NullReferenceException and another IVisuStructSimpleRectangle implementation throws
            // InvalidCastException. This runs even for akf events, which are then ignored.
            area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)area).__getDeepCopy(GlobalContext);
            bool canInsert = false;
            short nextIndex = 0;
            short previousIndex = (short)-1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent previous = null;
            // Events whose source equals EventKind.akf are dropped without being queued or
            // reported.
            if (!(source == __global.Cmpvisuhandler.EventKind.akf))
            {
                // A Count below Capacity + 1 (51) means a slot is free. Otherwise canInsert stays
                // false and the queue-full message is logged.
                if (Count < Capacity + 1)
                {
                    // There are three position cases. If the writer is at or ahead of the reader
                    // and before the last index, it advances by one. If the writer is behind the
                    // reader (wrapped), it also advances by one. If the writer is on the last
                    // index, nextIndex wraps to 0. For example, with ReadIndex 10 and WriteIndex
                    // 50, the third case applies and the following write goes to slot 0.
                    if (WriteIndex >= ReadIndex && WriteIndex < Capacity)
                    {
                        // previousIndex names the newest queued slot, the one written just before
                        // WriteIndex, and stays -1 on an empty queue so that no merge is tried. A
                        // WriteIndex of 0 wraps it to Capacity: after slot 50 was filled,
                        // WriteIndex 0 gives previousIndex 50.
                        if (Count > 0)
                        {
                            if (WriteIndex == 0)
                            {
                                previousIndex = Capacity;
                            }
                            else
                            {
                                previousIndex = (short)(WriteIndex - 1);
                            }
                            
                        }
                        
                        canInsert = true;
                        nextIndex = (short)(WriteIndex + 1);
                    }
                    else
                    {
                        if (WriteIndex < ReadIndex)
                        {
                            if (Count > 0)
                            {
                                if (WriteIndex == 0)
                                {
                                    previousIndex = Capacity;
                                }
                                else
                                {
                                    previousIndex = (short)(WriteIndex - 1);
                                }
                                
                            }
                            
                            canInsert = true;
                            nextIndex = (short)(WriteIndex + 1);
                        }
                        else
                        {
                            if (WriteIndex == Capacity)
                            {
                                if (Count > 0)
                                {
                                    // In this branch WriteIndex equals Capacity, so the previous
                                    // slot is simply Capacity - 1.
                                    previousIndex = (short)(WriteIndex - 1);
                                }
                                
                                canInsert = true;
                                nextIndex = 0;
                            }
                            
                        }
                        
                    }
                    
                }
                
                if (canInsert)
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent __result;
                    // Merging is tried only for MouseMove and akr events, and only after a free
                    // slot was found. A full queue therefore logs the error even for an event that
                    // would have merged.
                    if (previousIndex >= 0 && (source == __global.Cmpvisuhandler.EventKind.MouseMove || source == __global.Cmpvisuhandler.EventKind.akr))
                    {
                        previous = Items[previousIndex];
                        // A merge requires the newest event to come from the same client with the
                        // same source kind. Any other newest event leads to a new slot.
                        if (previous.ClientId == clientId && previous.Source == source)
                        {
                            // A MouseMove without payload replaces the flags, sequence, client and
                            // area of the previous move and clears its payload. A run of such
                            // moves thus occupies one slot holding the latest area, and Count and
                            // WriteIndex are unchanged.
                            if (previous.Source == __global.Cmpvisuhandler.EventKind.MouseMove && data == __global.Visuelembase.Constants2.NullObject)
                            {
                                previous.Flags = flags & 4294967295;
                                previous.Sequence = sequence & 4294967295;
                                previous.ClientId = clientId & 4294967295;
                                previous.Area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)area).__getDeepCopy(GlobalContext);
                                previous.Data = null;
                                previous.Count = 0;
                                return;
                            }
                            
                            // An akr event keeps the area already stored in the previous slot but
                            // takes the new flags, sequence, client and payload, without using a
                            // new slot.
                            if (previous.Source == __global.Cmpvisuhandler.EventKind.akr)
                            {
                                previous.Flags = flags & 4294967295;
                                previous.Sequence = sequence & 4294967295;
                                previous.ClientId = clientId & 4294967295;
                                __result = previous;
                                AssignPayload(data, dataCount, __result, GlobalContext);
                                return;
                            }
                            
                        }
                        
                    }
                    
                    // Count rises before the slot is filled, and WriteIndex moves to nextIndex
                    // only afterwards, so the slot at the old WriteIndex receives the event.
                    Count++;
                    // Masking with 4294967295 keeps only the low 32 bits, so each value stays in
                    // unsigned 32-bit range; for example, -1 becomes 4294967295.
                    Items[WriteIndex].Source = source & 4294967295;
                    Items[WriteIndex].Flags = flags & 4294967295;
                    Items[WriteIndex].Sequence = sequence & 4294967295;
                    Items[WriteIndex].ClientId = clientId & 4294967295;
                    Items[WriteIndex].Area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)area).__getDeepCopy(GlobalContext);
                    // Nothing in this class sets IsActive back to false.
                    Items[WriteIndex].IsActive = true;
                    __result = Items[WriteIndex];
                    // AssignPayload stores the payload array by reference, so later changes to the
                    // caller's array show in the queued event.
                    AssignPayload(data, dataCount, __result, GlobalContext);
                    WriteIndex = nextIndex;
                }
                else
                {
                    // Nothing is written and the event is lost; the log message is its only trace.
                    ReportQueueFull(GlobalContext);
                }
                
            }
            
        }
        
        public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Behandelt einen Fehler, wenn die Warteschlange voll ist.
        /// </summary>
        public virtual void ReportQueueFull(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            // Logs a fixed message with Cmplog.EventFlags.FlagB. The 44 passed to __IecString
            // matches the text's length of 44 characters.
            __global.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(44, "Cannot add event to event queue (queue full)"), __global.Cmplog.EventFlags.FlagB, GlobalContext);
        }
        
        /// <summary>
        /// √úberpr√ºft, ob die Warteschlange leer ist.
        /// </summary>
        public virtual bool IsEmpty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __result = false;
            // Both checks are needed: a full ring of 51 events also has WriteIndex equal to
            // ReadIndex, and only Count 0 marks the ring as empty.
            __result = WriteIndex == ReadIndex && Count == 0;
            return __result;
        }
        
        public virtual void Dequeue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // On an empty queue nothing changes. Otherwise ReadIndex advances with the same wrap
            // as the writer, for example from 50 back to 0, and Count drops by one. The slot
            // contents stay in place until a later write overwrites them.
            if (IsEmpty(GlobalContext))
            {
            }
            else
            {
                if (ReadIndex == Capacity)
                {
                    ReadIndex = 0;
                }
                else
                {
                    ReadIndex++;
                }
                
                Count--;
            }
            
        }
        
        /// <summary>
        /// Setzt die Nutzdaten im Warteschlangenelement.
        /// </summary>
        public virtual void AssignPayload(short[] data, int dataCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            // The payload check compares against Visuelembase.Constants2.NullObject. A match
            // clears Data and sets Count to 0; otherwise Count is dataCount run through
            // DINT_TO_DWORD and masked to 32 bits.
            if (!(data == __global.Visuelembase.Constants2.NullObject))
            {
                target.Data = data;
                target.Count = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(dataCount) & 4294967295;
            }
            else
            {
                target.Data = null;
                target.Count = 0;
            }
            
        }
    }
    
    public class EventHub
    {
        public EventQueue Queue; public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineManager OnlineManager; public BackgroundLayer Panel;
        /// <summary>
        /// The constructor leaves all three fields null, so __Init must run before Queue or Panel
        /// is used. OnlineManager is only ever set to null here.
        /// </summary>
        public EventHub(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Initialisierungsmethode f√ºr alle Felder.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            Queue = new EventQueue(GlobalContext);
            OnlineManager = null;
            Panel = new BackgroundLayer(GlobalContext);
        }
    }
    
    /// <summary>
    /// Zeichnet den Hintergrund und die statischen Elemente.
    /// </summary>
    public class BackgroundLayer
    {
        /// <summary>
        /// Client-Daten, die vor dem Zeichnen übergeben werden.
        /// </summary>
        public ClientData2 ActiveClient;
        
        public ClientState Layout;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Style;
        
        public bool UseCache;
        
/// <summary>
/// Konstruktor, ruft ResetState auf.
/// </summary>
/// <param name="GlobalContext"></param>
public BackgroundLayer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext __global = (__GlobalContext) GlobalContext;
    ResetState(false, false, GlobalContext);
}

/// <summary>
/// Initialisierungsmethode f√ºr alle Felder.
/// </summary>
/// <param name="GlobalContext"></param>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext __global = (__GlobalContext)GlobalContext;
    // ActiveClient starts null, and Draw passes whatever it holds, null included, on to dsp.
    ActiveClient = null;
    Layout = new ClientState(GlobalContext);
    Style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    UseCache = false;
}

/// <summary>
/// Erstellt eine Tiefkopie der Struktur.
/// </summary>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext __global = (__GlobalContext)GlobalContext;
    BackgroundLayer __result = new BackgroundLayer(GlobalContext);
    __result.__MOVE(this, GlobalContext);
    return __result;
}

/// <summary>
/// Kopiert alle Felder von obj in diese Instanz.
/// </summary>
/// <param name="obj"></param>
/// <param name="GlobalContext"></param>
public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    BackgroundLayer source = (BackgroundLayer)obj;
    // ActiveClient is shared with the source, while Layout and Style are replaced by the results
    // of their own __getDeepCopy.
    ActiveClient = source.ActiveClient;
    Layout = (ClientState) source.Layout.__getDeepCopy(GlobalContext);
    Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source.Style.__getDeepCopy(GlobalContext);
    UseCache = source.UseCache;
}

/// <summary>
/// Haupt-Initialisierungsmethode, setzt Felder zur√ºck.
/// </summary>
/// <param name="initRetains"></param>
/// <param name="inCopyCode"></param>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    // ResetState always returns false. A reset replaces Layout and Style with new objects and
    // drops ActiveClient.
    __init(GlobalContext);
    bool __result = false;
    return __result;
}

/// <summary>
/// Übergibt den Client und zeichnet Hintergrund und statische Elemente.
/// </summary>
/// <param name="GlobalContext"></param>
public virtual void Draw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext __global = (__GlobalContext)GlobalContext;
    // dsp receives the client first. The drawing call then gets null for its first three
    // arguments, an empty name, this layer's Style, three zeros and UseCache.
    ClientData2 client = ActiveClient;
    __global.Visuelembase.dsp(client, GlobalContext);
    __global.Visuelembase.Visu_FctDrawBackgroundAndStaticElements2Converted(null, null, null, "", this.Style, 0, 0, 0, this.UseCache, GlobalContext);
}
    }
    
    /// <summary>
    /// Definiert einen Elementeintrag.
    /// </summary>
    public class ElementRecord
    {
        public ClientData2 Client;
        
        public int Index;
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC Visualisation;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Name;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ElementStyle;
        
        public long PosX;
        
        public long PosY;
        
        public short[] Points;
        
        public long SizeA;
        
        public long SizeB;
        
        public long Offset;
        
        public ElementRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            ResetState(false, false, GlobalContext);
        }

        /// <summary>
        /// Initialisierungsmethode f√ºr alle Felder.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            Client = null;
            Index = 0;
            Visualisation = null;
            Name = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            ElementStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PosX = 0;
            PosY = 0;
            Points = null;
            SizeA = 0;
            SizeB = 0;
            Offset = 0;
        }
        
        /// <summary>
        /// Erstellt eine Tiefkopie der Struktur.
        /// </summary>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            ElementRecord __result = new ElementRecord(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        
        /// <summary>
        /// Kopiert alle Felder von obj in diese Instanz.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="GlobalContext"></param>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ElementRecord source = (ElementRecord)obj;
            // Client, Visualisation and Points are reference assignments, so the copy shares those
            // objects and the Points array with the source. Name is filled through its own __MOVE
            // and ElementStyle through __getDeepCopy.
            Client = source.Client;
            Index = source.Index;
            Visualisation = source.Visualisation;
            Name.__MOVE(source.Name);
            ElementStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source.ElementStyle.__getDeepCopy(GlobalContext);
            PosX = source.PosX;
            PosY = source.PosY;
            Points = source.Points;
            SizeA = source.SizeA;
            SizeB = source.SizeB;
            Offset = source.Offset;
        }
        
        /// <summary>
        /// Haupt-Initialisierungsmethode, setzt Felder zur√ºck.
        /// </summary>
        /// <param name="initRetains"></param>
        /// <param name="inCopyCode"></param>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
