namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What IElementProvider.GetElement returns. Its callers read no member of it.
    /// </summary>
    public interface Nyh
    {
    }
}
