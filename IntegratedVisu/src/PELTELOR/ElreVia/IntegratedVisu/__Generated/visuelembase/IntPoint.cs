/*
 * Integer X/Y pair with reset and copy support, both coordinates starting at 0.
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
	public class IntPoint
	{
		public IntPoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Skips Reset, leaving X and Y at the default 0; __getDeepCopy uses it because __MOVE
		/// overwrites both fields at once.
		/// </summary>
		public IntPoint()
		{
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.X = (int)0;
			this.Y = (int)0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint _IntPoint = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint();
			_IntPoint.__MOVE(this, GlobalContext);
			return _IntPoint;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint)obj;
			// Both fields are plain ints, so the copy holds no reference back to the source.
			this.X = (int)source.X;
			this.Y = (int)source.Y;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The flags are ignored; Reset sets both coordinates to 0 and returns false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public int X;
		public int Y;
	}
}
