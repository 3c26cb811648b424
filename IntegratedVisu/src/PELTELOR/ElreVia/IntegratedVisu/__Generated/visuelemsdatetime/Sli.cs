#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using System;
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Holds two Int16, one Int64 and a flag. Their defaults are 2, 4278190080, 1 and false.
/// </summary>
public class Sli  {

		
		//Local Variables
		public Int16 slj;
		public Int64 ane;
		public Int16 vi;
		public bool ifc;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Sli (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			Int16 __slj_INITPART0 = 2;
			slj = __slj_INITPART0;
			// 4278190080 is 0xFF000000, which is above Int32.MaxValue 2147483647. It stays
			// positive only in a 64-bit field; cast to Int32, it becomes -16777216.
			Int64 __ane_INITPART1 = 4278190080L;
			ane = __ane_INITPART1;
			Int16 __vi_INITPART2 = 1;
			vi = __vi_INITPART2;
			bool __ifc_INITPART3 = false;
			ifc = __ifc_INITPART3;
			#pragma warning restore 219
		}
		#endregion
		#region Deep-Copy

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns a deep-copy of the current instance
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public virtual object __getDeepCopy (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// The constructor resets all four fields, and __MOVE then overwrites them. All are
			// values, so nothing is shared with the source.
			Sli __TMPInst = new Sli(GlobalContext);
			__TMPInst.__MOVE(this, GlobalContext);
			return __TMPInst;
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Sets the current instance with the values of the instance given in the parameter
		/// </summary>
		/// <param name="obj">The source object containing the new values for the current instance</param>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Sli __ObjToMove = (Sli)obj;
			
			Sli __MOVETMPInst = __ObjToMove;
			// A field missing from this list would carry its reset value into copies instead of
			// the source's value.
			slj = __MOVETMPInst.slj;
			ane = __MOVETMPInst.ane;
			vi = __MOVETMPInst.vi;
			ifc = __MOVETMPInst.ifc;
		}
		#endregion
		#region ARM
		
		/// <summary>
		/// Always returns false. Resets all four fields through __init.
		/// </summary>
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			
			bool __retVal = false;
			
			
			
			
			return (__retVal);
		}
		#endregion
	}
}
#pragma warning restore 108
