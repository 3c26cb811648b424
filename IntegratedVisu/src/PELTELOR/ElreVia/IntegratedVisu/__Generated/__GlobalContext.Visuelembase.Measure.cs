namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's reading of the host's answer to a text measurement.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether the event is the host's answer to the MeasureText request of the handle, and then the measured text's
			/// width and height (client units) into size: an event of kind MeasureResult with the handle in Flags and the
			/// size in Sequence, width in the upper and height in the lower 16 bits, read as ext reads a point (the layout
			/// that VisualElement.MeasureText's comment gives). Callers: GroupBoxElement, SliderElement, the date/time
			/// picker (visuelemsdatetime_.cs, Visu_Elem_Datetime.cs), TimeSelectorElement and Uqs.Layout.cs, each with the
			/// handle that its MeasureText request returned; an answer for another handle leaves size as it is.
			/// </summary>
			public bool TryGetMeasureResult(cmpvisuhandler.VisuEvent visuEvent, short handle, Offsets size, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				if (visuEvent.Source != context.Cmpvisuhandler.EventKind.MeasureResult || visuEvent.Flags != handle)
				{
					return false;
				}
				cmpvisuhandler.VisuPoint measured = ext(visuEvent.Sequence, GlobalContext);
				size.X = measured.X;
				size.Y = measured.Y;
				return true;
			}
		}
	}
}
