/*
 * Holds plain state for two nested records: Sdp carries nine flags, three Sea records and three
 * ChildSlots containers, and each Sea carries two flags and two 16-bit values. Both types share
 * one lifecycle: the context constructor calls arm, which calls __init to reset every field and,
 * for Sdp, allocate fresh children. __getDeepCopy builds a new instance and fills it through
 * __MOVE, which copies flags by value and children through their own __getDeepCopy, so a copied
 * Sdp holds Sea objects separate from its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
 	
	#pragma warning restore 219
	public class Sdp 
	{		
		public bool sdq;
		public bool sdr;
		public bool sds;
		public bool sdt;
		public bool sdu;
		public bool sdv;
		public bool sdw;
		public bool sdx;
		public bool sdy;
		public Sea sdz;
		public Sea sef;
		public Sea seg;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots seh;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sei;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sej;
				
		 		
		/// <summary>
		/// The cast throws InvalidCastException if the context is any other IGlobalContext
		/// implementation; all field values come from arm.
		/// </summary>
		public Sdp (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	__GlobalContext globalContext = (	__GlobalContext) GlobalContext;
			arm ( false, false, GlobalContext); 
	}
		
		/// <summary>
		/// Children are replaced with new objects rather than cleared, so any outside reference to
		/// an old Sea or ChildSlots keeps its old values.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext globalContext = (	__GlobalContext)GlobalContext;
			this.sdq = false;
			this.sdr = false;
			this.sds = false;
			this.sdt = false;
			this.sdu = false;
			this.sdv = false;
			this.sdw = false;
			this.sdx = false;
			this.sdy = false;
			this.sdz = new Sea(GlobalContext);
			this.sef = new Sea(GlobalContext);
			this.seg = new Sea(GlobalContext);
			this.seh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.sei = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.sej = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			// This constructor already allocates six children through __init; __MOVE then replaces
			// all of them.
			Sdp result = new Sdp(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
	}
		/// <summary>
		/// obj must be an Sdp, or the cast throws, and its six child fields must be non-null, or
		/// the __getDeepCopy calls throw NullReferenceException.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext	 GlobalContext) {
	Sdp right = (Sdp)obj;
			this.sdq = right.sdq;
			this.sdr = right.sdr;
			this.sds = right.sds;
			this.sdt = right.sdt;
			this.sdu = right.sdu;
			this.sdv = right.sdv;
			this.sdw = right.sdw;
			this.sdx = right.sdx;
			this.sdy = right.sdy;
			this.sdz = (Sea) right.sdz.__getDeepCopy(GlobalContext);
			this.sef = (Sea) right.sef.__getDeepCopy(GlobalContext);
			this.seg = (Sea) right.seg.__getDeepCopy(GlobalContext);
			this.seh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) right.seh.__getDeepCopy(GlobalContext);
			this.sei = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) right.sei.__getDeepCopy(GlobalContext);
			this.sej = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) right.sej.__getDeepCopy(GlobalContext);
	}
		/// <summary>
		/// crm and baj are not read; each call resets the whole record through __init and returns
		/// false.
		/// </summary>
		public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext	 GlobalContext ) {
	__init(GlobalContext);
	bool result = false;
			
			return result;
	}
	}
 	public class Sea 
	{		
		public bool seb;
		public bool sec;
		public short sed;
		public short see;
				
		 		
		public Sea (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	__GlobalContext globalContext = (	__GlobalContext) GlobalContext;
			arm ( false, false, GlobalContext); 
	}
		
		/// <summary>
		/// Used by __getDeepCopy to skip __init: fields start at false and 0, the same values
		/// __init sets, and __MOVE overwrites all four anyway.
		/// </summary>
		public Sea () {			
	}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext globalContext = (	__GlobalContext)GlobalContext;
			this.seb = false;
			this.sec = false;
			this.sed = 0;
			this.see = 0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			Sea result = new Sea();
			result.__MOVE(this, GlobalContext);
			return result;
	}
		/// <summary>
		/// All four fields are value types, so this copy is complete and shares nothing with obj.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext	 GlobalContext) {
	Sea right = (Sea)obj;
			this.seb = right.seb;
			this.sec = right.sec;
			this.sed = right.sed;
			this.see = right.see;
	}
		/// <summary>
		/// Like Sdp.arm, this ignores both flags, resets through __init and always returns false.
		/// </summary>
		public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext	 GlobalContext ) {
	__init(GlobalContext);
	bool result = false;
			
			return result;
	}
	}
}
