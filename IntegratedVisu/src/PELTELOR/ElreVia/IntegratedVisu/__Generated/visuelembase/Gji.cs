namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    /// <summary>
    /// The step position that the elements' step controller (visuelems.ElementController) publishes on the
    /// library's holder Gji, which no file declared; its fields are those that SyncState and Restore write:
    /// gjj the step index, gjk a step is shown, dij it is the active step, ejy a step is pending or finished,
    /// gjl/gjm the first and last step. Nothing is set until a controller runs.
    /// </summary>
    public class Gji
    {
        public short gjj;
        public bool gjk;
        public bool dij;
        public bool ejy;
        public bool gjl;
        public bool gjm;
        public Gji(IGlobalContext GlobalContext)
        {
        }
    }
}
