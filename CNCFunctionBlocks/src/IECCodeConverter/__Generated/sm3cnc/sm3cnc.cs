/*
 * Holds generated types that mirror IEC structures: a queue-translation function block, data
 * structs, and holders for constants and globals. The struct-like classes follow one pattern: the
 * constructor calls FB_Init, which calls __init to set every field, and __getDeepCopy fills a
 * fresh instance through __MOVE. Smc_translatequeue3d runs through repeated __main calls. The
 * caller sets bexecute, poqdatain, vec, pbybufferoutqueue and nsizeoutqueue; a rising edge latches
 * input and offset, and later calls move shifted copies of elements into the block's own output
 * queue.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	public class Smc_translatequeue3d
	{
		public Smc_geoinfo pgi;
		public Smc_outqueue data;
		public Smc_outqueue poqinterndatain;
		/// <summary>
		/// pgi points at the input queue's head element; gi is a deep copy of it that gets shifted,
		/// so the element in the input queue is never modified.
		/// </summary>
		public Smc_geoinfo gi;
		public bool binit;
		public bool bworking;
		public bool boldexecute;
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v_act;
		public long xdwaddr;
		public bool bexecute;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vec;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;
		public Smc_translatequeue3d(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			FB_Init(false, false, globalContext);
		} // Constructor
		
		virtual public void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			// binit starts true, so the first rising edge always reinitialises the output queue
			// even when bappend is set.
			pgi = null;data = new Smc_outqueue(globalContext);data.bygenerator = (byte)32; poqinterndatain = null;gi = new Smc_geoinfo(globalContext);binit = true;bworking = false;boldexecute = false;v_act = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);xdwaddr = 0L;bexecute = false;bappend = false;poqdatain = null;vec = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);nsizeoutqueue = 0L;pbybufferoutqueue = default(Smc_geoinfo[]);bdone = false;bbusy = false;berror = false;werrorid = 0;poqdataout = null;} // __init
		
		virtual public object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			Smc_translatequeue3d copy_ = new Smc_translatequeue3d(globalContext);
			copy_.__MOVE(this, globalContext); return copy_;
		} // __getDeepCopy
		
		virtual public void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			Smc_translatequeue3d source = (Smc_translatequeue3d)obj;
			// The nested structures data, gi, v_act and vec are deep-copied, but the queue
			// references, pgi and the pbybufferoutqueue array are shared with the source.
			pgi = source.pgi;data = (Smc_outqueue)source.data.__getDeepCopy(globalContext);; poqinterndatain = source.poqinterndatain;gi = (Smc_geoinfo)source.gi.__getDeepCopy(globalContext);; binit = source.binit;bworking = source.bworking;boldexecute = source.boldexecute;v_act = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)source.v_act.__getDeepCopy(globalContext);; xdwaddr = source.xdwaddr;bexecute = source.bexecute;bappend = source.bappend;poqdatain = source.poqdatain;vec = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)source.vec.__getDeepCopy(globalContext);; nsizeoutqueue = source.nsizeoutqueue;pbybufferoutqueue = source.pbybufferoutqueue;bdone = source.bdone;bbusy = source.bbusy;berror = source.berror;werrorid = source.werrorid;poqdataout = source.poqdataout;return;} // __MOVE
		
		virtual public bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			this.__init(globalContext);
			return false;
		} // FB_Init    
		
		virtual public bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			return false;
		} // Fb_exit
		
		virtual public void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			
			// Re-applied on every call, so a new buffer or capacity takes effect at the next
			// __main without needing an execute edge.
			poqdataout = data;
			data.pbybuffer = pbybufferoutqueue;
			rungc_.Sm3cnc.Smc_setqueuecapacity(data, nsizeoutqueue, globalContext);
			if (bexecute)
			{
				// Assigned on every call while bexecute is high, not only on the edge, so the
				// input follows poqdatain each cycle.
				poqinterndatain = poqdatain;
				if (!boldexecute)
				{
					
					// Keeps queued output only when appending after the first run; otherwise the
					// output queue is reset.
					if (binit | !bappend)
					{
						rungc_.Sm3cnc.Smc_outqueueinit(data, globalContext);
						binit = false;}
					
					SMC_TranslateQueueInit(globalContext);
					bworking = true;
					// Snapshot of the offset: changing vec during a run has no effect until the
					// next rising edge. The edge call returns before moving any element.
					v_act = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)vec.__getDeepCopy(globalContext);
					SMC_DoBeforeLeave(globalContext);
					return;}}
			
			// Flags reset only after completion with bexecute low; dropping bexecute before
			// completion does not stop the block, since bworking and the latched input stay as
			// they were.
			if (bdone & !bexecute)
			{
				bdone = false;
				berror = false;
				bworking = false;
				werrorid = 0;}
			
			// No input queue has been latched yet.
			if (poqinterndatain == rungc_.Sm3basic.Math_Globals.null_Renamed)
			{
				SMC_DoBeforeLeave(globalContext);
				return;}
			
			// Rejects an input whose structure id differs from 39032 with error 1501; bbusy then
			// reads false, and the check repeats on every call.
			if (poqinterndatain.woutqueuestructid != 39032)
			{
				berror = true;
				werrorid = 1501;
				SMC_DoBeforeLeave(globalContext);
				return;}
			
			// Nothing to move while idle or done, against a zero-capacity input, or while the
			// output is full.
			if (!(bworking) | (poqinterndatain.ncapacity == 0L) | bdone | data.bfull)
			{
				SMC_DoBeforeLeave(globalContext);
				return;}
			
			// Elements are only taken when the input is full or at end of list. Example: 5 queued
			// elements without end of list make this branch copy false into data.bendoflist and
			// return; an empty input with end of list set makes the block done here.
			if ((!(poqinterndatain.bendoflist) & !(poqinterndatain.bfull)) | (rungc_.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 0))
			{
				data.bendoflist = poqinterndatain.bendoflist;
				bdone = data.bendoflist;
				SMC_DoBeforeLeave(globalContext);
				return;}
			
			// Re-checks the input's full and end flags after each move, so the loop stops when the
			// input is empty, the output fills, or the input is neither full nor ended.
			while ((((poqinterndatain.bendoflist) | (poqinterndatain.bfull)) & rungc_.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) > 0) & !(data.bfull))
			{
				pgi = rungc_.Sm3cnc.Smc_getobj(poqinterndatain, (int)0, globalContext);
				gi = (Smc_geoinfo)pgi.__getDeepCopy(globalContext);
				// Move types 1, 2, 3, 8, 9, 100, 101, 102 and 120 shift start and destination by
				// v_act; types 2, 3, 8 and 9 also shift dp1, dp2 and dp4 by x, y and z. Example:
				// v_act (10, 0, -5) moves a destination of (1, 2, 3) to (11, 2, -2).
				if ((gi.imovetype == (int)1 | gi.imovetype == (int)2 | gi.imovetype == (int)3 | gi.imovetype == (int)8 | gi.imovetype == (int)9 | gi.imovetype == (int)100 | gi.imovetype == (int)101 | gi.imovetype == (int)102 | gi.imovetype == (int)120))
				{
					if ((gi.imovetype == (int)2 | gi.imovetype == (int)3 | gi.imovetype == (int)8 | gi.imovetype == (int)9))
					{
						gi.dp1 = gi.dp1 + (double)v_act.dx;
						gi.dp2 = gi.dp2 + (double)v_act.dy;
						gi.dp4 = gi.dp4 + (double)v_act.dz;}
					
					gi.pidestpos.dx = gi.pidestpos.dx + (double)v_act.dx;
					gi.pidestpos.dy = gi.pidestpos.dy + (double)v_act.dy;
					gi.pidestpos.dz = gi.pidestpos.dz + (double)v_act.dz;
					gi.pistartpos.dx = gi.pistartpos.dx + (double)v_act.dx;
					gi.pistartpos.dy = gi.pistartpos.dy + (double)v_act.dy;
					gi.pistartpos.dz = gi.pistartpos.dz + (double)v_act.dz; }
				else
				{
					// Types 5 and 10 shift dp4 and dp8 by x and y, type 10 also dp12 by z, and
					// both shift the start; types 5, 10 and 110 shift the destination. Type 11
					// shifts dp6, dp12, dp18, start and destination; any other type is copied
					// unchanged.
					if ((gi.imovetype == (int)5 | gi.imovetype == (int)10 | gi.imovetype == (int)110))
					{
						if (!(gi.imovetype == (int)110))
						{
							gi.dp4 = gi.dp4 + (double)v_act.dx;
							gi.dp8 = gi.dp8 + (double)v_act.dy;
							if (gi.imovetype == (int)10)
							{
								gi.dp12 = gi.dp12 + (double)v_act.dz;}
							
							gi.pistartpos.dx = gi.pistartpos.dx + (double)v_act.dx;
							gi.pistartpos.dy = gi.pistartpos.dy + (double)v_act.dy;
							gi.pistartpos.dz = gi.pistartpos.dz + (double)v_act.dz;}
						
						gi.pidestpos.dx = gi.pidestpos.dx + (double)v_act.dx;
						gi.pidestpos.dy = gi.pidestpos.dy + (double)v_act.dy;
						gi.pidestpos.dz = gi.pidestpos.dz + (double)v_act.dz;}
					else
					{
						if (gi.imovetype == (int)11)
						{
							gi.dp6 = gi.dp6 + (double)v_act.dx;
							gi.dp12 = gi.dp12 + (double)v_act.dy;
							gi.dp18 = gi.dp18 + (double)v_act.dz;
							gi.pistartpos.dx = gi.pistartpos.dx + (double)v_act.dx;
							gi.pistartpos.dy = gi.pistartpos.dy + (double)v_act.dy;
							gi.pistartpos.dz = gi.pistartpos.dz + (double)v_act.dz;
							gi.pidestpos.dx = gi.pidestpos.dx + (double)v_act.dx;
							gi.pidestpos.dy = gi.pidestpos.dy + (double)v_act.dy;
							gi.pidestpos.dz = gi.pidestpos.dz + (double)v_act.dz;}}}
				
				// The copy goes to the output before the head is removed from the input.
				rungc_.Sm3cnc.Smc_appendobj(data, gi, globalContext);
				rungc_.Sm3cnc.Smc_deleteobj(poqinterndatain, (int)0, globalContext);
			}
			// Done only when the input is both empty and at end of list; the output is then marked
			// ended too.
			if (((rungc_.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 0) & (poqinterndatain.bendoflist)))
			{
				data.bendoflist = true;
				bdone = true;}
			
			SMC_DoBeforeLeave(globalContext);
		} // __main
		
		virtual public void SMC_DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			// Storing bexecute here lets the next call detect a rising edge; bbusy is true only
			// while working with no done or error.
			boldexecute = bexecute;
			bbusy = bworking & !bdone & !berror;
		}
		
		virtual public void SMC_TranslateQueueInit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			// Clears the done and end flags; bworking goes false here and __main sets it true
			// straight after.
			data.bendoflist = false;
			bworking = false;
			bdone = false;
		}
		
	} // MACRO SMC_TRANSLATEQUEUE3D
	/// <summary>
	/// Plain data structure; __MOVE deep-copies the three vectors and copies the flag and radius
	/// values.
	/// </summary>
	public class Smc_trc_gi_data
	{
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vx;
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vy;
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vn;
		public bool bisrotated;
		public double fradius;
		public bool bleavecorrection;
		public Smc_trc_gi_data(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			FB_Init(false, false, globalContext);
		} // Constructor
		
		virtual public void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			vx = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);vy = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);vn = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);bisrotated = false;fradius = 0.0;bleavecorrection = false;} // __init
		
		virtual public object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			Smc_trc_gi_data copy_ = new Smc_trc_gi_data(globalContext);
			copy_.__MOVE(this, globalContext); return copy_;
		} // __getDeepCopy
		
		virtual public void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			Smc_trc_gi_data source = (Smc_trc_gi_data)obj;
			vx = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)source.vx.__getDeepCopy(globalContext);; vy = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)source.vy.__getDeepCopy(globalContext);; vn = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)source.vn.__getDeepCopy(globalContext);; bisrotated = source.bisrotated;fradius = source.fradius;bleavecorrection = source.bleavecorrection;return;} // __MOVE
		
		virtual public bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			this.__init(globalContext);
			return false;
		} // FB_Init    
		
	} // STRUCT SMC_TRC_GI_DATA
	public class Smc_trc_state
	{
		/// <summary>
		/// State numbers 0 to 8 as short constants, with no instance fields.
		/// </summary>
		public const short IDLE = (short)0;
		public const short RAMPIN = (short)1;
		public const short INSERTOBJECT = (short)2;
		public const short INSERTOBJECTTGNC = (short)3;
		public const short NORMALOP = (short)4;
		public const short FINISH = (short)5;
		public const short RAMPINFINISH = (short)6;
		public const short G75 = (short)7;
		public const short TAKEGONEXTCART = (short)8;
	} // VAR_GLOBAL CONSTANT RPROT smc_trc_state
	public class SoftMotion_CNC_Constants
	{
		public short spl_off_ex;
		public double kard_spl_lambda;
		public short max_iposwitches;
		public long smc_max_additional_params;
		/// <summary>
		/// The cncgo_* values are distinct powers of two from 1 to 128, so they can be combined as
		/// bit flags in one value.
		/// </summary>
		public short cncgo_wr_off;
		public short cncgo_wr_left;
		public short cncgo_wr_right;
		public short cncgo_srp_off;
		public short cncgo_sp_on;
		public short cncgo_rp_on;
		public short cncgo_avl_off;
		public short cncgo_avl_on;
		public short smc_qprof_max_iterations;
		public short src_line_addr;
		public long smc_min_reserved_queue_elems;
		public short smc_num_lin_add_axes;
		public short smc_max_roots;
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__IecString smc_product_name_cnc;
		public PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__IecString smc_product_name_cnc_trafo;
		public SoftMotion_CNC_Constants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			spl_off_ex = (short)50;kard_spl_lambda = (double)1.0;max_iposwitches = (short)2;smc_max_additional_params = 3L;cncgo_wr_off = (short)1;cncgo_wr_left = (short)2;cncgo_wr_right = (short)4;cncgo_srp_off = (short)8;cncgo_sp_on = (short)16;cncgo_rp_on = (short)32;cncgo_avl_off = (short)64;cncgo_avl_on = (short)128;smc_qprof_max_iterations = (short)25;src_line_addr = (short)128;smc_min_reserved_queue_elems = 3L;smc_num_lin_add_axes = (short)7;smc_max_roots = (short)5;smc_product_name_cnc = new PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__IecString("SoftMotion CNC + Robotics");smc_product_name_cnc_trafo = new PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__IecString("SoftMotion CNC + Robotics (Trafo)");} // Constructor
		
		/// <summary>
		/// Only the constructor sets values and __Init does nothing, so these hold from
		/// construction on.
		/// </summary>
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
		} // __Init
		
	} // VAR_GLOBAL CONSTANT RPROT
	public class SoftMotion_CNC_Globals
	{
		public short gSMC_IPOMAXSPLINEITERATION;
		public bool gsmc_benablecncsyntaxchecks;
		/// <summary>
		/// The constructor leaves both fields at 0 and false; only __Init sets the iteration count
		/// to 3.
		/// </summary>
		public SoftMotion_CNC_Globals(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
		} // Constructor
		
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			gSMC_IPOMAXSPLINEITERATION = (short)3;gsmc_benablecncsyntaxchecks = false;} // __Init
		
	} // VAR_GLOBAL RPROT
	public class _Matrix
	{
		public int nrows;
		public int ncols;
		public int ncolsphys;
		public double[] pelems;
		public _Matrix(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			FB_Init(false, false, globalContext);
		} // Constructor
		
		virtual public void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			nrows = 0;ncols = 0;ncolsphys = 0;pelems = default(double[]);} // __init
		
		virtual public object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
			_Matrix copy_ = new _Matrix(globalContext);
			copy_.__MOVE(this, globalContext); return copy_;
		} // __getDeepCopy
		
		virtual public void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			_Matrix source = (_Matrix)obj;
			// __MOVE copies the pelems reference, so a deep copy shares its element array with the
			// source.
			nrows = source.nrows;ncols = source.ncols;ncolsphys = source.ncolsphys;pelems = source.pelems;return;} // __MOVE
		
		virtual public bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			this.__init(globalContext);
			return false;
		} // FB_Init    
		
	} // STRUCT _Matrix
	/// <summary>
	/// Result codes 0 to 4 as short constants, with no instance fields.
	/// </summary>
	public class _RESULTCODE
	{
		public const short OK = (short)0;
		public const short INVALID_DIMENSION = (short)1;
		public const short INVALID_STORAGE = (short)2;
		public const short SINGULAR_MATRIX = (short)3;
		public const short DIV_BY_ZERO = (short)4;
	} // VAR_GLOBAL CONSTANT COMMON _RESULTCODE
}
