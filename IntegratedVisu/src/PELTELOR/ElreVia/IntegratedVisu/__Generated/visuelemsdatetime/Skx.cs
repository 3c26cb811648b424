#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using PELTELOR.ElreVia.ConvertedIECCode;


/// <summary>
/// Owns six child objects. A reset builds each one anew, and a move replaces each with what that
/// child's own __getDeepCopy returns.
/// </summary>
public class Skx  {

		
		//Local Variables
		public Sky inh;
		public Sld slc;
		public Sli slh;
		public Sln slm;
		public Sls slr;
		public Jba izt;

		#region Constructor

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor for POU-Instances
		/// </summary>
		/// <param name="GlobalContext">The Global Variables of the current configuration (needed for access to the global variables of the configuration)</param>
		//////////////////////////////////////////////////////////////////////////////
		public Skx (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Runs the reset through arm, so every child exists before the constructor returns.
			arm(false, false, GlobalContext);
		}
		#endregion
		#region Init
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			
			#pragma warning disable 219
			// Every child gets the same context and runs its own reset in its constructor.
			inh = new Sky(GlobalContext);
			slc = new Sld(GlobalContext);
			slh = new Sli(GlobalContext);
			slm = new Sln(GlobalContext);
			slr = new Sls(GlobalContext);
			izt = new Jba(GlobalContext);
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
			// The constructor builds six default children that __MOVE replaces at once. Each copy
			// therefore constructs every child more than once.
			Skx __TMPInst = new Skx(GlobalContext);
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
			Skx __ObjToMove = (Skx)obj;
			
			Skx __MOVETMPInst = __ObjToMove;
			// Every source child must be non-null. If one is null, the call throws
			// NullReferenceException and leaves the children above it already replaced.
			inh = (Sky)__MOVETMPInst.inh.__getDeepCopy(GlobalContext);
			slc = (Sld)__MOVETMPInst.slc.__getDeepCopy(GlobalContext);
			slh = (Sli)__MOVETMPInst.slh.__getDeepCopy(GlobalContext);
			slm = (Sln)__MOVETMPInst.slm.__getDeepCopy(GlobalContext);
			slr = (Sls)__MOVETMPInst.slr.__getDeepCopy(GlobalContext);
			// The cast throws InvalidCastException if a child's __getDeepCopy returns another
			// type.
			izt = (Jba)__MOVETMPInst.izt.__getDeepCopy(GlobalContext);
		}
		#endregion
		#region ARM
		
		/// <summary>
		/// Always returns false. Rebuilds all six children through __init, dropping the old ones.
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
