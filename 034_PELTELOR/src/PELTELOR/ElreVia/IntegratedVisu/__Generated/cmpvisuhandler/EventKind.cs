namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The event kinds of the visualisation handler library, one instance per global context
    /// (<c>__GlobalContext.Cmpvisuhandler.EventKind</c>). akf is the kind of no event: a new
    /// VisuEvent starts with it, and the event queue drops events of that kind.
    /// No line gives the values but akf/akm/akn: the others are this build's own, the host's (which feeds the events) to follow. The
    /// old names run in declaration order (as Idq's constants do), so MouseDown/MouseUp/MouseMove (old akg/akh/akj), aki, akl and
    /// ako/akq/akr take the places of the powers of two that akm = 128 and akn = 256 belong to; the versions akz and
    /// ExactSizeVersion (old ala) are ordered as they are declared; awh stands apart, above them all.
    /// </summary>
    public class EventKind
    {
        public long akf;
        /// <summary>
        /// The key kinds that the key handler passes on (key code in Flags, modifiers in Sequence): RequestMode defers a request
        /// of an akn event in GlobalData.fis and of any other kind (only akm events reach it) in fir, and the handler's cycle
        /// replays them with the sources 256 and 128.
        /// </summary>
        public long akm;
        public long akn;
        public long MouseDown;
        public long MouseUp;
        public long MouseMove;
        /// <summary>The double click (aki, the input base runs ExecuteMouseDblClick) and the pointer ownership event (akl, its Flags
        /// say which change; the scroll list replays it as a MouseUp at the last MouseDown point).</summary>
        public long aki;
        public long akl;
        /// <summary>The edit box, file dialog and client size results that the client sends back (HandleInput's branches).</summary>
        public long ako;
        /// <summary>
        /// The event that brings an element its tooltip in Data (VisualElementBase.HandleEvent, TooltipController and
        /// visuelembase.5.cs show it when Data is set; fty.cs' dialog filter drops it beside MeasureResult). No line gives
        /// its value: this build's own, the power of two between ako and akq that its old name's place in the run gives.
        /// </summary>
        public long akp;
        public long akq;
        public long akr;
        /// <summary>The close of a dialog (old aks: Fcr marks the close event with it, and the inputs hand it to the element's input
        /// with the dialog in Flags). No line gives its value: this build's own, the power of two after akr in the old names' run.</summary>
        public long DialogClosed;
        /// <summary>E_VisuInput_Capture (Uqs.cs names it on its line): the capture event.</summary>
        public long awh;
        /// <summary>
        /// Protocol versions compared with GlobalData.ProtocolVersion: below ExactSizeVersion a bottom-right corner is
        /// inclusive; the trace and date range elements run their base Update with the version akz.
        /// </summary>
        public long akz;
        public long ExactSizeVersion;
        /// <summary>
        /// The typed text of a key stroke (ElementSnapshot, Image.Runtime.visu.cs: it pairs with akm/akn, the key down and up,
        /// in either order). No line gives its value: this build's own, the power of two free between MouseMove and akl.
        /// </summary>
        public long KeyText;
        /// <summary>
        /// The drag kinds (old bve, bvf, bvg): bvf a press that starts a drag (the frames treat it as MouseDown, the tables
        /// start a copy on it inside their frame), bve a move while pressed (the text field extends its selection),
        /// bvg its release (the tables end the copy). No line gives their values: this build's own, in declaration order
        /// above awh and the sources InputSource/deu (2^21, 2^22).
        /// </summary>
        public long bve;
        public long bvf;
        public long bvg;

        public EventKind(IGlobalContext GlobalContext)
        {
            this.__Init(GlobalContext);
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            this.akf = 0;
            this.akm = 128;
            this.akn = 256;
            this.MouseDown = 2;
            this.MouseUp = 4;
            this.MouseMove = 16;
            this.aki = 8;
            this.akl = 64;
            this.ako = 512;
            this.akp = 1024;
            this.akq = 2048;
            this.akr = 4096;
            this.DialogClosed = 8192;
            this.awh = 1048576;
            this.akz = 1;
            this.ExactSizeVersion = 2;
            this.KeyText = 32;
            this.bve = 16777216;
            this.bvf = 33554432;
            this.bvg = 67108864;
        }
    }
}
