namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's client event steps, under the names that their callers use.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Reads the rectangle that an event carries at the start of its payload into area:
			/// four 16-bit words, the top left then the bottom right, read with the byte order mode (0 or 1) that the callers
			/// also hand GetRealValue in the other copy, which skips these 8 bytes to read the scale. Callers: HandleClientSizeEvent
			/// (the client's window bounds into PrimaryStore/SecondaryStore), VisualElementBase.ShowTooltip, visuelembase.TooltipAndDialogInfo.cs and
			/// TooltipController.UpdateSnapshot. A payload shorter than 8 bytes leaves area as it is.
			/// </summary>
			public void ReadEventRect(VisuEvent visuEvent, short mode, VisuRectangle area, IGlobalContext GlobalContext)
			{
				long size = fby(visuEvent, GlobalContext) & 4294967295L;
				if ((object) visuEvent.Data == Constants2.NullObject || size < 8L)
				{
					return;
				}
				ByteBuffer buffer = new ByteBuffer(GlobalContext);
				BoolWrapper error = new BoolWrapper(false);
				buffer.Initialize(visuEvent.Data, size, mode, GlobalContext);
				area.TopLeft.X = unchecked((short) buffer.ReadInt(error, GlobalContext));
				area.TopLeft.Y = unchecked((short) buffer.ReadInt(error, GlobalContext));
				area.BottomRight.X = unchecked((short) buffer.ReadInt(error, GlobalContext));
				area.BottomRight.Y = unchecked((short) buffer.ReadInt(error, GlobalContext));
			}

			/// <summary>
			/// Whether an event ends a capture, so that the client's input slot is released after the element handled it (the
			/// _3S copy's gbv beside gbu, on the same line of DispatchEventToElement: "when gbv reports the event finished"): the
			/// release.
			/// </summary>
			public bool gbv(VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				return visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp;
			}

			/// <summary>
			/// The first of the two setup steps that PlcProgram.Initialize runs:
			/// a block whose alb is run once before drm.
			/// </summary>
			public SetupStep FirstSetupStep = new SetupStep();

			/// <summary>
			/// The second setup step of PlcProgram.Initialize: it runs
			/// after FirstSetupStep and reports whether FirstSetupStep has run.
			/// </summary>
			public bool drm(IGlobalContext GlobalContext)
			{
				return FirstSetupStep.HasRun;
			}

			/// <summary>The block of FirstSetupStep (see there): alb marks that the step has run.</summary>
			public class SetupStep
			{
				public bool HasRun;

				public virtual void alb(IGlobalContext GlobalContext)
				{
					HasRun = true;
				}

				/// <summary>
				/// The refresh after a configuration change (DataBinding.Refresh calls it after it takes a new
				/// snapshot of the element count, the pool's capacity and the two settings).
				/// </summary>
				public virtual void RefreshConfiguration(IGlobalContext GlobalContext)
				{
				}
			}
		}
	}
}
