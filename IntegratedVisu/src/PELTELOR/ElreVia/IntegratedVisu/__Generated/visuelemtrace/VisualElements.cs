/*
 * Holds the state for a trace element call and builds small, fixed plot-configuration objects. Afq
 * carries the call parameters behind getters and setters and owns an Afr error record. Afv passes
 * plot and axis conversion to hqr and hqy on the context's Visuelemtrace part. Age, its subclasses
 * Agm and Agn, and the separate Ago each pair a two-element long array with an Afn; Agm also feeds
 * a fixed value sequence into hsa before initializing hrz. Most classes share one pattern: the
 * constructor calls arm, arm calls __init to reset fields, and __getDeepCopy builds a fresh
 * instance that __MOVE then overwrites.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Parameter record for one call. Only hpw, dbq and hqd have setters, while eym, hpu, hpv, hpx,
	/// hqe and hqf are exposed through getters alone, so those can change only by writing the
	/// public fields directly or through __MOVE.
	/// </summary>
	public class Afq : IVisuStructElementCallParamTrace3, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
	{
		public  short eym;
		public  bool hpu;
		public  long hpv;
		public  long hpw;
		/// <summary>
		/// __init never assigns dbq, so it stays null after construction until Set_svalue stores a
		/// caller's array. That array is kept by reference, not copied.
		/// </summary>
		public  char[] dbq;
		public  bool hpx;
		/// <summary>
		/// Get_error hands out this same instance as the interface type, so callers fill in error
		/// details through Afr's setters on the object Afq holds.
		/// </summary>
		public  Afr hpy;
		public  IErrorContainer hqd;
		public  string hqe;
		public  IVisuFbConfigurationHelper hqf;
		
		public Afq(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// arm only forwards to __init, so constructing an Afq resets every field except dbq,
			// which stays null.
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// The default call type is read from the shared ValueCodeTable, so the global context's
			// Visuelemtrace part must already exist before any Afq is constructed.
			eym = __globCtx.Visuelemtrace.ValueCodeTable.ValueThree;
			hpu = (bool)(false);
			hpv = (long)(0);
			hpw = (long)(0);
			hpx = (bool)(false);
			// A new Afr is created on each __init, so re-running __init drops any error details
			// recorded on the previous one.
			hpy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Afr(GlobalContext);
			this.hqd = null;
			this.hqe = (string)("");
			this.hqf = null;
		}
		
		/// <summary>
		/// Builds a fully initialized instance first and then overwrites it. The copy therefore
		/// briefly carries default values and a fresh Afr, which __MOVE then replaces.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Afq __deepCopy = new Afq(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		/// <summary>
		/// Copies field by field from another Afq; an argument of any other type throws
		/// InvalidCastException at the cast. Only hpy is deep-copied. dbq, hqd and hqf end up
		/// referencing the same objects as the source, so changes to the shared char array are
		/// visible through both.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Afq local = (Afq)obj;
			eym = (short)local.eym;
			hpu = (bool)local.hpu;
			hpv = (long)local.hpv;
			hpw = (long)local.hpw;
			dbq = (char[])local.dbq;
			hpx = (bool)local.hpx;
			hpy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Afr)local.hpy.__getDeepCopy(GlobalContext);
			this.hqd = (IErrorContainer)local.hqd;
			this.hqe = (string)local.hqe;
			this.hqf = (IVisuFbConfigurationHelper)local.hqf;
		}
		
		/// <summary>
		/// Both flags are ignored and the result is false in every case; the method only re-runs
		/// __init.
		/// </summary>
		public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public  short Get_icalltype()
		{
			return eym;
		}
		
		public  bool Get_xvisualizationonline()
		{
			return hpu;
		}
		
		public  long Get_dwvariableindex()
		{
			return hpv;
		}
		
		public  void Set_dwtimestamp(long dwtimestamp)
		{
			hpw = dwtimestamp;
		}
		
		public  long Get_dwtimestamp()
		{
			return hpw;
		}
		
		public  void Set_svalue(char[] svalue)
		{
			dbq = svalue;
		}
		
		public  bool Get_xtriggertimestampvalue()
		{
			return hpx;
		}
		
		public  IVisuStructElementCallError Get_error()
		{
			return hpy;
		}
		
		public  void Set_itferrorcontainer(IErrorContainer itferrorcontainer)
		{
			hqd = itferrorcontainer;
		}
		
		public  string Get_sfilename()
		{
			return hqe;
		}
		
		public  IVisuFbConfigurationHelper Get_itfvisufbconfigurationhelper()
		{
			return hqf;
		}
		
	}
	
	
	/// <summary>
	/// Error details for an Afq call, written through the setters defined here. This class defines
	/// no getters, so the stored values are read back through the public fields.
	/// </summary>
	public class Afr : IVisuStructElementCallError
	{
		public  long hpz;
		public  short hqa;
		public  short hqb;
		public  char[] hqc;
		
		public Afr(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// hqc is left untouched here, so a new Afr starts with a null hqc while the three numeric
		/// fields start at zero.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			this.hpz = (long)(0);
			this.hqa = (short)(0);
			this.hqb = (short)(0);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Afr __deepCopy = new Afr(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		/// <summary>
		/// hqc is copied as a reference, so the source and the copy share one char array.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Afr local = (Afr)obj;
			this.hpz = (long)local.hpz;
			this.hqa = (short)local.hqa;
			this.hqb = (short)local.hqb;
			this.hqc = (char[])local.hqc;
		}
		
		public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public  void Set_udierrcode(long udierrcode)
		{
			hpz = udierrcode;
		}
		
		public  void Set_ierrormethod(short ierrormethod)
		{
			hqa = ierrormethod;
		}
		
		public  void Set_ierroraction(short ierroraction)
		{
			hqb = ierroraction;
		}
		
		public  void Set_sadditionalerrorinfo(char[] sadditionalerrorinfo)
		{
			hqc = sadditionalerrorinfo;
		}
		
	}
	
	
	/// <summary>
	/// Table of ten consecutive short codes, eyx = 0 through hqn = 9, set in the constructor.
	/// __Init does nothing beyond the context cast, so these values hold from construction on.
	/// </summary>
	public class Afu 
	{
		public  short eyx;
		public  short eyv;
		public  short hqg;
		public  short hqh;
		public  short hqi;
		public  short hqj;
		public  short hqk;
		public  short hql;
		public  short hqm;
		public  short hqn;
		
		public Afu(IGlobalContext GlobalContext) 
		{
			eyx = (short)(0);
			eyv = (short)(1);
			hqg = (short)(2);
			hqh = (short)(3);
			hqi = (short)(4);
			hqj = (short)(5);
			hqk = (short)(6);
			hql = (short)(7);
			hqm = (short)(8);
			hqn = (short)(9);
		}
		
		public void __Init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
		}
		
	}
	
	
	/// <summary>
	/// Carries no data: __init, __MOVE and alb have nothing to do, and both conversion methods
	/// delegate to the shared Visuelemtrace part of the global context.
	/// </summary>
	public class Afv : IVisuFbConfigurationHelper
	{
		
		public Afv(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Afv __deepCopy = new Afv(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Afv local = (Afv)obj;
		}
		
		public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public virtual IVisuStructPlotConfig FillVisuStructPlotConfig(ITraceMgrVariable visul, IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// The freshly built Ada is replaced on the next line, so the caller receives exactly
			// what hqr returns for visul.
			IVisuStructPlotConfig result = (IVisuStructPlotConfig)new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ada(GlobalContext);
			// Method call
			result = (IVisuStructPlotConfig)(__globCtx.Visuelemtrace.hqr(visul, GlobalContext));
			return result;
		}
		
		public virtual void alb(IGlobalContext GlobalContext) 
		{
		}
		
		public virtual IVisuStructPlotAxisConfig ConvertAxisSettings(IAxisSettings axis, short yindex, bool xxxnoyaxisxxx, IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// As in FillVisuStructPlotConfig, the Aff instance is overwritten. axis, yindex and
			// the y-axis flag pass unchanged to hqy, whose result is returned.
			IVisuStructPlotAxisConfig result = (IVisuStructPlotAxisConfig)new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Aff(GlobalContext);
			// Method call
			result = (IVisuStructPlotAxisConfig)(__globCtx.Visuelemtrace.hqy(axis, yindex, xxxnoyaxisxxx, GlobalContext));
			return result;
		}
		
	}
	
	
	/// <summary>
	/// Base for Agm and Agn. It owns hrz and hsa, both rebuilt by __init, plus three fixed
	/// sequences (hsb, hsc, hsd) that push constants into hsa. hrj returns hrz unless a subclass
	/// overrides it.
	/// </summary>
	public class Age 
	{
		public  visufplot.Afl hrz;
		public  visufplot.Hi hsa;
		
		public Age(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// arm is virtual, so when a subclass is built this call dispatches to the subclass
			// override before the subclass constructor body runs.
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			hrz = new visufplot.Afl(GlobalContext);
			hsa = new visufplot.Hi(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Age __deepCopy = new Age(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Age local = (Age)obj;
			hrz = (visufplot.Afl)local.hrz.__getDeepCopy(GlobalContext);
			hsa = (visufplot.Hi)local.hsa.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public virtual bool arn(bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			bool result = false;
			return result;
		}
		
		public virtual void alb(IGlobalContext GlobalContext) 
		{
		}
		
		/// <summary>
		/// Passes 2, 5, 2, 5, 2, 5 to hsa.bdh in that order. Each value is wrapped in a LongWrapper
		/// so bdh can change it by reference; the value read back lands in argument but is replaced
		/// by the next constant before any further use.
		/// </summary>
		public virtual void hsb(IGlobalContext GlobalContext) 
		{
			long argument = 0;
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(5);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(5);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(5);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
		}
		
		/// <summary>
		/// Passes 2, 2, 6 to hsa.bdh, using the same wrapper pattern as hsb.
		/// </summary>
		public virtual void hsc(IGlobalContext GlobalContext) 
		{
			long argument = 0;
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(6);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
		}
		
		/// <summary>
		/// Passes 2, 3, 10 twice to hsa.bdh. Agm.arm calls hsc, then hsd, then hsb, so hsa receives
		/// 2, 2, 6, 2, 3, 10, 2, 3, 10, 2, 5, 2, 5, 2, 5, fifteen calls in total.
		/// </summary>
		public virtual void hsd(IGlobalContext GlobalContext) 
		{
			long argument = 0;
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(3);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(10);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(2);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(3);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
			argument = (long)(10);
			// Method call
			{
				LongWrapper tempvar = new LongWrapper();
				tempvar.value = argument;
				hsa.bdh(tempvar, GlobalContext);
				argument = tempvar.value;
			}
		}
		
		/// <summary>
		/// Returns hrz as the enumerable view, which requires Afl to implement IUDINTEnumerable.
		/// Agn overrides this to return its hsj instead.
		/// </summary>
		public virtual IUDINTEnumerable hrj(IGlobalContext GlobalContext) 
		{
			IUDINTEnumerable result = (IUDINTEnumerable)null;
			result = this.hrz;
			return result;
		}
		
	}
	
	
	/// <summary>
	/// The constructor creates nothing, so every field stays null until __Init is called. Callers
	/// must run __Init before using any member.
	/// </summary>
	public class Agf 
	{
		public  visufplot.Agg hrk;
		public  visufplot.Agk hrw;
		public  visufplot.Agl hrx;
		public  Agm hry;
		public  Agm hsg;
		public  Agn hsh;
		public  Ago hsk;
		public  visufplot.Afh hso;
		public  visufplot.Afh hsp;
		public  visufplot.Afh hsq;
		
		public Agf(IGlobalContext GlobalContext) 
		{
		}
		
		public void __Init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			hrk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Agg(GlobalContext);
			hrw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Agk(GlobalContext);
			hrx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Agl(GlobalContext);
			hry = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Agm(GlobalContext);
			hsg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Agm(GlobalContext);
			hsh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Agn(GlobalContext);
			hsk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ago(GlobalContext);
			// hso, hsp and hsq alias hrk, hrw and hrx under the Afh type; they point to the same
			// objects, so a change made through either name is seen through the other. hry and
			// hsg, by contrast, are two separate Agm instances.
			this.hso = this.hrk;
			this.hsp = this.hrw;
			this.hsq = this.hrx;
		}
		
	}
	
	
	/// <summary>
	/// Age subclass that sets up hrz. Its arm fills hsa through the three fixed sequences, points
	/// hsf at the array {5, 2}, and then calls hrz.Initialize with hsa and hsf.
	/// </summary>
	public class Agm : Age
	{
		public  long[] hse;
		public  visufplot.Afn hsf;
		
		public Agm(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// Age's constructor has already dispatched to this class's arm, so arm runs twice
			// while an Agm is built. Each run calls __init and recreates hrz, hsa, hse and hsf, so
			// the objects from the first pass are replaced, and the new hsa receives the fifteen
			// bdh calls again.
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// base.__init runs first so that hrz and hsa exist before arm uses them. hse is then
		/// created with two elements and set to 5 and 2.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext) 
		{
			base.__init(GlobalContext);
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			this.hse = __ArrayCopy.__CREATE_22(new int[] {(int)2}, GlobalContext);
			this.hse[0] = (long)(5);
			this.hse[1] = (long)(2);
			this.hsf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afn(GlobalContext);
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Agm __deepCopy = new Agm(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		/// <summary>
		/// Rebuilds the inherited hrz and hsa as deep copies of the source's and deep-copies hsf.
		/// hse's contents go through __ArrayCopy.__MOVE, and this.hse itself is never reassigned.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Agm local = (Agm)obj;
			hrz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afl)local.hrz.__getDeepCopy(GlobalContext);
			hsa = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Hi)local.hsa.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(local.hse, this.hse, GlobalContext);
			hsf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afn)local.hsf.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Order matters: the three sequences fill hsa and hsf is configured before hrz.Initialize
		/// receives them both.
		/// </summary>
		public override bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			// Method call
			hsc(GlobalContext);
			// Method call
			hsd(GlobalContext);
			// Method call
			hsb(GlobalContext);
			// hsf.hnw shares hse by reference rather than copying it, and hnx = 2 matches hse's
			// length, so Initialize is handed the values 5 and 2.
			hsf.hnw = (long[])((long[])(long[])hse);
			hsf.hnx = (short)(2);
			// Method call
			hrz.Initialize(hsa, hsf, GlobalContext);
			return result;
		}
		
		public override bool arn(bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			bool result = false;
			return result;
		}
		
		public override void alb(IGlobalContext GlobalContext) 
		{
		}
		
	}
	
	
	/// <summary>
	/// Age subclass that only configures hsj with the array {2, 5}. Unlike Agm, its arm neither
	/// feeds hsa nor initializes hrz, and hrj returns hsj rather than hrz.
	/// </summary>
	public class Agn : Age
	{
		public  long[] hsi;
		public  visufplot.Afn hsj;
		
		public Agn(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			// As with Agm, arm runs once from Age's constructor and again here, each time
			// rebuilding hrz, hsa, hsi and hsj.
			arm(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext) 
		{
			base.__init(GlobalContext);
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			this.hsi = __ArrayCopy.__CREATE_22(new int[] {(int)2}, GlobalContext);
			this.hsi[0] = (long)(2);
			this.hsi[1] = (long)(5);
			this.hsj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afn(GlobalContext);
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Agn __deepCopy = new Agn(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Agn local = (Agn)obj;
			hrz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afl)local.hrz.__getDeepCopy(GlobalContext);
			hsa = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Hi)local.hsa.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(local.hsi, this.hsi, GlobalContext);
			hsj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afn)local.hsj.__getDeepCopy(GlobalContext);
		}
		
		public override bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			// hsj.hnw references hsi itself, and hnx = 2 gives its length, so hsj carries the
			// values 2 and 5.
			hsj.hnw = (long[])((long[])(long[])hsi);
			hsj.hnx = (short)(2);
			return result;
		}
		
		public override bool arn(bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			bool result = false;
			return result;
		}
		
		public override void alb(IGlobalContext GlobalContext) 
		{
		}
		
		public override IUDINTEnumerable hrj(IGlobalContext GlobalContext) 
		{
			IUDINTEnumerable result = (IUDINTEnumerable)null;
			result = this.hsj;
			return result;
		}
		
	}
	
	
	/// <summary>
	/// Standalone counterpart of Agn without the Age base: the same {2, 5} array is linked to an
	/// Afn and exposed through hsn. Having no base that calls arm, its constructor runs arm only
	/// once.
	/// </summary>
	public class Ago 
	{
		public  long[] hsl;
		public  visufplot.Afn hsm;
		
		public Ago(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			this.hsl = __ArrayCopy.__CREATE_22(new int[] {(int)2}, GlobalContext);
			this.hsl[0] = (long)(2);
			this.hsl[1] = (long)(5);
			this.hsm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afn(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Ago __deepCopy = new Ago(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Ago local = (Ago)obj;
			__ArrayCopy.__MOVE(local.hsl, this.hsl, GlobalContext);
			hsm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Afn)local.hsm.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			hsm.hnw = (long[])((long[])(long[])hsl);
			hsm.hnx = (short)(2);
			return result;
		}
		
		public virtual void alb(IGlobalContext GlobalContext) 
		{
		}
		
		public virtual IUDINTEnumerable hsn(IGlobalContext GlobalContext) 
		{
			IUDINTEnumerable result = (IUDINTEnumerable)null;
			result = this.hsm;
			return result;
		}
		
	}
	
	
	/// <summary>
	/// Holds three BoolVariable references that start null and are set from outside through the
	/// public fields. Each accessor touches its variable only when the reference differs from the
	/// shared Constants2.NullObject; readers then return its value and clearers write false. htr
	/// and hts act on htk, htt and htu on htl, and htq and htp on htm. Clearers return false in
	/// every case.
	/// </summary>
	public class Agp 
	{
		public  visuelembase.BoolVariable htk;
		public  visuelembase.BoolVariable htl;
		public  visuelembase.BoolVariable htm;
		public  Acp htn;
		public  Acr hto;
		
		public Agp(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			htk = null;
			htl = null;
			htm = null;
			this.htn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acp(GlobalContext);
			this.hto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acr(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			Agp __deepCopy = new Agp(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return (object)__deepCopy;
		}
		
		/// <summary>
		/// htk, htl and htm are copied by reference, so the copy and the source act on the same
		/// BoolVariable objects, while htn and hto are deep-copied.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			Agp local = (Agp)obj;
			htk = (visuelembase.BoolVariable)local.htk;
			htl = (visuelembase.BoolVariable)local.htl;
			htm = (visuelembase.BoolVariable)local.htm;
			this.htn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acp)local.htn.__getDeepCopy(GlobalContext);
			this.hto = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acr)local.hto.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) 
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public virtual bool htp(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool result = false;
			// The guard compares by reference against the shared NullObject, not against C# null.
			if (!object.ReferenceEquals(htm, __globCtx.Visuelembase.Constants2.NullObject)) {
				htm.SetValue(false, GlobalContext);
			}
			return result;
		}
		
		public virtual bool htq(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(htm, __globCtx.Visuelembase.Constants2.NullObject)) {
				result = htm.GetValue(GlobalContext);
			}
			return result;
		}
		
		public virtual bool htr(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(htk, __globCtx.Visuelembase.Constants2.NullObject)) {
				result = htk.GetValue(GlobalContext);
			}
			return result;
		}
		
		public virtual bool hts(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(htk, __globCtx.Visuelembase.Constants2.NullObject)) {
				htk.SetValue(false, GlobalContext);
			}
			return result;
		}
		
		public virtual bool htt(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(htl, __globCtx.Visuelembase.Constants2.NullObject)) {
				result = htl.GetValue(GlobalContext);
			}
			return result;
		}
		
		public virtual void alb(IGlobalContext GlobalContext) 
		{
		}
		
		public virtual bool htu(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(htl, __globCtx.Visuelembase.Constants2.NullObject)) {
				htl.SetValue(false, GlobalContext);
			}
			return result;
		}
		
	}
	
	
	/// <summary>
	/// Short constant table: hwk = 500, and hqh, hqi, hqj = 3, 4, 5, the same values those three
	/// names hold in Afu. __Init adds nothing beyond the context cast.
	/// </summary>
	public class Agq 
	{
		public  short hwk;
		public  short hqh;
		public  short hqi;
		public  short hqj;
		
		public Agq(IGlobalContext GlobalContext) 
		{
			hwk = (short)(500);
			hqh = (short)(3);
			hqi = (short)(4);
			hqj = (short)(5);
		}
		
		public void __Init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
		}
		
	}
	
}
