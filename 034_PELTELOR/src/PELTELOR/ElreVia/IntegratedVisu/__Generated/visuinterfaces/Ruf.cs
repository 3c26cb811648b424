namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Rud.rue and Sac.sal return. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Ruf
    {
    }
}
