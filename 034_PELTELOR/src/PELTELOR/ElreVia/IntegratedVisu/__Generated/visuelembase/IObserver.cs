namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The observer that an element is given (SetOwner, Subscribe) and keeps; its callers call no
    /// member on it.
    /// </summary>
    public interface IObserver
    {
    }
}
