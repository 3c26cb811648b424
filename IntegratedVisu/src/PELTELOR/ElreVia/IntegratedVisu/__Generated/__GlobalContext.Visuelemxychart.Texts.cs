namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Visuelemxychart
        {
            /// <summary>
            /// The text of a label's text list entry in the current language, as the characters that MeasureText
            /// measures and the label draws (XYChartElement.RefreshData stores it in the label's
            /// Glyphs). The callers pass 17 as the lookup's flags, which the host's DynamicTextGetTextW does not take.
            /// </summary>
            public char[] CreateFont(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textList, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                return context.Cmpdynamictext.DynamicTextGetTextW(textList, textId, GlobalContext).value;
            }
        }
    }
}
