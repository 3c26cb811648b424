namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The curve of a cam between two points.
	/// </summary>
	public interface ICAMSegment
	{
		ICAMPoint StartPoint { get; }
		ICAMPoint EndPoint { get; }
		string SegmentType { get; }
		double MinY { get; }
		double MaxY { get; }
		double MinV { get; }
		double MaxV { get; }
		double MinA { get; }
		double MaxA { get; }
		double MinJ { get; }
		double MaxJ { get; }
		bool IsInside(double x);
		double GetY(double x);
		double GetV(double x);
		double GetA(double x);
		double GetJ(double x);
		bool SetPoints(ICAMPoint start, ICAMPoint end);
		CAMSegmentType Type { get; }
	}

	public interface ICAMSegment2 : ICAMSegment
	{
		bool UpdateParams();
	}

	public interface ICAMSegment3 : ICAMSegment2
	{
		bool IsCompatibleWithCompileType(CAMCompileType compileType);
	}

	/// <summary>
	/// A segment that writes itself as an element of the cam's segment table.
	/// </summary>
	public interface ICamSegmentLanguageModel
	{
		string GetLanguageModel();
		System.Version GetMinSoftmotionVersion();
	}

	/// <summary>
	/// Creates segments of the types a cam offers.
	/// </summary>
	public interface ICAMSegmentManager
	{
		ICAMSegment CreateSegment(string stSegmentType, ICAMPoint start, ICAMPoint end);
	}

	public enum CAMSegmentType
	{
		Unknown,
		Poly5,
		Line
	}

	/// <summary>
	/// How a cam is compiled: as a table of values, of points, or of polynomial segments.
	/// </summary>
	public enum CAMCompileType
	{
		VARTABLE,
		VARTABLESECOND,
		XYVA,
		POLYNOMIAL
	}
}
