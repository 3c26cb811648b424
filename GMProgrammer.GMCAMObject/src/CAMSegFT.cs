using System.Collections.Generic;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// A floating trapezoid: the velocity goes in a straight line from the start velocity to a
	/// constant velocity, stays there, and goes in a straight line to the end velocity, so that the
	/// slave reaches the end position. The trapezoid data are the shares of the acceleration and of
	/// the deceleration phase in percent of the master length (a third each when not given).
	/// </summary>
	[TypeGuid("{097555EF-A18C-46C3-8CBB-503C94B45648}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegFT : GMSegment, IGMCAMSegmentFT
	{
		[DefaultSerialization("TrapezoidData")]
		[StorageVersion("1.0.0.0")]
		List<double> _trapezoidData;

		// the phases in t (0..1), the velocities in t units
		double _ta, _td, _v0, _vc, _v1;

		public CAMSegFT() : this(null, null) { }

		public CAMSegFT(ICAMPoint start, ICAMPoint end)
			: base("Floating Trapezoid")
		{
			SetPointsWithoutUpdatingParams(start, end);
		}

		public CAMSegFT(CAMSegFT cs)
			: base(cs)
		{
			_trapezoidData = cs._trapezoidData == null ? null : new List<double>(cs._trapezoidData);
			CalcParams();
		}

		public List<double> TrapezoidData
		{
			get { return _trapezoidData; }
			set { _trapezoidData = value; }
		}

		public override int CodeEditable => 3;

		public override bool CalcParams()
		{
			double w = Width;
			if (!(w > _cEpsilon))
				return false;
			double fa = _trapezoidData != null && _trapezoidData.Count > 0 ? _trapezoidData[0] / 100 : 1.0 / 3;
			double fd = _trapezoidData != null && _trapezoidData.Count > 1 ? _trapezoidData[1] / 100 : 1.0 / 3;
			bool ok = fa >= 0 && fd >= 0 && fa + fd <= 1;
			if (!ok)
				fa = fd = 1.0 / 3;
			_ta = fa;
			_td = fd;
			_v0 = _cp0.V * w;
			_v1 = _cp1.V * w;
			_vc = (_cp1.Y - _cp0.Y - (_v0 * _ta + _v1 * _td) / 2) / (1 - (_ta + _td) / 2);
			WriteEndValues(false, true, true);
			return ok;
		}

		public override double GetYStandard(double t)
		{
			if (t <= _ta)
				return _cp0.Y + _v0 * t + (_ta > 0 ? (_vc - _v0) * t * t / (2 * _ta) : 0);
			double yA = _cp0.Y + (_v0 + _vc) * _ta / 2;
			if (t <= 1 - _td)
				return yA + _vc * (t - _ta);
			double s = t - (1 - _td);
			return yA + _vc * (1 - _td - _ta) + _vc * s + (_v1 - _vc) * s * s / (2 * _td);
		}

		public override double GetVStandard(double t)
		{
			if (t < _ta)
				return _v0 + (_vc - _v0) * t / _ta;
			if (t <= 1 - _td)
				return _vc;
			return _vc + (_v1 - _vc) * (t - (1 - _td)) / _td;
		}

		public override double GetAStandard(double t)
		{
			if (t < _ta)
				return (_vc - _v0) / _ta;
			if (t > 1 - _td)
				return (_v1 - _vc) / _td;
			return 0;
		}

		public override double GetJStandard(double t) => 0;

		public override object Clone() => new CAMSegFT(this);
	}
}
