namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The element base library's reading of a touch event.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether an event is a gesture step: one of the
			/// kinds that StepCommand decodes, scale, move, point and the two headers. ComboBoxIntegerElement leaves
			/// such an event to its gesture path (hpz), ScrollListElement.PointerInput takes no pointer hit from it,
			/// VisuFbInputBase2 counts it among the pointer events that an enabled element takes.
			/// </summary>
			public bool IsGestureEvent(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				cmpvisuhandler.EventKind kinds = ((__GlobalContext) GlobalContext).Cmpvisuhandler.EventKind;
				long source = visuEvent.Source;
				return source == kinds.bks || source == kinds.bkt || source == kinds.bku || source == kinds.bno
					|| source == kinds.bnp || source == kinds.bnq || source == kinds.bnr;
			}

			/// <summary>
			/// Whether an event is a gesture step of the gesture that an element registered:
			/// the element keeps the id that RouteEventWithFocus gave it, -1 for
			/// none (ComboBoxIntegerElement's status flags, ScrollListElement.PointerInput's Cursor.ValueC, AlarmTableElement's
			/// ListControl.Handle), and a gesture step carries its id in Flags, as StepCommand.Apply reads it.
			/// The callers then run the step (HandleDragDrop, HandleInput2, TryHandleClick).
			/// </summary>
			public bool hpz(long handle, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				return handle != -1 && IsGestureEvent(visuEvent, GlobalContext) && (int) visuEvent.Flags == (int) handle;
			}

			/// <summary>
			/// Whether an event comes from a touch contact, with the contact's id and whether it is the active contact.
			/// VisualElementHandler.BuildEvent makes such an event: the contact id in the high word of Sequence, the
			/// touch bit Constants2.bmq in its low word, and Constants2.bmr for the active contact; this reads them back.
			/// Callers: SpecialControlElement (only the touch that pressed releases the switch), valuewatch (the id and flag
			/// stored at MouseDown), ClientInputSlotTable (a slot locked to the id), VisualElementGroup.NeedsRefresh and
			/// VisuFbInputBase2 (a move of the active contact, or of no contact, refreshes the hover).
			/// An event without the touch bit gives false, id 0 and not active.
			/// </summary>
			public bool GetTouchId(cmpvisuhandler.VisuEvent visuEvent, IntWrapper touchId, BoolWrapper isActive, IGlobalContext GlobalContext)
			{
				touchId.value = 0;
				isActive.value = false;
				if (visuEvent == null || (visuEvent.Sequence & this.Constants2.bmq) == 0)
				{
					return false;
				}
				touchId.value = (int)((visuEvent.Sequence >> 16) & 65535L);
				isActive.value = (visuEvent.Sequence & this.Constants2.bmr) != 0;
				return true;
			}

		}
	}
}
