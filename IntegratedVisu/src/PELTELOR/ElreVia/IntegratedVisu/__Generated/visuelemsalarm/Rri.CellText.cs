/*
 * Renders and drives an alarm table element: it builds the text for each cell, draws the
 * row-number column, computes a checksum of the visible rows and routes input events. The alarm
 * data block comes from sjr and is reached through the alarm table interfaces, with rows indexed
 * relative to rvb's first visible row. Row scrolling state lives in hvc: the pixel offset of the
 * top row is in hvc.ryl.kyv.vg, and scroll positions are in hvc.rws.kys and hvc.rws.kyu. Several
 * accessors switch between a field in hvc and the row helper rvb, depending on the flag
 * hvc.ryl.rxd. SetClientData must run before the drawing and input paths, because those read Data
 * and the objects it passes on.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class Rri : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqb, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rvp, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ix, global::PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hqh
	{
		/// <summary>
		/// Updates the row state after the row data changes, and when touch scrolling is in use it
		/// first scrolls so that the selected row sqb is fully shown. It measures rows downward
		/// from the first visible row until it reaches the selected row or a row that no longer
		/// fits. It then works out how many pixels the selected row still needs, and scrolls back
		/// by that amount using the top-row pixel offset and earlier rows. After that it calls srq,
		/// and if the last row was selected it moves the selection up by one.
		/// </summary>
		public virtual void sly(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
			bool lastRowSelected = false;
			int row = 0;
			int space = 0;
			short shift = 0;
			short scrolledHeight = 0;
			short tableHeight = 0;
			short remainingHeight = 0;
			short rowHeight = 0;
			bool done = false;
			short topOffset = 0;
			short cutOff = 0;
			short neededHeight = 0;
			dataBlock = this.sjr(GlobalContext);
			// When no data block is present, lastRowSelected stays false, so the final selection
			// step is skipped.
			if (!object.ReferenceEquals(dataBlock, context.Visuelembase.Constants2.NullObject))
			{
				// This is worked out before srq runs, so it compares against the row count before
				// that call. For example, with 5 rows and sqb at 4, the flag is true.
				lastRowSelected = this.sqb(GlobalContext) == ((global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetCountRows(GlobalContext) - 1;
			}
			// The non-short-circuit & means msg is called even when multi-touch is off.
			if (context.Visuelembase.IsMultiTouchEnabled(GlobalContext) & this.msg(GlobalContext))
			{
				// The table height is the vertical distance between the bottom-left and top-left
				// corners of Bounds. The sho amount is removed when liq is true.
				tableHeight = (short) (this.Bounds.Items[(int) (context.Visuelembase.Constants2.CornerBottomLeft)].Y - this.Bounds.Items[(int) (context.Visuelembase.Constants2.CornerTopLeft)].Y);
				if (this.liq(GlobalContext))
				{
					tableHeight -= this.sho(GlobalContext);
				}
				remainingHeight = tableHeight;
				// This subtracts the current top-row pixel offset, which rwe writes, from the
				// height that can take rows.
				remainingHeight -= this.hvc.ryl.kyv.vg;
				row = this.rvb.__getFirstVisibleRow2(GlobalContext);
				// The loop ends only once it reaches the selected row or a row taller than the
				// height still left.
				while (!done)
				{
					rowHeight = this.rvx(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row), 0, GlobalContext);
					// On the selected row, the loop still applies the fit check below in the same
					// pass. So a row that fits is subtracted, and row moves past it before the
					// loop ends.
					if (this.sqb(GlobalContext) == row)
					{
						// topOffset only counts the scroll offset when the selected row is itself
						// the first visible row.
						if (this.sqb(GlobalContext) == this.rvb.__getFirstVisibleRow2(GlobalContext))
						{
							topOffset = (short) (-this.hvc.ryl.kyv.vg);
						}
						done = true;
					}
					if (rowHeight <= remainingHeight)
					{
						remainingHeight -= rowHeight;
						row++;
					}
					else
					{
						// cutOff is the part of the row that hangs below the table. For example, a
						// 20-pixel row with 12 pixels left gives a cutOff of 8.
						cutOff = (short) (rowHeight - remainingHeight);
						done = true;
					}
				}
				// For example, rowHeight 20, topOffset 0 and cutOff 8 give a neededHeight of 12.
				neededHeight = (short) (rowHeight - topOffset - cutOff);
				// The available space is the gap between the two scroll positions in hvc.rws, less
				// the part that is cut off.
				space = this.hvc.rws.kyu - this.hvc.rws.kys - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(cutOff);
				// Scrolling happens only when the space is smaller than the row needs. shift is
				// the shortfall in pixels.
				if (space < PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(neededHeight))
				{
					shift = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(neededHeight) - space);
					row = this.rvb.__getFirstVisibleRow2(GlobalContext);
					// If adding shift to rvv still leaves a negative value, only the top-row pixel
					// offset changes and the first visible row stays the same.
					if (this.rvv(GlobalContext) + shift < 0)
					{
						this.rwe((short) (this.rvv(GlobalContext) + shift), GlobalContext);
					}
					else
					{
						// Otherwise the offset is reset, and whole rows above the first visible
						// row use up shift one at a time.
						this.rwe(0, GlobalContext);
						// For example, with shift 30 and rows above of height 20 and 20: the first
						// row is used up whole, leaving shift 10 and scrolledHeight 20. The second
						// row gets offset 10-20 = -10, and shift becomes 0.
						while (row > 0 && shift > 0)
						{
							row--;
							rowHeight = this.rvx(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row), 0, GlobalContext);
							if (rowHeight <= shift)
							{
								shift -= rowHeight;
								scrolledHeight += rowHeight;
								this.rwe(0, GlobalContext);
							}
							else
							{
								// A row taller than the shift left over only partly enters the
								// view, so its offset is negative.
								this.rwe((short) (shift - rowHeight), GlobalContext);
								shift = 0;
							}
						}
					}
					// Both scroll positions in hvc.rws drop by the height of the whole rows
					// passed, so the gap between them stays the same.
					this.rvb.__setFirstVisibleRow2(row, GlobalContext);
					this.hvc.rws.kys -= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(scrolledHeight);
					this.hvc.rws.kyu -= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(scrolledHeight);
				}
			}
			// srq runs whether or not touch scrolling applied.
			this.srq(GlobalContext);
			if (lastRowSelected)
			{
				// Because lastRowSelected was recorded earlier, this moves the selection from the
				// old last row to the row above it.
				this.son((short) (this.sqb(GlobalContext) - 1), GlobalContext);
			}
		}
		/// <summary>
		/// Always returns false in this class. snk tests it before measuring text, so that
		/// measuring path runs only if a subclass overrides it.
		/// </summary>
		public virtual bool slz(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			bool value = false;
			result = value;
			return result;
		}
		/// <summary>
		/// Always returns 0. The mask keeps the value within 32 unsigned bits, as the other
		/// checksum-style values in this class are.
		/// </summary>
		public virtual long lhq(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result = 0L;
			long value = 0L;
			result = value & 4294967295L;
			return result;
		}
		/// <summary>
		/// Gets the update rectangle for the child at index. If DrawElementHandle fills rect, that
		/// rectangle goes to shl; otherwise shl gets null. The result is whatever shl returns.
		/// </summary>
		public override bool GetUpdateRects(short index, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 part = null;
			// Returns false without touching rect when ald rejects index for Commands.Counter.
			if (!context.Visuelembase.IsUpdateRequired(index, context.Visuelembase.Commands.Counter, GlobalContext))
			{
				return result;
			}
			else
			{
				// index is used directly as a position in Data.Info.Items. It is not
				// bounds-checked here.
				part = this.Data.Info.Items[(int) (index)];
				if (this.Data.GlobalData.ChartMath.DrawElementHandle(rect, GlobalContext))
				{
					result = this.shl(part, rect, GlobalContext);
				}
				else
				{
					result = this.shl(part, null, GlobalContext);
				}
				return result;
			}
		}
		/// <summary>
		/// Reads one of two values in hvc.rxs, chosen by the flag hvc.ryl.rxd. snt writes the same
		/// pair, so the two must pick the same field.
		/// </summary>
		public virtual short sma(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short value = 0;
			if (this.hvc.ryl.rxd)
			{
				value = this.hvc.rxs.rxx;
			}
			else
			{
				value = this.hvc.rxs.rxw;
			}
			result = value;
			return result;
		}
		/// <summary>
		/// Always returns false in this class.
		/// </summary>
		public virtual bool smb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			bool value = false;
			result = value;
			return result;
		}
		/// <summary>
		/// Resets the row helper rvb for a new row count. The full reset runs when count is zero or
		/// more, or when no command is running. sul is called only when a command is running, which
		/// also means count is zero or more. For example, count -1 with a command running skips
		/// everything, while count 0 runs both blocks.
		/// </summary>
		public virtual void smc(int count, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			if (count >= 0 | !context.Visuelembase.Commands.IsRunning)
			{
				if (context.Visuelembase.Commands.IsRunning)
				{
					this.sul(GlobalContext);
				}
				this.rvb.sba(false, GlobalContext);
				this.rvb.sbc(false, GlobalContext);
				this.rvb.sbk(GlobalContext);
				// The sbk and sbm(hvc.ryd) pair is called twice before sbh and sbn.
				this.rvb.sbm(this.hvc.ryd, GlobalContext);
				this.rvb.sbk(GlobalContext);
				this.rvb.sbm(this.hvc.ryd, GlobalContext);
				this.rvb.sbh(GlobalContext);
				this.rvb.sbn(this.hvc.ryd, this.sro(GlobalContext), GlobalContext);
				this.rvb.sap(GlobalContext);
				this.rvb.Update(GlobalContext);
			}
			// For an empty table, the row count is set to zero and both sbi and sak are hidden.
			// This follows the reset above, so the earlier sbm(hvc.ryd) call is overridden.
			if (count == 0)
			{
				this.rvb.sbk(GlobalContext);
				this.rvb.sbm(count, GlobalContext);
				this.rvb.sbi(GlobalContext).SetVisible(false, GlobalContext);
				this.rvb.sak(GlobalContext).SetVisible(false, GlobalContext);
			}
		}
		/// <summary>
		/// Always returns 0, whatever column and value are.
		/// </summary>
		public virtual long smd(short column, long value, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result = 0L;
			return result;
		}
		/// <summary>
		/// Always returns false. This makes it the point where HandleInput ends when nothing else
		/// takes the event.
		/// </summary>
		public virtual bool sme(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		/// <summary>
		/// Always returns false in this class.
		/// </summary>
		public virtual bool smf(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			bool value = false;
			result = value;
			return result;
		}
		/// <summary>
		/// Returns the number of visible rows. It reads hvc.ryl.ryq when hvc is present and rxd is
		/// set, and otherwise asks rvb. sny writes to the same source under the same test.
		/// </summary>
		public virtual short lhy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short result = 0;
			short value = 0;
			if (!object.ReferenceEquals(this.hvc, context.Visuelembase.Constants2.NullObject) && this.hvc.ryl.rxd)
			{
				value = this.hvc.ryl.ryq;
			}
			else
			{
				value = this.rvb.__getCountVisibleRows(GlobalContext);
			}
			result = value;
			return result;
		}
		/// <summary>
		/// Passes the client data on to this element, to rvb and to lac. It also runs ley for each
		/// of the ldl sub-items with the same data. Always returns false.
		/// </summary>
		public override bool SetClientData(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			short index = 0;
			// The casts throw InvalidCastException when clientData is not a ClientData2. ami is stored
			// before rvb and lac receive the same object.
			this.Data = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData;
			this.rvb.SetClientData((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData, GlobalContext);
			this.lac.SetClientData((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData, GlobalContext);
			// The hvc setup is skipped when hwv is -1.
			if (!(this.hwv == -1))
			{
				// Touch scrolling is enabled only when both multi-touch and client touch-scrolling
				// are on.
				this.hvc.rws.rwu = context.Visuelembase.IsMultiTouchEnabled(GlobalContext) & context.Visuelembase.ClientScrollsByTouch(this.Data, GlobalContext);
				this.rvb.nuq(this.hvc, GlobalContext);
				// hvc.rwo makes this reset run only once per hvc. It clears the selection through
				// son(-1) and sets the stored row markers to -1.
				if (!this.hvc.rwo)
				{
					this.hvc.rwo = true;
					this.son(- (short) (1), GlobalContext);
					this.hvc.rwp = - (short) (1);
					this.hvc.nqw.rwn = - (short) (1);
					this.hvc.nqw.rwp = - (short) (1);
				}
			}
			index = 0;
			// Runs for indexes 0 to ldl-1. If ldl is zero or less, no ley call is made.
			while (!(index > this.ldl - 1))
			{
				this.ley(index, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData, GlobalContext);
				index++;
			}
			return result;
		}
		/// <summary>
		/// Always returns 0.
		/// </summary>
		public virtual long smg(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result = 0L;
			return result;
		}
		/// <summary>
		/// Answers an element-info request and then reacts to two request codes. zd triggers ly. yy
		/// sends an element call whose IsMarked is the opposite of whether Param1 means pressed.
		/// </summary>
		public override short ElementInfo(global::PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short result = 0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 elementState = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
			bool pressed = false;
			// Flags pass through a wrapper so AnswerElementInfo can change them, and the new value is written
			// back to amn.
			global::PELTELOR.ElreVia.ConvertedIECCode.IntWrapper flagsWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.LastIndex);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint elementData = this.Position;
			short infoResult = context.Visuelembase.AnswerElementInfo((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, elementState.IsEnabled, elementState.IsFocused, false, flagsWrapper, elementData, GlobalContext);
			this.LastIndex = flagsWrapper.value;
			// The result is AnswerElementInfo's result, whatever afl is.
			result = infoResult;
			if (context.Visuelembase.InfoCodeSet.zd == ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo)
			{
				this.ly(GlobalContext);
			}
			else if (context.Visuelembase.InfoCodeSet.yy == ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo)
			{
				// Param1 values 1 and 3 count as pressed. Any other value means IsMarked is set to
				// true.
				pressed = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 == 1 | ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 == 3;
				this.bff.CallType = context.Visuelemsalarm.Qfk.kxa;
				this.bff.IsMarked = !pressed;
				this.shr(GlobalContext).ElementCall(this, this.Visualisation, this.bff, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Always returns false, whatever row is.
		/// </summary>
		public virtual bool rwc(short row, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		/// <summary>
		/// Returns the opposite of rwb.
		/// </summary>
		public virtual bool smi(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			result = !this.rwb(GlobalContext);
			return result;
		}
		/// <summary>
		/// Builds the text of one alarm cell from the alarm at rowIndex, counted from the first
		/// visible row, and the kind that ssn gives for column. It returns null when there is no
		/// alarm, when the kind is 0, or when a kind has no rule below. Timestamp and value kinds
		/// are formatted into buffer. Other kinds are resolved by an element call that fills
		/// bff.PstData.
		/// </summary>
		public virtual char[] snk(short rowIndex, short column, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The font is deep-copied, so the caller's FontSettings object is not changed by this
			// method.
			font = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) font.__getDeepCopy(GlobalContext);
			char[] text = null;
			long timestamp = 0L;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue typedValue = null;
			short state = 0;
			short stateByte = 0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString stateText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 stub = null;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm = null;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsAdditionalLatchVariables latchStub = null;
			bool isEmpty = false;
			short columnKind = 0;
			short columnIndex = 0;
			short callbackKind = 0;
			short latchIndex = 0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Smv internalStub = null;
			short timeExtra = -1;
			text = null;
			dataBlock = this.sjr(GlobalContext);
			stub = ((global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetAlarmMetaObjectStub(rowIndex, this.rvb.__getFirstVisibleRow(GlobalContext), GlobalContext);
			if ((alarm = stub) != null)
			{
				columnKind = this.ssn(column, GlobalContext);
				// Kinds 1, 4, 2 and 3 pick the last, acknowledge, active and inactive timestamps.
				// Each is formatted by swy into buffer, and the method returns buffer's
				// characters.
				if (columnKind == 1)
				{
					timestamp = alarm.GetTimestampLast(GlobalContext);
					if ((internalStub = stub as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Smv) != null)
					{
						timeExtra = internalStub.sng(GlobalContext);
					}
					context.Alarmmanager.swy(timestamp, buffer, GlobalContext);
					text = buffer.chars;
				}
				else if (columnKind == 4)
				{
					timestamp = alarm.GetTimestampAcknowledge(GlobalContext);
					if ((internalStub = stub as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Smv) != null)
					{
						timeExtra = internalStub.sni(GlobalContext);
					}
					context.Alarmmanager.swy(timestamp, buffer, GlobalContext);
					text = buffer.chars;
				}
				else if (columnKind == 2)
				{
					timestamp = alarm.GetTimestampActive(GlobalContext);
					if ((internalStub = stub as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Smv) != null)
					{
						timeExtra = internalStub.snd(GlobalContext);
					}
					context.Alarmmanager.swy(timestamp, buffer, GlobalContext);
					text = buffer.chars;
				}
				else if (columnKind == 3)
				{
					timestamp = alarm.GetTimestampInactive(GlobalContext);
					if ((internalStub = stub as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Smv) != null)
					{
						timeExtra = internalStub.snc(GlobalContext);
					}
					context.Alarmmanager.swy(timestamp, buffer, GlobalContext);
					text = buffer.chars;
				}
				else if (columnKind == 6)
				{
					typedValue = alarm.GetCurrentValue(GlobalContext);
					text = context.Alarmmanager.tft(typedValue, buffer, GlobalContext);
				}
				else if (columnKind == 10)
				{
					state = alarm.GetState(GlobalContext);
					stateByte = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_BYTE(state);
					text = context.Alarmmanager.tfu(stateByte, this.sbs, GlobalContext);
					// If the state text from tfu has a length of zero or less, the text from tep
					// is copied into buffer and used instead.
					isEmpty = context.Stringutils.eba(text, GlobalContext) <= 0;
					if (isEmpty)
					{
						stateText.__MOVE(context.Alarmmanager.tep(stateByte, GlobalContext));
						buffer.FromString(stateText.GetString(), GlobalContext);
						text = buffer.chars;
					}
				}
				else if (columnKind != 0)
				{
					// Kinds 201 to 210 select latch variables 1 to 10.
					if (201 <= columnKind && columnKind <= 210)
					{
						if ((latchStub = alarm as global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsAdditionalLatchVariables) != null)
						{
							// For example, kind 203 gives latch index 3.
							latchIndex = (short) (columnKind - 200);
							typedValue = latchStub.GetLatchVarValue(latchIndex, GlobalContext);
							buffer.FromString("", GlobalContext);
							text = context.Alarmmanager.tft(typedValue, buffer, GlobalContext);
						}
						else
						{
							// Without the extended latch interface, only kinds 201 and 202 are
							// handled. Kinds 203 to 210 leave text null.
							if (columnKind == 201)
							{
								typedValue = alarm.GetLatchVar1Value(GlobalContext);
								text = context.Alarmmanager.tft(typedValue, buffer, GlobalContext);
							}
							else if (columnKind == 202)
							{
								typedValue = alarm.GetLatchVar2Value(GlobalContext);
								text = context.Alarmmanager.tft(typedValue, buffer, GlobalContext);
							}
						}
					}
					else
					{
						// rtr means no call is made. It stays unless kind 8, kind 9 or a callback
						// found by spp sets another data type.
						this.bff.DataType = context.Visuelemsalarm.Qfk.rtr;
						// ssn is asked again for the same column and returns its kind.
						columnKind = this.ssn(column, GlobalContext);
						if (columnKind == 8)
						{
							this.bff.DataType = context.Visuelemsalarm.Qfk.rtu;
						}
						else if (columnKind == 9)
						{
							this.bff.DataType = context.Visuelemsalarm.Qfk.rtv;
						}
						else
						{
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper callbackWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) (0));
							bool hasCallback = this.spp(columnKind, callbackWrapper, GlobalContext);
							callbackKind = callbackWrapper.value;
							if (hasCallback)
							{
								this.bff.DataType = callbackKind;
							}
						}
						// The alarm stub goes out through the element call, and the call's handler
						// must put the cell text in bff.PstData. PstData is cleared first so that
						// text from an earlier cell is not reused.
						if (this.bff.DataType != context.Visuelemsalarm.Qfk.rtr)
						{
							this.bff.AlarmMetaObjectStub = alarm;
							this.bff.CallType = context.Visuelemsalarm.Qfk.rtc;
							this.bff.PstData = null;
							this.shr(GlobalContext).ElementCall(this, this.Visualisation, this.bff, GlobalContext);
							text = this.bff.PstData;
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) (0));
							bool hasColumn = this.sre(columnWrapper, GlobalContext);
							columnIndex = columnWrapper.value;
							if (hasColumn)
							{
								// The text is replaced by an approximate measured version only
								// when a measurer exists, the column width ryg at the column index
								// from sre is positive, and slz is true. The non-short-circuit &
								// means ryg is indexed even when the measurer is missing.
								if (!object.ReferenceEquals(this.bff.StringApproxMeasurer, context.Visuelembase.Constants2.NullObject) & this.hvc.rye.ryg[(int) (columnIndex)] > 0 & this.slz(GlobalContext))
								{
									PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper widthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) (0));
									PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper heightWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) (0));
									char[] measured = this.bff.StringApproxMeasurer.MeasureStringApproximately(this.qcf(GlobalContext), this.bff.PstData, context.Visuelemsalarm.AlarmSortConstants.DefaultTimeout, font.FaceName.GetString(), font.Height, font.Style, this.hvc.rye.ryg[(int) (columnIndex)], widthWrapper, heightWrapper, GlobalContext);
									text = measured;
								}
							}
						}
					}
				}
			}
			return text;
		}
		/// <summary>
		/// Passes an input event on in a fixed order, and the first one that handles it wins: first
		/// rvb, then ljj or soe for points inside the element, then sme. Events are ignored unless
		/// sru is true and ssm is false. Before that, the text-measuring setup is finished if it
		/// has not been done yet.
		/// </summary>
		public override bool HandleInput(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool handled = false;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint localPosition = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			if (!object.ReferenceEquals(this.bff.StringApproxMeasurer, context.Visuelembase.Constants2.NullObject))
			{
				// hvc.rye.ryh latches to true after measuring finishes, so
				// FinishMeasureRepresentativeCharacters is not called again. After that, spc runs
				// on every event.
				if (!this.hvc.rye.ryh)
				{
					this.hvc.rye.ryh = this.bff.StringApproxMeasurer.FinishMeasureRepresentativeCharacters(this.qcf(GlobalContext), (global::PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent) inputEvent, GlobalContext);
				}
				if (this.hvc.rye.ryh)
				{
					this.spc(GlobalContext);
				}
			}
			position = context.Visuelembase.GetEventPoint((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent, GlobalContext);
			if (this.sru(GlobalContext) && !this.ssm(GlobalContext))
			{
				// rvb gets the bounds that were constructed at the start of the method, not the
				// region offset worked out below.
				handled = this.rvb.HandleInput((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent, this.Data, bounds, position, GlobalContext);
				if (!handled)
				{
					localPosition = this.Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
					bounds = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
					// The point test uses the event position against the element's bounds moved by
					// GetRegionOffset. ltb must also be true.
					if (context.Visuelembase.IsPointInRegion(position, bounds, GlobalContext) & this.ltb(GlobalContext))
					{
						localPosition = this.Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
						// ljj is tried first, and soe runs only if ljj does not handle the event.
						if (this.ljj(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent).Source, localPosition, GlobalContext))
						{
							handled = true;
						}
						else
						{
							handled = this.soe(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent).Source, localPosition, GlobalContext);
						}
					}
				}
				// sme returns false in this class, so unless it is overridden, an unhandled event
				// stays unhandled.
				if (!handled)
				{
					handled = this.sme((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent, GlobalContext);
				}
			}
			return handled;
		}
		/// <summary>
		/// Draws the row-number column (column 2) for the visible rows, between shp and spj on the
		/// paint buffer. Each number is the absolute row index, starting at the first visible row,
		/// so the first row shown at scroll row 7 is labelled 7. Nothing is drawn when there is no
		/// data block or it has no alarms.
		/// </summary>
		public virtual void sns(long drawHandle, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cellRect = null;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short rowIndex = 0;
			int row = 0;
			int rowNumber = 0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, this.sbs, GlobalContext);
			char[] chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_23(new int[] { 161 }, GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet style = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook imageInfo = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget clip = null;
			short offset = 0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
			bool transparent = false;
			short maxLength = 160;
			dataBlock = this.sjr(GlobalContext);
			if (!object.ReferenceEquals(dataBlock, context.Visuelembase.Constants2.NullObject))
			{
				if (((global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext))
				{
					clip = this.Data.PaintBuffer;
					this.shp(clip, 2, drawHandle, GlobalContext);
					// The buffer size is maxLength + 1, which is 161 characters, to match the char
					// array created above.
					buffer.SetBuffer(chars, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) (maxLength + 1)), this.sbs, GlobalContext);
					offset = this.rwd(GlobalContext);
					// rowNumber is the absolute row number, while rowIndex counts only valid rows
					// from the first visible row. The two advance together, but only for valid
					// rows.
					rowNumber = this.rvb.__getFirstVisibleRow2(GlobalContext);
					rowIndex = 0;
					row = this.rvb.__getFirstVisibleRow2(GlobalContext);
					// The row bound from mwh is inclusive.
					while (!(row > this.rvb.mwh(GlobalContext)))
					{
						if (((global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2) dataBlock).IsValidIndex(rowIndex, this.rvb.__getFirstVisibleRow(GlobalContext), GlobalContext))
						{
							cellRect = this.suc(rowIndex, this.rvb.sbj(GlobalContext), 2, GlobalContext);
							// A deep copy is taken so that changing the corners does not change
							// the cell rectangle that suc returned.
							rect = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) cellRect.__getDeepCopy(GlobalContext);
							// The right edge is set to the cell's left X plus the width from rwd
							// before the left edge is moved. For example, left 100 and offset 40
							// give a right edge of 140.
							rect.Items[(int) (context.Visuelembase.Constants2.CornerTopRight)].X = (short) (rect.Items[(int) (context.Visuelembase.Constants2.CornerTopLeft)].X + offset);
							rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomRight)].X = (short) (rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomLeft)].X + offset);
							// The left edge then lines up with the top-left X of kwe on both
							// corners.
							rect.Items[(int) (context.Visuelembase.Constants2.CornerTopLeft)].X = this.kwe.Items[(int) (context.Visuelembase.Constants2.CornerTopLeft)].X;
							rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomLeft)].X = rect.Items[(int) (context.Visuelembase.Constants2.CornerTopLeft)].X;
							// Both bottom corners move down one pixel so that the rectangle covers
							// the row's bottom line.
							rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomLeft)].Y = (short) (rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomLeft)].Y + 1);
							rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomRight)].Y = (short) (rect.Items[(int) (context.Visuelembase.Constants2.CornerBottomRight)].Y + 1);
							// Background and number are drawn only when rb accepts the rectangle
							// for this draw handle.
							if (this.rb(rect, drawHandle, GlobalContext))
							{
								style = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet) this.hxq.idd(GlobalContext).__getDeepCopy(GlobalContext);
								// With kvr 8, the fill color tw is replaced by the secondary color
								// from saf. Because 8 is not 9 or 10, the default drawer below
								// then uses this changed style.
								if (this.kvr == 8)
								{
									colors = this.hxq.saf(style.tw, row, !object.ReferenceEquals(this.bff.DisplayOptions, context.Visuelembase.Constants2.NullObject), GlobalContext);
									style.tw = colors.SecondaryColor & 4294967295L;
								}
								// With kvr 9 or 10, region edges are drawn using saf's colors
								// instead of the default drawer.
								if (this.kvr == 9 | this.kvr == 10)
								{
									colors = this.hxq.saf(style.tw, row, !object.ReferenceEquals(this.bff.DisplayOptions, context.Visuelembase.Constants2.NullObject), GlobalContext);
									this.Data.GlobalData.ChartMath.DrawRegionEdges(rect, 0, imageInfo, colors, transparent, this.Data, this.Data.PaintBuffer, GlobalContext);
								}
								else
								{
									context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, false, true, false, true, this.Data, style, false, GlobalContext);
								}
								numberText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_STRING(rowNumber));
								buffer.FromString(numberText.GetString(), GlobalContext);
								this.Data.GlobalData.ChartMath.DrawCharText(rect, this.hfl.Font, buffer.chars, this.sbs == 17, 5, transparent, this.Data, this.Data.PaintBuffer, GlobalContext);
							}
							// rowIndex and rowNumber skip invalid rows, but row always moves
							// forward.
							rowIndex++;
							rowNumber++;
						}
						row++;
					}
					this.spj(clip, 2, GlobalContext);
				}
			}
		}
		/// <summary>
		/// Writes value to hvc.rxs.rxx or hvc.rxs.rxw according to hvc.ryl.rxd, which is the same
		/// choice sma makes when reading. Always returns false.
		/// </summary>
		public virtual bool snt(short value, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			if (this.hvc.ryl.rxd)
			{
				this.hvc.rxs.rxx = value;
			}
			else
			{
				this.hvc.rxs.rxw = value;
			}
			return result;
		}
		/// <summary>
		/// Always returns false in this class.
		/// </summary>
		public virtual bool snu(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			bool value = false;
			result = value;
			return result;
		}
		/// <summary>
		/// Sets the top-row pixel offset that sly subtracts from the table height. It does nothing
		/// when hvc is missing, and it always returns false.
		/// </summary>
		public virtual bool rwe(short offset, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(this.hvc, context.Visuelembase.Constants2.NullObject))
			{
				this.hvc.ryl.kyv.vg = offset;
			}
			return result;
		}
		/// <summary>
		/// Calls shw only when the data block from sjr is an Sht. Any other block, or null, is
		/// ignored.
		/// </summary>
		public virtual void snv(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sht source = null;
			if ((source = this.sjr(GlobalContext) as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sht) != null)
			{
				source.shw(GlobalContext);
			}
		}
		/// <summary>
		/// Returns sek, less the quotient of rwa by rvy when rvb.saj is true.
		/// </summary>
		public virtual short snw(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			result = this.sek;
			if (this.rvb.saj(GlobalContext))
			{
				result = (short) (result - this.rwa(GlobalContext) / this.rvy(GlobalContext));
			}
			return result;
		}
		/// <summary>
		/// Always returns false, with nothing to release.
		/// </summary>
		public override bool Destruct(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		/// <summary>
		/// Does nothing in this class.
		/// </summary>
		public virtual void snx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Stores the visible row count either in hvc.ryl.ryq or in rvb, using the same test that
		/// lhy uses to read it. Always returns false.
		/// </summary>
		public virtual bool sny(short count, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!object.ReferenceEquals(this.hvc, context.Visuelembase.Constants2.NullObject) && this.hvc.ryl.rxd)
			{
				this.hvc.ryl.ryq = count;
			}
			else
			{
				this.rvb.sax(count, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Builds a 32-bit checksum from the lac.sej entries of the valid visible rows, after
		/// calling sud. It returns 0 when the data block or lac.sej is missing, or when there are
		/// no alarms.
		/// </summary>
		public virtual long snz(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long checksum = 0L;
			int row = 0;
			short rowIndex = 0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
			this.sud(GlobalContext);
			checksum = 0L;
			dataBlock = this.sjr(GlobalContext);
			// The non-short-circuit & means both references are compared, even when the first test
			// fails.
			if (!object.ReferenceEquals(dataBlock, context.Visuelembase.Constants2.NullObject) & !object.ReferenceEquals(this.lac.sej, context.Visuelembase.Constants2.NullObject))
			{
				if (((global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext))
				{
					rowIndex = 0;
					row = this.rvb.__getFirstVisibleRow2(GlobalContext);
					while (!(row > this.rvb.mwh(GlobalContext)))
					{
						if (((global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2) dataBlock).IsValidIndex(rowIndex, this.rvb.__getFirstVisibleRow(GlobalContext), GlobalContext))
						{
							// Only rows below sek add to the checksum, which keeps the index
							// inside the rows that sek counts.
							if (rowIndex < this.sek)
							{
								// Each step is masked to 32 unsigned bits, so the total wraps
								// instead of growing beyond that range.
								checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.lac.sej[(int) (rowIndex)], GlobalContext) & 4294967295L;
							}
						}
						// Unlike the drawing loop in sns, rowIndex advances for every row, whether
						// or not it is valid.
						rowIndex++;
						row++;
					}
				}
			}
			return checksum;
		}
		/// <summary>
		/// Always returns false, whatever column is.
		/// </summary>
		public virtual bool llq(short column, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
	}
}
