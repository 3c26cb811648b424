namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's functions on the elements' texts and events.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The element's texts in the current language: the visualisation's translator fills the
			/// element texts from its dynamic texts, in the visualisation's namespace, with the caption and hint as
			/// defaults.
			/// </summary>
			public void jkf(ElementTexts texts, DynamicTexts dynamicTexts, char[] caption, char[] hint, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
			{
				PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator translator = visualisation.GetTranslator(GlobalContext);
				translator.GetLanguageText(texts, dynamicTexts, visualisation.GetNamespace(GlobalContext), caption, hint, GlobalContext);
			}

			/// <summary>
			/// ResolveTextStyle for the elements that have a second colour state: the third argument
			/// is the state that ApplyCursorValue, ApplyChange and the text field's second pass set (IsFilled,
			/// IsLatched, IsSecondState: the alarm colours in place of the normal ones); in that state the text is
			/// painted in the style's own Color, the one colour of TextStyle beside its font's.
			/// </summary>
			public void jkt(TextStyle properties, RecordSlot binding, bool secondState, TextStyle target, IGlobalContext GlobalContext)
			{
				ResolveTextStyle(properties, binding, target, GlobalContext);
				if (secondState)
				{
					target.Font.Color = target.Color & 4294967295L;
				}
			}

			/// <summary>
			/// The checksum of an element's texts, which the elements fold into their own checksum so that
			/// a changed caption, hint or dynamic text shows as a change: the caption and hint, then the dynamic texts'
			/// text list, entry and hint entry and their index, where the element has them, each folded as
			/// VisuFctAddChecksum folds a value.
			/// </summary>
			public long GetTextsChecksum(DynamicTexts dynamicTexts, ElementTexts texts, IGlobalContext GlobalContext)
			{
				long checksum = 0L;
				if ((object) texts != Constants2.NullObject)
				{
					checksum = VisuFctAddChecksum(checksum, TextChecksum(texts.Caption, GlobalContext), GlobalContext);
					checksum = VisuFctAddChecksum(checksum, TextChecksum(texts.Hint, GlobalContext), GlobalContext);
				}
				if ((object) dynamicTexts != Constants2.NullObject)
				{
					checksum = VisuFctAddChecksum(checksum, TextChecksum(dynamicTexts.Text.value, GlobalContext), GlobalContext);
					checksum = VisuFctAddChecksum(checksum, TextChecksum(dynamicTexts.BoolTextFalse.value, GlobalContext), GlobalContext);
					checksum = VisuFctAddChecksum(checksum, TextChecksum(dynamicTexts.AltText.value, GlobalContext), GlobalContext);
					checksum = VisuFctAddChecksum(checksum, dynamicTexts.TextIndex, GlobalContext);
				}
				return checksum & 4294967295L;
			}

			private long TextChecksum(char[] text, IGlobalContext GlobalContext)
			{
				return text == null ? 0L : ComputeChecksum(text, text.Length, GlobalContext);
			}

			/// <summary>
			/// Whether an event is a mouse event, one that carries its point in Flags (the
			/// older copy of the input loop, vl.visuelembase.cs, runs __GlobalContext.Visuelembase.EventDispatch.cs' lines with eeo where
			/// they have IsMouseEvent): MouseDown, MouseUp or MouseMove, the kinds that IsSimpleKind groups. The callers take
			/// the point of such an event (GetEventPoint, ext) and track the pointer's entering and leaving with it.
			/// </summary>
			public bool IsMouseEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				return visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseDown
					|| visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp
					|| visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseMove;
			}

			/// <summary>
			/// The style name that an element's style text stands for:
			/// VisualElementBase and VisuElementMisc (the special
			/// controls), the meters (MeterElement5, PotentiometerElement, VisualMeter) and AnalogClock put
			/// "__VisualizationStyle." before the result and read the style's entries by that key. The
			/// text itself is the identifier, handed back as a copy.
			/// </summary>
			public __Predefined.__IecString GetStyleIdentifier(__Predefined.__IecString text, IGlobalContext GlobalContext)
			{
				__Predefined.__IecString result = new __Predefined.__IecString();
				result.__MOVE(text);
				return result;
			}
		}
	}
}
