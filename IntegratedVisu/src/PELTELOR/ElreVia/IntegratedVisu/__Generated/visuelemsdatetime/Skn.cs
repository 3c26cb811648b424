#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Holds one flag. A reset sets it to false, and a move copies it by value.
/// </summary>
public class Skn  {

		
		//Local Variables
		public bool ifl;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Skn (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The cast throws InvalidCastException unless the context is a __GlobalContext. A null
			// context passes the cast.
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Leaves ifl at the bool default false, the same value __init sets, so an instance from
		/// here matches a reset one.
		/// </summary>
		public Skn () {
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			ifl = false;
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
			// The parameterless constructor is enough here, because __MOVE overwrites the only
			// field straight after.
			Skn __TMPInst = new Skn();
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
			// A non-Skn obj throws InvalidCastException here. A null obj passes the cast but
			// throws NullReferenceException on the read below.
			Skn __ObjToMove = (Skn)obj;
			
			Skn __MOVETMPInst = __ObjToMove;
			// A field missing from this list would keep its bool default in copies, because
			// __getDeepCopy skips __init.
			ifl = __MOVETMPInst.ifl;
		}
		#endregion
		#region ARM
		
		/// <summary>
		/// Always returns false. It resets every field through __init, so calling it on a live
		/// instance discards its state.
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
