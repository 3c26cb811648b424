namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The drawing calls that the meter and the analog clock make through a handler: the client's renderer
    /// (GlobalData.ChartMath) when painting, or MeterElement7, which only widens a bounding box, when measuring.
    /// Its members are the ones called through it, in MeterElement7's form.
    /// </summary>
    public interface IExtendedElementHandler
    {
        bool DrawCharText(ChildSlots region, FontSettings font, char[] text, bool textFlag, long textFlags, bool clip, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext);
        bool DrawRegionEdges(ChildSlots region, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext);
        bool DrawPolygonEdges(PointList polygon, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, bool closed, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext);
        bool DrawRegion(ChildSlots region, ClientData2 clientData, IGlobalContext GlobalContext);
    }
}
