/*
 * Extends the platform's cam point with editor state that is archived with it: which of Y, V, A
 * and J are set automatically, whether X and Y are completed, and the point's role in its segment.
 * Each field is serialized under its own name. The properties set values without checks, and Clone
 * carries all of this state into the copy.
 */
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// A point of the OEM cam: the standard cam point with the flags of the cam editor (which values
	/// the segments set automatically, whether X and Y are entered) and its place in a segment.
	/// </summary>
	[TypeGuid("{F438597A-C968-46E1-AE50-C1FBB443A6A5}")]
	[StorageVersion("1.0.0.0")]
	public class CAMPoint : PELTELOR.ElreVia.CAMObject.CAMPoint, IGMCAMPoint
	{
		[DefaultSerialization("IsYautomatic")]
		[StorageVersion("1.0.0.0")]
		bool _isYautomatic;

		[DefaultSerialization("IsVautomatic")]
		[StorageVersion("1.0.0.0")]
		bool _isVautomatic;

		[DefaultSerialization("IsAautomatic")]
		[StorageVersion("1.0.0.0")]
		bool _isAautomatic;

		[DefaultSerialization("IsJautomatic")]
		[StorageVersion("1.0.0.0")]
		bool _isJautomatic;

		/// <summary>
		/// Defaults to true, like the Y flag below, so points made by the parameterless or
		/// five-value constructors count as completed. Only the full constructor sets these flags
		/// otherwise.
		/// </summary>
		[DefaultSerialization("IsXCompleted")]
		[StorageVersion("1.0.0.0")]
		bool _isXCompleted = true;

		[DefaultSerialization("IsYCompleted")]
		[StorageVersion("1.0.0.0")]
		bool _isYCompleted = true;

		[DefaultSerialization("PointTypeOfSegment")]
		[StorageVersion("1.0.0.0")]
		PointTypeOfSegment _pointTypeOfSegment = PointTypeOfSegment.Unknown;

		public CAMPoint()
		{
		}

		public CAMPoint(double x, double y, double v, double a, double j)
			: base(x, y, v, a, j)
		{
		}

		/// <summary>
		/// Hands the five editability flags to the base and sets only the completion flags. The
		/// automatic flags stay false and the segment role stays Unknown.
		/// </summary>
		public CAMPoint(double x, double y, double v, double a, double j, bool xe, bool ye, bool ve, bool ae, bool je, bool xCompleted, bool yCompleted)
			: base(x, y, v, a, j, xe, ye, ve, ae, je)
		{
			_isXCompleted = xCompleted;
			_isYCompleted = yCompleted;
		}

		public bool IsYautomatic { get { return _isYautomatic; } set { _isYautomatic = value; } }

		public bool IsVautomatic { get { return _isVautomatic; } set { _isVautomatic = value; } }

		public bool IsAautomatic { get { return _isAautomatic; } set { _isAautomatic = value; } }

		public bool IsJautomatic { get { return _isJautomatic; } set { _isJautomatic = value; } }

		public bool IsXCompleted { get { return _isXCompleted; } set { _isXCompleted = value; } }

		public bool IsYCompleted { get { return _isYCompleted; } set { _isYCompleted = value; } }

		public PointTypeOfSegment PointTypeOfSegment { get { return _pointTypeOfSegment; } set { _pointTypeOfSegment = value; } }

		/// <summary>
		/// The full constructor does not take the automatic flags or the segment role. They are
		/// copied after construction, and AfterClone runs on the copy once all state is in place.
		/// </summary>
		public override object Clone()
		{
			CAMPoint p = new CAMPoint(X, Y, V, A, J, IsXEditable, IsYEditable, IsVEditable, IsAEditable, IsJEditable, _isXCompleted, _isYCompleted);
			p._isYautomatic = _isYautomatic;
			p._isVautomatic = _isVautomatic;
			p._isAautomatic = _isAautomatic;
			p._isJautomatic = _isJautomatic;
			p._pointTypeOfSegment = _pointTypeOfSegment;
			((GenericObject)p).AfterClone();
			return p;
		}
	}
}
