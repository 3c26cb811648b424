namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The batch that a frame marks an area of for redrawing (VisualContainer implements it). Its member is
    /// the one call made on it, in VisualContainer's form.
    /// </summary>
    public interface IDrawingHandler
    {
        void ApplyDraw(VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext);
    }
}
