namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (VisuAccess.cs registers one; the converted program holds one).
    /// Its members are those that VisuElement.cs calls through it, in the callers'
    /// forms. Left out with ClientData2, which they take.
    /// </summary>
    public interface IRecordHandler
    {
        void CheckAndAccept(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper status, short first, short second, ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
