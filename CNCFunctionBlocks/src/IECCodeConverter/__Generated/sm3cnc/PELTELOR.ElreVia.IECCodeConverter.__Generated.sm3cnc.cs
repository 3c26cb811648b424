/*
 * Three cyclic blocks, each run by calling __main once per cycle, with results left in public
 * fields. Smc_avoidloop moves geometry objects from an input queue into its own output queue;
 * between an object carrying the cncgo_avl_on mark and one carrying cncgo_avl_off it drops closed
 * loops or trims two objects at their intersection. Smc_checkvelocities puts a second queue over
 * the input queue's buffer, records and resets end velocities of newly written objects, then calls
 * Smc_adaptendvel. Smc_coordinatetransformation3d maps one point through three axis vectors plus a
 * translation. Both queue blocks restart on a rising edge of bexecute, and their leave helper
 * updates boldexecute and bbusy on every exit.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
using System;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	/// <summary>
	/// Each cycle, __main passes at most one object, or one trimmed group, from the latched input
	/// queue to data. The state lives in istatus: 0 outside a marked section, 1 inside one, 2 once
	/// the whole list has been passed.
	/// </summary>
	public class Smc_avoidloop
	{	
		/// <summary>
		/// When set, the next cycle takes next_go as go1 instead of the unmodified object that is
		/// still at the head of the input queue.
		/// </summary>
		public bool next_go_flag;
		
		/// <summary>
		/// Deep copy of the candidate second object. After an intersection its start is moved to
		/// go1's end.
		/// </summary>
		public Smc_geoinfo next_go;
		
		/// <summary>
		/// Owned output queue. Each cycle poqdataout points at it, and its buffer and capacity are
		/// taken from pbybufferoutqueue and nsizeoutqueue.
		/// </summary>
		public Smc_outqueue data;
		
		public Smc_geoinfo go1;
		
		public Smc_geoinfo go2;
		
		public Smc_geoinfo pgo;
		
		public short i;
		
		public short k;
		
		public short tmp;
		
		/// <summary>
		/// Set once the current head object has been handled this cycle; it skips the search for a
		/// loop.
		/// </summary>
		public bool breakflag;
		
		/// <summary>
		/// Stays true until the output queue is first initialised. Because of it, a first start
		/// initialises the queue even when bappend is set.
		/// </summary>
		public bool binit;
		
		/// <summary>
		/// Length of go1 before Smc_makeintersection, used to tell whether the call changed
		/// anything.
		/// </summary>
		public double dl1;
		
		public double dl2;
		
		public bool boldexecute;
		
		public bool bworking;
		
		/// <summary>
		/// Latched from poqdatain only while bexecute is true, so processing continues on the same
		/// queue after bexecute falls.
		/// </summary>
		public Smc_outqueue poqinterndatain;
		
		public bool b1;
		
		public bool b2;
		
		public bool bintersectionfound;
			
		public long xdwaddr;
		
		public bool bexecute; // input var
		
		public bool babort; // input var
		
		public bool bappend; // input var
		
		public Smc_outqueue poqdatain; // input var
		
		public long nsizeoutqueue; // input var
		
		public Smc_geoinfo[] pbybufferoutqueue; // input var
		
		public bool bdone; // output var
		
		public bool bbusy; // output var
		
		public bool berror; // output var
		
		public int werrorid; // output var
		
		public Smc_outqueue poqdataout; // output var
		
		public short istatus;
		
		public Smc_avoidloop(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			FB_Init(false, false, globalContext);
		}
		
		// prepare, initialize all instance variables
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			next_go_flag = false;
			next_go = new Smc_geoinfo(globalContext);
			data = new Smc_outqueue(globalContext);
			data.bygenerator = 10;
			go1 = null;
			go2 = null;
			pgo = null;
			i = (short)0;
			k = (short)0;
			tmp = (short)0;
			breakflag = false;
			binit = true;
			dl1 = (double)0;
			dl2 = (double)0;
			boldexecute = false;
			bworking = false;
			poqinterndatain = null;
			b1 = false;
			b2 = false;
			bintersectionfound = false;
			xdwaddr = (long)0;
			bexecute = false;
			babort = false;
			bappend = false;
			poqdatain = null;
			nsizeoutqueue = (long)0;
			pbybufferoutqueue = null;
			bdone = false;
			bbusy = false;
			berror = false;
			werrorid = (int)0;
			poqdataout = null;
			istatus = (short)0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			Smc_avoidloop retObj = new Smc_avoidloop(globalContext);
			retObj.__MOVE(this, globalContext);
			return retObj;
		}
		
		/// <summary>
		/// next_go and data are deep-copied, so the copy owns its output queue. The go objects,
		/// queue references and buffer are shared, and the copy's poqdataout still points at this
		/// instance's queue until its own __main runs.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext globalContext)
		{
			Smc_avoidloop rhs = (Smc_avoidloop)obj;
		    next_go_flag = rhs.next_go_flag;
		    next_go = (Smc_geoinfo)rhs.next_go.__getDeepCopy(globalContext);
		    data = (Smc_outqueue)rhs.data.__getDeepCopy(globalContext);
		    go1 = rhs.go1;
		    go2 = rhs.go2;
		    pgo = rhs.pgo;
		    i = rhs.i;
		    k = rhs.k;
		    tmp = rhs.tmp;
		    breakflag = rhs.breakflag;
		    binit = rhs.binit;
		    dl1 = rhs.dl1;
		    dl2 = rhs.dl2;
		    boldexecute = rhs.boldexecute;
		    bworking = rhs.bworking;
		    poqinterndatain = rhs.poqinterndatain;
		    b1 = rhs.b1;
		    b2 = rhs.b2;
		    bintersectionfound = rhs.bintersectionfound;
		    xdwaddr = rhs.xdwaddr;
		    bexecute = rhs.bexecute;
		    babort = rhs.babort;
		    bappend = rhs.bappend;
		    poqdatain = rhs.poqdatain;
		    nsizeoutqueue = rhs.nsizeoutqueue;
		    pbybufferoutqueue = rhs.pbybufferoutqueue;
		    bdone = rhs.bdone;
		    bbusy = rhs.bbusy;
		    berror = rhs.berror;
		    werrorid = rhs.werrorid;
		    poqdataout = rhs.poqdataout;
		    istatus = rhs.istatus;
		}
		
		/// <summary>
		/// Every constructor goes through this to __init; the result is always false.
		/// </summary>
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
		{	
			__init(globalContext);
			return false;
		}
		
		/// <summary>
		/// Every return path goes through SMC_DoBeforeLeave, so edge detection and bbusy stay
		/// current even on early exits.
		/// </summary>
		public virtual void __main(IGlobalContext globalContext)
		{		
			__GlobalContext g = (__GlobalContext)globalContext;

			breakflag = false;

			i = (short)0;
			k = (short)0;
			
			poqdataout = data;
			
			// Buffer and capacity are reapplied every cycle, so changes to either input take
			// effect without a restart.
			data.pbybuffer = pbybufferoutqueue;
			
			g.Sm3cnc.Smc_setqueuecapacity(data, nsizeoutqueue, globalContext);
			
			// Abort only clears bworking. bdone and berror keep their values, while bbusy drops to
			// false.
			if (babort)
			{
				bworking = false;
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}						
			
			if (bexecute)
			{
				poqinterndatain = poqdatain;

				// On a rising edge the output queue is reset unless it is appending after an
				// earlier initialisation. The block returns at once, so objects are first read on
				// the following cycle.
				if (!boldexecute)
				{
					if (binit || !bappend)
					{
						g.Sm3cnc.Smc_outqueueinit(data, globalContext);
						binit = false;
					}

					SMC_AvoidLoopInit(globalContext);
					bworking = true;
					{
						SMC_DoBeforeLeave(globalContext);
						return;
					}
				}	
			}
			
			// Once bdone has been reported and bexecute has fallen, the outputs are cleared for
			// the next run.
			if (bdone && (!bexecute))
			{
				bdone = false;

				berror = false;
				bworking = false;
				werrorid = (int)0;
			}

			// Reference comparison with the library's null object. With no input queue latched,
			// nothing happens.
			if (((object) poqinterndatain) == (object) g.Sm3basic.Math_Globals.null_Renamed)
			{
				
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}
			
			// Any other structure id gives error 1501 and processing stops until that changes.
			if (poqinterndatain.woutqueuestructid != 39032)
			{
				berror = true;
				werrorid = (int)1501;
				
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}
			
			data.strprogramname.__MOVE(poqinterndatain.strprogramname);

			if (!bworking || (poqinterndatain.ncapacity == 0) || bdone || data.bfull)
			{
				
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}
			
			// Objects are taken only once the input is full or its list has ended, so the search
			// sees as many following objects as possible. An empty, ended input finishes the run.
			if ((!poqinterndatain.bendoflist && !poqinterndatain.bfull) || (g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 0))
			{
				data.bendoflist = poqinterndatain.bendoflist;
				bdone = data.bendoflist;
				
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}
			
			// Reads the head object without removing it. It is deleted only when it is passed on
			// or dropped.
			go1 = g.Sm3cnc.Smc_getobj(poqinterndatain, 0, globalContext);
			
			if (go1.b3dmode && istatus > (short)0)
			{
				berror = true;
				werrorid = (int)1600;
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}

			if (next_go_flag)
			{
				go1 = (Smc_geoinfo)next_go.__getDeepCopy(globalContext);
			}
			
			next_go_flag = false;

			// A head already relabelled -3 by the branch below is only removed from the input.
			if (go1.imovetype == 120 && go1.ihelpid[0] == -3)
			{
				g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
				
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}

			// Move type 120 with help id -2 is copied to the output and relabelled -3, and the
			// block returns.
			if (go1.imovetype == 120 && go1.ihelpid[0] == -2)
			{
				g.Sm3cnc.Smc_appendobj(data, go1, globalContext);
				go1.ihelpid[0] = -3;
				
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}

			// A lone remaining object outside a section is passed on, and the run is marked done
			// even if the input list has not ended.
			if ((g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 1) && istatus == 0)
			{
				g.Sm3cnc.Smc_appendobj(data, go1, globalContext);
				g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
				
				data.bendoflist = true;
				bdone = true;
				istatus = (short)2;
				{
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}

			// The status becomes 1 only if go1 carries every bit of cncgo_avl_on. Otherwise go1 is
			// passed on unchanged.
			if (istatus == (short)0)
			{
				istatus = __ConversionFunctions.BOOL_TO_INT((go1.byinternmark & g.Sm3cnc.SoftMotion_CNC_Constants.cncgo_avl_on) == g.Sm3cnc.SoftMotion_CNC_Constants.cncgo_avl_on);
				if (istatus <= 0)
				{
					g.Sm3cnc.Smc_appendobj(data, go1, globalContext);
					g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
					breakflag = true;
				}
			}

			if (istatus == (short)1 && !breakflag)
			{

				// An off mark on go1 closes the section after this object has been handled.
				if ((__ConversionFunctions.BYTE_TO_BOOL((short)(go1.byinternmark & g.Sm3cnc.SoftMotion_CNC_Constants.cncgo_avl_off))))
				{
					istatus = 0;
				}
				
				if (g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 1)
				{
					g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
					g.Sm3cnc.Smc_appendobj(data, go1, globalContext);
					breakflag = true;
				}

				if (!breakflag)
				{
					// Finds the first object carrying an off mark. If there are 5 objects and
					// index 3 is marked, k ends at 3; with no mark it ends at the count.
					k = 0;
					while (k <= (__ConversionFunctions.UINT_TO_INT(g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1))
					{
						go2 = g.Sm3cnc.Smc_getobj(poqinterndatain, (__ConversionFunctions.INT_TO_UINT(k)), globalContext);
						if (__ConversionFunctions.BYTE_TO_BOOL((short)(go2.byinternmark & g.Sm3cnc.SoftMotion_CNC_Constants.cncgo_avl_off)))
						{
							break;
						}
						k = (short)(k + 1);
					}
					
					// k is 0 when the head object itself carries the off mark, so it is passed on
					// unchanged.
					if (k == 0)
					{
						g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
						g.Sm3cnc.Smc_appendobj(data, go1, globalContext);
						breakflag = true;
					}
				}
				
				if (!breakflag)
				{
					// Clamps k to the last index. With 5 objects and no off mark, k = 5 becomes 4.
					tmp = Math.Min(k, (short)(__ConversionFunctions.UINT_TO_INT(g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext)) - 1));
					k = tmp;
					
					// Searches backwards from the farthest candidate down to index 1, so the
					// latest matching object wins and the largest stretch is removed.
					while (k >= 1)
					{
						go2 = g.Sm3cnc.Smc_getobj(poqinterndatain, (__ConversionFunctions.INT_TO_UINT(k)), globalContext);
						next_go = (Smc_geoinfo)go2.__getDeepCopy(globalContext);
						
						dl1 = go1.dlength;
						dl2 = go2.dlength;

						bintersectionfound = false;

						if (go1.imovetype < 100 && go2.imovetype < 100)
						{
							// go2 starts where go1 starts (squared planar distance below eps) and
							// go1 has length, so go1 up to go2 forms a closed loop. These objects
							// are dropped without being passed on.
							if (go1.dlength > 0 && (g.Sm3rbase.Sq(go2.pistartpos.dx - go1.pistartpos.dx, globalContext) + g.Sm3rbase.Sq(go2.pistartpos.dy - go1.pistartpos.dy, globalContext)) < g.Sm3math.Globals.g_fsmc_cnc_eps)
							{
								bintersectionfound = true;

								k = (short)(k - 1);
								// Steps back over zero-length objects that start at go2's start,
								// so they stay in the queue ahead of go2.
								while (k >= 0)
								{
									pgo = g.Sm3cnc.Smc_getobj(poqinterndatain, __ConversionFunctions.INT_TO_UINT(k), globalContext);
									if ((g.Sm3cnc.Smc_posinfoisequal(pgo.pistartpos, go2.pistartpos, 4095, globalContext)) && pgo.dlength <= 0 && k > 0)
									{
										k = (short)(k - 1);
										continue;
									}
									else
									{
										break;
									}
								}
								
								// Deletes indices 0..k, k+1 objects in all. For k = 2, three
								// objects go and go2 becomes the head. k ends negative, which ends
								// the outer loop.
								while (k >= 0)
								{
									g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
									k = (short)(k - 1);
								}

								next_go_flag = false;
							}
							else
							{
								// Trial intersection on a copy of go2. It counts only if the call
								// returns true and the summed change in length of both objects
								// exceeds eps.
								next_go = (Smc_geoinfo)go2.__getDeepCopy(globalContext);

								if (g.Sm3cnc.Smc_makeintersection(go1, next_go, globalContext) && (Math.Abs(dl1 - go1.dlength) + Math.Abs(dl2 - next_go.dlength)) > g.Sm3math.Globals.g_fsmc_cnc_eps)
								{
									bintersectionfound = true;

									next_go.pistartpos = (Smc_posinfo)go1.pidestpos.__getDeepCopy(globalContext);

									g.Sm3cnc.Smc_recalculatehelpmarks(go1, dl1, 1, globalContext);
									g.Sm3cnc.Smc_recalculatehelpmarks(next_go, dl2, -1, globalContext);

									g.Sm3cnc.Smc_appendobj(data, go1, globalContext);

									// Deletes indices 0..k-1, leaving the original go2 at the
									// head. The flag makes the next cycle use the trimmed copy
									// instead, and k ends at 0, which ends the outer loop.
									while (k > 0)
									{
										g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
										k = (short)(k - 1);
									}
									next_go_flag = true;	
								}
							}
						}

						// When no match has been found by index 1, go1 is passed on unchanged.
						if (!bintersectionfound && k == 1)
						{
							g.Sm3cnc.Smc_appendobj(data, go1, globalContext);
							g.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
						}

						k = (short)((k) - (1));
					}
				}		
			}
			
			// Finishes only after the input is empty and its producer has marked the end of the
			// list.
			if ((g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 0) && poqinterndatain.bendoflist)
			{
				data.bendoflist = true;
				bdone = true;
				istatus = (short)2;
			}			
			
			SMC_DoBeforeLeave(globalContext);
		}

		public virtual void SMC_AvoidLoopInit(IGlobalContext globalContext)
		{
			data.bendoflist = false;
			bworking = false;
			bdone = false;
			istatus = 0;
			next_go_flag = false;
		} 	
		
		public virtual bool Fb_exit(bool bInCopyCode, IGlobalContext globalContext)
		{	
			return false;
		}

		/// <summary>
		/// Example: bworking true while bdone and berror are false gives bbusy true. A done or
		/// error state clears it.
		/// </summary>
		public virtual void SMC_DoBeforeLeave(IGlobalContext globalContext)
		{
			boldexecute = bexecute;
			
			bbusy = (bworking && !(bdone || berror));
		}
		
	}
	/// <summary>
	/// Shares the input queue's buffer through oqdata and passes read and write positions between
	/// the two queues. dwcheckedobj tracks which objects have already been checked.
	/// </summary>
	public class Smc_checkvelocities
	{
		public Smc_outqueue poqinterndatain;
		
		public Smc_outqueue oqdata;
		
		public bool boldexecute;
		
		/// <summary>
		/// Index of the next object to check. 0xFFFFFFFF means checking has not started, and a new
		/// start is forced.
		/// </summary>
		public long dwcheckedobj;
		
		public bool brunning;
		
		public Smc_geoinfo pgi;
		
		public bool bnewobject;
		
		/// <summary>
		/// dangletol is latched only when checking starts, so later changes to the input do not
		/// affect a running pass.
		/// </summary>
		public double dinternangletol;
		
		public long dwstart;
		
		public long dwend;
		
		public double dsafetybuffer;
		
		public double d;
		
		public double dvel;
		
		public long dw;
		
		public Smc_geoinfo dest;
		
		public bool binfull;
		
		public bool bexecute; // input var
		
		public bool babort; // input var
		
		public Smc_outqueue poqdatain; // input var
		
		public double dangletol; // input var
		
		public bool bcheckaddaxveljump; // input var
		
		public double dmaxaddaxveldifference; // input var
		
		public bool bbusy; // output var
		
		public bool berror; // output var
		
		public int werrorid; // output var
		
		public Smc_outqueue poqdataout; // output var
		
		public Smc_checkvelocities(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			FB_Init(false, false, globalContext);
		}
		
		// prepare, initialize all instance variables
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			poqinterndatain = null;
			oqdata = new Smc_outqueue(globalContext);
			oqdata.bygenerator = 254;
			boldexecute = false;
			dwcheckedobj = (long)0xFFFFFFFF;
			brunning = false;
			pgi = null;
			bnewobject = false;
			dinternangletol = (double)0;
			dwstart = (long)0;
			dwend = (long)0;
			dsafetybuffer = (double)0;
			d = (double)0;
			dvel = (double)0;
			dw = (long)0;
			dest = null;
			binfull = false;
			bexecute = false;
			babort = false;
			poqdatain = null;
			dangletol = (double)0.001;
			bcheckaddaxveljump = false;
			dmaxaddaxveldifference = (double)0;
			bbusy = false;
			berror = false;
			werrorid = (int)0;
			poqdataout = null;
		}
		
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			Smc_checkvelocities retObj = new Smc_checkvelocities(globalContext);
			retObj.__MOVE(this, globalContext);
			return retObj;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext globalContext)
		{
			Smc_checkvelocities rhs = (Smc_checkvelocities)obj;
		    poqinterndatain = rhs.poqinterndatain;
		    oqdata = (Smc_outqueue)rhs.oqdata.__getDeepCopy(globalContext);
		    boldexecute = rhs.boldexecute;
		    dwcheckedobj = rhs.dwcheckedobj;
		    brunning = rhs.brunning;
		    pgi = rhs.pgi;
		    bnewobject = rhs.bnewobject;
		    dinternangletol = rhs.dinternangletol;
		    dwstart = rhs.dwstart;
		    dwend = rhs.dwend;
		    dsafetybuffer = rhs.dsafetybuffer;
		    d = rhs.d;
		    dvel = rhs.dvel;
		    dw = rhs.dw;
		    dest = rhs.dest;
		    binfull = rhs.binfull;
		    bexecute = rhs.bexecute;
		    babort = rhs.babort;
		    poqdatain = rhs.poqdatain;
		    dangletol = rhs.dangletol;
		    bcheckaddaxveljump = rhs.bcheckaddaxveljump;
		    dmaxaddaxveldifference = rhs.dmaxaddaxveldifference;
		    bbusy = rhs.bbusy;
		    berror = rhs.berror;
		    werrorid = rhs.werrorid;
		    poqdataout = rhs.poqdataout;
		}
		
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
		{	
			__init(globalContext);
			return false;
		}
		
		public virtual void __main(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;

			poqdataout = oqdata;

			bnewobject = false;

			if (babort)
			{
				brunning = false;
				berror = false;
				werrorid = (int)0;
				{
					DoBeforeLeave(globalContext);
					return;
				}
			}
			
			if (bexecute)
			{
				poqinterndatain = poqdatain;
				
				// A sentinel in dwcheckedobj restarts the block even without a new rising edge.
				if ((!boldexecute) || (dwcheckedobj == (long)0xFFFFFFFF))
				{
					dwcheckedobj = (long)0xFFFFFFFF;
					werrorid = (int)0;
					berror = false;
					brunning = true;
					dinternangletol = dangletol;
					
					
					oqdata.bendoflist = false;
					
					g.Sm3cnc.Smc_outqueueinit(oqdata, globalContext);
				}
			}
			else if (boldexecute && berror)
			{
				berror = false;
				werrorid = (int)0;
			}
			
			if ((!(((object) poqinterndatain) == (object) g.Sm3basic.Math_Globals.null_Renamed)) && brunning)
			{
				// A wrong structure id sets error 1501 and stops running. The mirroring below
				// still happens this cycle.
				if (poqinterndatain.woutqueuestructid != 39032)
				{
					berror = true;
					werrorid = (int)1501;
					brunning = false;
				}
				
				oqdata.strprogramname.__MOVE(poqinterndatain.strprogramname);
				oqdata.pbybuffer = poqinterndatain.pbybuffer;
				// oqdata describes the same buffer as the input. Its read position is copied back
				// into the input, so objects consumed downstream free space upstream.
				oqdata.ncapacity = ((long)(poqinterndatain.ncapacity)) & 0xFFFFFFFF;
				oqdata.nnumreservedentries = ((long)(poqinterndatain.nnumreservedentries)) & 0xFFFFFFFF;
				oqdata.npastmarker = poqinterndatain.npastmarker;
				if (poqinterndatain.brecheckvelocities)
				{
					oqdata.brecheckvelocities = true;
				}

				poqinterndatain.nreadpos = ((long)(oqdata.nreadpos)) & 0xFFFFFFFF;
				
				// Counts reserved entries as used. Once space frees up, the input's full flag is
				// taken from Smc_outqueueissyncing.
				binfull = (g.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) + poqinterndatain.nnumreservedentries) >= poqinterndatain.ncapacity;
				
				if (poqinterndatain.bfull && !binfull)
				{
					poqinterndatain.bfull = g.Sm3cnc.Smc_outqueueissyncing(poqinterndatain, globalContext);
				}			
			}
			
			if ((!(brunning)) || (((object) poqinterndatain) == (object) g.Sm3basic.Math_Globals.null_Renamed))
			{
				{
					DoBeforeLeave(globalContext);
					return;
				}
			}
			
			// Waits until the input is full or its list has ended before checking velocities.
			if (!poqinterndatain.bfull && !poqinterndatain.bendoflist)
			{
				{
					DoBeforeLeave(globalContext);
					return;
				}
			}
			
			// Restores the stored end velocities from the read position up to dwcheckedobj,
			// wrapping at capacity, then checks again from the read position. Example: capacity 8,
			// read 6, checked 2 gives indices 6, 7, 0 and 1.
			if (poqinterndatain.brecheckvelocities)
			{
				dwstart = ((long)(oqdata.nreadpos)) & 0xFFFFFFFF;
				dwend = ((dwcheckedobj == (long)0xFFFFFFFF) ? (long)0 : dwcheckedobj) & 0xFFFFFFFF;
				while (dwstart != dwend)
				{
					pgi = (Smc_geoinfo)poqinterndatain.pbybuffer[(int)dwstart];
					
					if (pgi.dvelendstored > 0)
					{
						pgi.dvelend = pgi.dvelendstored;
					}
					
					dwstart = ((long)(dwstart + 1)) & 0xFFFFFFFF;
					if (dwstart >= oqdata.ncapacity)
					{
						dwstart = 0;
					}
				}
				
				dwcheckedobj = ((long)(poqinterndatain.nreadpos)) & 0xFFFFFFFF;
			}
			else if (dwcheckedobj == (long)0xFFFFFFFF)
			{
				dwcheckedobj = ((long)(poqinterndatain.nreadpos)) & 0xFFFFFFFF;
			}
			
			//            iteration of objects, starting at checkedobject
			while (dwcheckedobj != poqinterndatain.nwritepos)
			{
				pgi = (Smc_geoinfo)poqinterndatain.pbybuffer[(int)dwcheckedobj];
				
				if (pgi.dvelendstored == 0)
				{
					pgi.dvelendstored = pgi.dvelend;
				}
				
				bnewobject = true;                    
				
				if (pgi.imovetype == 120 && !(__BitAccess.isBitSet(pgi.byinternmark, 7)))
				{
					pgi.dvelend = 0;
				}
				
				dwcheckedobj = ((long)((dwcheckedobj + 1))) & 0xFFFFFFFF;
				if (dwcheckedobj >= poqinterndatain.ncapacity)
				{
					dwcheckedobj = 0;
				}
				
				// An object with length but non-positive acceleration, deceleration or velocity
				// stops the block with error 1100. The index has already moved past that object.
				if ((pgi.daccel <= 0 || pgi.ddecel <= 0 || pgi.dvel <= 0) && pgi.dlength > 0)
				{
					werrorid = (int)1100;
					berror = true;
					brunning = false;
					{
						DoBeforeLeave(globalContext);
						return;
					}
				}
			}
			
			if (bnewobject)
			{
				//                        changing velocities
				dw = ((long)(g.Sm3cnc.Smc_adaptendvel(poqinterndatain, dinternangletol, bcheckaddaxveljump, dmaxaddaxveldifference, globalContext))) & 0xFFFFFFFF;
				
				// A returned index equal to the capacity leaves dwcheckedobj unchanged. Any other
				// value becomes the point from which checking resumes.
				if (dw != poqinterndatain.ncapacity)
				{
					dwcheckedobj = dw & 0xFFFFFFFF;
				}
			}
			
			oqdata.nwritepos = ((long)(poqinterndatain.nwritepos)) & 0xFFFFFFFF;
			oqdata.bfull = poqinterndatain.bfull;
			if (poqinterndatain.bendoflist)
			{
				oqdata.bendoflist = true;
				
				// After the list has ended, running stops once bexecute has fallen or everything
				// has been read.
				if ((!bexecute) || (g.Sm3cnc.Smc_getcount(oqdata, globalContext) == 0))
				{
					brunning = false;
				}
			}
			
			// The recheck request is handled once and then cleared.
			poqinterndatain.brecheckvelocities = false;                
			
			{
				DoBeforeLeave(globalContext);
				return;
			}
		}
		
		public virtual void DoBeforeLeave(IGlobalContext globalContext)
		{
			boldexecute = bexecute;
			bbusy = brunning;
		}
		
		public virtual bool Fb_exit(bool bInCopyCode, IGlobalContext globalContext)
		{	
			return false;
		}
		
	}
	/// <summary>
	/// piout = vtranslation + piin.dx·vx + piin.dy·vy + piin.dz·vz. With vx = (0,1,0), vy =
	/// (-1,0,0), vz = (0,0,1), translation (10,0,0) and piin (2,3,0), piout is (7,2,0).
	/// </summary>
	public class Smc_coordinatetransformation3d
	{ 								 
	    public Smc_posinfo piin;
	    
	    public Smc_vector3d vx;
	    
	    public Smc_vector3d vy;
	    
	    public Smc_vector3d vz;
	    
	    public Smc_vector3d vtranslation;
	    
	    public Smc_posinfo piout;
	    
	    public Smc_coordinatetransformation3d(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			FB_Init(false, false, globalContext);
		}
		
		// prepare, initialize all instance variables
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			piin = new Smc_posinfo(globalContext);
			vx = new Smc_vector3d(globalContext);
			vy = new Smc_vector3d(globalContext);
			vz = new Smc_vector3d(globalContext);
			vtranslation = new Smc_vector3d(globalContext);
			piout = new Smc_posinfo(globalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext g = (__GlobalContext)globalContext;
			Smc_coordinatetransformation3d retObj = new Smc_coordinatetransformation3d(globalContext);
			retObj.__MOVE(this, globalContext);
			return retObj;
		}
		
		/// <summary>
		/// Every field is deep-copied, so the copy shares no vectors or positions with this
		/// instance.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext globalContext)
		{
			Smc_coordinatetransformation3d rhs = (Smc_coordinatetransformation3d)obj;
		    piin = (Smc_posinfo)rhs.piin.__getDeepCopy(globalContext);
		    vx = (Smc_vector3d)rhs.vx.__getDeepCopy(globalContext);
		    vy = (Smc_vector3d)rhs.vy.__getDeepCopy(globalContext);
		    vz = (Smc_vector3d)rhs.vz.__getDeepCopy(globalContext);
		    vtranslation = (Smc_vector3d)rhs.vtranslation.__getDeepCopy(globalContext);
		    piout = (Smc_posinfo)rhs.piout.__getDeepCopy(globalContext);
		}
		
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
		{	
			__init(globalContext);
			return false;
		}
		
		public virtual void __main(IGlobalContext globalContext)
		{
			piout.dx = vtranslation.dx + piin.dx * vx.dx + piin.dy * vy.dx + piin.dz * vz.dx;
			piout.dy = vtranslation.dy + piin.dx * vx.dy + piin.dy * vy.dy + piin.dz * vz.dy;
			piout.dz = vtranslation.dz + piin.dx * vx.dz + piin.dy * vy.dz + piin.dz * vz.dz;
		}
	}
}
