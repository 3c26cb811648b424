/*
 * Float X/Y point with reset, copy and checksum support. The GlobalContext constructor sets both
 * coordinates to 0 through Reset. The parameterless constructor serves __getDeepCopy, whose __MOVE
 * sets both fields straight away.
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
	public class Point2D
	{
		public Point2D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Skips Reset, leaving both coordinates at the default 0.
		/// </summary>
		public Point2D()
		{
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.X = (float)0;
			this.Y = (float)0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D _Point2D = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D();
			_Point2D.__MOVE(this, GlobalContext);
			return _Point2D;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)obj;
			this.X = (float)source.X;
			this.Y = (float)source.Y;
		}
		
		public virtual long __checksum()
		{
			long retValue = (long)0;
			// (long)this.X truncates toward zero, so X = 2.2 and X = 2.7 both feed 2 into the
			// checksum and only the whole-number part counts.
			retValue += __Predefined.__Rotate.ror((long)this.X, 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			// Y is mixed in after X in the same way: ror with 2 on the coordinate, then ror with 3
			// on the sum.
			retValue += __Predefined.__Rotate.ror((long)this.Y, 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			return retValue;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The flags are ignored; Reset zeroes both coordinates and returns false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public float X;
		public float Y;
	}
}
