namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// A dialog's child that draws itself for a client between two element states (VisualDialog.GetPaintFlags hands the
    /// call on to it): in the form of ComboBoxIntegerElement, which implements it.
    /// </summary>
    public interface IElementRenderer
    {
        long RenderElement(ClientData2 clientData, VisualElementState source, VisualElementState target, long key, long keyFlags, short[] path, IVisualElementIEC element, short primaryId, short secondaryId, short level, IGlobalContext GlobalContext);
    }
}
