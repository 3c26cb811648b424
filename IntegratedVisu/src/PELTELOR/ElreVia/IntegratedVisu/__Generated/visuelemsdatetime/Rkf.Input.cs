/*
 * Lets a positioned visual element react to mouse events and accept typed values into the record
 * held in rag. bbl gates everything on Bit1 of rag.rlc, routes mouse events that hit rlk.rlv.amg
 * to rlk.rlv, and commits through rcu, rqq, ros, rpu and rou. rqc validates one entered value
 * against the format code of segment rkt[rrp] and the mode rkr, stores it in rag.rld, rag.rle or
 * rag.rlf, then may clamp bpd and normalize through rqq; rpz wraps it with ros and rpu. rpy and
 * rqa both walk the seven short (42) or long (41) weekday constants formatted by rmf.frm, one to
 * turn text into an index and one to find the longest name. bbl sets rag.rlg to rkv - 1, which rpz
 * later passes to rqc as the segment index.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	public partial class Rkf : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
	{
		/// <summary>
		/// Returns false at once when Bit1 of rag.rlc is clear; otherwise it processes the event
		/// and returns whether it was handled.
		/// </summary>
		public virtual  bool bbl (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, IGlobalContext GlobalContext)
		{
			__GlobalContext PELTELOR_OPER = (__GlobalContext) GlobalContext;
			bool handled = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn dateTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
			bool clipPushed = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwp previousClip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwp(GlobalContext);
			if ((rag.rlc & PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
			{
				{
					// When rag.jvx.cyh is true, previousClip keeps the value read through rw,
					// which is taken only if qe.cyh is true and is otherwise the freshly
					// constructed Cwp. rag.jvx is then passed to ss, and both exit paths below
					// hand previousClip back to ss and reset clipPushed so the calls stay paired.
					clipPushed = rag.jvx.cyh(GlobalContext);
					if (clipPushed)
					{
						if (Data.GlobalData.ChartMath.qe.cyh(GlobalContext)) 
						{
							previousClip = Data.GlobalData.ChartMath.rw(GlobalContext);
						}
						Data.GlobalData.ChartMath.ss(rag.jvx, GlobalContext);
					}
				}
				// An awh event counts as handled without any further processing, but the saved
				// clip value is still handed back before the early return.
				if (vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.awh)
				{
					{
						handled = true;
						if (clipPushed)
						{
							{
								Data.GlobalData.ChartMath.ss(previousClip, GlobalContext);
								clipPushed = false;
							}
						}
						return handled;
					}
				}
				// The non-short-circuit | evaluates all three comparisons; any other event kind
				// skips to the clip restore at the end with handled still false.
				if (vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.MouseDown | vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.MouseUp | vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.MouseMove)
				{
					{
						point = PELTELOR_OPER.Visuelembase.GetEventPoint(vk, GlobalContext);
						// The hit test below uses the point returned by ChartMath.sy, not the raw
						// point from GetEventPoint.
						point = Data.GlobalData.ChartMath.sy(point, GlobalContext);
						if (vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.MouseDown)
						{
							{
								// Only on MouseDown and only while rno is 0 is rlk.rlv.amg
								// recomputed from rpj and rlk.rlv refreshed with rev and then
								// Update, before rjq reads amg.
								if (rno == 0)
								{
									{
										rlk.rlv.amg = rpj(GlobalContext);
										rlk.rlv.rev(GlobalContext);
										rlk.rlv.Update(GlobalContext);
									}
								}
							}
						}
						// Inside amg the event goes to rlk.rlv.HandleInput and its result becomes
						// handled; outside, only a MouseDown has any effect.
						if (PELTELOR_OPER.Visuelemsdatetime.rjq(point, rlk.rlv.amg, GlobalContext))
						{
							{
								handled = rlk.rlv.HandleInput(vk, GlobalContext);
								// For rkr 18 or 20 a value is read back from rlk.rlv after every
								// mouse event inside amg; for any other rkr only a MouseDown
								// inside amg commits.
								if (rkr == 18 | rkr == 20)
								{
									{
										dateTime = rlk.rlv.rdm(GlobalContext);
										// Applied only when bpb is non-zero and bpb, bpc or bpd
										// differs from rag.rld. A value with the same bpb and bpc
										// but a different bpd is applied, while one that differs
										// only in other fields is ignored.
										if (dateTime.bpb !=  0 & (dateTime.bpb !=  rag.rld.bpb | dateTime.bpc != rag.rld.bpc | dateTime.bpd != rag.rld.bpd))
										{
											{
												// Nothing is committed unless rlk.rlv.rcu returns
												// true.
												if (rlk.rlv.rcu(GlobalContext)) 
												{
													{
														if ((rag.rlc & PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
														{
															{
																// XOR removes Bit1 because the check above
																// guarantees it is set, and & 255 then keeps only
																// the low eight bits of rlc.
																rag.rlc = (short)((short)(rag.rlc ^ PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
															}
														}
														// If rkv is 0, rlg becomes -1, and rqc rejects every
														// value for that index.
														rag.rlg = (short)(rkv - 1);
														// rqq runs on the value first, so rag.rld receives
														// rqq's output with each field masked to 16 bits;
														// ros then rpu follow with rld, rle and rlf.
														rqq(dateTime, GlobalContext);
														rag.rld.bpd = dateTime.bpd & 65535;
														rag.rld.bpk = dateTime.bpk & 65535;
														rag.rld.bpl = dateTime.bpl & 65535;
														rag.rld.bpc = dateTime.bpc & 65535;
														rag.rld.bpb = dateTime.bpb & 65535;
														ros(rag.rld, rag.rle, rag.rlf, GlobalContext);
														rpu(rag.rld, rag.rle, rag.rlf, GlobalContext);
														if (rly)
														{
															{
																rou(GlobalContext);
															}
														}
													}
												}
											}
										}
									}
								}
								else
								{
									{
										// Same commit path as above but without copying a value:
										// rcu must succeed, Bit1 is cleared, and rou runs if rly
										// is set. Here rlg is assigned after rou rather than
										// before.
										if (vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.MouseDown)
										{
											{
												if (rlk.rlv.rcu(GlobalContext)) 
												{
													{
														if ((rag.rlc & PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
														{
															{
																rag.rlc = (short)((short)(rag.rlc ^ PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
															}
														}
														if (rly)
														{
															{
																rou(GlobalContext);
															}
														}
														rag.rlg = (short)(rkv - 1);
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							{
								// A MouseDown outside amg clears Bit1, runs rou if rly is set and
								// counts as handled without consulting rcu. Other events outside
								// amg leave handled false.
								if (vk.Source ==  PELTELOR_OPER.Cmpvisuhandler.EventKind.MouseDown)
								{
									{
										if ((rag.rlc & PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
										{
											{
												rag.rlc = (short)((short)(rag.rlc ^ PELTELOR_OPER.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
											}
										}
										if (rly)
										{
											{
												rou(GlobalContext);
											}
										}
										rag.rlg = (short)(rkv - 1);
										handled = true;
									}
								}
							}
						}
					}
				}
				// The normal exit hands back the saved clip value, just as the awh early return
				// does.
				if (clipPushed)
				{
					{
						Data.GlobalData.ChartMath.ss(previousClip, GlobalContext);
						clipPushed = false;
					}
				}
			}
			return handled;
		}
		/// <summary>
		/// Maps the text rru to a weekday index: rnb 42 tries the ShortDay constants and 41 the
		/// LongDay constants, numbered 1 to 7 from the Monday constant to the Sunday constant. On
		/// the first exact match (CompareStrings returns 0), rrv.value is set and true is returned.
		/// Any other rnb, or no match, returns false and leaves rrv untouched; for example, rnb 41
		/// with text equal to the formatted LongDayWednesday gives 3.
		/// </summary>
		public virtual  bool rpy (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rru, short rnb, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rrv, IGlobalContext GlobalContext)
		{
			__GlobalContext PELTELOR_OPER = (__GlobalContext) GlobalContext;
			rru = rru.__getDeepCopy();
			bool found = false;
			short index = 0;
			short length = 0;
			char[] buffer = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bufferString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// buffer is read from bufferString.value once, and rmf.frm formats each candidate name
			// into it at offset 0.
			buffer = bufferString.value;
			if (rnb ==  42)
			{
				{
					index = 1;
					for (; ! (index > 7); index++)
					{
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length);
							if (index ==  1)
							{
								rmf.frm(__GlobalContext.ShortDayMon, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  2)
							{
								rmf.frm(__GlobalContext.ShortDayTue, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  3)
							{
								rmf.frm(__GlobalContext.ShortDayWed, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  4)
							{
								rmf.frm(__GlobalContext.ShortDayThu, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  5)
							{
								rmf.frm(__GlobalContext.ShortDayFri, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  6)
							{
								rmf.frm(__GlobalContext.ShortDaySat, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  7)
							{
								rmf.frm(__GlobalContext.ShortDaySun, buffer, 0, lengthWrapper, GlobalContext);
							}
							length = lengthWrapper.value;
							if (0 == PELTELOR_OPER.Stringutils.CompareStrings(buffer, rru.value, GlobalContext))
							{
								{
									rrv.value = index;
									found = true;
									return found;
								}
							}
							// bufferString is reset to EmptyText after each miss, before the next
							// name is formatted.
							bufferString.__MOVE(__GlobalContext.EmptyText);
							length = 0;
						}
					}
				}
			}
			else if (rnb ==  41)
			{
				{
					index = 1;
					for (; ! (index > 7); index++)
					{
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length);
							if (index ==  1)
							{
								rmf.frm(__GlobalContext.LongDayMonday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  2)
							{
								rmf.frm(__GlobalContext.LongDayTuesday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  3)
							{
								rmf.frm(__GlobalContext.LongDayWednesday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  4)
							{
								rmf.frm(__GlobalContext.LongDayThursday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  5)
							{
								rmf.frm(__GlobalContext.LongDayFriday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  6)
							{
								rmf.frm(__GlobalContext.LongDaySaturday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  7)
							{
								rmf.frm(__GlobalContext.LongDaySunday, buffer, 0, lengthWrapper, GlobalContext);
							}
							length = lengthWrapper.value;
							if (0 == PELTELOR_OPER.Stringutils.CompareStrings(buffer, rru.value, GlobalContext))
							{
								{
									rrv.value = index;
									found = true;
									return found;
								}
							}
							bufferString.__MOVE(__GlobalContext.EmptyText);
							length = 0;
						}
					}
				}
			}
			return found;
		}
		/// <summary>
		/// Applies an entered value to the segment at rag.rlg, passing both the numeric form roa
		/// and the text form mkf to rqc. rpu follows only when rqc accepts, but ros is called
		/// either way with rld, rle and rlf.
		/// </summary>
		public virtual  void rpz (int roa, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString mkf, IGlobalContext GlobalContext)
		{
			mkf = mkf.__getDeepCopy();
			if (rqc(rag.rlg, roa, mkf, GlobalContext))
			{
				{
					rpu(rag.rld, rag.rle, rag.rlf, GlobalContext);
				}
			}
			ros(rag.rld, rag.rle, rag.rlf, GlobalContext);
		}
		/// <summary>
		/// Returns the largest esg length among the seven weekday names of the chosen table (42
		/// short, 41 long); any other rnb returns 0. For example, name lengths 6, 7, 9, 8, 6, 8 and
		/// 6 give 9.
		/// </summary>
		public virtual  short rqa (short rnb, IGlobalContext GlobalContext)
		{
			__GlobalContext PELTELOR_OPER = (__GlobalContext) GlobalContext;
			short result = 0;
			short index = 0;
			short length = 0;
			char[] buffer = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bufferString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			int maxLength = 0;
			int currentLength = 0;
			buffer = bufferString.value;
			if (rnb ==  42)
			{
				{
					index = 1;
					for (; ! (index > 7); index++)
					{
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length);
							if (index ==  1)
							{
								rmf.frm(__GlobalContext.ShortDayMon, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  2)
							{
								rmf.frm(__GlobalContext.ShortDayTue, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  3)
							{
								rmf.frm(__GlobalContext.ShortDayWed, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  4)
							{
								rmf.frm(__GlobalContext.ShortDayThu, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  5)
							{
								rmf.frm(__GlobalContext.ShortDayFri, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  6)
							{
								rmf.frm(__GlobalContext.ShortDaySat, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  7)
							{
								rmf.frm(__GlobalContext.ShortDaySun, buffer, 0, lengthWrapper, GlobalContext);
							}
							length = lengthWrapper.value;
							currentLength = PELTELOR_OPER.Stringutils.esg(buffer, GlobalContext);
							if (currentLength > maxLength)
							{
								maxLength = currentLength;
							}
							bufferString.__MOVE(__GlobalContext.EmptyText);
							length = 0;
						}
					}
				}
			}
			else if (rnb ==  41)
			{
				{
					index = 1;
					for (; ! (index > 7); index++)
					{
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length);
							if (index ==  1)
							{
								rmf.frm(__GlobalContext.LongDayMonday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  2)
							{
								rmf.frm(__GlobalContext.LongDayTuesday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  3)
							{
								rmf.frm(__GlobalContext.LongDayWednesday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  4)
							{
								rmf.frm(__GlobalContext.LongDayThursday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  5)
							{
								rmf.frm(__GlobalContext.LongDayFriday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  6)
							{
								rmf.frm(__GlobalContext.LongDaySaturday, buffer, 0, lengthWrapper, GlobalContext);
							}
							else if (index ==  7)
							{
								rmf.frm(__GlobalContext.LongDaySunday, buffer, 0, lengthWrapper, GlobalContext);
							}
							length = lengthWrapper.value;
							currentLength = PELTELOR_OPER.Stringutils.esg(buffer, GlobalContext);
							if (currentLength > maxLength)
							{
								maxLength = currentLength;
							}
							bufferString.__MOVE(__GlobalContext.EmptyText);
							length = 0;
						}
					}
				}
			}
			// maxLength is an int; DINT_TO_INT turns it into the short return value.
			result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(maxLength);
			return result;
		}
		/// <summary>
		/// Deactivation does no work for this element.
		/// </summary>
		public override void Deactivate (IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Validates one entered value for segment rkt[rrp] and returns true only when it was
		/// stored. The format code rkt[rrp].rny.rmi[0].noa chooses the field and its range, and rkr
		/// can forbid a code. Numeric codes read rrq, while codes 41/42, 46/47 and 71/72 read the
		/// text mkf.
		/// </summary>
		public virtual  bool rqc (short rrp, int rrq, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString mkf, IGlobalContext GlobalContext)
		{
			mkf = mkf.__getDeepCopy();
			bool result = false;
			short limit = 0;
			short value = 0;
			bool clampDay = true;
			bool normalize = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn normalized = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
			result = false;
			// An rrp of -1, which comes from rlg when rkv is 0, is rejected before rkt is indexed.
			if (rrp == -1)
			{
				return result;
			}
			else
			{
				if (rkt[rrp].rny.rmi[0].noa ==  44 || rkt[rrp].rny.rmi[0].noa ==  43)
				{
					{
						// Codes 44/43 write bpd, and rkr sets the range: 19 rejects, 7 takes
						// 0..49, and 32 takes 0..65536. Any other rkr takes 1..row(bpb, bpc) and
						// requests normalization.
						if (rkr ==  19)
						{
							result = false;
							return result;
						}
						if (rkr ==  7)
						{
							if (rrq >= 0 & rrq <= 49)
							{
								rag.rld.bpd = rrq & 65535;
								result = true;
							}
						}
						else
						{
							if (rkr ==  32)
							{
								if (rrq >= 0 & rrq <= 65536)
								{
									rag.rld.bpd = rrq & 65535;
									result = true;
								}
							}
							else
							{
								limit = row(rag.rld.bpb, rag.rld.bpc, GlobalContext);
								if (rrq > 0 & rrq <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(limit))
								{
									{
										rag.rld.bpd = rrq & 65535;
										normalize = true;
										result = true;
									}
								}
							}
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  42 || rkt[rrp].rny.rmi[0].noa ==  41)
				{
					{
						// mkf is looked up with rpy (42 short, 41 long). An unknown name returns
						// false with rag.rld untouched; otherwise rpm gets the index 1..7 and its
						// result is returned. rkr is not checked on this path, and the day clamp
						// is skipped.
						if (rkt[rrp].rny.rmi[0].noa ==  42)
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper valueWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(value);
							bool found = rpy(mkf, 42, valueWrapper, GlobalContext);
							value = valueWrapper.value;
							if (!found)
							{
								{
									return result;
								}
							}
						}
						else if (rkt[rrp].rny.rmi[0].noa ==  41)
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper valueWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(value);
							bool found = rpy(mkf, 41, valueWrapper, GlobalContext);
							value = valueWrapper.value;
							if (!found)
							{
								{
									return result;
								}
							}
						}
						result = rpm(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(value), GlobalContext);
						clampDay = false;
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  40)
				{
					{
						// Code 40 passes rrq to rpm and requests normalization, without the day
						// clamp.
						if (rkr ==  19 | rkr ==  7 | rkr ==  32)
						{
							result = false;
							return result;
						}
						result = rpm(rrq, GlobalContext);
						normalize = true;
						clampDay = false;
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  45)
				{
					{
						if (rkr ==  19 | rkr ==  7 | rkr ==  32)
						{
							result = false;
							return result;
						}
						// Code 45 needs rrq in 1..rqe(bpb). It stores rrq in bpl, and rqo derives
						// bpd and bpc from bpl and bpb through the int wrappers.
						limit = rqe(rag.rld.bpb, GlobalContext);
						if (rrq > 0 & rrq <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(limit))
						{
							{
								rag.rld.bpl = rrq & 65535;
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper dayWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper monthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
								rqo(rag.rld.bpl, rag.rld.bpb, dayWrapper, monthWrapper, GlobalContext);
								rag.rld.bpd = dayWrapper.value;
								rag.rld.bpc = monthWrapper.value;
								normalize = true;
								result = true;
							}
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  49 || rkt[rrp].rny.rmi[0].noa ==  48 || rkt[rrp].rny.rmi[0].noa ==  47 || rkt[rrp].rny.rmi[0].noa ==  46)
				{
					{
						if (rkr ==  19 | rkr ==  7 | rkr ==  32)
						{
							result = false;
							return result;
						}
						// Codes 47 and 46 get their number from the text through rps, while 49 and
						// 48 use rrq. Only 1..12 is stored in bpc, so, for example, 13 returns
						// false.
						if (rkt[rrp].rny.rmi[0].noa ==  47)
						{
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper valueWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(value);
								bool found = rps(mkf, 47, valueWrapper, GlobalContext);
								value = valueWrapper.value;
								if (!found)
								{
									{
										return result;
									}
								}
							}
						}
						else if (rkt[rrp].rny.rmi[0].noa ==  46)
						{
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper valueWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(value);
								bool found = rps(mkf, 46, valueWrapper, GlobalContext);
								value = valueWrapper.value;
								if (!found)
								{
									{
										return result;
									}
								}
							}
						}
						else
						{
							{
								value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(rrq);
							}
						}
						if (value > 0 & value <= 12)
						{
							{
								rag.rld.bpc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(value) & 65535;
								normalize = true;
								result = true;
							}
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  52 || rkt[rrp].rny.rmi[0].noa ==  51 || rkt[rrp].rny.rmi[0].noa ==  50)
				{
					{
						if (rkr ==  19 | rkr ==  7 | rkr ==  32)
						{
							result = false;
							return result;
						}
						// Codes 50..52 accept rrq from 1970 up to rqg() into bpb.
						limit = rqg(GlobalContext);
						if (rrq >= 1970 & rrq <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(limit))
						{
							{
								rag.rld.bpb = rrq & 65535;
								normalize = true;
								result = true;
							}
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  63 || rkt[rrp].rny.rmi[0].noa ==  62)
				{
					{
						if (rkr ==  18)
						{
							result = false;
							return result;
						}
						// Codes 63/62 take 1..12 and keep bpe on the same side of 12. With bpe >=
						// 12, 12 stays 12 and 7 becomes 19; with bpe < 12, 12 becomes 0 and 7
						// stays 7.
						if (rrq >= 1 & rrq <= 12)
						{
							{
								if (rag.rld.bpe >= 12)
								{
									if (rrq ==  12)
									{
										rag.rld.bpe = 12;
									}
									else
									{
										rag.rld.bpe = (rrq + 12) & 65535;
									}
								}
								else
								{
									if (rrq ==  12)
									{
										rag.rld.bpe = 0;
									}
									else
									{
										rag.rld.bpe = rrq & 65535;
									}
								}
								result = true;
							}
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  61 || rkt[rrp].rny.rmi[0].noa ==  60)
				{
					{
						if (rkr ==  18)
						{
							result = false;
							return result;
						}
						// Codes 61/60 store 0..23 in bpe, and 68/67 and 70/69 below store 0..59 in
						// bpf and bpg; all of them are refused when rkr is 18.
						if (rrq >= 0 & rrq <= 23)
						{
							rag.rld.bpe = rrq & 65535;
							result = true;
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  68 || rkt[rrp].rny.rmi[0].noa ==  67)
				{
					{
						if (rkr ==  18)
						{
							result = false;
							return result;
						}
						if (rrq >= 0 & rrq <= 59)
						{
							rag.rld.bpf = rrq & 65535;
							result = true;
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  70 || rkt[rrp].rny.rmi[0].noa ==  69)
				{
					{
						if (rkr ==  18)
						{
							result = false;
							return result;
						}
						if (rrq >= 0 & rrq <= 59)
						{
							rag.rld.bpg = rrq & 65535;
							result = true;
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  64)
				{
					{
						// Code 64 stores 0..999 in bph and is refused for rkr 18 and 20. Codes 65
						// and 66 work only for rkr 32 and store 0..999 in rag.rle and rag.rlf,
						// outside rld.
						if (rkr ==  18 | rkr ==  20)
						{
							result = false;
							return result;
						}
						if (rrq >= 0 & rrq <= 999)
						{
							rag.rld.bph = rrq & 65535;
							result = true;
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  65)
				{
					{
						if (!(rkr ==  32))
						{
							result = false;
							return result;
						}
						if (rrq >= 0 & rrq <= 999)
						{
							rag.rle = rrq & 65535;
							result = true;
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  66)
				{
					{
						if (!(rkr ==  32))
						{
							result = false;
							return result;
						}
						if (rrq >= 0 & rrq <= 999)
						{
							rag.rlf = rrq & 65535;
							result = true;
						}
					}
				}
				else if (rkt[rrp].rny.rmi[0].noa ==  71 || rkt[rrp].rny.rmi[0].noa ==  72)
				{
					{
						if (rkr ==  18)
						{
							result = false;
							return result;
						}
						// The text is compared with A/AM and P/PM through Equals, and bpe moves
						// across 12 only when needed: 14 with AM becomes 2, and 2 with PM becomes
						// 14. A value already on the requested side is kept but still accepted,
						// while any other text returns false.
						if (mkf.Equals((object)"A") | mkf.Equals((object)"AM"))
						{
							{
								if (rag.rld.bpe >= 12)
								{
									rag.rld.bpe = (rag.rld.bpe - 12) & 65535;
								}
								result = true;
							}
						}
						else if (mkf.Equals((object)"P") | mkf.Equals((object)"PM"))
						{
							{
								if (rag.rld.bpe < 12)
								{
									rag.rld.bpe = (rag.rld.bpe + 12) & 65535;
								}
								result = true;
							}
						}
					}
				}
				// This post-processing also runs when result is false, for example after an
				// out-of-range value or an unmatched code; only the early returns skip it. rkr 7,
				// 32 and 19 never get the day clamp.
				if (rkr ==  7 | rkr ==  32 | rkr ==  19)
				{
					clampDay = false;
				}
				if (clampDay)
				{
					{
						// If bpd exceeds row(bpb, bpc), it is lowered to that limit. For example,
						// when row yields 30 for the current bpb and bpc, a stored bpd of 31
						// becomes 30.
						if (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(row(rag.rld.bpb, rag.rld.bpc, GlobalContext)) < rag.rld.bpd)
						{
							rag.rld.bpd = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(row(rag.rld.bpb, rag.rld.bpc, GlobalContext)) & 65535;
						}
					}
				}
				if (normalize)
				{
					{
						// Only bpd, bpc and bpb seed the fresh Fqn. After rqq, its bpd, bpk, bpl,
						// bpc and bpb are copied back with 16-bit masks, so a bpl written by code
						// 45 is replaced by rqq's value.
						normalized.bpd = rag.rld.bpd & 65535;
						normalized.bpc = rag.rld.bpc & 65535;
						normalized.bpb = rag.rld.bpb & 65535;
						rqq(normalized, GlobalContext);
						rag.rld.bpd = normalized.bpd & 65535;
						rag.rld.bpk = normalized.bpk & 65535;
						rag.rld.bpl = normalized.bpl & 65535;
						rag.rld.bpc = normalized.bpc & 65535;
						rag.rld.bpb = normalized.bpb & 65535;
					}
				}
				return result;
			}
		}
	}
}
