/*
 * Mutable record of a name, integer value and index, all unvalidated.
 */
namespace PELTELOR.ElreVia.MemoryView
{
	internal class Area
	{
		public Area()
		{
		}
		
		public string Name { get; set; }
		
		public int Value { get; set; }
		
		public int AreaIndex { get; set; }
	}
}
