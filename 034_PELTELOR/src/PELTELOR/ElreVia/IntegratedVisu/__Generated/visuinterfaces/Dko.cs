namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of IElementPainter, IAdvancedElementPainter and IDrawingSession. It stood nowhere; no caller reads a member of it.
    /// </summary>
    public interface Dko
    {
    }
}
