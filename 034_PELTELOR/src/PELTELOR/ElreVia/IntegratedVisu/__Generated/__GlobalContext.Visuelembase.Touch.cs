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
		}
	}
}
