using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// A polynomial of degree 5 that meets position, velocity and acceleration of both end points.
	/// </summary>
	[TypeGuid("{A3D5C1E7-6F02-4B98-9C1D-2E7F4A8B6C53}")]
	[StorageVersion("4.17.0.0")]
	public class CAMSegPoly5 : CamSegPoly
	{
		double[] _c = new double[6];

		public CAMSegPoly5()
		{
		}

		public CAMSegPoly5(ICAMPoint start, ICAMPoint end)
		{
			SetPoints(start, end);
		}

		public CAMSegPoly5(CAMSegPoly5 c)
			: base(c)
		{
			CalcParams();
		}

		public override CAMSegmentType Type => CAMSegmentType.Poly5;

		public override string SegmentType => "Poly5";

		public override int Degree => 5;

		public override double[] GetCoefficients() => (double[])_c.Clone();

		public override bool DeterminesY => true;
		public override bool DeterminesV => true;
		public override bool DeterminesA => true;
		public override bool DeterminesJ => false;

		/// <summary>
		/// The coefficients in t of the quintic with the end values (the derivatives scaled to t).
		/// </summary>
		public override bool CalcParams()
		{
			double w = _cp1.X - _cp0.X;
			if (!(w > _cEpsilon))
				return false;
			_c = Quintic(_cp0.Y, _cp0.V * w, _cp0.A * w * w, _cp1.Y, _cp1.V * w, _cp1.A * w * w);
			return true;
		}

		/// <summary>
		/// The coefficients in t of the quintic from (y0, v0, a0) to (y1, v1, a1), the derivatives
		/// scaled to t.
		/// </summary>
		public static double[] Quintic(double y0, double v0, double a0, double y1, double v1, double a1)
		{
			double dy = y1 - y0;
			return new[]
			{
				y0, v0, a0 / 2,
				10 * dy - 6 * v0 - 4 * v1 - (3 * a0 - a1) / 2,
				-15 * dy + 8 * v0 + 7 * v1 + (3 * a0 - 2 * a1) / 2,
				6 * dy - 3 * v0 - 3 * v1 - (a0 - a1) / 2
			};
		}

		public override bool CalcMinMax() => SampleMinMax();

		public override double GetYStandard(double t) => _c[0] + t * (_c[1] + t * (_c[2] + t * (_c[3] + t * (_c[4] + t * _c[5]))));

		public override double GetVStandard(double t) => _c[1] + t * (2 * _c[2] + t * (3 * _c[3] + t * (4 * _c[4] + t * 5 * _c[5])));

		public override double GetAStandard(double t) => 2 * _c[2] + t * (6 * _c[3] + t * (12 * _c[4] + t * 20 * _c[5]));

		public override double GetJStandard(double t) => 6 * _c[3] + t * (24 * _c[4] + t * 60 * _c[5]);

		public override object Clone() => new CAMSegPoly5(this);
	}
}
