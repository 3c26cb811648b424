/*
 * Moves geometry elements one per __main call from an input queue to its own output queue, capping
 * the speed of elements with move type 2 or 3 and the end speed at transitions between elements. A
 * rising bexecute latches the input queue and limits, resets the output queue unless appending,
 * and starts work; babort stops work. The output buffer and capacity are reapplied from
 * pbybufferoutqueue and nsizeoutqueue on every call, and SMC_DoBeforeLeave runs on every exit to
 * record the execute edge and compute bbusy.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Smc_limitcircularvelocity
	{
		public Smc_outqueue data;
		public double dma;
		public double dmaj;
		public Smc_geoinfo gon;
		public Smc_geoinfo pgo;
		public bool binit;
		public bool boldexecute;
		public bool bworking;
		public Smc_outqueue poqinterndatain;
		public long xdwaddr;
		public bool bexecute;
		public bool babort;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public double dMaxAcc;
		public double dmaxaccjump;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;

		public virtual void __init(IGlobalContext globalContext)
		{
			var global = (__GlobalContext)globalContext;
			this.data = new Smc_outqueue(globalContext);
			this.data.bygenerator = 11;
			this.dma = 0.0;
			this.dmaj = 0.0;
			this.gon = new Smc_geoinfo(globalContext);
			this.pgo = null;
			// Starting true forces an output queue reset on the first start even when bappend is
			// set.
			this.binit = true;
			this.boldexecute = false;
			this.bworking = false;
			this.poqinterndatain = null;
			this.xdwaddr = 0L;
			this.bexecute = false;
			this.babort = false;
			this.bappend = false;
			this.poqdatain = null;
			this.dMaxAcc = 0.0;
			this.dmaxaccjump = 0.0;
			this.nsizeoutqueue = 0L;
			this.pbybufferoutqueue = null;
			this.bdone = false;
			this.bbusy = false;
			this.berror = false;
			this.werrorid = 0;
			this.poqdataout = null;
		}

		public Smc_limitcircularvelocity(IGlobalContext globalContext)
		{
			var UNUSED = (__GlobalContext)globalContext;
			this.FB_Init(bInitRetains: false, bInCopyCode: false, globalContext: globalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			var UNUSED = (__GlobalContext)globalContext;
			Smc_limitcircularvelocity copy = new Smc_limitcircularvelocity(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_limitcircularvelocity other = (Smc_limitcircularvelocity)obj;
			// data and gon are deep copied; pgo, the queue references and the buffer array are
			// shared, so poqdataout still refers to the source's data until the next __main
			// reassigns it.
			this.data = (Smc_outqueue)other.data.__getDeepCopy(globalContext);
			this.dma = other.dma;
			this.dmaj = other.dmaj;
			this.gon = (Smc_geoinfo)other.gon.__getDeepCopy(globalContext);
			this.pgo = other.pgo;
			this.binit = other.binit;
			this.boldexecute = other.boldexecute;
			this.bworking = other.bworking;
			this.poqinterndatain = other.poqinterndatain;
			this.xdwaddr = other.xdwaddr;
			this.bexecute = other.bexecute;
			this.babort = other.babort;
			this.bappend = other.bappend;
			this.poqdatain = other.poqdatain;
			this.dMaxAcc = other.dMaxAcc;
			this.dmaxaccjump = other.dmaxaccjump;
			this.nsizeoutqueue = other.nsizeoutqueue;
			this.pbybufferoutqueue = other.pbybufferoutqueue;
			this.bdone = other.bdone;
			this.bbusy = other.bbusy;
			this.berror = other.berror;
			this.werrorid = other.werrorid;
			this.poqdataout = other.poqdataout;
		}

		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
		{
			this.__init(globalContext);
			return false;
		}

		public virtual bool Fb_exit(bool bInCopyCode, IGlobalContext globalContext)
		{
			return false;
		}

		public virtual void SMC_LimitCircularVelocityInit(IGlobalContext globalContext)
		{
			// berror is not cleared here; only the done-and-not-executing path clears it.
			this.data.bendoflist = false;
			this.bworking = false;
			this.bdone = false;
		}

		public virtual void __main(IGlobalContext globalContext)
		{
			var global = (__GlobalContext)globalContext;
			double d2 = 0.0;
			global.Sm3cnc.Smc_geoinfoinit(this.gon, globalContext);
			this.poqdataout = this.data;
			// Reapplied every call, so a changed buffer or size takes effect on the next cycle.
			this.data.pbybuffer = this.pbybufferoutqueue;
			global.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);
			// Abort wins over execute and clears bworking, so bbusy drops; the output queue is
			// left as it is.
			if (this.babort)
			{
				this.bworking = false;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			if (this.bexecute)
			{
				// Queue and limits are latched only while bexecute is true; after it drops, work
				// continues with the last latched values.
				this.poqinterndatain = this.poqdatain;
				this.dma = this.dMaxAcc;
				this.dmaj = this.dmaxaccjump;
				if (!this.boldexecute)
				{
					// With bappend set after the first run, the output queue keeps its contents.
					// The rising-edge cycle processes no element.
					if (this.binit | !this.bappend)
					{
						global.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
						this.binit = false;
					}
					this.SMC_LimitCircularVelocityInit(globalContext);
					this.bworking = true;
					this.SMC_DoBeforeLeave(globalContext);
					return;
				}
			}
			// Clearing bworking here makes bbusy false until the next rising edge.
			if (this.bdone & !this.bexecute)
			{
				this.bdone = false;
				this.berror = false;
				this.bworking = false;
				this.werrorid = 0;
			}
			if ((object)this.poqinterndatain == global.Sm3basic.Math_Globals.null_Renamed)
			{
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
			// An input whose queue id differs from the expected constant is rejected with error
			// 1501, which also makes bbusy false.
			if (this.poqinterndatain.woutqueuestructid != 39032)
			{
				this.berror = true;
				this.werrorid = 1501;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			// A full output queue holds the element in the input queue until space is free.
			if (!this.bworking | this.poqinterndatain.ncapacity == 0L | this.bdone | this.data.bfull)
			{
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			// & binds tighter than |, so this waits while the input is neither full nor at end of
			// list, or is empty. Example: 3 queued elements, not full, no end flag: nothing moves.
			// An empty input passes its end flag through and sets bdone if it is set.
			if (!this.poqinterndatain.bendoflist & !this.poqinterndatain.bfull | global.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0L)
			{
				this.data.bendoflist = this.poqinterndatain.bendoflist;
				this.bdone = this.data.bendoflist;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			this.pgo = global.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
			// gon is a copy, so speed changes never alter the queued element that pgo refers to.
			this.gon = (Smc_geoinfo)this.pgo.__getDeepCopy(globalContext);
			if ((this.pgo.imovetype == 120) & (this.pgo.ihelpid[0] == -3))
			{
				global.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			// The input element is marked -3 after appending, so the next cycle deletes it instead
			// of appending it again.
			if ((this.pgo.imovetype == 120) & (this.pgo.ihelpid[0] == -2))
			{
				global.Sm3cnc.Smc_appendobj(this.data, this.pgo, globalContext);
				this.pgo.ihelpid[0] = -3;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			// Speed is capped at sqrt(dma*dp3). Example: dma 100, dp3 4, dvel 30 gives dvel 20,
			// and dvelend is capped at 20.
			if (((this.gon.imovetype == 2) | (this.gon.imovetype == 3)) & (this.dma > 0.0))
			{
				this.gon.dvel = (double)Math.Min(this.gon.dvel, Math.Sqrt(this.dma * this.gon.dp3));
				this.gon.dvelend = (double)Math.Min(this.gon.dvelend, this.gon.dvel);
			}
			// Transition limits need the following element, so pgo is repointed to input element 1
			// and only read.
			if ((this.dmaj > 0.0) & (global.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > 1))
			{
				this.pgo = global.Sm3cnc.Smc_getobj(this.poqinterndatain, 1, globalContext);
				if (this.gon.imovetype == 1)
				{
					if ((this.pgo.imovetype == 2) | (this.pgo.imovetype == 3))
					{
						this.gon.dvelend = (double)Math.Min(this.gon.dvelend, Math.Sqrt(this.dmaj * this.pgo.dp3));
					}
				}
				else if ((this.gon.imovetype == 2) | (this.gon.imovetype == 3))
				{
					if (this.pgo.imovetype == 1)
					{
						this.gon.dvelend = (double)Math.Min(this.gon.dvelend, Math.Sqrt(this.dmaj * this.gon.dp3));
					}
					else if ((this.pgo.imovetype == 2) | (this.pgo.imovetype == 3))
					{
						// d2 is |dp3a - dp3b| for equal move types and |dp3a + dp3b| otherwise.
						// Example: dmaj 50 with dp3 values 2 and 3 gives d2 1 and a limit of
						// sqrt(300), about 17.3, for equal types, or d2 5 and sqrt(60), about 7.7,
						// for different types. A d2 of zero applies no limit.
						d2 = (double)Math.Abs(this.gon.dp3 + this.pgo.dp3 * (this.pgo.imovetype == this.gon.imovetype ? -1 : 1));
						if (d2 != 0.0)
						{
							this.gon.dvelend = (double)Math.Min(this.gon.dvelend, Math.Sqrt(this.dmaj * this.gon.dp3 * this.pgo.dp3 / d2));
						}
					}
				}
			}
			// The adjusted copy is appended and the original removed, so each cycle moves exactly
			// one element.
			global.Sm3cnc.Smc_appendobj(this.data, this.gon, globalContext);
			global.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
			if (((global.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0L) & this.poqinterndatain.bendoflist))
			{
				this.data.bendoflist = true;
				this.bdone = true;
			}
			this.SMC_DoBeforeLeave(globalContext);
		}

		/// <summary>
		/// Runs on every exit path; the stored bexecute lets the next call detect a rising edge.
		/// </summary>
		public virtual void SMC_DoBeforeLeave(IGlobalContext globalContext)
		{
			this.boldexecute = this.bexecute;
			this.bbusy = this.bworking & !this.bdone & !this.berror;
		}
	}
}
