using System;
using System.Collections;
using System.Linq;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// A segment that is one polynomial in t (the master position scaled to 0..1 over the segment).
	/// </summary>
	[StorageVersion("1.0.0.0")]
	public abstract class GMPolySegment : GMSegment
	{
		protected double[] _c = new double[6];

		protected GMPolySegment(string stSegmentType, ICAMPoint start, ICAMPoint end)
			: base(stSegmentType)
		{
			SetPointsWithoutUpdatingParams(start, end);
		}

		protected GMPolySegment(GMPolySegment cs)
			: base(cs)
		{
			_c = (double[])cs._c.Clone();
		}

		public override double GetYStandard(double t) => Poly(_c, t, 0);

		public override double GetVStandard(double t) => Poly(_c, t, 1);

		public override double GetAStandard(double t) => Poly(_c, t, 2);

		public override double GetJStandard(double t) => Poly(_c, t, 3);
	}

	/// <summary>A straight line: constant velocity, no acceleration.</summary>
	[TypeGuid("{A0458323-B51F-48B2-9B72-4D85BC884E75}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegLine : GMPolySegment
	{
		public CAMSegLine() : this(null, null) { }

		public CAMSegLine(ICAMPoint start, ICAMPoint end) : base("Line", start, end) { }

		public CAMSegLine(CAMSegLine cs) : base(cs) { }

		public override CAMSegmentType Type => CAMSegmentType.Line;

		public override int CodeEditable => 1;

		public override bool CalcParams()
		{
			if (!(Width > _cEpsilon))
				return false;
			_c = new[] { _cp0.Y, _cp1.Y - _cp0.Y, 0, 0, 0, 0 };
			WriteEndValues(true, true, true);
			return true;
		}

		public override object Clone() => new CAMSegLine(this);
	}

	/// <summary>A cubic through the positions and velocities of its ends.</summary>
	[TypeGuid("{8F7A23AD-683F-4F0A-AB17-E0DBE0F4C754}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegPoly3 : GMPolySegment
	{
		public CAMSegPoly3() : this(null, null) { }

		public CAMSegPoly3(ICAMPoint start, ICAMPoint end) : base("Poly3", start, end) { }

		public CAMSegPoly3(CAMSegPoly3 cs) : base(cs) { }

		public override int CodeEditable => 3;

		public override bool CalcParams()
		{
			double w = Width;
			if (!(w > _cEpsilon))
				return false;
			_c = Hermite(_cp0.Y, _cp0.V * w, 0, _cp1.Y, _cp1.V * w, 0, true);
			WriteEndValues(false, true, true);
			return true;
		}

		public override object Clone() => new CAMSegPoly3(this);
	}

	/// <summary>A segment inserted in the editor whose type is not chosen yet: a straight line
	/// between its points.</summary>
	[TypeGuid("{3B8BC029-55AF-4017-8D46-AE1AC61E0EBC}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegUnknown : GMPolySegment
	{
		public CAMSegUnknown() : this(null, null) { }

		public CAMSegUnknown(ICAMPoint start, ICAMPoint end) : base("unknown", start, end) { }

		public CAMSegUnknown(CAMSegUnknown cs) : base(cs) { }

		public override int CodeEditable => 0;

		public override bool CalcParams()
		{
			_c = new[] { _cp0.Y, _cp1.Y - _cp0.Y, 0, 0, 0, 0 };
			return true;
		}

		public override object Clone() => new CAMSegUnknown(this);
	}

	/// <summary>
	/// A member of a 4-3-4 spline: the group (its beginning seg, the middle members and its end seg)
	/// goes through the points of its members with continuous velocity and acceleration; the first
	/// and the last member are quartics, the others cubics. Velocity and acceleration are given at
	/// the start of the beginning seg and at the end of the end seg.
	/// </summary>
	[TypeGuid("{B643A559-5283-4140-A6F6-D8B0069ADB1B}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegSpln434 : GMPolySegment, IGMCAMSegmentSpln434
	{
		public CAMSegSpln434() : this("Spline 4-3-4", null, null) { }

		public CAMSegSpln434(string stSegmentType, ICAMPoint start, ICAMPoint end) : base(stSegmentType, start, end)
		{
			SplineMembers = new ArrayList { this };
		}

		public CAMSegSpln434(CAMSegSpln434 cs) : base(cs)
		{
			SplineMembers = new ArrayList { this };
		}

		/// <summary>The members of its spline group in master order; alone, the segment is its own group.</summary>
		public ArrayList SplineMembers { get; set; }

		public override int CodeEditable => 1;

		public void SetSegmentType(string stSegmentType)
		{
			_segmentType = stSegmentType;
		}

		public override bool CalcParams()
		{
			if (SplineMembers != null && SplineMembers.Contains(this))
				return CalcSpline(SplineMembers);
			return CalcSpline(new ArrayList { this });
		}

		public override object Clone() => new CAMSegSpln434(this);

		/// <summary>Computes the polynomials of the members of one spline group (in master order).</summary>
		public static bool CalcSpline(ArrayList members)
		{
			CAMSegSpln434[] segs = members.Cast<CAMSegSpln434>().ToArray();
			int n = segs.Length;
			if (n == 0 || segs.Any(s => !(s.Width > _cEpsilon)))
				return false;
			ICAMPoint first = segs[0]._cp0, last = segs[n - 1]._cp1;
			if (n == 1)
			{
				double w = segs[0].Width;
				segs[0]._c = Hermite(first.Y, first.V * w, first.A * w * w, last.Y, last.V * w, last.A * w * w, false);
			}
			else
			{
				// unknowns: the coefficients a[i,k] of p_i(u) = sum a[i,k] u^k, u = x - x_i
				int nUnknowns = 5 * n, row = 0;
				double[,] m = new double[nUnknowns, nUnknowns + 1];
				Action<int, double, int, double, double> put = (i, u, d, f, rhs) =>
				{
					for (int k = d; k < 5; k++)
					{
						double c = 1;
						for (int q = 0; q < d; q++)
							c *= k - q;
						m[row, 5 * i + k] += f * c * Math.Pow(u, k - d);
					}
					m[row, nUnknowns] += rhs;
				};
				for (int i = 0; i < n; i++)
				{
					put(i, 0, 0, 1, segs[i]._cp0.Y); row++;
					put(i, segs[i].Width, 0, 1, segs[i]._cp1.Y); row++;
				}
				for (int i = 1; i < n; i++)
				{
					for (int d = 1; d <= 2; d++)
					{
						put(i - 1, segs[i - 1].Width, d, 1, 0);
						put(i, 0, d, -1, 0);
						row++;
					}
				}
				put(0, 0, 1, 1, first.V); row++;
				put(0, 0, 2, 1, first.A); row++;
				put(n - 1, segs[n - 1].Width, 1, 1, last.V); row++;
				put(n - 1, segs[n - 1].Width, 2, 1, last.A); row++;
				for (int i = 1; i < n - 1; i++)
				{
					m[row, 5 * i + 4] = 1;
					row++;
				}
				double[] a = Solve(m, nUnknowns);
				if (a == null)
					return false;
				for (int i = 0; i < n; i++)
				{
					double w = segs[i].Width;
					segs[i]._c = new double[6];
					for (int k = 0; k < 5; k++)
						segs[i]._c[k] = a[5 * i + k] * Math.Pow(w, k);
				}
			}
			for (int i = 0; i < n; i++)
			{
				// velocity and acceleration are given at the ends of the group, computed inside it
				segs[i].WriteEndValues(segs[i]._cp0, i > 0, i > 0, true);
				segs[i].WriteEndValues(segs[i]._cp1, i < n - 1, i < n - 1, true);
				segs[i]._minMaxComputed = false;
			}
			return true;
		}

		/// <summary>Gaussian elimination with partial pivoting; null when the system is singular.</summary>
		static double[] Solve(double[,] m, int n)
		{
			for (int col = 0; col < n; col++)
			{
				int pivot = col;
				for (int r = col + 1; r < n; r++)
					if (Math.Abs(m[r, col]) > Math.Abs(m[pivot, col]))
						pivot = r;
				if (Math.Abs(m[pivot, col]) < 1e-12)
					return null;
				for (int c = 0; c <= n; c++)
				{
					double tmp = m[col, c]; m[col, c] = m[pivot, c]; m[pivot, c] = tmp;
				}
				for (int r = 0; r < n; r++)
				{
					if (r == col || m[r, col] == 0)
						continue;
					double f = m[r, col] / m[col, col];
					for (int c = col; c <= n; c++)
						m[r, c] -= f * m[col, c];
				}
			}
			double[] x = new double[n];
			for (int i = 0; i < n; i++)
				x[i] = m[i, n] / m[i, i];
			return x;
		}
	}

	/// <summary>The standard quintic through position, velocity and acceleration of its ends.</summary>
	[TypeGuid("{020A2063-0AC2-4226-9B8A-F588E90BCD22}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegPoly5 : PELTELOR.ElreVia.CAMObject.CAMSegPoly5, IGMCAMSegment
	{
		public CAMSegPoly5()
		{
		}

		public CAMSegPoly5(ICAMPoint start, ICAMPoint end)
		{
			SetPointsWithoutUpdatingParams(start, end);
		}

		public CAMSegPoly5(CAMSegPoly5 cs)
			: base(cs)
		{
		}

		public bool IsCompeleted => GMSegment.IsCompleted(this);

		public int CodeEditable => 7;

		public bool SetPointNotUpdate(ICAMPoint start, ICAMPoint end) => GMSegment.SetPointsNotUpdated(this, start, end);

		public override object Clone() => new CAMSegPoly5(this);
	}
}
