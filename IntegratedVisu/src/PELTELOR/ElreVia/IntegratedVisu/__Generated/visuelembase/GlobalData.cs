namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    /// <summary>
    /// The client's global data, a record of the client data. Its fields are the ones
    /// that the callers read, with the types that they assign and compare; the fields whose classes are not built yet stand
    /// in the partial piece GlobalData.Core.cs.
    /// </summary>
    public partial class GlobalData : IVisuStructGlobalClientData
    {
        /// <summary>The tick count (Environment.TickCount) of the client's last update, old ahh.</summary>
        public long LastUpdateTick;
        public __IecString ahj;
        public __IecString ahk;
        /// <summary>The client kind (4 and 8 select other output paths; 1 is set when the client is created).</summary>
        public short ahn;
        /// <summary>The client's protocol version (a UDINT); older clients use inclusive bottom-right corners.</summary>
        public long ProtocolVersion;
        /// <summary>The visualisation that the client shows, old ahp.</summary>
        public IVisualisationIEC RootVisu;
        /// <summary>The client's redraw flags.</summary>
        public RedrawState RedrawState;
        public short awf;
        public bool awg;
        /// <summary>The client's starting view index: -1 until the first main view is set.</summary>
        public short beg;
        /// <summary>The notifier that a time notification is passed to (SetTarget/SetLink), old bcb.</summary>
        public ITimeNotifier bcb;
        public short exd;
        public short exe;
        /// <summary>
        /// The flag that the date/time picker hands its mouse hit test as activateOnly (a press then only activates the
        /// element, visuelemsdatetime_.cs); nothing sets it, so it stays false.
        /// </summary>
        public bool eyl;
        /// <summary>
        /// Whether the elements' update rectangles grow by 2 more beyond their line width (VisuElement2; Hof, its other
        /// generation, reads djw on the same line). No line sets it or gives its value: false, this build's own.
        /// </summary>
        public bool eyp;
        public bool eyq;
        /// <summary>
        /// The count of changes of what the client shows (raised on a new view, a frame's screen switch, a dialog opened or
        /// closed: the moved-in dialog manager's DialogChangeCounter); fih keeps it at a press, and a release after a change is swallowed.
        /// </summary>
        public sbyte ViewChangeCount;
        public sbyte fih;
        public bool fiq;
        public bool fir;
        public bool fis;
        /// <summary>A three-state phase (1 starts it, 2 waits 10000 ms from the tick dkd, 0 is idle) and that tick.</summary>
        public short cdd;
        public long dkd;
        public bool dkr;
        public bool dwe;
        /// <summary>The client's invalid region, reset each cycle.</summary>
        public ElementText Canvas;
        /// <summary>
        /// The client's history of shown views (a RingBuffer of view indices): NextMainVisu/LastMainVisu step it, a view
        /// chosen by name is pushed when it differs from the current one.
        /// </summary>
        public RingBuffer by;
        /// <summary>
        /// The tracker of the client's position and scale (PositionTracker: the layout pushes and pops of the visualisation's
        /// transform read and set its State, the input step hands it a StepCommand).
        /// </summary>
        public ObjectTracker PositionTracker;
        /// <summary>
        /// The count of open dialogs that are RestorableDialog (the dialog manager raises it when it opens one and lowers it,
        /// while positive, when it closes one); no line reads it beyond those, none declared it.
        /// </summary>
        public short RestorableCount;
        /// <summary>The value of the holder's Dex.dey that the client last saw: the element handler flags the client once when it changes.</summary>
        public bool fil;
        /// <summary>
        /// A count that selects the element handler's drain-only path for the queued events while it is positive; no
        /// line gives it a value, so it stays 0.
        /// </summary>
        public short fiu;

        public GlobalData(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            LastUpdateTick = 0;
            ahj = new __IecString();
            ahk = new __IecString();
            ahn = 0;
            ProtocolVersion = 0;
            RootVisu = null;
            RedrawState = new RedrawState(GlobalContext);
            awf = 0;
            awg = false;
            beg = -1;
            bcb = null;
            exd = 0;
            exe = 0;
            eyl = false;
            eyq = false;
            ViewChangeCount = 0;
            fih = 0;
            fiq = false;
            fir = false;
            fis = false;
            cdd = 0;
            dkd = 0;
            dkr = false;
            dwe = false;
            Canvas = new ElementText(GlobalContext);
            by = new RingBuffer(GlobalContext);
            PositionTracker = new ObjectTracker(GlobalContext);
            RestorableCount = 0;
            fil = false;
            fiu = 0;
            __initCore(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            GlobalData copy = new GlobalData(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// RootVisu and bcb stay shared references; the strings and RedrawState are copied.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            GlobalData source = (GlobalData)obj;
            LastUpdateTick = source.LastUpdateTick;
            ahj.__MOVE(source.ahj);
            ahk.__MOVE(source.ahk);
            ahn = source.ahn;
            ProtocolVersion = source.ProtocolVersion;
            RootVisu = source.RootVisu;
            RedrawState = (RedrawState)source.RedrawState.__getDeepCopy(GlobalContext);
            awf = source.awf;
            awg = source.awg;
            beg = source.beg;
            bcb = source.bcb;
            exd = source.exd;
            exe = source.exe;
            eyl = source.eyl;
            eyq = source.eyq;
            ViewChangeCount = source.ViewChangeCount;
            fih = source.fih;
            fiq = source.fiq;
            fir = source.fir;
            fis = source.fis;
            cdd = source.cdd;
            dkd = source.dkd;
            dkr = source.dkr;
            dwe = source.dwe;
            Canvas = (ElementText)source.Canvas.__getDeepCopy(GlobalContext);
            by = (RingBuffer)source.by.__getDeepCopy(GlobalContext);
            PositionTracker = (ObjectTracker)source.PositionTracker.__getDeepCopy(GlobalContext);
            fil = source.fil;
            fiu = source.fiu;
            __MOVECore(source, GlobalContext);
        }

        partial void __initCore(IGlobalContext GlobalContext);
        partial void __MOVECore(GlobalData source, IGlobalContext GlobalContext);
    }
}
