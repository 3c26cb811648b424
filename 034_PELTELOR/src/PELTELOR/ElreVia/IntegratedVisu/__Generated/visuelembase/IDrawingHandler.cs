namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// A paint batch that redraws a rectangle itself (VisualContainer implements it): the frame hands
    /// it its frame rectangle instead of a plain input notification.
    /// </summary>
    public interface IDrawingHandler
    {
        void ApplyDraw(VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext);
    }
}
