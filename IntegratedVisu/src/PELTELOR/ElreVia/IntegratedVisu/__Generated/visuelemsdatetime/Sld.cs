#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using System;
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Holds one Int16 and three Int64 values. A reset sets sle to 4 and the rest to 0.
/// </summary>
public class Sld  {

		
		//Local Variables
		public Int16 sle;
		public Int64 slf;
		public Int64 slg;
		public Int64 ops;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Sld (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			Int16 __sle_INITPART0 = 4;
			// sle is the only field with a non-zero start. Without this line, a new instance would
			// hold the Int16 default 0 instead of 4.
			sle = __sle_INITPART0;
			Int64 __slf_INITPART1 = 0;
			slf = __slf_INITPART1;
			Int64 __slg_INITPART2 = 0;
			slg = __slg_INITPART2;
			Int64 __ops_INITPART3 = 0;
			ops = __ops_INITPART3;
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
			// The constructor resets all four fields to 4, 0, 0 and 0, and __MOVE then overwrites
			// them. All are values, so the copy shares nothing with the source.
			Sld __TMPInst = new Sld(GlobalContext);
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
			Sld __ObjToMove = (Sld)obj;
			
			Sld __MOVETMPInst = __ObjToMove;
			// A field missing from this list would carry its reset value into copies instead of
			// the source's value.
			sle = __MOVETMPInst.sle;
			slf = __MOVETMPInst.slf;
			slg = __MOVETMPInst.slg;
			ops = __MOVETMPInst.ops;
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
