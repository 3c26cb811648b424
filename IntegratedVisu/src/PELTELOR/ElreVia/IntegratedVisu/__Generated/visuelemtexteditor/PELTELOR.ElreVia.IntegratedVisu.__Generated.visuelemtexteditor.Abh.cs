/*
 * Implements a scrollable multi-line text editor element. It lays out a text area with one
 * scrollbar along the right edge, one along the bottom and a filler square between them. It keeps
 * a cursor and a selection inside a window of visible lines and columns, and paints text, cursor
 * and a bevelled frame. On each update GetUpdateRects runs gtg to apply scrollbar moves, keyboard
 * moves and requests from bound variables. It then invalidates only what changed and snapshots the
 * state into eth.gjj for the next comparison. Focus is shared between instances through static
 * fields of the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using System.Collections;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The element is its own client manager listener and its own IEC element handle, because glf
    /// and glg both point at this. Listener registration, memory release and every focus comparison
    /// therefore use the same reference.
    /// </summary>
    public class Abh : PositionedVisualElement, IElementLayoutHandler, IClientManagerListener, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        /// <summary>
        /// Colour source for all drawing: every fill, frame and text colour is read from methods of
        /// evm. Initialize initialises it before the scrollbars take their colour mask from it.
        /// </summary>
        public Abi evm ;

        /// <summary>
        /// Scrollbar that gsr lays out along the right edge. gsi sets its range from the total line
        /// count, and gtg reads its interaction mode to decide how the text position moves.
        /// </summary>
        public ElementBase2 esu ;

        /// <summary>
        /// Scrollbar that gsr lays out along the bottom edge. goj sets its range from 0 to eth.gjw,
        /// and gnf subtracts its amg.ud from the element height.
        /// </summary>
        public ElementBase2 exy ;

        /// <summary>
        /// Square in the bottom-right corner between both scrollbars. gsr rebuilds it and
        /// PaintContent fills it with the background colour.
        /// </summary>
        public ChildSlots fac ;

        /// <summary>
        /// Number of lines shown at once, computed by gnf from the element height. It is the page
        /// size for the page moves in gmw and the window size in gmd, gmi and gun.
        /// </summary>
        public short gex ;

        /// <summary>
        /// Highest allowed value of the first visible line eth.gix. gsi sets it to the total lines
        /// minus gex, with a floor of 1. gmd, gmi, gun and the forward page move bound the view
        /// with it.
        /// </summary>
        public long gey ;

        /// <summary>
        /// Starts null and is taken from eth.gji in SetClientData. gud reads its gfd only after gtp
        /// and gmf both hold, so the short-circuit keeps the null from being read before then.
        /// </summary>
        public Abj gez ;

        /// <summary>
        /// Resolves a first-line index into a text position and the line actually reached, used by
        /// gnc.
        /// </summary>
        public Abk gfh ;

        /// <summary>
        /// Line-start table for the shown window: ggp(i) gives the start offset of row i and ggq
        /// the last valid row. gqa, gtk, gsx and gtz look offsets up here.
        /// </summary>
        public Abl ggk ;

        /// <summary>
        /// Character helpers for split drawing and offset conversion. gic reads a character, ghn
        /// and gid write one, ghi gives the factor applied to columns and gig converts an offset.
        /// </summary>
        public Abm ggy ;

        /// <summary>
        /// Font for every DrawText call. Initialize sets its face name and height, and each draw
        /// method overwrites its colour before drawing a segment.
        /// </summary>
        public visuelembase.FontSettings giw ;

        /// <summary>
        /// Attached to the vertical scrollbar by gsi, which also sets its dg to 4.
        /// </summary>
        public Ag eye ;

        /// <summary>
        /// Attached to the horizontal scrollbar by goj, which also sets its dg to 1.
        /// </summary>
        public Ag eyf ;

        public Ag eyg ;

        public Ag eyh ;

        /// <summary>
        /// View and cursor state read by nearly every method. As used here, gix is the first shown
        /// line, giy and giz are the cursor row and column inside the window, and exz is the first
        /// shown column. gjv and gjw are the visible columns and the highest first column, gjf and
        /// gjg are the selection ends, and gjj holds the previous cycle's values.
        /// </summary>
        public Abs eth ;

        /// <summary>
        /// Registration slot, where -1 means none. SetClientData refreshes the scrollbars only once
        /// it is not -1, and arn releases it through the command pump and resets it.
        /// </summary>
        public int eus ;

        /// <summary>
        /// Produces a checksum of the name string through gkt, which feeds GetUpdateCounter and the
        /// gjj.gjl snapshot. Initialize sets it up with 10, and ClientDestroyed forwards to it.
        /// </summary>
        public Abx gkd ;

        /// <summary>
        /// Set to true by ComputeHitMask when an event hits this element.
        /// </summary>
        public bool gkz ;

        /// <summary>
        /// While true, gmi, gtt and both page moves leave the view where it is, and gul extends the
        /// selection instead of collapsing it onto the cursor.
        /// </summary>
        public bool gla ;

        /// <summary>
        /// Direction of the last keyboard move, set by gmw. It is 1 for moves towards later columns
        /// or lines and 2 for earlier ones. gul extends a selection only while it is not 0.
        /// </summary>
        public short glb ;

        /// <summary>
        /// Holds a fixed text literal set by __init. __MOVE copies the content into this existing
        /// string instead of sharing the object.
        /// </summary>
        public __IecString glc ;

        public char[] gld ;

        public long gle ;

        /// <summary>
        /// Self reference used as the handle for AddClientManagerListener and
        /// RemoveClientManagerListener.
        /// </summary>
        public IClientManagerListener glf ;

        /// <summary>
        /// Self reference that identifies this element in the static focus fields __Abh__gly and
        /// __Abh__glz and in FreeMemoryForVisualElement.
        /// </summary>
        public IVisualElementIEC glg ;

        /// <summary>
        /// Added together with gli to the bottom edge of the area that gto invalidates.
        /// </summary>
        public short glh ;

        public short gli ;

        /// <summary>
        /// Cursor width in pixels, used by gnx and gpr, 1 by default.
        /// </summary>
        public short glj ;

        /// <summary>
        /// Vertical inset of the cursor, used by gnx and gpr.
        /// </summary>
        public short glk ;

        /// <summary>
        /// Font name and size, set by SetValuesGeneric and copied into giw by Initialize.
        /// </summary>
        public TextFontSettings gll ;

        /// <summary>
        /// Holds all variable bindings: flags, text, numeric cursor position, selection events,
        /// error reporting and two extra flags. CreateAnimationInstances creates the objects, and
        /// SetValuesGeneric names their variables.
        /// </summary>
        public TextEditorBindings glm ;

        /// <summary>
        /// Column limit. gmd clamps cursor columns below it, goj derives the highest first column
        /// from it, and gog multiplies it to get the distance of one backward page.
        /// </summary>
        public short glt ;

        /// <summary>
        /// Set by gtg to 0 while glm.SecondaryFlag is true and to 1 otherwise.
        /// </summary>
        public short glu ;

        /// <summary>
        /// Step and Index are set only through SetValuesGeneric.
        /// </summary>
        public CursorState glv ;

        /// <summary>
        /// Scrollbar thickness in pixels. gsr uses it for both scrollbars and for the corner
        /// square.
        /// </summary>
        public short glx ;

        public ElementFlags2 cyb ;

        public short ddf ;

        /// <summary>
        /// Error state. Paint draws an error frame while it is non-zero with bit 31 clear, and
        /// GetUpdateCounter folds it in, so a change forces a repaint.
        /// </summary>
        protected long cyc = 0L;

        /// <summary>
        /// Text shown inside the error frame that Paint draws.
        /// </summary>
        protected string cyd = "???";

        /// <summary>
        /// Construction runs Activate, which runs __init, so every field has its default before
        /// first use. The cast throws InvalidCastException if the context is of another type.
        /// </summary>
        public Abh(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            this.Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// Resets the base state first, then every field. Composite members get fresh instances
        /// bound to the context, while gez and gld stay null until something assigns them.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
            this.evm = new Abi(GlobalContext);
            this.esu = new ElementBase2(GlobalContext);
            this.exy = new ElementBase2(GlobalContext);
            this.fac = new ChildSlots(GlobalContext);
            this.gex = (short)0;
            this.gey = 0L;
            this.gez = null;
            this.gfh = new Abk(GlobalContext);
            this.ggk = new Abl(GlobalContext);
            this.ggy = new Abm(GlobalContext);
            this.giw = new visuelembase.FontSettings(GlobalContext);
            this.eye = new Ag(GlobalContext);
            this.eyf = new Ag(GlobalContext);
            this.eyg = new Ag(GlobalContext);
            this.eyh = new Ag(GlobalContext);
            this.eth = new Abs(GlobalContext);
            // -1 marks that no slot is registered. Initialize and arn test for this value.
            this.eus = -1;
            this.gkd = new Abx(GlobalContext);
            this.gkz = false;
            this.gla = false;
            this.glb = (short)0;
            this.glc = new __IecString("Sono un po stanco, ma spero che vada meglio nei prossimi giorni");
            this.gle = 0L;
            // Both self references are set here, so registration in Initialize and the focus
            // checks work from the first call on.
            this.glf = this;
            this.glg = this;
            this.glh = (short)0;
            this.gli = (short)2;
            this.glj = (short)1;
            this.glk = (short)1;
            this.gll = new TextFontSettings(GlobalContext);
            this.glm = new TextEditorBindings(GlobalContext);
            // By default a line holds at most 200 columns and, a few lines below, the scrollbars
            // are 20 pixels thick.
            this.glt = (short)200;
            this.glu = (short)1;
            this.glv = new CursorState(GlobalContext);
            this.glx = (short)20;
            this.cyb = new ElementFlags2(GlobalContext);
            this.ddf = (short)-1;
        }

        /// <summary>
        /// The new instance runs __init in its constructor, and __MOVE then overwrites that default
        /// state with this one's.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Abh result = new Abh(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }

        /// <summary>
        /// Copies another Abh into this one. Geometry, scrollbars, bindings, fonts and colour
        /// helpers are deep-copied, but eth, gez, gld, glf and glg are copied as references. The
        /// copy therefore shares its view state with the source, and its glf and glg still name the
        /// source instance. The cast throws if obj is not an Abh.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Abh abh = (Abh)obj;
            this.Data = abh.Data;
            this.StaticStateSet = abh.StaticStateSet;
            this.IsEnabled = abh.IsEnabled;
            this.LineWidth = abh.LineWidth;
            this.Visualisation = abh.Visualisation;
            this.LastIndex = abh.LastIndex;
            this.Owner = abh.Owner;
            this.Position = (ShapePoint)abh.Position.__getDeepCopy(GlobalContext);
            this.Bounds = (ChildSlots)abh.Bounds.__getDeepCopy(GlobalContext);
            this.evm = (Abi)abh.evm.__getDeepCopy(GlobalContext);
            this.esu = (ElementBase2)abh.esu.__getDeepCopy(GlobalContext);
            this.exy = (ElementBase2)abh.exy.__getDeepCopy(GlobalContext);
            this.fac = (ChildSlots)abh.fac.__getDeepCopy(GlobalContext);
            this.gex = abh.gex;
            this.gey = abh.gey;
            this.gez = abh.gez;
            this.gfh = (Abk)abh.gfh.__getDeepCopy(GlobalContext);
            this.ggk = (Abl)abh.ggk.__getDeepCopy(GlobalContext);
            this.ggy = (Abm)abh.ggy.__getDeepCopy(GlobalContext);
            this.giw = (visuelembase.FontSettings)abh.giw.__getDeepCopy(GlobalContext);
            this.eye = (Ag)abh.eye.__getDeepCopy(GlobalContext);
            this.eyf = (Ag)abh.eyf.__getDeepCopy(GlobalContext);
            this.eyg = (Ag)abh.eyg.__getDeepCopy(GlobalContext);
            this.eyh = (Ag)abh.eyh.__getDeepCopy(GlobalContext);
            this.eth = abh.eth;
            this.eus = abh.eus;
            this.gkd = (Abx)abh.gkd.__getDeepCopy(GlobalContext);
            this.gkz = abh.gkz;
            this.gla = abh.gla;
            this.glb = abh.glb;
            // Copies the characters into this element's existing string, so the two elements do
            // not share one object.
            this.glc.__MOVE(abh.glc);
            this.gld = abh.gld;
            this.gle = abh.gle;
            this.glf = abh.glf;
            this.glg = abh.glg;
            this.glh = abh.glh;
            this.gli = abh.gli;
            this.glj = abh.glj;
            this.glk = abh.glk;
            this.gll = (TextFontSettings)abh.gll.__getDeepCopy(GlobalContext);
            this.glm = (TextEditorBindings)abh.glm.__getDeepCopy(GlobalContext);
            this.glt = abh.glt;
            this.glu = abh.glu;
            this.glv = (CursorState)abh.glv.__getDeepCopy(GlobalContext);
            this.glx = abh.glx;
            this.cyb = (ElementFlags2)abh.cyb.__getDeepCopy(GlobalContext);
            this.ddf = abh.ddf;
        }

        /// <summary>
        /// Applies property values keyed by numeric id. Each key is tested on its own, so absent
        /// keys leave fields unchanged. Binding entries store the variable name and point the
        /// binding back at this element. Some inputs throw: a non-string value for a name, a null
        /// binding object, or a number outside the short range, such as 40000. Any such exception
        /// ends the method; the key and value are logged, and all later keys are skipped.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            // Declared outside the try so that the catch block can report which key and value
            // failed.
            object key = null;
            object value = null;
            try
            {
                key = 4127561890L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // A value that is not a string throws InvalidCastException here, and FontSize
                    // and every later key are then not applied.
                    this.gll.FontName = new __IecString((string)value);
                }

                key = 1984918409L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // Convert.ToInt16 accepts any convertible number or numeric string. Values
                    // outside -32768..32767 throw OverflowException.
                    this.gll.FontSize = System.Convert.ToInt16(value);
                }

                // FlagBindings takes a name of its own in gcx, besides the four flag names under
                // the next keys.
                key = 3844697057L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.FlagBindings.gcx = (string)value;
                    this.glm.FlagBindings.ea = (object)this;
                }

                key = 2773717400L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // Writes through EnabledFlag, so CreateAnimationInstances must have created
                    // it. A null object throws here, and the catch stops all later keys.
                    this.glm.FlagBindings.EnabledFlag.VariableName = (string)value;
                    this.glm.FlagBindings.EnabledFlag.Element = (object)this;
                }

                key = 3363031502L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.FlagBindings.VisibleFlag.VariableName = (string)value;
                    this.glm.FlagBindings.VisibleFlag.Element = (object)this;
                }

                key = 656806963L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.FlagBindings.ActiveFlag.VariableName = (string)value;
                    this.glm.FlagBindings.ActiveFlag.Element = (object)this;
                }

                key = 244359812L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.FlagBindings.LockedFlag.VariableName = (string)value;
                    this.glm.FlagBindings.LockedFlag.Element = (object)this;
                }

                key = 4132196440L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // TextBinding receives its own name here, plus the names of ReadyFlag and
                    // EnabledFlag under the next two keys.
                    this.glm.TextBinding.gdg = (string)value;
                    this.glm.TextBinding.ea = (object)this;
                }

                key = 1204353502L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.TextBinding.ReadyFlag.VariableName = (string)value;
                    this.glm.TextBinding.ReadyFlag.Element = (object)this;
                }

                key = 3432595691L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.TextBinding.EnabledFlag.VariableName = (string)value;
                    this.glm.TextBinding.EnabledFlag.Element = (object)this;
                }

                key = 2740536970L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // NumericBinding is the object through which gnb publishes and gun reads the
                    // cursor position. These four keys name its variables.
                    this.glm.NumericBinding.RealValue.VariableName = (string)value;
                    this.glm.NumericBinding.RealValue.Element = (object)this;
                }

                key = 123609923L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.NumericBinding.IntValue.VariableName = (string)value;
                    this.glm.NumericBinding.IntValue.Element = (object)this;
                }

                key = 20794913L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.NumericBinding.LongValue.VariableName = (string)value;
                    this.glm.NumericBinding.LongValue.Element = (object)this;
                }

                key = 1903412763L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.NumericBinding.BoolFlag.VariableName = (string)value;
                    this.glm.NumericBinding.BoolFlag.Element = (object)this;
                }

                key = 3040124908L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // EventBinding, whose seven value names and flag are set here, is the object
                    // gnb uses for selection offsets and gun uses for line requests.
                    this.glm.EventBinding.FirstValue.VariableName = (string)value;
                    this.glm.EventBinding.FirstValue.Element = (object)this;
                }

                key = 2490138821L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.SecondValue.VariableName = (string)value;
                    this.glm.EventBinding.SecondValue.Element = (object)this;
                }

                key = 752466370L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.ThirdValue.VariableName = (string)value;
                    this.glm.EventBinding.ThirdValue.Element = (object)this;
                }

                key = 2144758302L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.FourthValue.VariableName = (string)value;
                    this.glm.EventBinding.FourthValue.Element = (object)this;
                }

                key = 3851881092L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.FifthValue.VariableName = (string)value;
                    this.glm.EventBinding.FifthValue.Element = (object)this;
                }

                key = 3768631304L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.SixthValue.VariableName = (string)value;
                    this.glm.EventBinding.SixthValue.Element = (object)this;
                }

                key = 4003330562L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.SeventhValue.VariableName = (string)value;
                    this.glm.EventBinding.SeventhValue.Element = (object)this;
                }

                key = 720702088L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.EventBinding.Flag.VariableName = (string)value;
                    this.glm.EventBinding.Flag.Element = (object)this;
                }

                key = 4191017272L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // ErrorHandling receives every code that gmd, gmw, gun and gok pass to gdl.
                    this.glm.ErrorHandling.ValueRef.VariableName = (string)value;
                    this.glm.ErrorHandling.ValueRef.Element = (object)this;
                }

                key = 3573892134L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // gnb writes PrimaryFlag, while gtg and GetUpdateCounter read SecondaryFlag.
                    this.glm.PrimaryFlag.VariableName = (string)value;
                    this.glm.PrimaryFlag.Element = (object)this;
                }

                key = 1876760264L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glm.SecondaryFlag.VariableName = (string)value;
                    this.glm.SecondaryFlag.Element = (object)this;
                }

                key = 4129786484L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    // Neither gsr nor goj is called here, so a new column limit, scrollbar size or
                    // position takes effect only when those methods next run.
                    this.glt = System.Convert.ToInt16(value);
                }

                key = 601473629L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glu = System.Convert.ToInt16(value);
                }

                key = 33937721L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glv.Step = System.Convert.ToInt16(value);
                }

                key = 1058055463L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glv.Index = System.Convert.ToInt16(value);
                }

                key = 1580344149L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.glx = System.Convert.ToInt16(value);
                }

                // X, Y, Extra1 and Extra2 feed gsr: Extra1 is added to X and Extra2 to Y to get
                // the bottom-right corner, and a zero Extra2 skips the layout.
                key = 1649127785L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.Position.X = System.Convert.ToInt16(value);
                }

                key = 357335551L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.Position.Y = System.Convert.ToInt16(value);
                }

                key = 2422045748L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.Position.Extra1 = System.Convert.ToInt16(value);
                }

                key = 2134141914L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.Position.Extra2 = System.Convert.ToInt16(value);
                }

                key = 3719097617L;
                if (values.ContainsKey((object)key))
                {
                    value = values[key];
                    this.Position.Extra3 = System.Convert.ToInt16(value);
                }
            }
            catch (System.Exception ex)
            {
                // The error is only written to the console, so the caller sees no failure.
                System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Makes sure each binding object exists before SetValuesGeneric writes through it. Every
        /// binding answers to two keys: the one SetValuesGeneric uses and a second one. Either key
        /// creates the object, and an existing object is kept, so repeated calls or both keys
        /// create it once. Flags become BoolVariable and values become OnlineVariableValue.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            object key = null;
            try
            {
                key = 2773717400L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.EnabledFlag)
                    {
                        this.glm.FlagBindings.EnabledFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 2951001096L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.EnabledFlag)
                    {
                        this.glm.FlagBindings.EnabledFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 3363031502L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.VisibleFlag)
                    {
                        this.glm.FlagBindings.VisibleFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 3267685470L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.VisibleFlag)
                    {
                        this.glm.FlagBindings.VisibleFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 656806963L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.ActiveFlag)
                    {
                        this.glm.FlagBindings.ActiveFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 764490147L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.ActiveFlag)
                    {
                        this.glm.FlagBindings.ActiveFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 244359812L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.LockedFlag)
                    {
                        this.glm.FlagBindings.LockedFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 69699348L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.FlagBindings.LockedFlag)
                    {
                        this.glm.FlagBindings.LockedFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 1204353502L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.TextBinding.ReadyFlag)
                    {
                        this.glm.TextBinding.ReadyFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 1300225102L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.TextBinding.ReadyFlag)
                    {
                        this.glm.TextBinding.ReadyFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 3432595691L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.TextBinding.EnabledFlag)
                    {
                        this.glm.TextBinding.EnabledFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 3324929403L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.TextBinding.EnabledFlag)
                    {
                        this.glm.TextBinding.EnabledFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 2740536970L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.RealValue)
                    {
                        this.glm.NumericBinding.RealValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3542147067L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.RealValue)
                    {
                        this.glm.NumericBinding.RealValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 123609923L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.IntValue)
                    {
                        this.glm.NumericBinding.IntValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 4109974792L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.IntValue)
                    {
                        this.glm.NumericBinding.IntValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 20794913L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.LongValue)
                    {
                        this.glm.NumericBinding.LongValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3264013316L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.LongValue)
                    {
                        this.glm.NumericBinding.LongValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 1903412763L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.BoolFlag)
                    {
                        this.glm.NumericBinding.BoolFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 2076500875L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.NumericBinding.BoolFlag)
                    {
                        this.glm.NumericBinding.BoolFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 3040124908L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.FirstValue)
                    {
                        this.glm.EventBinding.FirstValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3264824993L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.FirstValue)
                    {
                        this.glm.EventBinding.FirstValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 2490138821L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.SecondValue)
                    {
                        this.glm.EventBinding.SecondValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3892455158L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.SecondValue)
                    {
                        this.glm.EventBinding.SecondValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 752466370L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.ThirdValue)
                    {
                        this.glm.EventBinding.ThirdValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 948458886L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.ThirdValue)
                    {
                        this.glm.EventBinding.ThirdValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 2144758302L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.FourthValue)
                    {
                        this.glm.EventBinding.FourthValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3668350979L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.FourthValue)
                    {
                        this.glm.EventBinding.FourthValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3851881092L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.FifthValue)
                    {
                        this.glm.EventBinding.FifthValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 2160121302L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.FifthValue)
                    {
                        this.glm.EventBinding.FifthValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3768631304L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.SixthValue)
                    {
                        this.glm.EventBinding.SixthValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 2977268087L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.SixthValue)
                    {
                        this.glm.EventBinding.SixthValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 4003330562L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.SeventhValue)
                    {
                        this.glm.EventBinding.SeventhValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3596868190L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.SeventhValue)
                    {
                        this.glm.EventBinding.SeventhValue = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 720702088L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.Flag)
                    {
                        this.glm.EventBinding.Flag = new BoolVariable(GlobalContext);
                    }
                }

                key = 541208344L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.EventBinding.Flag)
                    {
                        this.glm.EventBinding.Flag = new BoolVariable(GlobalContext);
                    }
                }

                key = 4191017272L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.ErrorHandling.ValueRef)
                    {
                        this.glm.ErrorHandling.ValueRef = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3863662735L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.ErrorHandling.ValueRef)
                    {
                        this.glm.ErrorHandling.ValueRef = new OnlineVariableValue(GlobalContext);
                    }
                }

                key = 3573892134L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.PrimaryFlag)
                    {
                        this.glm.PrimaryFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 3753009590L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.PrimaryFlag)
                    {
                        this.glm.PrimaryFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 1876760264L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.SecondaryFlag)
                    {
                        this.glm.SecondaryFlag = new BoolVariable(GlobalContext);
                    }
                }

                key = 1701458776L;
                if (values.ContainsKey((object)key))
                {
                    if (null == this.glm.SecondaryFlag)
                    {
                        this.glm.SecondaryFlag = new BoolVariable(GlobalContext);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is logged; bindings for the remaining keys are not created.
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Stored as given. GetUpdateCounter mixes it into the checksum, and Paint decides from it
        /// whether to draw the error frame.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.cyc = dwError;
        }

        public void SetErrorText(string stError)
        {
            this.cyd = stError;
        }

        /// <summary>
        /// Re-runs __init on every call, so activating again resets every field to its default,
        /// including the bindings that SetValuesGeneric named. It returns false.
        /// </summary>
        public override bool Activate(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result;
            result = false;
            return result;
        }

        /// <summary>
        /// Moves the cursor to column fmi of absolute line gbj. The line is clamped to 0..gey+gex-1
        /// and the column to 0..glt-1, and each clamp reports its own Aco code. The view then
        /// scrolls only as far as needed. If the line was already shown, the column is also clamped
        /// to the line length through gme and gps.
        /// </summary>
        public virtual void gmd(short fmi, int gbj, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool outsideView;
            short lineLength;
            int maxFirstLine;
            // Clears the error first, so after the call an error code is left only when this call
            // clamped something.
            this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gut, GlobalContext);
            maxFirstLine = __ConversionFunctions.UDINT_TO_DINT(this.gey);
            if (!(gbj < maxFirstLine + this.gex))
            {
                gbj = maxFirstLine + this.gex - 1;
                this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gvs, GlobalContext);
            }
            else
            {
                if (0 > gbj)
                {
                    gbj = 0;
                    this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gvr, GlobalContext);
                }
            }

            // Example with glt 200: fmi 250 becomes 199 and reports gvu; fmi -5 becomes 0 and
            // reports gvt.
            if (!(fmi < this.glt))
            {
                fmi = (short)(this.glt - 1);
                this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gvu, GlobalContext);
            }
            else
            {
                if (0 > fmi)
                {
                    fmi = 0;
                    this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gvt, GlobalContext);
                }
            }

            // Keeps the old window column inside 0..glt-1 before the column placement below
            // recomputes it.
            if (!(this.glt > this.eth.giz))
            {
                this.eth.giz = (short)(this.glt - 1);
            }
            else
            {
                if (0 > this.eth.giz)
                {
                    this.eth.giz = 0;
                }
            }

            // There are four placements. A line inside the window keeps gix. A line in the first
            // page sets gix to 0. A line at or past gey sets gix to gey. Any other line becomes
            // the first shown one. Example with gex 10, gey 30 and gix 5: gbj 37 gives gix 30 and
            // giy 7, and gbj 20 gives gix 20 and giy 0.
            outsideView = true;
            if (this.eth.gix <= gbj && gbj < this.eth.gix + this.gex)
            {
                outsideView = false;
                this.eth.giy = __ConversionFunctions.DINT_TO_INT(gbj - this.eth.gix);
            }
            else
            {
                if (gbj < this.gex)
                {
                    this.eth.gix = 0;
                    this.eth.giy = __ConversionFunctions.DINT_TO_INT(gbj);
                }
                else
                {
                    if (!(gbj < maxFirstLine))
                    {
                        this.eth.gix = __ConversionFunctions.UDINT_TO_DINT(this.gey);
                        this.eth.giy = __ConversionFunctions.DINT_TO_INT(gbj - this.eth.gix);
                    }
                    else
                    {
                        this.eth.gix = gbj;
                        this.eth.giy = 0;
                    }
                }
            }

            // Columns are placed the same way, using gjv visible columns and gjw as the highest
            // first column. Example with exz 0, gjv 40 and gjw 160: fmi 170 gives exz 160 and giz
            // 10, and fmi 100 gives exz 100 and giz 0.
            if (this.eth.exz <= fmi && fmi < this.eth.exz + this.eth.gjv)
            {
                this.eth.giz = (short)(fmi - this.eth.exz);
            }
            else
            {
                if (fmi < this.eth.gjv)
                {
                    this.eth.exz = (short)0;
                    this.eth.giz = fmi;
                }
                else
                {
                    if (fmi > this.eth.gjw)
                    {
                        this.eth.exz = this.eth.gjw;
                        this.eth.giz = (short)(fmi - this.eth.gjw);
                    }
                    else
                    {
                        this.eth.exz = fmi;
                        this.eth.giz = (short)0;
                    }
                }
            }

            // Only when the view did not jump is the column clamped to the length of the cursor
            // line.
            if (!outsideView)
            {
                lineLength = this.gme(GlobalContext);
                this.gps(lineLength, GlobalContext);
            }
        }

        /// <summary>
        /// Returns the length of the line under the cursor, as grg reports it for window row giy.
        /// </summary>
        public virtual short gme(IGlobalContext GlobalContext)
        {
            short result = (short)0;
            result = this.grg(this.eth.giy, false, GlobalContext);
            return result;
        }

        /// <summary>
        /// Returns the negation of comparing the gti name with string.Empty. Most drawing, the
        /// publishing in gnb, gtg's scroll handling and ShouldRedraw depend on this result.
        /// </summary>
        public virtual bool gmf(IGlobalContext GlobalContext)
        {
            bool result = false;
            result = !string.Empty.Equals((object)this.gti(GlobalContext));
            return result;
        }

        /// <summary>
        /// Moves the cursor one line down, first within the window. On the last row it scrolls by
        /// one line, but only when gla is false, gix is below gey and more lines (eth.gjd) exist
        /// than fit. After a move, gmb receives the new line length. Example: gex 10, gjd 25, giy
        /// 9, gix 3 and gey 15 give gix 4 and a result of true.
        /// </summary>
        public virtual bool gmi(ShortWrapper gmb, IGlobalContext GlobalContext)
        {
            bool result = false;
            bool moved;
            short visibleLines;
            moved = false;
            // With fewer lines than the window holds, the last text line is the lowest reachable
            // row: gjd 4 and gex 10 limit giy to 3.
            visibleLines = System.Math.Min(this.gex, __ConversionFunctions.UDINT_TO_INT(this.eth.gjd));
            if (this.eth.giy < visibleLines - 1)
            {
                this.eth.giy = (short)(this.eth.giy + 1);
                moved = true;
            }
            else
            {
                if (!this.gla)
                {
                    if (this.eth.gix < __ConversionFunctions.UDINT_TO_DINT(this.gey) && __ConversionFunctions.INT_TO_UDINT(this.gex) < this.eth.gjd)
                    {
                        this.eth.gix = this.eth.gix + 1;
                        moved = true;
                    }
                }
            }

            result = moved;
            if (moved)
            {
                gmb.value = this.gme(GlobalContext);
            }

            return result;
        }

        /// <summary>
        /// Draws one row without selection, and gpn 1 selects the highlighted background and text
        /// colour. If this row holds the shown cursor past column 0, the text is drawn in two parts
        /// with the red bar between them. A cursor at column 0 is instead drawn as a frame at
        /// eth.gjc after the text.
        /// </summary>
        public virtual void gmn(short fdg, char[] gpg, ChildSlots gph, FilledColorScheme on, long gpl, ElementLook qm, bool rh, short gpn, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool splitAtCursor;
            bool drawCursorBox;
            int savedChar;
            bool highlighted;
            highlighted = 1 == gpn;
            this.grf(gph, highlighted, true, (short)0, GlobalContext);
            if (highlighted)
            {
                // Colours are masked to 32 bits so they stay within the unsigned DWORD range these
                // values model.
                this.giw.Color = this.evm.geu(GlobalContext) & 4294967295L;
            }
            else
            {
                this.giw.Color = gpl & 4294967295L;
            }

            splitAtCursor = false;
            drawCursorBox = false;
            if (fdg == this.eth.giy)
            {
                if (this.gpq(GlobalContext))
                {
                    splitAtCursor = 0 < this.eth.giz;
                    drawCursorBox = !splitAtCursor;
                }
            }

            if (splitAtCursor)
            {
                // Saves the character at the cursor column with gic and calls ghn with 0 at that
                // column before the first draw. gid then writes the saved character back, so gpg
                // is left as it was.
                savedChar = this.ggy.gic(gpg, this.eth.giz, GlobalContext) & 65535;
                this.ggy.ghn(gpg, 0, __ConversionFunctions.INT_TO_UDINT(this.eth.giz), GlobalContext);
                // The part before the cursor is drawn with flag avo and the remainder with avp.
                // gqt passes both flags for a middle segment.
                this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avo, this.Data, this.Data.PaintBuffer, GlobalContext);
                this.ggy.gid(gpg, savedChar, __ConversionFunctions.INT_TO_UDINT(this.eth.giz), GlobalContext);
                this.gpr(GlobalContext);
                // gup supplies the rest of the row from the cursor column for the second draw.
                gpg = this.gup(gpg, this.eth.giz, GlobalContext);
                this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avp, this.Data, this.Data.PaintBuffer, GlobalContext);
            }
            else
            {
                this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avo, this.Data, this.Data.PaintBuffer, GlobalContext);
            }

            if (drawCursorBox)
            {
                this.Data.GlobalData.ChartMath.DrawElementFrame(this.eth.gjc, 0, qm, on, this.Data, this.Data.PaintBuffer, GlobalContext);
            }
        }

        public virtual bool gmt(long gvy, LongWrapper gsb, LongWrapper gsc, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Folds everything that changes the picture into one checksum: base state, both
        /// scrollbars, the name checksum, the gje flag, SecondaryFlag when bound, and the error
        /// state. GetUpdateRects compares the result with its cached value to decide on a full
        /// repaint, so any new visible state must be added here too.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            long result = 0L;
            long part;
            long nameChecksum;
            // Each partial value is masked to 32 bits before it is combined, matching the unsigned
            // checksum arithmetic.
            part = base.GetUpdateCounter(GlobalContext) & 4294967295L;
            result = context.Visuelembase.VisuFctAddChecksum(result, part, GlobalContext) & 4294967295L;
            part = this.esu.cs(GlobalContext) & 4294967295L;
            result = context.Visuelembase.VisuFctAddChecksum(result, part, GlobalContext) & 4294967295L;
            part = this.exy.cs(GlobalContext) & 4294967295L;
            result = context.Visuelembase.VisuFctAddChecksum(result, part, GlobalContext) & 4294967295L;
            nameChecksum = this.gkd.gkt(this.eth.gjx.gjy, GlobalContext) & 4294967295L;
            result = context.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.DWORD_TO_UDINT(nameChecksum), GlobalContext) & 4294967295L;
            result = context.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.BOOL_TO_UDINT(this.eth.gje), GlobalContext) & 4294967295L;
            // Skipped when the flag is not bound, so an unbound flag never forces a repaint.
            if (!(context.Visuelembase.Constants2.NullObject == (object)this.glm.SecondaryFlag))
            {
                result = context.Visuelembase.VisuFctAddChecksum(result, __ConversionFunctions.BOOL_TO_UDINT(this.glm.SecondaryFlag.GetValue(GlobalContext)), GlobalContext) & 4294967295L;
            }

            result = context.Visuelembase.VisuFctAddChecksum(result, this.cyc, GlobalContext);
            return result;
        }

        /// <summary>
        /// Releases per-client data when a client goes away: gkd first, then the client manager
        /// frees the client's memory.
        /// </summary>
        public virtual void ClientDestroyed(IVisuStructClientData qo, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            this.gkd.ClientDestroyed((ClientData2)qo, GlobalContext);
            context.Visuelembase.Commands.ClientManager.FreeMemoryForClient((IVisuStructClientData)(ClientData2)qo, GlobalContext);
        }

        /// <summary>
        /// Applies a keyboard move given as code cxw; with gvz true the error is cleared first.
        /// Codes 36 and 35 jump to column 0 or the line end. Codes 37 and 39 move one column and
        /// wrap across lines. Codes 38 and 40 move one line, and 33 and 34 move a page. eth.gju is
        /// set and glb records the direction.
        /// </summary>
        public virtual void gmw(long cxw, bool gvz, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short lineLength = 0;
            short step;
            int lastFirstLine;
            // Only the line-end move and the forward column move need the current line length
            // before moving.
            if (35L == cxw || 39L == cxw)
            {
                lineLength = this.gme(GlobalContext);
            }

            // Marks a keyboard move, so gul collapses the selection onto the cursor while gla is
            // false.
            this.eth.gju = true;
            // Saved before moving so that the forward page move can stop at gey.
            lastFirstLine = __ConversionFunctions.UDINT_TO_DINT(this.gey);
            if (gvz)
            {
                this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gut, GlobalContext);
            }

            if (cxw == 36L)
            {
                // Sends the cursor to column 0 and the view to the first column.
                this.glb = (short)2;
                this.grh(GlobalContext);
            }
            else if (cxw == 35L)
            {
                // Sends the cursor to the line end, scrolling horizontally as grd decides.
                this.glb = (short)1;
                this.grd(lineLength, GlobalContext);
            }
            else if (cxw == 37L)
            {
                this.glb = (short)2;
                // A backward column move first moves inside the window, then scrolls the first
                // column. Only at column 0 with exz 0 does it go up one line.
                if (0 < this.eth.giz)
                {
                    this.eth.giz = (short)(this.eth.giz - 1);
                }
                else
                {
                    if (0 < this.eth.exz)
                    {
                        this.eth.exz = (short)(this.eth.exz - 1);
                    }
                    else
                    {
                        ShortWrapper lengthWrapper = new ShortWrapper((short)0);
                        bool moved = this.gtt(lengthWrapper, GlobalContext);
                        lineLength = lengthWrapper.value;
                        if (moved)
                        {
                            // After moving up from column 0, the cursor lands at the end of the
                            // previous line.
                            this.grd(lineLength, GlobalContext);
                        }
                    }
                }
            }
            else if (cxw == 39L)
            {
                this.glb = (short)1;
                // Moves forward while the absolute column exz+giz is below the line length: inside
                // the window up to its last column, then by scrolling exz up to gjw.
                if (this.eth.exz + this.eth.giz < lineLength)
                {
                    if (this.eth.giz < this.eth.gjv - 1)
                    {
                        this.eth.giz = (short)(this.eth.giz + 1);
                    }
                    else
                    {
                        if (this.eth.exz < this.eth.gjw)
                        {
                            this.eth.exz = (short)(this.eth.exz + 1);
                        }
                    }
                }
                else
                {
                    ShortWrapper lengthWrapper = new ShortWrapper((short)0);
                    bool moved = this.gmi(lengthWrapper, GlobalContext);
                    if (moved)
                    {
                        // After moving down from the line end, the cursor lands at column 0 of the
                        // next line.
                        this.grh(GlobalContext);
                    }
                }
            }
            else if (cxw == 38L)
            {
                this.glb = (short)2;
                ShortWrapper lengthWrapper = new ShortWrapper((short)0);
                bool moved = this.gtt(lengthWrapper, GlobalContext);
                lineLength = lengthWrapper.value;
                if (moved)
                {
                    // Keeps the column but clamps it to the length of the new line; the downward
                    // move below does the same.
                    this.gps(lineLength, GlobalContext);
                }
            }
            else if (cxw == 40L)
            {
                this.glb = (short)1;
                ShortWrapper lengthWrapper = new ShortWrapper((short)0);
                bool moved = this.gmi(lengthWrapper, GlobalContext);
                lineLength = lengthWrapper.value;
                if (moved)
                {
                    this.gps(lineLength, GlobalContext);
                }
            }
            else if (cxw == 33L)
            {
                this.glb = (short)2;
                if (!this.gla)
                {
                    if (this.eth.gix < this.gex)
                    {
                        step = __ConversionFunctions.DINT_TO_INT(this.eth.gix);
                        if (0 == this.eth.gix)
                        {
                            this.eth.giy = (short)0;
                        }
                    }
                    else
                    {
                        step = this.gex;
                    }

                    this.eth.gix = this.eth.gix - step;
                }
            }
            else if (cxw == 34L)
            {
                this.glb = (short)1;
                if (!this.gla)
                {
                    // Moves a page forward by gex lines, but not past the saved first-line limit.
                    // Example with gey 30 and gex 10: gix 25 moves by 5 to 30. A further press has
                    // step 0 and puts the cursor on the last row, giy 9.
                    if (!(this.eth.gix + this.gex > lastFirstLine))
                    {
                        step = this.gex;
                    }
                    else
                    {
                        step = __ConversionFunctions.DINT_TO_INT(lastFirstLine - this.eth.gix);
                    }

                    if (0 == step)
                    {
                        this.eth.giy = (short)(this.gex - 1);
                    }

                    this.eth.gix = this.eth.gix + step;
                }
            }
        }

        /// <summary>
        /// Publishes cursor and selection to the bound variables. The absolute cursor column and
        /// line are sent only when eth.gkc reports a move. The cursor offset and both selection
        /// ends, as offsets and as line and column, are sent on every call. A bound PrimaryFlag is
        /// set to true when gtp is false and gjx.gka is set or gjz is above 0.
        /// </summary>
        public virtual void gnb(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short line;
            short column;
            long offset;
            bool modified = false;
            if (this.eth.gkc)
            {
                // Absolute positions are the window values plus the first shown column and line.
                this.glm.NumericBinding.fns((short)(this.eth.giz + this.eth.exz), GlobalContext);
                this.glm.NumericBinding.gbf(this.eth.giy + this.eth.gix, GlobalContext);
            }

            offset = this.gsx(false, GlobalContext) & 4294967295L;
            this.glm.NumericBinding.fod(offset, GlobalContext);
            offset = this.ggy.gig(this.eth.gjf, GlobalContext) & 4294967295L;
            this.glm.EventBinding.gbw(offset, GlobalContext);
            offset = this.ggy.gig(this.eth.gjg, GlobalContext) & 4294967295L;
            this.glm.EventBinding.gcb(offset, GlobalContext);
            // The selection start is looked up forward and the end backward in gqa. An end lying
            // exactly on a line start therefore counts as the end of the previous line.
            line = this.gqa(this.eth.gjf, true, GlobalContext);
            column = this.gtk(this.eth.gjf, line, GlobalContext);
            // gqa returns a window row; adding gix turns it into an absolute line.
            this.glm.EventBinding.gca(line + this.eth.gix, GlobalContext);
            this.glm.EventBinding.gbv(column, GlobalContext);
            line = this.gqa(this.eth.gjg, false, GlobalContext);
            column = this.gtk(this.eth.gjg, line, GlobalContext);
            this.glm.EventBinding.gbu(line + this.eth.gix, GlobalContext);
            this.glm.EventBinding.gcc(column, GlobalContext);
            if (!(context.Visuelembase.Constants2.NullObject == (object)this.glm.PrimaryFlag))
            {
                if (!this.gtp(GlobalContext))
                {
                    modified = this.eth.gjx.gka || 0 < this.eth.gjx.gjz;
                }

                this.glm.PrimaryFlag.SetValue(modified, GlobalContext);
            }
        }

        /// <summary>
        /// Jumps to first line gix through gfh.gge, which returns both the text position and the
        /// line actually reached. Both are stored before gts is called for gex lines from that
        /// position.
        /// </summary>
        public virtual void gnc(IGlobalContext GlobalContext)
        {
            long firstLine;
            LongWrapper lineWrapper = new LongWrapper(0L);
            long position = this.gfh.gge(__ConversionFunctions.DINT_TO_UDINT(this.eth.gix), lineWrapper, GlobalContext);
            firstLine = lineWrapper.value;
            this.eth.gfm = position & 4294967295L;
            this.eth.gix = __ConversionFunctions.UDINT_TO_DINT(firstLine);
            LongWrapper endWrapper = new LongWrapper(0L);
            this.gts(this.eth.gfm, this.gex, false, endWrapper, GlobalContext);
        }

        /// <summary>
        /// Reports a failed action through gqb under the name prvSaveFile. Nothing is reported when
        /// aeb equals ErrorCode0.
        /// </summary>
        public virtual void gnd(long aeb, short gwf, IGlobalContext GlobalContext)
        {
            this.gqb(new __IecString(11, "prvSaveFile"), aeb, gwf, GlobalContext);
        }

        public virtual void gne(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// While the runtime is running and a height is set, sets gex to (Extra2 - exy.amg.ud) /
        /// eth.gjt, converted to a short. Example: Extra2 220, ud 20 and gjt 20 give 10 lines.
        /// </summary>
        public virtual void gnf(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            if (context.Visuelembase.Commands.IsRunning && 0 != this.Position.Extra2)
            {
                this.gex = __ConversionFunctions.DINT_TO_INT((int)((this.Position.Extra2 - this.exy.amg.ud) / this.eth.gjt));
            }
        }

        public virtual void gng(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            if (context.Visuelembase.Commands.IsRunning && this.gex != 0 && 0L == this.eth.gji.gfc)
            {
            }
        }

        /// <summary>
        /// Binds the element and both scrollbars to the given client data. Only once a slot is
        /// registered (eus not -1) are the scrollbars marked modified and refreshed. gez is then
        /// taken from eth.gji, and its gfg is passed to ggk.ggn. Returns false.
        /// </summary>
        public override bool SetClientData(IVisuStructClientData qo, IGlobalContext GlobalContext)
        {
            bool result = false;
            this.Data = (ClientData2)qo;
            this.exy.SetClientData((ClientData2)qo, GlobalContext);
            this.esu.SetClientData((ClientData2)qo, GlobalContext);
            if (!(this.eus == -1))
            {
                this.esu.SetModified(true, GlobalContext);
                this.esu.Update(GlobalContext);
                this.exy.SetModified(true, GlobalContext);
                this.exy.Update(GlobalContext);
                this.gng(GlobalContext);
                // gez is refreshed from the view state each time client data is set.
                this.gez = this.eth.gji;
                this.ggk.ggn(this.gez.gfg, GlobalContext);
            }

            return result;
        }

        public virtual void gnj(long gor, long gwg, IGlobalContext GlobalContext)
        {
        }

        public virtual void gnr(IGlobalContext GlobalContext)
        {
        }

        public virtual void gnt(bool gwk, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Computes the cursor rectangle eth.gjc from the cursor row and column. At column 0 it
        /// starts from Bounds with a 2-pixel left margin. Past column 0 it works in the offset
        /// region: it moves right by giz character widths (gjs), adds the cursor width and maps the
        /// four corners back. The vertical extent then comes from the row.
        /// </summary>
        public virtual void gnx(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short corner;
            ChildSlots scaled;
            ChildSlots unscaled;
            short cursorWidth;
            short leftMargin = 2;
            corner = 0;
            scaled = new ChildSlots(GlobalContext);
            unscaled = new ChildSlots(GlobalContext);
            if (0 == this.eth.giz)
            {
                // Copies Bounds so that moving the cursor corners leaves the element bounds
                // unchanged.
                this.eth.gjc = (ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);
                this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT((short)(this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].X + leftMargin));
                this.eth.gjc.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
                this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].X + this.glj);
                this.eth.gjc.Items[context.Visuelembase.Constants2.CornerBottomRight].X = this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopRight].X;
            }
            else
            {
                // The cursor width goes through ForwardIndex so it is in the same offset region as
                // the X coordinate it is added to.
                cursorWidth = this.Data.GlobalData.ChartMath.ForwardIndex(this.glj, GlobalContext);
                scaled = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
                scaled.Items[context.Visuelembase.Constants2.CornerTopLeft].X = __ConversionFunctions.REAL_TO_INT((float)(scaled.Items[context.Visuelembase.Constants2.CornerTopLeft].X + this.eth.giz * this.eth.gjs));
                scaled.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = scaled.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
                scaled.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(scaled.Items[context.Visuelembase.Constants2.CornerTopLeft].X + cursorWidth);
                scaled.Items[context.Visuelembase.Constants2.CornerBottomRight].X = scaled.Items[context.Visuelembase.Constants2.CornerTopRight].X;
                corner = 0;
                // Maps each of the four corners, 0 to 3, back from the offset region.
                for (; !(corner > 3); corner++)
                {
                    unscaled.Items[corner] = this.Data.GlobalData.ChartMath.ResolveVisuHandle(scaled.Items[corner], GlobalContext);
                }

                this.eth.gjc = (ChildSlots)unscaled.__getDeepCopy(GlobalContext);
            }

            // Example: a top Y of 100 with giy 3, gjt 20 and glk 1 gives 100+60+1 here and one
            // more glk on the next line, so 162. The bottom becomes 162+20-1 = 181.
            this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + this.eth.giy * __ConversionFunctions.REAL_TO_INT((float)this.eth.gjt) + this.glk);
            this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + this.glk);
            this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopRight].Y = this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
            this.eth.gjc.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = __ConversionFunctions.REAL_TO_INT((float)(this.eth.gjc.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + this.eth.gjt - this.glk));
            this.eth.gjc.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = this.eth.gjc.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y;
        }

        /// <summary>
        /// Answers an info request through AnswerElementInfo with default flags and keeps LastIndex
        /// in step with the returned id. Request zb stores Param1 as LastIndex and reports read
        /// access. Request zd applies a position change through HandlePositionRequest, then re-lays
        /// out with gsr so the bounds and scrollbars follow.
        /// </summary>
        public override short ElementInfo(IVisu_StructElementInfo nd, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short result = 0;
            ElementFlags2 defaults;
            defaults = new ElementFlags2(GlobalContext);
            result = context.Visuelembase.InfoCodeSet.AccessNone;
            IntWrapper idWrapper = new IntWrapper(this.LastIndex);
            ShapePoint position = this.Position;
            short status = context.Visuelembase.AnswerElementInfo((ElementInfo)nd, defaults.IsEnabled, defaults.IsFocused, false, idWrapper, position, GlobalContext);
            this.LastIndex = idWrapper.value;
            result = status;
            if (((ElementInfo)nd).RequestedInfo == context.Visuelembase.InfoCodeSet.zb)
            {
                this.LastIndex = __ConversionFunctions.DWORD_TO_DINT(((ElementInfo)nd).Param1);
                result = context.Visuelembase.InfoCodeSet.AccessRead;
            }
            else if (((ElementInfo)nd).RequestedInfo == context.Visuelembase.InfoCodeSet.zd)
            {
                ShapePoint bounds = this.Position;
                short state = context.Visuelembase.HandlePositionRequest((ElementInfo)nd, bounds, GlobalContext);
                result = state;
                this.gsr(GlobalContext);
            }

            return result;
        }

        public virtual void gnz(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Moves the text position eth.gfm back by glt times ggy.ghi, stopping at 0 instead of
        /// wrapping below zero. Example: glt 200 and ghi 2 give 400, so gfm 1000 becomes 600 and
        /// gfm 300 becomes 0.
        /// </summary>
        public virtual void gog(IGlobalContext GlobalContext)
        {
            long offset;
            long pageBytes;
            pageBytes = __ConversionFunctions.INT_TO_UDINT((short)(this.glt * this.ggy.ghi(GlobalContext))) & 4294967295L;
            offset = this.eth.gfm & 4294967295L;
            if (offset < pageBytes)
            {
                offset = 0L;
            }
            else
            {
                // The subtraction runs before the mask, so the result stays in the unsigned 32-bit
                // range.
                offset = offset - pageBytes & 4294967295L;
            }

            this.eth.gfm = offset & 4294967295L;
        }

        /// <summary>
        /// Derives how many columns fit and the highest first column, then sets the horizontal
        /// scrollbar range to 0..gjw. Example: an area 420 wide, a scroll area 20 wide and a
        /// character width gjs of 10 give gjv 40 and gjw = 200-40 = 160.
        /// </summary>
        public virtual void goj(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ChildSlots area;
            ChildSlots scrollArea;
            // Skips the division while the character width is 0 or not above 0.001, so gjv keeps
            // its previous value.
            if (this.eth.gjs > 0.001)
            {
                area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
                scrollArea = this.Data.GlobalData.ChartMath.GetRegionOffset(this.esu.amh, GlobalContext);
                this.eth.gjv = __ConversionFunctions.REAL_TO_INT((float)((area.Items[context.Visuelembase.Constants2.CornerTopRight].X - area.Items[context.Visuelembase.Constants2.CornerTopLeft].X - scrollArea.Items[context.Visuelembase.Constants2.CornerTopRight].X + scrollArea.Items[context.Visuelembase.Constants2.CornerTopLeft].X) / this.eth.gjs));
            }

            // When more columns fit than glt allows, gjw becomes negative: glt 200 and gjv 250
            // give -50.
            this.eth.gjw = (short)(this.glt - this.eth.gjv);
            this.exy.azx = this.eyf;
            this.exy.baa = 0f;
            this.exy.bab = (float)this.eth.gjw;
            this.eyf.dg = __ConversionFunctions.INT_TO_DWORD(1) & 4294967295L;
        }

        /// <summary>
        /// Reports error code gwl through ErrorHandling, calls gne, then replaces the name with an
        /// empty string of capacity 255.
        /// </summary>
        public virtual void gok(short gwl, IGlobalContext GlobalContext)
        {
            this.glm.ErrorHandling.gdl(gwl, GlobalContext);
            this.gne(GlobalContext);
            this.eth.gjx.gjy.__MOVE(new __IecString(255, ""));
        }

        /// <summary>
        /// Detaches the element. When baj is false and a slot is registered, the slot is released
        /// through the command pump and eus is reset to -1. The listener is removed and the element
        /// memory freed in every case.
        /// </summary>
        public virtual void arn(bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            if (!baj)
            {
                if (!(this.eus == -1))
                {
                    context.Visuelembase.Commands.Pump.Release(this.eus, GlobalContext);
                    this.eus = -1;
                }
            }

            context.Visuelembase.Commands.ClientManager.RemoveClientManagerListener(this.glf, GlobalContext);
            context.Visuelembase.Commands.ClientManager.FreeMemoryForVisualElement(this.glg, GlobalContext);
        }

        /// <summary>
        /// Decides whether an input event hits this editor, and nothing is hit unless ShouldRedraw
        /// holds. StatusNine compares one entry of ach with adb, StatusSixteen compares aci with
        /// Owner, StatusOne and StatusTwo compare the two states, and any other code misses. A hit
        /// returns the result of SetFocusedItem; otherwise LevelOne is returned.
        /// </summary>
        public virtual long ComputeHitMask(ClientData2 qo, VisualElementState ux, VisualElementState uy, long acf, long acg, short[] ach, IVisualElementIEC aci, short ada, short adb, short adc, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            long result = 0L;
            bool hit;
            result = context.Visuelembase.Constants.LevelOne & 4294967295L;
            if (this.ShouldRedraw(GlobalContext))
            {
                if (acf == context.Visuelembase.Constants.StatusNine)
                {
                    hit = ach[adc] == adb;
                }
                else if (acf == context.Visuelembase.Constants.StatusSixteen)
                {
                    hit = (object)aci == (object)this.Owner;
                }
                else if (acf == context.Visuelembase.Constants.StatusOne || acf == context.Visuelembase.Constants.StatusTwo)
                {
                    hit = !context.Visuelembase.StatesEqual(ux, uy, ada, adb, adc, GlobalContext);
                }
                else
                {
                    hit = false;
                }

                if (hit)
                {
                    // Records this element as the locked owner in uy, sets gkz and takes focus
                    // through gri before SetFocusedItem is called.
                    uy.Element = this;
                    uy.IsLocked = true;
                    this.gkz = true;
                    this.gri(true, GlobalContext);
                    result = context.Visuelembase.SetFocusedItem(this.Data, uy, (VisuRectangle)(object)this.GetSurroundingRect(GlobalContext), ada, adb, adc, GlobalContext) & 4294967295L;
                }
            }

            return result;
        }

        /// <summary>
        /// True when the static focus field holds this element's glg, so at most one instance
        /// counts as focused at a time.
        /// </summary>
        public virtual bool gol(IGlobalContext GlobalContext)
        {
            bool result = false;
            result = (object)((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__gly == (object)this.glg;
            return result;
        }

        public virtual void gom(IGlobalContext GlobalContext)
        {
        }

        public virtual void goo(IGlobalContext GlobalContext)
        {
        }

        public virtual void goq(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Draws a frame. The parameters are deep-copied so the caller's objects stay unchanged.
        /// The clip area is Bounds inflated by ade.Version, and the frame is Bounds deflated by adf
        /// on every side. Drawing happens only when DrawRegion reports the clip area drawable.
        /// Returns false.
        /// </summary>
        public virtual bool ProcessText(VisualElementState ux, FilledColorScheme add, ElementLook ade, short adf, short adc, long wa, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            add = (FilledColorScheme)add.__getDeepCopy(GlobalContext);
            ade = (ElementLook)ade.__getDeepCopy(GlobalContext);
            bool result = false;
            ChildSlots frame;
            ChildSlots clipArea;
            clipArea = (ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);
            frame = (ChildSlots)clipArea.__getDeepCopy(GlobalContext);
            context.Visuelembase.InflateRegion(clipArea, ade.Version, GlobalContext);
            context.Visuelembase.DeflateRegion(frame, adf, adf, adf, adf, GlobalContext);
            if (this.Data.GlobalData.ChartMath.DrawRegion(clipArea, this.Data, GlobalContext))
            {
                this.Data.GlobalData.ChartMath.DrawElementFrame(frame, 0, ade, add, this.Data, this.Data.PaintBuffer, GlobalContext);
            }

            return result;
        }

        public virtual void gos(short grk, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Paints the body: background and bevel through gud, then the bound state through gnb when
        /// gmf holds. It then advances the cursor blink and fills the corner square. Finally it
        /// paints each scrollbar whose region is drawable.
        /// </summary>
        public override bool PaintContent(long nb, IGlobalContext GlobalContext)
        {
            bool result = false;
            FilledColorScheme fill;
            ElementLook line;
            FilledColorScheme background;
            fill = new FilledColorScheme(GlobalContext);
            line = new ElementLook(GlobalContext);
            // gud fills the whole background first, so everything drawn afterwards lies on top of
            // it.
            this.gud(GlobalContext);
            if (this.gmf(GlobalContext))
            {
                this.gnb(GlobalContext);
            }

            // Toggles eth.gja once more than 500 ms of tick count have passed since the last
            // toggle, which makes the cursor blink; gpq reads the flag.
            this.eth.gjb = System.Environment.TickCount;
            if (this.eth.gjb - this.eth.gjj.gjb > 500L)
            {
                this.eth.gja = !this.eth.gja;
                this.eth.gjj.gjb = this.eth.gjb;
            }

            background = (FilledColorScheme)this.evm.gek(GlobalContext).__getDeepCopy(GlobalContext);
            // Both fill colours take the background's secondary colour, so the corner square is
            // filled flat.
            fill.SecondaryColor = background.SecondaryColor & 4294967295L;
            fill.PrimaryColor = background.SecondaryColor & 4294967295L;
            this.Data.GlobalData.ChartMath.DrawElementFrame(this.fac, 0, line, fill, this.Data, this.Data.PaintBuffer, GlobalContext);
            if (this.Data.GlobalData.ChartMath.DrawRegion(this.esu.amh, this.Data, GlobalContext))
            {
                this.esu.Paint(nb, GlobalContext);
            }

            if (this.Data.GlobalData.ChartMath.DrawRegion(this.exy.amh, this.Data, GlobalContext))
            {
                this.exy.Paint(nb, GlobalContext);
            }

            return result;
        }

        /// <summary>
        /// The cursor is drawn only in the visible blink phase, while this instance has focus and
        /// gmf holds.
        /// </summary>
        public virtual bool gpq(IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.eth.gja && this.gol(GlobalContext) && this.gmf(GlobalContext);
            return result;
        }

        /// <summary>
        /// Runs once per required update of index acb. It updates state through gub and gtg. It
        /// repaints the whole element on a checksum change or lost focus, the cursor area, and any
        /// changed selection rows. It then snapshots the state into eth.gjj. The snapshot must come
        /// after every comparison, because gss, gto and the old cursor rectangle are read from it.
        /// </summary>
        public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            VisuElement2 cache;
            VisuRectangle rect;
            bool hasClip;
            VisuRectangle clip;
            long checksum;
            cache = null;
            rect = new VisuRectangle(GlobalContext);
            hasClip = false;
            clip = new VisuRectangle(GlobalContext);
            checksum = 0L;
            // Returns before any state change when this index needs no update in the current
            // counter cycle.
            if (!context.Visuelembase.IsUpdateRequired(acb, context.Visuelembase.Commands.Counter, GlobalContext))
            {
                return result;
            }

            // State is brought up to date before the checksum is taken, so the checksum covers
            // this cycle's changes.
            this.gub(GlobalContext);
            this.gtg(GlobalContext);
            checksum = this.GetUpdateCounter(GlobalContext) & 4294967295L;
            cache = this.Data.Info.Items[acb];
            // && binds tighter than ||: a full repaint happens on a checksum change, or when focus
            // was just lost while gmf holds.
            if (checksum != cache.Flags || this.gqu(GlobalContext) && this.gmf(GlobalContext))
            {
                // When DrawElementHandle supplies a clip rectangle, the invalidated area is cut to
                // it, then widened by the line width.
                if (this.Data.GlobalData.ChartMath.DrawElementHandle(clip, GlobalContext))
                {
                    hasClip = true;
                }

                rect = context.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
                context.Visuelembase.InflateRect(rect, 0, GlobalContext);
                if (hasClip)
                {
                    rect = context.Visuelembase.IntersectRects(rect, clip, GlobalContext);
                }

                context.Visuelembase.InflateRect(rect, this.LineWidth, GlobalContext);
                this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                // Caching the checksum means the next call repaints only on a new change.
                cache.Flags = checksum & 4294967295L;
            }

            if (this.gol(GlobalContext) && this.gmf(GlobalContext))
            {
                // Invalidates the current cursor rectangle, and the previous one only when the
                // cursor moved.
                this.gqy(this.eth.gjc, GlobalContext);
                if (this.gss(GlobalContext))
                {
                    this.gqy(this.eth.gjj.gjc, GlobalContext);
                }
            }

            // Invalidates both the old and the new selection rows, so the old highlight is erased
            // and the new one drawn.
            if (this.eth.gjj.gjf != this.eth.gjf || this.eth.gjj.gjg != this.eth.gjg)
            {
                this.gto(this.eth.gjj.gjf, this.eth.gjj.gjg, GlobalContext);
                this.gto(this.eth.gjf, this.eth.gjg, GlobalContext);
            }

            this.eth.gjj.exz = this.eth.exz;
            this.eth.gjj.gix = this.eth.gix;
            this.eth.gjj.gfm = this.eth.gfm & 4294967295L;
            this.eth.gjj.giy = this.eth.giy;
            this.eth.gjj.giz = this.eth.giz;
            this.eth.gjj.gjc = (ChildSlots)this.eth.gjc.__getDeepCopy(GlobalContext);
            this.eth.gjj.gjf = this.eth.gjf & 4294967295L;
            this.eth.gjj.gjg = this.eth.gjg & 4294967295L;
            this.eth.gjj.gjh = this.eth.gjh & 4294967295L;
            // The name checksum snapshot lets gtg notice when the name becomes empty.
            this.eth.gjj.gjl = this.gkd.gkt(this.eth.gjx.gjy, GlobalContext) & 4294967295L;
            ((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__glz = ((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__gly;
            return result;
        }

        /// <summary>
        /// Draws the cursor as a red filled bar, glj wide and one line height (gjt) tall, offset
        /// down by glk.
        /// </summary>
        public virtual void gpr(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ElementLook line;
            FilledColorScheme fill;
            line = new ElementLook(GlobalContext);
            fill = new FilledColorScheme(GlobalContext);
            fill.SecondaryColor = context.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
            fill.PrimaryColor = context.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
            this.Data.GlobalData.ChartMath.RenderPolyBounds(this.glj, __ConversionFunctions.REAL_TO_INT((float)this.eth.gjt), 0, this.glk, 0, context.Visuelembase.Constants2.avq, line, fill, this.Data, this.Data.PaintBuffer, GlobalContext);
        }

        /// <summary>
        /// Pulls the cursor back to the line end when the absolute column exz+giz lies past gmb.
        /// Example: exz 10, giz 15 and gmb 20 call grd(20).
        /// </summary>
        public virtual void gps(short gmb, IGlobalContext GlobalContext)
        {
            if (this.eth.exz + this.eth.giz > gmb)
            {
                this.grd(gmb, GlobalContext);
            }
        }

        /// <summary>
        /// Builds a message for a failed action and hands it to dfb under the name prvNewFile;
        /// nothing is reported for ErrorCode0. Example: aeb 5 and gwf 2 give Error code = 5, action
        /// = 2.
        /// </summary>
        public virtual void gpt(long aeb, short gwf, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            __IecString message;
            message = new __IecString(255);
            if (!(context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == aeb))
            {
                message.__MOVE(__IecString.__CONCAT("Error code = ", __ConversionFunctions.UDINT_TO_STRING(aeb)));
                message.__MOVE(__IecString.__CONCAT(message, ", action = "));
                message.__MOVE(__IecString.__CONCAT(message, __ConversionFunctions.INT_TO_STRING(gwf)));
                this.dfb(new __IecString(10, "prvNewFile"), message, GlobalContext);
            }
        }

        public virtual long gpw(char[] gmr, LongWrapper avz, IGlobalContext GlobalContext)
        {
            long result = 0L;
            return result;
        }

        /// <summary>
        /// Prepares the element for a visualisation. It stores the visualisation, lays out bounds
        /// and scrollbars with gsr and sets the font name and height, then marks the slot as
        /// registered with 0. It initialises the colours, gives both scrollbars the colour mask,
        /// registers as a client manager listener and initialises gkd with 10. Returns false.
        /// </summary>
        public override bool Initialize(IVisualisationIEC adv, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            this.Visualisation = adv;
            this.gsr(GlobalContext);
            this.giw.FaceName.__MOVE(this.gll.FontName);
            // Uses integer arithmetic: size 12 gives 16, and size 10 gives 13, because 40/3 is
            // truncated.
            this.giw.Height = (short)(this.gll.FontSize * 4 / 3);
            if (this.eus == -1)
            {
                this.eus = 0;
                if (this.eus == -1)
                {
                    this.dfb(new __IecString(10, "Initialize"), new __IecString(38, "Registering clientspecific data failed"), GlobalContext);
                }
            }

            this.evm.Initialize(GlobalContext);
            this.esu.bae.ColorMaskHigh = this.evm.gem(GlobalContext) & 4294967295L;
            this.exy.bae.ColorMaskHigh = this.evm.gem(GlobalContext) & 4294967295L;
            context.Visuelembase.Commands.ClientManager.AddClientManagerListener(this.glf, GlobalContext);
            this.gkd.Initialize(10, GlobalContext);
            return result;
        }

        public virtual void ClientCreated(IVisuStructClientData qo, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Finds the window row that contains text offset gwb, scanning the line starts in ggk
        /// forward when gwc is true and backward otherwise. The backward scan assigns an offset
        /// lying exactly on a line start to the previous row. Returns -1 when no row matches.
        /// </summary>
        public virtual short gqa(long gwb, bool gwc, IGlobalContext GlobalContext)
        {
            short result = (short)0;
            short index = 0;
            short found = 0;
            short limit = 0;
            short last = 0;
            bool done;
            long lineStart = 0L;
            // Stays -1 until a matching row is found.
            result = -1;
            done = false;
            if (gwc)
            {
                index = 0;
                limit = this.ggk.ggq(GlobalContext);
                // In the forward scan, found follows the last row whose start is not past gwb, and
                // the loop stops at the first start beyond it. Example: starts 0, 10 and 25 with
                // gwb 12 give row 1.
                while (index <= limit && !done)
                {
                    lineStart = this.ggk.ggp(index, GlobalContext) & 4294967295L;
                    if (!(lineStart > gwb))
                    {
                        found = index;
                        index++;
                    }
                    else
                    {
                        done = true;
                    }
                }

                // When the scan ran to the end without stopping, the last row counts only if its
                // start does not exceed gwb.
                if (!done && found == limit)
                {
                    done = lineStart <= gwb;
                }
            }
            else
            {
                last = this.ggk.ggq(GlobalContext);
                index = last;
                limit = 0;
                // The backward scan runs from the last row while the starts are at or after gwb.
                // Example with starts 0, 10 and 25: gwb 12 stops at row 1 and gives 1; gwb 10
                // stops at row 0 and gives 0; gwb 30 stops at once and gives the last row, 2.
                while (limit <= index && !done)
                {
                    lineStart = this.ggk.ggp(index, GlobalContext) & 4294967295L;
                    if (!(gwb > lineStart))
                    {
                        found = index;
                        index--;
                    }
                    else
                    {
                        done = true;
                    }
                }

                if (done)
                {
                    if (index == last)
                    {
                        found = last;
                    }
                    else
                    {
                        found--;
                    }
                }
                else
                {
                    if (found == limit)
                    {
                        done = lineStart <= gwb;
                    }
                }
            }

            // When nothing qualifies, -1 is returned, and gtk then returns -1 as well.
            if (done)
            {
                result = found;
            }

            return result;
        }

        /// <summary>
        /// Shared error reporter. It builds Error code = aeb, action = gwf and passes it to dfb
        /// with the caller's name git. ErrorCode0 means success and reports nothing. git is copied
        /// first, so the caller's string stays unchanged.
        /// </summary>
        public virtual void gqb(__IecString git, long aeb, short gwf, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            git = git.__getDeepCopy();
            __IecString message;
            message = new __IecString(255);
            if (!(context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == aeb))
            {
                message.__MOVE(__IecString.__CONCAT("Error code = ", __ConversionFunctions.UDINT_TO_STRING(aeb)));
                message.__MOVE(__IecString.__CONCAT(message, ", action = "));
                message.__MOVE(__IecString.__CONCAT(message, __ConversionFunctions.INT_TO_STRING(gwf)));
                this.dfb(git, message, GlobalContext);
            }
        }

        /// <summary>
        /// After the view scrolled by exactly one column or one line since the last snapshot, moves
        /// the cursor one step the other way inside the window, so it stays on the same text. Other
        /// distances leave it in place. The column is then clamped to the line length. Example: exz
        /// going from 5 to 6 with giz 3 gives giz 2.
        /// </summary>
        public virtual void gqg(IGlobalContext GlobalContext)
        {
            short previousFirstColumn;
            short firstColumn;
            int previousFirstLine;
            int firstLine;
            short lineLength;
            firstColumn = this.eth.exz;
            previousFirstColumn = this.eth.gjj.exz;
            firstLine = this.eth.gix;
            previousFirstLine = this.eth.gjj.gix;
            if (firstColumn == previousFirstColumn + 1)
            {
                if (0 < this.eth.giz)
                {
                    this.eth.giz = (short)(this.eth.giz - 1);
                }
            }
            else
            {
                if (firstColumn + 1 == previousFirstColumn)
                {
                    this.eth.giz = (short)(this.eth.giz + 1);
                }
                else
                {
                    if (firstLine == previousFirstLine + 1)
                    {
                        if (0 < this.eth.giy)
                        {
                            this.eth.giy = (short)(this.eth.giy - 1);
                        }
                    }
                    else
                    {
                        if (firstLine + 1 == previousFirstLine)
                        {
                            if (this.eth.giy < this.gex - 1)
                            {
                                this.eth.giy = (short)(this.eth.giy + 1);
                            }
                        }
                    }
                }
            }

            lineLength = this.gme(GlobalContext);
            this.gps(lineLength, GlobalContext);
        }

        public virtual void gqq(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns the name with the next numeric suffix, gjz + 1, built by gtj.
        /// </summary>
        public virtual __IecString gqr(IGlobalContext GlobalContext)
        {
            __IecString result = new __IecString(255);
            result.__MOVE(this.gtj((short)(this.eth.gjx.gjz + 1), GlobalContext));
            return result;
        }

        /// <summary>
        /// Draws a row whose selection runs from column gpo to gpp. Text before gpo is drawn in
        /// colour gpl, the next gpp - gpo characters in highlighted text on the selection
        /// background, and the rest in gpl again. At each boundary holding the shown cursor, the
        /// red bar is drawn and grf gets marker 2.
        /// </summary>
        public virtual bool gqt(short fdg, char[] gpg, ChildSlots gph, FilledColorScheme on, long gpl, ElementLook qm, bool rh, short gpo, short gpp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            int savedChar;
            short marker;
            this.giw.Color = gpl & 4294967295L;
            // Cuts the array at gpo for the first draw and restores the character afterwards.
            savedChar = this.ggy.gic(gpg, gpo, GlobalContext) & 65535;
            this.ggy.ghn(gpg, 0, __ConversionFunctions.INT_TO_UDINT(gpo), GlobalContext);
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avo, this.Data, this.Data.PaintBuffer, GlobalContext);
            this.ggy.gid(gpg, savedChar, __ConversionFunctions.INT_TO_UDINT(gpo), GlobalContext);
            marker = 0;
            if (this.gpq(GlobalContext) && gpo == this.eth.giz)
            {
                this.gpr(GlobalContext);
                marker = 2;
            }

            this.grf(gph, true, false, marker, GlobalContext);
            gpg = this.gup(gpg, gpo, GlobalContext);
            // The segment length is gpp - gpo, measured from the start of the remainder that gup
            // returned.
            savedChar = this.ggy.gic(gpg, (short)(gpp - gpo), GlobalContext) & 65535;
            this.ggy.ghn(gpg, 0, __ConversionFunctions.INT_TO_UDINT((short)(gpp - gpo)), GlobalContext);
            this.giw.Color = this.evm.geu(GlobalContext) & 4294967295L;
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avp | context.Visuelembase.Constants2.avo, this.Data, this.Data.PaintBuffer, GlobalContext);
            this.ggy.gid(gpg, savedChar, __ConversionFunctions.INT_TO_UDINT((short)(gpp - gpo)), GlobalContext);
            marker = 0;
            if (this.gpq(GlobalContext) && gpp == this.eth.giz)
            {
                this.gpr(GlobalContext);
                marker = 2;
            }

            this.grf(gph, false, false, marker, GlobalContext);
            gpg = this.gup(gpg, (short)(gpp - gpo), GlobalContext);
            this.giw.Color = gpl & 4294967295L;
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avp, this.Data, this.Data.PaintBuffer, GlobalContext);
            return result;
        }

        /// <summary>
        /// True in the cycle after this instance lost focus: __Abh__glz still names it from the
        /// last snapshot, but __Abh__gly no longer does. GetUpdateRects then repaints it once more.
        /// </summary>
        public virtual bool gqu(IGlobalContext GlobalContext)
        {
            bool result = false;
            result = (object)((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__glz == (object)this.glg && !((object)((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__gly == (object)this.glg);
            return result;
        }

        /// <summary>
        /// Invalidates the area around a cursor rectangle, widened so that a bar between characters
        /// is fully covered. Only rectangles whose top lies above their bottom are handled.
        /// Example: gjs 9 gives width 9 and half 4, so the left edge moves by -5, the right by +13,
        /// the top by -4 and the bottom by +2.
        /// </summary>
        public virtual void gqy(ChildSlots gwn, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            gwn = (ChildSlots)gwn.__getDeepCopy(GlobalContext);
            VisuRectangle rect;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight;
            short charWidth;
            short halfWidth;
            rect = new VisuRectangle(GlobalContext);
            topLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gwn.Items[context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
            bottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gwn.Items[context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
            if (topLeft.Y < bottomRight.Y)
            {
                rect.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)topLeft.__getDeepCopy(GlobalContext);
                rect.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)bottomRight.__getDeepCopy(GlobalContext);
                charWidth = __ConversionFunctions.REAL_TO_INT((float)this.eth.gjs);
                halfWidth = (short)(charWidth / 2);
                rect.TopLeft.X = (short)(rect.TopLeft.X - charWidth + halfWidth);
                rect.BottomRight.X = (short)(rect.BottomRight.X + charWidth + halfWidth);
                rect.TopLeft.Y = (short)(rect.TopLeft.Y - 4);
                rect.BottomRight.Y = (short)(rect.BottomRight.Y + 2);
                rect = this.Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
            }
        }

        public virtual bool gra(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public virtual void grc(long gob, long gwg, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Places the cursor at absolute column gmb, scrolling horizontally only when needed.
        /// Inside the window only giz changes. A column left of the window but within the first gjv
        /// columns resets exz to 0. Otherwise the window shifts so the column sits two before its
        /// right edge. Example: gjv 40, exz 0 and gmb 50 give exz 12 and giz 38.
        /// </summary>
        public virtual void grd(short gmb, IGlobalContext GlobalContext)
        {
            if (this.eth.exz <= gmb && gmb <= this.eth.exz + this.eth.gjv)
            {
                this.eth.giz = (short)(gmb - this.eth.exz);
            }
            else
            {
                if (gmb < this.eth.exz && gmb < this.eth.gjv)
                {
                    this.eth.exz = (short)0;
                    this.eth.giz = gmb;
                }
                else
                {
                    this.eth.exz = (short)(gmb - this.eth.gjv + 2);
                    this.eth.giz = (short)(this.eth.gjv - 2);
                }
            }
        }

        /// <summary>
        /// Fills the background behind a text segment with both fill colours equal. gmm selects
        /// gep; otherwise geo is used when gtp holds and gew when it does not. With gvw true the
        /// whole rectangle gph is framed; with false, a block as wide and tall as gph is rendered
        /// with gqs as marker. gph is copied first.
        /// </summary>
        public virtual void grf(ChildSlots gph, bool gmm, bool gvw, short gqs, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            gph = (ChildSlots)gph.__getDeepCopy(GlobalContext);
            FilledColorScheme fill;
            ElementLook line;
            fill = new FilledColorScheme(GlobalContext);
            line = new ElementLook(GlobalContext);
            if (gmm)
            {
                fill.SecondaryColor = this.evm.gep(GlobalContext) & 4294967295L;
            }
            else
            {
                if (this.gtp(GlobalContext))
                {
                    fill.SecondaryColor = this.evm.geo(GlobalContext) & 4294967295L;
                }
                else
                {
                    fill.SecondaryColor = this.evm.gew(GlobalContext) & 4294967295L;
                }
            }

            fill.PrimaryColor = fill.SecondaryColor & 4294967295L;
            if (gvw)
            {
                this.Data.GlobalData.ChartMath.DrawElementFrame(gph, 0, line, fill, this.Data, this.Data.PaintBuffer, GlobalContext);
            }
            else
            {
                this.Data.GlobalData.ChartMath.RenderPolyBounds((short)(gph.Items[context.Visuelembase.Constants2.CornerTopRight].X - gph.Items[context.Visuelembase.Constants2.CornerTopLeft].X), (short)(gph.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - gph.Items[context.Visuelembase.Constants2.CornerTopLeft].Y), gqs, 0, 0, context.Visuelembase.Constants2.avq, line, fill, this.Data, this.Data.PaintBuffer, GlobalContext);
            }
        }

        public virtual short grg(short gvv, bool gpd, IGlobalContext GlobalContext)
        {
            short result = (short)0;
            return result;
        }

        /// <summary>
        /// Moves the cursor to column 0 and scrolls the view back to the first column.
        /// </summary>
        public virtual void grh(IGlobalContext GlobalContext)
        {
            this.eth.exz = (short)0;
            this.eth.giz = (short)0;
        }

        /// <summary>
        /// Takes focus when gwm is true and gives it up when false; nothing happens without client
        /// data. Taking focus stores glg in the static focus field and locks input animation on
        /// this element. Giving it up acts only while this element holds focus, so one instance
        /// cannot clear another's focus.
        /// </summary>
        public virtual void gri(bool gwm, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            if ((object)this.Data == context.Visuelembase.Constants2.NullObject)
            {
            }
            else if (gwm)
            {
                ((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__gly = this.glg;
                this.Data.InputData.Animation.IsLocked = gwm;
                this.Data.InputData.Animation.Element = this;
            }
            else
            {
                if (this.gol(GlobalContext))
                {
                    ((__GlobalContext)GlobalContext).Visuelemtexteditor.__Abh__gly = null;
                    this.Data.InputData.Animation.Element = null;
                    this.Data.InputData.Animation.IsLocked = gwm;
                }
            }
        }

        public virtual bool gry(long gwq, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Reports a failed action under the name prvSaveIntoTemporaryFile through gqb.
        /// </summary>
        public virtual void grz(long aeb, short gwf, IGlobalContext GlobalContext)
        {
            this.gqb(new __IecString(24, "prvSaveIntoTemporaryFile"), aeb, gwf, GlobalContext);
        }

        public virtual void gsd(long grj, short gwr, bool gws, IGlobalContext GlobalContext)
        {
        }

        public virtual void gsh(long cxw, IGlobalContext GlobalContext)
        {
        }

        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Sets the vertical scroll range from the total line count ggj. gey becomes ggj - gex, or
        /// 1 when all lines fit. Example: ggj 25 with gex 10 gives 15, and ggj 8 gives 1. The
        /// scrollbar then gets the range 0..gey plus the total and the page size, and refreshes.
        /// </summary>
        public virtual void gsi(long ggj, IGlobalContext GlobalContext)
        {
            if (!(ggj > __ConversionFunctions.INT_TO_UDINT(this.gex)))
            {
                this.gey = 1L;
            }
            else
            {
                this.gey = ggj - __ConversionFunctions.INT_TO_UDINT(this.gex) & 4294967295L;
            }

            this.esu.azx = this.eye;
            this.esu.baa = 0f;
            this.esu.bab = (float)this.gey;
            this.eye.dg = __ConversionFunctions.INT_TO_DWORD(4) & 4294967295L;
            this.esu.SetScrollRange(ggj, __ConversionFunctions.INT_TO_UDINT(this.gex), GlobalContext);
            this.esu.Update(GlobalContext);
        }

        public virtual void gsq(short fdg, short eqn, short gpn, ShortWrapper gpo, ShortWrapper gpp, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Lays out the element from Position when Extra2 is not 0. Bounds spans X,Y to
        /// X+Extra1,Y+Extra2. The vertical scrollbar sits glx inside the right edge and the
        /// horizontal one glx inside the bottom edge, each inset by 2 and shortened by glx; fac
        /// then becomes the square between them. Example: X 10, Y 20, Extra1 300, Extra2 200 and
        /// glx 20 give the vertical bar vf 288, vg 22, ud 176 and uc 20.
        /// </summary>
        public virtual void gsr(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft;
            bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            if (!(0 == this.Position.Extra2))
            {
                topLeft.X = this.Position.X;
                topLeft.Y = this.Position.Y;
                bottomRight.X = (short)(this.Position.X + this.Position.Extra1);
                bottomRight.Y = (short)(this.Position.Y + this.Position.Extra2);
                context.Visuelembase.SetRectangleCorners(topLeft, bottomRight, this.Bounds, GlobalContext);
                this.esu.bad.bbs = (short)1;
                this.esu.bad.bbu = (short)0;
                this.esu.amg.vf = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerTopRight].X - this.glx - 2);
                this.esu.amg.vg = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerTopRight].Y + 2);
                this.esu.amg.ud = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft].Y - 4);
                this.esu.amg.ud = (short)(this.esu.amg.ud - this.glx);
                this.esu.amg.uc = this.glx;
                this.esu.Initialize(this.Visualisation, GlobalContext);
                // The horizontal scrollbar starts 2 in from the bottom-left corner and glx+2 above
                // the bottom edge, and is narrowed by glx to leave room for the corner square.
                this.exy.bad.bbs = (short)0;
                this.exy.bad.bbt = (short)0;
                this.exy.amg.vf = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft].X + 2);
                this.exy.amg.vg = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - this.glx - 2);
                this.exy.amg.ud = this.glx;
                this.exy.amg.uc = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomRight].X - this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft].X - 4);
                this.exy.amg.uc = (short)(this.exy.amg.uc - this.glx);
                this.exy.Initialize(this.Visualisation, GlobalContext);
                // The corner square starts glx+2 left of the right edge and glx+2 above the bottom
                // edge, with its right and bottom sides pulled in by 1 pixel.
                this.fac = (ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);
                this.fac.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(this.fac.Items[context.Visuelembase.Constants2.CornerTopRight].X - this.glx - 2);
                this.fac.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(this.fac.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - this.glx - 2);
                this.fac.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = this.fac.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
                this.fac.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(this.fac.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
                this.fac.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(this.fac.Items[context.Visuelembase.Constants2.CornerTopRight].X - 1);
                this.fac.Items[context.Visuelembase.Constants2.CornerTopRight].Y = this.fac.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
                this.fac.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(this.fac.Items[context.Visuelembase.Constants2.CornerBottomRight].X - 1);
                this.fac.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(this.fac.Items[context.Visuelembase.Constants2.CornerBottomRight].Y - 1);
            }
        }

        /// <summary>
        /// True when the cursor row or column inside the window differs from the snapshot in
        /// eth.gjj.
        /// </summary>
        public virtual bool gss(IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.eth.gjj.giy != this.eth.giy || !(this.eth.gjj.giz == this.eth.giz);
            return result;
        }

        public virtual void gsv(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Advances the text position eth.gfm by fgm lines through gts with gwd true, then calls
        /// gts again for a window of gex lines from the new position.
        /// </summary>
        public virtual void gsw(short fgm, IGlobalContext GlobalContext)
        {
            LongWrapper position;
            position = new LongWrapper(0L);
            this.gts(this.eth.gfm, fgm, true, position, GlobalContext);
            this.eth.gfm = position.value;
            LongWrapper end;
            end = new LongWrapper(0L);
            this.gts(this.eth.gfm, this.gex, false, end, GlobalContext);
        }

        /// <summary>
        /// Returns the text offset of the cursor: the start of its row from ggk plus the absolute
        /// column. With gwa true the column is multiplied by ggy.ghi. With false the row start is
        /// converted by ggy.gig and the column is added unchanged. Example: row start 100, column 5
        /// and ghi 2 with gwa true give 110.
        /// </summary>
        public virtual long gsx(bool gwa, IGlobalContext GlobalContext)
        {
            long result = 0L;
            short column;
            result = this.ggk.ggp(this.eth.giy, GlobalContext) & 4294967295L;
            column = (short)(this.eth.giz + this.eth.exz);
            if (gwa)
            {
                column *= this.ggy.ghi(GlobalContext);
            }
            else
            {
                result = this.ggy.gig(result, GlobalContext) & 4294967295L;
            }

            // The addition runs before the mask, so the offset stays in the unsigned 32-bit range.
            result = result + __ConversionFunctions.INT_TO_UDINT(column) & 4294967295L;
            return result;
        }

        public virtual void gtc(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Brings view and cursor up to date once per update. It reads requests from the bound
        /// variables first through gun. When gmf holds, it then handles a pending gje reload, a
        /// name that became empty, and turning a change of gix into movement of the text position.
        /// Next it selects a requested line and corrects the cursor after one-step scrolls. It
        /// rebuilds the cursor rectangle when needed, records cursor change and offset, and lets
        /// gul update the selection.
        /// </summary>
        public virtual bool gtg(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            short delta;
            short scrollMode;
            short lineLength;
            bool scrolled;
            bool lineRequested;
            int requestedLine;
            long nameChecksum;
            IntWrapper lineWrapper = new IntWrapper(0);
            bool requested = this.gun(lineWrapper, GlobalContext);
            requestedLine = lineWrapper.value;
            lineRequested = requested;
            if (this.gmf(GlobalContext))
            {
                if (this.eth.gje)
                {
                    this.gtx(GlobalContext);
                    LongWrapper endWrapper = new LongWrapper(0L);
                    this.gts(this.eth.gfm, this.gex, false, endWrapper, GlobalContext);
                    this.eth.gje = false;
                }

                // A zero checksum together with a non-zero snapshot means the name was just
                // cleared.
                nameChecksum = this.gkd.gkt(this.eth.gjx.gjy, GlobalContext) & 4294967295L;
                if (0L == nameChecksum && 0L != this.eth.gjj.gjl)
                {
                    this.guf(GlobalContext);
                }

                if (!(this.eth.gix == this.eth.gjj.gix))
                {
                    // Mode 0 means no scrollbar interaction, so the mode comes from the distance
                    // of the move: more than one line gives 6, one line down gives 2 and one line
                    // up gives 1. Example: gix 4 after 5 gives mode 1 and one gog call.
                    scrollMode = this.esu.GetScrollBarInteraction(GlobalContext);
                    if (0 == scrollMode)
                    {
                        if (1 < System.Math.Abs(this.eth.gix - this.eth.gjj.gix))
                        {
                            scrollMode = (short)6;
                        }
                        else
                        {
                            if (1 == System.Math.Abs(this.eth.gix - this.eth.gjj.gix))
                            {
                                if (this.eth.gix > this.eth.gjj.gix)
                                {
                                    scrollMode = (short)2;
                                }
                                else
                                {
                                    scrollMode = (short)1;
                                }
                            }
                        }
                    }

                    if (!(this.eth.gix == this.eth.gjj.gix))
                    {
                        this.gtx(GlobalContext);
                    }

                    if (scrollMode == 2)
                    {
                        this.gsw((short)1, GlobalContext);
                    }
                    else if (scrollMode == 1)
                    {
                        this.gog(GlobalContext);
                    }
                    else if (scrollMode == 5)
                    {
                        this.gnc(GlobalContext);
                    }
                    else if (scrollMode == 6)
                    {
                        // Mode 6 moves the text position by the full distance: forward with one
                        // gsw call, backward with one gog call per line. Example: delta -3 runs
                        // the loop for steps -3, -2 and -1, so gog is called three times.
                        delta = __ConversionFunctions.DINT_TO_INT(this.eth.gix - this.eth.gjj.gix);
                        if (0 < delta)
                        {
                            this.gsw(delta, GlobalContext);
                        }
                        else
                        {
                            for (short step = delta; !(step > -1); step++)
                            {
                                this.gog(GlobalContext);
                            }
                        }
                    }
                }
                else
                {
                    // Without a line change, a column scroll only clamps the cursor to the line
                    // length.
                    if (!(this.eth.exz == this.eth.gjj.exz))
                    {
                        lineLength = this.gme(GlobalContext);
                        this.gps(lineLength, GlobalContext);
                    }
                }
            }

            // Runs after the scroll above, so gtz converts the requested line against the final
            // gix.
            if (lineRequested)
            {
                this.gtz(requestedLine, GlobalContext);
            }

            scrolled = this.eth.gjj.exz != this.eth.exz || !(this.eth.gjj.gix == this.eth.gix);
            if (scrolled)
            {
                this.gqg(GlobalContext);
            }

            this.gom(GlobalContext);
            this.gtc(GlobalContext);
            this.goq(GlobalContext);
            this.guc(GlobalContext);
            this.gqq(GlobalContext);
            if (this.gss(GlobalContext))
            {
                this.gnx(GlobalContext);
            }

            if (this.gmf(GlobalContext))
            {
                // The cursor counts as moved when its window position changed or the view
                // scrolled; gnb publishes the cursor position only then.
                this.eth.gkc = !(this.eth.gjj.giy == this.eth.giy && this.eth.gjj.giz == this.eth.giz) ? true : scrolled;
                this.eth.gjh = this.gsx(true, GlobalContext) & 4294967295L;
                if (!(context.Visuelembase.Constants2.NullObject == (object)this.glm.SecondaryFlag))
                {
                    // glu becomes 0 while the flag is set and 1 otherwise.
                    if (this.glm.SecondaryFlag.GetValue(GlobalContext))
                    {
                        this.glu = (short)0;
                    }
                    else
                    {
                        this.glu = (short)1;
                    }
                }
            }

            // Runs last, so it sees the cursor offset gjh computed just above.
            this.gul(GlobalContext);
            return result;
        }

        /// <summary>
        /// Returns the bare name while gjz is 0, and otherwise the name with gjz as a dotted
        /// suffix.
        /// </summary>
        public virtual __IecString gti(IGlobalContext GlobalContext)
        {
            __IecString result = new __IecString(255);
            if (0 == this.eth.gjx.gjz)
            {
                result.__MOVE(this.eth.gjx.gjy);
            }
            else
            {
                result.__MOVE(this.gtj(this.eth.gjx.gjz, GlobalContext));
            }

            return result;
        }

        /// <summary>
        /// Appends a dot and afk to the name: a name data with afk 3 gives data.3.
        /// </summary>
        public virtual __IecString gtj(short afk, IGlobalContext GlobalContext)
        {
            __IecString result = new __IecString(255);
            __IecString suffix;
            suffix = new __IecString();
            suffix.__MOVE(__ConversionFunctions.INT_TO_STRING(afk));
            suffix.__MOVE(__IecString.__CONCAT(".", suffix));
            result.__MOVE(__IecString.__CONCAT(this.eth.gjx.gjy, suffix));
            return result;
        }

        /// <summary>
        /// Returns the column of offset gce on row gmx: its distance from the row start divided by
        /// ggy.ghi. Example: gce 120, a row start of 100 and ghi 2 give 10. A negative row, which
        /// is what gqa returns on no match, gives -1.
        /// </summary>
        public virtual short gtk(long gce, short gmx, IGlobalContext GlobalContext)
        {
            short result = (short)0;
            long lineStart;
            result = -1;
            if (!(0 > gmx))
            {
                lineStart = this.ggk.ggp(gmx, GlobalContext) & 4294967295L;
                result = __ConversionFunctions.UDINT_TO_INT((gce - lineStart) / __ConversionFunctions.INT_TO_UDINT(this.ggy.ghi(GlobalContext)));
            }

            return result;
        }

        /// <summary>
        /// Reports a failed search action under the name prvFind through gqb.
        /// </summary>
        public virtual void gtl(long aeb, short gwf, IGlobalContext GlobalContext)
        {
            this.gqb(new __IecString(7, "prvFind"), aeb, gwf, GlobalContext);
        }

        /// <summary>
        /// Invalidates the full-width rows covering the range gwo to gwp. Nothing happens when both
        /// are 0 or when the start row lies below the end row. Example: rows 2 and 3 with gjt 20,
        /// glh 0 and gli 2 invalidate from top+40 to top+82, inflated by 2.
        /// </summary>
        public virtual void gto(long gwo, long gwp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short firstLine;
            short lastLine;
            VisuRectangle rect;
            short offset;
            rect = new VisuRectangle(GlobalContext);
            if (0L != gwo || 0L != gwp)
            {
                firstLine = this.gqa(gwo, true, GlobalContext);
                lastLine = this.gqa(gwp, false, GlobalContext);
                if (!(firstLine > lastLine))
                {
                    lastLine++;
                    rect.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                    rect.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                    offset = (short)(firstLine * __ConversionFunctions.REAL_TO_INT((float)this.eth.gjt));
                    rect.TopLeft.Y = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + offset);
                    offset = (short)(lastLine * __ConversionFunctions.REAL_TO_INT((float)this.eth.gjt) + this.glh + this.gli);
                    rect.BottomRight.Y = (short)(this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + offset);
                    context.Visuelembase.InflateRect(rect, 2, GlobalContext);
                    rect = this.Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                    this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                }
            }
        }

        public virtual bool gtp(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Paints the base element, then an error frame with text cyd while cyc is non-zero and bit
        /// 31 is clear. Example: cyc 5 draws the frame, while any value with bit 31 set does not.
        /// </summary>
        public override bool Paint(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            base.Paint(nb, GlobalContext);
            if (this.cyc != 0L && (this.cyc & 2147483648L) == 0L)
            {
                context.Visuelembase.DrawErrorFrame(this.Data, this.Bounds, this.cyd, GlobalContext);
            }

            return result;
        }

        /// <summary>
        /// Draws an edge from vn to vo as a zero-width shape. Equal X gives a vertical shape with
        /// the top corners at vn and the bottom corners at vo. Otherwise the shape is horizontal,
        /// with the left corners at vn and the right corners at vo. The points are copied, so the
        /// callers' Bounds corners stay unchanged.
        /// </summary>
        public virtual void gtq(RenderTarget qp, ElementLook pm, FilledColorScheme gwt, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint vn, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint vo, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            vn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vn.__getDeepCopy(GlobalContext);
            vo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
            ChildSlots shape;
            shape = new ChildSlots(GlobalContext);
            shape.Items[context.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vn.__getDeepCopy(GlobalContext);
            if (vn.X == vo.X)
            {
                shape.Items[context.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vn.__getDeepCopy(GlobalContext);
                shape.Items[context.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
                shape.Items[context.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
            }
            else
            {
                shape.Items[context.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vn.__getDeepCopy(GlobalContext);
                shape.Items[context.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
                shape.Items[context.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
            }

            this.Data.GlobalData.ChartMath.DrawElementFrame(shape, context.Visuelemtexteditor.Yn.gin, pm, gwt, this.Data, qp, GlobalContext);
        }

        public virtual object gtr(LongWrapper ur, IGlobalContext GlobalContext)
        {
            object result = null;
            return result;
        }

        public virtual bool gts(long gob, short fgm, bool gwd, LongWrapper gwe, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Moves the cursor one line up, inside the window while giy is above 0. Otherwise it
        /// scrolls gix back by one when gla is false and gix is above 0. After a move, gmb receives
        /// the new line length.
        /// </summary>
        public virtual bool gtt(ShortWrapper gmb, IGlobalContext GlobalContext)
        {
            bool result = false;
            bool moved;
            moved = false;
            if (0 < this.eth.giy)
            {
                this.eth.giy = (short)(this.eth.giy - 1);
                moved = true;
            }
            else
            {
                if (!this.gla)
                {
                    if (0 < this.eth.gix)
                    {
                        this.eth.gix = this.eth.gix - 1;
                        moved = true;
                    }
                }
            }

            result = moved;
            if (moved)
            {
                gmb.value = this.gme(GlobalContext);
            }

            return result;
        }

        public virtual void gtx(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Draws a row whose selection runs from its start to column gpp. The selection background
        /// and highlighted text come first, then the rest in colour gpl on the normal background.
        /// The cursor bar is drawn at the boundary when this row holds the shown cursor.
        /// </summary>
        public virtual bool gty(short fdg, char[] gpg, ChildSlots gph, FilledColorScheme on, long gpl, ElementLook qm, bool rh, short gpp, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            int savedChar;
            short marker;
            this.grf(gph, true, true, (short)0, GlobalContext);
            savedChar = this.ggy.gic(gpg, gpp, GlobalContext) & 65535;
            this.ggy.ghn(gpg, 0, __ConversionFunctions.INT_TO_UDINT(gpp), GlobalContext);
            this.giw.Color = this.evm.geu(GlobalContext) & 4294967295L;
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avo, this.Data, this.Data.PaintBuffer, GlobalContext);
            this.ggy.gid(gpg, savedChar, __ConversionFunctions.INT_TO_UDINT(gpp), GlobalContext);
            marker = 0;
            if (this.gpq(GlobalContext) && fdg == this.eth.giy)
            {
                this.gpr(GlobalContext);
                marker = 2;
            }

            this.grf(gph, false, false, marker, GlobalContext);
            gpg = this.gup(gpg, gpp, GlobalContext);
            this.giw.Color = gpl & 4294967295L;
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avp, this.Data, this.Data.PaintBuffer, GlobalContext);
            return result;
        }

        /// <summary>
        /// Updates the base state, then both scrollbars; returns false.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)
        {
            bool result = false;
            base.Update(GlobalContext);
            this.esu.Update(GlobalContext);
            this.exy.Update(GlobalContext);
            return result;
        }

        /// <summary>
        /// Selects the whole of absolute line gtf and puts the cursor at its column 0. The
        /// selection starts at the row start and ends after the row length times ggy.ghi. gtf is
        /// converted to a window row with gix, so the line must already be in view when this runs.
        /// </summary>
        public virtual void gtz(int gtf, IGlobalContext GlobalContext)
        {
            short line;
            short column;
            short lineLength;
            line = __ConversionFunctions.DINT_TO_INT(gtf - this.eth.gix);
            this.eth.gjf = this.ggk.ggp(line, GlobalContext) & 4294967295L;
            lineLength = this.grg(line, false, GlobalContext);
            this.eth.gjg = this.eth.gjf + __ConversionFunctions.INT_TO_UDINT((short)(lineLength * this.ggy.ghi(GlobalContext))) & 4294967295L;
            column = 0;
            this.gmd(column, gtf, GlobalContext);
        }

        public virtual bool gub(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public virtual void dfb(__IecString git, __IecString giu, IGlobalContext GlobalContext)
        {
        }

        public virtual void guc(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Draws the background and a two-pixel bevel. The area is filled with geo when gtp and gmf
        /// hold and gez.gfd is above 0, and with gew otherwise. The outer top and left edges then
        /// get geq, the inner ones, one pixel in, get get, the outer bottom and right edges gev,
        /// and the inner ones gel.
        /// </summary>
        public virtual void gud(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            RenderTarget clip;
            ElementLook line;
            FilledColorScheme fill;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint from;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint to;
            line = new ElementLook(GlobalContext);
            fill = new FilledColorScheme(GlobalContext);
            clip = this.Data.PaintBuffer;
            line.ValueA = 0L;
            line.ValueB = 1L;
            line.Version = (short)1;
            if (this.gtp(GlobalContext) && this.gmf(GlobalContext) && 0L < this.gez.gfd)
            {
                fill.SecondaryColor = this.evm.geo(GlobalContext) & 4294967295L;
            }
            else
            {
                fill.SecondaryColor = this.evm.gew(GlobalContext) & 4294967295L;
            }

            this.Data.GlobalData.ChartMath.DrawElementFrame(this.Bounds, 0, line, fill, this.Data, clip, GlobalContext);
            line.ValueA = 0L;
            line.ValueB = 0L;
            fill.SecondaryColor = this.evm.geq(GlobalContext) & 4294967295L;
            fill.PrimaryColor = this.evm.geq(GlobalContext) & 4294967295L;
            this.gtq(clip, line, fill, this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft], this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft], GlobalContext);
            this.gtq(clip, line, fill, this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft], this.Bounds.Items[context.Visuelembase.Constants2.CornerTopRight], GlobalContext);
            fill.SecondaryColor = this.evm.@get(GlobalContext) & 4294967295L;
            fill.PrimaryColor = this.evm.@get(GlobalContext) & 4294967295L;
            from = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
            to = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
            from.X = (short)(from.X + 1);
            from.Y = (short)(from.Y + 1);
            to.X = (short)(to.X + 1);
            this.gtq(clip, line, fill, from, to, GlobalContext);
            from = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
            to = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
            from.X = (short)(from.X + 1);
            from.Y = (short)(from.Y + 1);
            to.Y = (short)(to.Y + 1);
            this.gtq(clip, line, fill, from, to, GlobalContext);
            fill.SecondaryColor = this.evm.gev(GlobalContext) & 4294967295L;
            fill.PrimaryColor = this.evm.gev(GlobalContext) & 4294967295L;
            this.gtq(clip, line, fill, this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft], this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomRight], GlobalContext);
            this.gtq(clip, line, fill, this.Bounds.Items[context.Visuelembase.Constants2.CornerTopRight], this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomRight], GlobalContext);
            fill.SecondaryColor = this.evm.gel(GlobalContext) & 4294967295L;
            fill.PrimaryColor = this.evm.gel(GlobalContext) & 4294967295L;
            from = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
            to = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
            from.X = (short)(from.X + 1);
            from.Y = (short)(from.Y - 1);
            to.X = (short)(to.X - 1);
            to.Y = (short)(to.Y - 1);
            this.gtq(clip, line, fill, from, to, GlobalContext);
            from = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
            to = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.Bounds.Items[context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
            from.X = (short)(from.X - 1);
            from.Y = (short)(from.Y + 1);
            to.X = (short)(to.X - 1);
            to.Y = (short)(to.Y - 1);
            this.gtq(clip, line, fill, from, to, GlobalContext);
        }

        public virtual bool guf(IGlobalContext GlobalContext)
        {
            bool result = false;
            bool done;
            done = true;
            result = done;
            return result;
        }

        public override bool HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Keeps the selection ends gjf and gjg in step with the cursor offset gjh. With gla set
        /// and glb not 0, the end on the old cursor follows the new one when the text position is
        /// unchanged, and the ends swap if they cross. If the text position moved, the old start or
        /// the old end is kept, depending on direction. With gla clear, a keyboard move collapses
        /// the selection.
        /// </summary>
        public virtual void gul(IGlobalContext GlobalContext)
        {
            long position;
            long previousCursor;
            long previousPosition;
            long cursor;
            long swap;
            cursor = this.eth.gjh & 4294967295L;
            previousCursor = this.eth.gjj.gjh & 4294967295L;
            position = this.eth.gfm & 4294967295L;
            previousPosition = this.eth.gjj.gfm & 4294967295L;
            if (this.gla)
            {
                if (!(0 == this.glb))
                {
                    if (position == previousPosition)
                    {
                        // Example: ends 100 and 120, old cursor 120 and new cursor 130 give
                        // 100..130. A new cursor of 90 instead gives 90..100 after the swap below.
                        if (this.eth.gjg == previousCursor)
                        {
                            this.eth.gjg = cursor & 4294967295L;
                        }
                        else
                        {
                            if (this.eth.gjf == previousCursor)
                            {
                                this.eth.gjf = cursor & 4294967295L;
                            }
                        }

                        if (this.eth.gjg < this.eth.gjf)
                        {
                            swap = this.eth.gjg & 4294967295L;
                            this.eth.gjg = this.eth.gjf & 4294967295L;
                            this.eth.gjf = swap & 4294967295L;
                        }
                    }
                    else
                    {
                        // A larger text position means the view moved forward, so the old start
                        // stays and the cursor becomes the end. Moving back keeps the old end and
                        // makes the cursor the start.
                        if (position > previousPosition)
                        {
                            this.eth.gjf = this.eth.gjj.gjf & 4294967295L;
                            this.eth.gjg = cursor & 4294967295L;
                        }
                        else
                        {
                            this.eth.gjf = cursor & 4294967295L;
                            this.eth.gjg = this.eth.gjj.gjg & 4294967295L;
                        }
                    }
                }
            }
            else
            {
                if (this.eth.gju)
                {
                    this.eth.gjf = cursor & 4294967295L;
                    this.eth.gjg = cursor & 4294967295L;
                }
            }

            // After this check the cursor always sits on one end of the selection; otherwise the
            // selection collapses onto it.
            if (cursor != this.eth.gjf && cursor != this.eth.gjg)
            {
                this.eth.gjf = cursor & 4294967295L;
                this.eth.gjg = cursor & 4294967295L;
            }
        }

        /// <summary>
        /// Returns gmf's result, so ComputeHitMask registers no hits while gmf is false.
        /// </summary>
        public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.gmf(GlobalContext);
            return result;
        }

        /// <summary>
        /// Reads requests from the bound variables. A pending NumericBinding cursor request is
        /// acknowledged, applied through gmd, and takes focus. A pending EventBinding line request
        /// clears the error, is acknowledged and is checked against the line count gjd. A line in
        /// the window is selected at once by gtz. A line outside the window scrolls gix to
        /// min(line, gey) and returns true, so gtg selects it. A line at or past gjd reports gvp.
        /// </summary>
        public virtual bool gun(IntWrapper gtf, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            short column;
            int line;
            short visibleLines;
            if (this.glm.NumericBinding.gbh(GlobalContext))
            {
                column = this.glm.NumericBinding.gbd(GlobalContext);
                line = this.glm.NumericBinding.gbg(GlobalContext);
                this.glm.NumericBinding.gbe(GlobalContext);
                this.gmd(column, line, GlobalContext);
                this.gri(true, GlobalContext);
            }

            if (this.glm.EventBinding.gbz(GlobalContext))
            {
                this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gut, GlobalContext);
                gtf.value = this.glm.EventBinding.gbx(GlobalContext);
                this.glm.EventBinding.gby(GlobalContext);
                if (__ConversionFunctions.DINT_TO_UDINT(gtf.value) < this.eth.gjd)
                {
                    visibleLines = System.Math.Min(this.gex, __ConversionFunctions.UDINT_TO_INT(this.eth.gjd));
                    if (this.eth.gix <= gtf.value && gtf.value + 1 <= this.eth.gix + visibleLines)
                    {
                        this.gtz(gtf.value, GlobalContext);
                    }
                    else
                    {
                        if (0 <= gtf.value && gtf.value < __ConversionFunctions.UDINT_TO_DINT(this.gey) + __ConversionFunctions.INT_TO_DINT(visibleLines))
                        {
                            this.eth.gix = System.Math.Min(gtf.value, __ConversionFunctions.UDINT_TO_DINT(this.gey));
                            result = true;
                        }
                    }
                }
                else
                {
                    this.glm.ErrorHandling.gdl(context.Visuelemtexteditor.Aco.gvp, GlobalContext);
                }
            }

            return result;
        }

        /// <summary>
        /// Draws a row whose selection starts at column gpo and runs to the row end. Text before
        /// gpo is drawn in colour gpl, then highlighted text on the selection background from gpo
        /// on. The cursor bar is drawn at the boundary when this row holds the shown cursor.
        /// </summary>
        public virtual void guo(short fdg, char[] gpg, ChildSlots gph, FilledColorScheme on, long gpl, ElementLook qm, bool rh, short gpo, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            int savedChar;
            short marker;
            this.giw.Color = gpl & 4294967295L;
            savedChar = this.ggy.gic(gpg, gpo, GlobalContext) & 65535;
            this.ggy.ghn(gpg, 0, __ConversionFunctions.INT_TO_UDINT(gpo), GlobalContext);
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avo, this.Data, this.Data.PaintBuffer, GlobalContext);
            this.ggy.gid(gpg, savedChar, __ConversionFunctions.INT_TO_UDINT(gpo), GlobalContext);
            marker = 0;
            if (this.gpq(GlobalContext) && fdg == this.eth.giy)
            {
                this.gpr(GlobalContext);
                marker = 2;
            }

            this.grf(gph, true, false, marker, GlobalContext);
            gpg = this.gup(gpg, gpo, GlobalContext);
            this.giw.Color = this.evm.geu(GlobalContext) & 4294967295L;
            this.Data.GlobalData.ChartMath.DrawText(gph, this.giw, gpg, rh, context.Visuelembase.Constants2.avp, this.Data, this.Data.PaintBuffer, GlobalContext);
        }

        public virtual char[] gup(char[] gpg, short gvx, IGlobalContext GlobalContext)
        {
            char[] result = null;
            return result;
        }

        public virtual bool gus(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
    }
}
