/*
 * Constant attribute names that can be passed to IVisualizationStyleEntry.HasAttribute.
 */
namespace PELTELOR.ElreVia.VisualStyles
{
	public static class StyleEntryAttributes
	{
		public const string Hide = "hide";
	};

}
