#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Pairs an __IecString with a Sla child.
/// </summary>
public class Sky  {

		
		//Local Variables
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString inj;
		public Sla skz;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Sky (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			// Each reset creates a new string instance rather than clearing the old one.
			// References taken before a reset keep the old object.
			inj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
			skz = new Sla(GlobalContext);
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
			// Constructing with the context matters, because __MOVE writes into inj, which must
			// already exist.
			Sky __TMPInst = new Sky(GlobalContext);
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
			Sky __ObjToMove = (Sky)obj;
			
			Sky __MOVETMPInst = __ObjToMove;
			// This fills the target's own string object instead of taking the source's reference.
			// A null target inj throws NullReferenceException.
			inj.__MOVE(__MOVETMPInst.inj);
			// skz gets its own copy. A null source skz throws NullReferenceException after inj has
			// already been changed.
			skz = (Sla)__MOVETMPInst.skz.__getDeepCopy(GlobalContext);
		}
		#endregion
		#region ARM
		
		/// <summary>
		/// Always returns false. Replaces both fields through __init.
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
