namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The child of a dialog that draws itself into the client's batch (ComboBoxInteger implements it; VisualDialog hands it
    /// the client's VisualContainer). Its member is the one call made on it, in ComboBoxInteger's form.
    /// </summary>
    public interface IVisibilityEditor
    {
        bool EditVisibility(IElementBatch batch, IGlobalContext GlobalContext);
    }
}
