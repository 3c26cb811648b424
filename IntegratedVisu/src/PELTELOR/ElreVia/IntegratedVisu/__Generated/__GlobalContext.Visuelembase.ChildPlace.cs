namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The element base library's placing of a composite's child.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Hands a child element of a composite its place:
			/// the trend hands its start time, end time and schedule children its bounds and the channel flags with the
			/// codes 51 and 244, the range selector its linked element with the plot model's layout flags and 51. The
			/// children are seen only as IVisuDataProvider, which takes no place, and the callers read nothing back: no
			/// line shows a work of it, and it changes nothing.
			/// </summary>
			public void Hw(visuinterfaces.IVisuDataProvider child, visuelembase.ShapePoint bounds, visuelembase.FlagState flags, short code, IGlobalContext GlobalContext)
			{
			}
		}
	}
}
