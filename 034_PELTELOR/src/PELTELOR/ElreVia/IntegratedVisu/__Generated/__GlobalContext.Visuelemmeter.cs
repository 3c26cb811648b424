namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public __Visuelemmeter Visuelemmeter;

        /// <summary>
        /// The meter library's globals that the constructor creates. The callers' old holder names
        /// are Mdv (MeterDefaults), Mck (MeterPalette), Mcy (MeterBuffers) and Mdc (MeterIndexes).
        /// </summary>
        public partial class __Visuelemmeter
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterPalette MeterPalette;

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterBuffers MeterBuffers;

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterIndexes MeterIndexes;

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterDefaults MeterDefaults;

            /// <summary>Named after its class (old name), as the other holder fields are.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Lua Lua;
        }
    }
}
