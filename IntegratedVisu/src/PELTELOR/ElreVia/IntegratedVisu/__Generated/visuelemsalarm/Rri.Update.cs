/*
 * Keeps an alarm table element in sync with its alarm data block: it repaints only the cells whose
 * alarms changed, redraws the column headers, works out scroll positions from per-row line counts,
 * and acknowledges alarms from touch input. Each row pass gets the data block from sjr and walks
 * the visible window from rvb.__getFirstVisibleRow2 to rvb.mwh, using a zero-based row offset
 * inside that window. sud records a masked hash per visible row in lac.sej (only rows below sek).
 * ssu compares against those hashes, invalidates the changed cells and writes the new hashes back.
 * Initialize sets sbs to 17, which later selects the text-length and text-drawing mode in stc;
 * lja, sul and suh read and write scroll and row state held in hvc.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
	
	
	public partial class Rri: PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, Cqb, IElementLayoutHandler, Rvp, Ix, IClientManagerListener, IElementHost, Hqh
	{
		/// <summary>
		/// Updates the visualization element.
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void ssu(IGlobalContext GlobalContext) 
		{
			// The cast to __GlobalContext gives access to the module services (Visuelembase,
			// Alarmmanager, Stringutils); a context of another runtime type throws
			// InvalidCastException here.
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			ChildSlots cellRect = null;
			VisuRectangle renderElement = new VisuRectangle(GlobalContext);
			int rowIterator = (int)(0);
			short row = (short)(0);
			short column = (short)(0);
			IAlarmMetaObjectStub3 alarmStub = null;
			Sik internalStub = null;
			bool isInternalStub = (bool)(false);
			bool columnChanged = (bool)(false);
			short columnId = (short)(0);
			long alarmHash = (long)(0L);
			bool alarmChanged = (bool)(false);
			Sgs dataBlock = null;
			// A direct cast, so a data block of a type other than Sgs throws here rather than
			// reaching the null check below.
			dataBlock = (Sgs)(sjr(GlobalContext));
			// Both the data block and the hash array lac.sej must exist, because the loop below
			// reads and writes lac.sej; otherwise nothing is invalidated.
			if (! (object.ReferenceEquals(dataBlock, __globalContext.Visuelembase.Constants2.NullObject)) && (lac.sej != __globalContext.Visuelembase.Constants2.NullObject))
			{
				if (((IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext))
				{
					row = (short)(0);
					// rowIterator only counts the window size; the offset passed to the data block
					// is row. With a first visible row of 10 and mwh of 14 the loop runs five
					// times, with row going from 0 to 4.
					for (rowIterator = (int)(rvb.__getFirstVisibleRow2(GlobalContext)); rowIterator <= rvb.mwh(GlobalContext); rowIterator++)
					{
						if (((IAlarmDataBlock2)(dataBlock)).IsValidIndex(row, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext))
						{
							alarmStub = ((IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(row, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext);
							// Masking with 4294967295 keeps the low 32 bits, so the hash compares
							// as an unsigned 32-bit value; for example -1 becomes 4294967295. The
							// same mask is applied wherever lac.sej is written, so equal alarms
							// give equal values.
							alarmHash = (long)((sqd(alarmStub, GlobalContext)) & 4294967295L);
							// Rows at or beyond sek have no slot in lac.sej and always count as
							// changed. The short-circuit || also keeps the array index below sek.
							alarmChanged = (bool)((row >= sek) || (lac.sej[(int)(row)] != alarmHash));
							// Only stubs of type Sik can be checked column by column through sjn;
							// any other stub makes every shown column count as changed.
							isInternalStub = (bool)(!((internalStub = (object)(alarmStub) as Sik) == null));
							column = (short)(rvb.sbj(GlobalContext));
							// Columns run from rvb.sbj up to ldl - 1, and lmp filters out the ones
							// that are not shown.
							while (column <= ldl - 1)
							{
								if (lmp(column, GlobalContext))
								{
									columnId = (short)(ssn(column, GlobalContext));
									if (isInternalStub)
									{
										columnChanged = (bool)(sjn(columnId, internalStub, GlobalContext));
									}
									
									else
									{
										columnChanged = (bool)(true);
									}
									
									// A cell is repainted when its row hash changed, when its
									// column reports a change, or when its column id is 6, which
									// is repainted on every pass.
									if ((alarmChanged || columnChanged) || (columnId == 6))
									{
										// The cell rectangle is turned into a region offset and
										// then into a screen rectangle before it is handed to the
										// invalidation target returned by spd.
										cellRect = (ChildSlots)(suc((short)(row), (short)(column), (short)(0), GlobalContext));
										renderElement = (VisuRectangle)(__globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(cellRect, GlobalContext), GlobalContext));
										spd(GlobalContext).Invalidate(renderElement, GlobalContext);
									}
									
								}
								
								column = (short)(column + 1);
							}
							// The new hash is stored only after every column of the row has been
							// checked, so the next pass compares against this state.
							if (row < sek)
							{
								lac.sej[(int)(row)] = (long)((alarmHash) & 4294967295L);
							}
						}
						
						// row advances even when the index is invalid, which keeps it aligned with
						// rowIterator.
						row = (short)(row + 1);
					}
				}
				
				// The non-short-circuit & evaluates rwb, HasAlarms and slz every time; only when
				// rwb is false, alarms exist and slz is true is the touch control area repainted
				// through ssw.
				if ((!(rwb(GlobalContext)) & ((IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext)) & (slz(GlobalContext)))
				{
					ssw(GlobalContext);
				}
				
			}
			
		}
		
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual short rvx(short row,short column,IGlobalContext GlobalContext)
		{
			short rvx = (short)0;
			
			return rvx;
		}
		
		/// <summary>
		/// Calculates the first table row to be displayed and the number of the rows to be cut off at the secend line, if too many entries have to be displayed on the secend line of the first row.
		/// </summary>
		/// <param name='scrollValue'>Monitored scrollvalue</param>
		/// <param name='firstRow'>Corrected scrollvalue for the first line. (Start value = scrollvalue)</param>
		/// <param name='cutLines'>Number of the lines of the first row that are cut off.</param>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void ssv(int scrollValue,ShortWrapper firstRow,ShortWrapper cutLines,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			short row = (short)(0);
			short overflow = (short)(0);
			short lineSum = (short)(0);
			
			// firstRow defaults to the raw scroll value, and cutLines is left as passed unless a
			// row below matches.
			firstRow.value = (short)((scrollValue));
			// The line-based correction applies only when multi-touch is enabled and msg returns
			// true.
			if (((__globalContext.Visuelembase.IsMultiTouchEnabled(GlobalContext)) & (msg(GlobalContext))))
			{
				row = (short)(0);
				// The loop sums the line counts lmw of each row; the first row whose running sum
				// passes scrollValue becomes the first row. Example: line counts 2, 3, 1 and
				// scrollValue 4 give sums 2 then 5, so firstRow is 1 and cutLines is 3 - 1 = 2,
				// the two lines of row 1 that are scrolled away.
				while (row <= ler(GlobalContext) - 1)
				{
					lineSum = (short)((lineSum + (lmw(row, GlobalContext))));
					overflow = (short)((lineSum - scrollValue));
					if (overflow > 0)
					{
						firstRow.value = (short)(row);
						// overflow is the number of lines of this row still shown, so the row's
						// line count minus overflow gives the lines cut off at its top.
						cutLines.value = (short)((lmw(row, GlobalContext) - overflow));
						break;
						
					}
					
					row = (short)(row + 1);
				}
				
			}
			
		}
		
		/// <summary>
		/// Shows or removes the touch control elements
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void ssw(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			ChildSlots rect = new ChildSlots(GlobalContext);
			VisuRectangle renderElement = new VisuRectangle(GlobalContext);
			
			// A deep copy is taken so that the region conversion below cannot change the rectangle
			// held by rvb.sak(...).amh.
			rect = (ChildSlots)(rvb.sak(GlobalContext).amh.__getDeepCopy(GlobalContext));
			renderElement = (VisuRectangle)(__globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rect, GlobalContext), GlobalContext));
			// The rectangle is inflated by 1 on each side so that the border of the touch control
			// area is repainted as well.
			__globalContext.Visuelembase.InflateRect(renderElement, (short)(1), GlobalContext);
			spd(GlobalContext).Invalidate(renderElement, GlobalContext);
		}
		
		/// <summary>
		/// Calculates the number of the first table row to be displayed
		/// </summary>
		/// <param name='scrollValue'>Monitored scrollvalue</param>
		/// <param name='lineCount'>Number of the lines</param>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual short ssy(short scrollValue,short lineCount,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			short result = (short)(0);
			short row = (short)(0);
			bool found = (bool)(false);
			Sgs dataBlock = null;
			short rowCount = (short)(0);
			
			dataBlock = (Sgs)(sjr(GlobalContext));
			// The row count bounds the search; if scrollValue stays positive through row rowCount,
			// found remains false and 0 is returned.
			rowCount = (short)(((IAlarmDataBlockBase2)(dataBlock)).GetCountRows(GlobalContext));
			while ((row <= rowCount) && (! found))
			{
				if (scrollValue > 0)
				{
					// Each row uses up lineCount times its line span from tgb. Example: lineCount
					// 1, spans 2, 2, 1 and scrollValue 3 give 1 after row 0 and -1 after row 1;
					// the next pass finds the value not positive and steps back to row 1, the row
					// that holds the scroll position.
					scrollValue = (short)(scrollValue - (lineCount) * (__Predefined.__ConversionFunctions.USINT_TO_INT(__globalContext.Visuelemsalarm.tgb(dataBlock, (short)(row), (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext))));
					row = (short)(row + 1);
				}
				
				else
				{
					found = (bool)(true);
					// The row counter has already moved one past the row that used up the scroll
					// value, so it is stepped back.
					row = (short)(row - 1);
				}
				
			}
			
			if (found)
			{
				result = (short)(row);
			}
			
			else
			{
				result = (short)(0);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Draws the column headers of the table.
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void stc(long renderContext,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			short column = (short)(0);
			ChildSlots headerRect = new ChildSlots(GlobalContext);
			short textFlags = (short)(0);
			short width = (short)(0);
			char[] headerText;
			int textLength = (int)(0);
			TextStyle fontStyle = new TextStyle(GlobalContext);
			FrameColorSet frameStyle = new FrameColorSet(GlobalContext);
			RenderTarget renderer = null;
			bool drawOption = (bool)(false);
			
			// Outside the running state, a header area narrower than 50 after subtracting ljh is
			// not drawn at all. The width is the top-right X minus the top-left X of Bounds.
			if (! __globalContext.Visuelembase.Commands.IsRunning)
			{
				width = (short)((Bounds.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X - Bounds.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].X));
				if (lkt(GlobalContext))
				{
					width = (short)(width - (ljh(GlobalContext)));
					if (width < 50)
					{
						return;
					}
					
				}
				
			}
			
			// Headers are drawn only when liq returns true. shp and spj bracket the whole loop
			// with the same argument 1, so any new exit path inside the loop must still reach spj.
			if (liq(GlobalContext))
			{
				renderer = (RenderTarget)(Data.PaintBuffer);
				shp(renderer, (short)(1), renderContext, GlobalContext);
				column = (short)(rvb.sbj(GlobalContext));
				while (column <= ldl - 1)
				{
					if (lmp(column, GlobalContext))
					{
						headerRect = (ChildSlots)(ssj(column, GlobalContext));
						// Headers for which rb returns false for this render context are skipped.
						if (rb(headerRect, renderContext, GlobalContext))
						{
							// The frame colors are deep-copied so that the per-column color
							// override below does not change the style returned by hxq.idd.
							frameStyle = (FrameColorSet)(hxq.idd(GlobalContext).__getDeepCopy(GlobalContext));
							if (__globalContext.Visuelembase.Commands.IsRunning)
							{
								if (spl(column, GlobalContext))
								{
									// At runtime, a column for which spl is true gets its frame
									// color from smd, masked to 32 bits like the other colors.
									frameStyle.tw = (long)(((smd(column, frameStyle.tw, GlobalContext))) & 4294967295L);
								}
								
							}
							
							__globalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(headerRect, false, true, false, true, Data, frameStyle, false, GlobalContext);
							// Columns without their own alignment from llq use text flag 1.
							if (llq(column, GlobalContext))
							{
								textFlags = (short)(lse(column, GlobalContext));
							}
							
							else
							{
								textFlags = (short)(1);
							}
							
							headerText = srf(column, GlobalContext);
							// sbs is set to 17 in Initialize; that value selects esg instead of
							// eba for the length, and the same test is passed to DrawCharText so
							// that the length and the drawing use one text mode.
							if (sbs == 17)
							{
								textLength = (int)(__globalContext.Stringutils.esg(headerText, GlobalContext));
							}
							
							else
							{
								textLength = (int)(__globalContext.Stringutils.eba(headerText, GlobalContext));
							}
							
							// An empty column title falls back to the text ssi returns for the
							// column id from ssn.
							if (! (textLength > 0))
							{
								headerText = ssi(ssn(column, GlobalContext), GlobalContext);
							}
							
							// The font style is also deep-copied, so the per-column font color
							// from sou stays local to this header.
							fontStyle = (TextStyle)(hxq.sad(GlobalContext).__getDeepCopy(GlobalContext));
							if (__globalContext.Visuelembase.Commands.IsRunning)
							{
								if (soq(column, GlobalContext))
								{
									fontStyle.Font.Color = (long)(((sou(column, fontStyle.Font.Color, GlobalContext))) & 4294967295L);
								}
								
							}
							
							// Bit 4 is always added to the column's flags; for example the default
							// flag 1 becomes 5.
							Data.GlobalData.ChartMath.DrawCharText(headerRect, fontStyle.Font, headerText, sbs == 17, (short)(textFlags | 4), drawOption, Data, Data.PaintBuffer, GlobalContext);
							// When snu is true and this column's id equals hvc.rwi, som draws an
							// extra mark into the same header rectangle using the same flags.
							if ((snu(GlobalContext)) & (ssn(column, GlobalContext) == hvc.rwi))
							{
								som(headerRect, textFlags, GlobalContext);
							}
							
						}
						
					}
					
					column = (short)(column + 1);
				}
				
				spj(renderer, (short)(1), GlobalContext);
			}
			
		}
		
		/// <summary>
		/// Used the FB textlib to replace the placeholders by the corresponding data
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual bool sub(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			bool result = (bool)(false);
			Plf textBuffer = new Plf(0, 29L, GlobalContext);

			// The same buffer is passed as both the first and second text argument, with its nlk
			// field as the third.
			__globalContext.Alarmmanager.ReplaceAlarmPlaceholdersConverted(
				textBuffer, 
				textBuffer, 
				null, 
				textBuffer.nlk, 
				"r", 
				0, 
				"",
				GlobalContext);
			return result;
		}
		
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual ChildSlots suc(short row,short column,short flags,IGlobalContext GlobalContext)
		{
			ChildSlots result = (ChildSlots)(null);
			
			return result;
		}
		
		/// <summary>
		/// Stores the state of the visible alarms to detect changes.
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void sud(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			int rowIterator = (int)(0);
			short row = (short)(0);
			IAlarmMetaObjectStub3 alarmStub = null;
			Sgs dataBlock = null;
			dataBlock = (Sgs)(sjr(GlobalContext));
			// This guard is the same as in ssu, so both methods work on the same rows and slots of
			// lac.sej.
			if (! (object.ReferenceEquals(dataBlock, __globalContext.Visuelembase.Constants2.NullObject)) && ! (lac.sej == __globalContext.Visuelembase.Constants2.NullObject))
			{
				if (((IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext))
				{
					row = (short)(0);
					// The window walk matches ssu, so the hash stored for each row offset here is
					// the one ssu compares against on its next pass.
					for (rowIterator = (int)(rvb.__getFirstVisibleRow2(GlobalContext)); rowIterator <= rvb.mwh(GlobalContext); rowIterator++)
					{
						if (((IAlarmDataBlock2)(dataBlock)).IsValidIndex(row, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext))
						{
							alarmStub = ((IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(row, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext);
							if (row < sek)
							{
								// The same 32-bit mask as in ssu is applied so that an unchanged
								// alarm compares equal on the next pass.
								lac.sej[(int)(row)] = (long)((sqd(alarmStub, GlobalContext)) & 4294967295L);
							}
							
						}
						
						row = (short)(row + 1);
					}
					
				}
				
			}
			
		}
		
		/// <summary>
		/// Creates the render element for the background of the element.
		/// </summary>
		/// <param name='parentElement'></param>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void sue(VisuRectangle parentElement,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			ChildSlots rect = new ChildSlots(GlobalContext);
			VisuRectangle renderElement = new VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint offset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			// When hvc.ryl.rxd is set, the rectangle comes from sqo and is passed to Br together
			// with the negated top-left coordinates; otherwise the element Bounds are used.
			if (hvc.ryl.rxd)
			{
				rect = (ChildSlots)(sqo(GlobalContext).__getDeepCopy(GlobalContext));
				__globalContext.Visuelembase.Br(rect, (short)(-(rect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].X)), (short)(-(rect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].Y)), GlobalContext);
			}
			
			else
			{
				rect = (ChildSlots)(Bounds.__getDeepCopy(GlobalContext));
			}
			
			renderElement = (VisuRectangle)(__globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rect, GlobalContext), GlobalContext));
			// Inflating by 1 makes the repainted area include the outline of the background.
			__globalContext.Visuelembase.InflateRect(renderElement, (short)(1), GlobalContext);
			// With hvc.ryl.rxd set, a positive top-left corner is moved to 0 while the size is
			// kept; negative coordinates are left as they are. Example: (5,-3)-(40,20) gets offset
			// (-5,0) and becomes (0,-3)-(35,20).
			if (hvc.ryl.rxd)
			{
				if (renderElement.TopLeft.X > 0)
				{
					offset.X = (short)(-(renderElement.TopLeft.X));
				}
				
				if (renderElement.TopLeft.Y > 0)
				{
					offset.Y = (short)(-(renderElement.TopLeft.Y));
				}
				
				renderElement.TopLeft.X = (short)(renderElement.TopLeft.X + offset.X);
				renderElement.TopLeft.Y = (short)(renderElement.TopLeft.Y + offset.Y);
				renderElement.BottomRight.X = (short)(renderElement.BottomRight.X + offset.X);
				renderElement.BottomRight.Y = (short)(renderElement.BottomRight.Y + offset.Y);
			}
			
			// A parent rectangle, when given, clips the area so that no more than the overlap is
			// repainted.
			if (! (object.ReferenceEquals(parentElement, __globalContext.Visuelembase.Constants2.NullObject)))
			{
				renderElement = (VisuRectangle)(__globalContext.Visuelembase.IntersectRects(renderElement, parentElement, GlobalContext));
			}
			
			spd(GlobalContext).Invalidate(renderElement, GlobalContext);
		}
		
		public virtual void lrv(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Creates fullscreen renderelements.
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void suh(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			ChildSlots rowRect = new ChildSlots(GlobalContext);
			ChildSlots cellRect = null;
			VisuRectangle renderElement = new VisuRectangle(GlobalContext);
			short row = (short)(0);
			int rowIterator = (int)(0);
			int selectedRow = (int)(0);
			int markedRow = (int)(0);
			Sgs dataBlock = null;
			dataBlock = (Sgs)(sjr(GlobalContext));
			if (! (object.ReferenceEquals(dataBlock, __globalContext.Visuelembase.Constants2.NullObject)))
			{
				if (((IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext))
				{
					// Both indexes are turned into offsets inside the visible window. Example:
					// selection 12 with first visible row 10 gives offset 2.
					selectedRow = (int)(sqb(GlobalContext) - (rvb.__getFirstVisibleRow2(GlobalContext)));
					markedRow = (int)(hvc.nqw.rwn - (rvb.sbb(GlobalContext)));
					row = (short)(0);
					for (rowIterator = (int)(rvb.__getFirstVisibleRow2(GlobalContext)); rowIterator <= rvb.mwh(GlobalContext); rowIterator++)
					{
						// Only the selected row and the marked row are repainted; every other
						// visible row is left alone.
						if ((selectedRow == row) || (markedRow == row))
						{
							// The cell of column 0 supplies the row's left edge, top and bottom;
							// the right edge is widened below to the right edge of Bounds.
							cellRect = (ChildSlots)(suc((short)(row), (short)(0), (short)(0), GlobalContext));
							rowRect = (ChildSlots)(cellRect.__getDeepCopy(GlobalContext));
							rowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X = (short)(Bounds.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X);
							rowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].X = (short)(Bounds.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].X);
							// When rvb.sbd and lpu are both true, rwa is taken off the right edge.
							// Both right corners then use the reduced top-right X.
							if ((rvb.sbd(GlobalContext)) && (lpu(GlobalContext)))
							{
								rowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X = (short)((rowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X) - (rwa(GlobalContext)));
								rowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].X = (short)(rowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X);
							}
							
							renderElement = (VisuRectangle)(__globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rowRect, GlobalContext), GlobalContext));
							spd(GlobalContext).Invalidate(renderElement, GlobalContext);
						}
						
						row = (short)(row + 1);
					}
					
				}
				
			}
			
		}
		
		public virtual void sul(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			Sgs dataBlock = null;
			IAlarmMetaObjectStub3 alarmStub = null;
			IAlarmMetaObjectStubSupportsMultiline multilineStub = null;
			int index = (int)(0);
			short row = (short)(0);
			short rowSpan = (short)(0);
			bool lastPage = (bool)(false);
			short lineSum = (short)(0);
			int alarmCount = (int)(0);
			int firstRow = (int)(0);
			int lastRow = (int)(0);
			
			dataBlock = (Sgs)(sjr(GlobalContext));
			if (! (object.ReferenceEquals(dataBlock, __globalContext.Visuelembase.Constants2.NullObject)))
			{
				if (((IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext))
				{
					// A change in the alarm count from sgt is stored in hvc.rzh, and sew is set to
					// 2 when it happens.
					alarmCount = (int)(dataBlock.sgt(GlobalContext));
					if (hvc.rzh != alarmCount)
					{
						hvc.rzh = (int)(alarmCount);
						sew = (short)(2);
					}
					
					// The view counts as the last page when the first visible row is at least
					// alarmCount minus snw. Example: 30 alarms, snw 10, first visible row 20 gives
					// true.
					lastPage = (bool)(rvb.__getFirstVisibleRow2(GlobalContext) >= alarmCount - (snw(GlobalContext)));
					firstRow = (int)(rvb.__getFirstVisibleRow2(GlobalContext));
					lastRow = (int)(rvb.mwh(GlobalContext));
					// When all alarms fit within snw, the last row is clipped to the final alarm
					// index instead of rvb.mwh.
					if ((alarmCount > 0) && (alarmCount <= snw(GlobalContext)))
					{
						lastRow = (int)(alarmCount - 1);
					}
					
					// When slz is true, every alarm, not just the visible ones, gets its row span
					// from sln. The offset 0 is passed as first visible row, so row equals the
					// absolute index; row starts at -1 because it is incremented before use.
					if (slz(GlobalContext))
					{
						row = (short)(-1);
						for (index = (int)(0); index <= alarmCount - 1; index++)
						{
							row = (short)(row + 1);
							if (((IAlarmDataBlock2)(dataBlock)).IsValidIndex(row, (short)(0), GlobalContext))
							{
								alarmStub = ((IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(row, (short)(0), GlobalContext);
								rowSpan = (short)(sln(alarmStub, GlobalContext));
								if ((multilineStub = (object)(alarmStub) as IAlarmMetaObjectStubSupportsMultiline) != null)
								{
									// Only stubs that support multiline store the span; the INT
									// value is narrowed to USINT.
									multilineStub.__setRowSpan(__Predefined.__ConversionFunctions.INT_TO_USINT(rowSpan), GlobalContext);
								}
								
							}
							
						}
						
					}
					
					// On the last page hvc.ryd becomes the first visible row plus the summed line
					// spans of the visible rows. Example: first row 20, rows 20 to 29 with spans
					// of 1 except one of 3, gives 20 + 12 = 32. On other pages hvc.ryd is the
					// alarm count.
					if (lastPage)
					{
						lineSum = (short)(0);
						row = (short)(-1);
						for (index = (int)(firstRow); index <= lastRow; index++)
						{
							row = (short)(row + 1);
							rowSpan = (short)(__globalContext.Visuelemsalarm.tgb(dataBlock, (short)(row), (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext));
							lineSum = (short)(lineSum + rowSpan);
						}
						
						hvc.ryd = (int)(rvb.__getFirstVisibleRow2(GlobalContext) + lineSum);
					}
					
					else
					{
						hvc.ryd = (int)(alarmCount);
					}
					
				}
				
			}
			
		}
		
		/// <summary>
		/// Saves the current firstVisibleRow to Alarmtable.FirstVisibleAlarmRow.
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void sum(IGlobalContext GlobalContext)
		{
			Sht dataBlock = null;
			
			// The as-test leaves the stored first visible row unchanged when the data block is not
			// an Sht.
			if ((dataBlock = (object)(sjr(GlobalContext)) as Sht) != null)
			{
				dataBlock.__setFirstVisibleRow2((int)(rvb.__getFirstVisibleRow2(GlobalContext)), GlobalContext);
			}
			
		}
		
		/// <summary>
		/// Initializes visu element.
		/// </summary>
		/// <param name='visualisation'>Reference on the visualisation the visuelement is placed on.</param>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public override bool Initialize(IVisualisationIEC visualisation,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			bool result = (bool)(false);
			short registrationResult = (short)(0);
			
			// Visualisation is set first because the ElementCall invocations below pass it along.
			Visualisation = (IVisualisationIEC)(visualisation);
			soj(GlobalContext);
			sbs = (long)(17L);
			// At runtime with a handler from shr, three calls are made in this order with CallType
			// kwy, qfq and then rtn. The same bff object is reused, so IsFlagB is cleared before
			// the third call and stays cleared afterwards.
			if (__globalContext.Visuelembase.Commands.IsRunning & ! (object.ReferenceEquals(shr(GlobalContext), __globalContext.Visuelembase.Constants2.NullObject)))
			{
				bff.CallType = (int)(__globalContext.Visuelemsalarm.Qfk.kwy);
				shr(GlobalContext).ElementCall(this, Visualisation, bff, GlobalContext);
				bff.CallType = (int)(__globalContext.Visuelemsalarm.Qfk.qfq);
				shr(GlobalContext).ElementCall(this, Visualisation, bff, GlobalContext);
				bff.IsFlagB = (bool)(false);
				bff.CallType = (int)(__globalContext.Visuelemsalarm.Qfk.rtn);
				shr(GlobalContext).ElementCall(this, Visualisation, bff, GlobalContext);
			}
			
			// At runtime the hash store lac is initialized and both skj and rvb.sbe are reset to 0
			// before any row pass uses them.
			if (__globalContext.Visuelembase.Commands.IsRunning)
			{
				lac.Initialize(GlobalContext);
				skj((short)(0), GlobalContext);
				rvb.sbe((short)(0), GlobalContext);
			}
			
			if (hwv == -1)
			{
				hwv = (int)(0);
				if (hwv == -1)
				{
					__globalContext.Visuelembase.LogMessage(
						new __IecString(85, "Visu.VisuFbElemAlarmTabularElement.Initialize: Registering clientspecific data failed"),
						__globalContext.Cmplog.EventFlags.FlagC,
						GlobalContext);
				}
				
			}
			
			if (qbi == -1)
			{
				if (registrationResult > 0)
				{
					qbi = (int)(0);
					if (qbi == -1)
					{
						__globalContext.Visuelembase.LogMessage(
							new __IecString(85, "Visu.VisuFbElemAlarmTabularElement.Initialize: Registering clientspecific data failed"),
							__globalContext.Cmplog.EventFlags.FlagC,
							GlobalContext);
					}
					
				}
				
			}
			
			// ly runs only when both Position.Extra1 and Position.Extra2 are nonzero.
			if (! (Position.Extra2 == 0) & ! (Position.Extra1 == 0))
			{
				ly(GlobalContext);
			}
			
			srr(GlobalContext);
			return result;
		}
		
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual short lsd(short column,ChildSlots cellRect,short start,short lineCount,short limit,BoolWrapper changed,IGlobalContext GlobalContext)
		{
			short result = (short)0;
			
			return result;
		}
		
		/// <summary>
		/// Gets the number of the rows of the alarm data.
		/// </summary>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual short rwf(IGlobalContext GlobalContext)
		{
			short result = (short)0;
			Sgs dataBlock = null;
			
			dataBlock = (Sgs)(sjr(GlobalContext));
			// The data block row count is narrowed to short.
			result = (short)(((IAlarmDataBlockBase2)(dataBlock)).GetCountRows(GlobalContext));
			return result;
		}
		
		/// <summary>
		/// Changes the view in the vertical direction to the passed row.
		/// </summary>
		/// <param name='lines'></param>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void lja(short lines,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			short row = (short)(0);
			short remaining = (short)(0);
			short rowDelta = (short)(0);
			short rowHeight = (short)(0);
			short firstRow = (short)(0);
			
			// remaining is the requested line movement plus the current leftover from rwd; a
			// positive value moves down and a negative value moves up.
			remaining = (short)(lines + (rwd(GlobalContext)));
			// Without hvc, the walk starts at row 0 and the row position in hvc.rws.kyr is not
			// updated.
			if (! (object.ReferenceEquals(hvc, __globalContext.Visuelembase.Constants2.NullObject)))
			{
				firstRow = (short)(__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kyr));
			}
			
			if (remaining > 0)
			{
				// Moving down consumes whole rows while enough lines remain. Example: 5 lines with
				// row heights 2, 2, 3 use rows of 2 and 2, stop at the 3, and leave rowDelta 2
				// with remaining 1.
				for (row = (short)(firstRow); row <= ler(GlobalContext) - 1; row++)
				{
					rowHeight = (short)(lmw(row, GlobalContext));
					if (remaining >= rowHeight)
					{
						remaining = (short)(remaining - (rowHeight));
						rowDelta = (short)(rowDelta + 1);
					}
					
					else
					{
						break;
						
					}
					
				}
				
			}
			
			else
			{
				if (remaining < 0)
				{
					// Moving up adds back the heights of earlier rows until remaining is no longer
					// negative. Example: -3 with previous heights 2 and 2 becomes -1 and then 1,
					// giving rowDelta -2 with remaining 1.
					for (row = (short)(firstRow - 1); row >= 0; row--)
					{
						remaining = (short)(remaining + (lmw(row, GlobalContext)));
						rowDelta = (short)(rowDelta - 1);
						if (! (remaining < 0))
						{
							break;
						}
						
					}
					
				}
				
			}
			
			if (! (object.ReferenceEquals(hvc, __globalContext.Visuelembase.Constants2.NullObject)))
			{
				// The first row moves by the number of whole rows crossed, and rvw keeps the lines
				// left inside the new first row; a remaining value of 0 moves nothing and passes
				// 0.
				hvc.rws.kyr = (int)(rowDelta + hvc.rws.kyr);
			}
			
			rvw(remaining, GlobalContext);
		}
		
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual long ComputeHitMask(ClientData2 eventInfo,VisualElementState startPoint,VisualElementState endPoint,long eventType,long eventParam,short[] data,IVisualElementIEC element,short param1,short param2,short param3,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			long result = (long)0;
			
			// The default mask is LevelOne. StatusNine events go to adq, StatusSixteen events keep
			// the default, and every other event type goes to ads; each result is masked to 32
			// bits.
			result = (long)((__globalContext.Visuelembase.Constants.LevelOne) & 4294967295L);
			if (eventType == __globalContext.Visuelembase.Constants.StatusNine)
			{
				result = (long)((adq(eventInfo, startPoint, endPoint, data, param1, param2, param3, GlobalContext)) & 4294967295L);
			}
			
			else
			{
				if (! (eventType == __globalContext.Visuelembase.Constants.StatusSixteen))
				{
					result = (long)((ads(eventInfo, startPoint, endPoint, eventType, eventParam, param1, param2, param3, GlobalContext)) & 4294967295L);
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Processing of touch control.
		/// </summary>
		/// <param name='acknowledgeSelected'></param>
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual void svn(bool acknowledgeSelected,IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
			int rowIterator = (int)(0);
			int row = (int)(0);
			IAlarmMetaObjectStub3 alarmStub = null;
			short selectedIndex = (short)(0);
			Suq notifyingStub = null;
			bool notify = (bool)(false);
			AlarmTableElementCallParam callEvent = new AlarmTableElementCallParam(GlobalContext);
			short top = (short)(0);
			short bottom = (short)(0);
			ChildSlots cellRect = null;
			Sgs dataBlock = null;
			bool found = (bool)(false);
			int firstAcknowledgedRow = (int)(0);
			
			dataBlock = (Sgs)(sjr(GlobalContext));
			// The whole method needs the running state and a handler from shr; sjp and ssd run in
			// that case even when rwb blocks acknowledging.
			if (__globalContext.Visuelembase.Commands.IsRunning & ! (object.ReferenceEquals(shr(GlobalContext), __globalContext.Visuelembase.Constants2.NullObject)))
			{
				if (! (rwb(GlobalContext)))
				{
					if ((smf(GlobalContext)))
					{
						// Acknowledging the selection needs smf, a selection other than -1 and
						// acknowledgeSelected. The selection is converted from an absolute row to
						// a window offset before the stub is fetched.
						if (! (sqb(GlobalContext) == -1) && acknowledgeSelected)
						{
							selectedIndex = (short)(__Predefined.__ConversionFunctions.DINT_TO_INT(sqb(GlobalContext) - rvb.__getFirstVisibleRow2(GlobalContext)));
							alarmStub = ((IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(selectedIndex, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext);
							alarmStub.SetAcknowledge(true, GlobalContext);
							// Once notify is true, the as-test is skipped, so one Suq stub is
							// enough to trigger the notification call below.
							notify = notify || ((notifyingStub = (object)(alarmStub) as Suq) != null);
							sly(GlobalContext);
						}
						
					}
					
					if ((smb(GlobalContext)))
					{
						// top and bottom bound the row area: the header height sho is added to top
						// when headers are drawn, and rwa is taken off the bottom when rvb.saj and
						// lpu are both true.
						top = (short)(Bounds.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].Y);
						bottom = (short)(Bounds.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)].Y);
						if (liq(GlobalContext))
						{
							top = (short)(top + (sho(GlobalContext)));
						}
						
						if (rvb.saj(GlobalContext) && lpu(GlobalContext))
						{
							bottom = (short)(bottom - (rwa(GlobalContext)));
						}
						
						// A window edge of -1 means there are no visible rows, so the touch
						// acknowledgement and sob are skipped.
						if (! (rvb.__getFirstVisibleRow2(GlobalContext) == -1) & ! (rvb.mwh(GlobalContext) == -1))
						{
							row = (int)(0);
							for (rowIterator = (int)(rvb.__getFirstVisibleRow2(GlobalContext)); rowIterator <= rvb.mwh(GlobalContext); rowIterator++)
							{
								if (((IAlarmDataBlock2)(dataBlock)).IsValidIndex(__Predefined.__ConversionFunctions.DINT_TO_INT(row), (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext))
								{
									cellRect = (ChildSlots)(suc(__Predefined.__ConversionFunctions.DINT_TO_INT(row), (short)(rvb.sbj(GlobalContext)), (short)(0), GlobalContext));
									// Rows for which srd returns at least 50 for this area are
									// acknowledged. The first of them is recorded as an absolute
									// row (offset plus first visible row) and handed to sob with
									// the found flag.
									if (srd(top, bottom, cellRect, GlobalContext) >= 50)
									{
										if (! (found))
										{
											found = (bool)(true);
											firstAcknowledgedRow = (int)((row + (rvb.__getFirstVisibleRow2(GlobalContext))));
										}
										
										alarmStub = ((IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(__Predefined.__ConversionFunctions.DINT_TO_INT(row), (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext);
										alarmStub.SetAcknowledge(true, GlobalContext);
										notify = notify || ((notifyingStub = (object)(alarmStub) as Suq) != null);
									}
									
								}
								
								row = (int)(row + 1);
							}
							
							sob(found, firstAcknowledgedRow, GlobalContext);
						}
						
					}
					
					if (notify)
					{
						// The handler is notified with call type rtk only when at least one
						// acknowledged stub was a Suq.
						callEvent.CallType = (int)(__globalContext.Visuelemsalarm.Qfk.rtk);
						shr(GlobalContext).ElementCall(this, Visualisation, callEvent, GlobalContext);
					}
					
				}
				
				sjp(GlobalContext);
				ssd(GlobalContext);
			}
			
		}
		
		/// <param name='GlobalContext'>Runtime context of current instance to enable access to class fields, FBs and the AccessFB.</param>
		public virtual short ljh(IGlobalContext GlobalContext)
		{
			short result = (short)0;
			short width = (short)(0);
			
			result = (short)(width);
			return result;
		}
	}
}
