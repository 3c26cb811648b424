namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Visuelembase
        {
            /// <summary>
            /// A configured text in the current language (the date/time picker's "translated FormatString",
            /// DateTimeElement6.Navigation; the same call in DateTimeElement6.Entries, visuelemsdatetime_,
            /// DateRangeSelector's format texts and the alarm table's title and caption texts):
            /// the text translated through fsa against Commands.SystemName, as DateTimeFormatElement.GetLanguageText,
            /// TextFormatter2 and TextFormatter translate format texts inline; where that gives no text, the text
            /// as it stands.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Translate(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                char[] translated = fsa(Commands.SystemName.value, text.value, GlobalContext);
                if (GetStringLength(translated, GlobalContext) > 0)
                {
                    return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(translated);
                }
                return text.__getDeepCopy();
            }

            /// <summary>
            /// A colour pair as the interface library's LONG pair (the range and time selectors call
            /// it): DateRangeSelector.SetTimeMode and TimeSelectorElement.SetConfig take the
            /// base colours as a visuinterfaces.LongRange and run them back into a FilledColorScheme; the two records
            /// hold the same two LWORDs in the same order.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange umg(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange(GlobalContext);
                result.LowValue = colors.PrimaryColor;
                result.HighValue = colors.SecondaryColor;
                return result;
            }

            /// <summary>
            /// An element look as the interface library's layout record (beside umg on the same calls):
            /// the two records hold the same six fields in the same order and types (INT,
            /// two LWORDs, two DINTs, INT), which SetTimeMode and SetConfig run back into an ElementLook.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord umh(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord(GlobalContext);
                result.KindCode = look.Version;
                result.OffsetX = look.ValueA;
                result.SizeX = look.ValueB;
                result.Columns = look.LineWidth;
                result.Rows = look.LineStyle;
                result.Level = look.DefaultFlags;
                return result;
            }

            /// <summary>
            /// The text of textId in the text list textList:
            /// the alarm table's column titles (the column names in VisuElemsAlarm.TL_AlarmTableColumnTitles,
            /// AlarmElement.Navigation) and the time selector's "none" item (TimeSelector_All) take it as the title they show,
            /// with no fallback of their own; so the text in the current language, else the list's default language,
            /// as PlotGraph reads its axis texts.
            /// </summary>
            public char[] GetTextListText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textList, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext) GlobalContext;
                char[] text = context.Cmpdynamictext.DynamicTextGetTextW(textList, textId, GlobalContext).value;
                if (GetStringLength(text, GlobalContext) <= 0)
                {
                    text = context.Cmpdynamictext.DynamicTextGetDefaultTextW(textList, textId, GlobalContext).value;
                }
                return text;
            }
        }
    }
}
