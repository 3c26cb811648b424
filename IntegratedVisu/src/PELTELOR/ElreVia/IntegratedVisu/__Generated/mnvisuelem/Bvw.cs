/*
 * Implements a positioned visual element that paints a state-dependent main text, a second inset
 * text and a caption, with an optional frame animation and press tracking. The constructor runs
 * Activate, which resets every field through __init. CreateAnimationInstances and
 * CreateMultipleUsageInstances then allocate the optional property objects, SetValuesGeneric fills
 * fields from a table of numeric ids, and SetStaticState marks the element static when no optional
 * group exists. Each cycle, RefreshContent copies the configured font and texts, GetUpdateRects
 * steps the frame and invalidates when the GetUpdateCounter checksum changes, and PaintContent
 * draws. HandleInput sets the pressed flag bwc, which both the checksum and the text choice read.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    
    
    public partial class Bvw : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        // The fields: each is typed by what __init, __MOVE,
        // the generic setters and CreateAnimationInstances assign to it.
        public long bxp;
        /// <summary>
        /// bxq and the error number bxp above are set by the constructor and by SetErrorText or
        /// SetErrorState, and never by __init or __MOVE. So Activate leaves them as they were, and
        /// a copy made by __getDeepCopy keeps 0 and "???" whatever the source held. GetTooltip and
        /// GetUpdateCounter read only the number bxp.
        /// </summary>
        public string bxq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook bwa;
        public short bwb;
        /// <summary>
        /// Pressed flag. HandleInput sets it on a MouseDown inside the element and clears it on any
        /// MouseUp, inside or outside. GetUpdateCounter folds it in first, so a press alone changes
        /// the checksum. PaintContent shows bwq instead of bwp while it is true.
        /// </summary>
        public bool bwc;
        /// <summary>
        /// Last event point. HandleInput stores it relative to Position after ResolveVisuHandle,
        /// and only the bounds test in that same method reads it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bwd;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bwe;
        /// <summary>
        /// Current animation frame index. GetUpdateRects steps it from 0 up to bwt.CurrentValue and
        /// then wraps it to 0, or holds it at 0 when an animation instance is missing. It feeds the
        /// checksum and, when afi is 2, the horizontal shift bwi in PaintContent.
        /// </summary>
        public short bwf;
        /// <summary>
        /// Millisecond accumulator for the frame period. GetUpdateRects adds each tick delta plus
        /// one and resets it to 0 once it reaches bws.CurrentValue. It is not part of the checksum,
        /// so time passing without a frame change causes no repaint.
        /// </summary>
        public short bwg;
        /// <summary>
        /// Tick value from the previous GetUpdateRects call. __init sets it to 0, so on the first
        /// call the whole converted tick value counts as elapsed time.
        /// </summary>
        public short bwh;
        /// <summary>
        /// Horizontal offset for the frame strip. PaintContent computes it as -(bwf *
        /// Position.Extra1) and applies it to the left X of the text area only when afi is 2.
        /// </summary>
        public short bwi;
        /// <summary>
        /// Working texts. RefreshContent refills Caption and Hint from bxd on every call;
        /// GetLanguageText and the bxg group can then rewrite them. GetText, GetTooltip,
        /// ProcessText, PaintContent and the texts checksum all read this copy and not bxd.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bwj;
        /// <summary>
        /// Working text style. RefreshContent sets its font from bxe.rg and its Style and Size from
        /// bxe.ahz and bxe.aia on every call. The bxi group and the colour changes in PaintContent
        /// act only on this copy, so they last until the next RefreshContent.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle bwk;
        /// <summary>
        /// Passed to DrawRegionEdges in ProcessText. Nothing in this class assigns it after __init
        /// sets it to 0.
        /// </summary>
        public short bwl;
        public Bvw bwm;
        /// <summary>
        /// Paint counter. It rises by one on each PaintContent pass that reached PushDialog and is
        /// drawn in magenta when the Cby.cbx flag is set. It is a short, so it counts only up to
        /// the short range.
        /// </summary>
        public short bwn;
        /// <summary>
        /// State texts for the released, pressed and focused states, in the order bwp, bwq, bwr.
        /// PaintContent picks among them by bwc, bxm.IsFocused and bxa. An empty choice falls back
        /// to one of the __lit constants, except in the cases noted there.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bwp;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bwq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bwr;
        /// <summary>
        /// When bbw is true, PaintContent adds Constants2.FourLong to the paint mode of the main
        /// text. bbx below is passed to ry together with the main text.
        /// </summary>
        public bool bbw;
        public long bbx;
        /// <summary>
        /// Text orientation code. The values 0, 1 and 2 each select a paint mode in PaintContent,
        /// and 0 and 2 also go as flags to PushDialog and PopDialog. Any other value leaves the
        /// main paint mode at 0.
        /// </summary>
        public short afi;
        /// <summary>
        /// Animation instances. bws.CurrentValue is the frame period in milliseconds and
        /// bwt.CurrentValue is the last frame index. Both stay null until CreateAnimationInstances
        /// sees their ids, and GetUpdateRects advances frames only when both exist.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState bws;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState bwt;
        /// <summary>
        /// Inset item with its own state texts, orientation afi, balloon flag bbw, value bbx and
        /// rectangle bww relative to Position. __init always creates it. PaintContent draws it
        /// after the main text and before the caption.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bwv bwu;
        /// <summary>
        /// Optional check state. When it exists, its cz flag overrides the pressed and focused text
        /// choices for the main text, and GetUpdateCounter folds in bxa.cs.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CheckState bxa;
        /// <summary>
        /// Configured caption and hint. SetValuesGeneric writes here, and RefreshContent copies
        /// both into bwj, so a change shows only after the next RefreshContent.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bxd;
        /// <summary>
        /// Configured font source. RefreshContent copies rg, ahz and aia into bwk on every call.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bxf bxe;
        /// <summary>
        /// Optional text property group. Any one of several ids creates it in
        /// CreateAnimationInstances. Its presence alone keeps SetStaticState from marking the
        /// element static. Several reads pass it through a DateTimeVariable cast.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement bxg;
        /// <summary>
        /// Dynamic texts passed to GetLanguageText and GetTextsChecksum. __init points this field
        /// at the object held in Commands.Resources. Only CreateMultipleUsageInstances gives the
        /// element an object of its own.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts bxh;
        /// <summary>
        /// Optional style group. RefreshContent commits it with bwk as Target and replaces bwk with
        /// a copy of the result.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot bxi;
        /// <summary>
        /// Font colour for the caption while bxm.IsFocused is true; PaintContent masks it to 32
        /// bits.
        /// </summary>
        public long bxj;
        /// <summary>
        /// Input handler. HandleInput, GetElementStatus and ShouldRedraw use it only when it is
        /// set. __init clears it, so it has to be supplied again through SetValuesGeneric after
        /// each Activate.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase bxk;
        /// <summary>
        /// Optional state group. RefreshContent commits it with bxm as Target and replaces bxm with
        /// a copy of the result.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl;
        /// <summary>
        /// State flags. IsEnabled must be false for drawing, language texts and input. IsFocused
        /// selects the focused texts and the bxj colour, and it also blocks the input handler.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 bxm;
        /// <summary>
        /// Char arrays passed to GetLanguageText. Neither the constructor nor __init sets them, so
        /// they stay null until SetValuesGeneric converts strings into them. They also survive
        /// Activate, and __MOVE makes the copy share the same arrays.
        /// </summary>
        public char[] bxb;
        public char[] bxc;
        
        /// <summary>
        /// Activate is virtual and is called here, so an override in a subclass runs before that
        /// subclass's constructor body. Activate calls __init, which allocates every nested
        /// structure this class reads later.
        /// </summary>
        public Bvw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            // The error number and text are set here and not in __init, so arm and __init leave an
            // error state in place.
            this.bxp = 0;
            // the initial values of the element structure. 
            this.bxq = "???";
            // the initial values of all elements in that structure. 
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // referenced visualisation elements are instantiated, but not initialized. This is done explicitly. 
            this.Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// __init restores the field defaults after the base; the animation instances start as null
        /// and are created only by CreateAnimationInstances.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The base fields are reset first, and then every field below is replaced. This also
            // drops any instances that CreateAnimationInstances made earlier and the handler bxk.
            base.__init(GlobalContext);
            // the initial values of the element structure. 
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Each nested structure gets a fresh object. __MOVE later replaces these with deep
            // copies of the source's objects.
            this.bwa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.bwb = 0;
            this.bwc = false;
            this.bwd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.bwe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.bwf = ((short)(0));
            this.bwg = ((short)(0));
            this.bwh = ((short)(0));
            this.bwi = ((short)(0));
            this.bwj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            this.bwk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            this.bwl = 0;
            // bwm refers to this element itself and __MOVE copies that reference, so a copy points
            // back at the source element.
            this.bwm = this;
            this.bwn = ((short)(0));
            // bwp, bwq and bwr must be non-null after __init, because __MOVE copies into the
            // existing strings instead of replacing them.
            this.bwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // all elements are programmed non persistent 
            this.bwq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // all elements are programmed non persistent 
            this.bwr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // all elements are programmed non persistent 
            this.bbw = false;
            this.bbx = 0;
            this.afi = ((short)(0));
            // The optional instances go back to null. After Activate, the id-driven creation has
            // to run again before SetValuesGeneric writes through any of them, or those writes
            // throw and are caught.
            this.bws = null;
            this.bwt = null;
            this.bwu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bwv(GlobalContext);
            this.bxa = null;
            this.bxd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            this.bxe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bxf(GlobalContext);
            this.bxg = null;
            // This is not a fresh object: bxh refers to the same object as Commands.Resources.
            // SetValuesGeneric text writes through bxh therefore reach that object until
            // CreateMultipleUsageInstances replaces bxh.
            this.bxh = __Cntxt0_1.Visuelembase.Commands.Resources;
            this.bxi = null;
            this.bxj = 0;
            this.bxk = null;
            this.bxl = null;
            this.bxm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
        }
        
        /// <summary>
        /// Nested structures are deep-copied by __MOVE, while references to animation instances and
        /// to other elements are shared with the source.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The new element's constructor runs Activate and __init, so the copy starts with
            // fresh nested objects, error number 0 and error text "???". __MOVE then fills in the
            // rest, and the two error fields are not among what it copies.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bvw __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bvw(GlobalContext);
            // references to other elements are not copied, only referenced 
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // obj must be a Bvw, or the cast throws InvalidCastException before any field changes.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bvw typed = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bvw)(obj));
            // Data, Visualisation, Owner and LastIndex are plain assignments, so the copy draws
            // into, and reports to, the same objects as the source.
            this.Data = typed.Data;
            this.StaticStateSet = typed.StaticStateSet;
            this.IsEnabled = typed.IsEnabled;
            this.LineWidth = typed.LineWidth;
            this.Visualisation = typed.Visualisation;
            this.LastIndex = typed.LastIndex;
            this.Owner = typed.Owner;
            // Position and Bounds are deep-copied, so moving or resizing the copy leaves the
            // source where it is.
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(typed.Position.__getDeepCopy(GlobalContext)));
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(typed.Bounds.__getDeepCopy(GlobalContext)));
            this.bwa = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(typed.bwa.__getDeepCopy(GlobalContext)));
            this.bwb = typed.bwb;
            this.bwc = typed.bwc;
            this.bwd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(typed.bwd.__getDeepCopy(GlobalContext)));
            this.bwe = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(typed.bwe.__getDeepCopy(GlobalContext)));
            this.bwf = typed.bwf;
            this.bwg = typed.bwg;
            this.bwh = typed.bwh;
            this.bwi = typed.bwi;
            this.bwj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(typed.bwj.__getDeepCopy(GlobalContext)));
            this.bwk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(typed.bwk.__getDeepCopy(GlobalContext)));
            this.bwl = typed.bwl;
            this.bwm = typed.bwm;
            this.bwn = typed.bwn;
            // use __MOVE for arrays and other to keep Counter 
            this.bwp.__MOVE(typed.bwp);
            // use __MOVE for arrays and other to keep Counter 
            this.bwq.__MOVE(typed.bwq);
            // use __MOVE for arrays and other to keep Counter 
            this.bwr.__MOVE(typed.bwr);
            this.bbw = typed.bbw;
            this.bbx = typed.bbx;
            this.afi = typed.afi;
            this.bws = typed.bws;
            this.bwt = typed.bwt;
            this.bwu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bwv)(typed.bwu.__getDeepCopy(GlobalContext)));
            this.bxa = typed.bxa;
            // The char arrays bxb and bxc are assigned, not cloned, so both elements hold the same
            // arrays, and a write into one shows in the other.
            this.bxb = typed.bxb;
            this.bxc = typed.bxc;
            this.bxd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(typed.bxd.__getDeepCopy(GlobalContext)));
            this.bxe = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bxf)(typed.bxe.__getDeepCopy(GlobalContext)));
            this.bxg = typed.bxg;
            this.bxh = typed.bxh;
            this.bxi = typed.bxi;
            this.bxj = typed.bxj;
            this.bxk = typed.bxk;
            this.bxl = typed.bxl;
            this.bxm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(typed.bxm.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Each value is applied only if its id is present; a missing id leaves the field
        /// unchanged.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            // assID and assValue are declared outside the try so that the catch can print the id
            // and value that were being handled when the failure happened.
            object assID = null;
            object assValue = null;
            // One try covers every id, so the first failing assignment ends the method. Fields set
            // before it keep their new values, and later ids are not applied. A failure can be a
            // cast that does not match the stored value, a Convert overflow or a null instance.
            try {
                // String => PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString 
                assID = ((object)(4135680465L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // A string value is wrapped in a new __IecString that replaces the one from
                    // __init. A value that is not a string throws InvalidCastException, which ends
                    // the method.
                    this.bwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(2940024244L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(865817804L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(3848356177L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // (bool) unboxes, so only a boxed bool is accepted. The Convert calls below
                    // accept other numeric types but throw OverflowException when the value does
                    // not fit; for example, 40000 does not fit a short.
                    this.bbw = ((bool)(assValue));
                }
                assID = ((object)(2338788730L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bbx = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(3549563837L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.afi = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(1349409551L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // This sets a field on bws, which is null until CreateAnimationInstances has
                    // run with the same id, so that method must be called first.
                    this.bws.CurrentValue = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(1069974600L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwt.CurrentValue = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(4194070890L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // The inset fields live in bwu, which __init always creates, so these ids need
                    // no CreateAnimationInstances step.
                    this.bwu.bwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(2799158664L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bwq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(3790586823L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bwr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(2559626776L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bbw = ((bool)(assValue));
                }
                assID = ((object)(4067812188L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bbx = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(2402163889L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.afi = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(3029774285L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // bww sits inside bwu. Its X and Y are offsets added to Position, and Extra1
                    // and Extra2 become the inset's size in PaintContent.
                    this.bwu.bww.X = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(3281100635L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bww.Y = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(533377199L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bww.Extra1 = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(409384666L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bww.Extra2 = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(3721117644L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bww.Extra3 = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(1998300399L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bwu.bwx = ((bool)(assValue));
                }
                assID = ((object)(1647042231L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // This needs bxa, which CreateAnimationInstances creates only when this same
                    // id is present.
                    this.bxa.cz = ((bool)(assValue));
                }
                assID = ((object)(823443203L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // The string is turned into a char array that replaces bxb. GetLanguageText
                    // receives it on the next RefreshContent.
                    this.bxb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(assValue)));
                }
                assID = ((object)(3438453433L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(assValue)));
                }
                assID = ((object)(390574330L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // Caption and Hint go into bxd, so they reach bwj and the screen only after
                    // the next RefreshContent copies them.
                    this.bxd.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(assValue)));
                }
                assID = ((object)(571893170L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxd.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(assValue)));
                }
                assID = ((object)(3942669083L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // ahz and aia become bwk.Style and bwk.Size on the next RefreshContent;
                    // PaintContent and GetTextProperties OR the two together.
                    this.bxe.ahz = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(2411094409L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxe.aia = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(1103103096L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // These font fields go into bxe.rg, which RefreshContent deep-copies into
                    // bwk.Font on each call.
                    this.bxe.rg.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(4095817398L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxe.rg.Height = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(3165126395L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxe.rg.Style = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(894824206L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxe.rg.Weight = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(3522492328L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxe.rg.Color = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(2477733581L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // Setting either text source also links the property group back to this
                    // element and clears ff.
                    this.bxg.VarText = ((string)(assValue));
                    // Property group (String, WStringLocal) 
                    this.bxg.OwningElement = this;
                    this.bxg.IsRegistered = false;
                }
                assID = ((object)(2477733598L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // Unlike VarText and VarTooltip, the conversion strings leave OwningElement
                    // and IsRegistered as they are.
                    this.bxg.TextConversion = ((string)(assValue));
                }
                assID = ((object)(4168582468L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxg.VarTooltip = ((string)(assValue));
                    // Property group (String, WStringLocal) 
                    this.bxg.OwningElement = this;
                    this.bxg.IsRegistered = false;
                }
                assID = ((object)(4168582485L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxg.TooltipConversion = ((string)(assValue));
                }
                assID = ((object)(2589246937L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    // bxg is cast to DateTimeVariable here. If it holds another type, the cast
                    // throws and the catch ends the method.
                    assValue = values[assID];
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)(this.bxg)).TypeCode = System.Convert.ToInt32(assValue);
                }
                assID = ((object)(2114174855L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // These writes go into whatever bxh refers to at this moment: the
                    // Commands.Resources object after __init, or the element's own object after
                    // CreateMultipleUsageInstances.
                    this.bxh.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(3774423699L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxh.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(1759708742L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxh.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(1965383614L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxh.TextIndex = System.Convert.ToInt32(assValue);
                }
                assID = ((object)(3913753950L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // bxi must exist here, so one of its ids has to be present in
                    // CreateAnimationInstances first.
                    this.bxi.Source.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(assValue)));
                }
                assID = ((object)(2073431371L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxi.Source.Height = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(1845689383L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxi.Source.Style = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(4141274772L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxi.Source.Weight = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(55702900L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxi.Source.Color = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(3718999670L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // RawBits and ChangeFlags also go into bxi, which RefreshContent commits with
                    // bwk as its Target.
                    this.bxi.RawBits = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(518523764L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxi.ChangeFlags = System.Convert.ToInt32(assValue);
                }
                assID = ((object)(2253104259L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // bxj is used only as the caption colour while bxm.IsFocused is true.
                    this.bxj = System.Convert.ToInt64(assValue);
                }
                assID = ((object)(2831247615L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // The value must already be a VisuFbInputBase or null. The cast does not
                    // convert, so any other type throws and ends the method.
                    this.bxk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(assValue));
                }
                assID = ((object)(2880254039L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // bxl must exist, so one of its ids has to be present in
                    // CreateAnimationInstances first.
                    this.bxl.Source.IsEnabled = ((bool)(assValue));
                }
                assID = ((object)(2496894244L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxl.Source.IsFocused = ((bool)(assValue));
                }
                assID = ((object)(1992176533L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxl.ChangeMask = System.Convert.ToInt32(assValue);
                }
                assID = ((object)(1649127785L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    // These ids change Position directly. byk, the bounds test in HandleInput and
                    // the inset placement in PaintContent read the new values on their next call.
                    this.Position.X = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(357335551L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.Position.Y = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(2422045748L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.Position.Extra1 = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(2134141914L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.Position.Extra2 = System.Convert.ToInt16(assValue);
                }
                assID = ((object)(3719097617L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.Position.Extra3 = System.Convert.ToInt16(assValue);
                }
                // This later id also assigns bxk, so when both ids are present this value wins.
                assID = ((object)(9223372036854775793L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    assValue = values[assID];
                    this.bxk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(assValue));
                }
            }
            catch (System.Exception e) {
                // Console output is the only trace of a failure. The method returns normally, and
                // the caller cannot tell how many ids were applied.
                System.Console.WriteLine((("Invalid assignment: id = " 
                                + (assID + (", value = " + assValue)))));
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates each animation instance once when any id that uses it is present; an existing
        /// instance is kept.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Only whether an id is present matters here; the values in the table are not read.
            object assID = null;
            // The catch prints only the stack trace and not the id, unlike SetValuesGeneric.
            try {
                assID = ((object)(1349409551L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bws == null)) {
                        this.bws = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                    }
                }
                assID = ((object)(1069974600L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bwt == null)) {
                        this.bwt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                    }
                }
                assID = ((object)(1647042231L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxa == null)) {
                        this.bxa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CheckState(GlobalContext);
                    }
                }
                assID = ((object)(2477733581L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    // Several different ids lead to the single bxg, and any one of them is enough
                    // to create it.
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(3079812980L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(4168582468L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(356777407L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(2029024410L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(1154294896L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(2589246937L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxg == null)) {
                        this.bxg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                    }
                }
                assID = ((object)(2114174855L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    // When Commands.Resources was non-null at __init, bxh is already set and this
                    // branch creates nothing, so text writes keep going to that object.
                    if ((this.bxh == null)) {
                        this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                    }
                }
                assID = ((object)(3774423699L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxh == null)) {
                        this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                    }
                }
                assID = ((object)(1759708742L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxh == null)) {
                        this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                    }
                }
                assID = ((object)(1965383614L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxh == null)) {
                        this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                    }
                }
                assID = ((object)(3913753950L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(2073431371L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(1845689383L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(4141274772L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(55702900L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(3718999670L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(518523764L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxi == null)) {
                        this.bxi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                    }
                }
                assID = ((object)(2880254039L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxl == null)) {
                        this.bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                assID = ((object)(2496894244L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxl == null)) {
                        this.bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                assID = ((object)(1992176533L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    if ((this.bxl == null)) {
                        this.bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Unlike CreateAnimationInstances, this always replaces bxh with a new instance,
        /// discarding any values set earlier.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object assID = null;
            try {
                // Each of four ids replaces bxh. With several present, only the object made for
                // the last one is kept. For SetValuesGeneric text writes to stay on this element,
                // this method has to run before SetValuesGeneric.
                assID = ((object)(2114174855L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                assID = ((object)(3774423699L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                assID = ((object)(1759708742L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                assID = ((object)(1965383614L));
                if (((bool)((values.ContainsKey(assID) == false)))) {
                }
                else {
                    this.bxh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// The error number is folded into the checksum, so a change triggers an invalidation on
        /// the next GetUpdateRects, and a non-zero value replaces the tooltip.
        /// </summary>
        public void SetErrorState(long dwError) {
            this.bxp = dwError;
        }
        
        /// <summary>
        /// The text is only stored here. GetTooltip builds its error text from the number bxp
        /// through Visu_FctGetErrorTextConverted.
        /// </summary>
        public void SetErrorText(string stError) {
            this.bxq = stError;
        }
        
        /// <summary>
        /// Calling arm resets every field through __init and always returns false.
        /// </summary>
        public override bool Activate(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Every call resets the element through __init, dropping the animation instances, the
            // property groups and the handler bxk, whatever the two flags hold.
            this.__init(GlobalContext);
            bool Result = false;
            return Result;
        }
        
        /// <summary>
        /// Each step folds one value into the running result with VisuFctAddChecksum and masks it
        /// to 32 bits. bwg is not included, so timer steps that leave bwf unchanged keep the
        /// checksum the same.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            long result = 0;
            long Checksum1 = 0;
            // The checksum starts from the pressed flag and the animation frame, so a press or a
            // frame step alone changes the static state and triggers a repaint.
            result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.bwc) & 4294967295), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.bwf), GlobalContext) & 4294967295);
            // Each optional animation instance adds to the checksum only when it was created; a
            // null instance contributes nothing.
            if ((this.bws != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, this.bws.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.bwt != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, this.bwt.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.bxl != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, this.bxl.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.bxi != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, this.bxi.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.bxg != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                // The bxg checksum is read through a DateTimeVariable cast.
                result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)(this.bxg)).GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            // The text property group and its formatting are reduced to one value before being
            // folded in, so a changed text or language causes a redraw.
            Checksum1 = (__Cntxt0_1.Visuelembase.GetTextsChecksum(this.bxh, this.bwj, GlobalContext) & 4294967295);
            result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, Checksum1, GlobalContext) & 4294967295);
            if ((this.bxa != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                result = (__Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, this.bxa.cs(GlobalContext), GlobalContext) & 4294967295);
            }
            // The error state is folded in last and without the 32-bit mask that every other step
            // applies.
            result = __Cntxt0_1.Visuelembase.VisuFctAddChecksum(result, this.bxp, GlobalContext);
            // GetUpdateRects masks this value to 32 bits again before comparing it with
            // Offscreen.Flags.
            return result;
        }
        
        /// <summary>
        /// The add and ade arguments are deep-copied on entry, so changes inside do not reach the
        /// caller.
        /// </summary>
        public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme add, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ade, short adf, short adc, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Always returns false. It draws only when bxm.IsEnabled is false and DrawRegion
            // accepts the inflated area; the caption is painted inside that.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            add = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(add.__getDeepCopy(GlobalContext)));
            // structure passed by value, inout assignment 
            ade = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(ade.__getDeepCopy(GlobalContext)));
            // structure passed by value, inout assignment 
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots NotVisibleArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CalcNotVisArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // Nothing is drawn when bxm.ue is set.
            if ((this.bxm.IsEnabled == false)) {
                // byk fills NotVisibleArea with the inclusive corners of Position. The copy
                // CalcNotVisArea is then changed by adf on every side, while NotVisibleArea is
                // inflated by ade.Version.
                this.byk(this.Position, NotVisibleArea, GlobalContext);
                CalcNotVisArea = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(NotVisibleArea.__getDeepCopy(GlobalContext)));
                __Cntxt0_1.Visuelembase.InflateRegion(NotVisibleArea, ade.Version, GlobalContext);
                // The copy of the element area is grown by adf on every side.
                __Cntxt0_1.Visuelembase.DeflateRegion(CalcNotVisArea, adf, adf, adf, adf, GlobalContext);
                if ((this.Data.GlobalData.ChartMath.DrawRegion(NotVisibleArea, this.Data, GlobalContext) == true)) {
                    this.Data.GlobalData.ChartMath.DrawRegionEdges(CalcNotVisArea, this.bwl, ade, add, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                    // Text is painted only when ade.agw is not 1 and the element text is
                    // non-empty.
                    if ((ade.ValueA != PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(1))) {
                        if ((__Cntxt0_1.Visuelembase.GetStringLength(this.bwj.Caption, GlobalContext) > 0)) {
                            if ((this.bxg != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable AnPropertyGroup = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)(this.bxg));
                                // The group gets bwj as its buffer, the SourceBuffer characters
                                // and the DefaultTimeout length before Commit runs.
                                AnPropertyGroup.Buffer = this.bwj;
                                AnPropertyGroup.Characters = __Cntxt0_1.Visuelembase.Commands.SourceBuffer;
                                AnPropertyGroup.Length = (__Cntxt0_1.Visuelembase.Constants2.DefaultTimeout & 4294967295);
                                AnPropertyGroup.Commit(GlobalContext);
                                // The group result is copied back so later calls see the converted
                                // text.
                                this.bwj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(AnPropertyGroup.Buffer.__getDeepCopy(GlobalContext)));
                            }
                            // Style and Size are ORed into one flags value for DrawCharText, the
                            // same combination that PaintContent and GetTextProperties use.
                            this.Data.GlobalData.ChartMath.DrawCharText(NotVisibleArea, this.bwk.Font, this.bwj.Caption, __Cntxt0_1.Visuelembase.Commands.IsPaused, ((long)((this.bwk.Style | this.bwk.Size))), true, this.Data, this.Data.PaintBuffer, GlobalContext);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The implicit handler is called only when it exists, amn is a valid index, and bxm.ue and
        /// bxm.agy are both false.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The result is the handler's answer when the handler was called, and false otherwise.
            // The press tracking below runs in either case.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handlerInstance = this.bxk;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Ptin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // Check, if implicit inputs available 
            if (((this.bxm.IsEnabled == false) 
                        && (this.bxm.IsFocused == false))) {
                if ((this.bxk != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                    // A negative LastIndex skips the handler. Within this class, LastIndex changes
                    // only through GetElementStatus and __MOVE.
                    if ((this.LastIndex >= 0)) {
                        result = handlerInstance.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), this.Data, this, this.LastIndex, GlobalContext);
                    }
                }
            }
            // GetEventPoint takes the point from the event and ResolveVisuHandle maps it;
            // subtracting Position below makes it relative to the element.
            this.bwd = __Cntxt0_1.Visuelembase.GetEventPoint(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), GlobalContext);
            Ptin = this.Data.GlobalData.ChartMath.ResolveVisuHandle(this.bwd, GlobalContext);
            // Convert absolute position into relative position within the 
            // element 
            Ptin.X = ((short)((Ptin.X - this.Position.X)));
            Ptin.Y = ((short)((Ptin.Y - this.Position.Y)));
            // The bounds test below accepts relative X from 0 to Extra1 inclusive. With Position.X
            // = 10 and Extra1 = 20, points 10 to 30 hit, one column past the right edge 29 that
            // byk computes.
            this.bwd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(Ptin.__getDeepCopy(GlobalContext)));
            // Check, if Point (PtIn) is within the visualisation element 
            if (((this.bwd.X >= 0) 
                        && ((this.bwd.X <= this.Position.Extra1) 
                        && ((this.bwd.Y >= 0) 
                        && (this.bwd.Y <= this.Position.Extra2))))) {
                // Inside the element, a MouseDown sets bwc and a MouseUp clears it. Other kinds,
                // such as MouseMove, leave it as it is.
                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __Cntxt0_1.Cmpvisuhandler.EventKind.MouseDown)) {
                    this.bwc = true;
                }
                else {
                    if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __Cntxt0_1.Cmpvisuhandler.EventKind.MouseUp)) {
                        this.bwc = false;
                    }
                }
            }
            else {
                // A release outside the element still clears the pressed state, so the button does
                // not stay pressed after dragging out.
                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __Cntxt0_1.Cmpvisuhandler.EventKind.MouseUp)) {
                    this.bwc = false;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Always returns false. Its effect is the canvas invalidation and the updates of
        /// Offscreen.Flags and Offscreen.Bounds for buffer acb.
        /// </summary>
        public override bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 Offscreen = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CalcURect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle MoveRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle RectWithHandScroll = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool scrHandEvent = false;
            long wStaticState = 0;
            short msElapsedTime = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectTemp;
            bool rectret;
            // When amj is true the element has no dynamic parts and never requests a redraw here.
            if ((this.StaticStateSet == false)) {
                // Elements not drawn into buffer acb return early with no update area.
                if ((__Cntxt0_1.Visuelembase.IsUpdateRequired(((int)(acb)), __Cntxt0_1.Visuelembase.Commands.Counter, GlobalContext) == false)) {
                    return result;
                }
                if ((((this.bws != __Cntxt0_1.Visuelembase.Constants2.NullObject) 
                            && (this.bwt != __Cntxt0_1.Visuelembase.Constants2.NullObject)) 
                            == true)) {
                    // check, if changing of display is necessary 
                    msElapsedTime = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_INT(((long)(global::System.Environment.TickCount)));
                    // get timebase (ms) 
                    this.bwg = ((short)((this.bwg 
                                    + (msElapsedTime - this.bwh))));
                    // add elapsed time since last call 
                    this.bwh = msElapsedTime;
                    // save last timestamp 
                    this.bwg = ((short)((this.bwg + 1)));
                    // The frame counter bwg gains elapsed milliseconds plus one per call, so it
                    // still advances by one when the tick delta is zero; once it reaches bws.de it
                    // resets and the frame index moves on.
                    if ((this.bwg < this.bws.CurrentValue)) {
                        // When the truncated tick value is exactly zero and the period has not
                        // elapsed, the frame index is still stepped here, so this path can advance
                        // bwf without resetting bwg.
                        if ((msElapsedTime == 0)) {
                            this.bwf = ((short)((this.bwf + 1)));
                        }
                    }
                    else {
                        // Worked example: with bwh 1000, tick 1040 and bwg 0, bwg becomes 41, and
                        // with a period bws.CurrentValue of 100 nothing moves. At tick 1100, bwg
                        // becomes 41 + 60 + 1 = 102, so it resets to 0 and bwf steps.
                        this.bwg = ((short)(0));
                        // change to the next frame 
                        if ((this.bwf < this.bwt.CurrentValue)) {
                            // bwf runs 0, 1, and so on up to bwt.CurrentValue, then returns to 0.
                            // A bwt.CurrentValue of 3 therefore gives four frames.
                            this.bwf = ((short)((this.bwf + 1)));
                        }
                        else {
                            this.bwf = ((short)(0));
                        }
                    }
                }
                else {
                    // Without both animation instances there is no frame timing, so the element
                    // always paints frame 0.
                    this.bwf = ((short)(0));
                }
                // The checksum of the current state is compared with the value stored for this
                // offscreen buffer; only a change causes an invalidation, so every field that
                // affects painting must feed into cs.
                wStaticState = (this.GetUpdateCounter(GlobalContext) & 4294967295);
                // Items is indexed by acb, so an acb outside that array throws before anything is
                // invalidated.
                Offscreen = this.Data.Info.Items[((int)(acb))];
                // The stored checksum is updated only after the new rectangle has been
                // invalidated, so a failure in between leaves the old value and the area is
                // redrawn on the next call.
                if ((wStaticState != Offscreen.Flags)) {
                    // When DrawElementHandle returns true, the rectangle it filled later clips the
                    // invalidated area.
                    if ((this.Data.GlobalData.ChartMath.DrawElementHandle(RectWithHandScroll, GlobalContext) == true)) {
                        scrHandEvent = true;
                    }
                    this.byk(this.Position, CalcURect, GlobalContext);
                    // The element corners from byk are moved by GetRegionOffset, turned into a
                    // rectangle and grown by bwa.Version before invalidation.
                    MoveRect = __Cntxt0_1.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(CalcURect, GlobalContext), GlobalContext);
                    __Cntxt0_1.Visuelembase.InflateRect(MoveRect, this.bwa.Version, GlobalContext);
                    if ((scrHandEvent == true)) {
                        // Check, if Hand or scroll action occurred 
                        MoveRect = __Cntxt0_1.Visuelembase.IntersectRects(MoveRect, RectWithHandScroll, GlobalContext);
                    }
                    this.Data.GlobalData.Canvas.Invalidate(MoveRect, GlobalContext);
                    Offscreen.Flags = (wStaticState & 4294967295);
                    // Bounds is replaced only when it already holds a rectangle, so a Bounds that
                    // is unset stays unset here and the old-area step does not run.
                    if ((Offscreen.Bounds != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                        // Area of element, which was visible at last call 
                        rectTemp = Offscreen.Bounds;
                        // If the old visible area is not covered by the new one, it is invalidated
                        // too, so that pixels the element left behind are repainted.
                        rectret = __Cntxt0_1.Visuelembase.RectsEqual(rectTemp, MoveRect, GlobalContext);
                        if ((rectret == false)) {
                            this.Data.GlobalData.Canvas.Invalidate(Offscreen.Bounds, GlobalContext);
                        }
                        // The rectangle is copied rather than referenced, because MoveRect is a
                        // local that is reused on the next call.
                        Offscreen.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(MoveRect.__getDeepCopy(GlobalContext)));
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The flag passed to AnswerElementInfo is true when a handler exists and its
        /// GetElementInfo answer differs from Fg.ali. With a negative LastIndex the handler is not
        /// asked, so the flag is true whenever bxk is set.
        /// </summary>
        public override short GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short result = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handlerInstance = this.bxk;
            bool visibleToChild = false;
            if (((handlerInstance != __Cntxt0_1.Visuelembase.Constants2.NullObject) 
                        && (this.LastIndex >= 0))) {
                visibleToChild = (handlerInstance.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) == __Cntxt0_1.Visuinputs.Fg.ali);
            }
            // The wrapper lets AnswerElementInfo update amn, which is written back after the call.
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper currentInstance = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.LastIndex);
            // Hull1 is the live Position and not a copy, so anything AnswerElementInfo writes into
            // it moves the element.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Hull1 = this.Position;
            result = __Cntxt0_1.Visuelembase.AnswerElementInfo(nd, this.bxm.IsEnabled, this.bxm.IsFocused, (((this.bxk != __Cntxt0_1.Visuelembase.Constants2.NullObject) 
                            && (visibleToChild == false)) == true), currentInstance, Hull1, GlobalContext);
            this.LastIndex = currentInstance.value;
            return result;
        }
        
        /// <summary>
        /// Always returns false. The copies at the top run even for a static element, so the
        /// configured font and texts apply either way; the property groups run only when
        /// StaticStateSet is false.
        /// </summary>
        public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator _MnElement = null;
            // Font, flags and texts are copied from the configured sources on every call, before
            // the dynamic instances may override them.
            this.bwk.Font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(this.bxe.rg.__getDeepCopy(GlobalContext)));
            this.bwk.Style = this.bxe.ahz;
            this.bwk.Size = this.bxe.aia;
            this.bwj.Caption = this.bxd.Caption;
            this.bwj.Hint = this.bxd.Hint;
            if ((this.StaticStateSet == false)) {
                if ((this.bxl != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                    // bxl.Target refers to the current bxm during Commit. Afterwards bxm is a
                    // separate copy, which is why Target is assigned again on every call.
                    this.bxl.Target = this.bxm;
                    this.bxl.Commit(GlobalContext);
                    // The state group result replaces bxm, which drives visibility and input for
                    // the rest of the cycle.
                    this.bxm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(this.bxl.Target.__getDeepCopy(GlobalContext)));
                }
                if ((this.bxm.IsEnabled == false)) {
                    // Get translator, equivalent to visuelement namespace or structure namespace 
                    _MnElement = this.Visualisation.GetTranslator(GlobalContext);
                    // Language texts are fetched only while bxm.ue is false.
                    _MnElement.GetLanguageText(this.bwj, this.bxh, this.Visualisation.GetNamespace(GlobalContext), this.bxb, this.bxc, GlobalContext);
                    if ((this.bxi != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                        // bxi runs after the language texts, and its result replaces the whole
                        // bwk, including the font copied at the top of this method.
                        this.bxi.Target = this.bwk;
                        this.bxi.Commit(GlobalContext);
                        this.bwk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(this.bxi.Target.__getDeepCopy(GlobalContext)));
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the caption array itself, so a caller's writes change bwj.Caption until
        /// RefreshContent reassigns it from bxd.
        /// </summary>
        public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            char[] result = null;
            result = this.bwj.Caption;
            return result;
        }
        
        /// <summary>
        /// ComputeHitMask calls this up to three times, and each call asks the handler's
        /// GetElementInfo again.
        /// </summary>
        public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handlerInstance = this.bxk;
            // The element is an input target only when both state flags are false and a handler
            // exists; with no valid index, result is true.
            if (((this.bxm.IsEnabled == false)
                        && ((this.bxm.IsFocused == false)
                        && (this.bxk != __Cntxt0_1.Visuelembase.Constants2.NullObject)))) {
                // What decides the result is LastIndex. A negative index gives true; otherwise the
                // result is true only when GetElementInfo differs from Fg.ali.
                if (((handlerInstance != __Cntxt0_1.Visuelembase.Constants2.NullObject) 
                            && (this.LastIndex >= 0))) {
                    result = (handlerInstance.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) 
                                != __Cntxt0_1.Visuinputs.Fg.ali);
                }
                else {
                    result = true;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Always returns false. PaintsInThisPass, given nb and StaticStateSet, decides whether
        /// this pass draws; all drawing happens between PushDialog and PopDialog, which get
        /// identical arguments.
        /// </summary>
        public override bool PaintContent(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement Idi = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CalcURect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots NotVisibleArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget VpiCurrent = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer SurrVisElOf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            long PaintMode = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShowText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bool bHasTextBalloon = true;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle balloonRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short lbI = ((short)(0));
            // ShowText holds the text that is painted 
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots AnyUpdateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint lArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString OutputString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TxtPG;
            char[] ElementText;
            // Nothing is drawn while bxm.ue is set.
            if ((this.bxm.IsEnabled == false)) {
                VpiCurrent = this.Data.PaintBuffer;
                this.byk(this.Position, CalcURect, GlobalContext);
                if ((__Cntxt0_1.Visuelembase.PaintsInThisPass(nb, this.StaticStateSet, GlobalContext) == true)) {
                    // A rejected region returns before PushDialog, so no PopDialog is owed on this
                    // path.
                    if ((this.Data.GlobalData.ChartMath.DrawRegion(CalcURect, this.Data, GlobalContext) == false)) {
                        return result;
                    }
                    // Visible 
                    NotVisibleArea = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(CalcURect.__getDeepCopy(GlobalContext)));
                    balloonRect = __Cntxt0_1.Visuelembase.RegionToRect(NotVisibleArea, GlobalContext);
                    // Size is the difference between the two corners that byk set in CalcURect.
                    Size.X = ((short)((CalcURect.Items[((int)(1))].X - CalcURect.Items[((int)(0))].X)));
                    Size.Y = ((short)((CalcURect.Items[((int)(1))].Y - CalcURect.Items[((int)(0))].Y)));
                    // Every path past this call reaches sn at the end, except the early return
                    // just above it, which comes before rk.
                    this.Data.GlobalData.ChartMath.PushDialog(Size, balloonRect, (this.afi == 0), (this.afi == 2), bHasTextBalloon, lbI, VpiCurrent, GlobalContext);
                    // set paint mode by text orientation 
                    if ((this.afi == 0)) {
                        PaintMode = (__Cntxt0_1.Visuelembase.Constants2.Mask4096 & 4294967295);
                        // paint in 0 degree 
                    }
                    if ((this.afi == 1)) {
                        PaintMode = (__Cntxt0_1.Visuelembase.Constants2.Mask8192 & 4294967295);
                        // paint in 90 degree 
                    }
                    if ((this.afi == 2)) {
                        // For afi 2 the left X of the text area moves by bwi. With bwf 2 and
                        // Position.Extra1 40, bwi is -80, and the left edge lies 80 pixels left of
                        // the element.
                        PaintMode = ((__Cntxt0_1.Visuelembase.Constants2.NoneLong | __Cntxt0_1.Visuelembase.Constants2.TwoLong) 
                                    & 4294967295);
                        // paint in 180 degree 
                        this.bwi = ((short)((0 
                                        - (this.bwf * this.Position.Extra1))));
                        NotVisibleArea.Items[((int)(0))].X = ((short)((CalcURect.Items[((int)(0))].X + this.bwi)));
                    }
                    if ((this.bbw == true)) {
                        PaintMode = ((PaintMode | __Cntxt0_1.Visuelembase.Constants2.FourLong) 
                                    & 4294967295);
                        // paint balloon text 
                    }
                    // ShowText starts as bwp. The checks below may replace it, and a later check
                    // wins over an earlier one.
                    ShowText.__MOVE(this.bwp);
                    Idi = this.Data.GlobalData.ChartMath;
                    if ((Idi.DrawRegion(CalcURect, this.Data, GlobalContext) == true)) {
                        // choose the text for the current state 
                        if ((this.bwc == true)) {
                            // While pressed, an empty bwq leaves bwp in place, even when bwp is
                            // empty as well.
                            if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwq) > 0)) {
                                ShowText.__MOVE(this.bwq);
                            }
                        }
                        else {
                            if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwp) > 0)) {
                                ShowText.__MOVE(this.bwp);
                            }
                            else {
                                ShowText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit0);
                            }
                        }
                        // State agy overrides the pressed and released texts.
                        if ((this.bxm.IsFocused == true)) {
                            if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwr) > 0)) {
                                ShowText.__MOVE(this.bwr);
                            }
                            else {
                                ShowText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit1);
                            }
                        }
                        // When bxa exists it overrides all of the above, choosing bwq when cz is
                        // set.
                        if ((this.bxa != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                            // When bxa exists and cz is set, bwq is shown even if it is empty.
                            if ((this.bxa.cz == true)) {
                                ShowText.__MOVE(this.bwq);
                            }
                            else {
                                ShowText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit2);
                            }
                        }
                        // ry draws the chosen text in NotVisibleArea with the namespace, the paint
                        // mode and bbx.
                        this.Data.GlobalData.ChartMath.ry(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)), ShowText, NotVisibleArea, PaintMode, SurrVisElOf, 0L, this.bbx, true, this.Data, VpiCurrent, GlobalContext);
                        // text of the inset item 
                        ShowText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        // Inset text order: bwu.bwp first, then bwu.bwq when pressed or when
                        // bxa.cz is set, then bwu.bwr when focused. Each applies only when it is
                        // non-empty, and the last one that applies wins.
                        if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwu.bwp) > 0)) {
                            ShowText.__MOVE(this.bwu.bwp);
                        }
                        if (((this.bwc == true) 
                                    && (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwu.bwq) > 0))) {
                            ShowText.__MOVE(this.bwu.bwq);
                        }
                        if ((this.bxa != __Cntxt0_1.Visuelembase.Constants2.NullObject)) {
                            if (((this.bxa.cz == true) 
                                        && (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwu.bwq) > 0))) {
                                ShowText.__MOVE(this.bwu.bwq);
                            }
                        }
                        if (((this.bxm.IsFocused == true) 
                                    && (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.bwu.bwr) > 0))) {
                            ShowText.__MOVE(this.bwu.bwr);
                        }
                        if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(ShowText) > 0)) {
                            // set the inset data on the element area 
                            lArea.X = ((short)((this.Position.X + this.bwu.bww.X)));
                            lArea.Y = ((short)((this.Position.Y + this.bwu.bww.Y)));
                            lArea.Extra2 = this.bwu.bww.Extra2;
                            lArea.Extra1 = this.bwu.bww.Extra1;
                            // The inset is moved one pixel right and down when the shown text
                            // equals the pressed text.
                            if ((ShowText.Equals(this.bwq) == true)) {
                                // The comparison is with the element's own bwq and not with
                                // bwu.bwq.
                                lArea.X = ((short)((lArea.X + 1)));
                                lArea.Y = ((short)((lArea.Y + 1)));
                            }
                            // set paint mode by text orientation 
                            if ((this.bwu.afi == 0)) {
                                PaintMode = (__Cntxt0_1.Visuelembase.Constants2.Mask4096 & 4294967295);
                                // paint in 0 degree 
                            }
                            if ((this.bwu.afi == 1)) {
                                PaintMode = (__Cntxt0_1.Visuelembase.Constants2.Mask8192 & 4294967295);
                                // paint in 90 degree 
                            }
                            // For the inset, afi 2 uses NoneLong without TwoLong and no bwi shift.
                            // A bwu.afi outside 0 to 2 keeps the PaintMode left from the main
                            // text, including its FourLong bit.
                            if ((this.bwu.afi == 2)) {
                                PaintMode = (__Cntxt0_1.Visuelembase.Constants2.NoneLong & 4294967295);
                                // paint in 180 degree 
                            }
                            if ((this.bwu.bbw == true)) {
                                PaintMode = ((PaintMode | __Cntxt0_1.Visuelembase.Constants2.FourLong) 
                                            & 4294967295);
                                // paint balloon text 
                            }
                            // byk turns lArea into inclusive corners in AnyUpdateRect, and the
                            // inset text is drawn there instead of in the element area.
                            this.byk(lArea, AnyUpdateRect, GlobalContext);
                            this.Data.GlobalData.ChartMath.ry(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)), ShowText, AnyUpdateRect, PaintMode, SurrVisElOf, 0L, this.bwu.bbx, true, this.Data, VpiCurrent, GlobalContext);
                        }
                        if ((__Cntxt0_1.Visuelembase.GetStringLength(this.bwj.Caption, GlobalContext) > 0)) {
                            TxtPG = this.bwj;
                            // GetCaptionFromTexts receives bxg through a DateTimeVariable cast; a
                            // null bxg is passed as null.
                            ElementText = __Cntxt0_1.Visuelembase.GetCaptionFromTexts(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)(this.bxg)), TxtPG, GlobalContext);
                            // With agy set, the font colour comes from bxj.
                            if ((this.bxm.IsFocused == true)) {
                                // This colour change stays in bwk.Font until the next
                                // RefreshContent copies bxe.rg back.
                                this.bwk.Font.Color = (this.bxj & 4294967295);
                            }
                            Idi.DrawCharText(NotVisibleArea, this.bwk.Font, ElementText, __Cntxt0_1.Visuelembase.Commands.IsPaused, ((long)((this.bwk.Style 
                                                | this.bwk.Size))), true, this.Data, VpiCurrent, GlobalContext);
                        }
                    }
                    this.bwn = ((short)((this.bwn + 1)));
                    // debug output of the paint counter 
                    if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(__Cntxt0_1.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.Cby.cbx) {
                        // The magenta colour also stays in bwk.Font until the next RefreshContent.
                        this.bwk.Font.Color = (__Cntxt0_1.Visuelembase.Constants2.ColorArgbMagenta & 4294967295);
                        OutputString.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(this.bwn));
                        Idi.DrawCharText(NotVisibleArea, this.bwk.Font, OutputString.value, __Cntxt0_1.Visuelembase.Commands.IsPaused, (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(0))) 
                                            | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(0)))), true, this.Data, VpiCurrent, GlobalContext);
                    }
                    // PopDialog mirrors PushDialog with the same Size, rectangle, orientation
                    // flags and buffer.
                    this.Data.GlobalData.ChartMath.PopDialog(Size, balloonRect, (this.afi == 0), (this.afi == 2), bHasTextBalloon, lbI, VpiCurrent, GlobalContext);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reads only which instances exist at call time, so it has to run after
        /// CreateAnimationInstances and CreateMultipleUsageInstances. bws, bwt and bxa are not
        /// consulted. Because __init points bxh at Commands.Resources, the element is static only
        /// when that object was null.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            // Any of the text, tooltip, state or multiple-use instances makes the element dynamic;
            // amj is true only when none of them exists.
            if ((((((this.bxg != __Cntxt0_1.Visuelembase.Constants2.NullObject) 
                            || (this.bxi != __Cntxt0_1.Visuelembase.Constants2.NullObject)) 
                            || (this.bxl != __Cntxt0_1.Visuelembase.Constants2.NullObject)) 
                            || (this.bxh != __Cntxt0_1.Visuelembase.Constants2.NullObject)) 
                            == true)) {
                this.StaticStateSet = false;
            }
            else {
                this.StaticStateSet = true;
            }
            return result;
        }
        
        /// <summary>
        /// rg must be a FontSettings, or the cast throws. The font is copied into rg, adw gets
        /// Style ORed with Size and masked to 32 bits, and nb is left as passed.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont rg, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper adw, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            // use __MOVE for arrays and other to keep Counter 
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(rg)).__MOVE(this.bwk.Font, GlobalContext);
            adw.value = ((this.bwk.Style | this.bwk.Size) & 4294967295);
            return result;
        }
        
        /// <summary>
        /// Nothing is released here. The instances, the groups and the handler stay referenced
        /// until the next Activate.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// FormatTooltip builds the normal tooltip from bxg and bwj.Hint. bxq, the text from
        /// SetErrorText, is not read here.
        /// </summary>
        public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            char[] result = null;
            result = __Cntxt0_1.Visuelembase.FormatTooltip(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable)(this.bxg)), this.bwj.Hint, GlobalContext);
            // an error text overrides the tooltip 
            if ((this.bxp != 0)) {
                result = __Cntxt0_1.Visuelembase.Visu_FctGetErrorTextConverted(this.bxp, GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// qk is deep-copied, so the caller's ShapePoint stays as it was and only bdu is written. A
        /// width of 1 gives a one-column rectangle; with X = 10 and width 0, the right edge is 9.
        /// </summary>
        public virtual bool byk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            qk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(qk.__getDeepCopy(GlobalContext)));
            // structure passed by value, inout assignment 
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint p1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint p2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            p2.X = qk.X;
            p2.Y = qk.Y;
            // The corner is inclusive: x = 10 and width 20 give a right edge of 29.
            p1.X = ((short)(((qk.X + qk.Extra1) 
                            - 1)));
            p1.Y = ((short)(((qk.Y + qk.Extra2) 
                            - 1)));
            __Cntxt0_1.Visuelembase.SetRectangleCorners(p2, p1, bdu, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Returns LevelOne unless a hit is found. On a hit, this element becomes uy.Element and
        /// the result is the value SetFocusedItem returns.
        /// </summary>
        public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, short[] ach, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Cntxt0_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            long result = 0;
            bool NotVisibleTest = false;
            result = (__Cntxt0_1.Visuelembase.Constants.LevelOne & 4294967295);
            // In mode StatusNine the entry ach[adc] must equal adb. adc must index ach, or an
            // IndexOutOfRangeException follows.
            if ((acf == __Cntxt0_1.Visuelembase.Constants.StatusNine)) {
                if ((ach[((int)(adc))] == adb)) {
                    NotVisibleTest = true;
                }
            }
            else {
                // StatusSixteen matches only when aci is this element's Owner.
                if ((acf == __Cntxt0_1.Visuelembase.Constants.StatusSixteen)) {
                    if ((aci == this.Owner)) {
                        if ((this.ShouldRedraw(GlobalContext) == true)) {
                            NotVisibleTest = true;
                        }
                    }
                }
                else {
                    // Other modes need StatesEqual to report that ux and uy differ.
                    if ((__Cntxt0_1.Visuelembase.StatesEqual(ux, uy, ada, adb, adc, GlobalContext) == false)) {
                        if ((this.ShouldRedraw(GlobalContext) == true)) {
                            NotVisibleTest = true;
                        }
                    }
                }
            }
            // A hit is reported only when the element is an input target and the test for mode acf
            // passed.
            if ((this.ShouldRedraw(GlobalContext) && NotVisibleTest)) {
                // uy is written in place, so the caller sees this element as the chosen one.
                uy.Element = this;
                result = (__Cntxt0_1.Visuelembase.SetFocusedItem(this.Data, uy, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.GetSurroundingRect(GlobalContext))), ada, adb, adc, GlobalContext) & 4294967295);
            }
            return result;
        }
    }
}
