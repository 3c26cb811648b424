namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The event kinds of the visualisation handler library, one instance per global context
    /// (<c>__GlobalContext.Cmpvisuhandler.EventKind</c>). akf is the kind of no event: a new
    /// VisuEvent starts with it, and the event queue drops events of that kind.
    /// akm is 128 and akn 256; the other kinds are this build's own values, which the host that feeds the events follows.
    /// MouseDown/MouseUp/MouseMove, aki, akl and
    /// ako/akq/akr take the places of the powers of two that akm = 128 and akn = 256 belong to; the versions akz and
    /// ExactSizeVersion are ordered as they are declared; awh stands apart, above them all.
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
        /// visuelembase.TooltipAndDialogInfo.cs show it when Data is set; fty.cs' dialog filter drops it beside MeasureResult). Its value,
        /// this build's own, is the power of two between ako and akq.
        /// </summary>
        public long akp;
        public long akq;
        public long akr;
        /// <summary>The close of a dialog (Fcr marks the close event with it, and the inputs hand it to the element's input
        /// with the dialog in Flags). Its value, this build's own, is the power of two after akr.</summary>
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
        /// in either order). Its value, this build's own, is the power of two free between MouseMove and akl.
        /// </summary>
        public long KeyText;
        /// <summary>
        /// The drag kinds and bve: bvf a press that starts a drag (the frames treat it as MouseDown, the tables
        /// start a copy on it inside their frame), bvg its release (the tables end the copy); bve the host's answer to a
        /// batch of VisualElement.AppendTextRecord records (the text field and the XY chart read it with ReadWordArray,
        /// which reads no other kind, and the input dispatcher closes the batch after it with CloseTextRecordBatch). Their values are this build's own, in declaration order
        /// above awh and the sources InputSource/deu (2^21, 2^22).
        /// </summary>
        public long bve;
        public long bvf;
        public long bvg;
        /// <summary>
        /// The pointer release that a modal dialog lets through (akp; the dialog manager names it PointerUp) and the text-measure
        /// result (MeasureResult: the slider, the group box and the date/time
        /// elements finish a pending measurement on it; the dialog manager's PointerMove). Their values are
        /// this build's own: akp is declared above
        /// (the tooltip event, the other reading), MeasureResult the one free between the sources (2^22) and bve.
        /// </summary>
        public long MeasureResult;
        /// <summary>
        /// The controller's own event (aog: VisuController.HandleEvent takes it and reads its Flags, aoh raising the cyclic
        /// state's flag and aoi suspending the visualization) and the pointer press that the element handler replays at once
        /// as a release at a point outside every element (bpm). Their values are this build's own: aog the
        /// power of two after DialogClosed, aoh/aoi two distinct Flags codes, bpm the power of two above bvg.
        /// </summary>
        public long aog;
        public long aoh;
        public long aoi;
        public long bpm;
        /// <summary>
        /// These values are this build's own, distinct powers of two that the kinds above leave free. akp is
        /// declared above (read here as the tooltip request that carries its data), aof (the element info request, element
        /// id in Flags, info in Sequence; 2^15, beside aog), bkr (the mask that HasAllFlags tests), the gesture kinds
        /// that the gesture reader sorts: bks scale, bkt move, bku point (ends it), bno/bnp the header that ends it,
        /// bnq/bnr the header with the angle (2^28 to 2^31, above bpm).
        /// </summary>
        public long aof;
        public long bkr;
        public long bks;
        public long bkt;
        public long bku;
        public long bno;
        public long bnp;
        public long bnq;
        public long bnr;
        /// <summary>
        /// Its value, this build's own, is 1, which no kind above and no source compared with an event's
        /// Source (InputSource 2^22, deu 2^21, the Code5xx codes) holds. The
        /// client cursor (ClientCursor.ProcessPending) hands each leading event of this kind to the visualisation's
        /// RenderSettings.HandleInvalidation.
        /// </summary>
        public long bkv;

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
            this.MeasureResult = 8388608;
            this.aog = 16384;
            this.aoh = 1;
            this.aoi = 2;
            this.bpm = 134217728;
            this.aof = 32768;
            this.bkr = 65536;
            this.bks = 131072;
            this.bkt = 262144;
            this.bku = 524288;
            this.bno = 268435456;
            this.bnp = 536870912;
            this.bnq = 1073741824;
            this.bnr = 2147483648;
            this.bkv = 1;
        }
    }
}
