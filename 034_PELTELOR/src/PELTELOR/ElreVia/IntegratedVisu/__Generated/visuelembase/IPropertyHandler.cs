namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (VisuAccess.cs registers one; the converted program holds one).
    /// It stood nowhere; its members are those that VisuElement.cs (moved in from _3S) calls through it, in the callers'
    /// forms (no line gives their readable names otherwise). Left out with ClientData2, which they take.
    /// </summary>
    public interface IPropertyHandler
    {
        bool GetPropertyValue(ElementState3 state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
