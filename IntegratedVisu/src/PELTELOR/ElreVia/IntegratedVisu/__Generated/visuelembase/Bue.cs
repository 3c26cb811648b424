namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// One of the element interfaces that the date/time elements (Rkf, Uqs, Wij, Wvw) implement; Dkn.bum holds one. Its callers read no member of it.
    /// </summary>
    public interface Bue
    {
    }
}
