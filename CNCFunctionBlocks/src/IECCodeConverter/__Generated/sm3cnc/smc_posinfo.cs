/*
 * Holds one position record: a frame number, an auxiliary flag word, a profile word, the x, y, z
 * and a, b, c coordinates and six additional axis values. Smc_objectsplitter reads and writes
 * these records as the start and end positions of geometric objects.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 1858 "smc_cm_kernel"
	public class Smc_posinfo : PELTELOR.ElreVia.ConvertedIECCode.IDeepCopy
	{
	#region FB Variables
		#line 1908
		public short iframeno;
		#line 1910
		/// <summary>
		/// Bit flags; Smc_objectsplitter combines the start and end words with OR and tests 8, 16
		/// and 32 to decide whether da3, da4 or da5 is recomputed for split pieces. The default of
		/// 7 has none of those bits set.
		/// </summary>
		public int wauxdata;
		#line 1912
		public int wsprofile;
		#line 1914
		public double dx;
		#line 1915
		public double dy;
		#line 1916
		public double dz;
		#line 1917
		public double da;
		#line 1918
		public double db;
		#line 1919
		public double dc;
		#line 1921
		public double da1;
		#line 1922
		public double da2;
		#line 1923
		public double da3;
		#line 1924
		public double da4;
		#line 1925
		public double da5;
		#line 1926
		public double da6;
	#endregion

	#region Constructors
		public Smc_posinfo(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		/// <summary>
		/// Used by __getDeepCopy; it skips __init because __MOVE then overwrites every field.
		/// </summary>
		public Smc_posinfo()  {}
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.iframeno = (short)0;
			this.wauxdata = 7;
			this.wsprofile = 0;
			this.dx = 0.0;
			this.dy = 0.0;
			this.dz = 0.0;
			this.da = 0.0;
			this.db = 0.0;
			this.dc = 0.0;
			this.da1 = 0.0;
			this.da2 = 0.0;
			this.da3 = 0.0;
			this.da4 = 0.0;
			this.da5 = 0.0;
			this.da6 = 0.0;
		}

		#endregion
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_posinfo copy = new Smc_posinfo();
			copy.__MOVE(this, globalContext);

			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_posinfo source = (Smc_posinfo)obj;
			this.iframeno = source.iframeno;
			this.wauxdata = source.wauxdata;
			this.wsprofile = source.wsprofile;
			this.dx = source.dx;
			this.dy = source.dy;
			this.dz = source.dz;
			this.da = source.da;
			this.db = source.db;
			this.dc = source.dc;
			this.da1 = source.da1;
			this.da2 = source.da2;
			this.da3 = source.da3;
			this.da4 = source.da4;
			this.da5 = source.da5;
			this.da6 = source.da6;
		}
	#region FB Init+Main
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext )
		{
			__init(globalContext);
			return false;
		}

		#endregion
	}
}
