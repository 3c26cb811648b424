/*
 * Gathers the per-client state of a visualisation into one record: global data, buffers, input
 * data, view geometry, status flags and helper objects. The constructor calls Prepare, which calls
 * __init to build every sub-record fresh. __getDeepCopy constructs a new record and lets __MOVE
 * replace its parts with copies taken from the source. The interface getters at the end hand out
 * the live sub-records, so writes made through them change this record.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
    using __ArrayCopy = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
    using __Rotate = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using System.Windows.Forms;
    
    public class ClientData2 : IVisuStructClientData2, IVisuStructClientData 
    {
        public GlobalData GlobalData;
        public ElementBuffer Info;
        public ItemList ItemStore;
        public ViewRange ViewRange;
        public RenderTarget PaintBuffer;
        public RenderTarget PaintBufferOverride;
        public VisuInputData InputData;
        /// <summary>
        /// Set_flags and Get_flags write and read the whole value, with no masking or range check.
        /// </summary>
        public short Flags;
        public bool HasFocus;
        public bool IsPending;
        public bool IsReady;
        public VisuRectangle PrimaryStore;
        public VisuRectangle SecondaryStore;
        public float Scale;
        public bool IsChanged;
        public SlotPool Timer;
        public LogEntry Handler;
        
        public ClientData2(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // Prepare ignores both flags, so a new record is always in the __init state.
            Prepare(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // Each __init call allocates new sub-records. Code still holding the previous objects
            // keeps them unchanged and no longer sees this record's state.
            GlobalData = new GlobalData(GlobalContext);
            Info = new ElementBuffer(GlobalContext);
            ItemStore = new ItemList(GlobalContext);
            ViewRange = new ViewRange(GlobalContext);
            PaintBuffer = new RenderTarget(GlobalContext);
            // null means no override buffer exists yet, so PaintBuffer is the one in use.
            PaintBufferOverride = null;
            InputData = new VisuInputData(GlobalContext);
            // The record starts with 13 in Flags, and Set_flags replaces it as a whole.
            Flags	 = 13;
            HasFocus	 = false;
            IsPending	 = false;
            IsReady	 = false;
            PrimaryStore	 = new VisuRectangle(GlobalContext);
            SecondaryStore	 = new VisuRectangle(GlobalContext);
            // Scale starts at 0 and is not a usable factor until something assigns it.
            Scale	 = 0;
            IsChanged	 = false;
            Timer = new SlotPool(GlobalContext);
            Handler = new LogEntry(GlobalContext);
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // The sub-records the constructor creates are discarded when __MOVE overwrites each
            // field.
            ClientData2 result = new ClientData2(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        /// <summary>
        /// Sub-records are deep-copied. PaintBufferOverride stays a shared reference, and it may be
        /// null, as set in __init.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            ClientData2 source = (ClientData2) obj;
            // Every source sub-record except PaintBufferOverride is dereferenced. A null one
            // throws NullReferenceException and leaves this record partly overwritten.
            GlobalData = (GlobalData)source.GlobalData.__getDeepCopy(GlobalContext);
            Info = (ElementBuffer)source.Info.__getDeepCopy(GlobalContext);
            ItemStore = (ItemList)source.ItemStore.__getDeepCopy(GlobalContext);
            ViewRange = (ViewRange)source.ViewRange.__getDeepCopy(GlobalContext);
            PaintBuffer = (RenderTarget)source.PaintBuffer.__getDeepCopy(GlobalContext);
            PaintBufferOverride = source.PaintBufferOverride;
            InputData = (VisuInputData)source.InputData.__getDeepCopy(GlobalContext);
            Flags = source.Flags;
            HasFocus = source.HasFocus;
            IsPending = source.IsPending;
            IsReady = source.IsReady;
            PrimaryStore = (VisuRectangle)source.PrimaryStore.__getDeepCopy(GlobalContext);
            SecondaryStore = (VisuRectangle)source.SecondaryStore.__getDeepCopy(GlobalContext);
            // Scale is copied as it is, including the starting 0.
            Scale = source.Scale;
            IsChanged = source.IsChanged;
            Timer = (SlotPool)source.Timer.__getDeepCopy(GlobalContext);
            Handler = (LogEntry)source.Handler.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Both flags are ignored. The call always reinitialises every field and returns false.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
        /// <summary>
        /// These getters return the stored objects themselves, not copies.
        /// </summary>
        public IVisuStructGlobalClientData Get_globaldata(){	return GlobalData;	}

        /// <summary>
        /// Returns PaintBuffer even when PaintBufferOverride is set.
        /// </summary>
        public IAnyObject Get_paintbuffer(){	return PaintBuffer;	}

        public IVisu_InputData Get_inputdata(){	return InputData;	}

        public void Set_flags(short flags){	Flags	 = flags;	}
        public short Get_flags(){	return Flags;	}
    }
}
