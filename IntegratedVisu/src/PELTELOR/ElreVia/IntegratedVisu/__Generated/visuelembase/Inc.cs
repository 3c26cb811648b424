namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of StatefulVisualElement. No caller reads a member through it.
    /// </summary>
    public interface Inc
    {
    }
}
