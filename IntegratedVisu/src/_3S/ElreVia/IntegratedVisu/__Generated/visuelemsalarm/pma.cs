/*
 * Pma is a record of flags and of short, int and long counters with no nested objects, so copying
 * it is plain field-by-field assignment. The only constructor runs arm, which resets through
 * __init. __getDeepCopy builds an initialized instance, and __MOVE then overwrites all nineteen
 * fields.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System.Windows.Forms;
	using _3S.ElreVia.Forms.VisuElements;
	using _3S.ElreVia.LogicalVar;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.Utils;
	
	public class Pma
	{
		
		public short pli;
		
		public bool plj;
		
		public int lkk;
		
		public long lld;
		
		public short jcr;
		
		public long pmb;
		
		public int jcs;
		
		public int jct;
		
		public bool pmc;
		
		public short pln;
		
		public int plp;
		
		public short plx;
		
		public int ply;
		
		public short pmd;
		
		public int pmm;
		
		public int pmn;
		
		public bool pmo;
		
		public bool pmp;
		
		public bool pmq;
		
		public Pma(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			pli = 0;
			plj = false;
			// Six fields (lkk, jcr, jcs, jct, pln, plp) start at -1 instead of 0, so a Pma that
			// skipped __init would differ from a reset one. The only constructor always runs
			// __init. Plh's lkk and jcr share these names but start at 0.
			lkk = -1;
			lld = 0;
			jcr = -1;
			pmb = 0;
			jcs = -1;
			jct = -1;
			pmc = false;
			pln = -1;
			plp = -1;
			plx = 0;
			ply = 0;
			pmd = 0;
			pmm = 0;
			pmn = 0;
			pmo = false;
			pmp = false;
			pmq = false;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			Pma tmpVar = new Pma(GlobalContext);
			tmpVar.__MOVE(this, GlobalContext);
			return tmpVar;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a Pma.
			Pma src = ((Pma)(obj));
			pli = src.pli;
			plj = src.plj;
			lkk = src.lkk;
			lld = src.lld;
			jcr = src.jcr;
			pmb = src.pmb;
			jcs = src.jcs;
			jct = src.jct;
			pmc = src.pmc;
			pln = src.pln;
			plp = src.plp;
			plx = src.plx;
			ply = src.ply;
			pmd = src.pmd;
			pmm = src.pmm;
			pmn = src.pmn;
			pmo = src.pmo;
			pmp = src.pmp;
			pmq = src.pmq;
		}
		
		/// <summary>
		/// Each call discards the current values by rerunning __init and returns false regardless
		/// of the flags.
		/// </summary>
		public virtual bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
