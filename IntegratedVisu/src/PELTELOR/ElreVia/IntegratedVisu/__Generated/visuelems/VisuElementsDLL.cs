/*
 * Adds to IntVisuElemDataSourceBinding its two public fields, of types Hjt and Hjy, which its
 * __Init method sets to null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces;


	public partial class IntVisuElemDataSourceBinding
	{
		#pragma warning disable 1591 // Disable compiler warning about missing XML comment
		public Hjt dataSource;
		public Hjy dataSourceAccess;
		#pragma warning restore 1591
	}
}
