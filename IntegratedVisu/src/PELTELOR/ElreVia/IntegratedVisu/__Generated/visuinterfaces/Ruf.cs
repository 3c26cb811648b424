namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Rud.rue and Sac.sal return. Its callers read no member of it.
    /// </summary>
    public interface Ruf
    {
    }
}
