namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public partial class __GlobalContext
    {
        public partial class __Cmplog
        {
            /// <summary>
            /// The log library's add function (its one caller: a class of EventFlags, the component's name,
            /// an error id, an info id, a count, the text): hands class, ids and text to the visualisation
            /// instance's LogMessage, which raises it to the host, as the element base library's LogMessage does.
            /// </summary>
            public void AddLogMessage(long logClass, __IecString component, int errorId, short infoId, int count, __IecString text, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                if (context.__theglobalvisualizationinstance__ != null)
                {
                    context.__theglobalvisualizationinstance__.LogMessage((int)logClass, errorId, infoId, text.GetString());
                }
            }
        }
    }
}
