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
        }
    }
}
