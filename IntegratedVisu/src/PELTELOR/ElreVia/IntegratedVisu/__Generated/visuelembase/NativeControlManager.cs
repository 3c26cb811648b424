/*
 * Keeps two lists of native-control entries and routes element events through them.
 * PrimaryRegistry pairs a 32-bit id, stored in Timestamp, with a visual element, and
 * SecondaryRegistry records ids queued per client with no element. RegisterControl either rebinds
 * an existing id or hands out a new one, FindControl maps an id back to its element, and
 * NotifyElementInfo uses that lookup to forward an ElementInfo built from an incoming event.
 * UnregisterElement and RemovePendingFor drop a client's queued entries, and only the first sends
 * a message for each one through the client's paint buffer.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class NativeControlManager
	{
		public VisualEntry[] PrimaryControls = default(VisualEntry[]); /*VT_EXTERNAL*/
		public VisualEntry[] SecondaryControls = default(VisualEntry[]); /*VT_EXTERNAL*/
		/// <summary>
		/// Entries whose Timestamp is an id returned by RegisterControl and whose Visualization is
		/// the bound element; FindControl searches only this list.
		/// </summary>
		public VisualEntryList PrimaryRegistry = default(VisualEntryList); /*VT_EXTERNAL*/
		/// <summary>
		/// Entries added by AddPendingEntry, each with a client and an id but a null Visualization;
		/// they are matched by client reference when a client is dropped.
		/// </summary>
		public VisualEntryList SecondaryRegistry = default(VisualEntryList); /*VT_EXTERNAL*/
		public short Capacity;/*VT_INT*/

		public NativeControlManager(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Reset(false, false, GlobalContext);
		}

		/// <summary>
		/// Replaces every field with new objects, so any call through Reset discards all registered
		/// and queued entries. Each array is filled with 10 new VisualEntry objects instead of null
		/// slots.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			NativeControlManager __in = this;
			int __idx;
			__in.PrimaryControls = __Predefined.__ArrayCopy.__CREATE_17(new int[] {10}, GlobalContext);
			for( __idx = 0 ; (__idx < 10) ; __idx++)
			{
				__in.PrimaryControls[__idx] = new VisualEntry(GlobalContext); /*default init for VT_EXTERNAL*/
			}
			NativeControlManager __in_0_ = this;
			__in.SecondaryControls = __Predefined.__ArrayCopy.__CREATE_17(new int[] {10}, GlobalContext);
			for( __idx = 0 ; (__idx < 10) ; __idx++)
			{
				__in.SecondaryControls[__idx] = new VisualEntry(GlobalContext); /*default init for VT_EXTERNAL*/
			}
			__in_0_.PrimaryRegistry = new VisualEntryList(GlobalContext); /*default init for VT_EXTERNAL*/
			__in.SecondaryRegistry = new VisualEntryList(GlobalContext); /*default init for VT_EXTERNAL*/
			Capacity = 10; /*default init for non retain VT_INT*/
		}

		/// <summary>
		/// The constructor fully initialises the copy first, so __MOVE writes into arrays and
		/// registries that already exist.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			NativeControlManager __deepCopy = new NativeControlManager(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		/// <summary>
		/// The arrays are moved into this instance's existing arrays. Each registry is replaced by
		/// its own __getDeepCopy result instead of sharing the source's reference.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			NativeControlManager __source = (NativeControlManager) obj;
			__Predefined.__ArrayCopy.__MOVE(__source.PrimaryControls, this.PrimaryControls, GlobalContext);
			__Predefined.__ArrayCopy.__MOVE(__source.SecondaryControls, this.SecondaryControls, GlobalContext);
			PrimaryRegistry = (VisualEntryList) __source.PrimaryRegistry.__getDeepCopy(GlobalContext);
			SecondaryRegistry = (VisualEntryList) __source.SecondaryRegistry.__getDeepCopy(GlobalContext);
			Capacity = __source.Capacity;
		}

		/// <summary>
		/// inCopyCode and retain are ignored, so every reset is a full reinitialisation.
		/// </summary>
		public virtual void Reset(bool inCopyCode, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
		}

		public virtual void Convert(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Acts only on events whose Source is EventKind.aof and whose Data is not
		/// Constants2.NullObject, and does nothing for any other event. It returns false on every
		/// path.
		/// </summary>
		public virtual bool NotifyElementInfo(ClientData2 client, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			long elementId = default(long);/*VT_DWORD*/
            long infoParam = default(long);/*VT_DWORD*/
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);/*VT_INTERFACE*/
            ElementInfo info = new ElementInfo(GlobalContext);
			if (visuEvent.Source == context.Cmpvisuhandler.EventKind.aof && !( visuEvent.Data == context.Visuelembase.Constants2.NullObject ))
			{
				// Only the low 32 bits of Flags and Sequence are kept; for example, Flags
				// 0x100000005 gives element id 5.
				elementId = visuEvent.Flags & (long) 0xFFFFFFFF;
				infoParam = visuEvent.Sequence & (long) 0xFFFFFFFF;
				element = FindControl(elementId, GlobalContext);
				info.RequestedInfo = context.Visuelembase.InfoCodeSet.anz;
				info.Param1 = infoParam & (long) 0xFFFFFFFF;
				info.Param2Object = visuEvent.Data;
				// If no control is registered under the id, FindControl returns null and the event
				// is dropped silently.
				if (element != null)
				{
					element.ElementInfo(info, GlobalContext);
				}
			}
			return result;
		}

		/// <summary>
		/// Appends without checking for an existing entry with the same id or client, so duplicates
		/// are kept. The result of Add is ignored and false is returned.
		/// </summary>
		public virtual bool AddPendingEntry(long id, ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
            VisualEntry entry = new VisualEntry(GlobalContext);
            entry.Visualization = null;
            entry.Timestamp = id & 4294967295L;
			entry.Client = client;
			SecondaryRegistry.Add(entry, GlobalContext);
			return result;
		}

		/// <summary>
		/// Scans PrimaryRegistry in order and returns the first entry whose Timestamp equals id, or
		/// null if none matches. The loop test !(index &gt; count - 1) means index &lt; count, so
		/// an empty registry ends the loop at once.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC FindControl(long id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC control = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);/*VT_INTERFACE*/
			int index = 0;
            VisualEntry entry = default(VisualEntry);/*VT_EXTERNAL*/
            for (index = 0; !(index > PrimaryRegistry.GetCount(GlobalContext) - 1); index++)
			{
				entry = PrimaryRegistry.GetAt(index, GlobalContext);
				if (entry.Timestamp == id)
				{
					control = entry.Visualization;
					return control;
				}
			}
			return control;
		}

		public virtual bool CheckState(bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Each queued entry whose Client is the same object as client causes
		/// SendNativeControlMessage with that entry's id and Constants2.btm, and the entry is then
		/// removed.
		/// </summary>
		public virtual bool UnregisterElement(ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			int index = 0;
            VisualEntry entry = default(VisualEntry);/*VT_EXTERNAL*/
            for (index = 0; !(index > SecondaryRegistry.GetCount(GlobalContext) - 1); index++)
			{
				entry = SecondaryRegistry.GetAt(index, GlobalContext);
				if ((object) entry.Client == (object) client)
				{
					client.PaintBuffer.SendNativeControlMessage(entry.Timestamp, context.Visuelembase.Constants2.btm, GlobalContext);
                    SecondaryRegistry.RemoveAt(index, GlobalContext);
                    // RemoveAt shifts later entries down, so stepping back re-checks this slot.
                    // For [A, B, A] and client A: index 0 removes A, B is then checked at 0, and
                    // the second A is removed at 1.
                    index--;
				}
			}
			return result;
		}

		/// <summary>
		/// Passing VariableNames.MaxUnsignedValue as id asks for a new id. Any other id is accepted
		/// only when searchExisting is set and the id already exists in PrimaryRegistry; with
		/// searchExisting false it falls straight through to the failure value without logging.
		/// </summary>
		public virtual long RegisterControl(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, long id, bool searchExisting, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			long result = 0; /*DWORD*/
			VisualEntry entry = default(VisualEntry);
			VisualEntry newEntry = new VisualEntry(GlobalContext);

			// With searchExisting set and a concrete id, an existing entry is rebound to the new
			// element. If no entry matches, the message is logged and the id-allocation block
			// below is skipped, so the method returns VariableNames.MaxUnsignedValue.
			if (searchExisting)
			{
				if (!(id == context.Visuelembase.VariableNames.MaxUnsignedValue))
				{
					for (int i = 0; !(i > PrimaryRegistry.GetCount(GlobalContext) - 1); i++)
					{
						entry = PrimaryRegistry.GetAt(i, GlobalContext);
						if (entry.Timestamp == id)
						{
							entry.Visualization = element;
							result = id & 4294967295L;
							return result;
						}
					}
					context.Visuelembase.LogMessage(new __Predefined.__IecString(63, "Visu_FbNativeControlManager: Native contol cannot be registered"), context.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
			if (id == context.Visuelembase.VariableNames.MaxUnsignedValue)
			{
				// The new id is the registry's current count, so with 3 entries the control gets
				// id 3.
				newEntry.Timestamp = __Predefined.__ConversionFunctions.DINT_TO_DWORD(PrimaryRegistry.GetCount(GlobalContext)) & 4294967295L;
				newEntry.Visualization = element;
				// Add counts as successful only when it returns Hjm.hjn. Any other result is
				// logged, and VariableNames.MaxUnsignedValue is returned.
				if (PrimaryRegistry.Add(newEntry, GlobalContext) == context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
				{
					result = newEntry.Timestamp & 4294967295L;
					return result;
				}
				context.Visuelembase.LogMessage(new __Predefined.__IecString(63, "Visu_FbNativeControlManager: Native contol cannot be registered"), context.Cmplog.EventFlags.FlagC, GlobalContext);
			}
			// VariableNames.MaxUnsignedValue is the result for every failure path.
			result = context.Visuelembase.VariableNames.MaxUnsignedValue & 4294967295L;
			return result;
		}

		/// <summary>
		/// Matches and removes entries in place exactly as UnregisterElement does, but sends no
		/// message for them.
		/// </summary>
		public virtual bool RemovePendingFor(ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			int index = 0;
            VisualEntry entry = default(VisualEntry);/*VT_EXTERNAL*/
            for (index = 0; !(index > SecondaryRegistry.GetCount(GlobalContext) - 1); index++)
			{
				entry = SecondaryRegistry.GetAt(index, GlobalContext);
				if ((object) entry.Client == (object) client)
				{
					SecondaryRegistry.RemoveAt(index, GlobalContext);
					index--;
				}
			}
			return result;
		}

	}

}
