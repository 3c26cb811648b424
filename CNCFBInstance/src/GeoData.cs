namespace PELTELOR.ElreVia.CNCFBInstance
{
	/// <summary>A vector in space.</summary>
	public interface IVector3
	{
		double X { get; set; }
		double Y { get; set; }
		double Z { get; set; }
	}

	/// <summary>A position on the path: X, Y, Z, the orientation axes AA, BB, CC and six additional axes.</summary>
	public interface IPosData
	{
		double X { get; set; }
		double Y { get; set; }
		double Z { get; set; }
		double AA { get; set; }
		double BB { get; set; }
		double CC { get; set; }
		/// <summary>The six additional axes A1..A6.</summary>
		double[] A { get; }
		ushort AUXDATA { get; set; }
		ushort SPROFILE { get; set; }
	}

	/// <summary>
	/// One path segment (a G-code object): its move type, start and end positions, the
	/// parameters of its geometry and its dynamics.
	/// </summary>
	public interface IGeoData
	{
		int OBJ_NR { get; set; }
		int SOURCELINE_NR { get; set; }
		short MOVTYP { get; set; }
		IPosData START_POS_ { get; set; }
		IPosData DEST_POS_ { get; set; }
		/// <summary>The 18 geometry parameters P1..P18 (centre and radius of a circle, spline coefficients, ...).</summary>
		double[] P { get; }
		double T1 { get; set; }
		double T2 { get; set; }
		IVector3 vX { get; set; }
		IVector3 vY { get; set; }
		IVector3 vN { get; set; }
		double TOOLRADIUS { get; set; }
		double VEL { get; set; }
		double VEL_END { get; set; }
		double VEL_END_STORED { get; set; }
		double ACCEL { get; set; }
		double DECEL { get; set; }
		double LENGTH { get; set; }
		ushort INTERN_MARK { get; set; }
		double[] HELPPOS { get; }
		short[] HELPID { get; }
		double[] VELADDAX { get; }
		double[] ACCADDAX { get; }
		double[] DECADDAX { get; }
		bool MODE_3D { get; set; }
		IGeoData Clone();
	}

	public interface IGeoData2 : IGeoData
	{
		ushort INTERN_MARK2 { get; set; }
	}

	public interface IGeoData3 : IGeoData2
	{
		double VEL_END_SAFE { get; set; }
		int SENTENCE_NR { get; set; }
	}

	public interface IGeoData4 : IGeoData3
	{
		uint FEATURE_FLAGS { get; set; }
		double[] aAdditionalParams { get; set; }
	}

	public interface IGeoData5 : IGeoData4
	{
		double[] adToolLength { get; set; }
	}
}
