using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 2 "smc_movtyp"
	/// <summary>
	/// Move-type codes stored in a geometry object's imovetype. The object splitter compares
	/// against the raw numbers 2, 3, 8, 9 for arcs and ellipses and 5, 10, 11 for splines, so
	/// changing a value here does not change the splitter.
	/// </summary>
	public class Smc_movtyp
	{
		public const short LIN = (short)1; //linear
		public const short CLW = (short)2; //clockwise
		public const short CCLW = (short)3; //counterclockwise
		public const short SPLINE = (short)5; //spline move with velocity transition when given in intervals
		public const short ELLCLW = (short)8; //parameterized ellipse, clockwise
		public const short ELLCCLW = (short)9; //parameterized ellipse, counterclockwise
		public const short SPLINE3D = (short)10; //cartesian spline 3D move without velocity transition when given in intervals
		public const short SPLINE3D_5 = (short)11; //cartesian spline 3D move without velocity transition when given in intervals
		public const short LINPOS = (short)100; //linear, relative to last position
		public const short LINNODELTA = (short)101; //linear w/o auxiliary axes
		public const short LINADDAXES = (short)102; //linear with additional axes
		public const short INITPOS = (short)110; //repositioning
		public const short MCOMMAND = (short)120; //mcommand
	}
}
