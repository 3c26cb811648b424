namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's functions on the elements' texts, style and focus path that no piece held,
	/// each written from its callers; they wait on the core holders (__GlobalContext.Visuelembase.Core.cs).
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The visual mode of the style (GroupBoxElement's old name GetFrameStyle): 0 draws the classic frames,
			/// 8, 9 and 10 the styled ones whose colours ButtonElement reads from the style. It is the style's own
			/// "Style" entry (StyleKeys.Style, the one key that no line reads), an integer as GetDINT reads one,
			/// 0 where the style has none, as GroupElement deflates its hit area only for a mode other than 0.
			/// </summary>
			public short GetVisuMode(IGlobalContext GlobalContext)
			{
				return (short) Commands.Style.GetDINT(StyleKeys.Style.GetString(), 0, null, GlobalContext);
			}

			/// <summary>
			/// An element's caption as it is painted (old name Caa), where the host does not translate it (the
			/// callers' other branch hands the host bcm with the visualisation's namespace instead): without a text
			/// variable the caption itself; else the variable's text list entry, translated in the visualisation
			/// (TextVariableElement.Render inserts it into the caption), then formatted with its value on Commit, as
			/// TextFieldElement and VisualElement2 hand their texts through the variable inline (Buffer, the
			/// SourceBuffer and the default length, Commit). It works on a copy, as the callers keep their texts
			/// and paint the returned caption, cycle after cycle.
			/// </summary>
			public char[] Caa(TextVariableElement textVariable, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, ElementTexts texts, IGlobalContext GlobalContext)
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
			/// An element's caption as it is painted from its own texts (old name Bo): Caa's lines without the text
			/// list step, which needs the visualisation: without a variable the caption itself (wincontrols'
			/// VisualElements hands null), else formatted with the variable's value on Commit, on a copy.
			/// </summary>
			public char[] Bo(DateTimeVariable variable, ElementTexts texts, IGlobalContext GlobalContext)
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
			/// An element's tooltip as it is shown (old name Bm, called where the elements hand back their tooltip,
			/// GetTooltip): the hint, formatted with the value of the text variable's tooltip variable where it has one
			/// (TextVariableElement.GetTooltipVariable, which no other line calls), as Commit formats the caption
			/// with the value variable; without such a variable the hint itself.
			/// </summary>
			public char[] Bm(DateTimeVariable variable, char[] hint, IGlobalContext GlobalContext)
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
			/// Whether touch input keeps the scroll bars (old name Daq): the setting General.MultitouchWithScrollbars,
			/// which VisuController reads once at its first run into EventFlags.gxq, the one flag that no other line
			/// reads. The callers keep their scroll bars, list box and scroll margins where it holds, and fall back
			/// to the client's touch scrolling (kpr, Cgl, Cdz) where it does not.
			/// </summary>
			public bool Daq(IGlobalContext GlobalContext)
			{
				return EventFlags.gxq;
			}

			/// <summary>
			/// An element's step of the focus search (old name Ctn, the ComputeHitMask of the elements without children
			/// of their own), the leaf form of the frames' and TabControlElement's lines: a request (StatusNine) hits the
			/// element where the path names it at this level and ends there; a release (StatusSixteen) where it comes
			/// from the element itself; a move where the element is not the one focused on this path (StatesEqual) and
			/// takes its input itself (ShouldRedraw, as the frames test it). A hit is recorded with SetFocusedElement
			/// on the element's surrounding rectangle; otherwise LevelOne, the search goes on.
			/// </summary>
			public long Ctn(ClientData2 clientData, VisualElementState currentState, VisualElementState candidateState, long direction, short[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC sourceElement, short elementIndex, short elementId, short level, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				bool hit;
				if (direction == Constants.StatusNine)
				{
					hit = path[level] == elementId && (level >= Constants.MaxIndex || path[level + 1] == Constants.NoIndex);
				}
				else if (direction == Constants.StatusSixteen)
				{
					hit = (object) sourceElement == (object) element;
				}
				else
				{
					IElementLayoutHandler handler = element as IElementLayoutHandler;
					hit = !StatesEqual(currentState, candidateState, elementIndex, elementId, level, GlobalContext) && handler != null && handler.ShouldRedraw(GlobalContext);
				}
				if (!hit)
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
		}
	}
}
