namespace PELTELOR.ElreVia.VisuGenerated
{
    /// <summary>
    /// A dialog that takes its output parameters back: 034's DialogVisuElement.ConnectDialogInterface hands it the
    /// output info list and count when the dialog it connects is one.
    /// </summary>
    public interface IVisualisationDialogOutputWriter
    {
        bool UpdateOutputParameters(IVisuStructDialogOutputInfoList outputInfo, short outputCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
