namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The fields of the client's global data whose classes are not built yet (left out with them).
    /// </summary>
    public partial class GlobalData
    {
        /// <summary>
        /// The client's drawing element: the callers draw through it into the client's paint buffer and assign it
        /// to a visuelembase.VisualElement.
        /// </summary>
        public VisualElement ChartMath;
        /// <summary>The client's open dialogs: their tracker, the focus timestamp and the active one.</summary>
        public ElementList2 DialogElements;
        /// <summary>
        /// The client's draw batch: marked dirty when the shown visualisation changes or the
        /// status bits are sent, and while dirty the input routing draws the frame through it (RenderFrame).
        /// </summary>
        public VisualContainer DrawBatch;
        /// <summary>
        /// The output channels of the clients of kind 4 and 8 (ClientChannel.cs):
        /// VisuController flushes the exception screen through the one of the client's kind, the element handler logs
        /// and resets exv's retries.
        /// </summary>
        public ClientChannel exv;
        public ClientChannel fiv;
        /// <summary>
        /// The client's last input event (as VisuInputData.LastInputEvent): an ElementSnapshot, whose Capture is exp; the
        /// element handler hands it each event that it has sent.
        /// </summary>
        public ElementSnapshot LastInputEvent;

        partial void __initCore(IGlobalContext GlobalContext)
        {
            ChartMath = new VisualElement(GlobalContext);
            DialogElements = new ElementList2(GlobalContext);
            DrawBatch = new VisualContainer(GlobalContext);
            exv = new ClientChannel(GlobalContext);
            fiv = new ClientChannel(GlobalContext);
            LastInputEvent = new ElementSnapshot(GlobalContext);
        }

        partial void __MOVECore(GlobalData source, IGlobalContext GlobalContext)
        {
            ChartMath = (VisualElement)source.ChartMath.__getDeepCopy(GlobalContext);
            DialogElements = (ElementList2)source.DialogElements.__getDeepCopy(GlobalContext);
            DrawBatch = (VisualContainer)source.DrawBatch.__getDeepCopy(GlobalContext);
            exv = (ClientChannel)source.exv.__getDeepCopy(GlobalContext);
            fiv = (ClientChannel)source.fiv.__getDeepCopy(GlobalContext);
            LastInputEvent = (ElementSnapshot)source.LastInputEvent.__getDeepCopy(GlobalContext);
        }
    }
}
