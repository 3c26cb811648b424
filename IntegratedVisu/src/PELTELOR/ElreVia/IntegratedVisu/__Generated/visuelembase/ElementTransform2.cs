/*
 * Holds a per-axis scale and offset, plus a secondary point and an extra offset, and applies them
 * to float points (Point2D), integer points (VisuPoint), fixed groups of points and single short
 * values. The constructor runs ResetState, which calls __init to set scales and gains to 1 and
 * every other field to 0. The setters replace subsets of the fields, and each transform reads the
 * fields as they are at call time. The Mode field is not read by any transform here; the
 * mode-aware methods take the mode as a parameter instead. __getDeepCopy, __MOVE and __checksum
 * cover all eleven fields.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class ElementTransform2 : IValueSetter,ICurrentValueAccessor,IValueAccessor
	{
		public float OffsetX;
		public float OffsetY;
		public float ScaleX;
		public float ScaleY;
		/// <summary>
		/// SecondaryX/Y are read only in mode 5, as a shift that is applied before scaling and
		/// removed again afterwards.
		/// </summary>
		public float SecondaryX;
		public float SecondaryY;
		/// <summary>
		/// ExtraOffsetX/Y, together with the mode argument, decide which branch the mode transforms
		/// take; both being zero selects the plain scale-plus-offset path.
		/// </summary>
		public float ExtraOffsetX;
		public float ExtraOffsetY;
		public short Mode;
		/// <summary>
		/// GainX and GainY are set only by __init and __MOVE, and no method of this class reads
		/// them.
		/// </summary>
		public float GainX;
		public float GainY;
		public ElementTransform2(IGlobalContext GlobalContext)
			: base ()
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			// The flags passed here are ignored, so every new instance starts with scale 1 and
			// offset 0.
			ResetState(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			this.OffsetX = 0;
			this.OffsetY = 0;
			this.ScaleX = 1;
			this.ScaleY = 1;
			this.SecondaryX = 0;
			this.SecondaryY = 0;
			this.ExtraOffsetX = 0;
			this.ExtraOffsetY = 0;
			this.Mode = 0;
			this.GainX = 1;
			this.GainY = 1;
		}

		/// <summary>
		/// The new instance is already reset by its constructor, and __MOVE then overwrites all
		/// eleven fields with this object's current values.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			ElementTransform2 rv = new ElementTransform2(GlobalContext);
			rv.__MOVE(this, GlobalContext);
			return rv;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A null obj passes this cast and then throws when OffsetX is read; an object of
			// another type throws InvalidCastException here.
			ElementTransform2 __temp = (ElementTransform2)obj;
			this.OffsetX = (float)__temp.OffsetX;
			this.OffsetY = (float)__temp.OffsetY;
			this.ScaleX = (float)__temp.ScaleX;
			this.ScaleY = (float)__temp.ScaleY;
			this.SecondaryX = (float)__temp.SecondaryX;
			this.SecondaryY = (float)__temp.SecondaryY;
			this.ExtraOffsetX = (float)__temp.ExtraOffsetX;
			this.ExtraOffsetY = (float)__temp.ExtraOffsetY;
			this.Mode = (short)__temp.Mode;
			this.GainX = (float)__temp.GainX;
			this.GainY = (float)__temp.GainY;
		}

		/// <summary>
		/// Adds each field in declaration order after passing it through __Rotate.ror(…, 2, 32),
		/// then passes the running total through __Rotate.ror(…, 3, 32). Field order therefore
		/// affects the result.
		/// </summary>
		public virtual long __checksum()
		{
			long __retVal = 0;
			// The float-to-long cast drops the fraction, so ScaleX values of 1.2 and 1.9 both
			// contribute 1 and a fractional change can leave the checksum unchanged.
			__retVal += __Rotate.ror(((long)this.OffsetX), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.OffsetY), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.ScaleX), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.ScaleY), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.SecondaryX), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.SecondaryY), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.ExtraOffsetX), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.ExtraOffsetY), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.Mode), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.GainX), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			__retVal += __Rotate.ror(((long)this.GainY), 2, 32);
			__retVal = __Rotate.ror(__retVal, 3, 32);
			return __retVal;
		}

		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			// Both flags are ignored and the result is always false. Every call restores the
			// initial field values.
			this.__init(GlobalContext);
			bool result = false;
			return result;
		} // end of method ResetState


		public virtual void SetScale(float scaleX, float scaleY, IGlobalContext GlobalContext)
		{
			this.ScaleX = (float)scaleX;
			this.ScaleY = (float)scaleY;
		} // end of method SetScale


		public virtual long GetChecksum(IGlobalContext GlobalContext)
		{
			return __checksum();
		} // end of method GetChecksum


		public virtual bool HandleCommand(PolygonShape shape, IGlobalContext GlobalContext)
		{
			// The loop runs on the object returned by __getDeepCopy and the transformed vertices
			// are not returned. The method always returns false.
			shape = (PolygonShape)shape.__getDeepCopy(GlobalContext);
			bool result = false;
			short c = 0;
			// Visits vertices 0 to kind-1; when kind is 0 or negative the loop does not run.
			for (c = 0; c <= shape.kind - 1; c++)
			{
				Point2D vertex = shape.vertices[c];
				this.OnAttach(vertex, GlobalContext);
			}
			return result;
		} // end of method HandleCommand


		public virtual short ForwardValue(short value, IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			short rv = 0;
			// When ScaleY exceeds 1.01, the shared SmoothingFactor from the global context is
			// applied as an extra multiplier.
			if (this.ScaleY > 1.01f)
			{
				rv = __ConversionFunctions.REAL_TO_INT((value * this.ScaleY * globalContext.Visuelembase.Commands.SmoothingFactor));
			}
			else
			{
				rv = __ConversionFunctions.REAL_TO_INT((value * this.ScaleY));
			}
			// Forces a minimum result of 1 whenever any scaling applies. For example, value 1 with
			// ScaleY 0.4 gives 0.4; if REAL_TO_INT yields 0 for that, the result becomes 1. The
			// same happens for negative products that convert to 0.
			if (rv == 0 && !(this.ScaleY == 1))
			{
				rv = 1;
			}
			return rv;
		} // end of method ForwardValue


		public virtual ChildSlots CopySlots(ChildSlots slots, IGlobalContext GlobalContext)
		{
			// The ChildSlots created on the next line is replaced by a second __getDeepCopy. The
			// four Items of that returned object are transformed by OnVisualChanged.
			slots = (ChildSlots)slots.__getDeepCopy(GlobalContext);
			ChildSlots rv = new ChildSlots(GlobalContext);
			short e = 0;
			rv = (ChildSlots)slots.__getDeepCopy(GlobalContext);
			for (e = 0; e <= 3; e++)
			{
				cmpvisuhandler.VisuPoint point = rv.Items[e];
				this.OnVisualChanged(point, GlobalContext);
			}
			return rv;
		} // end of method CopySlots


		public virtual void TransformPointMode(short mode, Point2D point, IGlobalContext GlobalContext)
		{
			float pivotX = 0;
			float pivotY = 0;
			float anchorX = 0;
			float shiftedX = 0;
			float anchorY = 0;
			float shiftedY = 0;
			// Modes 1 and 2 are tested before the extra-offset check, so they apply pure scaling
			// or unscaling whatever ExtraOffset holds.
			if (mode == 1)
			{
				point.X = (float)(point.X * this.ScaleX);
				point.Y = (float)(point.Y * this.ScaleY);
			}
			else if (mode == 2)
			{
				// This is float division, so a ScaleX of 0 yields an infinite or NaN coordinate
				// rather than an exception.
				point.X = (float)(point.X / this.ScaleX);
				point.Y = (float)(point.Y / this.ScaleY);
			}
			else if (mode == 0 || (this.ExtraOffsetX == 0 && this.ExtraOffsetY == 0))
			{
				point.X = (float)(point.X * this.ScaleX + this.OffsetX);
				point.Y = (float)(point.Y * this.ScaleY + this.OffsetY);
			}
			else
			{
				// This point is reached only for a mode other than 0, 1 or 2 when at least one
				// extra offset is nonzero.
				pivotX = (float)(this.OffsetX + this.ExtraOffsetX);
				pivotY = (float)(this.OffsetY + this.ExtraOffsetY);
				// Mode 5 scales around the secondary point and reduces to point*scale+offset.
				// Example: X 10, SecondaryX 5, ScaleX 2, OffsetX 3, ExtraOffsetX 4 gives pivot 7,
				// shifted 37 and anchor 17, so the result is 37-17+3 = 23 = 10*2+3.
				if (mode == 5)
				{
					shiftedX = (float)(point.X + this.SecondaryX);
					shiftedY = (float)(point.Y + this.SecondaryY);
					anchorX = (float)(this.SecondaryX * this.ScaleX + pivotX);
					shiftedX = (float)(shiftedX * this.ScaleX + pivotX);
					anchorY = (float)(this.SecondaryY * this.ScaleY + pivotY);
					shiftedY = (float)(shiftedY * this.ScaleY + pivotY);
					point.X = (float)(shiftedX - anchorX + this.OffsetX);
					point.Y = (float)(shiftedY - anchorY + this.OffsetY);
				}
				else
				{
					point.X = (float)(point.X * this.ScaleX + pivotX);
					point.Y = (float)(point.Y * this.ScaleY + pivotY);
					// Only mode 4 keeps the extra offset in the result. Every other mode subtracts
					// it again, which gives point*scale+offset.
					if (mode != 4)
					{
						point.X = (float)(point.X - this.ExtraOffsetX);
						point.Y = (float)(point.Y - this.ExtraOffsetY);
					}
				}
			}
		} // end of method TransformPointMode


		public virtual void SetOffset(float offsetX, float offsetY, IGlobalContext GlobalContext)
		{
			this.OffsetX = (float)offsetX;
			this.OffsetY = (float)offsetY;
		} // end of method SetOffset


		public virtual short ForwardCount(short value, IGlobalContext GlobalContext)
		{
			short rv = 0;
			rv = __ConversionFunctions.REAL_TO_INT((value * this.ScaleY));
			return rv;
		} // end of method ForwardCount


		public virtual short ForwardLimit(short value, IGlobalContext GlobalContext)
		{
			short result = 0;
			// A short divided by a float is evaluated in float arithmetic, so no integer
			// truncation happens before REAL_TO_INT.
			result = __ConversionFunctions.REAL_TO_INT((value / this.ScaleX));
			return result;
		} // end of method ForwardLimit


		public virtual void OnAttach(Point2D point, IGlobalContext GlobalContext)
		{
			// Transforms the caller's point in place: X 10 with ScaleX 2 and OffsetX 3 becomes 23.
			point.X = (float)(point.X * this.ScaleX + this.OffsetX);
			point.Y = (float)(point.Y * this.ScaleY + this.OffsetY);
		} // end of method OnAttach


		public virtual bool HandleEvent(PointList list, IGlobalContext GlobalContext)
		{
			// The loop covers Points 0 to Count-1 of the copy and nothing is returned except
			// false.
			list = (PointList)list.__getDeepCopy(GlobalContext);
			bool result = false;
			short c = 0;
			for (c = 0; c <= list.Count - 1; c++)
			{
				cmpvisuhandler.VisuPoint point = list.Points[c];
				this.OnVisualChanged(point, GlobalContext);
			}
			return result;
		} // end of method HandleEvent


		public virtual void TransformVisuPointMode(short mode, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			float pivotX = 0;
			float pivotY = 0;
			float anchorX = 0;
			float shiftedX = 0;
			float anchorY = 0;
			float shiftedY = 0;
			// Unlike TransformPointMode, there are no branches for modes 1 and 2. With a nonzero
			// extra offset, those modes take the scale-plus-pivot path and have the extra offset
			// removed.
			if (mode == 0 || (this.ExtraOffsetX == 0 && this.ExtraOffsetY == 0))
			{
				point.X = __ConversionFunctions.REAL_TO_INT((point.X * this.ScaleX + this.OffsetX));
				point.Y = __ConversionFunctions.REAL_TO_INT((point.Y * this.ScaleY + this.OffsetY));
			}
			else
			{
				pivotX = (float)(this.OffsetX + this.ExtraOffsetX);
				pivotY = (float)(this.OffsetY + this.ExtraOffsetY);
				if (mode == 5)
				{
					shiftedX = (float)(point.X + this.SecondaryX);
					shiftedY = (float)(point.Y + this.SecondaryY);
					anchorX = (float)(this.SecondaryX * this.ScaleX + pivotX);
					shiftedX = (float)(shiftedX * this.ScaleX + pivotX);
					anchorY = (float)(this.SecondaryY * this.ScaleY + pivotY);
					shiftedY = (float)(shiftedY * this.ScaleY + pivotY);
					// Each term is converted to an integer separately before the terms are
					// combined, so the result can differ by rounding from the single conversion
					// used in mode 0. The short cast wraps on overflow.
					point.X = (short)(__ConversionFunctions.REAL_TO_INT((float)shiftedX) - __ConversionFunctions.REAL_TO_INT((float)anchorX) + __ConversionFunctions.REAL_TO_INT((float)this.OffsetX));
					point.Y = (short)(__ConversionFunctions.REAL_TO_INT((float)shiftedY) - __ConversionFunctions.REAL_TO_INT((float)anchorY) + __ConversionFunctions.REAL_TO_INT((float)this.OffsetY));
				}
				else
				{
					point.X = __ConversionFunctions.REAL_TO_INT((point.X * this.ScaleX + pivotX));
					point.Y = __ConversionFunctions.REAL_TO_INT((point.Y * this.ScaleY + pivotY));
					if (mode != 4)
					{
						point.X = (short)(point.X - __ConversionFunctions.REAL_TO_INT((float)this.ExtraOffsetX));
						point.Y = (short)(point.Y - __ConversionFunctions.REAL_TO_INT((float)this.ExtraOffsetY));
					}
				}
			}
		} // end of method TransformVisuPointMode


		/// <summary>
		/// No copy is made here, so all four points of the quad passed in are changed in place.
		/// </summary>
		public virtual void OnDetach(PointQuad quad, IGlobalContext GlobalContext)
		{
			short c = 0;
			for (c = 0; c <= 3; c++)
			{
				Point2D point = quad.points[c];
				this.OnAttach(point, GlobalContext);
			}
		} // end of method OnDetach


		public virtual void OnVisualChanged(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			// This is the integer counterpart of OnAttach. Each coordinate is computed in float
			// and converted once by REAL_TO_INT.
			point.X = __ConversionFunctions.REAL_TO_INT((point.X * this.ScaleX + this.OffsetX));
			point.Y = __ConversionFunctions.REAL_TO_INT((point.Y * this.ScaleY + this.OffsetY));
		} // end of method OnVisualChanged


		public virtual short ForwardCode(short value, IGlobalContext GlobalContext)
		{
			short rv = 0;
			rv = __ConversionFunctions.REAL_TO_INT((value / this.ScaleY));
			return rv;
		} // end of method ForwardCode


		/// <summary>
		/// GainX and GainY are left untouched.
		/// </summary>
		public virtual void SetAll(float offsetX, float offsetY, float scaleX, float scaleY, float secondaryX, float secondaryY, float extraOffsetX, float extraOffsetY, short mode, IGlobalContext GlobalContext)
		{
			this.OffsetX = (float)offsetX;
			this.OffsetY = (float)offsetY;
			this.ScaleX = (float)scaleX;
			this.ScaleY = (float)scaleY;
			this.SecondaryX = (float)secondaryX;
			this.SecondaryY = (float)secondaryY;
			this.ExtraOffsetX = (float)extraOffsetX;
			this.ExtraOffsetY = (float)extraOffsetY;
			this.Mode = (short)mode;
		} // end of method SetAll


		public virtual cmpvisuhandler.VisuPoint CopyVisual(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			// The result is a new VisuPoint built from the copy's coordinates with the same
			// formula as OnVisualChanged.
			point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			cmpvisuhandler.VisuPoint rv = new cmpvisuhandler.VisuPoint(GlobalContext);
			rv.X = __ConversionFunctions.REAL_TO_INT((point.X * this.ScaleX + this.OffsetX));
			rv.Y = __ConversionFunctions.REAL_TO_INT((point.Y * this.ScaleY + this.OffsetY));
			return rv;
		} // end of method CopyVisual


		/// <summary>
		/// A divisor other than 1 divides the given scale: scaleX 4 with divisorX 2 stores ScaleX
		/// 2. A divisor of 0 stores an infinite or NaN scale. Secondary, extra offset and Mode are
		/// left unchanged.
		/// </summary>
		public virtual void SetWithDivisors(float offsetX, float offsetY, float scaleX, float scaleY, float divisorX, float divisorY, IGlobalContext GlobalContext)
		{
			this.OffsetX = (float)offsetX;
			this.OffsetY = (float)offsetY;
			if (!(divisorX == 1))
			{
				this.ScaleX = (float)(scaleX / divisorX);
			}
			else
			{
				this.ScaleX = (float)scaleX;
			}
			if (!(divisorY == 1))
			{
				this.ScaleY = (float)(scaleY / divisorY);
			}
			else
			{
				this.ScaleY = (float)scaleY;
			}
		} // end of method SetWithDivisors


		public virtual short ForwardLevel(short level, IGlobalContext GlobalContext)
		{
			short rv = 0;
			// Applies the Y scale and OffsetY to a single value, which mirrors OnVisualChanged for
			// one Y coordinate.
			rv = __ConversionFunctions.REAL_TO_INT((level * this.ScaleY + this.OffsetY));
			return rv;
		} // end of method ForwardLevel


		/// <summary>
		/// Has no effect on the fields or on the arguments.
		/// </summary>
		public virtual void Noop(IGlobalContext GlobalContext)
		{
		} // end of method Noop


		public virtual void OnSlotsChanged(ChildSlots slots, IGlobalContext GlobalContext)
		{
			short c = 0;
			// Unlike CopySlots, this changes the four Items of the caller's slots in place.
			for (c = 0; c <= 3; c++)
			{
				cmpvisuhandler.VisuPoint point = slots.Items[c];
				this.OnVisualChanged(point, GlobalContext);
			}
		} // end of method OnSlotsChanged


		public virtual cmpvisuhandler.VisuPoint CloneVisual(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			cmpvisuhandler.VisuPoint rv = new cmpvisuhandler.VisuPoint(GlobalContext);
			// Applies the inverse of CopyVisual. With OffsetX 3 and ScaleX 2, CopyVisual maps 10
			// to 23 and this maps 23 back to (23-3)/2 = 10; odd intermediate values may not
			// round-trip exactly after integer conversion.
			rv.X = __ConversionFunctions.REAL_TO_INT(((point.X - this.OffsetX) / this.ScaleX));
			rv.Y = __ConversionFunctions.REAL_TO_INT(((point.Y - this.OffsetY) / this.ScaleY));
			return rv;
		} // end of method CloneVisual


		public virtual short ForwardIndex(short value, IGlobalContext GlobalContext)
		{
			short result = 0;
			// Scales by ScaleX without any offset, in the same way ForwardCount scales by ScaleY.
			result = __ConversionFunctions.REAL_TO_INT((value * this.ScaleX));
			return result;
		} // end of method ForwardIndex
	} // end of class ElementTransform2
} // end of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
