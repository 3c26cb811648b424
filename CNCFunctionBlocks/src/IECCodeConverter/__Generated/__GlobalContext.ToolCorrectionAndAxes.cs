/*
 * Trims, offsets and evaluates Smc_geoinfo path elements, and limits their feed so that extra axes
 * stay within their limits. Smc_makeintersection moves the shared end of two neighbouring elements
 * to the point where they meet. Smc_singlecorr shifts one element sideways by a signed distance,
 * and the ramp methods turn an element into a type 1 move from or to a given point. Each method
 * that edits geometry ends with Smc_calcstartpnt, Smc_calcendpnt and Smc_calclengthgeo, so that
 * the derived points and the length match the edited parameters. The orientation axes da, db and
 * dc follow a cubic curve over the element parameter whose end slopes are da3, da4 and da5 times
 * dlength. The max-velocity and max-acceleration helpers bound that curve so the reduce methods
 * can lower dvel, daccel and ddecel.
 */
using System;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
	public partial class __GlobalContext: IGlobalContext3
	{

		public partial class __Sm3cnc
		{
			/// <summary>
			/// Joins pg1's end to pg2's start at their intersection. It returns true when the join
			/// was made, when either argument is the null_Renamed object, or when the pair of move
			/// types has no branch. It returns false when an intersection helper returns true, or
			/// when the found point fails the on-element or in-angle check; on these false returns
			/// the end points and lengths are not recomputed.
			/// </summary>
			public System.Boolean Smc_makeintersection(__Generated.sm3cnc.Smc_geoinfo pg1, __Generated.sm3cnc.Smc_geoinfo pg2, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				sm3math.Smc_vector3d pt = new sm3math.Smc_vector3d(globalContext);
				double a = 0.0;
				short t1 = 0;
				short t2 = 0;
				if ((((object)pg1 == (object)__context.Sm3basic.Math_Globals.null_Renamed) || ((object)pg2 == (object)__context.Sm3basic.Math_Globals.null_Renamed)))
				{
					return System.Convert.ToBoolean(true);
				}
				System.Math.Abs(pg1.dtoolradius);
				// Move types 100 and 10 are folded into 1 and 5, so each pair reduces to one
				// two-digit code t1*10+t2. For example, types 100 and 10 give 1*10+5 = 15.
				t1 = pg1.imovetype;
				if ((t1 == 100))
				{
					t1 = (short)1;
				}
				else
				{
					if ((t1 == 10))
					{
						t1 = (short)5;
					}
				}
				t2 = pg2.imovetype;
				if ((t2 == 100))
				{
					t2 = (short)1;
				}
				else
				{
					if ((t2 == 10))
					{
						t2 = (short)5;
					}
				}
				if (((t1 * 10) + t2) == 11)
				{
					if ((__context.Sm3cnc.Smc_intersecline(pg1, pg2, pt, globalContext) != System.Convert.ToBoolean(0)))
					{
						return System.Convert.ToBoolean(false);
					}
					// Both elements share the one point: pg1 now ends where pg2 starts.
					pg2.pistartpos.dx = pt.dx;
					pg1.pidestpos.dx = pt.dx;
					pg2.pistartpos.dy = pt.dy;
					pg1.pidestpos.dy = pt.dy;
				}
				else
				{
					if ((((t1 * 10) + t2) == 12) || (((t1 * 10) + t2) == 13))
					{
						if ((__context.Sm3cnc.Smc_interseccircle(pg1, pg2, pt, globalContext) != System.Convert.ToBoolean(0)))
						{
							return System.Convert.ToBoolean(false);
						}
						pg1.pidestpos.dx = pt.dx;
						pg1.pidestpos.dy = pt.dy;
						// pt's x and y become pg1's new end, and Smc_calcarcangle then updates
						// pg2's angles from the same point, with direction flag -1.
						__context.Sm3cnc.Smc_calcarcangle(pt, pg2, ((short)(-1)), globalContext);
					}
					else
					{
						if (((t1 * 10) + t2) == 15)
						{
							if ((__context.Sm3cnc.Smc_intersecspline(pg1, pg2, pt, ((short)(-1)), globalContext) != System.Convert.ToBoolean(0)))
							{
								return System.Convert.ToBoolean(false);
							}
							// For these pairs pt.dx returned by Smc_intersecspline holds pg2's
							// parameter value, so a saves it before Smc_getsplinepnt overwrites pt
							// with the real point at that parameter.
							a = pt.dx;
							__context.Sm3cnc.Smc_getsplinepnt(pt, pg2, a, globalContext);
							if ((__context.Sm3cnc.Smc_onlinepnt(pg1, pt, ((short)(-1)), globalContext) == System.Convert.ToBoolean(0)))
							{
								return System.Convert.ToBoolean(false);
							}
							pg1.pidestpos.dx = pt.dx;
							pg1.pidestpos.dy = pt.dy;
							// pg2 now starts at parameter a, so the part of pg2 before the join
							// point is dropped.
							pg2.dt1 = a;
						}
						else
						{
							if ((((t1 * 10) + t2) == 21) || (((t1 * 10) + t2) == 31))
							{
								if ((__context.Sm3cnc.Smc_intersecline(pg1, pg2, pt, globalContext) != System.Convert.ToBoolean(0)))
								{
									return System.Convert.ToBoolean(false);
								}
								pg2.pistartpos.dx = pt.dx;
								pg2.pistartpos.dy = pt.dy;
								__context.Sm3cnc.Smc_calcarcangle(pt, pg1, ((short)(1)), globalContext);
							}
							else
							{
								if ((((t1 * 10) + t2) == 22) || (((t1 * 10) + t2) == 23) || (((t1 * 10) + t2) == 32) || (((t1 * 10) + t2) == 33))
								{
									if ((__context.Sm3cnc.Smc_interseccircle(pg1, pg2, pt, globalContext) != System.Convert.ToBoolean(0)))
									{
										return System.Convert.ToBoolean(false);
									}
									// pt.dx is the meeting angle on pg1 and pt.dy the one on pg2;
									// dt1 is the start angle and dt2 the signed sweep in degrees.
									// For example, dt1 = 30 and pt.dx = 100 give a sweep of 70;
									// for type 2 it becomes -290, because type 2 keeps its sweep
									// at zero or below and type 3 keeps it at zero or above.
									pg1.dt2 = __context.Sm3math.Smc_fmod((-pg1.dt1 + pt.dx), 360.0, globalContext);
									if (((pg1.dt2 > 0.0) && ((pg1.imovetype == 2))))
									{
										pg1.dt2 = pg1.dt2 - 360.0;
									}
									if (((pg1.dt2 < 0.0) && ((pg1.imovetype == 3))))
									{
										pg1.dt2 = pg1.dt2 + 360.0;
									}
									// pg2 keeps its old end angle a while its start angle moves to
									// pt.dy. For example, dt1 = 10 and dt2 = 80 give a = 90; with
									// pt.dy = 40 the sweep becomes 50, or -310 for type 2.
									a = pg2.dt1 + pg2.dt2;
									pg2.dt1 = pt.dy;
									pg2.dt2 = __context.Sm3math.Smc_fmod((a - pt.dy), 360.0, globalContext);
									if (((pg2.dt2 < 0.0) && ((pg2.imovetype == 3))))
									{
										pg2.dt2 = pg2.dt2 + 360.0;
									}
									if (((pg2.dt2 > 0.0) && ((pg2.imovetype == 2))))
									{
										pg2.dt2 = pg2.dt2 - 360.0;
									}
								}
								else
								{
									if ((((t1 * 10) + t2) == 25) || (((t1 * 10) + t2) == 35))
									{
										if ((__context.Sm3cnc.Smc_intersecspline(pg1, pg2, pt, ((short)(1)), globalContext) != System.Convert.ToBoolean(0)))
										{
											return System.Convert.ToBoolean(false);
										}
										a = pt.dx;
										__context.Sm3cnc.Smc_getsplinepnt(pt, pg2, a, globalContext);
										// The meeting point must lie within pg1's angle range
										// before pg1's angles are cut back at it.
										if ((__context.Sm3cnc.Smc_inintervalangle(pg1, __context.Sm3cnc.Smc_calculateangle(pt, pg1, globalContext), ((short)(-1)), globalContext) == System.Convert.ToBoolean(0)))
										{
											return System.Convert.ToBoolean(false);
										}
										__context.Sm3cnc.Smc_calcarcangle(pt, pg1, ((short)(1)), globalContext);
										pg2.dt1 = a;
									}
									else
									{
										if (((t1 * 10) + t2) == 51)
										{
											// The arguments are swapped compared with case 15, so
											// pt.dx here is a parameter on pg1; it becomes pg1's
											// end parameter dt2.
											if ((__context.Sm3cnc.Smc_intersecspline(pg2, pg1, pt, ((short)(-1)), globalContext) != System.Convert.ToBoolean(0)))
											{
												return System.Convert.ToBoolean(false);
											}
											a = pt.dx;
											__context.Sm3cnc.Smc_getsplinepnt(pt, pg1, a, globalContext);
											if ((__context.Sm3cnc.Smc_onlinepnt(pg2, pt, ((short)(-1)), globalContext) == System.Convert.ToBoolean(0)))
											{
												return System.Convert.ToBoolean(false);
											}
											pg2.pistartpos.dx = pt.dx;
											pg2.pistartpos.dy = pt.dy;
											pg1.dt2 = a;
										}
										else
										{
											if ((((t1 * 10) + t2) == 52) || (((t1 * 10) + t2) == 53))
											{
												if ((__context.Sm3cnc.Smc_intersecspline(pg2, pg1, pt, ((short)(-1)), globalContext) != System.Convert.ToBoolean(0)))
												{
													return System.Convert.ToBoolean(false);
												}
												a = pt.dx;
												__context.Sm3cnc.Smc_getsplinepnt(pt, pg1, a, globalContext);
												if ((__context.Sm3cnc.Smc_inintervalangle(pg2, __context.Sm3cnc.Smc_calculateangle(pt, pg2, globalContext), ((short)(-1)), globalContext) == System.Convert.ToBoolean(0)))
												{
													return System.Convert.ToBoolean(false);
												}
												__context.Sm3cnc.Smc_calcarcangle(pt, pg2, ((short)(-1)), globalContext);
												pg1.dt2 = a;
											}
											else
											{
												if (((t1 * 10) + t2) == 55)
												{
													// When both are type 5 or 10, pt.dx is the end
													// parameter for pg1 and pt.dy the start parameter
													// for pg2; no point is evaluated.
													if ((__context.Sm3cnc.Smc_intersecspline(pg1, pg2, pt, ((short)(1)), globalContext) != System.Convert.ToBoolean(0)))
													{
														return System.Convert.ToBoolean(false);
													}
													pg1.dt2 = pt.dx;
													pg2.dt1 = pt.dy;
												}
												else
												{
													return System.Convert.ToBoolean(true);
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// This runs only for the cases that set a join; it derives the points and lengths
				// from the new angles or parameters.
				__context.Sm3cnc.Smc_calcendpnt(pg1, globalContext);
				__context.Sm3cnc.Smc_calcstartpnt(pg2, globalContext);
				__context.Sm3cnc.Smc_calclengthgeo(pg1, globalContext);
				__context.Sm3cnc.Smc_calclengthgeo(pg2, globalContext);
				return System.Convert.ToBoolean(true);
			}

			/// <summary>
			/// Rescales the relative positions dhelppos (expected to lie in 0..1) of the marks
			/// whose ihelpid is nonzero, for when the element length changes from dlength to l.
			/// Nothing changes unless both lengths are positive and differ. The return value stays
			/// the initial false on every path.
			/// </summary>
			public System.Boolean Smc_recalculatehelpmarks(__Generated.sm3cnc.Smc_geoinfo pg, System.Double l, System.Int16 iDir, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				System.Int16 i = 0;
				System.Int16 j = 0;
				System.Boolean rescan = System.Convert.ToBoolean(0);
				if (((((pg.dlength > 0.0) && (l > 0.0))) && (pg.dlength != l)))
				{
					i = (short)0;
					// The marks form a list with no gaps; the first zero id ends it. Indices are
					// taken modulo 256, so they stay within 0..255.
					while (((i <= __context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches) && !(pg.ihelpid[(Int32)((i % ((Int32)byte.MaxValue + 1)))] == 0)))
					{
						if ((iDir == (-1)))
						{
							// With iDir -1 the distance to the element end is scaled instead of
							// the distance from the start. For example, dlength = 10, l = 5 and a
							// position of 0.4 give 1 - 0.6*0.5 = 0.7, where the other direction
							// gives 0.2.
							pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))] = 1.0 - (1.0 - pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))]) * l / pg.dlength;
						}
						else
						{
							pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))] = pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))] * l / pg.dlength;
						}
						// A mark pushed outside 0..1 is removed by clearing its id, which leaves a
						// gap in the list.
						if (((pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))] > 1.0) || (pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))] < 0.0)))
						{
							pg.ihelpid[(Int32)((i % ((Int32)byte.MaxValue + 1)))] = 0;
							rescan = System.Convert.ToBoolean(1);
						}
						i = (Int16)(((((Int32)(i) + 1)) % ((Int32)byte.MaxValue + 1)));
					}
					if ((rescan != System.Convert.ToBoolean(0)))
					{
						// Closes the gaps: for each empty slot i, j looks for the next filled slot
						// and moves its id and position into i. The scan stops once no filled slot
						// is left after i, so the first loop's stop-at-zero rule holds again.
						j = (short)1;
						i = (short)0;
						while ((i <= __context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches))
						{
							if ((j <= i))
							{
								j = (Int16)(((((Int32)(i) + 1)) % ((Int32)byte.MaxValue + 1)));
							}
							while ((j <= __context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches) && ((pg.ihelpid[(Int32)((i % ((Int32)byte.MaxValue + 1)))] == 0) && (pg.ihelpid[(Int32)((j % ((Int32)byte.MaxValue + 1)))] == 0)))
							{
								j = (Int16)(((((Int32)(j) + 1)) % ((Int32)byte.MaxValue + 1)));
							}
							if ((j <= __context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches))
							{
								if ((pg.ihelpid[(Int32)((i % ((Int32)byte.MaxValue + 1)))] == 0))
								{
									pg.ihelpid[(Int32)((i % ((Int32)byte.MaxValue + 1)))] = (pg.ihelpid[(Int32)((j % ((Int32)byte.MaxValue + 1)))]);
									pg.dhelppos[(Int32)((i % ((Int32)byte.MaxValue + 1)))] = (pg.dhelppos[(Int32)((j % ((Int32)byte.MaxValue + 1)))]);
									pg.ihelpid[(Int32)((j % ((Int32)byte.MaxValue + 1)))] = 0;
								}
							}
							else
							{
								break;
							}
							i = (Int16)(((((Int32)(i) + 1)) % ((Int32)byte.MaxValue + 1)));
						}
					}
				}
				return __retVal;
			}

			/// <summary>
			/// The axis follows p(s) = b*s^3 + c*s^2 + dV0*s + dA0 for s in 0..1, which meets dA0
			/// and da1 with slopes dV0 and dv1. Its slope is largest in size at an end or where the
			/// slope peaks, s = -c/(3b). For example, dA0 = 0, da1 = 1 and both slopes 0 give b =
			/// -2, c = 3 and d = 0.5, so the result is 1.5.
			/// </summary>
			public System.Double Smc_getorientationmaxvel(System.Double dA0, System.Double da1, System.Double dV0, System.Double dv1, IGlobalContext globalContext)
			{
				System.Double a = 0.0;
				System.Double b = 0.0;
				System.Double c = 0.0;
				System.Double d = 0.0;
				b = dV0 + dv1 + 2.0 * (dA0 - da1);
				c = 3.0 * (da1 - dA0) - 2.0 * dV0 - dv1;
				a = (double)System.Math.Max((double)(System.Math.Abs(dv1)), (double)(System.Math.Abs(dV0)));
				if (b != 0.0)
				{
					// When b is zero the slope is linear in s, so its extreme values lie at the
					// ends, which a already covers.
					d = (-c) / 3.0 / b;
					if (((d > 0.0) && (d < 1.0)))
					{
						a = (double)System.Math.Max((double)(a), (double)(System.Math.Abs(((3.0 * b * d + 2.0 * c) * d + dV0))));
					}
				}
				return a;
			}

			/// <summary>
			/// The second derivative of the same cubic, 6*a*s + 2*b, is linear, so its largest size
			/// is at s = 0 or s = 1. For 0 to 1 with zero end slopes this gives max(6, 6) = 6.
			/// </summary>
			public System.Double Smc_getorientationmaxacc(System.Double dA0, System.Double da1, System.Double dV0, System.Double dv1, IGlobalContext globalContext)
			{
				System.Double a = 0.0;
				System.Double b = 0.0;
				a = dV0 + dv1 + 2.0 * (dA0 - da1);
				b = 3.0 * (da1 - dA0) - 2.0 * dV0 - dv1;
				return (double)System.Math.Max((double)(System.Math.Abs((2.0 * b))), (double)(System.Math.Abs((6.0 * a + 2.0 * b))));
			}

			/// <summary>
			/// Lowers gon's dvel, and in strict mode its daccel and ddecel, so that orientation
			/// axis da (eAxis 8), db (16) or dc (32) stays within its limits. A limit of zero or
			/// less counts as not set. Nothing changes for a zero length, a zero feed, when no
			/// limit is set, or for any other eAxis. The result is always false.
			/// </summary>
			public System.Boolean Smc_reducevelaccfororientationaxis(System.Int16 eAxis, System.Double dmaxvel, System.Double dMaxAcc, System.Double dMaxDec, System.Boolean bStrict, __Generated.sm3cnc.Smc_geoinfo gon, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				System.Double dmaxa = 0.0;
				System.Double dmina = 0.0;
				System.Double vel1 = 0.0;
				System.Double acc = 0.0;
				System.Double d1 = 0.0;
				System.Double d2 = 0.0;
				System.Double length = 0.0;
				System.Boolean bVel = System.Convert.ToBoolean(0);
				System.Boolean bDec = System.Convert.ToBoolean(0);
				System.Boolean bAcc = System.Convert.ToBoolean(0);
				System.Double factorAcc = 0.0;
				System.Double factorVel = 0.0;
				bVel = (dmaxvel > 0.0);
				bAcc = (dMaxAcc > 0.0);
				bDec = (dMaxDec > 0.0);
				length = gon.dlength;
				if ((((length <= 0.0) || (gon.dvel <= 0.0)) || (((bAcc == System.Convert.ToBoolean(0)) && ((bDec == System.Convert.ToBoolean(0)))) && (bVel == System.Convert.ToBoolean(0)))))
				{
					return __retVal;
				}
				if ((eAxis == 8))
				{
					dmina = gon.pistartpos.da;
					dmaxa = gon.pidestpos.da;
					// The cubic runs over the parameter 0..1, so dividing by length gives the rate
					// per path unit, and dividing by length squared gives the second-order rate.
					vel1 = __context.Sm3cnc.Smc_getorientationmaxvel(dmina, dmaxa, (gon.pistartpos.da3 * length), (gon.pidestpos.da3 * length), globalContext) / length;
					acc = __context.Sm3cnc.Smc_getorientationmaxacc(dmina, dmaxa, (gon.pistartpos.da3 * length), (gon.pidestpos.da3 * length), globalContext) / (length * length);
				}
				else
				{
					if ((eAxis == 16))
					{
						dmina = gon.pistartpos.db;
						dmaxa = gon.pidestpos.db;
						vel1 = __context.Sm3cnc.Smc_getorientationmaxvel(dmina, dmaxa, (gon.pistartpos.da4 * length), (gon.pidestpos.da4 * length), globalContext) / length;
						acc = __context.Sm3cnc.Smc_getorientationmaxacc(dmina, dmaxa, (gon.pistartpos.da4 * length), (gon.pidestpos.da4 * length), globalContext) / (length * length);
					}
					else
					{
						if ((eAxis == 32))
						{
							dmina = gon.pistartpos.dc;
							dmaxa = gon.pidestpos.dc;
							vel1 = __context.Sm3cnc.Smc_getorientationmaxvel(dmina, dmaxa, (gon.pistartpos.da5 * length), (gon.pidestpos.da5 * length), globalContext) / length;
							acc = __context.Sm3cnc.Smc_getorientationmaxacc(dmina, dmaxa, (gon.pistartpos.da5 * length), (gon.pidestpos.da5 * length), globalContext) / (length * length);
						}
						else
						{
							return __retVal;
						}
					}
				}
				if ((bVel != System.Convert.ToBoolean(0)) && (vel1 > 0.0))
				{
					// The axis speed is about vel1 times the path speed, so the path speed is
					// capped at dmaxvel/vel1.
					gon.dvel = (double)System.Math.Min((double)(gon.dvel), (double)(dmaxvel / vel1));
				}
				if (((bAcc != System.Convert.ToBoolean(0)) || (bDec != System.Convert.ToBoolean(0))))
				{
					if ((bStrict != System.Convert.ToBoolean(0)))
					{
						// In strict mode the axis acceleration is taken as acc*v^2 plus vel1*path
						// acceleration, and it must stay within the smaller of the set limits. If
						// one term uses more than half of that limit only that term is reduced,
						// otherwise both are limited to half each.
						d1 = (double)System.Math.Min((double)(dMaxAcc), (double)(dMaxDec));
						if (((bAcc == System.Convert.ToBoolean(0)) || (bDec == System.Convert.ToBoolean(0))))
						{
							// When only one of acc and dec is set, the other is zero or less; the
							// smaller value would then be that unset one, so the larger is used
							// instead.
							d1 = (double)System.Math.Max((double)(dMaxAcc), (double)(dMaxDec));
						}
						if (((acc > 0.0) || (vel1 > 0.0)))
						{
							factorAcc = acc * gon.dvel * gon.dvel;
							factorVel = vel1 * (double)System.Math.Max((double)(gon.daccel), (double)(gon.ddecel));
							if (((factorAcc + factorVel) > d1))
							{
								if (((factorAcc > d1 / 2.0) && (factorVel < d1 / 2.0)))
								{
									// In this branch only the curvature term is reduced: dvel is
									// set so that acc*dvel^2 equals d1 - factorVel. For example,
									// d1 = 10, factorAcc = 8 and factorVel = 4 give dvel =
									// sqrt(6/acc).
									gon.dvel = (double)System.Math.Sqrt(((d1 - factorVel) / acc));
								}
								else
								{
									if (((factorVel > d1 / 2.0) && (factorAcc < d1 / 2.0)))
									{
										gon.daccel = (double)System.Math.Min((double)(gon.daccel), (double)((d1 - factorAcc) / vel1));
										gon.ddecel = (double)System.Math.Min((double)(gon.ddecel), (double)((d1 - factorAcc) / vel1));
									}
									else
									{
										gon.dvel = (double)System.Math.Sqrt((d1 / 2.0 / acc));
										gon.daccel = (double)System.Math.Min((double)(gon.daccel), (double)((d1 / 2.0 / vel1)));
										gon.ddecel = (double)System.Math.Min((double)(gon.ddecel), (double)((d1 / 2.0 / vel1)));
									}
								}
							}
						}
					}
					else
					{
						// Non-strict mode bounds only the acc*v^2 term, against the larger of the
						// two limits.
						d2 = (double)System.Math.Max((double)(dMaxAcc), (double)(dMaxDec));
						if ((acc > 0.0))
						{
							gon.dvel = (double)System.Math.Min((double)(gon.dvel), (double)(System.Math.Sqrt((d2 / acc))));
						}
					}
				}
				return __retVal;
			}

			/// <summary>
			/// Caps gon's dvel, daccel and ddecel so that the axis chosen by bit code eAxis (4 for
			/// z, 64 to 2048 for da1 to da6) stays within its limits. The axis moves drelvalue
			/// while the path moves dlength, so each path limit is the axis limit divided by
			/// drelvalue/dlength. The result is always false.
			/// </summary>
			public System.Boolean Smc_reducevelaccforaddaxis(System.Int16 eAxis, System.Double dmaxvel, System.Double dMaxAcc, System.Double dMaxDec, __Generated.sm3cnc.Smc_geoinfo gon, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				System.Double drelvalue = 0.0;
				System.Double dmaxvel_rel = 0.0;
				System.Double dmaxacc_rel = 0.0;
				System.Double dmaxdec_rel = 0.0;
				System.Double dlength_rel = 0.0;
				System.Boolean bVel = System.Convert.ToBoolean(0);
				System.Boolean bAcc = System.Convert.ToBoolean(0);
				System.Boolean bDec = System.Convert.ToBoolean(0);
				bAcc = (dMaxAcc > 0.0);
				bDec = (dMaxDec > 0.0);
				bVel = (dmaxvel > 0.0);
				if (((bAcc != System.Convert.ToBoolean(0)) || (bDec != System.Convert.ToBoolean(0)) || (bVel != System.Convert.ToBoolean(0))))
				{
					if ((eAxis == 4))
					{
						drelvalue = (double)System.Math.Abs((gon.pidestpos.dz - gon.pistartpos.dz));
					}
					else
					{
						if ((eAxis == 64))
						{
							drelvalue = (double)System.Math.Abs((gon.pidestpos.da1 - gon.pistartpos.da1));
						}
						else
						{
							if ((eAxis == 128))
							{
								drelvalue = (double)System.Math.Abs((gon.pidestpos.da2 - gon.pistartpos.da2));
							}
							else
							{
								if ((eAxis == 256))
								{
									drelvalue = (double)System.Math.Abs((gon.pidestpos.da3 - gon.pistartpos.da3));
								}
								else
								{
									if ((eAxis == 512))
									{
										drelvalue = (double)System.Math.Abs((gon.pidestpos.da4 - gon.pistartpos.da4));
									}
									else
									{
										if ((eAxis == 1024))
										{
											drelvalue = (double)System.Math.Abs((gon.pidestpos.da5 - gon.pistartpos.da5));
										}
										else
										{
											if ((eAxis == 2048))
											{
												drelvalue = (double)System.Math.Abs((gon.pidestpos.da6 - gon.pistartpos.da6));
											}
										}
									}
								}
							}
						}
					}
					// An unknown eAxis leaves drelvalue at 0, and an axis that moves no more than
					// g_fsmc_cnc_eps does not limit the element.
					if ((((drelvalue > __context.Sm3math.Globals.g_fsmc_cnc_eps) && (gon.dlength > 0.0)) && (gon.dvel > 0.0)))
					{
						dlength_rel = drelvalue / gon.dlength;
						if ((dlength_rel > 0.0))
						{
							// For example, an axis travel of 5 over a length of 10 gives 0.5, so
							// an axis limit of 100 allows a path speed of 200.
							dmaxvel_rel = dmaxvel / dlength_rel;
							dmaxacc_rel = dMaxAcc / dlength_rel;
							dmaxdec_rel = dMaxDec / dlength_rel;
							if ((((bVel != System.Convert.ToBoolean(0)) && (gon.dvel > dmaxvel_rel))))
							{
								gon.dvel = dmaxvel_rel;
								// A nonzero end speed is lowered together with dvel, while an end
								// speed of zero is kept.
								if ((gon.dvelend != 0.0))
								{
									gon.dvelend = gon.dvel;
								}
							}
							if (((bAcc != System.Convert.ToBoolean(0)) && (gon.daccel > dmaxacc_rel)))
							{
								gon.daccel = dmaxacc_rel;
							}
							if (((bDec != System.Convert.ToBoolean(0)) && (gon.ddecel > dmaxdec_rel)))
							{
								gon.ddecel = dmaxdec_rel;
							}
						}
					}
				}
				return __retVal;
			}

			/// <summary>
			/// Offsets pg sideways by |dr|; the sign of dr chooses the side (idir is 1 for dr &gt;=
			/// 0 and -1 otherwise). How each move type is shifted depends on imovetype; for types
			/// not handled here only the derived data is recomputed. The result is always false.
			/// </summary>
			public System.Boolean Smc_singlecorr(__Generated.sm3cnc.Smc_geoinfo pg, System.Double dr, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				sm3math.Smc_vector3d vech = new sm3math.Smc_vector3d(globalContext);
				sm3math.Smc_vector3d vecp1 = new sm3math.Smc_vector3d(globalContext);
				sm3math.Smc_vector3d v1 = new sm3math.Smc_vector3d(globalContext);
				System.Int16 idir = 0;
				System.Double scal = 0.0;
				idir = (short)(1 - 2 * __ConversionFunctions.BOOL_TO_INT(((dr < 0.0))));
				dr = System.Math.Abs(dr);
				if ((pg.imovetype == 1) || (pg.imovetype == 100))
				{
					// Types 1 and 100 are moved as a whole along the normal of their tangent at t
					// = 0, so both end points shift by the same vector.
					__context.Sm3cnc.Smc_gettanvec(vech, pg, 0.0, globalContext);
					__context.Sm3math.Smc_calcnormvec(v1, vech, dr, idir, globalContext);
					pg.pistartpos.dx = pg.pistartpos.dx + v1.dx;
					pg.pistartpos.dy = pg.pistartpos.dy + v1.dy;
					pg.pidestpos.dx = pg.pidestpos.dx + v1.dx;
					pg.pidestpos.dy = pg.pidestpos.dy + v1.dy;
				}
				else
				{
					if ((pg.imovetype == 2))
					{
						// For types 2 and 3 the offset changes dp3, with opposite signs, so the
						// same dr moves both types to the same side of their direction.
						pg.dp3 = pg.dp3 + dr * idir;
					}
					else
					{
						if ((pg.imovetype == 3))
						{
							pg.dp3 = pg.dp3 - dr * idir;
						}
						else
						{
							if ((pg.imovetype == 5) || (pg.imovetype == 10))
							{
								if ((pg.dp3 != 0.0) || (pg.dp7 != 0.0))
								{
									// dp1..dp4 and dp5..dp8 act here as cubic coefficients in x
									// and y. The start slope is (dp3, dp7); if it is zero, the
									// next nonzero coefficient pair is used instead.
									vech.dx = pg.dp3;
									vech.dy = pg.dp7;
								}
								else
								{
									if ((pg.dp2 != 0.0) || (pg.dp6 != 0.0))
									{
										vech.dx = pg.dp2;
										vech.dy = pg.dp6;
									}
									else
									{
										vech.dx = pg.dp1;
										vech.dy = pg.dp5;
									}
								}
								if ((3.0 * pg.dp1 + 2.0 * pg.dp2 + pg.dp3 != 0.0) || (3.0 * pg.dp5 + 2.0 * pg.dp6 + pg.dp7 != 0.0))
								{
									// 3*dp1 + 2*dp2 + dp3 is the slope at s = 1; if that is zero,
									// the negated second derivative at s = 1 is used.
									vecp1.dx = 3.0 * pg.dp1 + 2.0 * pg.dp2 + pg.dp3;
									vecp1.dy = 3.0 * pg.dp5 + 2.0 * pg.dp6 + pg.dp7;
								}
								else
								{
									if ((6.0 * pg.dp1 + 2.0 * pg.dp2 != 0.0) || (6.0 * pg.dp5 + 2.0 * pg.dp6 != 0.0))
									{
										vecp1.dx = -(6.0 * pg.dp1 + 2.0 * pg.dp2);
										vecp1.dy = -(6.0 * pg.dp5 + 2.0 * pg.dp6);
									}
									else
									{
										vecp1.dx = pg.dp1;
										vecp1.dy = pg.dp5;
									}
								}
								__context.Sm3cnc.Smc_transfsplph(pg, globalContext);
								// After Smc_transfsplph, (dp1, dp5) and (dp2, dp6) are used as two
								// points; their distance before the shift is stored so the
								// remaining terms can be scaled by the change in distance.
								scal = (double)System.Math.Sqrt(((__context.Sm3rbase.Sq((pg.dp1 - pg.dp2), globalContext) + __context.Sm3rbase.Sq((pg.dp5 - pg.dp6), globalContext))));
								__context.Sm3math.Smc_calcnormvec(v1, vech, dr, idir, globalContext);
								pg.dp1 = pg.dp1 + v1.dx;
								pg.dp5 = pg.dp5 + v1.dy;
								__context.Sm3math.Smc_calcnormvec(v1, vecp1, dr, idir, globalContext);
								pg.dp2 = pg.dp2 + v1.dx;
								pg.dp6 = pg.dp6 + v1.dy;
								if ((scal > 0.0))
								{
									// dp3, dp4, dp7 and dp8 are scaled by the new distance divided
									// by the old one. The check on scal skips this when the old
									// distance was zero, to avoid a division by zero.
									scal = (double)System.Math.Sqrt(((__context.Sm3rbase.Sq((pg.dp1 - pg.dp2), globalContext) + __context.Sm3rbase.Sq((pg.dp5 - pg.dp6), globalContext)))) / scal;
									pg.dp3 = pg.dp3 * scal;
									pg.dp4 = pg.dp4 * scal;
									pg.dp7 = pg.dp7 * scal;
									pg.dp8 = pg.dp8 * scal;
								}
								// Converts the coefficients back with Smc_transfsplhp before the
								// end points are derived.
								__context.Sm3cnc.Smc_transfsplhp(pg, globalContext);
							}
							else
							{
								if ((pg.imovetype == 8))
								{
									// Types 8 and 9 shift both dp5 and dp6 by dr, with opposite
									// signs, and recompute dp8 as their ratio dp6/dp5.
									pg.dp5 = pg.dp5 + dr * idir;
									pg.dp6 = pg.dp6 + dr * idir;
									pg.dp8 = pg.dp6 / pg.dp5;
								}
								else
								{
									if ((pg.imovetype == 9))
									{
										pg.dp5 = pg.dp5 - dr * idir;
										pg.dp6 = pg.dp6 - dr * idir;
										pg.dp8 = pg.dp6 / pg.dp5;
									}
								}
							}
						}
					}
				}
				__context.Sm3cnc.Smc_calcstartpnt(pg, globalContext);
				__context.Sm3cnc.Smc_calcendpnt(pg, globalContext);
				__context.Sm3cnc.Smc_calclengthgeo(pg, globalContext);
				return __retVal;
			}

			public System.Boolean Smc_rampoutcorr(__Generated.sm3cnc.Smc_geoinfo pg, __Generated.sm3cnc.Smc_posinfo pp, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				// pg now starts at pp and becomes type 1; its end point is kept.
				pg.pistartpos = (__Generated.sm3cnc.Smc_posinfo)(pp.__getDeepCopy(globalContext));
				pg.imovetype = 1;
				__context.Sm3cnc.Smc_calcstartpnt(pg, globalContext);
				__context.Sm3cnc.Smc_calcendpnt(pg, globalContext);
				__context.Sm3cnc.Smc_calclengthgeo(pg, globalContext);
				return __retVal;
			}

			public System.Boolean Smc_rampincorr(__Generated.sm3cnc.Smc_geoinfo gi, __Generated.sm3cnc.Smc_posinfo pi, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				// Only x and y of the end point are replaced; z and the extra axes keep their old
				// end values.
				gi.pidestpos.dx = pi.dx;
				gi.pidestpos.dy = pi.dy;
				gi.imovetype = 1;
				__context.Sm3cnc.Smc_calcstartpnt(gi, globalContext);
				__context.Sm3cnc.Smc_calcendpnt(gi, globalContext);
				__context.Sm3cnc.Smc_calclengthgeo(gi, globalContext);
				return __retVal;
			}

			/// <summary>
			/// Fills a full Smc_posinfo for pg at parameter t. The value returned is whatever
			/// Smc_getpnt returns.
			/// </summary>
			public System.Boolean Smc_getpntpi(__Generated.sm3cnc.Smc_posinfo ppi, __Generated.sm3cnc.Smc_geoinfo pg, System.Double t, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Boolean __retVal = false;
				sm3math.Smc_vector3d pt = new sm3math.Smc_vector3d(globalContext);
				__retVal = __context.Sm3cnc.Smc_getpnt(pt, pg, t, globalContext);
				ppi.dx = pt.dx;
				ppi.dy = pt.dy;
				ppi.dz = pt.dz;
				// In 2D mode, z for the listed move types is interpolated linearly between the
				// start z and the end z instead of being taken from Smc_getpnt.
				if ((pg.b3dmode == System.Convert.ToBoolean(0)))
				{
					if (((((((((((pg.imovetype == 1) || (pg.imovetype == 100)) || (pg.imovetype == 101)) || (pg.imovetype == 102)) || (pg.imovetype == 2)) || (pg.imovetype == 3)) || (pg.imovetype == 5)) || (pg.imovetype == 8)) || (pg.imovetype == 9))))
					{
						ppi.dz = (pg.pidestpos.dz - pg.pistartpos.dz) * t + pg.pistartpos.dz;
					}
				}
				// The extra axes da1 to da6 are interpolated linearly in t.
				ppi.da1 = pg.pistartpos.da1 + (pg.pidestpos.da1 - pg.pistartpos.da1) * t;
				ppi.da2 = pg.pistartpos.da2 + (pg.pidestpos.da2 - pg.pistartpos.da2) * t;
				ppi.da3 = pg.pistartpos.da3 + (pg.pidestpos.da3 - pg.pistartpos.da3) * t;
				ppi.da4 = pg.pistartpos.da4 + (pg.pidestpos.da4 - pg.pistartpos.da4) * t;
				ppi.da5 = pg.pistartpos.da5 + (pg.pidestpos.da5 - pg.pistartpos.da5) * t;
				ppi.da6 = pg.pistartpos.da6 + (pg.pidestpos.da6 - pg.pistartpos.da6) * t;
				// The DoubleWrapper receives a further value from Smc_getorientationaxispos, which
				// is not used here; only the returned position is stored.
				var arg_4 = new DoubleWrapper(0.0);
				System.Double __tmpvar_3 = (__context.Sm3cnc.Smc_getorientationaxispos(t, pg.pistartpos.da, pg.pidestpos.da, (pg.pistartpos.da3 * pg.dlength), (pg.pidestpos.da3 * pg.dlength), (arg_4), globalContext));
				ppi.da = __tmpvar_3;
				var arg_5 = new DoubleWrapper(0.0);
				System.Double __tmpvar_6 = (__context.Sm3cnc.Smc_getorientationaxispos(t, pg.pistartpos.db, pg.pidestpos.db, (pg.pistartpos.da4 * pg.dlength), (pg.pidestpos.da4 * pg.dlength), (arg_5), globalContext));
				ppi.db = __tmpvar_6;
				var arg_7 = new DoubleWrapper(0.0);
				System.Double __tmpvar_9 = (__context.Sm3cnc.Smc_getorientationaxispos(t, pg.pistartpos.dc, pg.pidestpos.dc, (pg.pistartpos.da5 * pg.dlength), (pg.pidestpos.da5 * pg.dlength), (arg_7), globalContext));
				ppi.dc = __tmpvar_9;
				return __retVal;
			}

			/// <summary>
			/// Returns the slope of the same cubic at drelpos, per unit of the 0..1 parameter and
			/// not per path unit. For example, from 0 to 1 with zero end slopes it gives 1.5 at
			/// drelpos = 0.5.
			/// </summary>
			public System.Double Smc_getorientationaxisvel(System.Double drelpos, System.Double dX0, System.Double dX1, System.Double dV0, System.Double dv1, IGlobalContext globalContext)
			{
				System.Double a = 0.0;
				System.Double b = 0.0;
				a = dV0 + dv1 + 2.0 * (dX0 - dX1);
				b = 3.0 * (dX1 - dX0) - 2.0 * dV0 - dv1;
				return (3.0 * a * drelpos + 2.0 * b) * drelpos + dV0;
			}

			/// <summary>
			/// Returns the value at t of the axis chosen by byAxis: 4, 5 and 6 are da, db and dc on
			/// the cubic, and 7 to 12 are da1 to da6, interpolated linearly. Any other code gives
			/// 0. These codes are plain numbers, unlike the bit codes used by the reduce methods.
			/// </summary>
			public System.Double Smc_getaddaxvalue(__Generated.sm3cnc.Smc_geoinfo pg, System.Double t, System.Int16 byAxis, IGlobalContext globalContext)
			{
				var __context = (__GlobalContext)globalContext;
				System.Double retVal = 0.0;
				if ((byAxis == 4))
				{
					// At t = 0 and t = 1 the stored end value is returned directly, without
					// evaluating the cubic.
					if ((t == 0.0))
					{
						retVal = pg.pistartpos.da;
					}
					else
					{
						if ((t == 1.0))
						{
							retVal = pg.pidestpos.da;
						}
						else
						{
							DoubleWrapper arg_3 = new DoubleWrapper(0.0);
							retVal = __context.Sm3cnc.Smc_getorientationaxispos(t, pg.pistartpos.da, pg.pidestpos.da, (pg.pistartpos.da3 * pg.dlength), (pg.pidestpos.da3 * pg.dlength), (arg_3), globalContext);
						}
					}
				}
				else
				{
					if ((byAxis == 5))
					{
						if ((t == 0.0))
						{
							retVal = pg.pistartpos.db;
						}
						else
						{
							if ((t == 1.0))
							{
								retVal = pg.pidestpos.db;
							}
							else
							{
								DoubleWrapper arg_5 = new DoubleWrapper(0.0);
								retVal = __context.Sm3cnc.Smc_getorientationaxispos(t, pg.pistartpos.db, pg.pidestpos.db, (pg.pistartpos.da4 * pg.dlength), (pg.pidestpos.da4 * pg.dlength), (arg_5), globalContext);
							}
						}
					}
					else
					{
						if ((byAxis == 6))
						{
							if ((t == 0.0))
							{
								retVal = pg.pistartpos.dc;
							}
							else
							{
								if ((t == 1.0))
								{
									retVal = pg.pidestpos.dc;
								}
								else
								{
									DoubleWrapper arg_6 = new DoubleWrapper(0.0);
									retVal = __context.Sm3cnc.Smc_getorientationaxispos(t, pg.pistartpos.dc, pg.pidestpos.dc, (pg.pistartpos.da5 * pg.dlength), (pg.pidestpos.da5 * pg.dlength), (arg_6), globalContext);
								}
							}
						}
						else
						{
							if ((byAxis == 7))
							{
								retVal = pg.pistartpos.da1 + (pg.pidestpos.da1 - pg.pistartpos.da1) * t;
							}
							else
							{
								if ((byAxis == 8))
								{
									retVal = pg.pistartpos.da2 + (pg.pidestpos.da2 - pg.pistartpos.da2) * t;
								}
								else
								{
									if ((byAxis == 9))
									{
										retVal = pg.pistartpos.da3 + (pg.pidestpos.da3 - pg.pistartpos.da3) * t;
									}
									else
									{
										if ((byAxis == 10))
										{
											retVal = pg.pistartpos.da4 + (pg.pidestpos.da4 - pg.pistartpos.da4) * t;
										}
										else
										{
											if ((byAxis == 11))
											{
												retVal = pg.pistartpos.da5 + (pg.pidestpos.da5 - pg.pistartpos.da5) * t;
											}
											else
											{
												if ((byAxis == 12))
												{
													retVal = pg.pistartpos.da6 + (pg.pidestpos.da6 - pg.pistartpos.da6) * t;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				return retVal;
			}

			/// <summary>
			/// Writes dValue into the field chosen by byAxis, using the same 4 to 12 codes as
			/// Smc_getaddaxvalue. An unknown code changes nothing, and the result is always false.
			/// </summary>
			public System.Boolean Smc_setaddaxispos(__Generated.sm3cnc.Smc_posinfo ppi, System.Int16 byAxis, System.Double dValue, IGlobalContext globalContext)
			{
				System.Boolean retVal = System.Convert.ToBoolean(0);
				if ((byAxis == 4))
				{
					ppi.da = dValue;
					return retVal;
				}
				if ((byAxis == 5))
				{
					ppi.db = dValue;
					return retVal;
				}
				if ((byAxis == 6))
				{
					ppi.dc = dValue;
					return retVal;
				}
				if ((byAxis == 7))
				{
					ppi.da1 = dValue;
					return retVal;
				}
				if ((byAxis == 8))
				{
					ppi.da2 = dValue;
					return retVal;
				}
				if ((byAxis == 9))
				{
					ppi.da3 = dValue;
					return retVal;
				}
				if ((byAxis == 10))
				{
					ppi.da4 = dValue;
					return retVal;
				}
				if ((byAxis == 11))
				{
					ppi.da5 = dValue;
					return retVal;
				}
				if ((byAxis == 12))
				{
					ppi.da6 = dValue;
					return retVal;
				}
				return retVal;
			}

			/// <summary>
			/// Sets the end slope of orientation axis 4, 5 or 6, stored in da3, da4 or da5, which
			/// Smc_getpntpi and the reduce method multiply by dlength. These same fields are
			/// written as positions 9 to 11 by Smc_setaddaxispos. The result is always false.
			/// </summary>
			public System.Boolean Smc_setorientationaxisgradient(__Generated.sm3cnc.Smc_posinfo ppi, System.Int16 byAxis, System.Double dValue, IGlobalContext globalContext)
			{
				System.Boolean __retVal = false;
				if ((byAxis == 4))
				{
					ppi.da3 = dValue;
					return __retVal;
				}
				if ((byAxis == 5))
				{
					ppi.da4 = dValue;
					return __retVal;
				}
				if ((byAxis == 6))
				{
					ppi.da5 = dValue;
				}
				return __retVal;
			}
		}
	}
}
