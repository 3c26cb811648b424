namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The element base library's reading of a touch event, which no piece held; written from its callers.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether an event comes from a touch contact, with the contact's id and whether it is the active contact (old name
			/// fjh). VisualElementHandler.BuildEvent makes such an event: the contact id in the high word of Sequence, the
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

			/// <summary>
			/// Whether an event is a gesture of the gesture reader (old name jhs; no line gives its readable name or body): the
			/// kinds that EventKind names as the gesture's scale, move, point and headers (bks, bkt, bku, bno..bnr). The
			/// combo box ignores them, the list runs no item hit test on them (its gestures go through hpz), and
			/// VisuFbInputBase2 passes them to the element beside the mouse events (exs).
			/// </summary>
			public bool jhs(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				cmpvisuhandler.EventKind kind = ((__GlobalContext)GlobalContext).Cmpvisuhandler.EventKind;
				long source = visuEvent.Source;
				return source == kind.bks || source == kind.bkt || source == kind.bku || source == kind.bno
					|| source == kind.bnp || source == kind.bnq || source == kind.bnr;
			}

			/// <summary>
			/// Whether a gesture event belongs to an element's touch handle (old name hpz; no line gives its readable name or
			/// body): ScrollListElement.3 hands its cursor's handle, AlarmTableElement its list control's handle (both -1
			/// where kus kept the element out, else the draw result that AttachContent stored), ComboBoxIntegerElement its
			/// item flags; where it holds they run the gesture step (HandleInput2, TryHandleClick, HandleDragDrop). No line
			/// shows the handle compared with the event: a gesture event (jhs) for an element that holds a handle.
			/// </summary>
			public bool hpz(long handle, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				return handle >= 0 && jhs(visuEvent, GlobalContext);
			}
		}
	}
}
