namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The other libraries' holders that the constructor (__GlobalContext.2.2.cs) creates with classes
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
        }
    }
}
