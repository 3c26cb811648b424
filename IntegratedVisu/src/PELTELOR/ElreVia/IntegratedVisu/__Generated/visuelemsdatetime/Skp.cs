#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Holds a flag that resets to true and a Bpw reference that resets to null.
/// </summary>
public class Skp  {

		
		//Local Variables
		public bool skq;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bpw skr;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Skp (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The cast throws InvalidCastException unless the context is a __GlobalContext.
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			skq = true;
			// skr starts null, so readers must allow for no Bpw until one is assigned or moved in.
			skr = null;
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
			// There is no parameterless constructor, so the copy first runs a full reset that
			// __MOVE then overwrites.
			Skp __TMPInst = new Skp(GlobalContext);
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
			Skp __ObjToMove = (Skp)obj;
			
			Skp __MOVETMPInst = __ObjToMove;
			skq = __MOVETMPInst.skq;
			// Only the reference is copied. Source and target share one Bpw object afterwards, so
			// a change made through one shows in the other.
			skr = __MOVETMPInst.skr;
		}
		#endregion
		#region ARM
		
		/// <summary>
		/// Always returns false. Resets both fields through __init.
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
