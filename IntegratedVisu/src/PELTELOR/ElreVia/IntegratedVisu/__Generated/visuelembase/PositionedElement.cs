/*
 * Holds an element's placement values and supports the generated model's copy, checksum and reset
 * calls. Construction calls Reset, which runs __init to build a fresh Origin, set Rotation and
 * Depth to zero and take Scale from the context. __getDeepCopy builds such an instance, then
 * __MOVE overwrites every field from the source and deep-copies Origin. __checksum mixes Origin's
 * checksum with the three floats.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Placement of an element: an origin point, a rotation, a scale and a depth.
	/// </summary>
	public class PositionedElement
	{
		public PositionedElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			// Each instance gets its own Point2D, so two fresh elements never share an Origin.
			this.Origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			this.Rotation = (float)0;
			// Scale starts from Scaling.dfz in the context, not from a fixed literal.
			this.Scale = (float)((float)OBJECT_GlobalContext.Visuelembase.Scaling.dfz);
			this.Depth = (float)0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedElement _PositionedElement = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedElement(GlobalContext);
			// The constructor has already read Scaling.dfz, but __MOVE replaces Scale and every
			// other field, so the copy keeps the source's values.
			_PositionedElement.__MOVE(this, GlobalContext);
			return _PositionedElement;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedElement source = 
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedElement)obj;
			// Origin is deep-copied, so later changes to one element's Origin do not reach the
			// other. obj must be a PositionedElement or the cast throws, and source.Origin must
			// not be null.
			this.Origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)
				source.Origin.__getDeepCopy(GlobalContext);
			this.Rotation = (float)source.Rotation;
			this.Scale = (float)source.Scale;
			this.Depth = (float)source.Depth;
		}
		
		/// <summary>
		/// Each float is cast to long before mixing, so fractions are lost: a Rotation of 0.2 or
		/// 0.9 contributes 0. The terms are folded in a fixed order, and each step rotates the
		/// running total.
		/// </summary>
		public virtual long __checksum()
		{
			long retValue = (long)0;
			// Origin's checksum goes in first, so it passes through all four of the rotations by 3
			// that follow the terms.
			retValue += __Predefined.__Rotate.ror((long)this.Origin.__checksum(), 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			retValue += __Predefined.__Rotate.ror((long)this.Rotation, 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			retValue += __Predefined.__Rotate.ror((long)this.Scale, 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			retValue += __Predefined.__Rotate.ror((long)this.Depth, 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			return retValue;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Both flags are ignored, the result is always false, and every field is rebuilt by
			// __init.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D Origin;
		public float Rotation;
		public float Scale;
		public float Depth;
	}
}
