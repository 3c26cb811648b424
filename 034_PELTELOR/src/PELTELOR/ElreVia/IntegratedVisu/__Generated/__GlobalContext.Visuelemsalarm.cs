namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The alarm table library's globals. A holder field is named after its class, as those that the
        /// constructor creates are; the callers read these under the classes' old names.
        /// </summary>
        public partial class __Visuelemsalarm
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableConstants AlarmTableConstants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sxq Sxq;
        }
    }
}
