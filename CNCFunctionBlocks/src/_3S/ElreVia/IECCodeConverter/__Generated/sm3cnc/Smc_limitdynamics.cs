using System;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
using static PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess;
using static PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions;
using static PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__Operators;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	///<summary>(* Limit dynamics in velocity and acceleration
	//uses also ACC of the orientation axes.
	//Input: Queue with geometry information buffers
	//Output: Queue with geometry information buffers
	//*)
	//FUNCTION_BLOCK SMC_LimitDynamics
	//VAR_INPUT
	//
	//	//> (* Enable *)
	//	bExecute	: BOOL;
	//
	//	//> (* Abort the execution of the function block *)
	//	bAbort		: BOOL;
	//
	//	//> (* Input queue *)
	//	poqDataIn	: SMC_OUTQUEUE;
	//
	//	//> (* Axes mask -- for this calculation only !1st linear 2nd linear auxiliary axes included!*)
	//	wAxis		: WORD;
	//
	//	//> (* Maximum path velocity *)
	//	dMaxVel		: LREAL := 0;
	//
	//	//> (* Maximum acceleration and deceleration *)
	//	dMaxAccDec		: LREAL := 0; //[m/s^2]
	//
	//	//> (* Limit Velocity and Acceleration with direction data *)
	//	BIncludePathSettings	: BOOL := FALSE;
	//
	//	//> (* Queue capacity *)
	//	nSizeOutQueue	: LXINT;
	//
	//	//> (* pre-allocated data queue buffers for memory storage of geometry information buffers*)
	//	pbyBufferOutQueue	: POINTER TO SMC_GEOINFO;
	//
	//	//> (* Strong condition: adapt acceleration and deceleration also to transition arcs along abc *)
	//	bStrictlyHoldAccDecABC	: BOOL := FALSE;
	//
	//END_VAR
	//VAR_OUTPUT
	//
	//	//> (* Flag indicates execution was complete *)
	//	bDone		: BOOL;
	//
	//	//> (* Flag indicates command is still executed *)
	//	bBusy		: BOOL;
	//
	//	//> (* Flag indicates some error *)
	//	bError		: BOOL;
	//
	//	//> (* ERROR ID: 1501 NOT USED FOR REAL CNC OUTPUT QUEUE AS INPUT; 1068 NO QUEUE AVAILABLE FOR OUTPUT, 1073 COMMAND IMPLAUSIBLE*)
	//	wErrorID	: WORD;
	//
	//	//> (* Output queue *)
	//	poqDataOut	: SMC_OUTQUEUE;
	//
	//END_VAR
	//VAR_OUTPUT RETAIN
	//
	//	//> (* data output queue contains the input geometry information. *)
	//	//! da die Hoch- und/oder Runterzählvorgänge für die schnellen Linien-/Splinesegmente unterhalb des
	//	//Abtsandsraster liegen können es sein, daß zeitlich verschachtelt (nach den in der Datei : 'Beschleunigungsbegrenzung.SMC') aufgeführten Algorithmen)
	//	//die definierten max velocity bzw. acceleration/deceleration Werte überschritten werden!!!
	//	data		: SMC_OUTQUEUE;
	//
	//END_VAR
	//VAR
	//	//
	//	i		: INT;
	//	inumberofpoints	: INT;
	//	v0		: SMC_VECTOR3D; //first tangential vector normed
	//	v1		: SMC_VECTOR3D; //tangential vector normed
	//	w0		: SMC_VECTOR3D;//rotational vector of first tangential vectors
	//	w1		: SMC_VECTOR3D;//rotational vector of tangential vectors
	//	a0		: SMC_VECTOR3D; //first acceleration vector (not normed)
	//	a1		: SMC_VECTOR3D; //acceleration vector(not normed))
	//	acc		: SMC_VECTOR3D;
	//	dec		: SMC_VECTOR3D;
	//	vmax		: SMC_VECTOR3D; //containes the absolut maximum component per axes over the path
	//	vmin		: SMC_VECTOR3D; //containes the -absolut maximum component per axes over the path
	//	dl		: LREAL; //length per segment
	//	da		: LREAL; //angle per segment
	//	d		: LREAL;
	//	l		: LREAL;
	//	d0		: LREAL; //angle of tangential vectors
	//	d1		: LREAL; //2nd angle of tangential vectors, besonders bei 3D wichtig
	//	dFactor		: LREAL;
	//	vn		: LREAL; //max feedrate velocity
	//	an		: LREAL; //max. path acceleration
	//	dn		: LREAL; //resulting from tangential and CPTO acceleration
	//	binit		: BOOL := TRUE;
	//	boldExecute	: BOOL := FALSE;
	//	data2		: SMC_OUTQUEUE;
	//	pgo		: POINTER TO SMC_GEOINFO; //contains pgo := ADR(poqInternDataIn.ago[0]), poqInternDataIn := poqDataIn
	//	gon		: SMC_GEOINFO; //gon := pgo^
	//	bWorking	: BOOL := FALSE; //gutmachungsbogen
	//	b		: BOOL;
	//	bInternIncludePathSettings	: BOOL := FALSE;
	//	poqInternDataIn	: SMC_OUTQUEUE;
	//	fPartVelAcc	: LREAL;//proportional to the th partial acceleration and velocity avaible
	//							//for normed valocity and acceleration
	//	w		: INT; //pointer for w;
	//
	//	//Parameter for critical points:
	//	xdwAddr		: LXINT; //address of geoinfo
	//	nrCriticalPoints: INT;//number of critical Points
	//	afcriticalpoints : ARRAY[1..7] OF LREAL;//array of critical points
	//	x		: LREAL; //value(0..1)
	//
	//END_VAR
	////##################################################################################################
	////(******************************************************************************************************************
	////     MAIN PROGRAM
	////
	////*******************************************************************************************************************)
	//
	//	SMC_LimitDynamicsInit();
	//END_FUNCTION_BLOCK</summary>
	public class Smc_limitdynamics
	{
		public Smc_outqueue data;

		public Smc_geoinfo gon;

		public Smc_geoinfo pgo;

		public bool binit;

		public bool boldexecute;

		public bool bworking;

		public Smc_outqueue poqinterndatain;

		public double a;

		public double d;

		public double l;

		public double dmv;

		public double dmad;

		public short inumberofpoints;

		public short i;

		public Smc_vector3d v0;

		public Smc_vector3d v1;

		public Smc_vector3d a0;

		public Smc_vector3d a1;

		public Smc_vector3d acc;

		public Smc_vector3d dec;

		public Smc_vector3d w0;

		public Smc_vector3d w1;

		public Smc_vector3d vmax;

		public Smc_vector3d vmin;

		public double dl;

		public double da;

		public double d0;

		public double d1;

		public double dFactor;

		public double vn;

		public double an;

		public double dn;

		public bool b;

		public bool binternincludepathsettings;

		public double fpartvelacc;

		public int w;

		public long xdwaddr;

		public short nrcriticalpoints;

		public double[] afcriticalpoints;

		public double x;

		public bool bexecute;

		public bool babort;

		public bool bappend;

		public Smc_outqueue poqdatain;

		public int waxis;

		public double dmaxvel;

		public double dmaxaccdec;

		public bool bincludepathsettings;

		public long nsizeoutqueue;

		public Smc_geoinfo[] pbybufferoutqueue;

		public bool bstrictlyholdaccdecabc;

		public bool bdone;

		public bool bbusy;

		public bool berror;

		public int werrorid;

		public Smc_outqueue poqdataout;

		public Smc_limitdynamics(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			// Construction runs FB_Init, which resets every field to its default through __init.
			FB_Init(false, false, globalContext);
		}

		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			data = new Smc_outqueue(globalContext);
			// The output queue is tagged with this generator number on every initialisation.
			data.bygenerator = 18;
			gon = new Smc_geoinfo(globalContext);
			pgo = null;
			binit = true;
			boldexecute = false;
			bworking = false;
			poqinterndatain = null;
			a = 0.0;
			d = 0.0;
			l = 0.0;
			dmv = 0.0;
			dmad = 0.0;
			inumberofpoints = (short) 0;
			i = (short) 0;
			v0 = new Smc_vector3d(globalContext);
			v1 = new Smc_vector3d(globalContext);
			a0 = new Smc_vector3d(globalContext);
			a1 = new Smc_vector3d(globalContext);
			acc = new Smc_vector3d(globalContext);
			dec = new Smc_vector3d(globalContext);
			w0 = new Smc_vector3d(globalContext);
			w1 = new Smc_vector3d(globalContext);
			vmax = new Smc_vector3d(globalContext);
			vmin = new Smc_vector3d(globalContext);
			dl = 0.0;
			da = 0.0;
			d0 = 0.0;
			d1 = 0.0;
			dFactor = 0.0;
			vn = 0.0;
			an = 0.0;
			dn = 0.0;
			b = false;
			binternincludepathsettings = false;
			fpartvelacc = 0.0;
			w = 0;
			xdwaddr = 0;
			nrcriticalpoints = (short) 0;
			// afcriticalpoints has room for 7 critical points per segment.
			afcriticalpoints = __ArrayCopy.__CREATE_0(new int[]{7}, globalContext);
			x = 0.0;
			bexecute = false;
			babort = false;
			bappend = false;
			poqdatain = null;
			waxis = 0;
			dmaxvel = 0.0;
			dmaxaccdec = 0.0;
			bincludepathsettings = false;
			nsizeoutqueue = 0L;
			pbybufferoutqueue = null;
			bstrictlyholdaccdecabc = false;
			bdone = false;
			bbusy = false;
			berror = false;
			werrorid = 0;
			poqdataout = null;
		}

		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			Smc_limitdynamics @__deepcopyresult = new Smc_limitdynamics(globalContext);
			// Queues and vectors are deep copied. Queue references and pgo stay shared with the
			// source.
			@__deepcopyresult.__MOVE(this, globalContext);
			return (object) @__deepcopyresult;
		}

		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_limitdynamics @__deepcopysource = (Smc_limitdynamics) obj;
			this.data = (Smc_outqueue) @__deepcopysource.data.__getDeepCopy(globalContext);
			this.gon = (Smc_geoinfo) @__deepcopysource.gon.__getDeepCopy(globalContext);
			this.pgo = @__deepcopysource.pgo;
			this.binit = @__deepcopysource.binit;
			this.boldexecute = @__deepcopysource.boldexecute;
			this.bworking = @__deepcopysource.bworking;
			this.poqinterndatain = @__deepcopysource.poqinterndatain;
			this.a = @__deepcopysource.a;
			this.d = @__deepcopysource.d;
			this.l = @__deepcopysource.l;
			this.dmv = @__deepcopysource.dmv;
			this.dmad = @__deepcopysource.dmad;
			this.inumberofpoints = @__deepcopysource.inumberofpoints;
			this.i = @__deepcopysource.i;
			this.v0 = (Smc_vector3d) @__deepcopysource.v0.__getDeepCopy(globalContext);
			this.v1 = (Smc_vector3d) @__deepcopysource.v1.__getDeepCopy(globalContext);
			this.a0 = (Smc_vector3d) @__deepcopysource.a0.__getDeepCopy(globalContext);
			this.a1 = (Smc_vector3d) @__deepcopysource.a1.__getDeepCopy(globalContext);
			this.acc = (Smc_vector3d) @__deepcopysource.acc.__getDeepCopy(globalContext);
			this.dec = (Smc_vector3d) @__deepcopysource.dec.__getDeepCopy(globalContext);
			this.w0 = (Smc_vector3d) @__deepcopysource.w0.__getDeepCopy(globalContext);
			this.w1 = (Smc_vector3d) @__deepcopysource.w1.__getDeepCopy(globalContext);
			this.vmax = (Smc_vector3d) @__deepcopysource.vmax.__getDeepCopy(globalContext);
			this.vmin = (Smc_vector3d) @__deepcopysource.vmin.__getDeepCopy(globalContext);
			this.dl = @__deepcopysource.dl;
			this.da = @__deepcopysource.da;
			this.d0 = @__deepcopysource.d0;
			this.d1 = @__deepcopysource.d1;
			this.dFactor = @__deepcopysource.dFactor;
			this.vn = @__deepcopysource.vn;
			this.an = @__deepcopysource.an;
			this.dn = @__deepcopysource.dn;
			this.b = @__deepcopysource.b;
			this.binternincludepathsettings = @__deepcopysource.binternincludepathsettings;
			this.fpartvelacc = @__deepcopysource.fpartvelacc;
			this.w = @__deepcopysource.w;
			this.xdwaddr = @__deepcopysource.xdwaddr;
			this.nrcriticalpoints = @__deepcopysource.nrcriticalpoints;
			__ArrayCopy.__MOVE(@__deepcopysource.afcriticalpoints, this.afcriticalpoints, globalContext);
			this.x = @__deepcopysource.x;
			this.bexecute = @__deepcopysource.bexecute;
			this.babort = @__deepcopysource.babort;
			this.bappend = @__deepcopysource.bappend;
			this.poqdatain = @__deepcopysource.poqdatain;
			this.waxis = @__deepcopysource.waxis;
			this.dmaxvel = @__deepcopysource.dmaxvel;
			this.dmaxaccdec = @__deepcopysource.dmaxaccdec;
			this.bincludepathsettings = @__deepcopysource.bincludepathsettings;
			this.nsizeoutqueue = @__deepcopysource.nsizeoutqueue;
			this.pbybufferoutqueue = @__deepcopysource.pbybufferoutqueue;
			this.bstrictlyholdaccdecabc = @__deepcopysource.bstrictlyholdaccdecabc;
			this.bdone = @__deepcopysource.bdone;
			this.bbusy = @__deepcopysource.bbusy;
			this.berror = @__deepcopysource.berror;
			this.werrorid = @__deepcopysource.werrorid;
			this.poqdataout = @__deepcopysource.poqdataout;
		}

		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			__init(globalContext);
			return false;
		}

		/// <summary>
		///     //(******************************************************************************************************************
		///     // sub PROGRAM SMC_AdaptOrientationAddAxes:
		///     // function: Calculates and adapt the acceleration and the deceleration value for the rotational axes:
		///     //It is assumes that the tangential vector rotates linearry between the beginning and the end
		///     //---> maximum value the extrem values are used.
		///     //inclunding the limit of maximum path acceleration and deceleration.
		///     //*******************************************************************************************************************)
		/// </summary>
		public virtual void SMC_AdaptOrientationAddAxes(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			// Only the listed move types are reduced. Any other type passes through unchanged.
			if (((gon.imovetype == 1) || (gon.imovetype == 2) || (gon.imovetype == 3) || (gon.imovetype == 5) || (gon.imovetype == 10) || (gon.imovetype == 11) || (gon.imovetype == 8) || (gon.imovetype == 9)) || (gon.imovetype == 100) || (gon.imovetype == 101) || (gon.imovetype == 102))
			{
				// Bits 8, 16 and 32 of the axis mask select the three orientation axes. Each
				// enabled one can further lower the values in gon.
				if ((int) (waxis & INT_TO_WORD(8)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccfororientationaxis(8, dmv, dmad, dmad, bstrictlyholdaccdecabc, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(16)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccfororientationaxis(16, dmv, dmad, dmad, bstrictlyholdaccdecabc, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(32)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccfororientationaxis(32, dmv, dmad, dmad, bstrictlyholdaccdecabc, gon, globalContext);
			}
		}

		/// <summary>
		///     //(******************************************************************************************************************
		///     // sub PROGRAM SMC_AdaptToMaxVelocity:
		///     // function: Calculates and adapt the velocity value for the axes:
		///     //It is assumed that the tangential vector rotates linear between the beginning and the end
		///     //---> maximum value the extrem values are used
		///     //*******************************************************************************************************************)
		/// </summary>
		public virtual void SMC_AdaptToMaxVelocity(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			if (((gon.imovetype == 1) || (gon.imovetype == 100) || (gon.imovetype == 101) || (gon.imovetype == 102)))
			{
				inumberofpoints = 2;
			}
			else
				if (((gon.imovetype == 2) || (gon.imovetype == 3) || (gon.imovetype == 8) || (gon.imovetype == 9)))
				{
					inumberofpoints = 5;
				}
				else
					if (((gon.imovetype == 5) || (gon.imovetype == 10) || (gon.imovetype == 11)))
					{
						inumberofpoints = 10;
					}
					else
					{
						inumberofpoints = 0;
					}
			// Move types outside the listed ones get 0 points and keep their velocity unchanged.
			if (inumberofpoints > (short) 0)
			{
				vmax.dx = 0.00000;
				vmax.dy = 0.00000;
				vmax.dz = 0.00000;
				vmin.dx = 0.00000;
				vmin.dy = 0.00000;
				vmin.dz = 0.00000;
				__CURRENTINST.Sm3cnc.Smc_gettanvec(v0, gon, 0.00000, globalContext);
				__CURRENTINST.Sm3math.Smc_makenormed3d(v0, globalContext);
				i = (short) 1;
				// The normed tangent is sampled at x = i/(n-1) for i = 1..n-1, with x = 0 taken
				// before the loop. Each pair of neighbours widens vmin/vmax.
				while ((int) i <= (int) inumberofpoints - 1)
				{
					__CURRENTINST.Sm3cnc.Smc_gettanvec(v1, gon, (double) i / (double) ((int) inumberofpoints - 1), globalContext);
					__CURRENTINST.Sm3math.Smc_makenormed3d(v1, globalContext);
					__CURRENTINST.Sm3math.Smc_getmaxcomponents2(v0, v1, vmin, vmax, globalContext);
					v0 = (Smc_vector3d) v1.__getDeepCopy(globalContext);
					i = (short) INT_PLUS_INT(i, 1);
				}
				if ((int) (waxis & INT_TO_WORD(1)) > 0)
				{
					d = Math.Max(Math.Abs(vmax.dx), Math.Abs(vmin.dx));
					// An axis with the largest normed share d moves at d*dvel. The path speed is
					// lowered to dmv/d. For example, d = 0.6, dvel = 100 and dmv = 50 give 60 >
					// 50, so dvel becomes about 83.3.
					if ((double) d*gon.dvel > dmv)
					{
						gon.dvel = dmv/d;
					}
				}
				if ((int) (waxis & INT_TO_WORD(2)) > 0)
				{
					d = Math.Max(Math.Abs(vmax.dy), Math.Abs(vmin.dy));
					if ((double) d*gon.dvel > dmv)
					{
						gon.dvel = dmv/d;
					}
				}
				// The third main axis counts only in 3D mode. Otherwise bit 4 is handled as an
				// additional axis in SMC_AdaptAddAxes.
				if (((int) (waxis & INT_TO_WORD(4)) > 0) && gon.b3dmode)
				{
					d = Math.Max(Math.Abs(vmax.dz), Math.Abs(vmin.dz));
					if ((double) d*gon.dvel > dmv)
					{
						gon.dvel = dmv/d;
					}
				}
			}
		}

		public virtual void __main(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			// gon is reset on every call, but it is overwritten below by a copy of the queue head
			// before it is used.
			__CURRENTINST.Sm3cnc.Smc_geoinfoinit(gon, globalContext);
			poqdataout = data;
			// | Associate output queue to pre-allocated memory
			data.pbybuffer = pbybufferoutqueue;
			__CURRENTINST.Sm3cnc.Smc_setqueuecapacity(data, nsizeoutqueue, globalContext);
			// Abort function block
			if (babort)
			{
				bworking = false;
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// Initialize function block
			if (bexecute)
			{
				// Reference input data
				poqinterndatain = poqdatain;
				// On a rising edge of bexecute the block only initialises and returns, so the
				// first segment is processed on the next call. The output queue is cleared only
				// the first time or when not appending.
				if (!boldexecute)
				{
					// Reinitialize output
					if (binit || (bappend == false))
					{
						__CURRENTINST.Sm3cnc.Smc_outqueueinit(data, globalContext);
						binit = false;
					}
					// Initialize internal states
					SMC_LimitDynamicsInit(globalContext);
					bworking = true;
					SMC_DoBeforeLeave(globalContext);
					// Cache enforced dynamic limits
					dmv = dmaxvel;
					dmad = dmaxaccdec;
					binternincludepathsettings = bincludepathsettings;
					return;
				}
			}
			// Done and error are cleared only after bexecute has gone false, so a finished result
			// stays visible while execute is held.
			if (bdone && (bexecute == false))
			{
				bdone = false;
				berror = false;
				bworking = false;
				werrorid = 0;
			}
			// Check input queue
			if ((object) poqinterndatain == __CURRENTINST.Sm3basic.Math_Globals.null_Renamed)
			{
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// Input not compatible
			if (poqinterndatain.woutqueuestructid != 39032)
			{
				berror = true;
				werrorid = 1501;// SMC_ERR_BRDCNCFB_JERKLIMIT_NOT_COMPATIBLE
				bworking = false;
				return;
			}
			data.strprogramname.__MOVE(poqinterndatain.strprogramname);
			// No execute | Output not used | output queue is full|input queue too big |Done
			if ((bworking == false) || (poqinterndatain.ncapacity == 0) || bdone || data.bfull)
			{
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// (* Checks for empty input queue? or when input queue is not full and the input queue's count equals 0*)
			if ((poqinterndatain.bendoflist == false) && (poqinterndatain.bfull == false) || (__CURRENTINST.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 0))
			{
				// End of list flag equals flag of input queue
				data.bendoflist = poqinterndatain.bendoflist;
				bdone = data.bendoflist;
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// The head object is copied into gon, so the limits are applied to the copy. pgo still
			// points at the queued object.
			pgo = __CURRENTINST.Sm3cnc.Smc_getobj(poqinterndatain, 0, globalContext);
			gon = (Smc_geoinfo) pgo.__getDeepCopy(globalContext);
			// Movement object is a transition ?
			if ((pgo.imovetype == 120) && (pgo.ihelpid[(0)] == -3))
			{
				__CURRENTINST.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
				// Delete object from queue
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			if ((pgo.imovetype == 120) && (pgo.ihelpid[(0)] == -2))
			{
				// Transition was set to active ?
				__CURRENTINST.Sm3cnc.Smc_appendobj(data, pgo, globalContext);
				// Append transition geoinfo data with nulled coords
				pgo.ihelpid[(0)] = -3;
				// Set already computed flag
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			__CURRENTINST.Sm3cnc.Smc_detectaddaxislinpos(gon, globalContext);
			// take care of Dollies
			if ((double) gon.dlength > 0.00000)
			{
				//(********* Adapt acceleration and velocity for the primary 3 line axes *********)
				if (((int) (waxis & 3) > 0) || (__BitAccess.isBitSet(waxis, 2) && (gon.b3dmode)))
				{
					if ((double) dmaxvel > 0.00000)
					{
						SMC_AdaptToMaxVelocity(globalContext);
					}
					if ((double) dmaxaccdec > 0.00000)
					{
						SMC_AdaptToMaxAcceleration(globalContext);
					}
				}
				//(********* Adapt acceleration and velocity for the additional linear axes *********)
				if (((int) (waxis & 4032) > 0) || (__BitAccess.isBitSet(waxis, 2) && (gon.b3dmode == false)))
				{
					SMC_AdaptAddAxes(globalContext);
				}
				//(********* Adapt acceleration and velocity for the orientation axis *********)
				if ((int) (waxis & 56) > 0)
				{
					SMC_AdaptOrientationAddAxes(globalContext);
				}
			}
			// Append the current geometry information buffer to the output queue
			__CURRENTINST.Sm3cnc.Smc_appendobj(data, gon, globalContext);
			// Delete the geometry information buffer from the input queue
			__CURRENTINST.Sm3cnc.Smc_deleteobj(poqinterndatain, 0, globalContext);
			// Reset flags
			if ((int) __CURRENTINST.Sm3cnc.Smc_getcount(poqinterndatain, globalContext) == 0 && (poqinterndatain.bendoflist))
			{
				// Reset flags when the end of the queue is reach and the input queue is empty
				data.bendoflist = true;
				bdone = true;
				bworking = false;
			}
			SMC_DoBeforeLeave(globalContext);
		}

		public virtual void SMC_AdaptAddAxes(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			if (((gon.imovetype == 1) || (gon.imovetype == 2) || (gon.imovetype == 3) || (gon.imovetype == 5) || (gon.imovetype == 10) || (gon.imovetype == 11) || (gon.imovetype == 8) || (gon.imovetype == 9)) || (gon.imovetype == 100) || (gon.imovetype == 101) || (gon.imovetype == 102))
			{
				d = 0.00000;
				// Bit 4 is treated as an additional linear axis only when the segment is not in 3D
				// mode, matching the caller's condition.
				if ((gon.b3dmode == false) && ((int) (waxis & INT_TO_WORD(4)) > 0))
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(4, dmv, dmad, dmad, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(64)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(64, dmv, dmad, dmad, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(128)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(128, dmv, dmad, dmad, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(256)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(256, dmv, dmad, dmad, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(512)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(512, dmv, dmad, dmad, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(1024)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(1024, dmv, dmad, dmad, gon, globalContext);
				if ((int) (waxis & INT_TO_WORD(2048)) > 0)
					__CURRENTINST.Sm3cnc.Smc_reducevelaccforaddaxis(2048, dmv, dmad, dmad, gon, globalContext);
			}
		}

		/// <summary>
		///     //(******************************************************************************************************************
		///     // sub PROGRAM SMC_AdaptToMaxAcceleration:
		///     //not yet fully checked
		///     // function: Calculates and adapt the acceleration and the deceleration value for the axes:
		///     //It is assumes that the tangential vector rotates linearry between the beginning and the end
		///     //---> maximum value the extrem values are used.
		///     //inclunding the limit of maximum path acceleration and deceleration.
		///     //*******************************************************************************************************************)
		/// </summary>
		public virtual void SMC_AdaptToMaxAcceleration(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			// When path settings are included, the segment's own acceleration and deceleration are
			// first capped at dmad, before the per-axis limits.
			if (binternincludepathsettings)
			{
				gon.daccel = Math.Min(gon.daccel, dmad);
				gon.ddecel = Math.Min(gon.ddecel, dmad);
			}
			// limit of velocity
			//(********* line segment *********)
			if (((gon.imovetype == 1) || (gon.imovetype == 100)))
			{
				__CURRENTINST.Sm3cnc.Smc_gettanvec(v0, gon, 0.00000, globalContext);
				// tangential vector at start
				__CURRENTINST.Sm3math.Smc_makenormed3d(v0, globalContext);
				// tangential vector at start normed
				if ((int) (waxis & INT_TO_WORD(1)) > 0 && v0.dx != 0.00000)
				{
					// On a line the direction is constant, so the normed start tangent is enough.
					// An axis carrying a share |v0.dx| of the path motion limits the path
					// acceleration to dmad/|v0.dx|. For example, with a share of 0.5 and dmad = 2
					// the limit is 4. Zero components are skipped to avoid dividing by zero.
					gon.daccel = Math.Min(gon.daccel, dmad/Math.Abs(v0.dx));
					gon.ddecel = Math.Min(gon.ddecel, dmad/Math.Abs(v0.dx));
				}
				if ((int) (waxis & INT_TO_WORD(2)) > 0 && v0.dy != 0.00000)
				{
					gon.daccel = Math.Min(gon.daccel, dmad/Math.Abs(v0.dy));
					gon.ddecel = Math.Min(gon.ddecel, dmad/Math.Abs(v0.dy));
				}
				if (((int) (waxis & INT_TO_WORD(4)) > 0) && v0.dz != 0.00000 && gon.b3dmode)
				{
					gon.daccel = Math.Min(gon.daccel, dmad/Math.Abs(v0.dz));
					gon.ddecel = Math.Min(gon.ddecel, dmad/Math.Abs(v0.dz));
				}
			}
			else
				if (((gon.imovetype == 2) || (gon.imovetype == 3) || (gon.imovetype == 8) || (gon.imovetype == 9) || (gon.imovetype == 5) || (gon.imovetype == 10) || (gon.imovetype == 11)))
				{
					double[] tempValue = afcriticalpoints;
					short buffer3;
					var opTemp = __CURRENTINST.Sm3cnc.Smc_getsplinecriticalpoints(gon, tempValue, globalContext);
					buffer3 = opTemp;
					nrcriticalpoints = buffer3;
					if (((gon.imovetype == 2) || (gon.imovetype == 3)))
					{
						// Types 2 and 3 are sampled at 4 points and the other curved types at 100.
						// A later pass resets the count to 100 for all of them.
						inumberofpoints = 4;
					}
					else
					{
						inumberofpoints = 100;
					}
					vmax.dx = 0.00000;
					vmax.dy = 0.00000;
					vmax.dz = 0.00000;
					vmin.dx = 0.00000;
					vmin.dy = 0.00000;
					vmin.dz = 0.00000;
					i = 0;
					// The loop runs inumberofpoints regular samples plus nrcriticalpoints extra
					// ones. The extras are read from afcriticalpoints, which holds 7 entries.
					while ((int) i <= (int) inumberofpoints - 1 + nrcriticalpoints)
					{
						if ((int) i < (int) inumberofpoints)
						{
							// Regular samples are spread evenly over 0..1 including both ends. For
							// example, 4 points give x = 0, 1/3, 2/3 and 1.
							x = (double) i / (double) ((int) inumberofpoints - 1);
						}
						else
						{
							if (gon.dt1 == gon.dt2)
							{
								break;
							}
							// After the regular samples, the critical points returned by
							// Smc_getsplinecriticalpoints are mapped from the dt1..dt2 parameter
							// range onto 0..1. If dt1 equals dt2 there is no range to map onto, so
							// the loop stops before dividing by zero.
							x = (afcriticalpoints[i-inumberofpoints] - gon.dt1)/(gon.dt2 - gon.dt1);
						}
						__CURRENTINST.Sm3cnc.Smc_getaccvec(a1, gon, x, globalContext);
						__CURRENTINST.Sm3cnc.Smc_gettanvec(v1, gon, x, globalContext);
						l = __CURRENTINST.Sm3math.Smc_scalprod3d(v1, v1, globalContext);
						if (l > 0.00000)
						{
							d = __CURRENTINST.Sm3math.Smc_scalprod3d(v1, a1, globalContext)/__CURRENTINST.Sm3rbase.Sq(l, globalContext);
							__CURRENTINST.Sm3math.Smc_multvector(a1, a1, 1.00000/l, globalContext);
							__CURRENTINST.Sm3math.Smc_multvector(v1, v1, 0.00000 - d, globalContext);
							__CURRENTINST.Sm3math.Smc_addvector(a1, v1, w1, globalContext);
							// Extremes are only compared from the second valid sample on, because
							// Smc_getmaxcomponents2 needs the previous vector in w0.
							if ((int) i > 0)
							{
								__CURRENTINST.Sm3math.Smc_getmaxcomponents2(w0, w1, vmin, vmax, globalContext);
							}
							w0 = (Smc_vector3d) w1.__getDeepCopy(globalContext);
						}
						i = (short) INT_PLUS_INT(i, 1);
					}
					//(*5 transition of axes (xyz) has been used until now => here one has to check for multiple transitions*)
					if ((int) (waxis & INT_TO_WORD(1)) > 0)
					{
						d = Math.Max(Math.Abs(vmax.dx), Math.Abs(vmin.dx));
						// Normal acceleration grows with velocity squared, so the limit is dvel =
						// sqrt(dmad/d). For example, d = 2, dmad = 8 and dvel = 3 give 18 > 8, so
						// dvel becomes 2.
						if ((double) d*__CURRENTINST.Sm3rbase.Sq(gon.dvel, globalContext) > dmad)
						{
							gon.dvel = Math.Sqrt(dmad/d);
						}
					}
					if ((int) (waxis & INT_TO_WORD(2)) > 0)
					{
						d = Math.Max(Math.Abs(vmax.dy), Math.Abs(vmin.dy));
						if ((double) d*__CURRENTINST.Sm3rbase.Sq(gon.dvel, globalContext) > dmad)
						{
							gon.dvel = Math.Sqrt(dmad/d);
						}
					}
					if (((int) (waxis & INT_TO_WORD(4)) > 0) && gon.b3dmode)
					{
						d = Math.Max(Math.Abs(vmax.dz), Math.Abs(vmin.dz));
						if ((double) d*__CURRENTINST.Sm3rbase.Sq(gon.dvel, globalContext) > dmad)
						{
							gon.dvel = Math.Sqrt(dmad/d);
						}
					}
					//(* the maximum acceleration is allowed to be reached for the instantaneous velosity dvel,
					//that is, when at every point the fastest speed allowed by the velocity constraint is assumed to be achieved*)
					//* sensitwhether the velocity of the interpolator is reach when the tangential
					//* axis acceleration on top of the CPTO acceleration is applied to the path
					//*)
					vmax.dx = -1.00000;
					vmax.dy = -1.00000;
					vmax.dz = -1.00000;
					vmin.dx = 1.00000;
					vmin.dy = 1.00000;
					vmin.dz = 1.00000;
					// (*calculate initial tangential unit vector*)
					__CURRENTINST.Sm3cnc.Smc_gettanvec(v0, gon, 0.00000, globalContext);
					d = __CURRENTINST.Sm3math.Smc_norm3d(v0, globalContext);
					if ((double) d > 0.00000)
					{
						__CURRENTINST.Sm3math.Smc_vectormult(v0, 1.00000/d, globalContext);
						i = 0;
						while ((int) i <= (int) inumberofpoints - 1 + nrcriticalpoints)
						{
							if ((int) i < (int) inumberofpoints)
							{
								x = (double) i / (double) ((int) inumberofpoints - 1);
							}
							else
							{
								if (gon.dt1 == gon.dt2)
								{
									break;
								}
								x = (afcriticalpoints[i-inumberofpoints] - gon.dt1)/(gon.dt2 - gon.dt1);
							}
							__CURRENTINST.Sm3cnc.Smc_gettanvec(v1, gon, x, globalContext);
							d = __CURRENTINST.Sm3math.Smc_norm3d(v1, globalContext);
							if ((double) d > 0.00000)
							{
								__CURRENTINST.Sm3math.Smc_vectormult(v1, 1.00000/d, globalContext);
								__CURRENTINST.Sm3math.Smc_getmaxcomponents2(v0, v1, vmin, vmax, globalContext);
								v0 = (Smc_vector3d) v1.__getDeepCopy(globalContext);
							}
							i = (short) INT_PLUS_INT(i, 1);
						}
						//(*2 the transition of axes (xyz) has been for a basic calculation-algorithm -
						//the calculation is not executed corrctly when multiple transitions exist.*)
						if ((int) (waxis & INT_TO_WORD(1)) > 0)
						{
							d = Math.Max(Math.Abs(vmax.dx), Math.Abs(vmin.dx));
							// The bound is tested against the larger of daccel and ddecel, and
							// then each is capped at the same limit.
							if ((double) d*Math.Max(gon.daccel, gon.ddecel) > dmad)
							{
								gon.daccel = Math.Min(gon.daccel, dmad/d);
								gon.ddecel = Math.Min(gon.ddecel, dmad/d);
							}
						}
						if ((int) (waxis & INT_TO_WORD(2)) > 0)
						{
							d = Math.Max(Math.Abs(vmax.dy), Math.Abs(vmin.dy));
							if ((double) d*Math.Max(gon.daccel, gon.ddecel) > dmad)
							{
								gon.daccel = Math.Min(gon.daccel, dmad/d);
								gon.ddecel = Math.Min(gon.ddecel, dmad/d);
							}
						}
						if ((int) (waxis & INT_TO_WORD(4)) > 0 && gon.b3dmode)
						{
							d = Math.Max(Math.Abs(vmax.dz), Math.Abs(vmin.dz));
							if ((double) d*Math.Max(gon.daccel, gon.ddecel) > dmad)
							{
								gon.daccel = Math.Min(gon.daccel, dmad/d);
								gon.ddecel = Math.Min(gon.ddecel, dmad/d);
							}
						}
					}
					vmax.dx = 0.00000;
					vmax.dy = 0.00000;
					vmax.dz = 0.00000;
					vmin.dx = 0.00000;
					vmin.dy = 0.00000;
					vmin.dz = 0.00000;
					//   (*calculate tangential acceleration value *)
					// better to be calculated in fine resolution as the result of the acceleration vector evaluation results
					// in a very coarse acceleration value if calculated in the magnitude but only 100 points are observed
					// if this is too much overhead this may be reduced to 10 or 20
					//* maximum value of component 'tangential + acceleration'
					// * calculate the acceleration value and split it in the components parallel and orthogonal to the tangential vector*)
					//(* then calculate the component of the cpto-acceleration orthogonal to the tangential projection of the acceleratiaon*)
					//(* and calculate with this the components towards acceleration and decceleration
					//put results in acc and dec if bigger than in acc acc und dec here then the minima of all pathsegments if available*)
					inumberofpoints = 100;
					i = 0;
					while ((int) i <= (int) inumberofpoints - 1 + nrcriticalpoints)
					{
						if ((int) i < (int) inumberofpoints)
						{
							x = (double) i / (double) ((int) inumberofpoints - 1);
						}
						else
						{
							if (gon.dt1 == gon.dt2)
							{
								break;
							}
							x = (afcriticalpoints[i-inumberofpoints] - gon.dt1)/(gon.dt2 - gon.dt1);
						}
						__CURRENTINST.Sm3cnc.Smc_getaccvec(a1, gon, x, globalContext);
						// (* acceleration vector *)
						__CURRENTINST.Sm3cnc.Smc_gettanvec(v1, gon, x, globalContext);
						l = __CURRENTINST.Sm3math.Smc_scalprod3d(v1, v1, globalContext);
						if ((double) l > 0.00000)
						{
							// The projection divides by |v|^4 because the tangent is not normed.
							// Scaling a by 1/|v|^2 and subtracting d*v leaves w1, the acceleration
							// orthogonal to the tangent for unit path speed.
							d = __CURRENTINST.Sm3math.Smc_scalprod3d(v1, a1, globalContext)/__CURRENTINST.Sm3rbase.Sq(l, globalContext);
							// (* scalar product = component of accerlration in direction of tangential vector valid for all dimensions*)
							__CURRENTINST.Sm3math.Smc_multvector(a1, a1, 1.00000/l, globalContext);
							__CURRENTINST.Sm3math.Smc_multvector(v1, v1, 0.00000 - d, globalContext);
							__CURRENTINST.Sm3math.Smc_addvector(a1, v1, w1, globalContext);
							// w1 = normal component of the acceleration vector
							__CURRENTINST.Sm3math.Smc_multvector(w1, w1, __CURRENTINST.Sm3rbase.Sq(gon.dvel, globalContext), globalContext);
							//acceleration vector must be weight with the cpto velocity
							__CURRENTINST.Sm3cnc.Smc_gettanvec(v1, gon, x, globalContext);
							__CURRENTINST.Sm3math.Smc_vectormult(v1, 1.00000/__CURRENTINST.Sm3math.Smc_norm3d(v1, globalContext), globalContext);
							//limit of maximum path acceleration and deceleration, csi: COM_CNL_HW_10088
							acc = (Smc_vector3d) v1.__getDeepCopy(globalContext);
							// examine acceleration restrictions affecting the tangential vector
							dec = (Smc_vector3d) v1.__getDeepCopy(globalContext);
							__CURRENTINST.Sm3math.Smc_vectormult(acc, gon.daccel, globalContext);
							__CURRENTINST.Sm3math.Smc_vectormult(dec, 0.00000 - gon.ddecel, globalContext);
							__CURRENTINST.Sm3math.Smc_addvector(acc, w1, acc, globalContext);
							__CURRENTINST.Sm3math.Smc_getmaxcomponents(acc, vmin, vmax, globalContext);
							__CURRENTINST.Sm3math.Smc_addvector(dec, w1, dec, globalContext);
							__CURRENTINST.Sm3math.Smc_getmaxcomponents(dec, vmin, vmax, globalContext);
						}
						i = (short) INT_PLUS_INT(i, 1);
					}
					//evtl. gültig für alle drei-Achsen
					d = 1.00000;
					if ((int) (waxis & INT_TO_WORD(1)) > 0)
						d = Math.Max(d, Math.Max(Math.Abs(vmax.dx), Math.Abs(vmin.dx))/dmad);
					if ((int) (waxis & INT_TO_WORD(2)) > 0)
						d = Math.Max(d, Math.Max(Math.Abs(vmax.dy), Math.Abs(vmin.dy))/dmad);
					if (((int) (waxis & INT_TO_WORD(4)) > 0) && gon.b3dmode)
						d = Math.Max(d, Math.Max(Math.Abs(vmax.dz), Math.Abs(vmin.dz))/dmad);
					if ((double) d > 1.00000)
					{
						gon.daccel = Math.Min(gon.daccel, Math.Max(gon.daccel, gon.ddecel)/d);
						gon.ddecel = Math.Min(gon.ddecel, Math.Max(gon.daccel, gon.ddecel)/d);
						// Path velocity is divided by the square root of the same factor because
						// the normal part of the acceleration grows with the square of the
						// velocity. For example, d = 4 quarters the larger of the two acceleration
						// values and halves dvel.
						gon.dvel = gon.dvel/Math.Sqrt(d);
					}
				}
		}

		public virtual void SMC_LimitDynamicsInit(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			data.bendoflist = false;
			bworking = false;
			bdone = false;
		}

		public virtual void SMC_DoBeforeLeave(IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			// The last bexecute value is stored here so that the rising edge is detected on the
			// next call.
			boldexecute = bexecute;
			// Busy means working, not done and not in error. It is recomputed on every exit path
			// except the compatibility error return.
			bbusy = (bworking && (bdone == false) && (berror == false));
		}

		public virtual bool Fb_exit(bool bInCopyCode, IGlobalContext globalContext)
		{
			__GlobalContext __CURRENTINST = (__GlobalContext) globalContext;
			return false;
		}
	}
}
