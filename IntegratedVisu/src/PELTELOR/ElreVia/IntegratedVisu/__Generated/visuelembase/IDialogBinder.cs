namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The dialog host's binding of a client (VisualElementHandler binds the client data to the dialog host through it): in
    /// the form of FbDialogManager, which implements it.
    /// </summary>
    public interface IDialogBinder
    {
        bool BindDialog(ClientData2 pClientData, IGlobalContext GlobalContext);
    }
}
