/*
 * Stores a two-dimensional point as two floats and converts it in both directions. SetFromPolar
 * fills X and Y from a length and an angle. ToScreenOffset turns the point into a rounded 16-bit
 * screen point placed against an origin, with Y flipped. Construction goes through Reset to
 * __init, which zeroes both coordinates. __getDeepCopy builds a fresh zeroed point and lets __MOVE
 * overwrite X and Y, so a copy never shares state with its source. Every setter returns false, so
 * its result carries no success information.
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
	public class CartesianPoint
	{
		public float X;
		public float Y;
		public CartesianPoint(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when the context is not a __GlobalContext, so
			// every instance needs that concrete context type.
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.X = 0;
			this.Y = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			CartesianPoint __result__ = new CartesianPoint(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// An object that is not a CartesianPoint throws InvalidCastException here. Only X and
			// Y are copied.
			CartesianPoint _obj = (CartesianPoint)obj;
			this.X = _obj.X;
			this.Y = _obj.Y;
		}
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			// isRetain and isCopy are ignored. Every reset returns the point to (0, 0) and reports
			// false.
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		public virtual bool SetFromPolar(PolarVector vector, IGlobalContext GlobalContext)
		{
			// The vector is copied first, and both getters are then called twice on that copy, so
			// the caller's vector is left as it was.
			vector = (PolarVector)vector.__getDeepCopy(GlobalContext);
			bool SetFromPolar = false;
			// Math.Cos and Math.Sin take the angle in radians and work in double, and the product
			// is narrowed to float. For example, length 2 at angle 0 gives X = 2 and Y = 0.
			this.X = (float)(vector.GetLength(GlobalContext) * Math.Cos(vector.GetAngle(GlobalContext)));
			this.Y = (float)(vector.GetLength(GlobalContext) * Math.Sin(vector.GetAngle(GlobalContext)));
			return SetFromPolar;
		}
		public virtual float GetX(IGlobalContext GlobalContext)
		{
			float GetX = 0;
			GetX = this.X;
			return GetX;
		}
		public virtual float GetY(IGlobalContext GlobalContext)
		{
			float GetY = 0;
			GetY = this.Y;
			return GetY;
		}
		public virtual bool SetXY(float x, float y, IGlobalContext GlobalContext)
		{
			bool SetXY = false;
			this.X = x;
			this.Y = y;
			return SetXY;
		}
		/// <summary>
		/// Converts to screen coordinates, where Y grows downward, so Y is subtracted from the
		/// origin. Values are rounded half away from zero. For example, 2.5 becomes 3 and -2.5
		/// becomes -3.
		/// </summary>
		public virtual cmpvisuhandler.VisuPoint ToScreenOffset(CartesianPoint origin, IGlobalContext GlobalContext)
		{
			// The origin is copied, so reading its coordinates never touches the caller's point.
			origin = (CartesianPoint)origin.__getDeepCopy(GlobalContext);
			cmpvisuhandler.VisuPoint ToScreenOffset = new cmpvisuhandler.VisuPoint(GlobalContext);
			float screenX = 0;
			float screenY = 0;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			// For example, the point (10, 5) against origin (100, 200) gives screenX 110 and
			// screenY 195, because a larger Y moves the point up the screen.
			screenX = this.X + origin.GetX(GlobalContext);
			screenY = origin.GetY(GlobalContext) - this.Y;
			// A sum of exactly 0 takes the else branch, where 0 - 0.5 truncates toward zero and
			// still gives 0.
			if (screenX > 0)
			{
				// The sum is truncated to int, passed through DINT_TO_INT, and then cast to short,
				// so very large coordinates do not keep their value.
				point.X = (short)__ConversionFunctions.DINT_TO_INT((int)(screenX + 0.5f));
			}
			else
			{
				point.X = (short)__ConversionFunctions.DINT_TO_INT((int)(screenX - 0.5f));
			}
			if (screenY > 0)
			{
				// Continuing the example, 195 + 0.5 = 195.5 truncates to 195. A sum of 195.5 would
				// give 196.
				point.Y = (short)__ConversionFunctions.DINT_TO_INT((int)(screenY + 0.5f));
			}
			else
			{
				point.Y = (short)__ConversionFunctions.DINT_TO_INT((int)(screenY - 0.5f));
			}
			// The caller receives a copy of the local point, not the local itself.
			ToScreenOffset = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			return ToScreenOffset;
		}
		/// <summary>
		/// SetX leaves Y unchanged, and SetY below leaves X unchanged.
		/// </summary>
		public virtual bool SetX(float x, IGlobalContext GlobalContext)
		{
			bool SetX = false;
			this.X = x;
			return SetX;
		}
		public virtual bool SetY(float y, IGlobalContext GlobalContext)
		{
			bool SetY = false;
			this.Y = y;
			return SetY;
		}
	}
}
