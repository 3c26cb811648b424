// The element base library's holder functions and holders that the element handler (visuelembase/VisualElementHandler.cs),
// the page holder (VisualElement3.cs) and the visualisation's controller (VisuController.cs) call.
// Each does what its callers' lines imply, or, where they show nothing of its work, the plainest thing
// that keeps their flow. Left out with ClientData2.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// A holder that VisuController initialises at the visualisation's start (nothing reads it):
	/// it records that it was initialised.
	/// </summary>
	public class Huv
	{
		public bool IsInitialized;

		public void Initialize(IGlobalContext GlobalContext)
		{
			IsInitialized = true;
		}
	}

	/// <summary>
	/// A holder whose one member gxv VisuController commits (alb) at its first run, after it read the settings:
	/// a CheckState.
	/// </summary>
	public class Gxw
	{
		public CheckState gxv = new CheckState(null);
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public visuelembase.Huv Huv = new visuelembase.Huv();
			public visuelembase.Gxw Gxw = new visuelembase.Gxw();

			/// <summary>
			/// The view that the element handler sets on the client's renderer at the start of each cycle (old __Hdt__hbl, a
			/// static of the cycle's function): the identity view, which nothing changes.
			/// </summary>
			public ZoomableElement __Hdt__hbl = new ZoomableElement(null);

			/// <summary>Whether the visualisation's ready flag still equals its value at start (ets; VisuController.Execute sets it each cycle).</summary>
			public bool VisuReady;

			/// <summary>The pending state that VisuController.TickCycle last reported (iqz).</summary>
			public bool PendingReported;

			/// <summary>VisuController hands it, each cycle, whether the ready flag still equals its value at start.</summary>
			public void ets(bool ready, IGlobalContext GlobalContext)
			{
				VisuReady = ready;
			}

			/// <summary>VisuController reports its pending state with it every EventFlags.RetryCount cycles.</summary>
			public void iqz(bool pending, IGlobalContext GlobalContext)
			{
				PendingReported = pending;
			}

			/// <summary>
			/// VisuController's StartVisu calls it after the startup registry's InitializeElements and before it
			/// calls the client manager's CloseManager; it does nothing.
			/// </summary>
			public void ipv(IGlobalContext GlobalContext)
			{
			}

			/// <summary>
			/// Paints the visualisation, or the dialog host, with the paint flags (VisualElementHandler.ForwardToVisuElement:
			/// 4 before the pass, 65536, 3, and the dialog host's 458760 and 11 after it), each bound to the client first, as the
			/// handler binds them before it updates them. argument is the first dialog slot that the handler hands with the host;
			/// Paint takes the flags alone.
			/// </summary>
			public bool PaintForClient(IVisualisationIEC visualisation, ElementCommand command, long eventMask, int argument, ClientData2 clientData, IGlobalContext GlobalContext)
			{
				if ((object)visualisation != null)
				{
					((IVisualElementIEC)visualisation).SetClientData((IVisuStructClientData)clientData, GlobalContext);
					((IVisualElementIEC)visualisation).Paint(eventMask, GlobalContext);
				}
				if ((object)command != null)
				{
					command.SetClientData(clientData, GlobalContext);
					command.Paint(eventMask, GlobalContext);
				}
				return false;
			}

			/// <summary>
			/// Binds the dialog host to the client (VisualElementHandler.AttachClient, right after it binds the
			/// visualisation): only when attach is set.
			/// </summary>
			public bool hha(ElementCommand command, ClientData2 clientData, bool attach, IGlobalContext GlobalContext)
			{
				if (attach && (object)command != null)
				{
					command.SetClientData(clientData, GlobalContext);
				}
				return false;
			}

			/// <summary>
			/// The element handler calls it each cycle while the client's edit box is pending (IsPending2): the edit
			/// box hands the dialog state that it keeps to the client (CopyToClientData, which no other line calls).
			/// </summary>
			public bool CopyEditBoxStateToClient(ClientData2 clientData, IGlobalContext GlobalContext)
			{
				clientData.InputData.EditboxInput.CopyToClientData(clientData, GlobalContext);
				return false;
			}

			/// <summary>
			/// The element handler calls it when a ready client's cycle painted and left invalid regions; it
			/// does nothing (the buffer sends the invalid regions with pi).
			/// </summary>
			public bool HandleInvalidRegions(IVisualisationIEC visualisation, ClientData2 clientData, IGlobalContext GlobalContext)
			{
				return false;
			}

			/// <summary>
			/// VisuController hands it each queued event before the dispatch, and clears the renderer's buffers at the
			/// end where it asks for a redraw; it asks for none.
			/// </summary>
			public void iqk(cmpvisuhandler.VisuEvent visuEvent, BoolWrapper redrawRequested, ClientData2 clientData, IGlobalContext GlobalContext)
			{
				redrawRequested.value = false;
			}

			/// <summary>
			/// Whether the event was taken before the elements' dispatch (VisuController then drops the watcher and
			/// dispatches nothing). It reports the event not taken, so the dispatch runs.
			/// </summary>
			public bool iqy(IVisualisationIEC visualisation, ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				return false;
			}

			/// <summary>
			/// The focus search over the client's current page (the page holder's OpenPage with StatusNine and the
			/// page's element path, OpenElement with StatusSixteen and the element, ReplacePage with its action and argument):
			/// the element handler's form of the dialog manager's UpdateElementsFrom (the same arguments in the same order),
			/// which hands the dialog's elements and ids to FindNearestElement at level 0; here the page's. A hit (LevelZero)
			/// becomes the client's focus: the state takes the candidate's element, slots and rectangle, on the page.
			/// </summary>
			public long iic(ClientData2 clientData, VisualElementState state, VisualElementState candidate, long action, long argument, short[] path, IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				IVisualisationIEC visualisation = ((IVisuManager)Commands.Port).GetCurrentVisu(clientData, GlobalContext);
				if ((object)visualisation == null)
				{
					return Constants.LevelOne & 4294967295L;
				}
				ShortWrapper elementCount = new ShortWrapper((short)0);
				IVisualElementIEC[] elements = visualisation.GetElementArray(elementCount, GlobalContext);
				ShortWrapper idCount = new ShortWrapper((short)0);
				short[] ids = visualisation.GetElementIdArray(idCount, GlobalContext);
				long result = FindNearestElement(clientData, elements, ids, idCount.value, state, candidate, action, argument, path, element, Constants.NoIndex, Constants.NoIndex, 0, visualisation, true, null, 0, GlobalContext) & 4294967295L;
				if (result == Constants.LevelZero)
				{
					state.Element = candidate.Element;
					__Predefined.__ArrayCopy.__MOVE(candidate.PrimarySlots, state.PrimarySlots, GlobalContext);
					__Predefined.__ArrayCopy.__MOVE(candidate.SecondarySlots, state.SecondarySlots, GlobalContext);
					state.TempStore = (cmpvisuhandler.VisuRectangle)candidate.TempStore.__getDeepCopy(GlobalContext);
					state.Visualisation = (object)candidate.Visualisation != null ? candidate.Visualisation : visualisation;
					state.IsDirty = true;
				}
				return result;
			}
		}
	}
}
