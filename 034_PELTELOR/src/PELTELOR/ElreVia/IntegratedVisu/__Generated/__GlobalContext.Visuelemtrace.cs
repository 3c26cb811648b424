namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public __Visuelemtrace Visuelemtrace;

        /// <summary>
        /// The trace library's globals. A holder field is named after its class, as those that the
        /// constructor creates are; the callers read these under the classes' old names.
        /// </summary>
        public partial class __Visuelemtrace
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abg Abg;
        }
    }
}
