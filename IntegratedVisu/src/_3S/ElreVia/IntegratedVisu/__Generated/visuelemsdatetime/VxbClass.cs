/*
 * Vxb turns pointer events on a date-selection element into changes of its shared state in vym,
 * and draws the element's arrow buttons. HandleInput finds which region was hit: an arrow area
 * from jyn, a month panel's ud-adjusted area, a day cell in a 6 by 7 grid, or a cell in a 4 by 3
 * grid. It then acts according to the mode in vym.vyq (0, 1 or 2). The packed date lives in
 * vym.vyp, a 32-bit value that is unpacked with DWORD_TO_DATE and wcb, changed, and packed again
 * with whv. wga draws the two arrows for one panel from the pressed flags vzf and vze that
 * HandleInput sets and clears.
 */
using _3S.ElreVia.IntegratedVisu.__Generated.__Fip;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembutton;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemgeneral;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using _3S.ElreVia.IntegratedVisu.__Generated.visuinputs;
using _3S.ElreVia.IntegratedVisu.__Generated.systimertc;
using _3S.ElreVia.VisuExtensions;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using System.Runtime;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public partial class Vxb : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, _3S.ElreVia.VisuGenerated.IVisualElementIEC,  _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df,  _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb,  _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hpg
	{
#pragma warning restore
		/// <summary>
		/// Returns true when the event was consumed. Each consuming path calls ixd once with (ret
		/// &amp; !handled); handled starts false, so that first call gets ret itself. Most paths
		/// return right after ixd, so an earlier hit region wins over any later one.
		/// </summary>
		public override bool HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
		{
			__GlobalContext __CastedGlobalContext = (__GlobalContext) GlobalContext;
			bool ret = default (bool);
			short monthIndex = default (short);
			V point = new V(GlobalContext);
			short gridI = default (short);
			short gridJ = default (short);
			Eo area = new Eo(GlobalContext);
			Em cell = new Em(GlobalContext);
			short offsetX = default (short);
			short offsetY = default (short);
			bool lastInRow = default (bool);
			Hxw date = new Hxw(GlobalContext);
			long dateValue = default (long);
			V cellOrigin = new V(GlobalContext);
			short selection = default (short);
			short pageStart = default (short);
			bool measured = default (bool);
			int year = default (int);
			bool handled = default (bool);
			// vym.qwm latches: FinishMeasureRepresentativeCharacters is retried on every event
			// until it reports true, and then it is skipped for good.
			measured = false;
			if (vym.qwm != true)
			{
				measured = ukt.FinishMeasureRepresentativeCharacters(qxi(GlobalContext), ((Fc) vk), GlobalContext);
			}
			if (measured)
			{
				vym.qwm = true;
			}
			// Nothing is handled while icg.ue or icg.agy is set, and ret then stays false.
			if ((! icg.ue & ! icg.agy))
			{
				// waq is cleared on each event and set to true again only by a day-cell hit below.
				waq = false;
				// The first of three event kinds (akg, akh, akj). Each one maps the pointer with
				// Bv and ami.agg.ahg.sy and checks the result against amg before it does anything.
				if (((Fc) vk).ajk == __CastedGlobalContext.Cmpvisuhandler.Fd.akg)
				{
					point = (__CastedGlobalContext.Visuelembase.Bv(((Fc) vk), GlobalContext));
					point = (ami.agg.ahg.sy(point, GlobalContext));
					if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, amg, GlobalContext)))
					{
						// Tests against the jyn(true, ...) arrow area. In mode 0 there is one
						// arrow per panel, and in modes 1 and 2 a single arrow at index 0.
						if (vym.vyq == 0)
						{
							monthIndex = 0;
							for (;(monthIndex <= vzu - 1);monthIndex++)
							{
								area = (jyn(true, monthIndex, GlobalContext));
								if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
								{
									date = (wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext));
									// Lower bound: when the unpacked date already has bpb 1970 and
									// bpc 1, the hit is consumed without changing anything.
									if (((date.bpb == 1970) & (date.bpc == 1)))
									{
										ret = true;
										handled |= __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
									}
									// vzf marks this arrow as pressed, and vzd records which panel
									// it belongs to; wga reads both when drawing.
									vym.vzf = true;
									vym.vyo = -1;
									vym.vzd = __ConversionFunctions.INT_TO_SINT(monthIndex);
									wdo(1, -1, GlobalContext);
									ret = true;
									handled |= __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
								}

							}
							
						}
						else
						{
							area = (jyn(true, 0, GlobalContext));
							if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
							{
								vym.vzf = true;
								date = (wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext));
								if (vym.vyq == 1)
								{
									// In mode 1 the step is -1 on bpb and stops at 1970. In mode 2
									// the step is -10 and is taken only while bpb is at least
									// 1980, so it cannot go below 1970.
									if (date.bpb > 1970)
									{
											Hxw dateCopy1 = date;
										wej(-1, dateCopy1, GlobalContext);
										// whv repacks the changed date, and the mask keeps the
										// result inside the unsigned 32-bit range of vyp.
										vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
									}
								}
								else
								{
									if (vym.vyq == 2)
									{
										if (! (date.bpb < 1980))
										{
												Hxw dateCopy2 = date;
											wej(-10, dateCopy2, GlobalContext);
											vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
										}
									}
								}
								ret = true;
								handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
							}

						}
						
							// Reached only when no jyn(true, ...) area was hit. The jyn(false,
							// ...) arrows follow the same pattern in the other direction and set
							// vze instead of vzf.
							if (vym.vyq == 0)
							{
								monthIndex = 0;
								for (;(monthIndex <= vzu - 1);monthIndex++)
								{
									area = (jyn(false, monthIndex, GlobalContext));
									if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
									{
										date = (wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext));
										// Upper bound in mode 0: with bpb equal to wap, the step
										// is refused once vzu plus bpc exceeds 12. For example,
										// with vzu 3 and bpc 10, 13 > 12, so the hit is consumed
										// and nothing changes.
										if (((date.bpb == wap) & (vzu + __ConversionFunctions.UINT_TO_INT(date.bpc) > 12)))
										{
											ret = true;
											handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
										}
										vym.vze = true;
										vym.vyo = -1;
										vym.vzd = __ConversionFunctions.INT_TO_SINT(monthIndex);
										wdo(-1, -1, GlobalContext);
										ret = true;
										handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
									}

								}
								
							}
							else
							{
								area = (jyn(false, 0, GlobalContext));
								if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
								{
									vym.vze = true;
									date = (wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext));
									if (vym.vyq == 1)
									{
										// Mode 1 adds 1 while bpb is below wap. Mode 2 adds 10
										// under a bound of wap*0.1*10, which is compared as a
										// floating-point value.
										if (date.bpb < wap)
										{
												Hxw dateCopy3 = date;
											wej(1, dateCopy3, GlobalContext);
											vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
										}
									}
									else
									{
										if (vym.vyq == 2)
										{
											if (date.bpb < ((wap * 0.1) * 10))
											{
													Hxw dateCopy4 = date;
												wej(10, dateCopy4, GlobalContext);
												vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
											}
										}
									}
									ret = true;
									handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
								}

							}
							
								// Reached only when no arrow was hit. Mode 0 next tests each
								// panel's area taken from wad with ud set to vzy, and after that
								// the full wad area for the day grid.
								if (vym.vyq == 0)
								{
									monthIndex = 0;
									for (;(monthIndex <= vzu - 1);monthIndex++)
									{
											area = (Eo) wad[monthIndex].__getDeepCopy(GlobalContext);
										area.ud = vzy;
										if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
										{
											// vyv 0 records that the mode change began in mode 0,
											// and vyw records the panel. Mode 2 later reads vyv to
											// decide which mode to return to.
											vym.vyv = 0;
											vym.vyw = monthIndex;
											if (vym.vzh)
											{
												vym.vyq = wei(monthIndex, area, point, GlobalContext);
											}
											else
											{
												vym.vyq = 1;
											}
											date = (wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext));
											// bpb is replaced with the value held in this panel's
											// vyy entry (rms) before the date is repacked.
											date.bpb = (vym.vyy[monthIndex].rms & 65535);
											if (vym.vyq == 2)
											{
												// Both sides are divided by ten. For example, bpb
												// 2035 gives 203, and wap 2037 gives 203.7, so the
												// change is allowed. A larger tens value sends the
												// mode back to 0, and the event is consumed without
												// storing anything.
												if (__ConversionFunctions.DINT_TO_INT((int) (date.bpb * 0.1)) > (wap * 0.1))
												{
													vym.vyq = 0;
													ret = true;
													handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
												}
											}
											vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
											// wdv is called with 1 when the new mode is 1 and with
											// 0 otherwise.
											if (vym.vyq == 1)
											{
												wdv(1, GlobalContext);
											}
											else
											{
												wdv(0, GlobalContext);
											}
											ret = true;
											handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
										}

											if (__CastedGlobalContext.Visuelemsdatetime.whu(point, wad[monthIndex], GlobalContext))
											{
												// offsetX and offsetY shift the shared cell
												// positions in wac from the first panel (amh.ahu[0])
												// onto this panel, so one table of cells serves
												// every panel.
												offsetX = ((short) (wad[monthIndex].vf - amh.ahu[0].vf));
												offsetY = ((short) (wad[monthIndex].vg - amh.ahu[0].vg));
												gridI = 0;
												// There are 6 rows (gridI) of 7 columns (gridJ), and
												// the linear cell index is gridI*7+gridJ. lastInRow
												// is passed to wer for column 6 only.
												for (;(gridI <= 5);gridI++)
												{
													gridJ = 0;
													for (;(gridJ <= 6);gridJ++)
													{
														lastInRow = false;
														if (gridJ == 6)
														{
															lastInRow = true;
														}
														wer(cell, wac[gridI][gridJ], offsetX, offsetY, lastInRow, GlobalContext);
														if ((__CastedGlobalContext.Visuelembase.Cl(point, cell, GlobalContext)))
														{
															// Cells awj through awj+cve-1 are selectable. For
															// example, with awj 3 and cve 30 the valid indices
															// are 3 to 32, so row 0, column 2 (index 2) falls
															// before that range.
															if ((gridI * 7 + gridJ >= vym.vyy[monthIndex].awj) & ((vym.vyy[monthIndex].cve + vym.vyy[monthIndex].awj) - 1 >= gridI * 7 + gridJ))
															{
																// The previous selection is held as the vzc of panel
																// vyo. It is reset to -1 so that only one panel
																// shows a selected cell.
																if (! (vym.vyo == -1))
																{
																	vym.vyy[vym.vyo].vzc = -1;
																}
																vym.vyy[monthIndex].vzc = ((short) (gridI * 7 + gridJ));
																vym.vyo = monthIndex;
																waq = true;
															}
															else
															{
																// Cells outside the range act only when
																// vxc.vxp.vyb.vyd is set. Cells before the range
																// call wdo(1, vza + index - awj): with vza 31, index
																// 1 and awj 3, that is 29. Cells after the range
																// call wdo(-1, index - (cve+awj)): index 33 with
																// cve+awj 33 gives 0.
																if (vxc.vxp.vyb.vyd)
																{
																	if (! (vym.vyy[monthIndex].vza == 0) & (gridI * 7 + gridJ < vym.vyy[monthIndex].awj))
																	{
																		vym.vyo = monthIndex;
																		wdo(1, ((short) (vym.vyy[monthIndex].vza + (gridI * 7 + gridJ - vym.vyy[monthIndex].awj))), GlobalContext);
																		waq = true;
																	}
																	if (! (vym.vyy[monthIndex].vzb == 0) & ((vym.vyy[monthIndex].cve + vym.vyy[monthIndex].awj) - 1 < gridI * 7 + gridJ))
																	{
																		vym.vyo = monthIndex;
																		wdo(-1, ((short) ((gridI * 7 + gridJ) - ((vym.vyy[monthIndex].cve + vym.vyy[monthIndex].awj)))), GlobalContext);
																		waq = true;
																	}
																}
															}
															// When waw is not E.yd, the date from wby is packed
															// and written through waw.bvl. The value from
															// waw.GetValue is saved in war first, and vyx
															// receives the written date.
															if (! (waw == __CastedGlobalContext.Visuelembase.E.yd))
															{
																date = (wby(GlobalContext));
																dateValue = __CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L;
																war = waw.GetValue(GlobalContext);
																waw.bvl(__ConversionFunctions.DWORD_TO_DATE(dateValue), ami, 0, GlobalContext);
																vym.vyx = (__ConversionFunctions.DWORD_TO_DATE(dateValue));
															}
															// Any hit on a cell in the grid is consumed, even
															// when it is outside the valid range and nothing
															// changes.
															ret = true;
															handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
														}

													}
													
												}
											}


									}
									
								}
								else
								{
									if (vym.vyq == 1)
									{
										// In mode 1, the area filled by whm from amh, with ud set
										// to wae, switches to mode 2. When vzh is set, wbs must
										// also accept the point.
										__CastedGlobalContext.Visuelemsdatetime.whm(amh, area, GlobalContext);
										area.ud = wae;
										if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
										{
											vym.vyv = 1;
											if (vym.vzh)
											{
												if (wbs(point, GlobalContext))
												{
													vym.vyq = 2;
												}
											}
											else
											{
												vym.vyq = 2;
											}
											wdv(0, GlobalContext);
											ret = true;
											handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
										}

										// The 4 by 3 grid starts one unit right of amh.ahu[0] and
										// wae below it. Each column adds wag to vf; each row
										// resets vf and adds waf to vg.
										cellOrigin = ((V) amh.ahu[0].__getDeepCopy(GlobalContext));
										cellOrigin.vf = ((short) (cellOrigin.vf + 1));
										cellOrigin.vg = ((short) (cellOrigin.vg + wae));
										gridJ = 0;
											for (; !(gridJ > 2);gridJ++)
											{
												gridI = 0;
												for (; !(gridI > 3);gridI++)
												{
													lastInRow = false;
													if (gridI == 3)
													{
														lastInRow = true;
													}
													wer(cell, cellOrigin, 0, 0, lastInRow, GlobalContext);
													if (__CastedGlobalContext.Visuelembase.Cl(point, cell, GlobalContext))
													{
														vym.vyq = 0;
														vym.vyv = 0;
														// selection runs from 1 to 12. For example, column 2
														// of row 1 gives 2 + 4 + 1 = 7. wev receives
														// selection minus bpc minus vyw, which is relative
														// to the current value, and the mode goes back to 0.
														selection = ((short) (gridI + gridJ * 4 + 1));
														date = wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext);
														year = (date.bpb & 65535);
															Hxw dateCopy5 = date;
														wev(((short) (selection - __ConversionFunctions.UINT_TO_INT(date.bpc) - vym.vyw)), dateCopy5, GlobalContext);
														// With bpb equal to wap, bpc is clamped so that the
														// vzu panels starting there do not pass 12.
														if ((year == wap) & (vzu - 1 + __ConversionFunctions.UINT_TO_INT(date.bpc) > 12))
														{
															date.bpc = (__ConversionFunctions.INT_TO_UINT(((short) (12 - vzu - 1))) & 65535);
														}
														vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
														// wdx and wde run after vyp is stored, so both see
														// the new packed date.
														wdx(vym.vyp, GlobalContext);
														wde(GlobalContext);
														wdv(1, GlobalContext);
														ret = true;
														handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
													}

													cellOrigin.vf = ((short) (cellOrigin.vf + wag));
												}
												
												cellOrigin.vf = ((short) (amh.ahu[0].vf + 1));
												cellOrigin.vg = ((short) (cellOrigin.vg + waf));
											}

									}
									else
									{
										if (vym.vyq == 2)
										{
											cellOrigin = ((V) amh.ahu[0].__getDeepCopy(GlobalContext));
											cellOrigin.vf = ((short) (cellOrigin.vf + 1));
											cellOrigin.vg = ((short) (cellOrigin.vg + wae));
											gridJ = 0;
												for (; !(gridJ > 2);gridJ++)
												{
													gridI = 0;
													for (; !(gridI > 3);gridI++)
													{
														lastInRow = false;
														if (gridI == 3)
														{
															lastInRow = true;
														}
														wer(cell, cellOrigin, 0, 0, lastInRow, GlobalContext);
														if (__CastedGlobalContext.Visuelembase.Cl(point, cell, GlobalContext))
														{
															if (vym.vyv == 0)
															{
																vym.vyq = 0;
															}
															else
															{
																vym.vyq = 1;
															}
															// selection runs from -1 to 10 and is added to the
															// base from wbi, so the first cell is one below that
															// base. For example, with a base of 2020, row 0,
															// column 0 gives 2019.
															selection = ((short) (gridI + gridJ * 4 - 1));
															date = wcb(__ConversionFunctions.DWORD_TO_DATE(vym.vyp), GlobalContext);
															pageStart = wbi(GlobalContext);
															// With several panels and a start panel vyw above 0,
															// when bpc + vyw passes 12 the shown panel lies in
															// the next bpb. The selection is reduced by one so
															// that the base value of the date comes out right.
															if ((vzu > 1) & (vym.vyw > 0))
															{
																if (__ConversionFunctions.UINT_TO_INT(date.bpc) + vym.vyw > 12)
																{
																	selection--;
																}
															}
																Hxw dateCopy6 = date;
															// wej gets the difference between the target
															// (pageStart + selection) and the current bpb, so it
															// moves by a delta rather than setting the value.
															wej(((short) (pageStart + selection - __ConversionFunctions.UINT_TO_INT(date.bpb))), dateCopy6, GlobalContext);
															vym.vyp = (__CastedGlobalContext.Visuelemsdatetime.whv(date, wap, GlobalContext) & 4294967295L);
															// wdx and wde run only when the mode returns to 0. A
															// return to mode 1 just redraws through wdv(2).
															if (vym.vyq == 0)
															{
																wdx(vym.vyp, GlobalContext);
																wde(GlobalContext);
															}
															wdv(2, GlobalContext);
															ret = true;
															handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
														}

														cellOrigin.vf = ((short) (cellOrigin.vf + wag));
													}
													
													cellOrigin.vf = ((short) (amh.ahu[0].vf + 1));
													cellOrigin.vg = ((short) (cellOrigin.vg + waf));
												}

											// In mode 2, a hit anywhere in amg outside the cells
											// is still consumed. The method then falls through to
											// the final return, not returning early.
											ret = true;
											handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);
										}
									}
								}
								
						
					}
					
				}
				else
				{
					// akh clears both pressed arrow flags and vzd unconditionally, before the hit
					// test, so a release outside the element still lifts the arrows.
					if (((Fc) vk).ajk == __CastedGlobalContext.Cmpvisuhandler.Fd.akh)
					{
						vym.vzf = false;
						vym.vze = false;
						vym.vzd = -1;
						point = (__CastedGlobalContext.Visuelembase.Bv(((Fc) vk), GlobalContext));
						point = (ami.agg.ahg.sy(point, GlobalContext));
						if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, amg, GlobalContext)))
						{
							ret = true;
							handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);
						}

					}
					else
					{
						// akj changes no date. It sets ami.agk.aez to 2 and bbv to true over a
						// spot where wei returns non-zero or wbs accepts the point, and sets aez
						// to 1 anywhere else inside amg.
						if (((Fc) vk).ajk == __CastedGlobalContext.Cmpvisuhandler.Fd.akj)
						{
							point = (__CastedGlobalContext.Visuelembase.Bv(((Fc) vk), GlobalContext));
							point = (ami.agg.ahg.sy(point, GlobalContext));
							if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, amg, GlobalContext)))
							{
								if (vym.vyq == 0)
								{
									monthIndex = 0;
									for (;(monthIndex <= vzu - 1);monthIndex++)
									{
											area = (Eo) wad[monthIndex].__getDeepCopy(GlobalContext);
										area.ud = vzy;
										if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
										{
											if (vym.vzh)
											{
												if (wei(monthIndex, area, point, GlobalContext) != 0)
												{
													ami.agk.aez = 2;
													ami.agk.bbv = true;
													ret = true;
													handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);return ret;
												}

											}

										}

									}
									
								}
								else
								{
									if (vym.vyq == 1)
									{
										// Unlike the mode 0 branch, this branch does not return
										// after ixd. ret is already true, so the check below
										// leaves aez at 2.
										__CastedGlobalContext.Visuelemsdatetime.whm(amh, area, GlobalContext);
										area.ud = wae;
										if ((__CastedGlobalContext.Visuelemsdatetime.whu(point, area, GlobalContext)))
										{
											if (vym.vzh)
											{
												if (wbs(point, GlobalContext))
												{
													ami.agk.aez = 2;
													ami.agk.bbv = true;
													ret = true;
													handled = handled || __CastedGlobalContext.Visuelembase.ixd((ret & ! handled), ((Fc) vk),  ami, this, GlobalContext);
												}

											}

										}

									}
									
								}
								
								if (! ret)
								{
									ami.agk.aez = 1;
								}
							}

						}
						
					}
					
				}
				
			}
			
			return ret;
		}

