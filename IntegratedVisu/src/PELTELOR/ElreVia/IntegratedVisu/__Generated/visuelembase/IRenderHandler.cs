namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The batch that a list, combo box or alarm table draws its rows into (VisualContainer implements it). It stood
    /// nowhere; its members are the three that the callers make on it, in VisualContainer's forms.
    /// </summary>
    public interface IRenderHandler
    {
        bool CheckDrawState(short x, short y, bool pressed, bool released, short width, short height, IGlobalContext GlobalContext);
        bool HandleRender(VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext);
        int ComputeDrawResult(long flags, VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext);
    }
}
