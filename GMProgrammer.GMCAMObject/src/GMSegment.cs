using System;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// The base of the OEM cam's segments: a standard cam segment whose type name the cam editor
	/// sets, complete when the X and Y of both its points are entered.
	/// </summary>
	[StorageVersion("1.0.0.0")]
	public abstract class GMSegment : CAMStandardSegment, IGMCAMSegment
	{
		[DefaultSerialization("SegmentType")]
		[StorageVersion("1.0.0.0")]
		protected string _segmentType;

		protected GMSegment(string stSegmentType)
		{
			_segmentType = stSegmentType;
		}

		protected GMSegment(GMSegment cs)
			: base(cs)
		{
			_segmentType = cs._segmentType;
		}

		public override string SegmentType => _segmentType;

		public override CAMSegmentType Type => CAMSegmentType.Unknown;

		public bool IsCompeleted => IsCompleted(this);

		/// <summary>The values of its points that the user enters (bit 0 Y, bit 1 V, bit 2 A).</summary>
		public abstract int CodeEditable { get; }

		public override bool DeterminesY => true;

		public override bool DeterminesV => true;

		public override bool DeterminesA => true;

		public override bool DeterminesJ => false;

		public bool SetPointNotUpdate(ICAMPoint start, ICAMPoint end) => SetPointsNotUpdated(this, start, end);

		/// <summary>The master length of the segment.</summary>
		protected double Width => _cp1.X - _cp0.X;

		/// <summary>
		/// Writes the values that the segment determines at its ends into its points, where they are
		/// no longer for the user to enter (nor taken over from a neighbour); the jerk always.
		/// </summary>
		protected void WriteEndValues(bool bV, bool bA, bool bJ)
		{
			WriteEndValues(_cp0, bV, bA, bJ);
			WriteEndValues(_cp1, bV, bA, bJ);
		}

		protected void WriteEndValues(ICAMPoint p, bool bV, bool bA, bool bJ)
		{
			p.IsVEditable = !bV;
			p.IsAEditable = !bA;
			if (bV)
				p.V = GetV(p.X);
			if (bA)
				p.A = GetA(p.X);
			if (bJ)
				p.J = GetJ(p.X);
		}

		/// <summary>The extreme values, sampled over the segment.</summary>
		public override bool CalcMinMax() => SampleMinMax();

		internal static bool IsCompleted(ICAMSegment cs)
		{
			IGMCAMPoint p0 = cs.StartPoint as IGMCAMPoint, p1 = cs.EndPoint as IGMCAMPoint;
			return p0 != null && p1 != null && p0.IsXCompleted && p0.IsYCompleted && p1.IsXCompleted && p1.IsYCompleted;
		}

		internal static bool SetPointsNotUpdated(CAMStandardSegment cs, ICAMPoint start, ICAMPoint end)
		{
			if (start == null || end == null)
				return false;
			cs.SetPointsWithoutUpdatingParams(start, end);
			return true;
		}

		/// <summary>
		/// The coefficients in t of the quintic from (y0, v0, a0) to (y1, v1, a1), the derivatives
		/// scaled to t; with bCubic, the cubic from (y0, v0) to (y1, v1).
		/// </summary>
		internal static double[] Hermite(double y0, double v0, double a0, double y1, double v1, double a1, bool bCubic)
		{
			double dy = y1 - y0;
			if (bCubic)
				return new[] { y0, v0, 3 * dy - 2 * v0 - v1, -2 * dy + v0 + v1, 0, 0 };
			return PELTELOR.ElreVia.CAMObject.CAMSegPoly5.Quintic(y0, v0, a0, y1, v1, a1);
		}

		internal static double Poly(double[] c, double t, int nDerivative)
		{
			double sum = 0;
			for (int k = nDerivative; k < c.Length; k++)
			{
				double f = 1;
				for (int m = 0; m < nDerivative; m++)
					f *= k - m;
				sum += f * c[k] * Math.Pow(t, k - nDerivative);
			}
			return sum;
		}
	}
}
