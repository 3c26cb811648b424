/*
 * Keeps a ring buffer of Smc_geoinfo path elements in an Smc_outqueue and evaluates the geometry
 * of single elements. The queue helpers share nreadpos, nwritepos, ncapacity and bfull.
 * Smc_outqueueinit empties the queue, Smc_setqueuecapacity sets the slot count and Smc_appendobj
 * writes at the write position. Smc_getobj, Smc_setobj and Smc_deleteobj address elements counted
 * from the read position, bounded by Smc_getcount, and no method here allocates pbybuffer. The
 * geometry helpers switch on imovetype to produce tangents, points and lengths from each element's
 * dp and dt fields.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Sm3cnc
		{
		public sm3cnc.SoftMotion_CNC_Constants SoftMotion_CNC_Constants;
		public sm3cnc.SoftMotion_CNC_Globals SoftMotion_CNC_Globals;

		/// <summary>
		/// Counts the elements from the read to the write position, unwrapping when the write index
		/// has wrapped past the end: capacity 10, read 7 and write 2 give 2 + (10 - 7) = 5, and
		/// equal positions give 0. The result is masked to 16 bits.
		/// </summary>
		public int Smc_getcount(sm3cnc.Smc_outqueue poq,IGlobalContext globalContext)
		{
			int __ipretval=0;
			if (poq.nwritepos >= poq.nreadpos)
				__ipretval = __ConversionFunctions.UDINT_TO_UINT(poq.nwritepos - poq.nreadpos) & 0xFFFF;
			else
				__ipretval = __ConversionFunctions.UDINT_TO_UINT(poq.nwritepos + (poq.ncapacity - poq.nreadpos)) & 0xFFFF;
			return __ipretval;
		}
				
		public bool Smc_setobj(sm3cnc.Smc_outqueue poq,int n,sm3cnc.Smc_geoinfo pgi,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			UInt32 i=0;
			// n is zero-based from the oldest element and must be below the count; if it is not,
			// or if the buffer equals null_Renamed, nothing is written.
			if (((((n+1) > __context.Sm3cnc.Smc_getcount(poq,globalContext)) || (poq.pbybuffer == __context.Sm3basic.Math_Globals.null_Renamed)) )) {
				__bpretval = false; }
			else {
				// Example: capacity 8, read position 6 and n = 3 give slot (3 + 6) mod 8 = 1.
				i = (UInt32)((((n+poq.nreadpos)) % (poq.ncapacity))) & 0xFFFFFFFF;
				poq.pbybuffer[i] = (sm3cnc.Smc_geoinfo)pgi.__getDeepCopy(globalContext);
				__bpretval = true; }
			return __bpretval;
		 }
	
		/// <summary>
		/// Returns the stored element itself, so changes made through the result alter the queue;
		/// it returns null under the same range and buffer checks as Smc_setobj.
		/// </summary>
		public sm3cnc.Smc_geoinfo Smc_getobj(sm3cnc.Smc_outqueue poq,int n,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			sm3cnc.Smc_geoinfo __ipretval=null;
			UInt32 i=0;
			if (((n >= __context.Sm3cnc.Smc_getcount(poq,globalContext)) || (poq.pbybuffer == __context.Sm3basic.Math_Globals.null_Renamed))) {
				__ipretval = null; }
			else {				
				i = (UInt32)((((n + poq.nreadpos)) % (poq.ncapacity))) & 0xFFFFFFFF;
				__ipretval = poq.pbybuffer[i]; }
			return __ipretval;
		}

		public sm3cnc.Smc_geoinfo Smc_getobjfromend(sm3cnc.Smc_outqueue poq,int n,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			sm3cnc.Smc_geoinfo __ipretval=null;
			UInt32 i=0;
			if (((n >= __context.Sm3cnc.Smc_getcount(poq,globalContext)) || (poq.pbybuffer == __context.Sm3basic.Math_Globals.null_Renamed))) {
				__ipretval = null; }
			else {
				// n = 0 is the newest element. Adding the capacity keeps the sum non-negative when
				// the write position is below n + 1: capacity 8, write 0 and n = 0 give slot 7.
				i = (UInt32)((((poq.nwritepos+(poq.ncapacity-(n+1)))) % (poq.ncapacity))) & 0xFFFFFFFF;
				__ipretval = poq.pbybuffer[i]; }
			return __ipretval;
		}
		
		/// <summary>
		/// True only when the newest element has imovetype 120 and ihelpid[0] = -2; Smc_appendobj
		/// and Smc_deleteobj use the same test to keep bfull set.
		/// </summary>
		public bool Smc_outqueueissyncing(sm3cnc.Smc_outqueue poq,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			sm3cnc.Smc_geoinfo Smc_localmarker_pgi_2=null;
			__bpretval = false;
			Smc_localmarker_pgi_2 = __context.Sm3cnc.Smc_getobjfromend(poq,0,globalContext);
			if ((((Smc_localmarker_pgi_2 != __context.Sm3basic.Math_Globals.null_Renamed) && (Smc_localmarker_pgi_2.imovetype == 120)) && (Smc_localmarker_pgi_2.ihelpid[0] == -2)) ) {
				__bpretval = true; }
			return __bpretval;
					 }
	
		public bool Smc_deleteobj(sm3cnc.Smc_outqueue poq,int n,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			short i=0;
			int count=0;
			count = (__context.Sm3cnc.Smc_getcount(poq,globalContext) & 0xFFFF);

			if (n >= count) {
				return false; }
			// Dropping the oldest element only advances the read position, and its slot is left as
			// it is.
			if (n == 0)
				poq.nreadpos = ((UInt32)((((poq.nreadpos+1)) % (poq.ncapacity)))) & 0xFFFFFFFF;
			else {
				i = __ConversionFunctions.UINT_TO_INT(n);
				// For any other n, each later element is copied one place toward the front while
				// the count still holds its old value, so every index stays valid: count 5 and n =
				// 2 copy element 3 to 2 and 4 to 3, stopping at count - 2 = 3.
				while (i <= __ConversionFunctions.UINT_TO_INT(count)-2)
				{
					__context.Sm3cnc.Smc_setobj(poq,__ConversionFunctions.INT_TO_UINT(i),__context.Sm3cnc.Smc_getobj(poq,__ConversionFunctions.INT_TO_UINT(i)+1,globalContext),globalContext);
					i += 1;
				}
				// The newest slot now holds a duplicate, so the write position steps back one,
				// wrapping from 0 to capacity - 1.
				if (poq.nwritepos == 0) 
					poq.nwritepos = ((UInt32)(poq.ncapacity)-1) & 0xFFFFFFFF;
				else
					poq.nwritepos = ((UInt32)(poq.nwritepos-1)) & 0xFFFFFFFF;
			}
			
			// Without a sync marker at the end, bfull is cleared only if the pre-deletion count
			// plus the reserved entries fits in the capacity; otherwise it keeps its value.
			if (__context.Sm3cnc.Smc_outqueueissyncing(poq,globalContext))
				poq.bfull = true;
			else if ((count+poq.nnumreservedentries) <= poq.ncapacity)
				poq.bfull = false;
			
			return true;
		 }
	
		/// <summary>
		/// Resets an element to defaults: dt2 = 1, accel and decel 100, vn = (0, 0, 1), vx = (1, 0,
		/// 0), and the rest zero or false. Positions, imovetype, vy, dlength and the dp
		/// coefficients keep their values.
		/// </summary>
		public bool Smc_geoinfoinit(sm3cnc.Smc_geoinfo pg,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			UInt32 i=0;
			pg.dvelend = 0.0;
			pg.dt1 = 0.0;
			pg.iobjno = 0;
			pg.isourceline_no = 0;
			pg.disentenceno = 0;
			pg.byinternmark = 0;
			pg.winternmark2 = 0;
			pg.dwfeatureflags = 0;
			pg.dt2 = 1.0;
			pg.daccel = 100.0;
			pg.ddecel = 100.0;
			i = 0;
			// The bound is inclusive, so dhelppos and ihelpid need max_iposwitches + 1 entries.
			while (i <= __context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches)
			{
				pg.dhelppos[i] = 0.0;
				pg.ihelpid[i] = 0;
				i += 1;
			}
			i = 0;
			while (i <= 7)
			{
				pg.adveladdax[i] = 0.0;
				pg.adaccaddax[i] = 0.0;
				pg.addecaddax[i] = 0.0;
				i += 1;
			}
			pg.b3dmode = false;
			pg.vn.dx = 0.0;
			pg.vn.dy = 0.0;
			pg.vn.dz = 1.0;
			pg.vx.dx = 1.0;
			pg.vx.dy = 0.0;
			pg.vx.dz = 0.0;
			i = 0;
			while (i <= (__context.Sm3cnc.SoftMotion_CNC_Constants.smc_max_additional_params-1))
			{
				pg.aadditionalparams[i] = 0.0;
				i += 1;
			}
			i = 0;
			while (i <= 2)
			{
				pg.adtoollength[i] = 0.0;
				i += 1;
			}
			return __bpretval;
		 }
	
		/// <summary>
		/// Sets only ncapacity, which the indexing helpers use as the slot count in their modulo
		/// and count arithmetic; nothing is allocated and the positions are kept. Smc_appendobj
		/// takes the modulo right after its buffer check, so a zero capacity with a buffer set
		/// makes it throw there.
		/// </summary>
		public bool Smc_setqueuecapacity(sm3cnc.Smc_outqueue poq,long nSizeInBytes,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			if ((poq == __context.Sm3basic.Math_Globals.null_Renamed)) {
				return false; }
			poq.ncapacity = nSizeInBytes & 0xFFFFFFFF;
			return true;
		}
		
		
		/// <summary>
		/// Empties the queue and takes the reserved-entry count from smc_min_reserved_queue_elems;
		/// npastmarker = -1 means no marker has been set yet.
		/// </summary>
		public bool Smc_outqueueinit(sm3cnc.Smc_outqueue poq,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			if ((poq != __context.Sm3basic.Math_Globals.null_Renamed)) {
				poq.pbybuffer = null;
				poq.ncapacity = 0;
				poq.nreadpos = 0;
				poq.nwritepos = 0;
				poq.bfull = false;
				poq.bendoflist = false;
				poq.brecheckvelocities = false;
				poq.nnumreservedentries = __context.Sm3cnc.SoftMotion_CNC_Constants.smc_min_reserved_queue_elems & 0xFFFFFFFF;
				poq.npastmarker = -1; 
			}
			return __bpretval;
		 }
		
		/// <summary>
		/// Derivative of the cubic in Smc_getsplinepnt: a t³ + b t² + c t + d gives (1.5 a t +
		/// b)·2t + c = 3a t² + 2b t + c. z is written only for imovetype 10.
		/// </summary>
		public bool Smc_getsplinetanvec(sm3math.Smc_vector3d pv,sm3cnc.Smc_geoinfo pg,double t,IGlobalContext globalContext)
		{
			bool __bpretval=false;
			pv.dx = (1.5*pg.dp1*t+pg.dp2)*2.0*t+pg.dp3;
			pv.dy = (1.5*pg.dp5*t+pg.dp6)*2.0*t+pg.dp7;
			if (pg.imovetype == 10)
				pv.dz = (1.5*pg.dp9*t+pg.dp10)*2.0*t+pg.dp11;
			return __bpretval;
		 }
	
		/// <summary>
		/// Derivative of the quintic in Smc_getspline5pnt, 5a t⁴ + 4b t³ + 3c t² + 2d t + e,
		/// written in Horner form.
		/// </summary>
		public bool Smc_getspline5tanvec(sm3math.Smc_vector3d pv,sm3cnc.Smc_geoinfo pg,double t,IGlobalContext globalContext)
		{
			bool __bpretval=false;
			pv.dx = (((5.0*pg.dp1*t+4.0*pg.dp2)*t+3.0*pg.dp3)*t+2.0*pg.dp4)*t+pg.dp5;
			pv.dy = (((5.0*pg.dp7*t+4.0*pg.dp8)*t+3.0*pg.dp9)*t+2.0*pg.dp10)*t+pg.dp11;
			pv.dz = (((5.0*pg.dp13*t+4.0*pg.dp14)*t+3.0*pg.dp15)*t+2.0*pg.dp16)*t+pg.dp17;
			return __bpretval;
		 }
	
		/// <summary>
		/// Writes the unnormalized tangent at t into pv according to imovetype, returning false
		/// only for a move type with no branch. dz is cleared first so that 2D branches return z =
		/// 0.
		/// </summary>
		public bool Smc_gettanvec(sm3math.Smc_vector3d pv,sm3cnc.Smc_geoinfo pg,double t,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			double ang=0.0;
			double cost=0.0;
			double sint=0.0;
			double df=0.0;		
			__bpretval = true;
			pv.dz = 0.0;
			if (((pg.imovetype == 1) || (pg.imovetype == 100))) {
				pv.dx = pg.pidestpos.dx-pg.pistartpos.dx;
				pv.dy = pg.pidestpos.dy-pg.pistartpos.dy;
				if (pg.b3dmode)
					pv.dz = pg.pidestpos.dz-pg.pistartpos.dz; } else if (((pg.imovetype == 2) || (pg.imovetype == 3))) {
				// The angle dt1 + t·dt2 is in degrees; (-sin, cos) is scaled by df = dp3·dt2 in
				// radians, the same factor Smc_calclengthgeo uses for the arc length.
				ang = (pg.dt1+t*pg.dt2)/180.0*__context.Sm3math.Global_Constants.smc_pi;				
				df = pg.dp3*pg.dt2/180.0*__context.Sm3math.Global_Constants.smc_pi;
				pv.dx = -System.Math.Sin(ang)*df;
				pv.dy = System.Math.Cos(ang)*df;
				// In 3D mode dp5 becomes the z component, and the vector is passed with vx, vy and
				// vn to Smc_matrixmult.
				if (pg.b3dmode) {
					pv.dz = pg.dp5;
					__context.Sm3math.Smc_matrixmult(pg.vx,pg.vy,pg.vn,pv,pv,globalContext); }

			} else if (((pg.imovetype == 5) || (pg.imovetype == 10))) {
				// Here dt1 and dt2 are parameter bounds: t maps to dt1 + t·(dt2 - dt1), and that
				// span goes to Smc_vectormult as the chain-rule factor.
				sint = pg.dt2-pg.dt1;
				__context.Sm3cnc.Smc_getsplinetanvec(pv,pg,pg.dt1+t*sint,globalContext);
				__context.Sm3math.Smc_vectormult(pv,sint,globalContext);
			} else if (((pg.imovetype == 8) || (pg.imovetype == 9))) {
				// Uses the same degree mapping as arcs; the sine term is scaled by dp5 and the
				// cosine term by dp6 before they are combined with dp3 and dp4.
				ang = (pg.dt1+t*pg.dt2)/180.0*__context.Sm3math.Global_Constants.smc_pi;
				df = pg.dt2/180.0*__context.Sm3math.Global_Constants.smc_pi;				
				cost = System.Math.Cos(ang)*df*pg.dp6;
				sint = System.Math.Sin(ang)*df*pg.dp5;
				pv.dx = -sint*pg.dp3-cost*pg.dp4;
				pv.dy = cost*pg.dp3-sint*pg.dp4;
			} else if (pg.imovetype == 11) {
				sint = pg.dt2-pg.dt1;
				__context.Sm3cnc.Smc_getspline5tanvec(pv,pg,pg.dt1+t*sint,globalContext);
				__context.Sm3math.Smc_vectormult(pv,sint,globalContext);
			} else if (pg.imovetype == 120) {
				pv.dx = 0.0;
				pv.dy = 0.0;
			} else {			
				pv.dx = 0.0;
				pv.dy = 0.0;
				__bpretval = false; }

			return __bpretval;
		}
	
		/// <summary>
		/// Returns the element now stored in the buffer rather than pgi, or null when the buffer
		/// equals null_Renamed or the append is refused.
		/// </summary>
		public sm3cnc.Smc_geoinfo Smc_appendobj(sm3cnc.Smc_outqueue poq,sm3cnc.Smc_geoinfo pgi,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			sm3cnc.Smc_geoinfo __ipretval=null;
			UInt32 nextpos=0;
			if ((poq.pbybuffer == __context.Sm3basic.Math_Globals.null_Renamed)) {
				__ipretval = null; return __ipretval; }
			nextpos = (UInt32)((((poq.nwritepos+1)) % (poq.ncapacity))) & 0xFFFFFFFF;
			// A full queue refuses the append only when the next write position equals the read
			// position.
			if ((poq.bfull && (nextpos == poq.nreadpos))) {
				__ipretval = null; }
			else {				
				poq.pbybuffer[poq.nwritepos&0xFFFFFFFF] = (sm3cnc.Smc_geoinfo)pgi.__getDeepCopy(globalContext);
				__ipretval = poq.pbybuffer[poq.nwritepos&0xFFFFFFFF]; 
				// npastmarker starts at the first appended slot and is pushed on to nextpos when
				// the write position reaches it.
				if ((poq.npastmarker == -1))
					poq.npastmarker = __ConversionFunctions.UDINT_TO_DINT(poq.nwritepos); 
				else if ((__ConversionFunctions.UDINT_TO_DINT(poq.nwritepos) == poq.npastmarker))
					poq.npastmarker = __ConversionFunctions.DWORD_TO_DINT(nextpos); 
				
									 
				poq.nwritepos = nextpos & 0xFFFFFFFF;
				// Example: capacity 10 with 2 reserved entries becomes full at 8 elements, since 8
				// + 2 >= 10, and a sync marker sets bfull at once. In this class only
				// Smc_outqueueinit and Smc_deleteobj clear it.
				if (((__context.Sm3cnc.Smc_getcount(poq,globalContext)+poq.nnumreservedentries) >= poq.ncapacity) || ((pgi.imovetype == 120) && (pgi.ihelpid[0] == -2))) 
					poq.bfull = true;				
							 }
			return __ipretval;
		 }
	
		/// <summary>
		/// Fills poly, lowest power first, with the squared tangent length of a spline element,
		/// which Smc_calclengthgeo hands to Smc_calclengthspline; other types return false and
		/// leave poly unchanged.
		/// </summary>
		public bool Smc_calcmagnitudeoftangent(sm3cnc.Smc_geoinfo pg,sm3math.Smc_polynomial poly,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			double[] u=__ArrayCopy.__CREATE_0(new int[]{3},globalContext);
			double[] du=__ArrayCopy.__CREATE_0(new int[]{3},globalContext);
			double[] ddu=__ArrayCopy.__CREATE_0(new int[]{3},globalContext);
			
			double[] dddu=__ArrayCopy.__CREATE_0(new int[]{3},globalContext);
			double[] ddddu=__ArrayCopy.__CREATE_0(new int[]{3},globalContext);

			if (((pg.imovetype == 5) || (pg.imovetype == 10))) {
				__context.Sm3math.Smc_setvec(pg.dp3,pg.dp7,pg.dp11,u,globalContext);
				__context.Sm3math.Smc_setvec(pg.dp2,pg.dp6,pg.dp10,du,globalContext);
				__context.Sm3math.Smc_setvec(pg.dp1,pg.dp5,pg.dp9,ddu,globalContext);
				// With ddu = a, du = b and u = c the tangent is 3a s² + 2b s + c, whose square
				// expands to c·c + 4b·c s + (6a·c + 4b·b) s² + 12a·b s³ + 9a·a s⁴.
				poly.ad[0] = __context.Sm3math.Smc_dotsq(u,globalContext);
				poly.ad[1] = 4.0*__context.Sm3math.Smc_dot(u,du,globalContext);
				poly.ad[2] = 6.0*__context.Sm3math.Smc_dot(u,ddu,globalContext)+4.0*__context.Sm3math.Smc_dotsq(du,globalContext);
				poly.ad[3] = 12.0*__context.Sm3math.Smc_dot(du,ddu,globalContext);
				poly.ad[4] = 9.0*__context.Sm3math.Smc_dotsq(ddu,globalContext);
				poly.deg = 4;
				__bpretval = true; } else if (pg.imovetype == 11) {
				// In the quintic case the tangent is 5a s⁴ + 4b s³ + 3c s² + 2d s + e, with ddddu
				// = a down to u = e. Each coefficient sums the products whose powers add up; for
				// example, s⁸ gets 25 a·a.
				__context.Sm3math.Smc_setvec(pg.dp5,pg.dp11,pg.dp17,u,globalContext);
				__context.Sm3math.Smc_setvec(pg.dp4,pg.dp10,pg.dp16,du,globalContext);
				__context.Sm3math.Smc_setvec(pg.dp3,pg.dp9,pg.dp15,ddu,globalContext);
				__context.Sm3math.Smc_setvec(pg.dp2,pg.dp8,pg.dp14,dddu,globalContext);
				__context.Sm3math.Smc_setvec(pg.dp1,pg.dp7,pg.dp13,ddddu,globalContext);
				poly.ad[0] = __context.Sm3math.Smc_dotsq(u,globalContext);
				poly.ad[1] = 4.0*__context.Sm3math.Smc_dot(u,du,globalContext);
				poly.ad[2] = 4.0*__context.Sm3math.Smc_dotsq(du,globalContext)+6.0*__context.Sm3math.Smc_dot(u,ddu,globalContext);
				poly.ad[3] = 8.0*__context.Sm3math.Smc_dot(u,dddu,globalContext)+12.0*__context.Sm3math.Smc_dot(du,ddu,globalContext);
				poly.ad[4] = 10.0*__context.Sm3math.Smc_dot(u,ddddu,globalContext)+16.0*__context.Sm3math.Smc_dot(du,dddu,globalContext)+9.0*__context.Sm3math.Smc_dotsq(ddu,globalContext);
				poly.ad[5] = 20.0*__context.Sm3math.Smc_dot(du,ddddu,globalContext)+24.0*__context.Sm3math.Smc_dot(ddu,dddu,globalContext);
				poly.ad[6] = 30.0*__context.Sm3math.Smc_dot(ddu,ddddu,globalContext)+16.0*__context.Sm3math.Smc_dotsq(dddu,globalContext);
				poly.ad[7] = 40.0*__context.Sm3math.Smc_dot(dddu,ddddu,globalContext);
				poly.ad[8] = 25.0*__context.Sm3math.Smc_dotsq(ddddu,globalContext);
				poly.deg = 8;
				__bpretval = true; }else{
				__bpretval = false; }
			return __bpretval;
		}		

		/// <summary>
		/// Returns sqrt(1 + p·cos²t), the integrand used for types 8 and 9.
		/// </summary>
		public double Smc_newcotsf(double t,double p,IGlobalContext globalContext)
		{
			double sinvalue=0.0;
			sinvalue = System.Math.Cos(t);
			return System.Math.Sqrt(1.0+p*sinvalue*sinvalue);
		 }
	
		/// <summary>
		/// Sets dlength according to the move type; unknown types return false and leave dlength
		/// unchanged.
		/// </summary>
		public bool Smc_calclengthgeo(sm3cnc.Smc_geoinfo pg,IGlobalContext globalContext)
		{
			__GlobalContext __context=(__GlobalContext)globalContext;
			bool __bpretval=false;
			double distance=0.0;
			double alpha1=0.0;
			double alpha2=0.0;
			double angle=0.0;
			double angle2=0.0;
			Int16 i=0;
			sm3math.Smc_polynomial poly=new sm3math.Smc_polynomial(globalContext);
			if (((pg.imovetype == 1) || (pg.imovetype == 100))) {
				if (pg.b3dmode)
					pg.dlength = System.Math.Sqrt(__context.Sm3rbase.Sq(pg.pidestpos.dx-pg.pistartpos.dx,globalContext)+__context.Sm3rbase.Sq(pg.pidestpos.dy-pg.pistartpos.dy,globalContext)+__context.Sm3rbase.Sq(pg.pidestpos.dz-pg.pistartpos.dz,globalContext));
				else
					pg.dlength = System.Math.Sqrt(__context.Sm3rbase.Sq(pg.pidestpos.dx-pg.pistartpos.dx,globalContext)+__context.Sm3rbase.Sq(pg.pidestpos.dy-pg.pistartpos.dy,globalContext));
				__bpretval = true; }
			else if (pg.imovetype == 101) {
				pg.dlength = System.Math.Abs(pg.pidestpos.dz-pg.pistartpos.dz);
				__bpretval = true; }
			else if (pg.imovetype == 102) {
				// Type 102 gets 0 when every listed start and destination value matches, and 1
				// otherwise.
				if ((((pg.pidestpos.dx == pg.pistartpos.dx) && (pg.pidestpos.dy == pg.pistartpos.dy)) && (pg.pidestpos.dz == pg.pistartpos.dz)) && (pg.pidestpos.da1 == pg.pistartpos.da1)
					&& (pg.pidestpos.da2 == pg.pistartpos.da2) && (pg.pidestpos.da3 == pg.pistartpos.da3) && (pg.pidestpos.da4 == pg.pistartpos.da4) && (pg.pidestpos.da5 == pg.pistartpos.da5)
					&& (pg.pidestpos.da6 == pg.pistartpos.da6) && (pg.pidestpos.da == pg.pistartpos.da) && (pg.pidestpos.db == pg.pistartpos.db) && (pg.pidestpos.dc == pg.pistartpos.dc))
					pg.dlength = 0.0; else
				pg.dlength = 1.0;
				__bpretval = true; }
			else if (((pg.imovetype == 2) || (pg.imovetype == 3))) {
				// Arc length is dp3 times the sweep in radians, combined with the z travel dp5 in
				// 3D mode: dp3 = 10 and dt2 = 90 give 15.708, or about 16.485 with dp5 = 5.
				alpha1 = pg.dp3*pg.dt2/180.0*__context.Sm3math.Global_Constants.smc_pi;
				
				if (pg.b3dmode)
					pg.dlength = System.Math.Sqrt(alpha1*alpha1+__context.Sm3rbase.Sq(pg.dp5,globalContext));
				else
					pg.dlength = System.Math.Abs(alpha1);
				__bpretval = true; } else if (((pg.imovetype == 5) || (pg.imovetype == 10)) || (pg.imovetype == 11)) {
				__context.Sm3cnc.Smc_calcmagnitudeoftangent(pg,poly,globalContext);
				pg.dlength = __context.Sm3math.Smc_calclengthspline(poly,pg.dt1,pg.dt2,globalContext);
				__bpretval = true; } else if (((pg.imovetype == 8) || (pg.imovetype == 9))) {
				// Composite Simpson rule over 64 steps: alpha1 is the sweep in radians divided by
				// 64 (180·64 = 11520), and angle holds dp8² - 1.
				alpha1 = pg.dt2/11520.0*__context.Sm3math.Global_Constants.smc_pi;
				alpha2 = pg.dt1/180.0*__context.Sm3math.Global_Constants.smc_pi;			
				angle2 = alpha2+pg.dt2/180.0*__context.Sm3math.Global_Constants.smc_pi;
				angle = __context.Sm3rbase.Sq(pg.dp8,globalContext)-1.0;
				// Seeding with (f(a) - f(b))/2 and then adding 2f at odd points and f at even
				// points up to b gives the weights 1/2, 2, 1, ..., 2, 1/2. The final ·2h/3 turns
				// these into Simpson's h/3·(1, 4, 2, ..., 4, 1).
				pg.dlength = (__context.Sm3cnc.Smc_newcotsf(alpha2,angle,globalContext)-__context.Sm3cnc.Smc_newcotsf(angle2,angle,globalContext))/2.0;
				i = 0;
				alpha2 = alpha2+alpha1;
				while (i < 32)
				{
					pg.dlength = (pg.dlength+(__context.Sm3cnc.Smc_newcotsf(alpha2,angle,globalContext)*2.0));
					alpha2 = alpha2+alpha1;
					pg.dlength = (pg.dlength+__context.Sm3cnc.Smc_newcotsf(alpha2,angle,globalContext));
					alpha2 = alpha2+alpha1;
					i += 1;
				}
				pg.dlength = (pg.dlength*pg.dp5)*System.Math.Abs(alpha1)/1.5;
				__bpretval = true; }
			else if (pg.imovetype == 110) {
				pg.dlength = 0.0;
				__bpretval = true; }
			else if (pg.imovetype == 120) {
				pg.dlength = 0.0;
				__bpretval = true; }
			else {			
				__bpretval = false; }
			return __bpretval;
		 }

		/// <summary>
		/// Evaluates the cubic in Horner form; z is written only for imovetype 10.
		/// </summary>
		public bool Smc_getsplinepnt(sm3math.Smc_vector3d pv,sm3cnc.Smc_geoinfo pg,double t,IGlobalContext globalContext)
		{
			bool __bpretval=false;
			pv.dx = ((pg.dp1*t+pg.dp2)*t+pg.dp3)*t+pg.dp4;
			pv.dy = ((pg.dp5*t+pg.dp6)*t+pg.dp7)*t+pg.dp8;
			if (pg.imovetype == 10)
				pv.dz = ((pg.dp9*t+pg.dp10)*t+pg.dp11)*t+pg.dp12;
			return __bpretval;
		 }
				 
		/// <summary>
		/// Evaluates the quintic in Horner form with six dp coefficients per axis.
		/// </summary>
		public bool Smc_getspline5pnt(sm3math.Smc_vector3d pv,sm3cnc.Smc_geoinfo pg,double t,IGlobalContext globalContext)
		{
			bool __bpretval=false;
			pv.dx = ((((pg.dp1*t+pg.dp2)*t+pg.dp3)*t+pg.dp4)*t+pg.dp5)*t+pg.dp6;
			pv.dy = ((((pg.dp7*t+pg.dp8)*t+pg.dp9)*t+pg.dp10)*t+pg.dp11)*t+pg.dp12;
			pv.dz = ((((pg.dp13*t+pg.dp14)*t+pg.dp15)*t+pg.dp16)*t+pg.dp17)*t+pg.dp18;
			return __bpretval;		
		}
				 
		}
	}
}
