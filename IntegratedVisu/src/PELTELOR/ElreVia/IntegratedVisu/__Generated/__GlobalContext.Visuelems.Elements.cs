namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The element library's functions that the elements' refresh and caption code call.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelems
		{
			/// <summary>
			/// The frame's screen-switch listener. Nothing
			/// sets its kvb: the host may hand one in, and in this build it stays null.
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ScreenSwitchHook ScreenSwitchListener = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ScreenSwitchHook();

			/// <summary>
			/// Pulls the element's bound enabled/focused state into its flags: the state's
			/// Target becomes the element's own flags object and Commit copies the selected states into
			/// it, so the caller's Toggle holds them afterwards. The element, its input handler, index
			/// and client data are the callers' (ImageElement, ButtonElement, LineElement, GroupElement,
			/// VisualElement, VisualElement2, VisuElement2, FrameVisualElement). It commits without a check, as the
			/// win controls and the bar graph do.
			/// </summary>
			public void jkn(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input, int elementId, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 flags, IGlobalContext GlobalContext)
			{
				state.Target = flags;
				state.Commit(GlobalContext);
			}

			/// <summary>
			/// The angle by which an element's caption box turns: the static angle plus the
			/// interior rotation of the active animation, 0 to 359 degrees, as VisualElement2 turns its bar
			/// (base plus InteriorRotation, normalised). With the REAL transform active (the element's
			/// SetActive flag, which also makes its fill follow that transform) the interior rotation is
			/// its scaleZ, as GeometryTransform.TransformPoint takes it; else the INT transform's. The
			/// callers hand the result to ApplyTextMargins with the margins.
			/// </summary>
			public short jla(bool useGeometry, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform transform, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform geometry, short angle, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext)GlobalContext;
				int rotation = angle;
				if (useGeometry & !((object)geometry == context.Visuelembase.Constants2.NullObject))
				{
					rotation += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)geometry.Parameters.scaleZ);
				}
				else if (!((object)transform == context.Visuelembase.Constants2.NullObject))
				{
					rotation += transform.Effect.InteriorRotation;
				}
				rotation %= 360;
				if (rotation < 0)
				{
					rotation += 360;
				}
				return (short)rotation;
			}
		}
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The holder of the frame's screen-switch listener.
	/// FrameVisualElement, when it switches screens and kvb is set, calls its kxc(true) before it
	/// repaints the outgoing screen and its kxa after it has made the new one current.
	/// </summary>
	public class ScreenSwitchHook
	{
		public IScreenSwitchListener kvb;
	}

	/// <summary>The two calls that FrameVisualElement makes around a screen switch.</summary>
	public interface IScreenSwitchListener
	{
		void kxc(bool switching, IGlobalContext GlobalContext);
		void kxa(IGlobalContext GlobalContext);
	}
}
