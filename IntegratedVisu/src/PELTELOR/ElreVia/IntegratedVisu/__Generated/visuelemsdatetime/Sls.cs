#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using System;
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Holds one Int64 value that resets to 0.
/// </summary>
public class Sls  {

		
		//Local Variables
		public Int64 ane;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Sls (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// The cast throws InvalidCastException unless the context is a __GlobalContext.
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Leaves ane at the Int64 default 0, the same value __init sets, so an instance from here
		/// matches a reset one.
		/// </summary>
		public Sls () {
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			Int64 __ane_INITPART0 = 0;
			ane = __ane_INITPART0;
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
			// Uses the parameterless constructor, which skips the reset that __MOVE would
			// overwrite anyway.
			Sls __TMPInst = new Sls();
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
			Sls __ObjToMove = (Sls)obj;
			
			Sls __MOVETMPInst = __ObjToMove;
			// A field missing here would keep its Int64 default in copies, not its __init value,
			// because this copy path skips __init.
			ane = __MOVETMPInst.ane;
		}
		#endregion
		#region ARM
		
		/// <summary>
		/// Always returns false. Sets ane back to 0 through __init.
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
