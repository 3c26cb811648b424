/*
 * Plh is a mutable state record of flags, counters, a text value, a short array and four nested
 * records (Plt, Pma, Pms, Pni), and it exposes name-based access through IVariableOwner. The
 * constructor runs arm, which runs __init to give every field its start value and to allocate
 * fresh nested objects and arrays. __getDeepCopy builds a fully initialized instance and then lets
 * __MOVE overwrite it from the source. __MOVE therefore relies on its target already owning plr
 * and pnd. Only two variable names can be read and written by name, both as numbers, and every
 * other lookup falls through to a default.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	using System.Windows.Forms;
	using _3S.ElreVia.Forms.VisuElements;
	using _3S.ElreVia.LogicalVar;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.Utils;
	
	public class Plh : IVariableOwner
	{
		
		public short pli;
		
		public bool plj;
		
		public bool plk;
		
		public bool pll;
		
		public bool plm;
		
		public short pln;
		
		public bool plo;
		
		public int plp;
		
		public bool plq;
		
		public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString plr;
		
		/// <summary>
		/// jcr and lkk are the only fields reachable by name through the IVariableOwner methods
		/// below, under the keys m_ifirstvisiblecolumn and m_difirstvisiblerow.
		/// </summary>
		public short jcr;
		
		public int lkk;
		
		public int lkl;
		
		public short lkm;
		
		public Plt pls;
		
		public int plv;
		
		public short jds;
		
		public bool plw;
		
		public short plx;
		
		public int ply;
		
		public bool plz;
		
		public Pma llb;
		
		public Pms pmr;
		
		public short pmy;
		
		public bool pmz;
		
		public bool pmp;
		
		public bool pmq;
		
		public int pna;
		
		public int pnb;
		
		public int pnc;
		
		/// <summary>
		/// Allocated in __init; __MOVE copies into this existing array instead of replacing it, so
		/// it must not be null when __MOVE runs.
		/// </summary>
		public short[] pnd;
		
		public bool ntn;
		
		public bool nto;
		
		public bool pne;
		
		public bool pnf;
		
		public Pni pnh;
		
		public Plh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if a non-null context is not a __GlobalContext,
			// so construction requires that concrete type.
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			// Whatever flags arm receives, it only calls __init, so a new Plh starts with the same
			// values a later reset would give.
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			pli = 0;
			plj = false;
			plk = false;
			pll = false;
			plm = false;
			// pln and plp start at -1 rather than the CLR default 0, and a reset through arm
			// restores -1.
			pln = -1;
			plo = false;
			plp = -1;
			plq = false;
			// Each init creates a new text object with argument 255, replacing any earlier
			// instance.
			plr = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((int)(255)));
			jcr = 0;
			lkk = 0;
			lkl = 0;
			lkm = 0;
			// Each init allocates new nested records, so code still holding a previous nested
			// object keeps one that is no longer linked to this Plh.
			pls = new Plt(GlobalContext);
			plv = 0;
			jds = 0;
			plw = false;
			plx = 0;
			ply = 0;
			plz = false;
			llb = new Pma(GlobalContext);
			pmr = new Pms(GlobalContext);
			pmy = 0;
			pmz = false;
			pmp = false;
			pmq = false;
			pna = 0;
			pnb = 0;
			pnc = 0;
			pnd = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_6(new int[] {
						9}, GlobalContext);
			ntn = false;
			nto = false;
			pne = false;
			pnf = false;
			pnh = new Pni(GlobalContext);
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext cntxt = ((__GlobalContext)(GlobalContext));
			// The new instance has already run __init, so plr and pnd exist for __MOVE to copy
			// into.
			Plh tmpVar = new Plh(GlobalContext);
			tmpVar.__MOVE(this, GlobalContext);
			return tmpVar;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a Plh; a null obj fails with
			// NullReferenceException on the first field read.
			Plh src = ((Plh)(obj));
			pli = src.pli;
			plj = src.plj;
			plk = src.plk;
			pll = src.pll;
			plm = src.plm;
			pln = src.pln;
			plo = src.plo;
			plp = src.plp;
			plq = src.plq;
			// plr keeps its own object and receives the source's contents through its __MOVE,
			// unlike the nested records below, which are replaced.
			plr.__MOVE(src.plr);
			jcr = src.jcr;
			lkk = src.lkk;
			lkl = src.lkl;
			lkm = src.lkm;
			// pls is replaced by a fresh Plt built by Plt.__getDeepCopy, so the two Plh objects
			// stop sharing it.
			pls = ((Plt)(src.pls.__getDeepCopy(GlobalContext)));
			plv = src.plv;
			jds = src.jds;
			plw = src.plw;
			plx = src.plx;
			ply = src.ply;
			plz = src.plz;
			llb = ((Pma)(src.llb.__getDeepCopy(GlobalContext)));
			pmr = ((Pms)(src.pmr.__getDeepCopy(GlobalContext)));
			pmy = src.pmy;
			pmz = src.pmz;
			pmp = src.pmp;
			pmq = src.pmq;
			pna = src.pna;
			pnb = src.pnb;
			pnc = src.pnc;
			// Copies the source array's contents into this object's own array instead of
			// reassigning the reference.
			global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(src.pnd, this.pnd, GlobalContext);
			ntn = src.ntn;
			nto = src.nto;
			pne = src.pne;
			pnf = src.pnf;
			pnh = ((Pni)(src.pnh.__getDeepCopy(GlobalContext)));
		}
		
		/// <summary>
		/// Whatever the arguments, each call resets every field through __init and returns false.
		/// </summary>
		public virtual bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public double GetValueAsDouble(string stVariable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double result = 0.0;
			// string.Equals compares ordinally and case-sensitively; a null stVariable throws, and
			// any unmatched key returns 0.0.
			if (stVariable.Equals("m_ifirstvisiblecolumn"))
			{
				result = ((double)(this.jcr));
			}
			else if (stVariable.Equals("m_difirstvisiblerow"))
			{
				result = ((double)(this.lkk));
			}
			return result;
		}
		
		public bool GetValueAsBoolean(string stVariable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// No names are mapped to booleans, so every key yields false.
			bool result = false;
			return result;
		}
		
		public string GetValueAsString(string stVariable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// No names are mapped to strings, so every key yields null.
			string result = null;
			return result;
		}
		
		public void WriteValueAsDouble(string stVariable, double value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			if (stVariable.Equals("m_ifirstvisiblecolumn"))
			{
				// The cast truncates toward zero, so 12.9 becomes 12 and -3.7 becomes -3.
				this.jcr = ((short)(value));
			}
			else if (stVariable.Equals("m_difirstvisiblerow"))
			{
				// The same truncation applies for int, so 41.99 becomes 41.
				this.lkk = ((int)(value));
			}
		}
		
		/// <summary>
		/// Writing a boolean or a string by name has no effect for any key.
		/// </summary>
		public void WriteValueAsBoolean(string stVariable, bool value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public void WriteValueAsString(string stVariable, string value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
