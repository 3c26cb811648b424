namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Oph.opi returns. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Opj
    {
    }
}
