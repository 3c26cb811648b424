using System.Collections.Generic;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// A rotary-knife profile: at both ends of the segment the knife runs synchronously with the
	/// material (constant velocity, no acceleration) over the synchronous zone, and a quintic
	/// between the two zones makes up the rest of the slave's way. Its profile values: [0] the
	/// synchronous velocity (slave per master), [1] the synchronous zone in percent of the master
	/// length (half at each end); further values are kept as given.
	/// </summary>
	[StorageVersion("1.0.0.0")]
	public abstract class CAMSegRotaryKnife : GMSegment, IGMCAMSegmentRotaryknife
	{
		[DefaultSerialization("Profiles")]
		[StorageVersion("1.0.0.0")]
		List<double> _profiles = new List<double>();

		// the synchronous zone at each end and the synchronous velocity in t, the middle quintic
		double _l, _vs;
		double[] _c = new double[6];

		protected CAMSegRotaryKnife(string stSegmentType, ICAMPoint start, ICAMPoint end)
			: base(stSegmentType)
		{
			SetPointsWithoutUpdatingParams(start, end);
		}

		protected CAMSegRotaryKnife(CAMSegRotaryKnife cs)
			: base(cs)
		{
			_profiles = new List<double>(cs._profiles);
			CalcParams();
		}

		public List<double> Profiles
		{
			get { return _profiles; }
			set { _profiles = value ?? new List<double>(); }
		}

		public override int CodeEditable => 0;

		public override bool CalcParams()
		{
			double w = Width;
			if (!(w > _cEpsilon))
				return false;
			double vs = _profiles.Count > 0 ? _profiles[0] : 1;
			double zone = _profiles.Count > 1 ? _profiles[1] / 100 : 0.3;
			bool ok = zone >= 0 && zone < 1;
			_l = ok ? zone / 2 : 0;
			_vs = vs * w;
			double m = 1 - 2 * _l;
			_c = Hermite(_cp0.Y + _vs * _l, _vs * m, 0, _cp1.Y - _vs * _l, _vs * m, 0, false);
			WriteEndValues(true, true, true);
			return ok;
		}

		double Middle(double t, int d)
		{
			double m = 1 - 2 * _l;
			return Poly(_c, (t - _l) / m, d) / System.Math.Pow(m, d);
		}

		public override double GetYStandard(double t)
		{
			if (t < _l)
				return _cp0.Y + _vs * t;
			if (t > 1 - _l)
				return _cp1.Y - _vs * (1 - t);
			return Middle(t, 0);
		}

		public override double GetVStandard(double t) => t < _l || t > 1 - _l ? _vs : Middle(t, 1);

		public override double GetAStandard(double t) => t < _l || t > 1 - _l ? 0 : Middle(t, 2);

		public override double GetJStandard(double t) => t < _l || t > 1 - _l ? 0 : Middle(t, 3);
	}

	/// <summary>The rotary-knife profile "Rotary knife A".</summary>
	[TypeGuid("{F24A9741-5A88-4F67-A42B-5B92EB8E6FDE}")]
	[StorageVersion("1.0.0.0")]
	public class CAMSegRotaryKnifeA : CAMSegRotaryKnife
	{
		public CAMSegRotaryKnifeA() : this(null, null) { }

		public CAMSegRotaryKnifeA(ICAMPoint start, ICAMPoint end) : base("Rotary knife A", start, end) { }

		public CAMSegRotaryKnifeA(CAMSegRotaryKnifeA cs) : base(cs) { }

		public override object Clone() => new CAMSegRotaryKnifeA(this);
	}
}
