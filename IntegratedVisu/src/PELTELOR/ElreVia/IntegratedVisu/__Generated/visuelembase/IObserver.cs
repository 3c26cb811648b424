namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The observer that an element is given (SetOwner, Subscribe) and keeps; the list hands it its
    /// paintable item slots on Subscribe (ScrollListElement.ColumnLayout.cs), the one member called on it.
    /// </summary>
    public interface IObserver
    {
        void NotifyPaintables(IPaintable[] items, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
