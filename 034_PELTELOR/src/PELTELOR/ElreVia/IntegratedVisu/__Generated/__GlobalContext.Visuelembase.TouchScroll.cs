namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using VisuEvent = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;

	/// <summary>
	/// The element base library's touch-scrolling checks and its drag step, which no piece held. No line gives
	/// their readable names: they stand under their old names, written from their callers.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether a client scrolls its lists and frames by touch instead of scroll bars (old name Cgl; no line
			/// gives its readable name or body). Callers: the alarm table's CanHandleInput, the list's CanEditCell,
			/// ComboBoxInteger, Nby, Rri.2, Rrh, Phb and VisuElems.2 (with Dil), each only where Daq (keep the scroll
			/// bars) does not hold; each hands it its ClientData2 (taken as an object, as that class is left out of the build
			/// with the core's closure). The clients of this build get mouse and keyboard events from the host only, and
			/// none is a touch client: false, so the callers keep their scroll bars.
			/// </summary>
			public bool Cgl(object clientData, IGlobalContext GlobalContext)
			{
				return false;
			}

			/// <summary>
			/// Whether an element is left out of the touch input routing (old name kus; no line gives its readable
			/// name or body): the frames, the tab control, the slider, the lists, the combo box, the XY chart and the
			/// alarm table route their touch and drag events, and offer their scroll templates, only where it does
			/// not hold. No line says which elements are left out; this build leaves none out.
			/// </summary>
			public bool kus(object element, IGlobalContext GlobalContext)
			{
				return false;
			}

			/// <summary>
			/// Whether an event is a drag gesture on a draw result (old name hpz; no line gives its readable name or
			/// body): the alarm table, the list and the combo box hand it the handle that the renderer's
			/// ComputeDrawResult gave them (-1 where none was made) and the event, and scroll by the gesture where it
			/// holds. A handle is made only where kus and Cgl allow touch scrolling, which no client of this build
			/// does: no event is such a gesture.
			/// </summary>
			public bool hpz(int handle, VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				return false;
			}

			/// <summary>
			/// The movement of a drag step in the element's coordinates (old name Cal; no line gives its readable
			/// name): the step's move (Origin and Target, as ReadMove fills them) converted through the element's
			/// transform by StepCommand.ComputeDelta, the one function of that form, which no other line calls.
			/// Callers: the alarm table's TryHandleClick and the list, slider and combo box drag lines, each with the
			/// client's draw context (ChartMath.GetDrawContext).
			/// </summary>
			/// <summary>
			/// Hands a child element of a composite its place (old name Hw; no line gives its readable name or body):
			/// the trend hands its start time, end time and schedule children its bounds and the channel flags with the
			/// codes 51 and 244, the range selector its linked element with the plot model's layout flags and 51. The
			/// children are seen only as IVisuDataProvider, which takes no place, and the callers read nothing back: no
			/// line shows a work of it, and it changes nothing.
			/// </summary>
			public void Hw(visuinterfaces.IVisuDataProvider child, visuelembase.ShapePoint bounds, visuelembase.FlagState flags, short code, IGlobalContext GlobalContext)
			{
			}

			public VisuPoint Cal(visuelembase.StepCommand step, visuelembase.IValueAccessor accessor, IGlobalContext GlobalContext)
			{
				return step.ComputeDelta(step.Data.Move.Origin, step.Data.Move.Target, accessor, GlobalContext);
			}
		}
	}
}
