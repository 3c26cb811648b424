namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of StatefulVisualElement (the element base with the ElementFlags2 toggle state). It stood
    /// nowhere; no caller reads a member through it.
    /// </summary>
    public interface IToggleable
    {
    }
}
