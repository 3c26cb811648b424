namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public __Cmpvisuhandler Cmpvisuhandler;

        /// <summary>
        /// The visualisation handler library's globals, created by the constructor.
        /// </summary>
        public partial class __Cmpvisuhandler
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.EventKind EventKind;
        }
    }
}
