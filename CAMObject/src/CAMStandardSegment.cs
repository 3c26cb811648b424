using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// Base of segments between _cp0 and _cp1. Subclasses compute on a normalized t in [0, 1];
	/// GetY/V/A/J map a real x onto t and rescale the derivatives to x units.
	/// </summary>
	[TypeGuid("{54415503-E9EE-4990-8509-1BF7602B0C2D}")]	
	[StorageVersion("3.3.0.0")]
	public abstract class CAMStandardSegment : GenericObject2, ICAMSegment3
	{
		// Constructors
		public CAMStandardSegment ()
		{
		}

		/// <summary>
		/// creates a clone of an existing standard segment
		/// </summary>
		public CAMStandardSegment (CAMStandardSegment cs)
		{
			// The points are deep-copied so that edits to the copy do not reach the source.
			// _minMaxComputed is not copied and stays false, so the copy recomputes min/max on
			// first read.
			this._cp0 = (CAMPoint)cs._cp0.Clone();
			this._cp1 = (CAMPoint)cs._cp1.Clone();
			this._dMinY = cs._dMinY;
			this._dMaxY = cs._dMaxY;
			this._dMinV = cs._dMinV;
			this._dMaxV = cs._dMaxV;
			this._dMinA = cs._dMinA;
			this._dMaxA = cs._dMaxA;
			this._dMinJ = cs._dMinJ;
			this._dMaxJ = cs._dMaxJ;
		}		
		
		#region CAMStandardSegment interface
		
		// Type property
		public abstract CAMSegmentType Type { get; }
		
		// Methods regarding parameterset of segments - refreshing of min-/max-values, parameter calculations
		public abstract bool CalcParams();
		public abstract bool CalcMinMax();

		// Methods regarding data-calculation - normalized definition range [0 <= t <= 1] (corresponding to a segment x-coordinate of x0 <= x <= x1)
		public abstract double GetYStandard(double t);
		public abstract double GetVStandard(double t);
		public abstract double GetAStandard(double t);
		public abstract double GetJStandard(double t);

		// Methods indicating on which curves the segment has influence
		public abstract bool DeterminesY { get; }
		public abstract bool DeterminesV { get; }
		public abstract bool DeterminesA { get; }
		public abstract bool DeterminesJ { get; }

		#endregion


		#region standard properties
		public double MinY 
		{
			get
			{
				// Computed lazily on first read. If CalcMinMax fails, the flag stays false and
				// every later read tries again.
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMinY;
			}
		}

		public double MaxY 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMaxY;
			}
		}

		public double MinV 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMinV;
			}
		}

		public double MaxV 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMaxV;
			}
		}

		public double MinA 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMinA;
			}
		}

		public double MaxA 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMaxA;
			}
		}

		public double MinJ 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMinJ;
			}
		}

		public double MaxJ 
		{
			get
			{
				if (this._minMaxComputed == false) UpdateMinMax();
				return this._dMaxJ;
			}
		}

		public ICAMPoint StartPoint 
		{
			get
			{
				return this._cp0;
			}
		}

		public ICAMPoint EndPoint
		{
			get
			{
				return this._cp1;
			}
		}

		public virtual string SegmentType
		{
			get
			{
				return "unknown";
			}
		}
		#endregion

		public static readonly double _cEpsilon = 0.000001;	// 1e-6


		/// <summary>
		/// Sets the points of this segment, however, you need to update the parameters afterwards in order to get the right Y-, V-, A- and J-values again.
		/// This method must be overwritten for any kind of standard segment, because each segment type has different attributes which need updates.
		/// </summary>
		/// <param name="start">the start point of this segment</param>
		/// <param name="end">the end point of this segment</param>
		public virtual void SetPointsWithoutUpdatingParams(ICAMPoint start, ICAMPoint end)
		{
			// The casts throw for points that are not CAMPoint. The points are stored by
			// reference, not copied.
			this._cp0 = (CAMPoint)start;
			this._cp1 = (CAMPoint)end;
		}

		/// <summary>
		/// Updates the param and adapts the Y, V, A and J values at the end points if the params are not ok.
		/// <param name="start">the start point of this segment</param>
		/// <param name="end">the end point of this segment</param>
		/// </summary>
		public virtual bool SetPoints(ICAMPoint start, ICAMPoint end)
		{
			SetPointsWithoutUpdatingParams(start, end);
			bool ok = UpdateParams();

			// On failure, both end points are rewritten from the curve the segment now produces.
			// Because the points are shared, this also changes the caller's objects.
			if (!ok)
			{
				// correct
				this._cp0.Y = this.GetY(this._cp0.X);
				this._cp0.V = this.GetV(this._cp0.X);
				this._cp0.A = this.GetA(this._cp0.X);
				this._cp0.J = this.GetJ(this._cp0.X);

				this._cp1.Y = this.GetY(this._cp1.X);
				this._cp1.V = this.GetV(this._cp1.X);
				this._cp1.A = this.GetA(this._cp1.X);
				this._cp1.J = this.GetJ(this._cp1.X);
			}

			return ok;
		}

		public bool IsInside(double x)
		{
			// Both ends are inclusive, so an x on a shared boundary lies in both neighbouring
			// segments. This assumes _cp0.X <= _cp1.X.
			return x >= this._cp0.X && x <= this._cp1.X;
		}

		/// <summary>
		/// The extreme values, sampled over the segment.
		/// </summary>
		protected bool SampleMinMax()
		{
			if (_cp0 == null || _cp1 == null || !(_cp1.X - _cp0.X > _cEpsilon))
				return false;
			_dMinY = _dMinV = _dMinA = _dMinJ = double.MaxValue;
			_dMaxY = _dMaxV = _dMaxA = _dMaxJ = double.MinValue;
			for (int i = 0; i <= 100; i++)
			{
				double x = _cp0.X + (_cp1.X - _cp0.X) * i / 100;
				double y = GetY(x), v = GetV(x), a = GetA(x), j = GetJ(x);
				_dMinY = Math.Min(_dMinY, y); _dMaxY = Math.Max(_dMaxY, y);
				_dMinV = Math.Min(_dMinV, v); _dMaxV = Math.Max(_dMaxV, v);
				_dMinA = Math.Min(_dMinA, a); _dMaxA = Math.Max(_dMaxA, a);
				_dMinJ = Math.Min(_dMinJ, j); _dMaxJ = Math.Max(_dMaxJ, j);
			}
			return true;
		}

		bool UpdateMinMax()
		{
			_minMaxComputed = CalcMinMax();
			return _minMaxComputed;
		}

		public virtual bool UpdateParams()
		{
			// Both steps always run. Params come first because the min/max depend on them. The
			// result is true only if both succeed.
			bool b1 = CalcParams();
			bool b2 = UpdateMinMax();
			return b1 && b2;
		}

		public double GetY(double x)
		{
			// t = (x - x0) / (x1 - x0). For example, x0 = 10, x1 = 30, x = 15 gives t = 0.25. If
			// x0 equals x1, the division gives infinity or NaN rather than throwing.
			return GetYStandard((x - this._cp0.X) / (this._cp1.X - this._cp0.X));
		}

		public double GetV(double x)
		{
			// Chain rule: dy/dx = (dy/dt) / (x1 - x0). With width 20, a standard slope of 2
			// becomes 0.1.
			return GetVStandard((x - this._cp0.X) / (this._cp1.X - this._cp0.X)) / (this._cp1.X - this._cp0.X);
		}

		public double GetA(double x)
		{
			// The second derivative is divided by the width squared; width 20 divides by 400.
			return GetAStandard((x - this._cp0.X) / (this._cp1.X - this._cp0.X)) / Math.Pow(this._cp1.X - this._cp0.X, 2.0);
		}

		public double GetJ(double x)
		{
			// The third derivative is divided by the width cubed; width 20 divides by 8000.
			return GetJStandard((x - this._cp0.X) / (this._cp1.X - this._cp0.X)) / Math.Pow(this._cp1.X - this._cp0.X, 3.0);
		}
		
		/// <summary>
		/// Two segments are euqal, if their start and end points are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			CAMStandardSegment o = obj as CAMStandardSegment;
			if (o == null)
				return false;
			// Only the end points are compared, so segments of different types with equal points
			// count as equal.
			return this._cp0.Equals(o._cp0) && this._cp1.Equals(o._cp1);
		}

		/// <summary>
		/// Dummy
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		
		#region member

		[DefaultSerialization("cp0")]
		[DefaultDuplication(DuplicationMethod.CreateNew)]
		[StorageVersion("3.3.0.0")]
		protected CAMPoint _cp0;
		
		[DefaultSerialization("cp1")]
		[DefaultDuplication(DuplicationMethod.CreateNew)]
		[StorageVersion("3.3.0.0")]
		protected CAMPoint _cp1;
		
		/// <summary>
		/// Carries no serialization attribute, unlike _cp0 and _cp1. It is true only after
		/// CalcMinMax succeeded.
		/// </summary>
		protected bool _minMaxComputed;
		protected double _dMinY;
		protected double _dMaxY;
		protected double _dMinV;
		protected double _dMaxV;
		protected double _dMinA;
		protected double _dMaxA;
		protected double _dMinJ;
		protected double _dMaxJ;
		
		#endregion

		/// <summary>
		/// only deterministic types can be used for soft motion compilation
		/// </summary>
		public virtual bool IsCompatibleWithCompileType(CAMCompileType compileType)
		{
			// The base accepts every compile type; overrides may narrow this.
			return true;
		}
	}

}
