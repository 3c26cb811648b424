namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's functions on the elements' texts, style and focus path;
	/// they wait on the core holders (__GlobalContext.Visuelembase.Core.cs).
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The visual mode of the style: 0 draws the classic frames,
			/// 8, 9 and 10 the styled ones whose colours ButtonElement reads from the style. It is the style's own
			/// "Style" entry (StyleKeys.Style, the one key that no line reads), an integer as GetDINT reads one,
			/// 0 where the style has none, as GroupElement deflates its hit area only for a mode other than 0.
			/// </summary>
			public short GetVisuMode(IGlobalContext GlobalContext)
			{
				return (short) Commands.Style.GetDINT(StyleKeys.Style.GetString(), 0, null, GlobalContext);
			}

			/// <summary>
			/// An element's caption as it is painted, where the host does not translate it (the
			/// callers' other branch hands the host bcm with the visualisation's namespace instead): without a text
			/// variable the caption itself; else the variable's text list entry, translated in the visualisation
			/// (TextVariableElement.Render inserts it into the caption), then formatted with its value on Commit, as
			/// TextFieldElement and VisualElement2 hand their texts through the variable inline (Buffer, the
			/// SourceBuffer and the default length, Commit). It works on a copy, as the callers keep their texts
			/// and paint the returned caption, cycle after cycle.
			/// </summary>
			public char[] GetPaintedCaption(TextVariableElement textVariable, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, ElementTexts texts, IGlobalContext GlobalContext)
			{
				if ((object) textVariable == Constants2.NullObject)
				{
					return texts.Caption;
				}
				textVariable.Buffer = (ElementTexts) texts.__getDeepCopy(GlobalContext);
				textVariable.Characters = Commands.SourceBuffer;
				textVariable.Length = Constants2.DefaultTimeout & 4294967295L;
				textVariable.Render(visualisation, texts.Caption, textVariable.Characters, textVariable.Length, textVariable.Buffer, GlobalContext);
				textVariable.Commit(GlobalContext);
				return textVariable.Buffer.Caption;
			}

			/// <summary>
			/// An element's caption as it is painted from its own texts: GetPaintedCaption's lines without the text
			/// list step, which needs the visualisation: without a variable the caption itself (wincontrols'
			/// VisualElements hands null), else formatted with the variable's value on Commit, on a copy.
			/// </summary>
			public char[] GetCaptionFromTexts(DateTimeVariable variable, ElementTexts texts, IGlobalContext GlobalContext)
			{
				if ((object) variable == Constants2.NullObject)
				{
					return texts.Caption;
				}
				variable.Buffer = (ElementTexts) texts.__getDeepCopy(GlobalContext);
				variable.Characters = Commands.SourceBuffer;
				variable.Length = Constants2.DefaultTimeout & 4294967295L;
				variable.Commit(GlobalContext);
				return variable.Buffer.Caption;
			}

			/// <summary>
			/// An element's tooltip as it is shown (called where the elements hand back their tooltip,
			/// GetTooltip): the hint, formatted with the value of the text variable's tooltip variable where it has one
			/// (TextVariableElement.GetTooltipVariable, which no other line calls), as Commit formats the caption
			/// with the value variable; without such a variable the hint itself.
			/// </summary>
			public char[] FormatTooltip(DateTimeVariable variable, char[] hint, IGlobalContext GlobalContext)
			{
				TextVariableElement textVariable = variable as TextVariableElement;
				if (textVariable == null)
				{
					return hint;
				}
				PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable tooltipVariable = textVariable.GetTooltipVariable(GlobalContext);
				if ((object) tooltipVariable == Constants2.NullObject)
				{
					return hint;
				}
				return Visu_FctPrintfForVisuStringConverted(hint, tooltipVariable, GlobalContext);
			}

			/// <summary>
			/// Whether touch input keeps the scroll bars: the setting General.MultitouchWithScrollbars,
			/// which VisuController reads once at its first run into EventFlags.gxq, the one flag that no other line
			/// reads. The callers keep their scroll bars, list box and scroll margins where it holds, and fall back
			/// to the client's touch scrolling (kpr, ClientScrollsByTouch, IsMultiTouchEnabled) where it does not.
			/// </summary>
			public bool IsMultitouchWithScrollbars(IGlobalContext GlobalContext)
			{
				return EventFlags.gxq;
			}

			/// <summary>
			/// Whether the visualisation handles touch input: the setting
			/// General.TouchhandlingFlags, which VisuController reads once at its first run into EventFlags.gxp, the
			/// one touch setting besides IsMultitouchWithScrollbars's that no other line reads; nonzero where touch handling is on. Where it
			/// holds, a pressed switch in a visualisation is released only by the touch that pressed it.
			/// The lists, combo boxes and alarm tables scroll by touch where it holds with ClientScrollsByTouch (IsMultitouchWithScrollbars's
			/// callers fall back to it).
			/// </summary>
			public bool IsMultiTouchEnabled(IGlobalContext GlobalContext)
			{
				return EventFlags.gxp != 0;
			}

			/// <summary>
			/// An element's step of the focus search (the ComputeHitMask of the elements without children
			/// of their own), the leaf form of the frames' and TabControlElement's lines: a request (StatusNine) hits the
			/// element where the path names it at this level and ends there; a release (StatusSixteen) where it comes
			/// from the element's owner (FrameVisualElement's caller == Owner); a move where the element is not the one
			/// focused on this path (StatesEqual). As the frames, a hit counts only where the element takes its input
			/// itself (ShouldRedraw &amp; the hit, for every command). A hit is recorded with SetFocusedElement on the
			/// element's surrounding rectangle; otherwise LevelOne, the search goes on.
			/// </summary>
			public long LeafFocusSearchStep(ClientData2 clientData, VisualElementState currentState, VisualElementState candidateState, long direction, short[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC sourceElement, short elementIndex, short elementId, short level, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				bool hit;
				if (direction == Constants.StatusNine)
				{
					hit = path[level] == elementId && (level >= Constants.MaxIndex || path[level + 1] == Constants.NoIndex);
				}
				else if (direction == Constants.StatusSixteen)
				{
					visuelembase.VisualElement2 owned = element as visuelembase.VisualElement2;
					hit = owned != null && (object) sourceElement == (object) owned.Owner;
				}
				else
				{
					hit = !StatesEqual(currentState, candidateState, elementIndex, elementId, level, GlobalContext);
				}
				IElementLayoutHandler handler = element as IElementLayoutHandler;
				if (!hit || handler == null || !handler.ShouldRedraw(GlobalContext))
				{
					return Constants.LevelOne & 4294967295L;
				}
				return SetFocusedElement(clientData, candidateState, (cmpvisuhandler.VisuRectangle) element.GetSurroundingRect(GlobalContext), elementIndex, elementId, level, element, GlobalContext) & 4294967295L;
			}

			/// <summary>
			/// Records a hit of the focus search in the state that the search hands back: the element's slots at its
			/// level (the path that StatesEqual compares, and that the frames write for their own level before they
			/// descend), its rectangle in client coordinates (FindNearestElement scores the candidates by
			/// TempStore, the frames and TabControlElement map it back with ResolveVisuHandle, and ComboBoxIntegerElement
			/// sets its saved view around the call), and reports LevelZero, the hit on which the searches stop. The
			/// slot arrays hold MaxIndex + 1 levels, as FillDefaultRange fills them; a deeper level is not recorded.
			/// </summary>
			public long SetFocusedItem(ClientData2 clientData, VisualElementState state, cmpvisuhandler.VisuRectangle rect, short primary, short secondary, short level, IGlobalContext GlobalContext)
			{
				if (level > Constants.MaxIndex)
				{
					return Constants.LevelOne & 4294967295L;
				}
				state.PrimarySlots[level] = primary;
				state.SecondarySlots[level] = secondary;
				state.TempStore = clientData.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
				return Constants.LevelZero & 4294967295L;
			}

			/// <summary>
			/// The same for an element, which the state records as the focused one (Fyi sets uy.Element = this and
			/// calls SetFocusedItem where the others call SetFocusedElement with this; TabControlElement sets
			/// targetState.Element = this before it).
			/// </summary>
			public long SetFocusedElement(ClientData2 clientData, VisualElementState state, cmpvisuhandler.VisuRectangle rect, short primary, short secondary, short level, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				state.Element = element;
				return SetFocusedItem(clientData, state, rect, primary, secondary, level, GlobalContext);
			}

			/// <summary>
			/// The event last reported handled, for each client (BeginInputHandling, EndInputHandling); DefaultHandleInput consumes it.
			/// A report lives only as long as its event: the next event seen for the client (in EndInputHandling or
			/// DefaultHandleInput) drops it, so it cannot consume a later event.
			/// </summary>
			public System.Collections.Generic.Dictionary<ClientData2, cmpvisuhandler.VisuEvent> InputReports = new System.Collections.Generic.Dictionary<ClientData2, cmpvisuhandler.VisuEvent>();

			/// <summary>
			/// Opens an element's handling of an event for a client: MeterElement9, SliderElement,
			/// SpinControl, StyledVisualElement, RadioButtonGroup and DateTimeElement4.Input call it before they look at the
			/// event and report their result with EndInputHandling; nothing is reported yet for the client.
			/// </summary>
			public void BeginInputHandling(ClientData2 clientData, IGlobalContext GlobalContext)
			{
				if ((object) clientData != Constants2.NullObject)
				{
					InputReports.Remove(clientData);
				}
			}

			/// <summary>
			/// Reports the result of an element's handling of an event, with or without the bracket's
			/// opening: a handled event is kept as the one reported for its client (another event for the client drops
			/// an earlier report first). The callers report
			/// at most once (CamDisplayerElement and PathElement3D hand "handled &amp; !notified", DateTimeElement4.Input ORs the
			/// returned flag into the one that it hands next), so the result is whether it reported.
			/// </summary>
			public bool EndInputHandling(bool handled, cmpvisuhandler.VisuEvent visuEvent, ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				cmpvisuhandler.VisuEvent reported;
				if ((object) clientData != Constants2.NullObject && InputReports.TryGetValue(clientData, out reported) && (object) reported != (object) visuEvent)
				{
					InputReports.Remove(clientData);
				}
				if (handled && (object) clientData != Constants2.NullObject)
				{
					InputReports[clientData] = visuEvent;
				}
				return handled;
			}

			/// <summary>
			/// The elements' default input handling, for an element without an input, or whose input defers to
			/// it (GetElementInfo reports Fg.ali: ImageElement, VisuElementMisc). An event that the element's own handling
			/// reported for this client is consumed: SliderElement returns DefaultHandleInput's result after it reported its press and
			/// release; any other event for the client drops the report. Else a pointer event (IsMouseEvent: down, up, move) over the
			/// element registers it in the client's pointer register (InputData.Timers.AttachElement, whose CurrentElement's
			/// tooltip the client shows), as VisuFbInputBase2.DispatchMouseEvent registers an element with an input on every
			/// IsMouseEvent event, and is consumed where the element has a tooltip.
			/// </summary>
			public bool DefaultHandleInput(cmpvisuhandler.VisuEvent visuEvent, ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				cmpvisuhandler.VisuEvent reported;
				if ((object) clientData != Constants2.NullObject && InputReports.TryGetValue(clientData, out reported))
				{
					InputReports.Remove(clientData);
					if ((object) reported == (object) visuEvent)
					{
						return true;
					}
				}
				if ((object) element == Constants2.NullObject || (object) clientData == Constants2.NullObject || !IsMouseEvent(visuEvent, GlobalContext))
				{
					return false;
				}
				if (!element.ContainsPoint((PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint) GetEventPoint(visuEvent, GlobalContext), GlobalContext))
				{
					return false;
				}
				clientData.InputData.Timers.AttachElement(element, visuEvent, GlobalContext);
				return GetStringLength(element.GetTooltip(GlobalContext), GlobalContext) > 0;
			}

			/// <summary>
			/// An element's answer to the info requests that its ElementInfo leaves to the library:
			/// AnswerElementInfo's answer, where the element takes input if it has an input that does not defer to
			/// the default handling (GetElementInfo for the element's client and number is not Fg.ali), as Fyi, Hof and Bvw
			/// work out the flag that they hand AnswerElementInfo.
			/// </summary>
			public short HandleElementInfo(ElementInfo info, bool invisible, bool inputDisabled, IElementInfoProvider2 input, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IntWrapper inputIndex, ShapePoint position, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				bool inputManaged = false;
				if ((object) input != Constants2.NullObject && inputIndex.value >= 0)
				{
					inputManaged = context.Visuinputs.Fg.ali == input.GetElementInfo((ClientData2) element.GetClientData(GlobalContext), element, inputIndex.value, GlobalContext);
				}
				return AnswerElementInfo(info, invisible, inputDisabled, (object) input != Constants2.NullObject && !inputManaged, inputIndex, position, GlobalContext);
			}

			/// <summary>
			/// The element-info requests that the library answers for an element (the older library's form, called by Bvw,
			/// Cwa and Acg), as the frames answer them inline (FrameVisualElement, Fyi): zb hands the element its number,
			/// which the callers keep through the index wrapper; za asks for the pointer's look over it: 0 where it takes
			/// input (visible, input enabled, with an input), else 1, as XYChartElement answers za; zd goes to HandlePositionRequest with the
			/// element's position; ToggleState reads the input-disabled flag into Param1. Any other request is AccessNone.
			/// </summary>
			public short AnswerElementInfo(ElementInfo info, bool invisible, bool inputDisabled, bool hasInput, IntWrapper inputIndex, ShapePoint position, IGlobalContext GlobalContext)
			{
				short result = InfoCodeSet.AccessNone;
				if (info.RequestedInfo == InfoCodeSet.zb)
				{
					inputIndex.value = __Predefined.__ConversionFunctions.DWORD_TO_DINT(info.Param1);
					result = InfoCodeSet.AccessRead;
				}
				else if (info.RequestedInfo == InfoCodeSet.za)
				{
					result = (short) (!invisible && !inputDisabled && hasInput ? 0 : 1);
				}
				else if (info.RequestedInfo == InfoCodeSet.zd)
				{
					result = HandlePositionRequest(info, position, GlobalContext);
				}
				else if (info.RequestedInfo == InfoCodeSet.ToggleState)
				{
					info.Param1 = __Predefined.__ConversionFunctions.BOOL_TO_DWORD(inputDisabled) & 4294967295L;
					result = InfoCodeSet.AccessRead;
				}
				return result;
			}

			/// <summary>
			/// The element-position request (zd) that an element's ElementInfo hands the library with its position (stood
			/// nowhere; called by AnswerElementInfo, FrameVisualElement, Fyi, TextEditorElement and Abh): the tab control sends it with
			/// WriteAccess and its page rectangle in Param2Object to place its inner frame, which then attaches its
			/// visualisation again (InputElement). With WriteAccess the position takes that rectangle (AccessWrite); without
			/// it the rectangle receives the position (AccessRead); AccessNone when Param2Object holds no rectangle.
			/// </summary>
			public short HandlePositionRequest(ElementInfo info, ShapePoint position, IGlobalContext GlobalContext)
			{
				ShapePoint given = info.Param2Object as ShapePoint;
				if (given == null)
				{
					return InfoCodeSet.AccessNone;
				}
				if (info.WriteAccess)
				{
					position.__MOVE(given, GlobalContext);
					return InfoCodeSet.AccessWrite;
				}
				given.__MOVE(position, GlobalContext);
				return InfoCodeSet.AccessRead;
			}

			/// <summary>
			/// An element's error over it: the elements call it on a paint pass with flag 2 for an error code other than 0
			/// without bit 31, with the client, the element's rectangle and the text that SetErrorText set. It outlines the
			/// rectangle and writes the text centred in it through the client's renderer, as the elements draw their frames
			/// and captions (DrawRegionEdges, DrawCharText into the PaintBuffer). The overlay is red,
			/// with no fill, so that the element stays seen under it.
			/// </summary>
			public bool DrawErrorFrame(ClientData2 clientData, ChildSlots region, string errorText, IGlobalContext GlobalContext)
			{
				ElementLook look = new ElementLook(GlobalContext);
				FilledColorScheme colors = new FilledColorScheme(GlobalContext);
				FontSettings font = new FontSettings(GlobalContext);
				colors.PrimaryColor = 0xFFFF0000L;
				colors.SecondaryColor = 0L;
				font.Color = 0xFFFF0000L;
				bool drawn = clientData.GlobalData.ChartMath.DrawRegionEdges(region, 1, look, colors, true, clientData, clientData.PaintBuffer, GlobalContext);
				drawn &= clientData.GlobalData.ChartMath.DrawCharText(region, font, __Predefined.__IecString.__toCharArray(errorText), Commands.IsPaused, Constants2.bba | Constants2.bbd, true, clientData, clientData.PaintBuffer, GlobalContext);
				return drawn;
			}

			/// <summary>
			/// The number of entries of a text list, as the
			/// visualisation's text list provider (EventFlags.TextBinding, which the host sets) counts them; 0 where
			/// none is set. ComboBoxIntegerElement takes it as its value count, handing the list's name and the name
			/// it built (the same text after UpdateSourceMode's caller sets it, so it is not read).
			/// </summary>
			public short prb(__Predefined.__IecString listName, __Predefined.__IecString fullName, IGlobalContext GlobalContext)
			{
				if ((object) EventFlags.TextBinding == null)
				{
					return 0;
				}
				return EventFlags.TextBinding.GetNumberOfEntriesOfTextlist(listName, GlobalContext);
			}

			/// <summary>
			/// The text ids that a text list uses, as LINT values,
			/// from the text list provider as prb counts them; none where no provider is set.
			/// ComboBoxIntegerElement takes them as its value array, indexed up to prb's count.
			/// </summary>
			public long[] pro(__Predefined.__IecString listName, IGlobalContext GlobalContext)
			{
				int[] ids = (object) EventFlags.TextBinding == null ? null : EventFlags.TextBinding.GetUsedTextids(listName, GlobalContext);
				long[] values = new long[ids == null ? 0 : ids.Length];
				for (int index = 0; index < values.Length; index++)
				{
					values[index] = ids[index];
				}
				return values;
			}

			/// <summary>
			/// The two colour sets of a two-layer paint: the
			/// first layer takes the normal colours, the second the alarm colours of the element's style set, or, where
			/// the element's colour variables are in use (the shape's IsDirty, which its setter key sets), the
			/// variables' first and second pair. visuelems/VisualElement, VisualElement2, LineElement and
			/// TextFieldElement paint with the first, then with the second, when the layer count is above 0.
			/// </summary>
			public void jlt(StyleSet styles, ElementShape shape, FilledColorScheme first, FilledColorScheme second, IGlobalContext GlobalContext)
			{
				first.PrimaryColor = styles.NormalColors.PrimaryColor;
				first.SecondaryColor = styles.NormalColors.SecondaryColor;
				second.PrimaryColor = styles.AlarmColors.PrimaryColor;
				second.SecondaryColor = styles.AlarmColors.SecondaryColor;
				if ((object) shape != Constants2.NullObject && shape.IsDirty)
				{
					first.PrimaryColor = shape.Source.Primary.PrimaryColor;
					first.SecondaryColor = shape.Source.Primary.SecondaryColor;
					second.PrimaryColor = shape.Source.Secondary.PrimaryColor;
					second.SecondaryColor = shape.Source.Secondary.SecondaryColor;
				}
			}

			/// <summary>
			/// Readies a client for an element's paint or value update (PrepareClient).
			/// WinControlElement2 calls it before its base update and paint; it changes nothing.
			/// </summary>
			public void PrepareClient(ClientData2 clientData, IGlobalContext GlobalContext)
			{
			}

			/// <summary>
			/// Whether an element stays out of the touch handling: where
			/// it holds, ScrollListElement.ColumnLayout and AlarmTableElement attach no touch handle (-1), SliderElement routes no touch
			/// event, FrameVisualElement and TabControlElement offer no scroll templates, XYChartElement and
			/// ComboBoxIntegerElement skip their touch part. It holds where the
			/// visualisation handles no touch input (IsMultiTouchEnabled).
			/// </summary>
			public bool IsTouchHandlingDisabled(object element, IGlobalContext GlobalContext)
			{
				return !IsMultiTouchEnabled(GlobalContext);
			}

			/// <summary>
			/// A touch move in element units: the lists and the alarm
			/// tables (ScrollListElement.Painting, ComboBoxIntegerElement, AlarmTableElement, Rrh, Phb, Mcg) hand the executed gesture
			/// step and the client's current view (ChartMath.GetDrawContext), negate the result and scroll by it. The step
			/// holds the move as an origin and an offset in client units (StepCommand.Run converts them the same way): the
			/// offset is mapped through the view as ComputeDelta does.
			/// </summary>
			public cmpvisuhandler.VisuPoint TouchMoveToElementUnits(StepCommand step, ZoomableElement view, IGlobalContext GlobalContext)
			{
				return step.ComputeDelta(step.Data.Move.Origin, step.Data.Move.Target, view, GlobalContext);
			}

			/// <summary>
			/// The bits of a template's change flags that TableVisualElement.CanEditRow tests (Ilp's same lines read them as
			/// Cih.clp/cln and clk/cli).
			/// </summary>
			public visuelembase.ChangeFlagBits ChangeFlagBits = new visuelembase.ChangeFlagBits();
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// The change-flag bits that a table's templated column is editable by (TableVisualElement.CanEditRow: the scroll
	/// state's ScrollFlagA/B, the value set's ValueFlagA/B). The code only tests
	/// them; they are distinct single bits in the low word that CanEditRow
	/// keeps.
	/// </summary>
	public class ChangeFlagBits
	{
		public int ValueFlagB = 1;
		public int ValueFlagA = 2;
		public int ScrollFlagB = 4;
		public int ScrollFlagA = 8;
	}
}
