namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Oph.opi returns. Its callers read no member of it.
    /// </summary>
    public interface Opj
    {
    }
}
