/*
 * Provides three CNC math types: a 3D vector of doubles, a cross-product block that computes v =
 * v1 × v2 when __main runs, and a polynomial holding a degree and an array of 11 coefficients. In
 * all three, the context-taking constructor calls FB_Init, which calls __init to set up the
 * fields. __getDeepCopy creates a new instance and has its __MOVE pull the fields from the source.
 * Smc_crossproduct deep-copies each of its vectors on move, so the copy holds its own vector
 * objects.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3basic {
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.CNCBase;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.CNCMemoryConfiguration;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.CNCMonitoring;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.CNCTrafoKinematics;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_CncDiagnosis;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_CncMMC;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_CncPathProcessing;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_CncPLCInterpreter;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_CncTrafoKinematics;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_DiagHistory;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_MMC;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.SMC_RetainDataBuffer;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3basic;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
	
	#pragma warning disable 109
	#pragma warning disable 108
	#pragma warning disable 67
	#pragma warning disable 219
	#pragma warning disable 169
	
	
	public class Smc_crossproduct
	{
		public Smc_crossproduct(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			// Both flags are passed as false and the returned value is discarded; the call exists
			// only to run __init.
			this.FB_Init(false, false, globalContext);
		}
		
		public Smc_vector3d v1;
		public Smc_vector3d v2;
		/// <summary>
		/// Result vector written by __main; v1 and v2 are its inputs and are only read.
		/// </summary>
		public Smc_vector3d v;
		
		public virtual void __init(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.v1 = new Smc_vector3d(globalContext);
			this.v2 = new Smc_vector3d(globalContext);
			this.v = new Smc_vector3d(globalContext);;
		}
		
		public virtual object __getDeepCopy(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_crossproduct __deepCopy = new Smc_crossproduct(globalContext);
			__deepCopy.__MOVE(this, globalContext);
			return __deepCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext globalContext) {
			Smc_crossproduct source = (Smc_crossproduct)obj;
			// Replaces the vectors allocated by the constructor with fresh copies, so later
			// changes to the source's vectors do not show up in this instance.
			this.v1 = (Smc_vector3d)source.v1.__getDeepCopy(globalContext);
			this.v2 = (Smc_vector3d)source.v2.__getDeepCopy(globalContext);
			this.v = (Smc_vector3d)source.v.__getDeepCopy(globalContext);
		}
		
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext) {
			this.__init(globalContext);
			bool __result = false;
			return __result;
		}
		
		public virtual void __main(IGlobalContext globalContext) {
			// Standard cross product, for example v1 = (1,0,0) and v2 = (0,1,0) give dx = 0·0 −
			// 0·1 = 0, dy = 0·0 − 1·0 = 0, dz = 1·1 − 0·0 = 1, so v = (0,0,1). If v were the same
			// object as v1 or v2, the dx written here would feed into the dy and dz lines.
			this.v.dx = ((double)(this.v1.dy * this.v2.dz - this.v1.dz * this.v2.dy));
			this.v.dy = ((double)(this.v1.dz * this.v2.dx - this.v1.dx * this.v2.dz));
			this.v.dz = ((double)(this.v1.dx * this.v2.dy - this.v1.dy * this.v2.dx));
		}
	}
	
	
	
	
	public class Smc_polynomial
	{
		public Smc_polynomial(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		
		/// <summary>
		/// Starts at 0 in __init; no code in this file reads it.
		/// </summary>
		public short deg;
		public double[] ad;
		
		public virtual void __init(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.deg = ((short)(0));
			// Sized by the dimension list { 11 }, so the indices run 0 to 10.
			this.ad = __ArrayCopy.__CREATE_0(new int[] { 11 }, globalContext);;
		}
		
		public virtual object __getDeepCopy(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_polynomial __deepCopy = new Smc_polynomial(globalContext);
			__deepCopy.__MOVE(this, globalContext);
			return __deepCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext globalContext) {
			Smc_polynomial source = (Smc_polynomial)obj;
			this.deg = source.deg;
			// this.ad is passed as the target rather than reassigned, so this instance keeps the
			// array reference created in its own __init.
			__ArrayCopy.__MOVE(source.ad, this.ad, globalContext);
		}
		
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext) {
			this.__init(globalContext);
			bool __result = false;
			return __result;
		}
	}
	
	
	
	public class Smc_vector3d {
		public Smc_vector3d(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		
		/// <summary>
		/// Skips FB_Init; __getDeepCopy uses it because __MOVE overwrites dx, dy and dz straight
		/// afterwards.
		/// </summary>
		public Smc_vector3d() {}
		
		public double dx;
		public double dy;
		public double dz;
		
		public virtual void __init(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			// Every new vector starts at the origin, so a fresh Smc_crossproduct yields (0,0,0)
			// until its inputs are set.
			this.dx = ((double)(0.0));
			this.dy = ((double)(0.0));
			this.dz = ((double)(0.0));;
		}
		
		public virtual object __getDeepCopy(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_vector3d __deepCopy = new Smc_vector3d();
			__deepCopy.__MOVE(this, globalContext);
			return __deepCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext globalContext) {
			Smc_vector3d source = (Smc_vector3d)obj;
			this.dx = source.dx;
			this.dy = source.dy;
			this.dz = source.dz;
		}
		
		/// <summary>
		/// The flags are ignored and the result is always false.
		/// </summary>
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext) {
			this.__init(globalContext);
			bool __result = false;
			return __result;
		}
	}
}
