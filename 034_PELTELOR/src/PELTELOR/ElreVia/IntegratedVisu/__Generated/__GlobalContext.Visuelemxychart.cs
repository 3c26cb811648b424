namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The XY chart library's globals. A holder field is named after its class, as those that the
        /// constructor creates are; the callers read these under the classes' old names.
        /// </summary>
        public partial class __Visuelemxychart
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trg Trg;

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xdh Xdh;
        }
    }
}
