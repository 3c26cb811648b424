/*
 * Paints an alarm table element row by row and handles the focus, scrolling, checksum and
 * invalidation work around that painting. PaintContent is the entry point: it gets redraw flags
 * from sqx, brackets drawing with kln and the renderer update-rectangle calls, then delegates to
 * spz for the cells, stc and sns for the rest, and rvb.saz for the scrollbar. spz reads rows from
 * the data block returned by sjr and resolves colours per row and then per column. Each drawn cell
 * gets an optional image from sqc. adq turns a flat cell index from client input into a row and
 * column with lmo, then scrolls so that the cell is visible and sets focus on it. Several values
 * come from the shared objects hvc, bff and rvb, so their state must be set before these methods
 * run.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class Rri : visuelembase.PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, visuelembase.Cqb, visuelembase.IElementLayoutHandler, Rvp, visuelembase.Ix, IClientManagerListener, visuelembase.IElementHost, visuelembase.Hqh
	{
		/// <summary>
		/// Maps the code slk to an index in sll: 7 gives 0, and 102 through 110 give 1 through 9
		/// (for example 105 gives 1 + 105 - 102 = 4). Any other value leaves sll at -1 and returns
		/// false.
		/// </summary>
		public virtual bool spq(System.Int16 slk, ShortWrapper sll, IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			sll.value = -1;
			if (7 == slk)
			{
				sll.value = 0;
				retVal = true;
			}
			else if ((102 <= slk) && (slk <= 110))
			{
				sll.value = (System.Int16) (1 + slk - 102);
				retVal = true;
			}
			return retVal;
		}
		/// <summary>
		/// Draws the visible alarm rows into Data.PaintBuffer for pass nb. Nothing is drawn unless
		/// sjr yields a data block that reports alarms. Colours are 32-bit values kept in Int64, so
		/// every assignment is masked with 0xFFFFFFFF.
		/// </summary>
		public virtual void spz(System.Int64 nb, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Char[] cellText = null;
			System.Int16 column = 0;
			System.Int16 row = 0;
			System.Int32 visibleRow = 0;
			visuelembase.ChildSlots cellRect = null;
			visuelembase.ChildSlots focusRect = new visuelembase.ChildSlots(GlobalContext);
			// Working text buffer that snk fills for each cell, created with the element's sbs
			// setting.
			Plf textBuffer = new Plf(0, sbs, GlobalContext);
			// Blank char array of 161 elements. It is used below to reset textBuffer, and its
			// length matches bufferLength + 1.
			System.Char[] emptyText = __ArrayCopy.__CREATE_23(new int[] { 161 }, GlobalContext);
			visuelembase.FontSettings textColor = new visuelembase.FontSettings(GlobalContext);
			System.Int64 alarmState = 0;
			visuelembase.FilledColorScheme fillColor = new visuelembase.FilledColorScheme(GlobalContext);
			System.Boolean anyRowVisible = false;
			System.Int16 selectedRow = 0;
			System.Boolean useColumnColors = false;
			System.Int64 rowFillColor = 0;
			System.Int64 rowTextColor = 0;
			visuelembase.RenderTarget renderer = null;
			Sgs dataBlock = null;
			System.Boolean isBlocking = false;
			System.Int16 bufferLength = 160;
			// sjr is called once, and the same block is used for both the alarm check and the
			// per-row lookups.
			dataBlock = sjr(GlobalContext);
			if (dataBlock != __gCtx.Visuelembase.Constants2.NullObject)
			{
				anyRowVisible = false;
				// The block is used both as IAlarmDataBlockBase2 and as IAlarmDataBlock2, so it
				// must implement both interfaces or the casts throw.
				if (((IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext))
				{
					renderer = Data.PaintBuffer;
					// shp opens drawing on the renderer, and spj below closes it. The two calls
					// must stay paired around the row loop.
					shp(renderer, 0, nb, GlobalContext);
					// Resets the shared text buffer to the empty array before any cell text is
					// produced, with a length of 160 + 1 = 161.
					textBuffer.fkz(emptyText, __ConversionFunctions.INT_TO_UINT((System.Int16) (bufferLength + 1)), sbs, GlobalContext);
					// Turns the absolute selected row from sqb into an index relative to the first
					// visible row, so it can be compared with the row counter. For example, a
					// selected row of 12 with a first visible row of 10 gives 2.
					selectedRow = __ConversionFunctions.DINT_TO_INT(sqb(GlobalContext) - rvb.__getFirstVisibleRow2(GlobalContext));
					row = 0;
					// visibleRow only bounds the number of iterations. row is the index that is
					// actually passed to the data block, and it advances only when IsValidIndex
					// accepts it.
					for (visibleRow = rvb.__getFirstVisibleRow2(GlobalContext); visibleRow <= rvb.mwh(GlobalContext); visibleRow++)
					{
						anyRowVisible = true;
						if (((IAlarmDataBlock2) dataBlock).IsValidIndex(row, rvb.__getFirstVisibleRow(GlobalContext), GlobalContext))
						{
							LongWrapper alarmStateWrapper = new LongWrapper(0);
							// shq fills textColor and returns the alarm state through the wrapper.
							// That state then selects the fill scheme on the next lines.
							shq(((IAlarmDataBlockBase2) dataBlock).GetAlarmMetaObjectStub(row, rvb.__getFirstVisibleRow(GlobalContext), GlobalContext), textColor, alarmStateWrapper, GlobalContext);
							alarmState = alarmStateWrapper.value;
							// The fill scheme depends on the alarm state, the absolute row index
							// (row plus the first visible row) and whether bff.DisplayOptions is
							// set.
							fillColor = hxq.saf(alarmState, row + rvb.__getFirstVisibleRow2(GlobalContext), bff.DisplayOptions != __gCtx.Visuelembase.Constants2.NullObject, GlobalContext);
							useColumnColors = true;
							// For the selected row, when ssl allows highlighting, the colours from
							// lqg and lhq replace the state colours. Per-column colours are
							// disabled so they cannot overwrite the highlight.
							if ((row == selectedRow) && ssl(GlobalContext))
							{
								fillColor.SecondaryColor = lqg(GlobalContext) & 0xFFFFFFFF;
								textColor.Color = lhq(GlobalContext) & 0xFFFFFFFF;
								useColumnColors = false;
							}
							// Keeps the row colours so that each column starts from them again and
							// a column adjustment from smd or sou does not carry into the next
							// column.
							rowFillColor = fillColor.SecondaryColor & 0xFFFFFFFF;
							rowTextColor = textColor.Color & 0xFFFFFFFF;
							// Columns run from the first visible column rvb.sbj up to ldl - 1.
							for (column = rvb.sbj(GlobalContext); column <= ldl - 1; column++)
							{
								// lmp decides whether a column is drawn. In this class it returns
								// false.
								if (lmp(column, GlobalContext))
								{
									cellRect = suc(row, column, 0, GlobalContext);
									fillColor.SecondaryColor = rowFillColor & 0xFFFFFFFF;
									textColor.Color = rowTextColor & 0xFFFFFFFF;
									if (useColumnColors)
									{
										fillColor.SecondaryColor = smd(column, fillColor.SecondaryColor, GlobalContext) & 0xFFFFFFFF;
										textColor.Color = sou(column, textColor.Color, GlobalContext) & 0xFFFFFFFF;
									}
									// rb tests the cell rectangle against pass nb, and background,
									// focus, text and image are drawn only when it passes.
									if (rb(cellRect, nb, GlobalContext))
									{
										Data.GlobalData.ChartMath.DrawRegionEdges(cellRect, (short)0, hxq.rzy(GlobalContext), fillColor, isBlocking, Data, Data.PaintBuffer, GlobalContext);
										if ((selectedRow == row) && soh(GlobalContext))
										{
											// The focus frame is a copy of the cell moved 1 unit
											// inward at the top and the bottom. It is drawn over
											// the background with the same fill scheme. The copy
											// leaves cellRect unchanged for the text and image
											// calls that follow.
											focusRect = (visuelembase.ChildSlots) cellRect.__getDeepCopy(GlobalContext);
											focusRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y = ((System.Int16) (focusRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y + 1));
											focusRect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].Y = ((System.Int16) (focusRect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].Y + 1));
											focusRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y = ((System.Int16) (focusRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y - 1));
											focusRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomRight].Y = ((System.Int16) (focusRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomRight].Y - 1));
											Data.GlobalData.ChartMath.DrawRegionEdges(focusRect, (short)0, hxq.rzy(GlobalContext), fillColor, isBlocking, Data, Data.PaintBuffer, GlobalContext);
										}
										// snk returns the cell text, or NullObject when there is
										// nothing to draw.
										cellText = snk(row, column, textBuffer, textColor, GlobalContext);
										if (cellText != __gCtx.Visuelembase.Constants2.NullObject)
										{
											// The third flag is true only when sbs equals 17. The
											// alignment from lse is combined with bit 4.
											Data.GlobalData.ChartMath.DrawCharText(cellRect, textColor, cellText, sbs == 17, lse(column, GlobalContext) | 4, isBlocking, Data, Data.PaintBuffer, GlobalContext);
										}
										// sqc draws the column image after the text, inside the
										// same cell rectangle.
										sqc(column, cellRect, GlobalContext);
									}
								}
							}
							row++;
						}
					}
					spj(renderer, 0, GlobalContext);
				}
				// This is reached with anyRowVisible still false when the loop body never ran or
				// when the block reported no alarms. In both cases son is called with -1.
				if (!anyRowVisible)
				{
					son(-1, GlobalContext);
				}
			}
		}
		/// <summary>
		/// Sets bff.RowsToSkip from sma. When the data block is an Sht, its sid method transforms
		/// the value first.
		/// </summary>
		public virtual void sqa(IGlobalContext GlobalContext)
		{
			Sht dataBlock = null;
			if (((dataBlock = sjr(GlobalContext) as Sht)) != null)
			{
				bff.RowsToSkip = dataBlock.sid(sma(GlobalContext), GlobalContext);
			}
			else
			{
				bff.RowsToSkip = sma(GlobalContext);
			}
		}
		/// <summary>
		/// Returns hvc.rwn, which spz treats as the absolute index of the selected row.
		/// </summary>
		public virtual System.Int16 sqb(IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			System.Int16 selectedRow = 0;
			selectedRow = hvc.rwn;
			retVal = selectedRow;
			return retVal;
		}
		/// <summary>
		/// Draws the configured image into the cell spr of column ldy. It does this only when ssn
		/// returns 0 for that column, bff.DisplayOptions is set and its ImageId is not empty.
		/// </summary>
		public virtual void sqc(System.Int16 ldy, visuelembase.ChildSlots spr, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Int64 flags = __gCtx.Visuelembase.Constants2.TwoLong | __gCtx.Visuelembase.Constants2.Mask4096;
			visuelembase.ElementLayer inputConfig = new visuelembase.ElementLayer(GlobalContext);
			visuelembase.ChildSlots buttonRect = new visuelembase.ChildSlots(GlobalContext);
			System.Int16 center = 0;
			System.Int16 edge = 0;
			System.Boolean isBlocking = false;
			if (ssn(ldy, GlobalContext) == 0)
			{
				if (bff.DisplayOptions != __gCtx.Visuelembase.Constants2.NullObject)
				{
					if (!bff.DisplayOptions.ImageId.Equals(""))
					{
						// Works on a deep copy so that the caller's cell rectangle is not shrunk.
						buttonRect = (visuelembase.ChildSlots) spr.__getDeepCopy(GlobalContext);
						__gCtx.Visuelembase.DeflateRegion(buttonRect, 1, 1, 0, 0, GlobalContext);
						// When lse is 1, the image is centred with width rvy and clamped to the
						// cell. For example, X from 10 to 50 gives a centre of 30, and with rvy =
						// 16 the result is max(22, 10) = 22 to min(38, 50) = 38.
						if (lse(ldy, GlobalContext) == 1)
						{
							center = ((System.Int16) (buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].X + (buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].X - buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].X) / 2));
							edge = System.Math.Max((System.Int16) (center - rvy(GlobalContext) / 2), buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].X);
							buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].X = edge;
							buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].X = edge;
							edge = System.Math.Min((System.Int16) (center + rvy(GlobalContext) / 2), buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].X);
							buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].X = edge;
							buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomRight].X = edge;
						}
						else if (lse(ldy, GlobalContext) == 2)
						{
							buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].X = ((System.Int16) (buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].X - rvy(GlobalContext)));
							buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].X = buttonRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].X;
						}
						// The flags always include TwoLong, Mask4096 and bbd. FourLong is added
						// when the display options are transparent.
						flags = (flags | __gCtx.Visuelembase.Constants2.bbd) & 0xFFFFFFFF;
						if (bff.DisplayOptions.Transparent)
						{
							flags = (flags | __gCtx.Visuelembase.Constants2.FourLong) & 0xFFFFFFFF;
						}
						Data.GlobalData.ChartMath.ry(new __IecString(Visualisation.GetNamespace(GlobalContext)), new __IecString(bff.DisplayOptions.ImageId), buttonRect, flags, inputConfig, 0, bff.DisplayOptions.TransparentColor, isBlocking, Data, Data.PaintBuffer, GlobalContext);
					}
				}
			}
		}
		/// <summary>
		/// Stores the meta object rro in bff, sets the call and data types, and runs the element
		/// call through shr. It then returns the checksum of rro combined with the checksum of
		/// bff.DisplayOptions.
		/// </summary>
		public virtual System.Int64 sqd(IAlarmMetaObjectStub3 rro, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Int64 retVal = 0;
			System.Int64 elementChecksum = 0;
			bff.AlarmMetaObjectStub = rro;
			bff.CallType = __gCtx.Visuelemsalarm.Qfk.rtc;
			bff.DataType = __gCtx.Visuelemsalarm.Qfk.rts;
			shr(GlobalContext).ElementCall((IVisualElementIEC) this, Visualisation, bff, GlobalContext);
			// This is computed after ElementCall, so ski reads DisplayOptions as it stands after
			// that call.
			elementChecksum = ski(bff.DisplayOptions, GlobalContext) & 0xFFFFFFFF;
			retVal = __gCtx.Visuelembase.VisuFctAddChecksum(rro.GetChecksum(GlobalContext), elementChecksum, GlobalContext) & 0xFFFFFFFF;
			return retVal;
		}
		public virtual void sqf(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Paints the element for pass nb. retVal is never assigned, so both returns give false.
		/// </summary>
		public override bool PaintContent(System.Int64 nb, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Boolean retVal = new System.Boolean();
			cmpvisuhandler.VisuRectangle updateRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
			visuelembase.ChildSlots elementRect = new visuelembase.ChildSlots(GlobalContext);
			visuelembase.RenderTarget renderer = null;
			__IecString diskErrorText = new __IecString("Some kind of disk I/O error occurred. Check disk space.");
			System.Boolean redrawAll = new System.Boolean();
			System.Boolean redrawRows = new System.Boolean();
			System.Boolean redrawCells = new System.Boolean();
			System.Boolean redrawOther = new System.Boolean();
			// Both flag words stay 0, so nb | cellFlags and nb | scrollbarFlags equal nb.
			long cellFlags = 0;
			long scrollbarFlags = 0;
			BoolWrapper redrawAllWrapper = new BoolWrapper(false);
			BoolWrapper redrawRowsWrapper = new BoolWrapper(false);
			BoolWrapper redrawCellsWrapper = new BoolWrapper(false);
			BoolWrapper redrawOtherWrapper = new BoolWrapper(false);
			// sqx sets the all, rows and cells flags to true and leaves the fourth wrapper
			// untouched, so redrawOther stays false.
			System.Boolean isVisible = sqx(nb, redrawAllWrapper, redrawRowsWrapper, redrawCellsWrapper, redrawOtherWrapper, GlobalContext);
			redrawAll = redrawAllWrapper.value;
			redrawRows = redrawRowsWrapper.value;
			redrawCells = redrawCellsWrapper.value;
			redrawOther = redrawOtherWrapper.value;
			/*Alarm-Eintrag in der Alarmliste stanzen*/
			if ((IsEnabled && __gCtx.Visuelembase.PaintsInThisPass(nb, StaticStateSet, GlobalContext)) && isVisible)
			{
				renderer = Data.PaintBuffer;
				/*Hintergrund stanzen*/
				if ((kzz && redrawAll))
				{
					elementRect = Data.GlobalData.ChartMath.GetRegionOffset(sqo(GlobalContext), GlobalContext);
					Data.GlobalData.ChartMath.DrawRegionEdges(elementRect, (short)0, hxq.sab(GlobalContext), hxq.sac(GlobalContext), true, Data, renderer, GlobalContext);
					return retVal;
				}
				else if (redrawAll)
				{
					// kln(false) here is paired with kln(true) at the end of the method, and both
					// calls happen only on a full redraw.
					kln(false, GlobalContext);
				}
				// While commands are running, the element region is announced to the renderer
				// through of before drawing, and closed with ps afterwards using the same
				// updateRect.
				if (__gCtx.Visuelembase.Commands.IsRunning)
				{
					elementRect = Data.GlobalData.ChartMath.GetRegionOffset(sqo(GlobalContext), GlobalContext);
					updateRect.BottomRight = (cmpvisuhandler.VisuPoint) elementRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
					updateRect.TopLeft = (cmpvisuhandler.VisuPoint) elementRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
					updateRect.BottomRight.X = updateRect.BottomRight.X;
					updateRect.BottomRight.Y = updateRect.BottomRight.Y;
					renderer.of(updateRect, GlobalContext);
				}
				if (ltb(GlobalContext))
				{
					// Saves the ChartMath state from bil so that it can be restored with bim at
					// the end of this block, after ssm may have forced it to true.
					System.Boolean isModified = Data.GlobalData.ChartMath.bil(GlobalContext);
					if (ssm(GlobalContext))
					{
					    Data.GlobalData.ChartMath.bim(true, GlobalContext);
					}
					
					if (redrawAll || redrawRows || redrawCells)
					{
						spz(nb | cellFlags, GlobalContext);
					}
					if (redrawAll)
					{
						stc(nb | cellFlags, GlobalContext);
						sns(nb | cellFlags, GlobalContext);
					}
					// Scrollbar painting needs both sra and lpu. sra returns false in this class.
					if (sra(GlobalContext) && lpu(GlobalContext))
					{
						rvb.saz(nb | scrollbarFlags, Data, GlobalContext);
					}
					
					// When the last call reported error code 30440, the disk I/O message is drawn
					// by qce.
					if (30440 == bff.CallError.ErrorCode)
					{
						qce(diskErrorText, GlobalContext);
					}
					Data.GlobalData.ChartMath.bim(isModified, GlobalContext);
				}
				/*zuletzt muss der Bereich aktuallisiert werden*/
				if (__gCtx.Visuelembase.Commands.IsRunning)
				{
					renderer.ps(updateRect, GlobalContext);
				}
				if (redrawAll)
				{
					kln(true, GlobalContext);
				}
			}
			return retVal;
		}
		/// <summary>
		/// Splits the flat cell index adb into a column (ldy) and a row (kwk), relative to the
		/// first visible column and row. For example, 4 columns, index 13, first column 0 and first
		/// row 2 give column 1 and row 1. The column count from ler must not be zero, because both
		/// results divide by it.
		/// </summary>
		public virtual void lmo(System.Int16 adb, ShortWrapper ldy, ShortWrapper kwk, IGlobalContext GlobalContext)
		{
			System.Int16 columnCount = 0;
			columnCount = ler(GlobalContext);
			ldy.value = ((System.Int16) ((__ConversionFunctions.INT_TO_DINT(adb) % __ConversionFunctions.INT_TO_DINT(columnCount)) - __ConversionFunctions.INT_TO_DINT(rvb.sbj(GlobalContext))));
			kwk.value = ((System.Int16) ((__ConversionFunctions.INT_TO_DINT(adb) / __ConversionFunctions.INT_TO_DINT(columnCount)) - __ConversionFunctions.INT_TO_DINT(rvb.__getFirstVisibleRow(GlobalContext))));
		}
		/// <summary>
		/// Returns false, so spz skips every column when this class's version is used.
		/// </summary>
		public virtual bool lmp(System.Int16 ldy, IGlobalContext GlobalContext)
		{
			System.Boolean retVal = new System.Boolean();
			return retVal;
		}
		/// <summary>
		/// Stores sfr in hvc.ryl.kzc when hvc exists and hvc.ryl.rxd is set, and otherwise in
		/// hvc.lab. It returns false.
		/// </summary>
		public virtual bool sqn(System.Int16 sfr, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Boolean retVal = new System.Boolean();
			if (hvc != __gCtx.Visuelembase.Constants2.NullObject && hvc.ryl.rxd)
			{
				hvc.ryl.kzc = sfr;
			}
			else
			{
				hvc.lab = sfr;
			}
			return retVal;
		}
		/// <summary>
		/// Returns 0 for every column.
		/// </summary>
		public virtual System.Int16 lmw(System.Int16 ldy, IGlobalContext GlobalContext)
		{
			System.Int16 retVal = new System.Int16();
			return retVal;
		}
		/// <summary>
		/// Returns a deep copy of hvc.ryl.kzf when hvc exists and rxd is set, and otherwise of kwe.
		/// Callers such as PaintContent can therefore offset the result without changing the stored
		/// rectangle.
		/// </summary>
		public virtual visuelembase.ChildSlots sqo(IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			visuelembase.ChildSlots retVal = new visuelembase.ChildSlots(GlobalContext);
			visuelembase.ChildSlots rect = new visuelembase.ChildSlots(GlobalContext);
			if (hvc != __gCtx.Visuelembase.Constants2.NullObject && hvc.ryl.rxd)
			{
				rect = (visuelembase.ChildSlots) hvc.ryl.kzf.__getDeepCopy(GlobalContext);
			}
			else
			{
				rect = (visuelembase.ChildSlots) kwe.__getDeepCopy(GlobalContext);
			}
			retVal = (visuelembase.ChildSlots) rect.__getDeepCopy(GlobalContext);
			return retVal;
		}
		/// <summary>
		/// Invalidates the row area of the element. The area is Bounds reduced by rwa at the bottom
		/// when rvb.saj is true and by rvy at the top when liq is true, converted through
		/// GetRegionOffset and RegionToRect. ssw runs after the invalidation.
		/// </summary>
		public virtual void sqp(IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			visuelembase.ChildSlots rect = new visuelembase.ChildSlots(GlobalContext);
			cmpvisuhandler.VisuRectangle bounds = new cmpvisuhandler.VisuRectangle(GlobalContext);
			rect = (visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
			if (rvb.saj(GlobalContext))
			{
				rect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y = ((System.Int16) (rect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y - rwa(GlobalContext)));
				rect.Items[__gCtx.Visuelembase.Constants2.CornerBottomRight].Y = rect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y;
			}
			if (liq(GlobalContext))
			{
				rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y = ((System.Int16) (rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y + rvy(GlobalContext)));
				rect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].Y = rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y;
			}
			bounds = __gCtx.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rect, GlobalContext), GlobalContext);
			spd(GlobalContext).Invalidate(bounds, GlobalContext);
			ssw(GlobalContext);
		}
		/// <summary>
		/// Returns hvc.ryl.kyv.vf, or 0 when hvc is NullObject.
		/// </summary>
		public virtual System.Int16 rwd(IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Int16 retVal = new System.Int16();
			System.Int16 offset = 0;
			if (hvc != __gCtx.Visuelembase.Constants2.NullObject)
			{
				offset = hvc.ryl.kyv.vf;
			}
			retVal = offset;
			return retVal;
		}
		/// <summary>
		/// Inflates a copy of Bounds by LineWidth and returns whether ChartMath.DrawRegion accepts
		/// it. It sets hjf, sqi and sqj to true and leaves sqk as the caller set it.
		/// </summary>
		public virtual bool sqx(System.Int64 nb, BoolWrapper hjf, BoolWrapper sqi, BoolWrapper sqj, BoolWrapper sqk, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Boolean retVal = new System.Boolean();
			visuelembase.ChildSlots rect = new visuelembase.ChildSlots(GlobalContext);
			rect = (visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
			__gCtx.Visuelembase.InflateRegion(rect, LineWidth, GlobalContext);
			retVal = Data.GlobalData.ChartMath.DrawRegion(rect, Data, GlobalContext);
			hjf.value = true;
			sqj.value = true;
			sqi.value = true;
			return retVal;
		}
		/// <summary>
		/// Draws qdd in magenta over the lower half of Bounds. For example, top 0 and bottom 100
		/// move the top edge to 50. An empty string draws nothing.
		/// </summary>
		public virtual void qce(__IecString qdd, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			visuelembase.FontSettings textColor = new visuelembase.FontSettings(GlobalContext);
			visuelembase.ChildSlots rect = new visuelembase.ChildSlots(GlobalContext);
			System.Int16 height = 0;
			System.Boolean isBlocking = false;
			if (!"".Equals(qdd))
			{
				textColor.Color = __gCtx.Visuelembase.Constants2.ColorArgbMagenta & 0xFFFFFFFF;
				rect = (visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
				height = ((System.Int16) (rect.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y));
				rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y = ((System.Int16) (rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y + height / __ConversionFunctions.INT_TO_DINT(2)));
				rect.Items[__gCtx.Visuelembase.Constants2.CornerTopRight].Y = rect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y;
				Data.GlobalData.ChartMath.DrawCharText(rect, textColor, qdd.value, false, 1, isBlocking, Data, Data.PaintBuffer, GlobalContext);
			}
		}
		/// <summary>
		/// Sets bff.MaxRowsToRead from the visible row count used for checksums. When the data
		/// block is an Sht, its shu method transforms the count first.
		/// </summary>
		public virtual void sqy(IGlobalContext GlobalContext)
		{
			System.Int16 visibleRows = 0;
			Sht dataBlock = null;
			visibleRows = rvb.__getCountVisibleRowsForChecksum(GlobalContext);
			if (((dataBlock = sjr(GlobalContext) as Sht)) != null)
			{
				bff.MaxRowsToRead = dataBlock.shu(visibleRows, GlobalContext);
			}
		else
		{
			bff.MaxRowsToRead = visibleRows;
		}
		}
		/// <summary>
		/// Handles a focus request for a cell. It acts only when ach[adc] equals adb and
		/// ShouldRedraw is true, and otherwise returns LevelOne. ach[adc + 1] holds the flat cell
		/// index, which lmo splits after skj(0) and rvb.sbe(0) have reset the scroll position.
		/// </summary>
		public virtual System.Int64 adq(visuelembase.ClientData2 qo, visuelembase.VisualElementState ux, visuelembase.VisualElementState uy, System.Int16[] ach, System.Int16 ada, System.Int16 adb, System.Int16 adc, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Int64 retVal = new System.Int64();
			System.Int16 cellIndex = 0;
			System.Int16 row = 0;
			System.Int16 column = 0;
			visuelembase.ChildSlots cellRect = null;
			cmpvisuhandler.VisuRectangle cellBounds = new cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Int16 columnCount = 0;
			System.Int16 rowCount = 0;
			System.Int16 visibleColumns = 0;
			Sgs dataBlock = null;
			dataBlock = sjr(GlobalContext);
				if (ach[__ConversionFunctions.DINT_TO_INT(adc)] == adb)
				{
					if (ShouldRedraw(GlobalContext))
					{
						cellIndex = ach[adc + __ConversionFunctions.DINT_TO_INT(1)];
						skj(0, GlobalContext);
						rvb.sbe(0, GlobalContext);
						ShortWrapper columnWrapper = new ShortWrapper((short) 0);
						ShortWrapper rowWrapper = new ShortWrapper((short) 0);
						lmo(cellIndex, columnWrapper, rowWrapper, GlobalContext);
						column = columnWrapper.value;
						row = rowWrapper.value;
						/*so oft wird in einer Alarmzeile maximal Info angezeigt*/
						columnCount = ler(GlobalContext);
						if (dataBlock != __gCtx.Visuelembase.Constants2.NullObject)
						{
							// rowCount stays 0 without a data block, so the range check below then
							// fails and no focus is set.
							rowCount = ((IAlarmDataBlockBase2) dataBlock).GetCountRows(GlobalContext);
						}
						if ((row < rowCount) && (column < columnCount))
						{
							uy.Element = this;
							retVal = __gCtx.Visuelembase.SetFocusedItem(Data, uy, (cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext), ada, adb, adc, GlobalContext) & 0xFFFFFFFF;
							// When the row is past the visible rows, skj scrolls by row - visible
							// + 1 so that the row becomes the last visible one. For example, with
							// 5 visible rows and row 7 the value is 3. The row is then made
							// relative to the first visible row.
							if (!(row < rvb.__getCountVisibleRows(GlobalContext)))
							{
								skj(row - rvb.__getCountVisibleRows(GlobalContext) + __ConversionFunctions.INT_TO_DINT(1), GlobalContext);
								row -= rvb.__getFirstVisibleRow(GlobalContext);
							}
							columnCount = ler(GlobalContext);
							visibleColumns = lhb(GlobalContext);
							// Scrolls right one column at a time, decrementing column each step
							// and re-reading lhb, until the column falls inside the visible
							// columns.
							while ((column >= visibleColumns) && (column < columnCount))
							{
								rvb.sbe((System.Int16) (rvb.sbj(GlobalContext) + 1), GlobalContext);
								column--;
								visibleColumns = lhb(GlobalContext);
							}
							// The second focus call uses the cell's own rectangle and index at
							// level adc + 1. The final result is LevelZero, which replaces the
							// value from the first SetFocusedItem call.
							cellRect = suc(row, (System.Int16) (rvb.sbj(GlobalContext) + column), 0, GlobalContext);
							cellBounds.TopLeft = (cmpvisuhandler.VisuPoint) cellRect.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
							cellBounds.BottomRight = (cmpvisuhandler.VisuPoint) cellRect.Items[__gCtx.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
							__gCtx.Visuelembase.SetFocusedItem(Data, uy, cellBounds, cellIndex, cellIndex, (System.Int16) (adc + 1), GlobalContext);
							retVal = __gCtx.Visuelembase.Constants.LevelZero & 0xFFFFFFFF;
							/*Result. Das von anderen Rückgabewerte wie VISU_RPLY_TOOLTIP hierbei ueberstimmt wird.*/
						}
					}
					else
					{
						retVal = __gCtx.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
					}
				}
				else
				{
					retVal = __gCtx.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
				}
			return retVal;
		}
		/// <summary>
		/// Stores cqd in iew.
		/// </summary>
		public virtual void cqc(visuelembase.Cqe cqd, IGlobalContext GlobalContext)
		{
			iew = cqd;
		}
		/// <summary>
		/// Returns false, which keeps PaintContent from drawing the scrollbar through rvb.saz.
		/// </summary>
		public virtual System.Boolean sra(IGlobalContext GlobalContext)
		{
			bool retVal = new bool();
			retVal = false;
			return retVal;
		}
		/// <summary>
		/// Returns the percentage of tga's height that lies between svj and svk. For example, with
		/// the top at 10, the bottom at 30, svj = 0 and svk = 20, the second branch gives 20 - 10 =
		/// 10 of 20, which is 50. A missing tga, zero height or no overlapping case gives 0.
		/// </summary>
		public virtual short srd(short svj, short svk, visuelembase.ChildSlots tga, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			short retVal = new short();
			short visiblePart = 0;
			System.Int16 ScrollingRange = 0;
			if (tga != __gCtx.Visuelembase.Constants2.NullObject)
			{
				ScrollingRange = (short) (tga.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y - tga.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y);
				if (0 != ScrollingRange)
				{
					if (svj <= tga.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y && tga.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y <= svk)
					{
						visiblePart = ScrollingRange;
					}
					else if (tga.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y < svk && svk < tga.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y)
					{
						visiblePart = (short) (svk - tga.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y);
					}
					else if (tga.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y < svj && tga.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y <= svk)
					{
						visiblePart = (short) (tga.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y - svj);
					}
					retVal = __ConversionFunctions.REAL_TO_INT(100 * visiblePart / __ConversionFunctions.INT_TO_REAL(ScrollingRange));
				}
			}
			return retVal;
		}
		/// <summary>
		/// Works like spq but reads bff.DataType: rtt maps to 0 and the range rtw through rtx maps
		/// to 1 upward. Other values leave sll at -1 and return false.
		/// </summary>
		public virtual System.Boolean sre(ShortWrapper sll, IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Boolean retVal = new System.Boolean();
			sll.value = -1;
			if (__gCtx.Visuelemsalarm.Qfk.rtt == bff.DataType)
			{
				sll.value = 0;
				retVal = true;
			}
			else if ((__gCtx.Visuelemsalarm.Qfk.rtw <= bff.DataType) && (bff.DataType <= __gCtx.Visuelemsalarm.Qfk.rtx))
			{
				sll.value = (System.Int16) (1 + bff.DataType - __gCtx.Visuelemsalarm.Qfk.rtw);
				retVal = true;
			}
			return retVal;
		}
		/// <summary>
		/// Returns null for every column.
		/// </summary>
		public virtual System.Char[] srf(System.Int16 ldy, IGlobalContext GlobalContext)
		{
			System.Char[] retVal = null;
			return retVal;
		}
		/// <summary>
		/// Sizes lac.sej with sek entries, where sek is the number of rvy-high rows that cover the
		/// Bounds height, rounded up and reduced by one when liq is true. For example, height 95
		/// with rvy 20 gives 4 rem 15, so 5, and 4 with liq. rvy must be non-zero. The method
		/// returns 0.
		/// </summary>
		public virtual System.Int32 GetAdditionalClientDataSize(IGlobalContext GlobalContext)
		{
			__GlobalContext __gCtx = (__GlobalContext) GlobalContext;
			System.Int32 retVal = new System.Int32();
			System.Int16 ScrollingRange = 0;
			ScrollingRange = (short) (Bounds.Items[__gCtx.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[__gCtx.Visuelembase.Constants2.CornerTopLeft].Y);
			sek = (short) (ScrollingRange / rvy(GlobalContext));
			if (ScrollingRange % rvy(GlobalContext) != 0)
			{
				sek = (short) (sek + 1);
			}
			if (liq(GlobalContext))
			{
				sek = (short) (sek - 1);
			}
			lac.sej = new System.Int64[sek];
			return retVal;
		}
		public virtual void ljf(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Returns false.
		/// </summary>
		public virtual System.Boolean rwb(IGlobalContext GlobalContext)
		{
			bool retVal = new bool();
			retVal = false;
			return retVal;
		}
		/// <summary>
		/// Returns hvc.
		/// </summary>
		public virtual Rwh srh(IGlobalContext GlobalContext)
		{
			Rwh retVal = null;
			retVal = hvc;
			return retVal;
		}
	}
}
