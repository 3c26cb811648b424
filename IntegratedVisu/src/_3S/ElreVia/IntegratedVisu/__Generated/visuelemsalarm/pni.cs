/*
 * Pni is a record that mixes plain counters and flags with nested objects: a V, an Em, a Ddv and a
 * four-slot array of Jdj. __init, run by the constructor through arm, allocates each nested object
 * anew and fills array slots 0 to 3 one by one. __getDeepCopy builds such an initialized instance,
 * and __MOVE then replaces V, Em and Ddv with copies from the source objects' own __getDeepCopy.
 * The Jdj array is instead copied into the existing one rather than reassigned.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System.Windows.Forms;
	using _3S.ElreVia.Forms.VisuElements;
	using _3S.ElreVia.LogicalVar;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.Utils;
	
	public class Pni
	{
		
		public global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V jcw;
		
		public int pnj;
		
		public bool pmc;
		
		public bool pnk;
		
		public int pnl;
		
		public short jdb;
		
		public short jdd;
		
		public short pnm;
		
		public global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em jdg;
		
		public global::_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jdj[] jdh;
		
		public global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ddv jdf;
		
		public bool pnn;
		
		public int pno;
		
		public bool pnp;
		
		public bool pnq;
		
		public Pni(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			jcw = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
			pnj = 0;
			pmc = false;
			pnk = false;
			pnl = 0;
			jdb = 0;
			jdd = 0;
			pnm = 0;
			jdg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
			// The array comes from __CREATE_32 with dimension 4, and the writes at indices 0 to 3
			// below need at least four slots.
			jdh = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_32(new int[] {
						4}, GlobalContext);
			jdh[0] = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jdj(GlobalContext);
			jdh[1] = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jdj(GlobalContext);
			jdh[2] = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jdj(GlobalContext);
			jdh[3] = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jdj(GlobalContext);
			jdf = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ddv(GlobalContext);
			pnn = false;
			pno = 0;
			pnp = false;
			pnq = false;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			Pni tmpVar = new Pni(GlobalContext);
			tmpVar.__MOVE(this, GlobalContext);
			return tmpVar;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Pni src = ((Pni)(obj));
			// src.jcw, src.jdg and src.jdf must be non-null, since each is copied through its own
			// __getDeepCopy. __init sets all three, but the public fields can be reassigned from
			// outside.
			jcw = ((global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(src.jcw.__getDeepCopy(GlobalContext)));
			pnj = src.pnj;
			pmc = src.pmc;
			pnk = src.pnk;
			pnl = src.pnl;
			jdb = src.jdb;
			jdd = src.jdd;
			pnm = src.pnm;
			jdg = ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(src.jdg.__getDeepCopy(GlobalContext)));
			// The target keeps its own jdh array, so __MOVE needs this.jdh allocated, which the
			// constructor's __init provides.
			global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(src.jdh, this.jdh, GlobalContext);
			jdf = ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ddv)(src.jdf.__getDeepCopy(GlobalContext)));
			pnn = src.pnn;
			pno = src.pno;
			pnp = src.pnp;
			pnq = src.pnq;
		}
		
		/// <summary>
		/// Rerunning __init replaces all nested objects and the array, not just the scalar fields,
		/// and the method returns false whatever the flags.
		/// </summary>
		public virtual bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
