namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The invalid region's client: left out until ClientData2 comes in, as RenderTarget.Client.cs.
    /// </summary>
    public partial class ElementText
    {
        private ClientData2 clientData;

        /// <summary>
        /// Binds the region to its client: the element handler, and VisuController for the
        /// exception text and the event dispatch, call it before the cycle paints, as the client manager binds the client's
        /// paint buffer with RenderTarget.SetClientData.
        /// </summary>
        public virtual void SetClientData(ClientData2 client, IGlobalContext GlobalContext)
        {
            this.clientData = client;
        }
    }
}
