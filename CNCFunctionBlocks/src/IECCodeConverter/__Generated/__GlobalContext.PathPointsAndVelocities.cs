/*
 * Evaluates points and tangents on the path elements of a CNC queue and plans jerk-limited
 * velocity profiles over them. Smc_getpnt maps a parameter t to a position for each move type.
 * Smc_calcendpnt and the corner test Smc_isstopbetweenobjects build on it and on the tangent
 * routines. Smc_adaptendvel walks the queue in pairs and zeroes or caps each element's end
 * velocity from corner angles and jumps in auxiliary-axis velocity. Smc_q_computesafeendvelocities
 * then walks backwards from a standstill point so that each end velocity can still be braked
 * within the remaining length. The segment builders make jerk and constant-acceleration pieces,
 * which the stop and deceleration ramps chain together.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated {
	public partial class __GlobalContext : ConvertedIECCode.IGlobalContext3 {
		
		public partial class __Sm3cnc {
			/// <summary>
			/// Writes the point at parameter t of element pg into pv and returns false only for an
			/// unhandled move type; for the straight types t = 0 gives the start and t = 1 the
			/// destination, and Smc_calcendpnt evaluates t = 1.
			/// </summary>
			public bool Smc_getpnt(sm3math.Smc_vector3d pv, sm3cnc.Smc_geoinfo pg, double t, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				bool result = false;
				double rad = 0;
				double ax = 0;
				double ay = 0;
				result = true;
				// Straight interpolation, e.g. start x = 10, dest x = 30 and t = 0.25 give 15; z
				// is left untouched outside 3D mode.
				if (((pg.imovetype == 1 || pg.imovetype == 100) || pg.imovetype == 101) || pg.imovetype == 102) 
				{
					pv.dx = (pg.pidestpos.dx - pg.pistartpos.dx) * t + pg.pistartpos.dx;
					pv.dy = (pg.pidestpos.dy - pg.pistartpos.dy) * t + pg.pistartpos.dy;
					if (pg.b3dmode) {
						pv.dz = (pg.pidestpos.dz - pg.pistartpos.dz) * t + pg.pistartpos.dz;
					}
				}
				else if (pg.imovetype == 2 || pg.imovetype == 3) {
					// The arc angle in degrees runs linearly from dt1 to dt1 + dt2 and is
					// converted to radians; dt1 = 0, dt2 = 90 and t = 0.5 put the point at 45
					// degrees on the circle of radius dp3 around (dp1, dp2).
					rad = (pg.dt1 + t * pg.dt2) / 180 * self.Sm3math.Global_Constants.smc_pi;
					pv.dx = pg.dp1 + pg.dp3 * System.Math.Cos(rad);
					pv.dy = pg.dp2 + pg.dp3 * System.Math.Sin(rad);
					// z changes linearly by dp5 over the element; in plane mode Smc_calcendpnt
					// fills dp4 and dp5 from the start and destination z.
					pv.dz = pg.dp4 + t * pg.dp5;
					if (pg.b3dmode) {
						// In 3D mode the point computed in the element's own plane is transformed
						// by the matrix built from vx, vy and vn, with pv as both input and
						// output.
						self.Sm3math.Smc_matrixmult(pg.vx, pg.vy, pg.vn, pv, pv, globalContext);
					}
				}
				else if (pg.imovetype == 5 || pg.imovetype == 10) {
					// The spline routines take their own parameter, so t is remapped linearly onto
					// the range dt1..dt2.
					self.Sm3cnc.Smc_getsplinepnt(pv, pg, pg.dt1 + (pg.dt2 - pg.dt1) * t, globalContext);
				}
				else if (pg.imovetype == 8 || pg.imovetype == 9) {
					rad = (pg.dt1 + t * pg.dt2) / 180 * self.Sm3math.Global_Constants.smc_pi;
					// Ellipse with semi-axes dp5 and dp6; the rotation matrix [dp3 -dp4; dp4 dp3]
					// is then applied about the centre (dp1, dp2).
					ax = System.Math.Cos(rad)*pg.dp5;
					ay = System.Math.Sin(rad)*pg.dp6;
					pv.dx = pg.dp1 + ax * pg.dp3 - ay * pg.dp4;//rotate point about arc origin
					pv.dy = pg.dp2 + ay * pg.dp3 + ax * pg.dp4;
				}
				else if (pg.imovetype == 11) {
					self.Sm3cnc.Smc_getspline5pnt(pv, pg, pg.dt1 + (pg.dt2 - pg.dt1) * t, globalContext);
				}
				else if (pg.imovetype == 120 ) {
					pv.dx = pg.pidestpos.dx;
					pv.dy = pg.pidestpos.dy;
					pv.dz = pg.pidestpos.dz;
				}
				else {					
					// Unknown types give x = y = 0 but leave z as it was.
					pv.dx = 0;
					pv.dy = 0;
					result = false;
				}
				return result;
			}
			
			/// <summary>
			/// Interpolates the auxiliary values between pPI0 and pPI1 at fraction d and writes
			/// them into pPITarget; the bits of pPI0.wauxdata choose which fields are touched, and
			/// pPI1's flags are never read.
			/// </summary>
			public bool Smc_linipoposinfoaddaxis(sm3cnc.Smc_posinfo pPITarget, sm3cnc.Smc_posinfo pPI0, sm3cnc.Smc_posinfo pPI1, double d, double dlength, ConvertedIECCode.IGlobalContext globalContext) {
				bool result = false;
				if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pPI0.wauxdata, 3)) {
					// For bits 3 to 5, da3..da5 receive the axis change per unit of path length;
					// e.g. da going from 0 to 10 over dlength 20 gives 0.5, and d = 0.5 gives da =
					// 5. A zero length yields slope 0 instead of a division.
					if (dlength > 0) {
						pPITarget.da3 = (pPI1.da - pPI0.da) / dlength;
					}
					else {
						pPITarget.da3 = 0;
					}
					pPITarget.da = pPI0.da + d * (pPI1.da - pPI0.da);
				}
				if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pPI0.wauxdata, 4)) {
					if (dlength > 0) {
						pPITarget.da4 = (pPI1.db - pPI0.db) / dlength;
					}
					else {
						pPITarget.da4 = 0;
					}
					pPITarget.db = pPI0.db + d * (pPI1.db - pPI0.db);
				}
				if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pPI0.wauxdata, 5)) {
					if (dlength > 0) {
						pPITarget.da5 = (pPI1.dc - pPI0.dc) / dlength;
					}
					else {
						pPITarget.da5 = 0;
					}
					pPITarget.dc = pPI0.dc + d * (pPI1.dc - pPI0.dc);
				}
				pPITarget.da1 = pPI0.da1 + d * (pPI1.da1 - pPI0.da1);
				pPITarget.da2 = pPI0.da2 + d * (pPI1.da2 - pPI0.da2);
				// Bits 8 to 10 are tested after bits 3 to 5, so when both are set the interpolated
				// da3..da5 replace the slopes just computed.
				if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pPI0.wauxdata, 8)) {
					pPITarget.da3 = pPI0.da3 + d * (pPI1.da3 - pPI0.da3);
				}
				if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pPI0.wauxdata, 9)) {
					pPITarget.da4 = pPI0.da4 + d * (pPI1.da4 - pPI0.da4);
				}
				if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pPI0.wauxdata, 10)) {
					pPITarget.da5 = pPI0.da5 + d * (pPI1.da5 - pPI0.da5);
				}
				pPITarget.da6 = pPI0.da6 + d * (pPI1.da6 - pPI0.da6);
				return result;
			}
			
			//------------------------------------------------------------------------------
			//  sets endpos of cyclewell (written to destpos)
			//  arguments:
			//      pg (in/out): pointer to cyclewell.
			//------------------------------------------------------------------------------
			public bool Smc_calcendpnt(sm3cnc.Smc_geoinfo pg, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				bool result = false;
				sm3math.Smc_vector3d v = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
				// In plane mode an arc's z is not part of the circle, so dp4 and dp5 are set to
				// the start z and the z change, making Smc_getpnt's z run linearly onto the
				// destination z.
				if ((pg.imovetype == 2 | pg.imovetype == 3) & !pg.b3dmode) {
					pg.dp4 = pg.pistartpos.dz;
					pg.dp5 = pg.pidestpos.dz - pg.pistartpos.dz;
				}
				// For the listed arc, ellipse and spline types the destination is recomputed as
				// the point at t = 1 so it matches the geometry; all other types return false and
				// keep their destination.
				if (pg.imovetype == 2 || pg.imovetype == 3 || pg.imovetype == 5 || pg.imovetype == 8 || pg.imovetype == 9 || pg.imovetype == 10 || pg.imovetype == 11) {
					self.Sm3cnc.Smc_getpnt(v, pg, 1, globalContext);
					pg.pidestpos.dx = v.dx;
					pg.pidestpos.dy = v.dy;
					if (pg.b3dmode) {
						pg.pidestpos.dz = v.dz;
					}
					result = true;
				}
				else {
					result = false;
				}
				return result;
			}
			
			/// <summary>
			/// Redistributes help marks when the middle element giN lies between gi1 and gi2:
			/// l1Orig and l2Orig are their earlier lengths, each mark position is a fraction of its
			/// element's length, and id 0 ends a list.
			/// </summary>
			public bool Smc_adapthelpmarks(double l1Orig, double l2Orig, sm3cnc.Smc_geoinfo gi1, sm3cnc.Smc_geoinfo giN, sm3cnc.Smc_geoinfo gi2, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				bool result = false;
				double pos = 0;
				int i1 = 0;
				int i2 = 0;
				int iN = 0;
				int i = 0;
				i1 = 0;
				i2 = 0;
				iN = 0;
				// Marks are compacted in place: i1 never exceeds i, so a write never overwrites an
				// entry that has not yet been read.
				if (l1Orig > 0 & gi1.dlength > 0 & giN.dlength > 0) {
					for (i = 0; i <= self.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches; i++) {
						// Example: l1Orig = 100 and fraction 0.9 give pos 90; if gi1 is now 80
						// long and giN 40, the mark moves to giN at (90 - 80) / 40 = 0.25.
						pos = gi1.dhelppos[i] * l1Orig;
						if (gi1.ihelpid[i] == 0) {
							break;
						}
						if (pos <= gi1.dlength) {
							gi1.ihelpid[i1] = gi1.ihelpid[i];
							gi1.dhelppos[i1] = pos / gi1.dlength;
							i1++;
						}
						else {
							giN.ihelpid[iN] = gi1.ihelpid[i];
							// The cap at 0.5 keeps marks coming from gi1 in the first half of giN,
							// and the mirrored cap for gi2 keeps its marks in the second half.
							giN.dhelppos[iN] = System.Math.Min(0.5, (pos - gi1.dlength) / giN.dlength);
							iN++;
						}
					}
				}
				if (l2Orig > 0 & gi2.dlength > 0 & giN.dlength > 0) {
					for (i = 0; i <= self.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches; i++) {
						// For gi2, positions are measured back from its end; l2Orig = 100 and
						// fraction 0.9 give 10 from the end, which in an 80 long gi2 stays at 1 -
						// 10/80 = 0.875.
						pos = l2Orig - (gi2.dhelppos[i] * l2Orig);
						if (gi2.ihelpid[i] == 0) {
							break;
						}
						if (pos <= gi2.dlength) {
							gi2.ihelpid[i2] = gi2.ihelpid[i];
							gi2.dhelppos[i2] = 1 - pos / gi2.dlength;
							i2++;
						}
						else {
							// Both loops fill giN's list from index 0, so the marks it held before
							// are replaced.
							giN.ihelpid[iN] = gi2.ihelpid[i];
							giN.dhelppos[iN] = 1 - System.Math.Min(0.5, (pos - gi2.dlength) / giN.dlength);
							iN++;
						}
					}
				}
				//end markers:
				if (i1 <= self.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches) {
					gi1.ihelpid[i1] = 0;
				}
				if (iN <= self.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches) {
					giN.ihelpid[iN] = 0;
				}
				if (i2 <= self.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches) {
					gi2.ihelpid[i2] = 0;
				}
				return result;
			}
			
			/// <summary>
			/// Completes the tangent from Smc_gettanvec with a z part in plane mode: dp5 for arcs
			/// and otherwise the straight z change, so z is treated as linear over the element.
			/// </summary>
			public bool Smc_gettanvec3d(sm3math.Smc_vector3d pv, sm3cnc.Smc_geoinfo pg, double t, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				bool result = false;
				self.Sm3cnc.Smc_gettanvec(pv, pg, t, globalContext);
				if (!pg.b3dmode) {
					if (pg.imovetype == 2 | pg.imovetype == 3) {
						pv.dz = pg.dp5;
					}
					else {
						pv.dz = pg.pidestpos.dz - pg.pistartpos.dz;
					}
				}
				return result;
			}
			
			/// <summary>
			/// Returns true when motion must come to rest between cg and cgn: cg is shorter than
			/// the epsilon, either move type is 100 or more, or the corner between cg's end tangent
			/// and cgn's start tangent exceeds dangletol degrees.
			/// </summary>
			public bool Smc_isstopbetweenobjects(sm3cnc.Smc_geoinfo cg, sm3cnc.Smc_geoinfo cgn, double dangletol, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				bool result = false;
				sm3math.Smc_vector3d tana = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
				sm3math.Smc_vector3d tanb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
				if ((cg.dlength < self.Sm3math.Globals.g_fsmc_cnc_eps | cg.imovetype >= 100)) {
					result = true;
				}
				else {
					if (cg.b3dmode | cgn.b3dmode) {
						self.Sm3cnc.Smc_gettanvec3d(tana, cg, 1, globalContext);
						self.Sm3cnc.Smc_gettanvec3d(tanb, cgn, 0, globalContext);
						self.Sm3math.Smc_makenormed3d(tana, globalContext);
						self.Sm3math.Smc_makenormed3d(tanb, globalContext);
					}
					else {
						self.Sm3cnc.Smc_gettanvec(tana, cg, 1, globalContext);
						self.Sm3cnc.Smc_gettanvec(tanb, cgn, 0, globalContext);
						self.Sm3math.Smc_makenormed2d(tana, globalContext);
						self.Sm3math.Smc_makenormed2d(tanb, globalContext);
						// Zeroing z after the 2D normalisation keeps the scalar product a pure
						// plane angle.
						tana.dz = 0;
						tanb.dz = 0;
					}
					// Unit tangents give the cosine of the corner: with dangletol = 5 the
					// threshold is about 0.996, so a 10 degree corner (0.985) stops; the
					// reluctance epsilon is added to the angle in radians and slightly lowers the
					// threshold.
					if ((self.Sm3math.Smc_scalprod3d(tana, tanb, globalContext) < System.Math.Cos(dangletol / 180 * self.Sm3math.Global_Constants.smc_pi + self.Sm3math.Globals.g_fSMC_CNC_EPS_RELUCTANT) | cgn.imovetype >= 100)) {
						result = true;
					}
				}
				return result;
			}
			/// <summary>
			/// Detects a jump in auxiliary-axis velocity at the joint: da3..da5 hold the axis
			/// change per unit of path length, as Smc_linipoposinfoaddaxis sets them, and
			/// multiplying by the smaller path velocity gives an axis speed.
			/// </summary>
			public bool Smc_isveljumpabc(sm3cnc.Smc_geoinfo cg, sm3cnc.Smc_geoinfo cgn, double dMaxVelDifferenceABC, ConvertedIECCode.IGlobalContext globalContext) {
				bool result = false;
				double vel_eff_min = 0;
				result = false;
				vel_eff_min = System.Math.Min(cg.dvel, cgn.dvel);
				// The masks 8, 16 and 32 select da3, da4 and da5 in turn; a flag on either side of
				// the joint is enough to test that axis.
				if ((cg.pistartpos.wauxdata & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(8)) != 0 || (cgn.pidestpos.wauxdata & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(8)) != 0) {
					// Example: slopes 0.5 and 0.2 with vel_eff_min 100 differ by 30, which exceeds
					// a limit of 20 and returns at once.
					if (System.Math.Abs(cg.pidestpos.da3 - cgn.pistartpos.da3)*vel_eff_min > dMaxVelDifferenceABC) {
						result = true;
						return result;
					}
				}
				if ((cg.pistartpos.wauxdata & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(16)) != 0 || (cgn.pidestpos.wauxdata & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(16)) != 0) {
					if (System.Math.Abs(cg.pidestpos.da4 - cgn.pistartpos.da4)*vel_eff_min > dMaxVelDifferenceABC) {
						result = true;
						return result;
					}
				}
				if ((cg.pistartpos.wauxdata & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(32)) != 0 || (cgn.pidestpos.wauxdata & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(32)) != 0) {
					if (System.Math.Abs(cg.pidestpos.da5 - cgn.pistartpos.da5)*vel_eff_min > dMaxVelDifferenceABC) {
						result = true;
					}
				}
				return result;
			}
			
			/// <summary>
			/// Sets dvelend of each queue object from its successor: zero where the path must stop,
			/// otherwise the smallest of its own end velocity and both programmed velocities.
			/// Returns the current index when a successor is not yet queued, or ncapacity masked to
			/// 32 bits when the loop completes.
			/// </summary>
			public long Smc_adaptendvel(sm3cnc.Smc_outqueue poq, double dangletol, bool bCheckVelABC, double dMaxVelDifferenceABC, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				short iInd = 0;
				short iObjEnd = 0;
				sm3cnc.Smc_geoinfo pGeoCur = null;
				sm3cnc.Smc_geoinfo pGeoSucc = null;
				bool bLimit = false;
				sm3cnc.Smc_outqueue oq = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue(globalContext);
				short iAddObjs = 0;
				oq = (sm3cnc.Smc_outqueue)poq.__getDeepCopy(globalContext);
				pGeoSucc = self.Sm3cnc.Smc_getobj(oq, 0, globalContext);
				iObjEnd = (short)(PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(self.Sm3cnc.Smc_getcount(oq, globalContext)) - 1);
				// bendoflist adds one pass: without the list end the last queued object is
				// skipped, since its successor is unknown; 5 objects give passes 0..3, or 0..4
				// with the end flag.
				for (iInd = 0; iInd <= iObjEnd + PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_INT(oq.bendoflist) - 1; iInd++) {
					bLimit = false;

					//Get geometric info of current object						
					pGeoCur = pGeoSucc;

					// The inner loop looks ahead for the real successor, skipping type 120 blocks
					// whose byinternmark bit 7 is set; each inserted block takes over the current
					// acceleration and deceleration.
					iAddObjs = 0;
					if (iInd < iObjEnd) {
						while (true) {
							if (iInd + iAddObjs >= iObjEnd) {
								if (oq.bendoflist) {
									//if the end of the list is within an element->do nothing
									iAddObjs = 1;
									break;
								}
								else {
									// Successor not yet queued: the current index is returned, and
									// this object keeps its end velocity.
									return PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(iInd) & 4294967295L;
								}
							}
							//get geometric info of next element
							pGeoSucc = self.Sm3cnc.Smc_getobj(oq, PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(iInd + iAddObjs)) + 1, globalContext);
							
							if (pGeoSucc.imovetype == 120)
							{//inserted zero block: take over acceleration and deceleration
								pGeoSucc.daccel = pGeoCur.daccel;
								pGeoSucc.ddecel = pGeoCur.ddecel;
							}
							iAddObjs++;
							if (!(pGeoSucc.imovetype == 120 && PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__BitAccess.isBitSet(pGeoSucc.byinternmark,7)))
							{
								break;
							}
						}
						// Skipped blocks are jumped over, and pGeoSucc becomes the current object
						// in the next pass.
						iInd = (short)(iInd + iAddObjs - 1);
					}
					// The last object of a finished list ends at rest.
					if (iInd >= iObjEnd & oq.bendoflist) {
						bLimit = true;
					}
					else {
						if (self.Sm3cnc.Smc_isstopbetweenobjects(pGeoCur, pGeoSucc, dangletol, globalContext)) {
							bLimit = true;
						}
						else {
							if (bCheckVelABC) {
								if (self.Sm3cnc.Smc_isveljumpabc(pGeoCur, pGeoSucc, dMaxVelDifferenceABC, globalContext)) {
									bLimit = true;
								}
							}
						}
					}
					if (bLimit) {
						pGeoCur.dvelend = 0;
					}
					else {
						// Example: dvelend 80, own velocity 100 and successor 60 give 60.
						pGeoCur.dvelend = System.Math.Min(pGeoCur.dvelend, System.Math.Min(pGeoCur.dvel, pGeoSucc.dvel));
					}
				}
				return oq.ncapacity & 4294967295L;
			}
			
			/// <summary>
			/// Builds a segment of constant jerk lasting dTime; etype 7 to 10 follow the signs of
			/// jerk and start acceleration, and a zero jerk leaves etype as it was.
			/// </summary>
			public bool Smc_q_createjerksegment(sm3cnc.Smc_seg pSeg, double dTime, double dV0, double dAcc0, double djerk, ConvertedIECCode.IGlobalContext globalContext) {
				if (djerk > 0 & dAcc0 >= 0) {
					pSeg.etype = 7; // jerk up
				}
				else if (djerk < 0 & dAcc0 > 0) {
					pSeg.etype = 8; // jerk down
				}
				else if (djerk < 0 & dAcc0 <= 0) {
					pSeg.etype = 9; // deceleration jerk up
				}
				else if (djerk > 0 & dAcc0 < 0) {
					pSeg.etype = 10; // deceleration jerk down
				}
				pSeg.dvelstart = dV0;
				// Cubic kinematics: v = v0 + a0 t + j t²/2, a = a0 + j t, s = v0 t + a0 t²/2 + j
				// t³/6. For t = 0.1, v0 = 100, a0 = 0 and j = -1000 this gives end velocity 95 and
				// length about 9.833; only the velocity is clamped at 0.
				pSeg.dvelend = System.Math.Max(0, dV0 + dTime * (dAcc0 + dTime * djerk / 2));
				pSeg.daccstart = dAcc0;
				pSeg.daccend = dAcc0 + djerk * dTime;
				pSeg.dlength = dTime * (dV0 + dTime * (dAcc0 / 2 + dTime * djerk / 6));
				pSeg.djerk = djerk;
				return true;
			}
			
			/// <summary>
			/// Builds a constant-acceleration segment with type 2 for positive dAcc and 4 for zero
			/// or negative dAcc.
			/// </summary>
			public bool Smc_q_createconstaccsegment(sm3cnc.Smc_seg pSeg, double dTime, double dV0, double dAcc, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				if (dAcc > 0) {
					pSeg.etype = 2; // constant acceleration
				}
				else {
					pSeg.etype = 4; // constant deceleration
				}
				pSeg.dvelstart = dV0;
				pSeg.dvelend = System.Math.Max(0, dV0 + dTime * dAcc);
				pSeg.daccstart = dAcc;
				pSeg.daccend = dAcc;
				// The length comes from (v1² - v0²)/(2a) with the clamped end velocity, so a ramp
				// that would pass zero yields the stopping distance: v0 = 10, a = -100 and t = 0.2
				// give v1 = 0 and length 0.5.
				pSeg.dlength = (self.Sm3rbase.Sq(pSeg.dvelend, globalContext) - self.Sm3rbase.Sq(dV0, globalContext)) / (2 * dAcc);
				pSeg.djerk = 0;
				return true;
			}
			/// <summary>
			/// Plans a jerk-limited drop of velocity by dVelDelta from acceleration dacccur as jerk
			/// down, optional constant deceleration and jerk up; it writes two or three segments
			/// into paSegs, sets inumsegs and returns their total length.
			/// </summary>
			public double Smc_q_computedecelerationsegments(double dvelcur, double dVelDelta, double dacccur, double dDecMax, double dJerkMax, double dcycletime, sm3cnc.Smc_seg[] paSegs, ConvertedIECCode.ShortWrapper inumsegs, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				double dLength = 0;
				double dTimeFirst = 0;
				double dTimeMiddle = 0;
				double dTimeLast = 0;
				double dVEndFirst = 0;
				double dMinLength = 0;
				double dCurVel = 0;
				dLength = 0;
				dCurVel = dvelcur;
				// The two jerk phases remove (2D² - a0²)/(2J) of velocity, so D = sqrt(a0²/2 + Δv
				// J) is the peak deceleration when they alone cover Δv, capped by dDecMax.
				dVEndFirst = System.Math.Min(dDecMax, System.Math.Sqrt(dacccur * dacccur / 2 + dVelDelta * dJerkMax));
				dTimeFirst = (dacccur + dVEndFirst) / dJerkMax;
				// Example: a0 = 0, Δv = 100, J = 1000 and dDecMax = 200 give D = 200, first time
				// 0.2, middle (100 - 40)/200 = 0.3 and last 0.2; an uncapped D makes the middle
				// time 0.
				dTimeMiddle = (dVelDelta - (2 * dVEndFirst * dVEndFirst - dacccur * dacccur) / (2 * dJerkMax)) / dVEndFirst;
				dTimeLast = dVEndFirst / dJerkMax;
				inumsegs.value = 0;
				//first jerk segment
				self.Sm3cnc.Smc_q_createjerksegment(paSegs[inumsegs.value], dTimeFirst, dCurVel, dacccur,
				0 - dJerkMax, globalContext);
				dLength = dLength + paSegs[inumsegs.value].dlength;
				dCurVel = paSegs[inumsegs.value].dvelend;
				inumsegs.value = (short)(inumsegs.value + 1);
				dMinLength = self.Sm3math.Globals.g_fsmc_cnc_eps * dcycletime;
				//middle const acc segment
				if (dTimeMiddle > dMinLength) {
					self.Sm3cnc.Smc_q_createconstaccsegment(paSegs[inumsegs.value], dTimeMiddle, dCurVel, 0 - dVEndFirst, globalContext);
					dLength = dLength + paSegs[inumsegs.value].dlength;
					dCurVel = paSegs[inumsegs.value].dvelend;
					inumsegs.value = (short)(inumsegs.value + 1);
				}
				//last jerk segment
				self.Sm3cnc.Smc_q_createjerksegment(paSegs[inumsegs.value], dTimeLast, dCurVel, 0 - dVEndFirst, dJerkMax, globalContext);
				dLength = dLength + paSegs[inumsegs.value].dlength;
				inumsegs.value = (short)(inumsegs.value + 1);
				return dLength;
			}
			
			
			
			//------------------------------------------------------------------------------
			// computes stop-ramp
			//	arguments:
			//		dvelcur	(in):		current velocity of the last task
			//		dacccur	(in):		current acceleration of the last task
			//		dDecMax	(in):		deceleration limit
			//		dJerkMax (in):		jerk limit
			//		dcycletime (in)		cycle is sec.
			//		paSegs:		(out)		the computed ramp segments
			//		inumsegs (out)		number of the computed  ramp segments
			//------------------------------------------------------------------------------
			public int Smc_q_computestopsegments(double dvelcur, double dacccur, double dDecMax, double dJerkMax, double dcycletime, sm3cnc.Smc_seg[] paSegs, ConvertedIECCode.ShortWrapper inumsegs, ConvertedIECCode.IGlobalContext globalContext) {
				// Builds the stop ramp to standstill, returning 0 on every path; the last
				// segment's end velocity is forced to exactly 0.
				__GlobalContext self = (__GlobalContext)globalContext;
				int iRetVal = 0;
				double dMaxBraking = 0;
				double dVelDelta = 0;
				if (dacccur < 0 & dvelcur != 0) {
					// While already braking, a²/(2v) is the jerk that brings acceleration to 0
					// exactly when velocity reaches 0; when dJerkMax is below it, one segment with
					// that jerk is used.
					dMaxBraking = (self.Sm3rbase.Sq(dacccur, globalContext)) / (2 * dvelcur);
					if (dJerkMax < dMaxBraking) {
						//only reduce braking acceleration with jerk = dMaxBraking
						inumsegs.value = 1;
						// dVelDelta is reused here as the duration -a/j; v = 10 and a = -100 give
						// j = 500 and 0.2 s, ending at 10 - 20 + 10 = 0.
						dVelDelta = (0 - dacccur) / dMaxBraking;
						self.Sm3cnc.Smc_q_createjerksegment(paSegs[0], dVelDelta, dvelcur, dacccur,
						dMaxBraking, globalContext);
						paSegs[inumsegs.value - 1].dvelend = 0;
						return iRetVal;
					}
				}
				// Otherwise the full velocity is removed with the three-phase ramp.
				self.Sm3cnc.Smc_q_computedecelerationsegments(dvelcur, dvelcur, dacccur, dDecMax, dJerkMax, dcycletime, paSegs, inumsegs, globalContext);
				paSegs[inumsegs.value - 1].dvelend = 0;
				return iRetVal;
			}

			/// <summary>
			/// Returns the length of a jerk-limited speed change from dV0 up to dv1, with damax_eff
			/// the peak acceleration reached and dta the time taken; a change that does not
			/// increase the speed gives 0.
			/// </summary>
			public double Smc_q_computeaccdist(double dV0, double dv1, double damax, double djmax, ConvertedIECCode.DoubleWrapper damax_eff, ConvertedIECCode.DoubleWrapper dta, ConvertedIECCode.IGlobalContext globalContext) {
				double result = 0;
				// The peak is sqrt(J Δv) when amax cannot be reached. Example: dV0 = 0, dv1 = 100,
				// amax = 200 and J = 1000 give peak 200, time 0.5 + 0.2 = 0.7 and length 0.7 × 50
				// = 35, the symmetric profile having mean velocity (v0 + v1)/2.
				damax_eff.value = System.Math.Min(damax, System.Math.Sqrt(djmax * System.Math.Max(0, dv1 - dV0)));
				if (damax_eff.value != 0) {
					dta.value = (dv1 - dV0) / damax_eff.value + damax_eff.value / djmax;
					result = dta.value * (dv1 + dV0) / 2;
				}
				else {
					dta.value = 0;
					result = 0;
				}
				return result;
			}

			/// <summary>
			/// Searches the end velocity of pad whose speed-change length equals dq: the bracket is
			/// (dVU, dq - dQU) and (dVL, dq - dQL), ir proposes a candidate c, pad measures its
			/// length and the residual is fed back as fc.
			/// </summary>
			public bool Smc_q_computemaxvel(sm3cnc.Smc_q_computeaccelerationdist pad, double dq, double dVU, double dQU, double dVL, double dQL, double dEpsQAbs, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				sm3rbase.FindRoot_RF ir = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.FindRoot_RF(globalContext);
				short iMaxIt = self.Sm3cnc.SoftMotion_CNC_Constants.smc_qprof_max_iterations;
				ir.benable = true;
				ir.da_in = dVU;
				ir.db_in = dVL;
				ir.dfa_in = dq - dQU;
				ir.dfb_in = dq - dQL;
				ir.depsf = dEpsQAbs;
				ir.depsx = self.Sm3math.Globals.g_fsmc_cnc_eps_xroot; //root-finder
				ir.__main(globalContext);
				// iterate
				for (; (iMaxIt > 0 & !ir.bdone); iMaxIt--) {
					pad.dv1 = ir.c;
					pad.__main(globalContext);
					ir.fc = dq - pad.dqdist;
					ir.__main(globalContext);
				}
				return ir.bdone;
			}

			/// <summary>
			/// Backward pass that sets dvelendsafe so each object can still brake to the next stop;
			/// returns 0, or 1011 when the root search misses beyond tolerance.
			/// </summary>
			public int Smc_q_computesafeendvelocities(sm3cnc.Smc_outqueue poq, short iStartObj, double djmax, sm3cnc.Smc_geteffectivevel pGetVelEff, double deps_t, ConvertedIECCode.BoolWrapper blimitedbyeoq, ConvertedIECCode.IGlobalContext globalContext) {
				__GlobalContext self = (__GlobalContext)globalContext;
				int iRetVal = 0;
				int iNumObjs = 0;
				int iOs = 0;
				short i = 0;
				sm3cnc.Smc_geoinfo pGeoCur = null;
				sm3cnc.Smc_geoinfo pGeoNxt = null;
				double dVelStart = 0;
				double dVelEnd = 0;
				double dDist = 0;
				double dDistNec = 0;
				sm3cnc.Smc_q_computeaccelerationdist comad = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_q_computeaccelerationdist(globalContext);
				double dVelMax = 0;
				double dEpsQAbs = 0;
				double veleff_eps = 0;
				blimitedbyeoq.value = false;
				iRetVal = 0;
				iNumObjs = self.Sm3cnc.Smc_getcount(poq, globalContext) & 65535;
				if (iNumObjs == 0) {
					return iRetVal;
				}
				//search for the first zero ending velocity
				iOs = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(iStartObj) & 65535;
				// Scans forward from iStartObj to the first object with zero effective end
				// velocity; reaching the queue end instead sets blimitedbyeoq and treats the last
				// object as the stop.
				for (;;) {
					pGeoCur = self.Sm3cnc.Smc_getobj(poq, iOs, globalContext);
					pGetVelEff.pgi = pGeoCur;
					pGetVelEff.__main(globalContext);
					if (pGetVelEff.dvelend_eff == 0) {
						break;
					}
					if ((iOs + 1) == iNumObjs) {
						blimitedbyeoq.value = true;
						break;
					}
					else {
						//step ahead
						iOs = ((iOs + 1) & 65535);
					}
				}
				//init last enddvelocity
				pGeoCur.dvelendsafe = 0;
				// dVelStart is the effective velocity of the group ending here and is used to
				// collect neighbours with the same profile.
				dVelStart = pGetVelEff.dvel_eff;
				//all velocities computed?
				if (iOs == (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(iStartObj))) {
					return iRetVal;
				}
				//search for first then-to-be-limited velocity
				for (i = (short)(PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(iOs) - 1); i >= iStartObj; i--) {
					pGeoNxt = self.Sm3cnc.Smc_getobj(poq, PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(i), globalContext);
					pGetVelEff.pgi = pGeoNxt;
					pGetVelEff.__main(globalContext);
					dDist = pGeoCur.dlength;
					while (i >= iStartObj) {
						//find all segment withwith the same velocity
						if (!((pGetVelEff.dvelend_eff == dVelStart & pGetVelEff.dvel_eff == dVelStart & pGeoNxt.daccel == pGeoCur.daccel & pGeoNxt.ddecel == pGeoCur.ddecel))) {
							break;
						}
						i--;
						dDist = dDist + pGeoNxt.dlength;
						pGeoNxt.dvelendsafe = -1;
						if (i >= iStartObj) {
							pGeoNxt = self.Sm3cnc.Smc_getobj(poq, PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(i), globalContext);
							pGetVelEff.pgi = pGeoNxt;
							pGetVelEff.__main(globalContext);
						}
					}
					//no more segments?
					if (i < iStartObj) {
						break;
					}
					dVelEnd = pGetVelEff.dvelend_eff;
					// dDistNec is the length needed to brake from the desired end velocity down to
					// the safe one, computed as the mirrored acceleration using the later group's
					// deceleration.
					if (dVelEnd <= pGeoCur.dvelendsafe) { // no deceleration necessary
						dDistNec = 0;
					}
					else {
						//compute the necessary deceleration dist for vs->vsafe
						ConvertedIECCode.DoubleWrapper damax = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(0);
						ConvertedIECCode.DoubleWrapper dmy = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(0);
						dDistNec = self.Sm3cnc.Smc_q_computeaccdist(pGeoCur.dvelendsafe, dVelEnd, pGeoCur.ddecel, djmax, damax, dmy, globalContext);
					}
					//is distance sufficient for deceleration
					if (dDistNec <= dDist) {
						// Enough room, so the desired end velocity is kept.
						dVelMax = dVelEnd;
					}
					else {//the acceleration is not sufficent
						//compute maximum possible velocity starting from the last ending velocity
						comad.dV0 = pGeoCur.dvelendsafe;
						comad.damax = pGeoCur.ddecel;
						comad.djmax = djmax;
						veleff_eps = pGetVelEff.dvel_eff * deps_t;
						// Distance tolerance: the path covered in deps_t at the effective
						// velocity, but at most a relative share of dDist.
						dEpsQAbs = System.Math.Min(veleff_eps, self.Sm3math.Globals.g_fsmc_cnc_eps_froot * dDist);
						if (!(self.Sm3cnc.Smc_q_computemaxvel(comad, dDist, dVelEnd, dDistNec, pGeoCur.dvelendsafe, 0, dEpsQAbs, globalContext))) {
							// A search that did not converge is still accepted when its last
							// distance is within that tolerance.
							if (System.Math.Abs(dDist - comad.dqdist) > veleff_eps) {
								iRetVal = 1011;
								return iRetVal;
							}
						}
						dVelMax = comad.dv1;
					}
					// The result becomes the preceding object's safe end velocity, and that object
					// is the reference for the next group.
					pGeoNxt.dvelendsafe = dVelMax;
					pGeoCur = pGeoNxt;
					dVelStart = pGetVelEff.dvel_eff;
				}
				return iRetVal;
			}		}
	}
}
