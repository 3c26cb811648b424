/*
 * Edits and draws a date-and-time input element. woj takes one edited field, picked through wpd
 * and the rol code of its wjh.wji entry, checks it against that field's range and writes it into
 * vym.wku (or vym.wkv/vym.wkw). When the date moved, it then passes day, month and year through
 * wpb. wof is the path for a committed edit: it runs woj, then wnx on success and wmx every time.
 * woe and wog walk the seven day-name constants through wlp.wam; woe turns typed text into a day
 * index and wog measures the longest name. cqp invalidates the element's area when the value from
 * nrt differs from the cached vym.njo, wod draws a small triangular arrow plus an optional focus
 * frame, and woh takes over the input focus when the animation state points at the linked element
 * wkz.wlf.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    #pragma warning disable 0219
	#pragma warning disable 0162
	#pragma warning disable 0429

    using System;
    using System.Windows.Forms;

    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
	
	#region __editor tags

	public partial class Wij : PositionedVisualElement, IVisibilityHandler, IElementLayoutHandler, Bue, Hyt, Hpg, Cxb, IVisualElementIECGenericAccess
	{
	    
		#region __public instance methods

				
		/// <summary>
		/// Reports whether the global Visuelemsdatetime.__Wij__wmc equals this element's oow,
		/// reached by casting the context to the concrete __GlobalContext.
		/// </summary>
		public virtual bool wnz(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = (((__GlobalContext)GlobalContext).Visuelemsdatetime.__Wij__wmc == this.oow);
			return result;
		}
			
		
		/// <summary>
		/// Takes a string and a number but only reassigns nbz to its __getDeepCopy result; the
		/// result is false for every input.
		/// </summary>
		public virtual bool gvq(
			__Predefined.__IecString nbz,
			short wqd,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			nbz = nbz.__getDeepCopy();
			bool result = false;
			return result;
		}
		
		
		/// <summary>
		/// Repaints only on change: the value from nrt is cut to its low 32 bits and compared with
		/// the cached vym.njo, so a call with an unchanged value does nothing. The return value
		/// stays false on every path.
		/// </summary>
		public virtual bool cqp(
			short acb,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			System.Int64 currentValue = 0L;
			currentValue = ((this.nrt(GlobalContext) & 4294967295L)); //Actual component value
			if ((currentValue != this.vym.njo))
			{
				//Value change
				this.vym.njo = (currentValue & 4294967295L);
				// The area comes from cqq and is grown by one unit at its bottom edge. It is
				// handed to ChartMath.TransformRect through __0tmpVar0 and then to
				// Canvas.Invalidate. Last, the linked element wkz.wlf is asked for its own update
				// rectangles with acb.
				rect = this.cqq(GlobalContext);
				rect.BottomRight.Y = (short)(rect.BottomRight.Y + (short)1);
				VisuRectangle __0tmpVar0 = rect;
				this.Data.GlobalData.ChartMath.TransformRect(__0tmpVar0,GlobalContext);
				this.Data.GlobalData.Canvas.Invalidate(rect,GlobalContext);
				this.wkz.wlf.GetUpdateRects(
					acb,GlobalContext);
			}
			return result;
		}
		
		
		/// <summary>
		/// Draws a three-point arrow inside the region described by wlg and, when wnd reports true,
		/// a focus frame; cfe == 1 picks one orientation and any other value the opposite one.
		/// </summary>
		public virtual void wod(
			short cfe,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = (__GlobalContext)GlobalContext;

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint sub;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement subArr;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] subPoints;
			short arrowSize;
			short arrowLeft;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineAttributes;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots focusPolygon;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint focusRect;
			sub = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			subArr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement(GlobalContext);
			subPoints = __Predefined.__ArrayCopy.__CREATE_0(new[]{3},GlobalContext);
			subPoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			subPoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			subPoints[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			arrowSize = (short)0;
			arrowLeft = (short)0;
			lineAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			focusPolygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			focusRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			// The box sub is built from the wlg.ahu points. Point 0 gives X and Y, Extra1 is the
			// vf difference between points 1 and 0, and Extra2 is the vg difference between points
			// 2 and 1.
			sub.X = this.wlg.ahu[(int)0].vf;
			sub.Y = this.wlg.ahu[(int)0].vg;
			sub.Extra2 = (short)(this.wlg.ahu[(int)2].vg - this.wlg.ahu[(int)1].vg);
			sub.Extra1 = (short)(this.wlg.ahu[(int)1].vf - this.wlg.ahu[(int)0].vf);
			// Worked example for cfe == 1 with X = 10, Y = 20, Extra1 = 40, Extra2 = 25: arrowSize
			// = 25/5 - 1 = 4 and arrowLeft = 10 + (40 - 8)/2 = 26. The points are (26,30), (30,34)
			// and (34,30). The outer points share one Y and the middle one lies arrowSize further
			// along Y. All divisions are integer divisions.
			if ((cfe == 1))
			{
				// A height below 5 gives 25/5-style division of 0, so arrowSize becomes -1 and the
				// three X values run right to left from arrowLeft.
				arrowSize = (short)(((System.Int16)(sub.Extra2 / 5)) - (short)1);
				arrowLeft = (short)(sub.X + ((System.Int16)((sub.Extra1 - (arrowSize * 2)) / 2)));
				subPoints[0].X = arrowLeft;
				subPoints[0].Y = (short)(sub.Y + ((System.Int16)(sub.Extra2 / 2)) - (arrowSize / (short)2));
				subPoints[1].X = (short)(arrowLeft + arrowSize);
				subPoints[1].Y = (short)(subPoints[0].Y + arrowSize);
				subPoints[2].X = (short)(arrowLeft + (arrowSize * 2));
				subPoints[2].Y = subPoints[0].Y;
			}
			else
			{
				// Same size and horizontal placement, but the outer points are offset by
				// +arrowSize/2 instead of -arrowSize/2 and the middle point lies arrowSize back
				// along Y. With the numbers above the points become (26,34), (30,30) and (34,34).
				arrowSize = (short)(((System.Int16)(sub.Extra2 / 5)) - (short)1);
				arrowLeft = (short)(sub.X + ((System.Int16)((sub.Extra1 - (arrowSize * 2)) / 2)));
				subPoints[0].X = arrowLeft;
				subPoints[0].Y = (short)(sub.Y + ((System.Int16)(sub.Extra2 / 2)) + (arrowSize / (short)2));
				subPoints[1].X = (short)(arrowLeft + arrowSize);
				subPoints[1].Y = (short)(subPoints[0].Y - arrowSize);
				subPoints[2].X = (short)(arrowLeft + (arrowSize * 2));
				subPoints[2].Y = subPoints[0].Y;
			}
			// subArr wraps the three points with Index set to the point count. The same subArr is
			// drawn first as a polyline and again at the end as polygon edges.
			subArr.Index = 3;
			subArr.Items = subPoints;
			this.Data.GlobalData.ChartMath.DrawPolyline(subArr,GlobalContext);
			// The focus frame starts from wlw.__getDeepCopy and is moved in by one unit on each
			// side (X and Y +1, Extra1 and Extra2 -2). ShapeToRectangle turns it into a polygon,
			// which is framed in the kzl.vxi colour used for both primary and secondary.
			if (this.wnd(GlobalContext))
			{
				colors.SecondaryColor = (this.win.kzl.vxi & 4294967295);
				colors.PrimaryColor = (this.win.kzl.vxi & 4294967295);
				focusRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)this.wlw.__getDeepCopy(GlobalContext);
				focusRect.Extra2 = (short)(focusRect.Extra2 - (short)2);
				focusRect.Extra1 = (short)(focusRect.Extra1 - (short)2);
				focusRect.X = (short)(focusRect.X + (short)1);
				focusRect.Y = (short)(focusRect.Y + (short)1);
				__globalContext.Visuelembase.ShapeToRectangle(focusRect,focusPolygon,GlobalContext);
				this.Data.GlobalData.ChartMath.DrawElementFrame(focusPolygon,0,lineAttributes,colors,this.Data,this.Data.PaintBuffer,GlobalContext);
			}
			// The arrow outline is drawn last, after any focus frame, in the kzl.kzn colour with
			// lineAttributes.Version set to 2. colors is shared with the focus branch and both of
			// its colours are overwritten here, so the outline never inherits the frame colour.
			colors.SecondaryColor = (this.win.kzl.kzn & 4294967295);
			colors.PrimaryColor = (this.win.kzl.kzn & 4294967295);
			lineAttributes.Version = (short)2;
			this.Data.GlobalData.ChartMath.DrawPolygonEdges(subArr,(short)1,lineAttributes,colors,true,true,this.Data,this.Data.PaintBuffer,GlobalContext);
		}

		
		/// <summary>
		/// Looks the text wqg up among seven day-name constants. On a match it writes the 1-based
		/// position to wqh (1 for ShortDayMon/LongDayMonday through 7 for
		/// ShortDaySun/LongDaySunday) and returns true. wkg == 42 uses the ShortDay constants and
		/// 41 the LongDay ones. Any other wkg, or text matching no name, returns false and leaves
		/// wqh unchanged.
		/// </summary>
		public virtual bool woe(
			__Predefined.__IecString wqg,
			short wkg,
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wqh,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		
			wqg = wqg.__getDeepCopy();
			
			bool result = false;
			System.Int16 index = (short)0;
			System.Int16 position = (short)0;
			
			char[] nameChars;
			// nameChars is taken from nameString once, and each candidate name is written into it
			// by wlp.wam. The ShortWrapper carries position into the call and the updated value
			// back out, which is why it is read back after every call.
			__Predefined.__IecString nameString = new __Predefined.__IecString();

			nameChars = nameString.value;
			if ((wkg == 42))
			{
				index = (short)1;
				while ((index <= 7))
				{
					if ((index == 1))
					{
						PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar0 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
						this.wlp.wam(__GlobalContext.ShortDayMon,nameChars,0,__0tmpVar0,GlobalContext);
						position = __0tmpVar0.value;
					}
					else
					{
						if ((index == 2))
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
							this.wlp.wam(__GlobalContext.ShortDayTue,nameChars,0,__0tmpVar1,GlobalContext);
							position = __0tmpVar1.value;
						}
						else
						{
							if ((index == 3))
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar2 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
								this.wlp.wam(__GlobalContext.ShortDayWed,nameChars,0,__0tmpVar2,GlobalContext);
								position = __0tmpVar2.value;
							}
							else
							{
								if ((index == 4))
								{
									PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar3 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
									this.wlp.wam(__GlobalContext.ShortDayThu,nameChars,0,__0tmpVar3,GlobalContext);
									position = __0tmpVar3.value;
								}
								else
								{
									if ((index == 5))
									{
										PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar4 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
										this.wlp.wam(__GlobalContext.ShortDayFri,nameChars,0,__0tmpVar4,GlobalContext);
										position = __0tmpVar4.value;
									}
									else
									{
										if ((index == 6))
										{
											PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar5 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
											this.wlp.wam(__GlobalContext.ShortDaySat,nameChars,0,__0tmpVar5,GlobalContext);
											position = __0tmpVar5.value;
										}
										else
										{
											if ((index == 7))
											{
												PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar6 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
												this.wlp.wam(__GlobalContext.ShortDaySun,nameChars,0,__0tmpVar6,GlobalContext);
												position = __0tmpVar6.value;
											}
										}
									}
								}
							}
						}
					}
					// CompareStrings returning 0 counts as a match, and the first match in index
					// order ends the search. Example: if wqg holds the same text as ShortDayWed,
					// the loop stops at index 3 and wqh becomes 3.
					if ((0 == __globalContext.Stringutils.CompareStrings(nameChars,wqg.value,GlobalContext)))
					{
						wqh.value = index;
						result = true;
						return result;
					}
					// nameString is reset to EmptyText and position to 0 before the next index, so
					// each wam call starts again from position 0.
					nameString.__MOVE(__GlobalContext.EmptyText);
					position = (short)0;
					index++;
				}
			}
			else
			{
				// Same loop as the 42 branch, with the LongDay constants in the same index order.
				if (wkg == 41)
				{
					index = (short)1;
					while ((index <= 7))
					{
						if ((index == 1))
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar7 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
							this.wlp.wam(__GlobalContext.LongDayMonday,nameChars,0,__0tmpVar7,GlobalContext);
							position = __0tmpVar7.value;
						}
						else
						{
							if ((index == 2))
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar8 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
								this.wlp.wam(__GlobalContext.LongDayTuesday,nameChars,0,__0tmpVar8,GlobalContext);
								position = __0tmpVar8.value;
							}
							else
							{
								if ((index == 3))
								{
									PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar9 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
									this.wlp.wam(__GlobalContext.LongDayWednesday,nameChars,0,__0tmpVar9,GlobalContext);
									position = __0tmpVar9.value;
								}
								else
								{
									if ((index == 4))
									{
										PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar10 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
										this.wlp.wam(__GlobalContext.LongDayThursday,nameChars,0,__0tmpVar10,GlobalContext);
										position = __0tmpVar10.value;
									}
									else
									{
										if ((index == 5))
										{
											PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar11 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
											this.wlp.wam(__GlobalContext.LongDayFriday,nameChars,0,__0tmpVar11,GlobalContext);
											position = __0tmpVar11.value;
										}
										else
										{
											if ((index == 6))
											{
												PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar12 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
												this.wlp.wam(__GlobalContext.LongDaySaturday,nameChars,0,__0tmpVar12,GlobalContext);
												position = __0tmpVar12.value;
											}
											else
											{
												if ((index == 7))
												{
													PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar13 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
													this.wlp.wam(__GlobalContext.LongDaySunday,nameChars,0,__0tmpVar13,GlobalContext);
													position = __0tmpVar13.value;
												}
											}
									    }
									}
								}
							}
						}
						if ((0 == __globalContext.Stringutils.CompareStrings(nameChars,wqg.value,GlobalContext)))
						{
							wqh.value = index;
							result = true;
							return result;
						}
						nameString.__MOVE(__GlobalContext.EmptyText);
						position = (short)0;
						index++;
					}
				}
			}
			return result;
		}
		
		
		/// <summary>
		/// Applies an edited value: woj checks wmf (or the text qis) and stores it into the field
		/// selected by vym.wkx. Only when it reports success is wnx called with vym.wku, vym.wkv
		/// and vym.wkw; wmx is called with the same three whether or not the edit was accepted.
		/// </summary>
		public virtual void wof(
			System.Int32 wmf,
			__Predefined.__IecString qis,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			qis = qis.__getDeepCopy();
			
			if ((this.woj(this.vym.wkx,wmf,qis,GlobalContext)))
			{
				this.wnx(
					this.vym.wku,this.vym.wkv,this.vym.wkw,GlobalContext);
			}
			this.wmx(
				this.vym.wku,this.vym.wkv,this.vym.wkw,GlobalContext);
		}
		
		
		/// <summary>
		/// Returns the length, as Stringutils.esg reports it, of the longest of the seven day names
		/// in the set chosen by wkg (42 short, 41 long). Any other wkg leaves maxLength at 0 and
		/// the result is 0.
		/// </summary>
		public virtual short wog(
			short wkg,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		    
			short result = 0;
			System.Int16 index = (short)0;
			System.Int16 position = (short)0;
			
			char[] nameChars;
			__Predefined.__IecString nameString = new __Predefined.__IecString();
			System.Int32 length = 0;
			System.Int32 maxLength = (int)0;

			nameChars = nameString.value;
			if ((wkg == 42))
			{
				index = (short)1;
				while ((index <= 7))
				{
					if ((index == 1))
					{
						PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar14 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
						this.wlp.wam(__GlobalContext.ShortDayMon,nameChars,0,__0tmpVar14,GlobalContext);
						position = __0tmpVar14.value;
					}
					else
					{
						if ((index == 2))
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar15 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
							this.wlp.wam(__GlobalContext.ShortDayTue,nameChars,0,__0tmpVar15,GlobalContext);
							position = __0tmpVar15.value;
						}
						else
						{
							if ((index == 3))
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar16 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
								this.wlp.wam(__GlobalContext.ShortDayWed,nameChars,0,__0tmpVar16,GlobalContext);
								position = __0tmpVar16.value;
							}
							else
							{
								if ((index == 4))
								{
									PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar17 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
									this.wlp.wam(__GlobalContext.ShortDayThu,nameChars,0,__0tmpVar17,GlobalContext);
									position = __0tmpVar17.value;
								}
								else
								{
									if ((index == 5))
									{
										PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar18 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
										this.wlp.wam(__GlobalContext.ShortDayFri,nameChars,0,__0tmpVar18,GlobalContext);
										position = __0tmpVar18.value;
									}
									else
									{
										if ((index == 6))
										{
											PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar19 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
											this.wlp.wam(__GlobalContext.ShortDaySat,nameChars,0,__0tmpVar19,GlobalContext);
											position = __0tmpVar19.value;
										}
										else
										{
											if ((index == 7))
											{
												PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar20 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
												this.wlp.wam(__GlobalContext.ShortDaySun,nameChars,0,__0tmpVar20,GlobalContext);
												position = __0tmpVar20.value;
											}
										}
									}
								}
							}
						}
					}
					// maxLength only grows, so after index 7 it holds the largest length; if the
					// names measure 6, 7, 9, 8, 6, 8 and 6 the result is 9.
					length = __globalContext.Stringutils.esg(nameChars,GlobalContext);
					if ((length > maxLength))
					{
						maxLength = length;
					}
					nameString.__MOVE(__GlobalContext.EmptyText);
					position = (short)0;
					index++;
				}
			}
			else
			{
				if (wkg == 41)
				{
					index = (short)1;
					while ((index <= 7))
					{
						if ((index == 1))
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar21 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
							this.wlp.wam(__GlobalContext.LongDayMonday,nameChars,0,__0tmpVar21,GlobalContext);
							position = __0tmpVar21.value;
						}
						else
						{
							if ((index == 2))
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar22 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
								this.wlp.wam(__GlobalContext.LongDayTuesday,nameChars,0,__0tmpVar22,GlobalContext);
								position = __0tmpVar22.value;
							}
							else
							{
								if ((index == 3))
								{
									PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar23 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
									this.wlp.wam(__GlobalContext.LongDayWednesday,nameChars,0,__0tmpVar23,GlobalContext);
									position = __0tmpVar23.value;
								}
								else
								{
									if ((index == 4))
									{
										PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar24 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
										this.wlp.wam(__GlobalContext.LongDayThursday,nameChars,0,__0tmpVar24,GlobalContext);
										position = __0tmpVar24.value;
									}
									else
									{
										if ((index == 5))
										{
											PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar25 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
											this.wlp.wam(__GlobalContext.LongDayFriday,nameChars,0,__0tmpVar25,GlobalContext);
											position = __0tmpVar25.value;
										}
										else
										{
											if ((index == 6))
											{
												PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar26 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
												this.wlp.wam(__GlobalContext.LongDaySaturday,nameChars,0,__0tmpVar26,GlobalContext);
												position = __0tmpVar26.value;
											}
											else
											{
												if ((index == 7))
												{
													PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar27 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
													this.wlp.wam(__GlobalContext.LongDaySunday,nameChars,0,__0tmpVar27,GlobalContext);
													position = __0tmpVar27.value;
												}
											}
										}
									}
								}
							}
						}
						length = __globalContext.Stringutils.esg(nameChars,GlobalContext);
						if ((length > maxLength))
						{
							maxLength = length;
						}
						nameString.__MOVE(__GlobalContext.EmptyText);
						position = (short)0;
						index++;
					}
				}
			}
			// DINT_TO_INT narrows the 32-bit maximum to the short result.
			result = __Predefined.__ConversionFunctions.DINT_TO_INT(maxLength);
			return result;
		}


		/// <summary>
		/// Moves input focus to this element when the animation state points at wkz.wlf. The
		/// primary slot at the current Level is reset to 0 and Element is switched to this.
		/// SetFocusedItem then receives the rectangle of wlg and Level + 1. wli is cleared on every
		/// call, even when the focus is elsewhere and nothing else changes.
		/// </summary>
		public virtual void woh(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			
			IVisualElementIEC linkedElement = null;
			System.Int16 focusIndex = (short)0;
			VisuRectangle bounds = new VisuRectangle(GlobalContext);
			this.wli = false;
			linkedElement = this.wkz.wlf;
			if ((this.Data.InputData.Animation.Element == linkedElement))
			{
				// Causes the activation of the corresponding field! 
				this.Data.InputData.Animation.PrimarySlots[(int)this.Data.InputData.Animation.Level] = (short)0;
				this.Data.InputData.Animation.Element = this;
				bounds = __globalContext.Visuelembase.RegionToRect(this.wlg,GlobalContext);
				// Level itself is not changed here, so at Level 2 slot 2 is cleared and
				// SetFocusedItem gets 3.
				focusIndex = this.Data.InputData.Animation.Level;
				__globalContext.Visuelembase.SetFocusedItem(
					this.Data,	
					this.Data.InputData.Animation,
					bounds,
					(short) 0,
					(short) 0,
					(short) ( focusIndex + (short)1),GlobalContext);
			}
		}
		
		
		/// <summary>
		/// Does nothing and does not call the base implementation.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		
		/// <summary>
		/// Checks one edited field and writes it into vym. wpz picks the field through wpd, its
		/// kind comes from wjh.wji[fieldIndex].rol, wqc is the numeric input and qis the text for
		/// name and AM/PM fields. Returns true only when a value was accepted. A rejected value
		/// leaves the targeted field unchanged, yet the final day clamp still runs unless clampDay
		/// was cleared.
		/// </summary>
		public virtual bool woj(
			System.Int16 wpz,
			System.Int32 wqc,
			__Predefined.__IecString qis,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			qis = qis.__getDeepCopy();
			
			bool result = false;
			System.Int32 found = (int)0;
			System.Int16 maxValue = (short)0;
			System.Int16 parsedValue = (short)0;
			// clampDay starts true and is cleared for rol 40, 41 and 42 and for wiw 7, 19 and 32.
			// dateChanged is set only by branches that altered day, month, year or bpl, and it
			// decides whether wpb runs at the end.
			bool clampDay = true;
			bool dateChanged = false;
			SystemTimeDateValues date = new SystemTimeDateValues(GlobalContext);
			System.Int16 fieldIndex = (short)0;

			result = false;
			// Both -1 checks return false before any field is touched: -1 passed in as wpz, or wpd
			// finding no field for it.
			if ((wpz == -1))
			{
				return result;
			}
			fieldIndex = this.wpd(wpz,GlobalContext);
			if ((fieldIndex == -1))
			{
				return result;
			}
			// rol 44/43 writes bpd, and wiw 19 refuses the edit. For wiw 7 the accepted range is
			// 0..49 and for wiw 32 it is 0..65536, both without setting dateChanged. Otherwise bpd
			// must lie in 1..wnc(bpb, bpc), and dateChanged is set.
			if ((this.wjh.wji[(int)fieldIndex].rol == 44 || this.wjh.wji[(int)fieldIndex].rol == 43))
			{
				if ((this.wiw == 19))
				{
					result = false;
					return result;
				}
				else
				{
					if ((this.wiw == 7))
					{
						if ((wqc >= 0 & wqc <= 49))
						{
							// Masking with 65535 keeps only the low 16 bits of the stored value,
							// as in every write into vym below.
							this.vym.wku.bpd = (wqc & 65535);
							result = true;
						}
					}
					else
					{
						if ((this.wiw == 32))
						{
							if ((wqc >= 0 & wqc <= 65536))
							{
								this.vym.wku.bpd = (wqc & 65535);
								result = true;
							}
						}
						else
						{
							// Example: if wnc returns 30 for the current bpb and bpc, inputs 1..30
							// are stored, while 0 or 31 leave bpd unchanged and the result false.
							maxValue = this.wnc(
								this.vym.wku.bpb,this.vym.wku.bpc,GlobalContext);
							if ((wqc > 0 & wqc <= __Predefined.__ConversionFunctions.INT_TO_UINT(maxValue)))
							{
								this.vym.wku.bpd = (wqc & 65535);
								dateChanged = true;
								result = true;
							}
						}
					}
				}
			}
			else
			{
				// rol 42 and 41 read a day name from qis. woe turns it into an index 1..7 through
				// the short (42) or long (41) names, and an unknown name returns false at once.
				// The index goes to wnm, whose result becomes the return value, and the day clamp
				// is skipped.
				if ((this.wjh.wji[(int)fieldIndex].rol == 42 || this.wjh.wji[(int)fieldIndex].rol == 41))
				{
					if ((this.wjh.wji[(int)fieldIndex].rol == 42))
					{
						PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar28 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
						found = this.woe(qis,42,__0tmpVar28,GlobalContext) ? 1 : 0;
						parsedValue = __0tmpVar28.value;
						if ((found == 0))
						{
							return result;
						}
					}
					else
					{
						if ((this.wjh.wji[(int)fieldIndex].rol == 41))
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar29 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
							found = this.woe(qis,41,__0tmpVar29,GlobalContext) ? 1 : 0;
							parsedValue = __0tmpVar29.value;
							if ((found == 0))
							{
								return result;
							}
						}
					}
					result = this.wnm(__Predefined.__ConversionFunctions.INT_TO_UINT(parsedValue),GlobalContext);
					clampDay = false;
				}
				else
				{
					// rol 40 refuses wiw 19, 7 and 32, otherwise passing wqc straight to wnm.
					// dateChanged is set even though wnm decides the result, so wpb still runs
					// afterwards.
					if ((this.wjh.wji[(int)fieldIndex].rol == 40))
					{
						if ((this.wiw == 19 | this.wiw == 7 | this.wiw == 32))
						{
							result = false;
							return result;
						}
						result = this.wnm(wqc,GlobalContext);
						dateChanged = true;
						clampDay = false;
					}
					else
					{
						// rol 45 writes bpl in 1..wop(bpb). woz then derives new bpd and bpc
						// values from bpl and bpb through two IntWrapper outputs, and both are
						// stored before the date goes through wpb.
						if ((this.wjh.wji[(int)fieldIndex].rol == 45))
						{
							if ((this.wiw == 19 | this.wiw == 7 | this.wiw == 32))
							{
								result = false;
								return result;
							}
							maxValue = this.wop(this.vym.wku.bpb,GlobalContext);
							if ((wqc > 0 & wqc <= __Predefined.__ConversionFunctions.INT_TO_UINT(maxValue)))
							{
								this.vym.wku.bpl = (wqc & 65535);
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper __0tmpVar30 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper __0tmpVar31 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
								this.woz(this.vym.wku.bpl,this.vym.wku.bpb,__0tmpVar30,__0tmpVar31,GlobalContext);
								this.vym.wku.bpd = __0tmpVar30.value;
								this.vym.wku.bpc = __0tmpVar31.value;
								dateChanged = true;
								result = true;
							}
						}
						else
						{
							// rol 46-49 set bpc, refused for wiw 19, 7 and 32. 47 and 46 read a
							// name through wnq, where an unknown name returns false, while 48 and
							// 49 use wqc. A value outside 1..12 is not stored.
							if ((this.wjh.wji[(int)fieldIndex].rol == 49 || this.wjh.wji[(int)fieldIndex].rol == 48 || this.wjh.wji[(int)fieldIndex].rol == 47 || this.wjh.wji[(int)fieldIndex].rol == 46))
							{
								if ((this.wiw == 19 | this.wiw == 7 | this.wiw == 32))
								{
									result = false;
									return result;
								}
								else
								{
									if ((this.wjh.wji[(int)fieldIndex].rol == 47))
									{
										PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar32 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
										found = this.wnq(
											qis,47,__0tmpVar32,GlobalContext) ? 1 : 0;
										parsedValue = __0tmpVar32.value;
										if ((found == 0))
										{
											return result;
										}
									}
									else
									{
										if ((this.wjh.wji[(int)fieldIndex].rol == 46))
										{
											PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0tmpVar33 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
											found = this.wnq(
												qis,46,__0tmpVar33,GlobalContext) ? 1 : 0;
											parsedValue = __0tmpVar33.value;
											if ((found == 0))
											{
												return result;
											}
										}
										else
										{
											// UINT_TO_INT turns wqc into the short parsedValue
											// that the 1..12 check below tests.
											parsedValue = __Predefined.__ConversionFunctions.UINT_TO_INT(wqc);
										}
									}
								}
								if ((parsedValue > 0 & parsedValue <= 12))
								{
									this.vym.wku.bpc = (__Predefined.__ConversionFunctions.INT_TO_UINT(parsedValue) & 65535);
									dateChanged = true;
									result = true;
								}
							}
							else
							{
								// rol 50-52 store wqc in bpb when it lies between 1970 and the
								// limit returned by woq, both inclusive; wiw 19, 7 and 32 refuse
								// it.
								if ((this.wjh.wji[(int)fieldIndex].rol == 52 || this.wjh.wji[(int)fieldIndex].rol == 51 || this.wjh.wji[(int)fieldIndex].rol == 50))
								{
									if ((this.wiw == 19 | this.wiw == 7 | this.wiw == 32))
									{
										result = false;
										return result;
									}
									maxValue = this.woq(GlobalContext);
									if ((wqc >= 1970 & wqc <= __Predefined.__ConversionFunctions.INT_TO_UINT(maxValue)))
									{
										this.vym.wku.bpb = (wqc & 65535);
										dateChanged = true;
										result = true;
									}
								}
								else
								{
									// rol 62/63 take 1..12 and keep bpe in its current half of
									// 0..23. Below 12, an input of 12 is stored as 0 and others as
									// given. At 12 or more, 12 stays 12 and others get 12 added.
									// Example: bpe = 15 and input 3 gives 15; bpe = 9 and input 12
									// gives 0.
									if ((this.wjh.wji[(int)fieldIndex].rol == 63 || this.wjh.wji[(int)fieldIndex].rol == 62))
									{
										if ((this.wiw == 18))
										{
											result = false;
											return result;
										}
										if ((wqc >= 1 & wqc <= 12))
										{
											if ((this.vym.wku.bpe < 12))
											{
												if ((wqc == 12))
												{
													this.vym.wku.bpe = (short)0;
												}
												else
												{
													this.vym.wku.bpe = (wqc & 65535);
												}
											}
											else
											{
												if ((wqc == 12))
												{
													this.vym.wku.bpe = (short)12;
												}
												else
												{
													this.vym.wku.bpe = (wqc + (short)12 & 65535);
												}
											}
											result = true;
										}
									}
									else
									{
										// rol 60/61 store wqc in bpe directly when it lies in
										// 0..23; wiw 18 refuses them, as it does rol 62/63, 64 and
										// 67-72.
										if ((this.wjh.wji[(int)fieldIndex].rol == 61 || this.wjh.wji[(int)fieldIndex].rol == 60))
										{
											if ((this.wiw == 18))
											{
												result = false;
												return result;
											}
											if ((wqc >= 0 & wqc <= 23))
											{
												this.vym.wku.bpe = (wqc & 65535);
												result = true;
											}
										}
										else
										{
											// rol 67/68 write bpf and rol 69/70 write bpg below,
											// each limited to 0..59.
											if ((this.wjh.wji[(int)fieldIndex].rol == 68 || this.wjh.wji[(int)fieldIndex].rol == 67))
											{
												if ((this.wiw == 18))
												{
													result = false;
													return result;
												}
												if ((wqc >= 0 & wqc <= 59))
												{
													this.vym.wku.bpf = (wqc & 65535);
													result = true;
												}
											}
											else
											{
												if ((this.wjh.wji[(int)fieldIndex].rol == 70 || this.wjh.wji[(int)fieldIndex].rol == 69))
												{
													if ((this.wiw == 18))
													{
														result = false;
														return result;
													}
													if ((wqc >= 0 & wqc <= 59))
													{
														this.vym.wku.bpg = (wqc & 65535);
														result = true;
													}
												}
												else
												{
													// rol 64 writes bph in 0..999 and is also refused
													// for wiw 20. rol 65 and 66 are accepted only when
													// wiw is 32 and write vym.wkv and vym.wkw, likewise
													// limited to 0..999.
													if ((this.wjh.wji[(int)fieldIndex].rol == 64))
													{
														if ((this.wiw == 18 | this.wiw == 20))
														{
															result = false;
															return result;
														}
														if ((wqc >= 0 & wqc <= 999))
														{
															this.vym.wku.bph = (wqc & 65535);
															result = true;
														}
													}
													else
													{
														if ((this.wjh.wji[(int)fieldIndex].rol == 65))
														{
															if ((this.wiw != 32))
															{
																result = false;
																return result;
															}
															if ((wqc >= 0 & wqc <= 999))
															{
																this.vym.wkv = (wqc & 65535);
																result = true;
															}
														}
														else
														{
															if ((this.wjh.wji[(int)fieldIndex].rol == 66))
															{
																if ((this.wiw != 32))
																{
																	result = false;
																	return result;
																}
																if ((wqc >= 0 & wqc <= 999))
																{
																	this.vym.wkw = (wqc & 65535);
																	result = true;
																}
															}
															else
															{
																// rol 71/72 compare qis with "A"/"AM" and "P"/"PM".
																// The first pair moves a bpe of 12 or more down by
																// 12; the second moves a bpe below 12 up by 12. Both
																// report true even when bpe was already in that
																// half, so bpe = 14 with "AM" becomes 2. Any other
																// text returns false with bpe unchanged.
																if ((this.wjh.wji[(int)fieldIndex].rol == 71 || this.wjh.wji[(int)fieldIndex].rol == 72))
																{
																	if ((this.wiw == 18))
																	{
																		result = false;
																		return result;
																	}
																	if ((qis.Equals("A") | qis.Equals("AM")))
																	{
																		if ((this.vym.wku.bpe >= 12))
																		{
																			this.vym.wku.bpe = (this.vym.wku.bpe - 12 & 65535);
																		}
																		result = true;
																	}
																	else
																	{
																		if ((qis.Equals("P") | qis.Equals("PM")))
																		{
																			if ((this.vym.wku.bpe < 12))
																			{
																				this.vym.wku.bpe = (this.vym.wku.bpe + 12 & 65535);
																			}
																			result = true;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// wiw 7, 32 and 19 never get the day clamp, whichever branch ran.
			if ((this.wiw == 7 | this.wiw == 32 | this.wiw == 19))
			{
				clampDay = false;
			}
			// When wnc(bpb, bpc) is smaller than bpd, bpd is lowered to it; with bpd = 31 and wnc
			// returning 30, 30 is stored.
			if ((clampDay))
			{
				if ((__Predefined.__ConversionFunctions.INT_TO_UINT(this.wnc(this.vym.wku.bpb,this.vym.wku.bpc,GlobalContext)) < this.vym.wku.bpd))
				{
					this.vym.wku.bpd = __Predefined.__ConversionFunctions.INT_TO_UINT(this.wnc(this.vym.wku.bpb,this.vym.wku.bpc,GlobalContext)) & 65535;
				}
			}
			// Day, Month and Year are copied into a SystemTimeDateValues record and wpb is called
			// on it. Day, Month and Year are then read back, with DayOfWeek stored into bpk and
			// DayOfYear into bpl, so those two are refreshed after every date edit.
			if ((dateChanged))
			{
				date.Day = (this.vym.wku.bpd & 65535);
				date.Month = (this.vym.wku.bpc & 65535);
				date.Year = (this.vym.wku.bpb & 65535);
				this.wpb(
					date,GlobalContext);
				this.vym.wku.bpd = (date.Day & 65535);
				this.vym.wku.bpk = (date.DayOfWeek & 65535);
				this.vym.wku.bpl = (date.DayOfYear & 65535);
				this.vym.wku.bpc = (date.Month & 65535);
				this.vym.wku.bpb = (date.Year & 65535);
			}
			return result;
		}
		#endregion
	    
				
	}	
	#endregion
	#pragma warning restore 0219
	#pragma warning restore 0162
	#pragma warning restore 0429
}
