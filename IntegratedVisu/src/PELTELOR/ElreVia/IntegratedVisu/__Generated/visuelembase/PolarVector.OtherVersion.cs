/*
 * Stores a polar position as float Angle and Length plus a short Kind, and converts it to and from
 * CartesianPoint. ToScreenPoint builds a temporary CartesianPoint from this vector and returns its
 * result against a copy of origin. AppendPoint uses ToScreenPoint to fill one slot of a caller's
 * array, and SetFromCartesian converts in the other direction. Every method that takes a
 * CartesianPoint deep-copies it first and works on the copy. All bool results are false, so they
 * carry no status.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	///<summary>Polar position</summary>
	public  partial class PolarVector
	{
		public float Angle;//= 0;
		
		public float Length;//= 0;
		
		/// <summary>
		/// __init sets Kind to 0 and __MOVE copies it. No other method here reads or writes it.
		/// </summary>
		public short Kind;//= 0;
		
		public PolarVector(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			// Reset runs __init, so a new vector has Angle, Length and Kind all 0. Both bool
			// arguments are ignored.
			Reset(false, false, GlobalContext);
		}
		
		
		
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Angle = 0;
			Length = 0;
			Kind = 0;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			PolarVector __this = new PolarVector (GlobalContext);
			__this.__MOVE(this,GlobalContext);
			return __this;
		}
		/// <summary>
		/// All three fields are value types, so after __MOVE the two vectors share nothing.
		/// </summary>
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			PolarVector __obj = (PolarVector) obj;
			Angle = __obj.Angle;
			Length = __obj.Length;
			Kind = __obj.Kind;
		}
		#region Actions
		public  virtual bool Reset(bool retain, bool copyMode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			{
			}
			return result;
		}
		
		
		public  virtual float GetLength(IGlobalContext GlobalContext){
			float result = 0;
			result = Length;
			return result;
		}
		
		/// <summary>
		/// Writes the screen point at points[index.value] and then advances index. There is no
		/// bounds check. An index at or past the array length throws IndexOutOfRangeException, and
		/// the short increment wraps from 32767 to -32768.
		/// </summary>
		public  virtual bool AppendPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points,CartesianPoint origin,ShortWrapper index,IGlobalContext GlobalContext){
			origin = (CartesianPoint)origin.__getDeepCopy( GlobalContext );
			bool result = false;
			// The VisuPoint built here is discarded, because ToScreenPoint's result replaces it on
			// the next line.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint epint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			epint = ToScreenPoint( origin ,GlobalContext);
			// A deep copy goes into the array, so the stored element is not the object
			// ToScreenPoint returned. Example: with index.value 2 the point lands in points[2] and
			// index.value becomes 3, ready for the next call.
			points[index.value] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)epint.__getDeepCopy(GlobalContext);
			index.value = (short)(index.value + 1);
			return result;
		}
		
		
		public  virtual bool SetPolar(float length,float angle,IGlobalContext GlobalContext){
			bool result = false;
			Length = length;
			Angle = angle;
			return result;
		}
		
		/// <summary>
		/// Converts polar to cartesian, then to rounded screen pixels relative to origin with Y
		/// flipped (see CartesianPoint.ToIntPoint).
		/// </summary>
		public  virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ToScreenPoint(CartesianPoint origin,IGlobalContext GlobalContext){
			origin = (CartesianPoint)origin.__getDeepCopy( GlobalContext );
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			CartesianPoint secondPt = new CartesianPoint(GlobalContext);
			secondPt.SetFromPolar( this ,GlobalContext);
			result = secondPt.ToIntPoint( origin ,GlobalContext);
			return result;
		}
		
		
		public  virtual bool SetAngle(float angle,IGlobalContext GlobalContext){
			bool result = false;
			Angle = angle;
			return result;
		}
		
		
		/// <summary>
		/// Math.Atan2 returns the angle in radians in the range [-π, π]. For the point (0,0),
		/// Length and Angle are both 0.
		/// </summary>
		public  virtual bool SetFromCartesian(CartesianPoint point,IGlobalContext GlobalContext){
			point = (CartesianPoint)point.__getDeepCopy( GlobalContext );
			bool result = false;
			// For the point (3, 4), Length is sqrt(9 + 16) = 5 and Angle is Atan2(4, 3), about
			// 0.927 radians. For (-1, 0), Angle is π.
			Length = (float) System.Math.Sqrt((double)(point.GetX(GlobalContext)*point.GetX(GlobalContext)+point.GetY(GlobalContext)*point.GetY(GlobalContext)));
			Angle = (float) System.Math.Atan2((double)point.GetY(GlobalContext), (double)point.GetX(GlobalContext));
			return result;
		}
		
		public  virtual bool SetLength(float length,IGlobalContext GlobalContext){
			bool result = false;
			Length = length;
			return result;
		}
		
		
		/// <summary>
		/// The body is empty, so nothing is released.
		/// </summary>
		public  virtual void Cleanup(IGlobalContext GlobalContext){
		}
		
		public  virtual float GetAngle(IGlobalContext GlobalContext){
			float result = 0;
			result = Angle;
			return result;
		}
		#endregion
	}
}
