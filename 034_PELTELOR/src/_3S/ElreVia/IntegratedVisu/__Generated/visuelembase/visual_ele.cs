namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using _3S.ElreVia.ConvertedIECCode; 	using _3S.ElreVia.VisuGenerated;
	/// <summary>
	/// Per-element runtime state. Reference fields are shared on copy, while StateHandler,
	/// Initializer and IdStack are owned and deep-copied.
	/// </summary>
	public class VisuElementData
	{
		public IVisualisationDialogIEC Dialog;
		
		public long Timestamp;
		
		public bool IsActive;
		
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle StateHandler;
		
		public IVisualElementIEC Element;
		
		public IDialogLayoutHandler ElementLink;
		
		public long Sequence;
		
		public object Payload;
		
		public bool IsEnabled;
		
		public int Mode;
		
		public VisualElementState Initializer;
		
		public long Offset;
		
		public int Index;
		
		public int Level;
		
		public ElementIdStack IdStack;
		
		/// <summary>
		/// Initialize is virtual, so an override runs before a derived constructor body has set any
		/// of its own fields.
		/// </summary>
		public VisuElementData(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets every field. The owned sub-objects are built fresh here, so after this call they
		/// are never null.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Dialog = null;
			
			Timestamp = 0;
			
			IsActive = false;
			
			StateHandler = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			Element = null;
			
			ElementLink = null;
			
			Sequence = 0;
			
			Payload = null;
			
			IsEnabled = false;
			
			Mode = 0;
			
			Initializer = new VisualElementState(GlobalContext);
			
			Offset = 0;
			
			Index = 0;
			
			Level = 0;
			
			IdStack = new ElementIdStack(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// The constructor already builds owned sub-objects, and __MOVE then replaces them with
			// deep copies of the source's.
			VisuElementData copy = new VisuElementData(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		/// <summary>
		/// Dialog, Element, ElementLink and Payload keep pointing at the source's objects. The
		/// three owned sub-objects are deep-copied, so changing them on one instance does not
		/// affect the other.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuElementData source = (VisuElementData)obj;
			
			Dialog = source.Dialog;
			
			Timestamp = source.Timestamp;
			
			IsActive = source.IsActive;
			
			StateHandler = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.StateHandler.__getDeepCopy(GlobalContext);
			
			Element = source.Element;
			
			ElementLink = source.ElementLink;
			
			Sequence = source.Sequence;
			
			Payload = source.Payload;
			
			IsEnabled = source.IsEnabled;
			
			Mode = source.Mode;
			
			Initializer = (VisualElementState)source.Initializer.__getDeepCopy(GlobalContext);
			
			Offset = source.Offset;
			
			Index = source.Index;
			
			Level = source.Level;
			
			IdStack = (ElementIdStack)source.IdStack.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
	}
	
	/// <summary>
	/// Stack of element ids. Count is the next free index, and -1 marks an unused slot, so the
	/// sequence of valid ids ends at the first -1.
	/// </summary>
	public class ElementIdStack
	{
		public short[] Ids;
		
		public short Count;
		
		public IVisualisationIEC Visualisation;
		
		public ElementIdStack(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// The id array is created with dimension 39, and every index used below must stay
			// inside it.
			Ids = __Predefined.__ArrayCopy.__CREATE_1(new int[] { 39 }, GlobalContext);
			
			Count = 0;
			
			Visualisation = null;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			ElementIdStack copy = new ElementIdStack(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementIdStack source = (ElementIdStack)obj;
			
			__Predefined.__ArrayCopy.__MOVE(source.Ids, Ids, GlobalContext);
			
			Count = source.Count;
			
			Visualisation = source.Visualisation;
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
		
		/// <summary>
		/// Sends ids from index 0 upward and stops at the first -1. With Cv.abk = 3 it looks at
		/// most at indices 0..5. This relies on Clear and PopId leaving -1 after the top.
		/// </summary>
		public virtual bool NotifyActiveIds(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			bool result = false;
			
			short index = 0;
			
			index = 0;
			
			for (; !(index > context.Visuelembase.Cv.abk * 2 - 1); index++)
			{
				if (!(Ids[index] == -1))
				{
					clientData.PaintBuffer.cmz(Ids[index], GlobalContext);
				}
				else
				{
					return result;
				}
				
			}
			
			return result;
		}
		
		public virtual IVisualisationIEC GetVisualisation(IGlobalContext GlobalContext)
		{
			IVisualisationIEC result = null;
			
			IVisualisationIEC current = null;
			
			current = Visualisation;
			
			result = current;
			
			return result;
		}
		
		/// <summary>
		/// Copies ids from the given array into this stack and takes Count from the wrapper.
		/// Visualisation is left unchanged.
		/// </summary>
		public virtual bool LoadIds(short[] ids, ShortWrapper count, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			__Predefined.__ArrayCopy.__MOVE(ids, Ids, GlobalContext);
			
			Count = count.value;
			
			return result;
		}
		
		/// <summary>
		/// Writes -1 into the freed slot so forward walks stop right after the new top. Count must
		/// be above 0 before the call.
		/// </summary>
		public virtual bool PopId(IGlobalContext GlobalContext)
		{
			bool result = false;
			
			Count--;
			
			Ids[Count] = -1;
			
			return result;
		}
		
		/// <summary>
		/// Fills the same range that NotifyActiveIds walks with -1, so a later walk sends nothing.
		/// </summary>
		public virtual bool Clear(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			bool result = false;
			
			short index = 0;
			
			index = 0;
			
			for (; !(index > context.Visuelembase.Cv.abk * 2 - 1); index++)
			{
				Ids[index] = -1;
			}
			
			Count = 0;
			
			Visualisation = null;
			
			return result;
		}
		
		/// <summary>
		/// Count must be below the array length, because nothing here checks it.
		/// </summary>
		public virtual bool PushId(short id, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			Ids[Count] = id;
			
			Count++;
			
			return result;
		}
		
		/// <summary>
		/// Walks from index Count down to 0 inclusive and skips -1 entries. The slot at Count is
		/// normally -1 because PopId and Clear reset it.
		/// </summary>
		public virtual bool NotifyIdsReverse(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			short index = 0;
			
			index = Count;
			
			for (; !(index < 0); index--)
			{
				if (!(Ids[index] == -1))
				{
					clientData.PaintBuffer.coa(Ids[index], GlobalContext);
				}
			}
			
			return result;
		}
		
		public virtual bool SetVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			Visualisation = visualisation;
			
			return result;
		}
		
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// The counterpart of LoadIds. It copies this stack's ids out and returns Count through the
		/// wrapper, and it does not save Visualisation.
		/// </summary>
		public virtual bool SaveIds(short[] ids, ShortWrapper count, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			__Predefined.__ArrayCopy.__MOVE(Ids, ids, GlobalContext);
			
			count.value = Count;
			
			return result;
		}
	}
	
	/// <summary>
	/// The values are set only in the constructor. __Init does not reset them.
	/// </summary>
	public class ModeValues
	{
		
		public long ValueZero;
		
		public long ValueOne;
		
		public long ValueTwo;
		
		public ModeValues(IGlobalContext GlobalContext)
		{
			ValueZero = 0;
			
			ValueOne = 1;
			
			ValueTwo = 2;
		}
		
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}
	}
	/// <summary>
	/// Single-bit values meant to be OR-ed together. The highest is 16384, because 32768 does not
	/// fit in a short.
	/// </summary>
	public class ElementFlags3
	{
		
		public const short None = (short)0;
		
		public const short Bit0 = (short)1;
		
		public const short Bit1 = (short)2;
		
		public const short Bit2 = (short)4;
		
		public const short Bit3 = (short)8;
		
		public const short Bit4 = (short)16;
		
		public const short Bit5 = (short)32;
		
		public const short Bit6 = (short)64;
		
		public const short Bit7 = (short)128;
		
		public const short Bit8 = (short)256;
		
		public const short Bit9 = (short)512;
		
		public const short Bit10 = (short)1024;
		
		public const short Bit11 = (short)2048;
		
		public const short Bit12 = (short)4096;
		
		public const short Bit13 = (short)8192;
		
		public const short Bit14 = (short)16384;
	}
}
