namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The access argument of ValueElement.TrySetValue. No caller creates it or reads a
    /// member of it.
    /// </summary>
    public interface AccessOptions
    {
    }
}
