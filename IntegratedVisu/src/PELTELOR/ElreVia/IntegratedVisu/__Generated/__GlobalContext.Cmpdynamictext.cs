namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public partial class __GlobalContext
    {
        /// <summary>
        /// The dynamic text library's functions that the generated code calls: each hands the text list
        /// and the text id to the visualisation instance's function of the same name, which asks the host.
        /// </summary>
        public partial class __Cmpdynamictext
        {
            /// <summary>The text of textId in the list textList, in the current language (WSTRING).</summary>
            public __IecString DynamicTextGetTextW(__IecString textList, __IecString textId, IGlobalContext GlobalContext)
            {
                return new __IecString(((__GlobalContext)GlobalContext).__theglobalvisualizationinstance__.DynamicTextGetTextW(textList.value, textId.value));
            }

            /// <summary>The same text in the list's default language.</summary>
            public __IecString DynamicTextGetDefaultTextW(__IecString textList, __IecString textId, IGlobalContext GlobalContext)
            {
                return new __IecString(((__GlobalContext)GlobalContext).__theglobalvisualizationinstance__.DynamicTextGetDefaultTextW(textList.value, textId.value));
            }
        }
    }
}
