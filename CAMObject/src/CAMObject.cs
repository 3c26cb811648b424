using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The cam object: its points ordered by master position, a polynomial segment between each two
	/// neighbours, and the master/slave range. Its language model declares the segment table and
	/// the cam reference.
	/// </summary>
	[TypeGuid("{2F6C8D14-7A3B-4E59-B1C0-8D9E7F6A5B42}")]
	[StorageVersion("3.3.0.0")]
	public class CAMObject : GenericObject2, ICAMObject3, ILanguageModelProvider
	{
		static readonly CAMSegmentManager s_segmentManager = new CAMSegmentManager();

		[DefaultSerialization("Points")]
		[StorageVersion("3.3.0.0")]
		ArrayList _points = new ArrayList();

		[DefaultSerialization("Segments")]
		[StorageVersion("3.3.0.0")]
		ArrayList _segments = new ArrayList();

		[DefaultSerialization("Dimension")]
		[StorageVersion("3.3.0.0")]
		CAMArea _dimension = new CAMArea();

		[DefaultSerialization("Periodic")]
		[StorageVersion("3.3.0.0")]
		bool _periodic = true;

		[DefaultSerialization("Period")]
		[StorageVersion("3.3.0.0")]
		double _period = 360.0;

		[DefaultSerialization("Properties")]
		[StorageVersion("3.3.0.0")]
		CAMProperty _properties = new CAMProperty();

		public string Name => MetaObject == null ? "CAM" : MetaObject.Name;

		public ICAMArea Dimension => _dimension;

		public bool Periodic
		{
			get { return _periodic; }
			set { _periodic = value; }
		}

		public double Period
		{
			get { return _period; }
			set { _period = value; }
		}

		public CAMProperty Properties => _properties;

		public ICAMSegmentManager CAMSegmentManager => s_segmentManager;

		public int NumberOfPoints => _points.Count;

		public int NumberOfSegments => _segments.Count;

		public ICAMPoint GetPoint(int n) => n >= 0 && n < _points.Count ? (ICAMPoint)_points[n] : null;

		public ICAMSegment GetSegment(int n) => n >= 0 && n < _segments.Count ? (ICAMSegment)_segments[n] : null;

		/// <summary>
		/// Inserts a point at its master position; a second point at the same position is refused.
		/// </summary>
		public bool InsertPoint(double x, double y, double v, double a, double j)
		{
			if (_points.Cast<CAMPoint>().Any(p => Math.Abs(p.X - x) < CAMStandardSegment._cEpsilon))
				return false;
			int n = _points.Cast<CAMPoint>().Count(p => p.X < x);
			_points.Insert(n, new CAMPoint(x, y, v, a, j));
			UpdateSegments();
			return true;
		}

		/// <summary>Deletes a point of this cam (its segments are joined anew); points equal in value are others.</summary>
		public bool DeleteObject(object o)
		{
			int n = _points.Cast<object>().ToList().FindIndex(p => ReferenceEquals(p, o));
			if (n < 0)
				return false;
			_points.RemoveAt(n);
			UpdateSegments();
			return true;
		}

		void UpdateSegments()
		{
			_segments.Clear();
			for (int i = 0; i + 1 < _points.Count; i++)
				_segments.Add(s_segmentManager.CreateSegment("Poly5", (ICAMPoint)_points[i], (ICAMPoint)_points[i + 1]));
		}

		public override void AfterDeserialize()
		{
			// the stored segments hold copies of the points: they share the object's points again
			for (int i = 0; i < _segments.Count && i + 1 < _points.Count; i++)
			{
				CAMStandardSegment cs = (CAMStandardSegment)_segments[i];
				cs.SetPointsWithoutUpdatingParams((ICAMPoint)_points[i], (ICAMPoint)_points[i + 1]);
				cs.UpdateParams();
			}
		}

		/// <summary>
		/// The slave position at a master position; a periodic cam repeats its master range.
		/// </summary>
		public double CalcSlaveValue(double x)
		{
			double dRange = _dimension.dMasterEnd - _dimension.dMasterStart;
			if (_periodic && dRange > 0)
			{
				x = _dimension.dMasterStart + ((x - _dimension.dMasterStart) % dRange + dRange) % dRange;
			}
			foreach (ICAMSegment cs in _segments)
			{
				if (cs.IsInside(x))
					return cs.GetY(x);
			}
			throw new ArgumentOutOfRangeException(nameof(x), x, "No segment of the cam holds this master position.");
		}

		public ICAMDataContent GetCAMDataContent()
		{
			return new CAMDataContent(Name, _dimension, _periodic, _period, _points, _segments, 0, new ArrayList(), _properties);
		}

		public void SetCAMDataContent(ICAMDataContent cdc)
		{
			CAMDataContent content = (CAMDataContent)cdc;
			_dimension = content._Dimension;
			_periodic = content._Periodic;
			_period = content._Period;
			_points = content._Points;
			_segments = content._Segments;
			_properties = content._Properties;
		}

		/// <summary>
		/// The declaration of the cam: its segments as a table and the cam reference on it.
		/// </summary>
		public string GetLanguageModel()
		{
			IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal);
			StringBuilder sb = new StringBuilder();
			sb.Append("VAR_GLOBAL\n");
			sb.Append(Name + "_A : ARRAY[0.." + (_segments.Count - 1).ToString(CultureInfo.InvariantCulture) + "] OF SMC_CAM_SEGMENT := [\n");
			sb.Append(string.Join(",\n", _segments.Cast<ICamSegmentLanguageModel>().Select(s => "\t" + s.GetLanguageModel())));
			sb.Append("];\n");
			sb.Append(Name + " : MC_CAM_REF := (nElements := " + _segments.Count.ToString(CultureInfo.InvariantCulture) + ", byType := 4");
			sb.Append(", xStart := " + converter.GetReal(_dimension.dMasterStart, TypeClass.LReal));
			sb.Append(", xEnd := " + converter.GetReal(_dimension.dMasterEnd, TypeClass.LReal));
			sb.Append(", strCAMName := '" + Name + "', pce := ADR(" + Name + "_A));\n");
			sb.Append("END_VAR\n");
			return sb.ToString();
		}

		public ITextDocument[] GetSourceDocuments()
		{
			if (_segments.Count == 0)
				throw new InvalidOperationException("The cam '" + Name + "' has no segments: add two points or more.");
			return new ITextDocument[] { new PELTELOR.ElreVia.TextDocument.TextDocument(new UniqueIdGenerator(), GetLanguageModel()) };
		}
	}
}
