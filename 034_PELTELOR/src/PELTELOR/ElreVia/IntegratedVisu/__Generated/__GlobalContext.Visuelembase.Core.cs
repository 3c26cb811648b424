namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The element base library's core holders that the constructor (__GlobalContext.2.2.cs) creates,
        /// typed by the class that it creates (EventFlags is the VisuContext of the callers' old name Ear).
        /// </summary>
        public partial class __Visuelembase
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuState Commands;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuContext EventFlags;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EventHub EventHub;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuController VisuController;

            /// <summary>
            /// The element base library's log function (old names Gb, Log, AddLogEntry): hands the message
            /// with its log class to the visualisation instance's LogMessage, which raises it to the host.
            /// </summary>
            public void LogMessage(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message, long logClass, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext) GlobalContext;
                if (context.__theglobalvisualizationinstance__ != null)
                {
                    context.__theglobalvisualizationinstance__.LogMessage((int) logClass, 0, 0, message.GetString());
                }
            }
        }
    }
}
