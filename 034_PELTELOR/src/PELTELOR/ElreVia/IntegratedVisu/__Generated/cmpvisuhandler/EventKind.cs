namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The event kinds of the visualisation handler library, one instance per global context
    /// (<c>__GlobalContext.Cmpvisuhandler.EventKind</c>). akf is the kind of no event: a new
    /// VisuEvent starts with it, and the event queue drops events of that kind.
    /// </summary>
    public class EventKind
    {
        public long akf;
        /// <summary>
        /// The key kinds that the key handler passes on (key code in Flags, modifiers in Sequence): RequestMode defers a request
        /// of an akn event in GlobalData.fis and of any other kind (only akm events reach it) in fir, and the handler's cycle
        /// replays them with the sources 256 and 128.
        /// </summary>
        public long akm;
        public long akn;

        public EventKind(IGlobalContext GlobalContext)
        {
            this.__Init(GlobalContext);
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            this.akf = 0;
            this.akm = 128;
            this.akn = 256;
        }
    }
}
