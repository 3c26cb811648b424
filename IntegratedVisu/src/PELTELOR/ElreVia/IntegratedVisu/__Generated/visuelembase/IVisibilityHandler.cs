namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The element that a VisualDialog shows (its Child): the dialog hands its own element calls on to it, GetUpdateRects
    /// to IsFlagSet, Paint to IsMaskSet, GetSurroundingRect to GetVisibleElement, GetSize to GetVisuHandle, HandleInput to
    /// IsRefVisible and RefreshWithClientData to IsVisible. In the forms of DateTimeElement6 and ComboBoxInteger, which
    /// implement it, and of VisualDialog's calls.
    /// </summary>
    public interface IVisibilityHandler
    {
        bool IsFlagSet(short id, IGlobalContext GlobalContext);
        bool IsMaskSet(long mask, IGlobalContext GlobalContext);
        bool IsVisible(IGlobalContext GlobalContext);
        bool IsRefVisible(VisuEvent visuEvent, IGlobalContext GlobalContext);
        VisuRectangle GetVisibleElement(IGlobalContext GlobalContext);
        cmpvisuhandler.VisuPoint GetVisuHandle(IGlobalContext GlobalContext);
    }
}
