/*
 * Ria holds three visual-element members, one Ea and two Ed, and Rid holds trace buffers that
 * start empty. Both classes build their state through arm, which runs __init, so every member
 * exists as soon as the constructor returns. For Ria, Initialize must run after construction to
 * load qzm from the global context and to set the two Ed members. Calling arm again later rebuilds
 * the members and discards those settings. The getters rib, qzq and qzr return objects obtained
 * through __getDeepCopy rather than the stored fields.
 */
using System;
using _3S.ElreVia.VisuInterfaceExtensions;
using _3S.ElreVia.VisuInterfaceExtensions.Trace;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

#line 4 "CFC_St_Trace_trace.st"

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class Ria
	{
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea qzm;
		
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed qzn;
		
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed jug;
		
		public Ria(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException unless GlobalContext is the concrete
			// __GlobalContext, so construction with any other IGlobalContext implementation fails
			// here.
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Creates fresh Ea and Ed instances and replaces any earlier ones; their fields keep
		/// whatever the Ea and Ed constructors set until Initialize runs.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			qzm = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			qzn = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			jug = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
		}

		/// <summary>
		/// The new Ria first gets default members from its constructor, and then __MOVE overwrites
		/// each one with the source member's __getDeepCopy result.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Ria __deepCopy = new Ria(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		/// <summary>
		/// Expects obj to be a Ria whose members are all non-null, because it calls __getDeepCopy
		/// on each; an object of any other type throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ria __deepCopy = (Ria)obj;
			qzm = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)__deepCopy.qzm.__getDeepCopy(GlobalContext);
			qzn = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)__deepCopy.qzn.__getDeepCopy(GlobalContext);
			jug = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)__deepCopy.jug.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Always returns false; its only effect is to re-run __init, which resets all three
		/// members.
		/// </summary>
		public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			#line 60 "CFC_St_Trace_trace.st"
			bool arm = false;
			#line 60 "CFC_St_Trace_trace.st"
			return arm;
		} 

		public virtual void Initialize(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			#line 34 "CFC_St_Trace_trace.st"
			// The mask keeps only the low 32 bits, so a wider value such as 0x100000005 becomes 5;
			// qzm must already exist, so construction has to come before this call.
			qzm.agp = __globalContext.Visuelembase.E.apw & 4294967295L;
			#line 34 "CFC_St_Trace_trace.st"
			qzm.qv = __globalContext.Visuelembase.E.apv & 4294967295L;
			#line 39 "CFC_St_Trace_trace.st"
			// qzn and jug receive the same three values: vi is 1, and agw and agx are 0.
			qzn.vi = 1;
			#line 40 "CFC_St_Trace_trace.st"
			qzn.agw = 0;
			#line 41 "CFC_St_Trace_trace.st"
			qzn.agx = 0; 
			#line 44 "CFC_St_Trace_trace.st"
			jug.vi = 1; 
			#line 45 "CFC_St_Trace_trace.st"
			jug.agw = 0; 
			#line 46 "CFC_St_Trace_trace.st"
			jug.agx = 0;
		}

		/// <summary>
		/// Returns the result of applying __getDeepCopy to jug and then again to that result, so
		/// callers receive whatever Ed's copy produces rather than the jug reference.
		/// </summary>
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed rib(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			#line 48 "CFC_St_Trace_trace.st"
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed rib = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			#line 48 "CFC_St_Trace_trace.st"
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			#line 48 "CFC_St_Trace_trace.st"
			copy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)jug.__getDeepCopy(GlobalContext));
			#line 48 "CFC_St_Trace_trace.st"
			rib = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)copy.__getDeepCopy(GlobalContext));
			#line 48 "CFC_St_Trace_trace.st"
			return rib;
		}

		/// <summary>
		/// Uses the same two-step __getDeepCopy as rib, starting from qzm.
		/// </summary>
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea qzq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			#line 49 "CFC_St_Trace_trace.st"
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea qzq = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			#line 49 "CFC_St_Trace_trace.st"
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			#line 49 "CFC_St_Trace_trace.st"
			copy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)qzm.__getDeepCopy(GlobalContext));
			#line 49 "CFC_St_Trace_trace.st"
			qzq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)copy.__getDeepCopy(GlobalContext));
			#line 49 "CFC_St_Trace_trace.st"
			return qzq;
		} 

		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} 

		/// <summary>
		/// Uses the same two-step pattern, starting from qzn, whose values come from Initialize
		/// unless they have been changed since.
		/// </summary>
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed qzr(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			#line 53 "CFC_St_Trace_trace.st"
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed qzr = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			#line 53 "CFC_St_Trace_trace.st"
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
			#line 53 "CFC_St_Trace_trace.st"
			copy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)qzn.__getDeepCopy(GlobalContext));
			#line 53 "CFC_St_Trace_trace.st"
			qzr = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)copy.__getDeepCopy(GlobalContext));
			#line 53 "CFC_St_Trace_trace.st"
			return qzr;
		}
	}
}

#line 4 "CFC_St_Trace_trace.st"
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	#line 86 "CFC_St_Trace_trace.st"
	/// <summary>
	/// Rid starts with null arrays, rih at 0 and rii false; the arrays must be assigned before any
	/// element is read.
	/// </summary>
	public class Rid {

		public _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] rie;
		
		public System.Single[] rif;
		
		public System.Boolean[] rig;
		
		public System.Int16 rih;
		
		public System.Boolean rii;

		public Rid(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			rie = null;
			rif = null;
			rig = null;
			rih = 0;
			rii = false;
		}

		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Rid __deepCopy = new Rid(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		/// <summary>
		/// The three arrays are assigned by reference, so the source and this instance share the
		/// same array objects, and an element written through either is seen by both; only the
		/// scalar fields are independent values.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rid __deepCopy = (Rid)obj;
			rie = (_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[])__deepCopy.rie;
			rif = (System.Single[])__deepCopy.rif;
			rig = (System.Boolean[])__deepCopy.rig;
			rih = (System.Int16)__deepCopy.rih;
			rii = (System.Boolean)__deepCopy.rii;
		}

		public virtual bool arm(bool dbb, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			#line 99 "CFC_St_Trace_trace.st"
			bool arm = false;
			#line 99 "CFC_St_Trace_trace.st"
			return arm;
		}
	}
}
