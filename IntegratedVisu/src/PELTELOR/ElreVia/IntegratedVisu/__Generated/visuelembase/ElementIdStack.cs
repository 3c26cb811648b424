/*
 * Keeps a stack of short element ids in the Ids array, together with the visualisation they belong
 * to. PushId and PopId move the Count top. Clear fills the first MaxIndex*2 entries with -1 and
 * drops the visualisation. SaveIds and LoadIds copy the array and count to and from a caller's
 * buffers. The two notify methods hand ids to the client's PaintBuffer, one forward up to the
 * first -1, the other backward from Count. Every bool method here returns false.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	public class ElementIdStack
	{
		/// <summary>
		/// After Clear or PopId, entries from Count upward are -1, and both notify loops treat -1
		/// as an empty slot.
		/// </summary>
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
		
		/// <summary>
		/// The array entries are copied with __ArrayCopy.__MOVE, while Visualisation is shared by
		/// reference.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementIdStack source = (ElementIdStack)obj;
			
			__Predefined.__ArrayCopy.__MOVE(source.Ids, Ids, GlobalContext);
			
			Count = source.Count;
			
			Visualisation = source.Visualisation;
		}
		
		/// <summary>
		/// Both flags are ignored; this only resets the fields through __init.
		/// </summary>
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
		
		public virtual bool NotifyActiveIds(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			bool result = false;
			
			short index = 0;
			
			index = 0;
			
			// Walks from index 0 and returns at the first -1, so ids that lie after a -1 are not
			// passed to cmz.
			for (; !(index > context.Visuelembase.Constants.MaxIndex * 2 - 1); index++)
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
		
		public virtual bool LoadIds(short[] ids, ShortWrapper count, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			__Predefined.__ArrayCopy.__MOVE(ids, Ids, GlobalContext);
			
			Count = count.value;
			
			return result;
		}
		
		/// <summary>
		/// Callers must pop only a non-empty stack. Count is decremented before the freed slot is
		/// set to -1, so after pushing 5 and 7 a pop leaves Count 1 and Ids[1] = -1.
		/// </summary>
		public virtual bool PopId(IGlobalContext GlobalContext)
		{
			bool result = false;
			
			Count--;
			
			Ids[Count] = -1;
			
			return result;
		}
		
		public virtual bool Clear(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			bool result = false;
			
			short index = 0;
			
			index = 0;
			
			for (; !(index > context.Visuelembase.Constants.MaxIndex * 2 - 1); index++)
			{
				Ids[index] = -1;
			}
			
			Count = 0;
			
			Visualisation = null;
			
			return result;
		}
		
		/// <summary>
		/// Stores at Ids[Count] before incrementing, so Count is both the size and the next free
		/// index; callers must keep Count below the array length.
		/// </summary>
		public virtual bool PushId(short id, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			Ids[Count] = id;
			
			Count++;
			
			return result;
		}
		
		public virtual bool NotifyIdsReverse(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			short index = 0;
			
			index = Count;
			
			// Starts at Count, the first free slot. After Clear, PushId(5) and PushId(7), it
			// visits index 2 (-1, skipped), then 7, then 5.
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
		/// Copies Ids into the caller's array and Count into the wrapper; LoadIds does the reverse.
		/// </summary>
		public virtual bool SaveIds(short[] ids, ShortWrapper count, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			__Predefined.__ArrayCopy.__MOVE(Ids, ids, GlobalContext);
			
			count.value = Count;
			
			return result;
		}
	}
}
