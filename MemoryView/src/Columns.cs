/*
 * Mutable pair of a name and integer value; Name starts null.
 */
namespace PELTELOR.ElreVia.MemoryView
{
	internal class Columns
	{
		public Columns()
		{
		}
		
		public string Name { get; set; }
		
		public int Value { get; set; }
	}
}
