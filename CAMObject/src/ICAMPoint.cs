namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// A point of a cam: master position X, slave position Y and its derivatives V, A, J.
	/// </summary>
	public interface ICAMPoint
	{
		double X { get; set; }
		double Y { get; set; }
		double V { get; set; }
		double A { get; set; }
		double J { get; set; }
		bool IsXEditable { get; set; }
		bool IsYEditable { get; set; }
		bool IsVEditable { get; set; }
		bool IsAEditable { get; set; }
		bool IsJEditable { get; set; }
	}

	/// <summary>
	/// The stored cam point.
	/// </summary>
	public interface ICAMPoint2 : ICAMPoint
	{
	}
}
