/*
 * Stores a vector as Length and Angle plus a short Order, and converts it to and from
 * CartesianPoint. ToScreenPoint copies origin, builds a temporary CartesianPoint from this vector
 * with SetFromPolar, and returns that point's ToScreenOffset against the copy. AppendTo uses
 * ToScreenPoint to fill one slot of a caller's VisuPoint array. Each method that takes a
 * CartesianPoint deep-copies it first and works on the copy. All bool-returning methods return
 * false, so their result carries no status.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Polar vector with the angle in radians, as Math.Cos, Math.Sin and Math.Atan2 use. Order is
	/// only stored and copied here.
	/// </summary>
	public class PolarVector
	{
		public float Angle;
		public float Length;
		public short Order;
		public PolarVector(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// Reset runs __init, so a new vector starts with Angle, Length and Order all 0.
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Angle = 0;
			this.Length = 0;
			this.Order = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PolarVector __result__ = new PolarVector(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// All three fields are value types, so the two vectors share nothing after the copy.
			PolarVector _obj = (PolarVector)obj;
			this.Angle = _obj.Angle;
			this.Length = _obj.Length;
			this.Order = _obj.Order;
		}
		/// <summary>
		/// isRetain and isCopy are ignored, and the result is always false.
		/// </summary>
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
		public virtual float GetLength(IGlobalContext GlobalContext)
		{
			float GetLength = 0;
			GetLength = this.Length;
			return GetLength;
		}
		/// <summary>
		/// Writes one screen point at points[index] and then advances index. The caller must size
		/// the array, because an index past its end throws.
		/// </summary>
		public virtual bool AppendTo(cmpvisuhandler.VisuPoint[] points, CartesianPoint origin, ShortWrapper index, IGlobalContext GlobalContext)
		{
			origin = (CartesianPoint)origin.__getDeepCopy(GlobalContext);
			bool AppendTo = false;
			// This VisuPoint is discarded, because the result of ToScreenPoint replaces it on the
			// next line.
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			point = ToScreenPoint(origin, GlobalContext);
			// With index.value 0, the copy is stored in points[0] and index becomes 1. The
			// increment goes through a short cast, so 32767 becomes -32768, and the following call
			// then throws IndexOutOfRangeException.
			points[index.value] = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			index.value = (short)(index.value + 1);
			return AppendTo;
		}
		/// <summary>
		/// Order is left unchanged.
		/// </summary>
		public virtual bool SetLengthAndAngle(float length, float angle, IGlobalContext GlobalContext)
		{
			bool SetLengthAndAngle = false;
			this.Length = length;
			this.Angle = angle;
			return SetLengthAndAngle;
		}
		public virtual cmpvisuhandler.VisuPoint ToScreenPoint(CartesianPoint origin, IGlobalContext GlobalContext)
		{
			origin = (CartesianPoint)origin.__getDeepCopy(GlobalContext);
			cmpvisuhandler.VisuPoint ToScreenPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
			CartesianPoint cartesian = new CartesianPoint(GlobalContext);
			cartesian.SetFromPolar(this, GlobalContext);
			ToScreenPoint = cartesian.ToScreenOffset(origin, GlobalContext);
			return ToScreenPoint;
		}
		public virtual bool SetAngle(float angle, IGlobalContext GlobalContext)
		{
			bool SetAngle = false;
			this.Angle = angle;
			return SetAngle;
		}
		public virtual bool SetFromPoint(CartesianPoint point, IGlobalContext GlobalContext)
		{
			point = (CartesianPoint)point.__getDeepCopy(GlobalContext);
			bool SetFromPoint = false;
			// A point at (3, 4) gives a length of 5 and an angle of atan2(4, 3), about 0.927. The
			// point (0, 0) gives a length of 0 and an angle of 0.
			this.Length = (float)Math.Sqrt(point.GetX(GlobalContext) * point.GetX(GlobalContext) + point.GetY(GlobalContext) * point.GetY(GlobalContext));
			// Atan2 returns values from -π to π. A point on the negative x axis, such as (-2, 0),
			// gives π.
			this.Angle = (float)Math.Atan2(point.GetY(GlobalContext), point.GetX(GlobalContext));
			return SetFromPoint;
		}
		public virtual bool SetLength(float length, IGlobalContext GlobalContext)
		{
			bool SetLength = false;
			this.Length = length;
			return SetLength;
		}
		/// <summary>
		/// The body is empty, so nothing is released.
		/// </summary>
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		public virtual float GetAngle(IGlobalContext GlobalContext)
		{
			float GetAngle = 0;
			GetAngle = this.Angle;
			return GetAngle;
		}
	}
}
