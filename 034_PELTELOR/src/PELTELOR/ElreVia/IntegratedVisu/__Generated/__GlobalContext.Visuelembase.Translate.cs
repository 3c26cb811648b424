namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Visuelembase
        {
            /// <summary>
            /// A configured text in the current language (the date/time picker's "translated FormatString",
            /// DateTimeElement6.3; the same call under the old name ukw in DateTimeElement6.8, visuelemsdatetime_,
            /// DateRangeSelector's format texts and the alarm table's title and caption texts; no line gives its
            /// body): the entry of the global text list (Commands.GlobalTextListName) whose id is the text itself,
            /// as LanguageTextTranslator translates a default caption; where the list gives no text, the text as
            /// it stands.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Translate(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                char[] translated = fsa(Commands.GlobalTextListName.value, text.value, GlobalContext);
                if (GetStringLength(translated, GlobalContext) > 0)
                {
                    return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(translated);
                }
                return text.__getDeepCopy();
            }
        }
    }
}
