/*
 * Defines Nuw, which holds an Ea in nux and an Ed in nuy, fills them in Initialize, and hands out
 * independent copies through nvb and nvc. It also defines Nve, which holds three Ij objects. Both
 * classes follow the same lifecycle: the constructor calls arm, arm calls __init to create fresh
 * members, and __getDeepCopy builds a new instance whose members __MOVE replaces with deep copies.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using _3S.ElreVia.VisuInterfaceExtensions.Trace;
	using _3S.ElreVia.BinaryValue;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemcallback;
	using _3S.ElreVia.IntegratedVisu.__Generated;
	using System.Windows;
	using _3S.ElreVia.VisuInterface;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.IntegratedVisu.__Generated.elreviaagent;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;
	using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelib;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
	public class Nuw {
		/// <summary>
		/// Filled by Initialize and read only through the copies nvb returns.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea nux;
		/// <summary>
		/// Filled by Initialize and read only through the copies nvc returns.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed nuy;
		public Nuw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		/// <summary>
		/// Creates fresh members, so values set by an earlier Initialize are lost if arm runs
		/// again.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.nux = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			this.nuy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
		}
		
		#region __CGINTERN 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nuw __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nuw(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// Deep-copies both members, so the copy and the source share neither object.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nuw dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nuw)obj;
			this.nux = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)(dcfbvar0.nux).__getDeepCopy(GlobalContext);
			this.nuy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)(dcfbvar0.nuy).__getDeepCopy(GlobalContext);
		}
		#endregion
		
		/// <summary>
		/// Always returns false; its only effect is __init.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Must run after construction, since __init leaves both members in their default state.
		/// </summary>
		public virtual void Initialize(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			// The mask keeps only the low 32 bits; for example, a source value of 0x100000005 is
			// stored as 5.
			nux.qv = (long)(__globalcontext.Visuelembase.E.apv & 4294967295);
			// Sets vi, agw and agx on nuy to the fixed values 1, 1 and 0.
			nuy.vi = (ushort)1;
			nuy.agw = (long)1;
			nuy.agx = (long)0;
		}
		
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea nvb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			// The first deep copy is copied again below, so the caller gets an object that shares
			// nothing with nux.
			copy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)(this.nux).__getDeepCopy(GlobalContext) );
			result = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)(copy).__getDeepCopy(GlobalContext) );
			return result;
		}
		
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed nvc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			// The same double-copy pattern as nvb, applied to nuy.
			copy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)(this.nuy).__getDeepCopy(GlobalContext) );
			result = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)(copy).__getDeepCopy(GlobalContext) );
			return result;
		}
	}
	public class Nve {
		/// <summary>
		/// nvf, nvg and nvh are created as separate instances and deep-copied one by one in __MOVE.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij nvf;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij nvg;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij nvh;
		public Nve(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.nvf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
			this.nvg = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
			this.nvh = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
		}
		
		#region __CGINTERN 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nve __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nve(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// Each Ij is copied through its own __getDeepCopy; the cast throws InvalidCastException if
		/// obj is not an Nve.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nve dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nve)obj;
			this.nvf = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)(dcfbvar0.nvf).__getDeepCopy(GlobalContext);
			this.nvg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)(dcfbvar0.nvg).__getDeepCopy(GlobalContext);
			this.nvh = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)(dcfbvar0.nvh).__getDeepCopy(GlobalContext);
		}
		#endregion
		
		/// <summary>
		/// Always returns false; calling it again replaces all three Ij fields with new instances.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
	}
}
