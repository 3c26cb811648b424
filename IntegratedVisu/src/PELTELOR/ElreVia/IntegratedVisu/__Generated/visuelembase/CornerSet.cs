/*
 * Holds four Point2D corners and folds them into one checksum. __init allocates a four-slot array
 * through __ArrayCopy.__CREATE_2 and fills every slot with a new point at (0, 0), so after
 * construction or Reset each index from 0 to 3 holds a point. Copies go through __getDeepCopy,
 * which builds a fresh set and hands both arrays to __ArrayCopy.__MOVE.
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
	public class CornerSet
	{
		public CornerSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CornerSet self = this;
			int[] dimensions = new int[1];
			// The size 4 is what makes indices 0 to 3 valid in __checksum; changing it means
			// changing that method as well.
			dimensions[0] = (int)4;
			self.Corners = __Predefined.__ArrayCopy.__CREATE_2(dimensions, GlobalContext);
			this.Corners[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			this.Corners[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			this.Corners[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			this.Corners[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CornerSet _CornerSet = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CornerSet(GlobalContext);
			_CornerSet.__MOVE(this, GlobalContext);
			return _CornerSet;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CornerSet source = 
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CornerSet)obj;
			// Copying is left to __ArrayCopy.__MOVE, with the source array first and this
			// instance's array second; the destination already holds four points from the
			// constructor.
			__Predefined.__ArrayCopy.__MOVE(source.Corners, this.Corners, GlobalContext);
		}
		
		public virtual long __checksum()
		{
			long retValue = (long)0;
			// Corners are mixed in index order 0 to 3: each corner's checksum goes through ror
			// with 2 and 32 and is added, then the running sum goes through ror with 3 and 32
			// before the next corner.
			retValue += __Predefined.__Rotate.ror((long)this.Corners[0].__checksum(), 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			retValue += __Predefined.__Rotate.ror((long)this.Corners[1].__checksum(), 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			retValue += __Predefined.__Rotate.ror((long)this.Corners[2].__checksum(), 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			retValue += __Predefined.__Rotate.ror((long)this.Corners[3].__checksum(), 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			return retValue;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// __init assigns a new Corners array with new points, replacing any earlier array; the
			// flags are ignored and the result is false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		/// <summary>
		/// Holds four entries after __init.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] Corners;
	}
}
