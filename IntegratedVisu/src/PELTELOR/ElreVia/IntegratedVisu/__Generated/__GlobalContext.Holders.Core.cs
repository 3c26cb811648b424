namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The other libraries' holders that the constructor (__GlobalContext.Constructor.cs) creates with classes
        /// that stand in left-out files, typed by the class that it creates; they move to
        /// __GlobalContext.Holders.cs when their classes are built.
        /// </summary>
        public partial class __Visufplot
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ChartComponents ChartComponents;
        }
        public partial class __Visuinputs
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputDefinition ToggleInputDefinition;
        }
        public partial class __Alarmmanager
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmManagerData Messages;

            /// <summary>
            /// The text library's placeholder replacement of an alarm text, a host function (VisuElemsAlarm's
            /// BuildAlarmText, the caller, hands the same buffer as source and target): handed to the visualisation
            /// instance with the target's buffer, as the other host functions are.
            /// </summary>
            public bool ReplaceAlarmPlaceholdersConverted(PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString source, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString target, object alarm, char[] buffer, string mode, int flags, string extra, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString caption, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString displayText, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.ReplaceAlarmPlaceholdersConverted(buffer, alarm, mode, flags, extra, caption.value, displayText.value);
            }
        }
    }
}
