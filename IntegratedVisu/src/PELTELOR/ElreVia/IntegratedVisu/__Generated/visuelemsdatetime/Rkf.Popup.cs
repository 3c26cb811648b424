/*
 * Draws a date/time element as a row of text cells and places and paints a child element in a
 * frame beside it. It also does the calendar arithmetic for that element, such as month lengths
 * and moving the date to a chosen weekday. PaintContent paints through rpa, which draws either a
 * message or one framed cell per rkt entry, each laid out in rku. ProcessText and aqv share the
 * rly, rlz, rma and rmb fields: ProcessText can store a frame there instead of drawing it, and aqv
 * paints that stored frame after painting the child rlk.rlv. rpd fills rlw, which rou and
 * ProcessText then read as the button rectangle; rpj computes where the child frame goes and
 * toggles placement bits in rag.rlc.
 */
#pragma warning disable 162,219,414
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;

	public partial class Rkf : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, 
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, 
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, 
			PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Gives the numeric offset of entry rrl by checking the code in its first rmi item. One
		/// group of codes yields 0; a second group parses the entry's rnt text as an unsigned
		/// number and keeps its low 16 bits; any other code also leaves the default 0.
		/// </summary>
		public virtual int rot(
					short						rrl,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int	 offset = default(int);
			if (rkt[(int)rrl].rny.rmi[0].noa==42 | rkt[(int)rrl].rny.rmi[0].noa==41 | rkt[(int)rrl].rny.rmi[0].noa==47 | rkt[(int)rrl].rny.rmi[0].noa==46 | rkt[(int)rrl].rny.rmi[0].noa==71 | rkt[(int)rrl].rny.rmi[0].noa==72)
			{
				offset = 0;
			}
			else 
			{
				if (rkt[(int)rrl].rny.rmi[0].noa==44 | rkt[(int)rrl].rny.rmi[0].noa==43 | rkt[(int)rrl].rny.rmi[0].noa==40 | rkt[(int)rrl].rny.rmi[0].noa==45
					| rkt[(int)rrl].rny.rmi[0].noa==49 | rkt[(int)rrl].rny.rmi[0].noa==48 | rkt[(int)rrl].rny.rmi[0].noa==52 | rkt[(int)rrl].rny.rmi[0].noa==51 | rkt[(int)rrl].rny.rmi[0].noa==50
					| rkt[(int)rrl].rny.rmi[0].noa==63 | rkt[(int)rrl].rny.rmi[0].noa==62 | rkt[(int)rrl].rny.rmi[0].noa==61 | rkt[(int)rrl].rny.rmi[0].noa==60
					| rkt[(int)rrl].rny.rmi[0].noa==68 | rkt[(int)rrl].rny.rmi[0].noa==67 | rkt[(int)rrl].rny.rmi[0].noa==70 | rkt[(int)rrl].rny.rmi[0].noa==69
					| rkt[(int)rrl].rny.rmi[0].noa==64 | rkt[(int)rrl].rny.rmi[0].noa==65 | rkt[(int)rrl].rny.rmi[0].noa==66)
				{
					// The mask keeps the result within 0..65535, so text such as "70000" gives
					// 4464.
					offset = __Predefined.__ConversionFunctions.STRING_TO_UINT(rkt[(int)rrl].rnt)&65535;
				}
			}
			return offset;
		}

		/// <summary>
		/// Gives focus to this element when the animation's current element is the child rlk.rlv,
		/// and clears rly so that aqv has no stored frame to draw.
		/// </summary>
		public virtual void rou(
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC focusedElement = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
			short focusIndex = default(short);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			rly = false;
			focusedElement = rlk.rlv;
			if (object.ReferenceEquals(Data.InputData.Animation.Element, focusedElement))
			{
				// Resets the primary slot at the current level before taking over as the animation
				// element, then moves focus one level deeper, using the rlw rectangle as the focus
				// frame.
				Data.InputData.Animation.PrimarySlots[(int)Data.InputData.Animation.Level] = 0;
				Data.InputData.Animation.Element = this;
				frame = __globalcontext.Visuelembase.RegionToRect(rlw,  GlobalContext);
				focusIndex = Data.InputData.Animation.Level;
				__globalcontext.Visuelembase.SetFocusedItem(Data,Data.InputData.Animation,frame,0,0,(short)(focusIndex + 1),GlobalContext);
			}//END_IF
		}

		/// <summary>
		/// Returns LevelOne for the two states StatusNine and StatusSixteen, and for every other
		/// acf returns the hit value computed by ads. Both results are masked to 32 bits.
		/// </summary>
		public virtual long ComputeHitMask(
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2	 		qo,
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState				ux,
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState				uy,
					long							 		acf,
					long							 		acg,
					short[]						 	ach,
					PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC 				aci,
					short							 	ada,
					short							 	adb,
					short							 	adc,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			long	 gridOffset = default(long);
			gridOffset = __globalcontext.Visuelembase.Constants.LevelOne  & 4294967295L;
			if (acf != __globalcontext.Visuelembase.Constants.StatusNine & acf != __globalcontext.Visuelembase.Constants.StatusSixteen)
			{
				gridOffset = ads(qo,ux,uy,acf,acg,ada,adb,adc,GlobalContext)  & 4294967295L;
			}//END_IF
			return gridOffset;
		}

		/// <summary>
		/// Returns the number of days in month bpc of year bpb, using the Gregorian leap-year rule
		/// for February; a month outside 1..12 gives 0.
		/// </summary>
		public virtual short row(
					int							 bpb,
					int							 bpc,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short	 daysInMonth = default(short);
			short	 year = default(short);
			if (bpc == 1 | bpc == 3 | bpc == 5 | bpc == 7 | bpc == 8 | bpc == 10 | bpc == 12)
			{
				daysInMonth = 31;
			}//END_IF
			else 
			{
				if (bpc == 4 | bpc == 6 | bpc == 9 | bpc == 11)
				{
					daysInMonth = 30;
				}//END_IF
				else 
				{
					if (bpc == 2)
					{
							year = __Predefined.__ConversionFunctions.UINT_TO_INT(bpb);
							// Divisible by 400, or by 4 but not by 100: 2000 and 2024 give 29,
							// while 1900 gives 28.
							if (year % 400 == 0 | year % 4 == 0 & (!(year % 100 == 0)))
							{
								daysInMonth = 29;
							}//END_IF
							else 
							{
								daysInMonth = 28;
							}//END_IF
					}//END_IF
				}//END_IF
			}//END_IF
			return daysInMonth;
		}

		/// <summary>
		/// Paints the element when its bounds intersect the draw region, refreshing rag.jvx first
		/// if its cyh check fails. It always returns false, because handled is never assigned.
		/// </summary>
		public override bool PaintContent(
					long							 nb,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			bool	 handled = default(bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
			if (Data.GlobalData.ChartMath.DrawRegion(bounds,Data,GlobalContext))
			{
				if (rag.jvx.cyh(GlobalContext) == false)
				{
					rag.jvx =  Data.GlobalData.ChartMath.rw(GlobalContext);
				}//END_IF
				// Order matters: rqh runs first, hvf draws the extra part only when rki.hwe.baq is
				// set, and rpa paints the cells last so that they lie on top.
				rqh(GlobalContext);
				if (rki.hwe.baq)
				{
					hvf(GlobalContext);
				}//END_IF
				rpa(GlobalContext);
			}//END_IF
			// When Commands.IsRunning is false, rpa runs even if the bounds missed the draw
			// region.
			if (!(__globalcontext.Visuelembase.Commands.IsRunning))
			{
				rpa(GlobalContext);
			}//END_IF
			return handled;
		}

		/// <summary>
		/// Paints the cells inside a clip on Bounds. If there is no cell to show, or the format is
		/// flagged, it paints one framed message instead; otherwise it paints each cell with its
		/// own style and text.
		/// </summary>
		public virtual void rpa(
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			short index = default(short);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillStyle= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			Rkl style= new Rkl(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots messageRect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cellRect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short lastIndex = default(short);
			bool showMessage = false;
			clip = __globalcontext.Visuelembase.RegionToRect(Bounds,  GlobalContext);
			Data.GlobalData.ChartMath.OpenClip(clip,Data.PaintBuffer,GlobalContext);
			showMessage  = false;
			// With rki.hwe.baq set, the last slot of rkv belongs to the button, so one fewer cell
			// counts; a lastIndex of 0 means there is no text cell to draw.
			if (rki.hwe.baq)
			{
				lastIndex = (short)(rkv - 1);
			}//END_IF
			else 
			{
				lastIndex = rkv;
			}//END_IF
			if (!(__globalcontext.Visuelembase.Commands.IsRunning))
			{
				// The format text nnu is copied into rkh so that an empty format or a set low bit
				// of rmg.nnp can replace it with a message to display.
				rkh.__MOVE(nnu);
				if (lastIndex == (short)(0))
				{
					if (rkh.getCharacter(0) == 0)
					{
						rkh.__MOVE(new __Predefined.__IecString(49,"using default format string"));
						showMessage  = true;
					}//END_IF
					else 
					{
						if ((rmg.nnp  & 1) != 0)
						{
							rkh.__MOVE(new __Predefined.__IecString(49,"Too many placeholder"));
							showMessage  = true;
						}//END_IF
					}//END_IF
				}//END_IF
			}//END_IF
			else 
			{
				if (lastIndex == (short)(0))
				{
					if ((rmg.nnp  & 1) != 0)
					{
						rkh.__MOVE(new __Predefined.__IecString(49,"Too many placeholder"));
						showMessage  = true;
					}//END_IF
				}//END_IF
			}//END_IF
			if (showMessage == true)
			{
					messageRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
					if (rki.hwe.baq)
					{
						// Moves the right edge in by the element height (Extra2), so the message
						// does not cover the square button area that rpd places at the right end.
						messageRect.Items[1].X = (short)(messageRect.Items[0].X + Position.Extra1 - Position.Extra2);
						messageRect.Items[2].X = messageRect.Items[1].X;
					}//END_IF
					style = (Rkl)rki.rkk.__getDeepCopy(GlobalContext);
					if (style.qzf)
					{
						lineStyle.ValueA = 0;
					}//END_IF
					else 
					{
						lineStyle.ValueA = 1;
					}//END_IF
					// Corners go 0 top-left, 1 top-right, 2 bottom-right and 3 bottom-left.
					// Insetting top, bottom and left by one pixel keeps the text inside the frame
					// line; without qzn only the top moves.
					if (style.qzn)
					{
						lineStyle.ValueB = 0;
						messageRect.Items[0].Y = (short)(messageRect.Items[0].Y + 1);
						messageRect.Items[1].Y = messageRect.Items[0].Y;
						messageRect.Items[2].Y = (short)(messageRect.Items[2].Y - 1);
						messageRect.Items[3].Y = messageRect.Items[2].Y;
					}//END_IF
					else 
					{
						lineStyle.ValueB = 5;
						messageRect.Items[0].Y = (short)(messageRect.Items[0].Y + 1);
						messageRect.Items[1].Y = messageRect.Items[0].Y;
					}//END_IF
					messageRect.Items[0].X = (short)(messageRect.Items[0].X + 1);
					messageRect.Items[3].X = messageRect.Items[0].X;
					// When iqj equals 10 the bottom edge moves up one more pixel.
					if (iqj == (short)(10))
					{
						messageRect.Items[2].Y = (short)(messageRect.Items[2].Y - 1);
						messageRect.Items[3].Y = messageRect.Items[2].Y;
					}//END_IF
					lineStyle.Version = style.Version;
					fillStyle.SecondaryColor = style.kjg & 4294967295L;
					fillStyle.PrimaryColor = style.PrimaryColor & 4294967295L;
					Data.GlobalData.ChartMath.rv(messageRect,style.qzp,lineStyle,fillStyle,Data,Data.PaintBuffer,GlobalContext);
					Data.GlobalData.ChartMath.DrawText(messageRect,style.rg,rkh.value,false,5L,Data,Data.PaintBuffer,GlobalContext);
			}//END_IF
			else 
			{
				// The loop bound is one below the count: with rkv = 5 and the button flag set,
				// cells 0..3 are painted, and with the flag clear, cells 0..4.
				if (rki.hwe.baq)
				{
					lastIndex = (short)(rkv - 2);
				}//END_IF
				else 
				{
					lastIndex = (short)(rkv - 1);
				}//END_IF
				for(index = 0; index <= lastIndex; index++)
				{
					// A deep copy, so the pixel changes below do not alter the stored layout in
					// rku.
					cellRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rku[(int)index].__getDeepCopy(GlobalContext);
					if (!(__globalcontext.Visuelembase.Commands.IsRunning))
					{
						style = (Rkl)rki.rkk.__getDeepCopy(GlobalContext);
					}//END_IF
					else 
					{
						// Only the cell whose index is rag.rlg uses the rkm style. Its bottom edge
						// moves one pixel when rkm and rkk differ in qzn, so the highlighted
						// cell's frame lines up with its neighbours.
						if (index == rag.rlg)
						{
							style = (Rkl)rki.rkm.__getDeepCopy(GlobalContext);
							if (rki.rkk.qzn)
							{
								if (!style.qzn)
								{
									cellRect.Items[2].Y = (short)(cellRect.Items[2].Y + 1);
									cellRect.Items[3].Y = cellRect.Items[2].Y;
								}//END_IF
							}//END_IF
							else 
							{
								if (style.qzn)
								{
									cellRect.Items[2].Y = (short)(cellRect.Items[2].Y - 1);
									cellRect.Items[3].Y = cellRect.Items[2].Y;
								}//END_IF
							}//END_IF
							if (iqj == (short)(10))
							{
								cellRect.Items[2].Y = (short)(cellRect.Items[2].Y - 1);
								cellRect.Items[3].Y = cellRect.Items[2].Y;
							}//END_IF
						}//END_IF
						else 
						{
							style = (Rkl)rki.rkk.__getDeepCopy(GlobalContext);
						}//END_IF
					}//END_IF
					if (style.qzf)
					{
						lineStyle.ValueA = 0;
					}//END_IF
					else 
					{
						lineStyle.ValueA = 1;
					}//END_IF
					if (style.qzn)
					{
						lineStyle.ValueB = 0;
					}//END_IF
					else 
					{
						lineStyle.ValueB = 5;
					}//END_IF
					lineStyle.Version = style.Version;
					fillStyle.SecondaryColor = style.kjg & 4294967295L;
					fillStyle.PrimaryColor = style.PrimaryColor & 4294967295L;
					Data.GlobalData.ChartMath.rv(cellRect,style.qzp,lineStyle,fillStyle,Data,Data.PaintBuffer,GlobalContext);
					if (!(__globalcontext.Visuelembase.Commands.IsRunning))
					{
						Data.GlobalData.ChartMath.DrawText(cellRect,style.rg,rkt[(int)index].rnt.value,true,5L,Data,Data.PaintBuffer,GlobalContext);
					}//END_IF
					else 
					{
						Data.GlobalData.ChartMath.DrawText(cellRect,style.rg,rkt[(int)index].rnt.value,true,5L,Data,Data.PaintBuffer,GlobalContext);
					}//END_IF
				}//END_FOR
			}//END_IF
			// This ends the clip region opened by OpenClip at the start of the method and must pair
			// with it.
			Data.GlobalData.ChartMath.CloseClip(clip,Data.PaintBuffer,GlobalContext);
		}

		/// <summary>
		/// Builds the frame for the child area from the corner points in ux.TempStore. It then
		/// either draws that frame or stores it for aqv, and it always returns false.
		/// </summary>
		public virtual bool ProcessText(
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState				ux,
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme						 	add,
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook						 	ade,
					short							 	adf,
					short							 	adc,
					long							 	wa,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			// The colour and look are deep-copied so the caller's objects are not changed, and so
			// the copies saved in rma and rmb do not share state with the caller.
			add = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)add.__getDeepCopy(GlobalContext);
			ade = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)ade.__getDeepCopy(GlobalContext);
			bool	 handled = default(bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frameArea= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			area.Items[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ux.TempStore.TopLeft.__getDeepCopy(GlobalContext);
			area.Items[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ux.TempStore.BottomRight.__getDeepCopy(GlobalContext);
			area.Items[0] = Data.GlobalData.ChartMath.sy(area.Items[0], GlobalContext);
			area.Items[2] = Data.GlobalData.ChartMath.sy(area.Items[2], GlobalContext);
			origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)area.Items[0].__getDeepCopy(GlobalContext);
			// Only corners 0 and 2 come from the state; corners 1 and 3 are derived from them to
			// close the rectangle.
			area.Items[1].X = area.Items[2].X;
			area.Items[1].Y = area.Items[0].Y;
			area.Items[3].X = area.Items[0].X;
			area.Items[3].Y = area.Items[2].Y;
			frameArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)area.__getDeepCopy(GlobalContext);
			// area grows by the line width (ade.Version) to cover the whole drawn line in the
			// region test, while frameArea shrinks by adf on every side.
			__globalcontext.Visuelembase.InflateRegion(area,ade.Version,GlobalContext);
			__globalcontext.Visuelembase.DeflateRegion(frameArea,adf,adf,adf,adf,GlobalContext);
			// With the button flag set, Bit1 set in rag.rlc and no highlighted cell (rlg is -1),
			// drawing is left to aqv, which paints the stored frame after the child so that the
			// frame stays on top.
			if (rki.hwe.baq  & (rag.rlc  & __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit1) != 0  & rag.rlg == (short)(-1))
			{
				rly = true;
				rlz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)frameArea.__getDeepCopy(GlobalContext);
				rma = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)add.__getDeepCopy(GlobalContext);
				rmb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)ade.__getDeepCopy(GlobalContext);
			}//END_IF
			else 
			{
				// When the secondary slot at this level is 0 and the frame origin differs from the
				// top-left of rlw, the highlighted cell is reset to the first cell.
				if (ux.SecondarySlots[(int)ux.Level] == 0)
				{
					frame = __globalcontext.Visuelembase.RegionToRect(rlw,  GlobalContext);
					if (origin.X != frame.TopLeft.X | origin.Y != frame.TopLeft.Y)
					{
						rag.rlg = 0;
					}//END_IF
				}//END_IF
				if (Data.GlobalData.ChartMath.DrawRegion(area,Data,GlobalContext))
				{
					Data.GlobalData.ChartMath.qj(frameArea,0,ade,add,true,Data,Data.PaintBuffer,GlobalContext);
				}//END_IF
			}//END_IF
			return handled;
		}

		/// <summary>
		/// Sets rlw to the button rectangle. With rki.hwe.baq set this is a square as wide as the
		/// element's height at its right end, enlarged by one pixel in each size; otherwise it
		/// comes from an all-default ShapePoint.
		/// </summary>
		public virtual void rpd(
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint size= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			if (rki.hwe.baq)
			{
				// Example: Position X=10, width 100, height 20 gives X = 10+100-20 = 90, and a
				// size of 21×21 after the one-pixel growth.
				size.Y = Position.Y;
				size.Extra2 = Position.Extra2;
				size.Extra1 = size.Extra2;
				size.X = (short)(Position.X + Position.Extra1 - size.Extra1);
				size.Extra2 = (short)(Position.Extra2 + 1);
				size.Extra1 = size.Extra2;
			}//END_IF
			__globalcontext.Visuelembase.ShapeToRectangle(size,rlw,GlobalContext);
		}

		/// <summary>
		/// Paints the child only while Bit1 of rag.rlc is set. If rag.jvx passes its cyh check,
		/// that clip is applied for the duration of the paint and the previous clip is put back
		/// afterwards.
		/// </summary>
		public virtual void aqv(
					long							 nb,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			bool clipChanged = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwp previousClip= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwp(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			if ((rag.rlc  & __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
			{
					clipChanged = rag.jvx.cyh(GlobalContext);
					if (clipChanged)
					{
						if (Data.GlobalData.ChartMath.qe.cyh(GlobalContext))
						{
							// The current clip is saved only when ChartMath.qe passes cyh;
							// otherwise previousClip keeps the freshly built value, and that is
							// what is restored.
							previousClip = Data.GlobalData.ChartMath.rw(GlobalContext);
						}//END_IF
						Data.GlobalData.ChartMath.ss(rag.jvx,GlobalContext);
					}//END_IF
					rlk.rlv.Paint(nb,GlobalContext);
					// The frame stored by ProcessText is drawn after the child and clipped to the
					// child's amh rectangle, so it stays on top without spilling outside.
					if (rly == true)
					{
						if (Data.GlobalData.ChartMath.DrawRegion(rlz,Data,GlobalContext))
						{
							frame = __globalcontext.Visuelembase.RegionToRect(rlk.rlv.amh,  GlobalContext);
							Data.GlobalData.ChartMath.OpenClip(frame,Data.PaintBuffer,GlobalContext);
							Data.GlobalData.ChartMath.qj(rlz,0,rmb,rma,true,Data,Data.PaintBuffer,GlobalContext);
							Data.GlobalData.ChartMath.CloseClip(frame,Data.PaintBuffer,GlobalContext);
						}//END_IF
					}//END_IF
					if (clipChanged)
					{
						Data.GlobalData.ChartMath.ss(previousClip,GlobalContext);
					}//END_IF
			}//END_IF
		}

		/// <summary>
		/// Computes the child frame as position (X, Y) and size (Extra1, Extra2). With rno at 0 it
		/// places a square frame below or above the element, kept on the screen; otherwise it takes
		/// the size from rnp and aligns the frame by rnp's settings.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rpj(
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext	 =(__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint	 tableFrame= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			short size = default(short);
			short columns = default(short);
			short rows = default(short);
			short right = default(short);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint screenEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short boundsWidth = default(short);
			short boundsHeight = default(short);
			if (rno == (short)(0))
			{
				screenEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.PrimaryStore.BottomRight.__getDeepCopy(GlobalContext);
				__globalcontext.Visuelembase.ShapeToRect(Position,bounds,GlobalContext);
				Data.GlobalData.ChartMath.sx(bounds,GlobalContext);
				boundsWidth = (short)(bounds.BottomRight.X - bounds.TopLeft.X);
				boundsHeight = (short)(bounds.BottomRight.Y - bounds.TopLeft.Y);
				// The square side is three quarters of the element width, but at least 200 pixels.
				// Example: width 300 gives 225; columns is then 225/8 = 28, minus one = 27.
				size = Math.Max((short)200, __Predefined.__ConversionFunctions.REAL_TO_INT((float)(boundsWidth * 0.75f)));
				tableFrame.Extra1 = size;
				tableFrame.Extra2 = size;
				columns = (short)(size / 8);
				if (columns * 8 > size)
				{
					columns = (short)(columns - 2);
				}//END_IF
				else 
				{
					columns--;
				}//END_IF
				rows = columns;
				// Aligns the frame near the element's right edge and keeps X from going negative.
				// With width 300 and 27 columns, X is left + 300 - 216 + 13 = left + 97.
				tableFrame.X = Math.Max((short)0, (short)(bounds.TopLeft.X + boundsWidth - columns * 8 + columns / 2));
				// Placement order: below the element if it fits within the screen height, else
				// above it if that fits. Otherwise the frame goes on the side with more room, with
				// its height cut to fit and a 5-pixel margin.
				if (screenEnd.Y > bounds.TopLeft.Y + boundsHeight + tableFrame.Extra2)
				{
					tableFrame.Y = (short)(bounds.TopLeft.Y + boundsHeight);
				}//END_IF
				else 
				{
					if (bounds.TopLeft.Y - tableFrame.Extra2 > 0)
					{
						tableFrame.Y = (short)(bounds.TopLeft.Y - tableFrame.Extra2);
					}//END_IF
					else 
					{
						if (screenEnd.Y / 2 > bounds.TopLeft.Y)
						{
							tableFrame.Y = (short)(bounds.TopLeft.Y + boundsHeight);
							tableFrame.Extra2 = (short)(screenEnd.Y - tableFrame.Y - 5);
						}//END_IF
						else 
						{
							tableFrame.Y = 5;
							tableFrame.Extra2 = (short)(bounds.TopLeft.Y - 5);
						}//END_IF
					}//END_IF
				}//END_IF
				right = (short)(tableFrame.X + tableFrame.Extra1 + 5);
				// If the frame passes the right screen edge, it shifts left by the overflow when X
				// is above 5, and its width is capped if it still does not fit.
				if (screenEnd.X < right)
				{
					if (tableFrame.X > 5)
					{
						tableFrame.X = (short)(tableFrame.X - (right - screenEnd.X));
					}//END_IF
					if (tableFrame.X + tableFrame.Extra1 + 5 > screenEnd.X)
					{
						tableFrame.Extra1 = (short)(screenEnd.X - 5);
					}//END_IF
				}//END_IF
				topLeft.X = tableFrame.X;
				topLeft.Y = tableFrame.Y;
				screenEnd.X = (short)(tableFrame.X + tableFrame.Extra1);
				screenEnd.Y = (short)(tableFrame.Y + tableFrame.Extra2);
				// Both corners pass through sy, and the size is rebuilt from the transformed
				// corners, so the frame stays consistent with the mapped coordinates.
				topLeft = Data.GlobalData.ChartMath.sy(topLeft,GlobalContext);
				screenEnd = Data.GlobalData.ChartMath.sy(screenEnd,GlobalContext);
				tableFrame.X = topLeft.X;
				tableFrame.Y = topLeft.Y;
				tableFrame.Extra1 = (short)(screenEnd.X - topLeft.X);
				tableFrame.Extra2 = (short)(screenEnd.Y - topLeft.Y);
				// XOR toggles the bits rather than setting them: Bit5 flips when the frame lies
				// above the element, Bit4 flips on every automatic placement, and the result keeps
				// only the low 8 bits.
				if (tableFrame.Y < Position.Y)
				{
					rag.rlc = (short)((short)(rag.rlc  ^ __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit5) & 255);
				}//END_IF
				rag.rlc = (short)((short)(rag.rlc  ^ __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit4) & 255);
			}//END_IF
			else 
			{
				columns = (short)(rnp.uc / 8);
				if (columns * 8 > rnp.uc)
				{
					columns = (short)(columns - 2);
				}//END_IF
				else 
				{
					columns--;
				}//END_IF
				rows = (short)(rnp.ud / 8);
				if (rows * 8 > rnp.ud)
				{
					rows = (short)(rows - 2);
				}//END_IF
				else 
				{
					rows--;
				}//END_IF
				tableFrame.Extra1 = rnp.uc;
				tableFrame.Extra2 = rnp.ud;
				// rlp 0 puts the frame at the element's left, and 2 aligns it near the element's
				// right edge like the automatic case.
				if (rnp.rlp == 0)
				{
					tableFrame.X = (short)(Position.X - columns / 2);
				}//END_IF
				else 
				{
					if (rnp.rlp == 2)
					{
						tableFrame.X = (short)(Position.X + Position.Extra1 - columns * 8 + columns / 2);
					}//END_IF
					else 
					{
						// The element's midpoint, X plus half the width; the integer division drops
						// any half pixel.
						tableFrame.X = __Predefined.__ConversionFunctions.REAL_TO_INT(Position.X + Position.Extra1 / 2);
					}//END_IF
				}//END_IF
				// rln 0 places the frame above the element, using rows times 8 pixels as its
				// height; any other value places it just below.
				if (rnp.rln == 0)
				{
					tableFrame.Y = (short)(Position.Y - 8 * rows);
				}//END_IF
				else 
				{
					tableFrame.Y = (short)(Position.Y + Position.Extra2);
				}//END_IF
			}//END_IF
			return tableFrame;
		}

		/// <summary>
		/// Moves the date in rag.rld to weekday rro (1..7) within the same week by shifting the day
		/// by rro minus the stored weekday, rolling into the adjacent month or year when needed.
		/// Returns true once the weekday is stored, and false for rkr 19, 7 or 32, for rro outside
		/// 1..7, or when the year limits stop the move.
		/// </summary>
		public virtual bool rpm(
					int						 rro,
					PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool	 changed = default(bool);
			int oldWeekday = default(int);
			short daysInMonth = default(short);
			short difference = default(short);
			short distance = default(short);
			if (rkr == 19 | rkr == 7 | rkr == 32)
			{
				changed = false;
				return changed;
			}//END_IF
			if (rro > 0 & rro <= 7)
			{
				oldWeekday = rag.rld.bpk &  65535;
				difference = (short)(__Predefined.__ConversionFunctions.UINT_TO_INT(rro) - __Predefined.__ConversionFunctions.UINT_TO_INT(oldWeekday));
				distance = Math.Abs(difference);
				daysInMonth = row(rag.rld.bpb,rag.rld.bpc, GlobalContext);
				// Backward past day 1. Example: day 3, weekday 5 to 1 gives a difference of -4; in
				// a month after a 30-day month the result is day 30 - 4 + 3 = 29 of the previous
				// month.
				if (__Predefined.__ConversionFunctions.UINT_TO_INT(rag.rld.bpd) + difference < 1)
				{
					if (rag.rld.bpc == 1)
					{
						// Moving back from January stops at 1970 and returns false with nothing
						// changed. The row call yields 31, the length of December.
						if (rag.rld.bpb - 1 >= 1970)
						{
							rag.rld.bpb = rag.rld.bpb - 1 &  65535;
							rag.rld.bpc = 12;
							daysInMonth = row(rag.rld.bpb + 1,1, GlobalContext);
							rag.rld.bpd = __Predefined.__ConversionFunctions.INT_TO_UINT((short)(daysInMonth - distance + __Predefined.__ConversionFunctions.UINT_TO_INT(rag.rld.bpd))) &  65535;
						}//END_IF
						else 
						{
							return changed;
						}//END_IF
					}//END_IF
					else 
					{
						rag.rld.bpc = rag.rld.bpc - 1 &  65535;
						daysInMonth = row(rag.rld.bpb,rag.rld.bpc, GlobalContext);
						rag.rld.bpd = __Predefined.__ConversionFunctions.INT_TO_UINT((short)(daysInMonth - distance + __Predefined.__ConversionFunctions.UINT_TO_INT(rag.rld.bpd))) &  65535;
					}//END_IF
				}//END_IF
				else 
				{
					// Forward past the month end. Example: day 30 of a 30-day month, weekday 1 to
					// 5, gives 5 - (30 + 1 - 30) = day 4 of the next month.
					if (__Predefined.__ConversionFunctions.UINT_TO_INT(rag.rld.bpd) + difference > daysInMonth)
					{
						if (rag.rld.bpc == 12)
						{
							// Moving forward from December needs the next year to stay below rca;
							// otherwise it returns false with nothing changed.
							if (rag.rld.bpb + 1 < rca)
							{
								rag.rld.bpb = rag.rld.bpb + 1 &  65535;
								rag.rld.bpc = 1;
								daysInMonth = row(rag.rld.bpb - 1,12, GlobalContext);
								rag.rld.bpd = rro - (__Predefined.__ConversionFunctions.INT_TO_UINT(daysInMonth) + oldWeekday - rag.rld.bpd) &  65535;
							}//END_IF
							else 
							{
								return changed;
							}//END_IF
						}//END_IF
						else 
						{
							rag.rld.bpc = rag.rld.bpc + 1 &  65535;
							daysInMonth = row(rag.rld.bpb,rag.rld.bpc - 1, GlobalContext);
							rag.rld.bpd = rro - (__Predefined.__ConversionFunctions.INT_TO_UINT(daysInMonth) + oldWeekday - rag.rld.bpd) &  65535;
						}//END_IF
					}//END_IF
					else
					{
						rag.rld.bpd = __Predefined.__ConversionFunctions.INT_TO_UINT((short)(__Predefined.__ConversionFunctions.UINT_TO_INT(rag.rld.bpd) + difference)) &  65535;
					}//END_IF
				}//END_IF
				// The new weekday is stored only after the day has moved, so the next call
				// measures its difference from rro.
				rag.rld.bpk = rro &  65535;
				changed = true;
			}//END_IF
			return changed;
		}
	}
}
#pragma warning restore  219
