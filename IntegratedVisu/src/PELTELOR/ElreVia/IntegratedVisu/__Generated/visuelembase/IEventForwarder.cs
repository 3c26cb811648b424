namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The listener of a dialog entry (DialogVisualState.Target): the dialog manager tells it that the dialog came to the
    /// front, with the client, and the dialog's name. Its members are the two calls made on it.
    /// </summary>
    public interface IEventForwarder
    {
        void SendEvent(short eventId, ClientData2 clientData, IGlobalContext GlobalContext);
        void ForwardEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, IGlobalContext GlobalContext);
    }
}
