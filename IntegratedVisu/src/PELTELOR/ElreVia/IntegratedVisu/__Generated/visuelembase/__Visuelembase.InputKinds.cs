namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;

	/// <summary>
	/// The element base library's event and element tests that the input base (visuinputs/VisuFbInputBase2.g.cs) calls.
	/// ProcessMouseAction swallows an event for an input-locked element where it is a mouse event
	/// (IsMouseEvent), IsGestureEvent, IsDoubleClick or hpu: the other input kinds of the EventKind run beside IsMouseEvent's MouseDown/MouseUp/MouseMove.
	/// Each is written in the plainest form of that use; the one-to-one choice of kinds is this build's reading.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>Whether an event is a double click (the input base runs ExecuteMouseDblClick for aki).</summary>
			public bool IsDoubleClick(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				return visuEvent.Source == context.Cmpvisuhandler.EventKind.aki;
			}

			/// <summary>Whether an event is one of the drag kinds (bve, bvf, bvg, which the frames and tables take as presses and moves).</summary>
			public bool hpu(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				return visuEvent.Source == context.Cmpvisuhandler.EventKind.bve
					|| visuEvent.Source == context.Cmpvisuhandler.EventKind.bvf
					|| visuEvent.Source == context.Cmpvisuhandler.EventKind.bvg;
			}

			/// <summary>
			/// Whether an element's input is locked (IsInputLocked; VisuFbInputBase2.IsElementEnabled, GroupBoxElement and
			/// GroupElement take no input while it holds, EditBoxInput.HasElementGone counts its element gone by it). No line
			/// gives its work or a state that locks an element: no element is locked, which keeps every caller's input flow.
			/// </summary>
			public bool IsInputLocked(IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				return false;
			}

			/// <summary>
			/// Whether the event at the queue's head is taken (VisuEventProvider hands back no event where it does
			/// not hold): the event's own IsActive.
			/// </summary>
			public bool gxk(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				return visuEvent.IsActive;
			}

			/// <summary>
			/// An element's visibility and enabling (QueryElementState; VisualContainer renders an element of its array only
			/// where both hold): an element
			/// that stands is visible and enabled.
			/// </summary>
			public void QueryElementState(IVisualElementIEC element, BoolWrapper isVisible, BoolWrapper isEnabled, IGlobalContext GlobalContext)
			{
				isVisible.value = element != null;
				isEnabled.value = element != null;
			}
		}
	}
}