#pragma warning restore
		/// <summary>
		/// Returns false while icg.ue or icg.agy is set. Otherwise it returns true when
		/// inputHandler equals E.yd or amn is negative; if not, it returns whether GetElementInfo
		/// for amn differs from Fg.ali.
		/// </summary>
		public virtual bool acy(IGlobalContext GlobalContext)
		{
			__GlobalContext __CastedGlobalContext = (__GlobalContext) GlobalContext;
			bool ret = default (bool);
			Ff inputHandler = null;
			if (((! icg.ue) & ! icg.agy))
			{
				if (! (inputHandler == __CastedGlobalContext.Visuelembase.E.yd) & amn >= 0)
				{
					ret = !((inputHandler.GetElementInfo(ami,  this,  amn, GlobalContext) == __CastedGlobalContext.Visuinputs.Fg.ali));
				}

				else
				{
					ret = true;
				}
				
			}
			
			return ret;
		}
#pragma warning restore
		/// <summary>
		/// When lpk is 8, drawing is handed to wfm. Otherwise it draws arrow 2 in the jyn(true,
		/// whp) area and arrow 3 in the jyn(false, whp) area. ret is never assigned, so the method
		/// returns false.
		/// </summary>
		public virtual bool wga(short whp, IGlobalContext GlobalContext)
		{
			__GlobalContext __CastedGlobalContext = (__GlobalContext) GlobalContext;
			bool ret = default (bool);
			Eo area = new Eo(GlobalContext);
			short arrowId = default (short);
			Em shape = new Em(GlobalContext);
			Ea colors = new Ea(GlobalContext);
			bool pressed = default (bool);
			bool option = default (bool);
			if (lpk == 8)
			{
				wfm(whp, GlobalContext);
			}
			else
			{
				// An arrow is shown pressed, using colour vxi, when its flag is set and either whp
				// is the panel in vzd or the mode is not 0, since modes 1 and 2 have a single pair
				// of arrows. Otherwise it uses kzn.
				if (vym.vzf & ((whp == vym.vzd) | ! (vym.vyq == 0)))
				{
					colors.agp = (vxc.vxe.vxg.vxi & 4294967295L);
					colors.qv = (colors.agp & 4294967295L);
					pressed = true;
				}
				else
				{
					colors.agp = (vxc.vxe.vxg.kzn & 4294967295L);
					colors.qv = (colors.agp & 4294967295L);
					pressed = false;
				}
				// With lpk 10, qv is derived from agp through Fq with argument 80, while agp
				// itself keeps the base colour.
				if (lpk == 10)
				{
					colors.qv = (__CastedGlobalContext.Visuelembase.Fq(colors.agp, 80, GlobalContext) & 4294967295L);
				}
				arrowId = 2;
				area = (jyn(true, whp, GlobalContext));
				__CastedGlobalContext.Visuelembase.Hj(area, shape, GlobalContext);
				__CastedGlobalContext.Visuelembase.Ct.aqe.cmf(shape, pressed, colors, arrowId, ami,  option, GlobalContext);
				// Same rule for the second arrow, but based on vze, which HandleInput sets for the
				// jyn(false, ...) area.
				if (vym.vze & ((whp == vym.vzd) | ! (vym.vyq == 0)))
				{
					colors.agp = (vxc.vxe.vxg.vxi & 4294967295L);
					colors.qv = (colors.agp & 4294967295L);
					pressed = true;
				}
				else
				{
					colors.agp = (vxc.vxe.vxg.kzn & 4294967295L);
					colors.qv = (colors.agp & 4294967295L);
					pressed = false;
				}
				if (lpk == 10)
				{
					colors.qv = (__CastedGlobalContext.Visuelembase.Fq(colors.agp, 80, GlobalContext) & 4294967295L);
				}
				arrowId = 3;
				area = (jyn(false, whp, GlobalContext));
				__CastedGlobalContext.Visuelembase.Hj(area, shape, GlobalContext);
				__CastedGlobalContext.Visuelembase.Ct.aqe.cmf(shape, pressed, colors, arrowId, ami,  option, GlobalContext);
			}

			return ret;
		}

	}

}
