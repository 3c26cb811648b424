namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of IElementPainter, IAdvancedElementPainter and IDrawingSession. No caller reads a member of it.
    /// </summary>
    public interface Dko
    {
    }
}
