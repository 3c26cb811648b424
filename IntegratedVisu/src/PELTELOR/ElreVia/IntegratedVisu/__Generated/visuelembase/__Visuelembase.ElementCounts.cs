namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The element slots that one element takes (DialogElementCounter sums it over the elements of each
			/// dialog, as GetElementCount's callers keep "the sum over the dialogs"): one for the element, and, for an element
			/// that is itself a visualisation, one more for each element that it holds.
			/// </summary>
			public int GetElementSlotCount(IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				IVisualisationIEC visualisation = element as IVisualisationIEC;
				if (visualisation == null)
				{
					return element == null ? 0 : 1;
				}
				return 1 + (int) GetElementCount(visualisation, GlobalContext);
			}

			/// <summary>
			/// The largest element count of the first count visualisations (ElementCountTracker keeps the largest
			/// that it is handed, "the largest count of the registered visualisations").
			/// </summary>
			public int GetLargestElementCount(IVisualisationIEC[] visualisations, short count, IGlobalContext GlobalContext)
			{
				int largest = 0;
				for (int index = 0; visualisations != null && index < count && index < visualisations.Length; index++)
				{
					if (visualisations[index] != null)
					{
						largest = System.Math.Max(largest, (int) GetElementCount(visualisations[index], GlobalContext));
					}
				}
				return largest;
			}
		}
	}
}
