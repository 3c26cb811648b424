namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The reference that the date/time holders (Rok.rom, Skp.skr, Xol.xon, Roe.rog) keep and copy.
    /// Its callers read no member of it and assign it nothing but null.
    /// </summary>
    public interface Bpw
    {
    }
}
