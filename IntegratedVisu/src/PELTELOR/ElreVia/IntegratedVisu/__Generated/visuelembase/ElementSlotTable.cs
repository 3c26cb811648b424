/*
 * Keeps a table of ten keyed slots that events fill and clear, plus a check of how long ago a
 * client last updated. ElementSlotTable.__init creates the ten SlotEntry objects. UpdateSlot then
 * claims a free slot for an akm event, keyed by its Flags and Sequence, unless a matching slot is
 * already in use, and frees the matching slot for an akn event. TimeoutTrigger gets its client and
 * threshold from Configure, and IsTimedOut measures elapsed ticks against that threshold.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	/// <summary>
	/// Compares the time elapsed since Source.GlobalData.LastUpdateTick with Threshold. Configure must run
	/// first, because Source is null after init.
	/// </summary>
	public class TimeoutTrigger
	{
		
		/// <summary>
		/// Client whose GlobalData.LastUpdateTick is read by IsTimedOut; only Configure and __MOVE
		/// set it.
		/// </summary>
		public ClientData2 Source;
		
		public int Threshold;
		
		public TimeoutTrigger(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Source = null;
			
			Threshold = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			TimeoutTrigger copy = new TimeoutTrigger(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TimeoutTrigger source = (TimeoutTrigger)obj;
			
			Source = source.Source;
			
			Threshold = source.Threshold;
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
		
		public virtual bool CheckStep(short step, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		
		public virtual bool HasFinished(IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		
		public virtual bool IsTimedOut(IGlobalContext GlobalContext)
		{
			bool result = false;
			
			// Subtracts the stored tick from Environment.TickCount and converts the difference
			// with TIME_TO_DINT. The test is a strict greater-than, so elapsed time equal to
			// Threshold is not yet a timeout.
			result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_DINT(System.Environment.TickCount - Source.GlobalData.LastUpdateTick) > Threshold;
			
			return result;
		}
		
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		
		public virtual void Configure(ClientData2 clientData, long timeout, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Source = clientData;
			
			// Looks the value up in the settings manager by the string of WebSocketUpdateRateKey,
			// passing WebSocketBufferSize as the second argument.
			Threshold = context.Visuelembase.Commands.SettingsManager.GetDintValue(context.Visuelembase.VariableNames.WebSocketUpdateRateKey.GetString(), context.Visuelembase.VariableNames.WebSocketBufferSize, (IGlobalContext)GlobalContext);
			
			// Lowers the value read. Above 100 it drops by a fixed 10, so 500 becomes 490.
			// Otherwise it is cut to nine tenths with integer division, so 100 becomes 90, 50
			// becomes 45 and 5 becomes 4.
			Threshold = Threshold > 100 ? Threshold - 10 : Threshold * 9 / 10;
		}
		
		public virtual short GetStatus(IGlobalContext GlobalContext)
		{
			short result = (short)0;
			
			short status = (short)0;
			
			result = status;
			
			return result;
		}
	}
	
	public class ElementSlotTable
	{
		
		/// <summary>
		/// Filled in __init; UpdateSlot walks it by index and claims or frees entries by toggling
		/// InUse.
		/// </summary>
		public SlotEntry[] Slots;
		
		public ElementSlotTable(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			int index;
			
			// The array is sized from the length list {10}, and the loop then puts a newly
			// initialized SlotEntry at each of the ten positions.
			Slots = __Predefined.__ArrayCopy.__CREATE_9(new int[] {10}, GlobalContext);
			
			for (index = 0; index < 10; index++)
			{
				Slots[index] = new SlotEntry(GlobalContext);
			}
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			ElementSlotTable copy = new ElementSlotTable(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementSlotTable source = (ElementSlotTable)obj;
			
			__Predefined.__ArrayCopy.__MOVE(source.Slots, Slots, GlobalContext);
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
		
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// An event matches a slot when Flags equals KeyA and Sequence equals KeyB; the
		/// non-short-circuit &amp; evaluates both comparisons.
		/// </summary>
		public virtual bool MatchesSlot(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, SlotEntry slot, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			result = visuEvent.Flags == slot.KeyA & visuEvent.Sequence == slot.KeyB;
			
			return result;
		}
		
		public virtual bool ProcessSource(ClientData2 clientData, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		
		public virtual void UpdateSlot(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			short index = 0;
			
			if (visuEvent == context.Visuelembase.Constants2.NullObject)
			{
			}
			else
			{
				if (visuEvent.Source == context.Cmpvisuhandler.EventKind.akm)
				{
					index = 0;
					
					// First pass: if an in-use slot already matches, nothing is added, so one key
					// pair never takes two slots through this method.
					for (; !(index > context.Visuelembase.Constants2.ShortTen - 1); index++)
					{
						if (Slots[index].InUse & MatchesSlot(visuEvent, Slots[index], GlobalContext))
						{
							return;
						}
					}
					
					index = 0;
					
					// Second pass claims the first free slot in index order. If every slot is in
					// use, the loop ends without storing the event.
					for (; !(index > context.Visuelembase.Constants2.ShortTen - 1); index++)
					{
						if (!Slots[index].InUse)
						{
							Slots[index].InUse = true;
							
							// Only the low 32 bits of Flags and Sequence are kept as keys, because
							// the mask 4294967295 is 0xFFFFFFFF.
							Slots[index].KeyA = visuEvent.Flags & 4294967295;
							
							Slots[index].KeyB = visuEvent.Sequence & 4294967295;
							
							return;
						}
					}
				}
				
				if (visuEvent.Source == context.Cmpvisuhandler.EventKind.akn)
				{
					index = 0;
					
					for (; !(index > context.Visuelembase.Constants2.ShortTen - 1); index++)
					{
						if (Slots[index].InUse & MatchesSlot(visuEvent, Slots[index], GlobalContext))
						{
							// Only the first in-use match is freed. Its keys stay in place, but
							// both loops ignore them because they test InUse first.
							Slots[index].InUse = false;
							
							return;
						}
					}
				}
			}
		}
	}
	
	public class SlotEntry
	{
		
		public long Kind;
		
		public long KeyA;
		
		public long KeyB;
		
		/// <summary>
		/// Marks the entry as claimed; matching looks only at entries with this set, and claiming
		/// reuses those where it is cleared.
		/// </summary>
		public bool InUse;
		
		public SlotEntry(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Leaves every field at its default without running Initialize; __getDeepCopy uses this
		/// constructor and then overwrites all four fields through __MOVE.
		/// </summary>
		public SlotEntry()
		{
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Kind = 0;
			
			KeyA = 0;
			
			KeyB = 0;
			
			InUse = false;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			SlotEntry copy = new SlotEntry();
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			SlotEntry source = (SlotEntry)obj;
			
			Kind = source.Kind;
			
			KeyA = source.KeyA;
			
			KeyB = source.KeyB;
			
			InUse = source.InUse;
		}
		
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
	}
}
