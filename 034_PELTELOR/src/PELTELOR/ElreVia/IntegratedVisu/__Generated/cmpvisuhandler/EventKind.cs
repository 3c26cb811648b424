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

        public EventKind(IGlobalContext GlobalContext)
        {
            this.__Init(GlobalContext);
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            this.akf = 0;
        }
    }
}
