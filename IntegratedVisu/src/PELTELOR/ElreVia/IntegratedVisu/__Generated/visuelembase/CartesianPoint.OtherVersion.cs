/*
 * Stores a 2D point as float X and Y, fills it directly or from polar form, and converts it to
 * integer screen pixels. The constructor runs Reset, which runs __init to zero both coordinates.
 * __getDeepCopy builds such a zeroed instance and then copies X and Y into it through __MOVE.
 * SetFromPolar and ToIntPoint deep-copy their argument before reading it, so they work on a
 * snapshot and leave the caller's object unchanged. Every setter returns false and only writes
 * fields.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	///<summary>cartesian position</summary>
	public  partial class CartesianPoint
	{
		public float X;//= 0;
		
		public float Y;//= 0;
		
		
		public CartesianPoint(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			X = 0;
			Y = 0;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext global = (__GlobalContext)GlobalContext;
			CartesianPoint __this = new CartesianPoint (GlobalContext);
			__this.__MOVE(this,GlobalContext);
			return __this;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			CartesianPoint __obj = (CartesianPoint) obj;
			X = __obj.X;
			Y = __obj.Y;
		}
		#region Actions
		/// <summary>
		/// Both flags are ignored and the result is always false; the only effect is that X and Y
		/// are zeroed.
		/// </summary>
		public  virtual bool Reset(bool retain, bool copyMode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			{
			}
			return result;
		}
		
		
		/// <summary>
		/// The body is empty, so calling it changes nothing.
		/// </summary>
		public  virtual void Cleanup(IGlobalContext GlobalContext){
		}
		
		/// <summary>
		/// Math.Cos and Math.Sin read Angle as radians. Example: length 2 and angle 0 give (2,0).
		/// </summary>
		public  virtual bool SetFromPolar(PolarVector polar,IGlobalContext GlobalContext){
			polar = (PolarVector)polar.__getDeepCopy( GlobalContext );
			bool result = false;
			// GetLength and GetAngle are called again for each coordinate, and the cosine and sine
			// are narrowed to float before the multiply.
			X = (float)(polar.GetLength( GlobalContext )*(float)System.Math.Cos((double)polar.GetAngle( GlobalContext )));
			Y = (float)(polar.GetLength( GlobalContext )*(float)System.Math.Sin((double)polar.GetAngle( GlobalContext )));
			return result;
		}
		
		/// <summary>
		/// Writes both coordinates with no range check and always returns false.
		/// </summary>
		public  virtual bool Set(float x,float y,IGlobalContext GlobalContext){
			bool result = false;
			X = x;
			Y = y;
			return result;
		}
		
		public  virtual float GetY(IGlobalContext GlobalContext){
			float result = 0;
			result = Y;
			return result;
		}
		
		/// <summary>
		/// Converts to screen pixels relative to origin. X is added, but Y is subtracted from
		/// origin.Y because screen Y grows downward. Example: X=3, Y=4, origin (100,50) gives
		/// (103,46).
		/// </summary>
		public  virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ToIntPoint(CartesianPoint origin,IGlobalContext GlobalContext){
			origin = (CartesianPoint)origin.__getDeepCopy( GlobalContext );
			// This VisuPoint is replaced at the end by a deep copy of says, so the instance
			// created here is never returned.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			float dumX = 0;
			float dumY = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint says = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// Both sums read the snapshot of origin through its getters rather than through its
			// fields.
			dumX = X+origin.GetX( GlobalContext );
			dumY = origin.GetY( GlobalContext )-Y;
			// The int cast truncates toward zero, so adding or subtracting 0.5 by sign rounds half
			// away from zero. Example: 2.5 becomes 3 and -2.5 becomes -3. Zero takes the else
			// branch, and (int)(-0.5) is still 0.
			if( dumX > 0 )            {
				// The rounded int passes through DINT_TO_INT before it is stored in the VisuPoint.
				says.X = __ConversionFunctions.DINT_TO_INT ( (int)(dumX+0.5f) );
			}
			else            {
				says.X = __ConversionFunctions.DINT_TO_INT ( (int)(dumX-0.5f) );
			}
			if( dumY > 0 )            {
				says.Y = __ConversionFunctions.DINT_TO_INT ( (int)(dumY+0.5f) );
			}
			else            {
				says.Y = __ConversionFunctions.DINT_TO_INT ( (int)(dumY-0.5f) );
			}
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)says.__getDeepCopy( GlobalContext );
			return result;
		}
		
		
		/// <summary>
		/// Changes only X; Y keeps its value.
		/// </summary>
		public  virtual bool SetX(float x,IGlobalContext GlobalContext){
			bool result = false;
			X = x;
			return result;
		}
		
		public  virtual bool SetY(float y,IGlobalContext GlobalContext){
			bool result = false;
			Y = y;
			return result;
		}
		
		public  virtual float GetX(IGlobalContext GlobalContext){
			float result = 0;
			result = X;
			return result;
		}
		#endregion
	}
}
