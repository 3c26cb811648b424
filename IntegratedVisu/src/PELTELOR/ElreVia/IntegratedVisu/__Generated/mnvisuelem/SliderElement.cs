/*
 * Implements a slider element. PaintContent draws either a caption or a track with a filled part,
 * then puts a thumb box or an arrow text at the position of the current 0..100 value crv.
 * HandleInput turns mouse positions into that value. Configuration arrives as Hashtables keyed by
 * long numbers, and CreateAnimationInstances has to run before SetValuesGeneric, because
 * SetValuesGeneric writes into csc and bxl, which only CreateAnimationInstances allocates. The
 * linked value object csc works in both directions: HandleInput writes into it, and
 * GetUpdateCounter copies it back into crv while it builds the checksum that GetUpdateRects
 * compares with a per-element cache slot to queue redraw areas. The thumb box csa is written by
 * PaintContent and read by HandleInput's hit test. The constructor calls Activate, which reruns
 * __init and resets every field this class declares apart from bxp and bxq.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// Slider element. It draws a track, a filled part up to the thumb and a thumb, or a caption in
    /// their place. Mouse drags become a 0..100 value written to the linked value object, and
    /// changed state is reported as areas to redraw.
    /// </summary>
    public class SliderElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
        // The fields: each is typed by what __init, __MOVE,
        // the generic setters and CreateAnimationInstances assign to it.
        public long bxp;
        /// <summary>
        /// bxq, like bxp above it, gets its start value only in the constructor, before Activate
        /// runs. __init touches neither field, so later Activate calls keep the current error code
        /// and text.
        /// </summary>
        public string bxq;
        /// <summary>
        /// Drag flag. HandleInput sets it when a MouseDown lands on the hit box and clears it on
        /// MouseUp. While it is true, every other event moves the value, PaintContent swaps the
        /// thumb colours and may pick the bwq arrow text, and GetUpdateCounter feeds it into the
        /// checksum first.
        /// </summary>
        public bool bwc;
        /// <summary>
        /// Value that places the thumb, on the crw..crx scale. Three places write it: HandleInput
        /// without clamping (it can hold -10 or 125), GetUpdateCounter from csc, and PaintContent,
        /// which forces 50 when the command state is not running.
        /// </summary>
        public short crv;
        /// <summary>
        /// crw is the lower end and crx the upper end of the range that cmh maps crv from. __init
        /// sets 0 and 100, the same 0..100 scale that HandleInput writes, so a crv of 50 lands in
        /// the middle of the travel.
        /// </summary>
        public float crw;
        /// <summary>
        /// If crx is not above crw, cmh returns the whole travel. With a 200-tall, 20-wide element
        /// this puts the thumb centre at 190, the lowest position the clamp allows.
        /// </summary>
        public float crx;
        /// <summary>
        /// cry and crz are set together by csk. When cry is true, cte uses crz for its inner edge
        /// instead of the brush's ResultLow.
        /// </summary>
        public bool cry;
        public long crz;
        /// <summary>
        /// Screen-space box with X and Y as its top-left corner and Extra1 and Extra2 as its size,
        /// read that way by the hit test in HandleInput. PaintContent rebuilds it on each paint
        /// from Position, for either the thumb square or the arrow text box.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint csa;
        /// <summary>
        /// Chooses the hit area that can start a drag. When true, a MouseDown must land in csa.
        /// When false, anywhere inside the element bounds starts the drag. It is false after __init
        /// until SetValuesGeneric sets it from its key.
        /// </summary>
        public bool csb;
        /// <summary>
        /// Linked value object. It stays null unless CreateAnimationInstances finds one of its two
        /// keys. Each NullObject check in GetUpdateCounter and HandleInput skips the reading and
        /// writing of the value when it is missing, and crv then keeps the slider state alone.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue csc;
        /// <summary>
        /// Caption text. Any non-empty content makes PaintContent pass it to ry in place of drawing
        /// the track and the filled part. __init starts it empty, so the track is drawn by default.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString csd;
        /// <summary>
        /// bbw adds the FourLong flag to the caption's text flags. afi picks which alignment flags
        /// the caption uses (0, 1 or 2), and PaintContent also passes afi == 0 and afi == 2 to both
        /// PushDialog and PopDialog.
        /// </summary>
        public bool bbw;
        public long bbx;
        public short afi;
        /// <summary>
        /// Arrow text settings. bwp, bwq and bwr are the three candidate texts, bbw, afi and bbx
        /// shape the text flags and the ry call, and bww holds the offset and size of the text box.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bwv bwu;
        /// <summary>
        /// Style for the track. PaintContent copies rq into the brush Version, cjk into ValueA, qv
        /// into PrimaryColor and ane into SecondaryColor, and passes ceo and a copy of cep to ctf.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csf cse;
        /// <summary>
        /// Style for the filled part. It is used with the same field mapping as cse, in the second
        /// ctf call.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csh csg;
        /// <summary>
        /// Style for the thumb square. It uses the same mapping, and its ceo chooses between the
        /// atz call with gradient and colour swap and the plain DrawRegionEdges call.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csj csi;
        /// <summary>
        /// Null after __init. Any of three keys in CreateAnimationInstances allocates it, and
        /// SetValuesGeneric then writes its Source flags and ChangeMask.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl;
        /// <summary>
        /// While its IsEnabled is true, PaintContent draws nothing and HandleInput ignores
        /// positions. While its IsFocused is true, input is ignored as well and the bwr arrow text
        /// takes priority.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 bxm;

        /// <summary>
        /// arm runs __init, so a new instance is fully set up before the copy or property loading
        /// that follows.
        /// </summary>
        public SliderElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) {
            // Set before Activate. The __init that Activate runs does not overwrite these two
            // fields.
            this.bxp = 0;
            this.bxq = "???";
            // The explicit cast throws InvalidCastException unless the context is the generated
            // __GlobalContext type. A null context passes the cast, so null is only caught later
            // where the context is used.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Activate ignores both flags and only runs __init. The instance therefore leaves the
            // constructor with all sub-objects allocated, csc and bxl null, and no drag in
            // progress.
            this.Activate(false, false, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
        /// <summary>
        /// Resets every field to its start value: range 0..100, value 0, not dragging, and no
        /// linked value object.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The base class is reset first, then this class's own fields follow.
            base.__init(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.bwc = false;
            this.crv = 0;
            // Together with crx below, this gives cmh a 0..100 range, matching the percentages
            // HandleInput computes.
            this.crw = 0;
            this.crx = 100;
            this.cry = false;
            this.crz = 0;
            // A fresh box for every instance. Until the first paint, HandleInput's thumb hit test
            // compares against this box's starting values.
            this.csa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.csb = false;
            // CreateAnimationInstances allocates only when this is null, so configuring again
            // after Activate always gives a new value object.
            this.csc = null;
            // Empty caption, so PaintContent takes the track branch until SetValuesGeneric
            // supplies text.
            this.csd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.bbw = false;
            this.bbx = 0;
            this.afi = 0;
            // Each style object is new, so SetValuesGeneric writes land only in this instance's
            // objects.
            this.bwu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bwv(GlobalContext);
            this.cse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csf(GlobalContext);
            this.csg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csh(GlobalContext);
            this.csi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csj(GlobalContext);
            // Null until CreateAnimationInstances. SetValuesGeneric's three bxl keys fail without
            // it.
            this.bxl = null;
            this.bxm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
        /// <summary>
        /// Builds a new instance and fills it from this one.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor runs Activate and __init, so tmp already owns a non-null csd. __MOVE
            // needs that, because it fills csd in place instead of replacing it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SliderElement tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SliderElement(GlobalContext);
            // After the call, tmp holds its own copies of geometry and styles but uses the same
            // csc and bxl objects as this instance.
            tmp.__MOVE(this, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            return tmp;
        }
        /// <summary>
        /// Copies state from another SliderElement. Geometry, brushes and sub-objects are deep-copied, so
        /// later changes do not leak between the two. csc, bxl and amn..amo are plain references,
        /// so both instances share them.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is not a SliderElement. Nothing has
            // been assigned at that point, so this instance stays unchanged.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SliderElement left = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SliderElement)(obj));
            // These base-class members are assigned directly. Only Position and Bounds below go
            // through __getDeepCopy.
            this.Data = left.Data;
            this.StaticStateSet = left.StaticStateSet;
            this.IsEnabled = left.IsEnabled;
            this.LineWidth = left.LineWidth;
            this.Visualisation = left.Visualisation;
            this.LastIndex = left.LastIndex;
            this.Owner = left.Owner;
            // Position gets its own object, so later Position key writes in SetValuesGeneric move
            // only this instance.
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(left.Position.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(left.Bounds.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            // bxp and bxq are not assigned here. A copy made through __getDeepCopy keeps the
            // constructor values 0 and "???".
            this.bwc = left.bwc;
            this.crv = left.crv;
            this.crw = left.crw;
            this.crx = left.crx;
            this.cry = left.cry;
            this.crz = left.crz;
            // The copied hit box matches the source until this instance paints once and rebuilds
            // csa.
            this.csa = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(left.csa.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.csb = left.csb;
            this.csc = left.csc;
            // csd is filled in place rather than replaced, so this instance keeps its own string
            // object.
            this.csd.__MOVE(left.csd);
            this.bbw = left.bbw;
            this.bbx = left.bbx;
            this.afi = left.afi;
            // Each style object comes from __getDeepCopy rather than being the source's reference,
            // so arrow or colour keys applied to one instance do not reach the other.
            this.bwu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bwv)(left.bwu.__getDeepCopy(GlobalContext)));
            this.cse = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csf)(left.cse.__getDeepCopy(GlobalContext)));
            this.csg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csh)(left.csg.__getDeepCopy(GlobalContext)));
            this.csi = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csj)(left.csi.__getDeepCopy(GlobalContext)));
            this.bxl = left.bxl;
            // Both flags are copied as an object of their own, so blocking one instance does not
            // block the other.
            this.bxm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(left.bxm.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
        }


        /// <summary>
        /// Applies configured properties by numeric key. Keys must be boxed long values, because
        /// the Hashtable compares boxed types and an int key of the same number never matches. The
        /// first failing cast stops the rest. Values already assigned stay, and the failure is only
        /// written to the console.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            // Both locals live outside the try so the catch can print the key and the value that
            // failed. A null table fails at the first ContainsKey, and the message then names the
            // first key with an empty value.
            object selector = null;
            object temp = null;
            try {
                // Direct (bool) unboxing works only for a boxed bool. A boxed integer or a string
                // throws InvalidCastException, and every later key is skipped.
                selector = ((long)(4277160728));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csb = ((bool)(temp));
                }
                // csc must already exist here. CreateAnimationInstances creates it for this same
                // key and must run first.
                selector = ((long)(3612310745));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // With csc still null, this line throws NullReferenceException, which the
                    // catch only prints. Setting Element makes the value object point back at this
                    // slider.
                    this.csc.VariableName = ((string)(temp));
                    this.csc.Element = this;
                }
                selector = ((long)(2069280537));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Unlike __MOVE, the caption object is replaced here, not filled in place.
                    this.csd = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(temp))));
                }
                selector = ((long)(3848356177));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bbw = ((bool)(temp));
                }
                selector = ((long)(2338788730));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Convert.ToInt64 accepts any IConvertible number or numeric string, so
                    // numeric keys are more lenient than the bool keys.
                    this.bbx = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(3549563837));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Convert.ToInt16 throws OverflowException for values outside -32768..32767,
                    // and that also stops the remaining keys.
                    this.afi = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(4194070890));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Any non-empty bwp switches the thumb from a square to an arrow text. bwq and
                    // bwr are only considered while bwp is non-empty.
                    this.bwu.bwp = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(temp))));
                }
                selector = ((long)(2799158664));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Used instead of bwp while a drag is running, if it is non-empty.
                    this.bwu.bwq = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(temp))));
                }
                selector = ((long)(3790586823));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Used instead of either text while bxm.IsFocused is set, if it is non-empty.
                    this.bwu.bwr = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(temp))));
                }
                selector = ((long)(2559626776));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Adds FourLong to the arrow text flags, like bbw does for the caption.
                    this.bwu.bbw = ((bool)(temp));
                }
                selector = ((long)(4067812188));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Passed to both ry calls, for the caption and for the arrow text.
                    this.bwu.bbx = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(2402163889));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Chooses the arrow text flags: 0, 1 or 2. Any other value leaves the flags at
                    // the value they had before.
                    this.bwu.afi = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(3029774285));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // The bww values offset the arrow box (X, Y) and set its width and height
                    // (Extra1, Extra2).
                    this.bwu.bww.X = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(3281100635));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bwu.bww.Y = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(533377199));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bwu.bww.Extra1 = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(409384666));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bwu.bww.Extra2 = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(3721117644));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bwu.bww.Extra3 = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1998300399));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bwu.bwx = ((bool)(temp));
                }
                selector = ((long)(839703847));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Keys from here to BrightColor fill cse, the track style, including its
                    // gradient data in cep.
                    this.cse.rq = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2276569765));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cjk = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1725540042));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.qv = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(3541742805));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.ane = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(191388576));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.ceo = ((bool)(temp));
                }
                selector = ((long)(3111556966));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // The cep values reach drawing only through a copy made at paint time.
                    this.cse.cep.Color1 = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(545244892));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.Color2 = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(1907939082));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.ahw = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(3710507235));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.CenterX = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2855200885));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.CenterY = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1435698791));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.GradientType = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(163817571));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.UseTwoColors = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2483098548));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.Brightness = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1793216664));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.cse.cep.BrightColor = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(905751002));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // This block fills csg, the filled-part style, with the same layout as cse.
                    this.csg.rq = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2151794264));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cjk = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2782058527));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.qv = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(1640217655));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.ane = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(1083897290));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.ceo = ((bool)(temp));
                }
                selector = ((long)(2828494869));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.Color1 = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(832453039));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.Color2 = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(2437740753));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.ahw = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(338958746));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.CenterX = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1664297228));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.CenterY = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(3458007822));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.GradientType = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1027014554));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.UseTwoColors = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2126957172));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.Brightness = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(4050408945));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csg.cep.BrightColor = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(4162122163));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // This block fills csi, the thumb style. csi.ceo decides whether the thumb
                    // gets the gradient path with colour swap.
                    this.csi.rq = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1302961713));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cjk = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2440161723));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.qv = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(492451684));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.ane = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(3677337790));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.ceo = ((bool)(temp));
                }
                selector = ((long)(187782050));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.Color1 = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(2453144088));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.Color2 = ((long)(System.Convert.ToInt64(temp)));
                }
                selector = ((long)(2339847091));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.ahw = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1100126606));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.CenterX = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(915777816));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.CenterY = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(319776338));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.GradientType = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1597435936));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.UseTwoColors = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(1642028827));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.Brightness = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(746467501));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.csi.cep.BrightColor = ((long)(System.Convert.ToInt64(temp)));
                }
                // These three keys write into bxl, which CreateAnimationInstances creates for the
                // same keys.
                selector = ((long)(2880254039));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Fails with NullReferenceException if bxl was not allocated, and that ends
                    // the loading.
                    this.bxl.Source.IsEnabled = ((bool)(temp));
                }
                selector = ((long)(2496894244));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.bxl.Source.IsFocused = ((bool)(temp));
                }
                selector = ((long)(1992176533));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // ChangeMask takes an int, so values beyond the int range overflow in
                    // Convert.ToInt32.
                    this.bxl.ChangeMask = ((int)(System.Convert.ToInt32(temp)));
                }
                selector = ((long)(1649127785));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Position keys come last, so a failure above leaves the element at its old
                    // place.
                    this.Position.X = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(357335551));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.Position.Y = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2422045748));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    // Extra1 and Extra2 also decide orientation: Extra1 <= Extra2 is treated as
                    // vertical, so changing only one of them can flip the slider.
                    this.Position.Extra1 = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(2134141914));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.Position.Extra2 = ((short)(System.Convert.ToInt16(temp)));
                }
                selector = ((long)(3719097617));
                if (values.ContainsKey(selector)) {
                    temp = values[selector];
                    this.Position.Extra3 = ((short)(System.Convert.ToInt16(temp)));
                }
            }
            catch (System.Exception e) {
                // Concatenation turns a null temp into nothing, so a null value shows as "value =
                // " with nothing after it.
                System.Console.WriteLine(("Invalid assignment: id = " + (selector + (", value = " + temp))));
                // The exception is not thrown again. The caller cannot tell that only part of the
                // table was applied.
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Creates the optional value object csc and bxl only when their keys appear in the table.
        /// Without those keys they stay null, and code that checks for yd treats csc as not linked.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object selector = null;
            try {
                // The same key carries the variable name in SetValuesGeneric, so one table entry
                // both creates and names csc.
                selector = ((long)(3612310745));
                if (values.ContainsKey(selector)) {
                    // Because of the null check, several csc keys, or a csc taken over by __MOVE,
                    // keep a single object.
                    if (null == this.csc) {
                        this.csc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    }
                }
                // A second key can also create csc. SetValuesGeneric does not read this key.
                selector = ((long)(1627197717));
                if (values.ContainsKey(selector)) {
                    if (null == this.csc) {
                        this.csc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    }
                }
                // Any of the three bxl keys creates bxl once.
                selector = ((long)(2880254039));
                if (values.ContainsKey(selector)) {
                    if (null == this.bxl) {
                        this.bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    }
                }
                selector = ((long)(2496894244));
                if (values.ContainsKey(selector)) {
                    if (null == this.bxl) {
                        this.bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    }
                }
                selector = ((long)(1992176533));
                if (values.ContainsKey(selector)) {
                    if (null == this.bxl) {
                        this.bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    }
                }
            }
            catch (System.Exception e) {
                // Only the stack trace is printed. The failing key is not reported.
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Contains no keys, so any table, including null, leaves the instance unchanged.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object selector = null;
            try {
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// bxp is the last term of GetUpdateCounter, so a new error code changes the checksum and
        /// the next GetUpdateRects queues a redraw.
        /// </summary>
        public void SetErrorState(long dwError) {
            this.bxp = dwError;
        }

        /// <summary>
        /// Not part of the checksum, so changing only the text does not queue a redraw through
        /// GetUpdateRects.
        /// </summary>
        public void SetErrorText(string stError) {
            this.bxq = stError;
        }

        /// <summary>
        /// Both flags are ignored, and the result is false in every case.
        /// </summary>
        public override bool Activate(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Resets every field this class declares except bxp and bxq. Calling Activate on a
            // configured slider drops csc, bxl, the caption and all styles until the tables are
            // applied again.
            this.__init(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            bool arm = false;
            return arm;
        }

        /// <summary>
        /// Checksum of everything that affects the picture: the drag flag, crv, the linked value's
        /// own checksum and the error state bxp. It is masked to 32 bits at each step. It also
        /// copies the linked value into crv when they differ, so a value changed from outside moves
        /// the thumb.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Each term goes through VisuFctAddChecksum, so the result depends on the order: drag
            // flag, crv, csc's checksum, bxp.
            long cs = 0;
            long crcValue = 0;
            // The checksum starts as 0 or 1 from the drag flag, so starting or ending a drag
            // changes it even when the value stays the same.
            cs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.bwc) & 4294967295));
            // crv enters before the sync from csc below, so a crv taken over from csc shows up in
            // this term only on the next call.
            cs = ((__dummyGlobalContext.Visuelembase.VisuFctAddChecksum(cs, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.crv), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))
                        & 4294967295));
            // Without a linked value object, crv keeps whatever the last drag or amv set.
            if ((this.csc != __dummyGlobalContext.Visuelembase.Constants2.NullObject)) {
                // csc's own checksum enters directly, so a change from outside still alters this
                // call's result.
                cs = ((__dummyGlobalContext.Visuelembase.VisuFctAddChecksum(cs, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).GetChecksum(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))
                            , ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))
                            & 4294967295));
                // GetValue is read again for the store. crv ends up as the rounded linked value,
                // which overwrites a drag value or the 50 forced by PaintContent.
                if ((this.crv != ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).GetValue(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))))) {
                    // The linked value is rounded to an integer before it is stored, so fractions
                    // below one unit do not change the checksum.
                    this.crv = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).GetValue(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))))))));
                }
            }
            // This last sum is not masked. GetUpdateRects masks the returned value to 32 bits
            // before comparing it.
            cs = __dummyGlobalContext.Visuelembase.VisuFctAddChecksum(cs, this.bxp, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            return cs;
        }

        /// <summary>
        /// Stores a custom colour, masked to 32 bits, and marks it as set. From then on cte draws
        /// the inner edge in it instead of the colour from the brush.
        /// </summary>
        public virtual bool csk(long li, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Returns false and queues nothing. cry and crz are not part of the GetUpdateCounter
            // checksum, so a colour change alone does not trigger a redraw through GetUpdateRects.
            bool ebInvalidate = false;
            this.cry = true;
            // The mask keeps the low 32 bits. Example: li = -1 gives crz = 4294967295.
            this.crz = (li & 4294967295);
            return ebInvalidate;
        }

        /// <summary>
        /// Leaves every field as it is, so csc, bxl and the styles are still there if the element
        /// is activated again.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Paints the whole slider into Data.PaintBuffer.
        /// </summary>
        public override bool PaintContent(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Stays false on every path, including the early return.
            bool amv = false;
            // recTest and tmpBrush are reused for each drawing call and refilled before the track,
            // the filled part and the thumb.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme recTest = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook tmpBrush = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmpRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            long brushColor = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmpString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings paint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint recThumb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData thumbProps = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            short thumbPos = 0;
            short thumbSize = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList lockedParentRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cso rectManagement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cso(GlobalContext);
            short thumbSide = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString smallArrowString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            long txtColor = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer BrushStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // DrawLine and TransparentColor keep their start values, so PushDialog and PopDialog
            // always receive the same pair.
            bool DrawLine = true;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle alignRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pStructSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            short TransparentColor = 0;
            // Nothing at all is drawn while bxm.ue is set. This return must stay ahead of the rk
            // call below.
            if (this.bxm.IsEnabled) {
                // crv and csa stay as they were, so the hit box from the last real paint remains
                // in place.
                return amv;
            }
            // When Ct.zl is not set, the thumb is shown at the midpoint of the 0..100 range and
            // the real value is ignored.
            if ((!__dummyGlobalContext.Visuelembase.Commands.IsRunning)) {
                // The write stays in the field. With a linked csc, the next GetUpdateCounter finds
                // crv different and copies the linked value back.
                this.crv = ((short)(50));
            }
            tmpBrush.ValueA = ((long)(1));
            tmpBrush.ValueB = ((long)(1));
            tmpBrush.Version = ((short)(1));
            recTest.SecondaryColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.ColorWhite));
            recTest.PrimaryColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.ColorArgbRed));
            // tmpRect here only serves the size computation below. It is refilled before each
            // drawing call.
            this.byk(this.Position, tmpRect, GlobalContext);
            // alignRect is passed unchanged to both PushDialog and PopDialog.
            alignRect = __dummyGlobalContext.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
            // The two corner points of tmpRect give the element's pixel size, which is passed to
            // rk here and to sn at the end. These two calls bracket all drawing in between, so
            // every early return has to come before rk.
            pStructSize.X = ((short)((tmpRect.Items[((short)(1))].X - tmpRect.Items[((short)(0))].X)));
            pStructSize.Y = ((short)((tmpRect.Items[((short)(1))].Y - tmpRect.Items[((short)(0))].Y)));
            // afi == 0 and afi == 2 are passed as the two flags. The matching PopDialog call below
            // repeats exactly these arguments.
            this.Data.GlobalData.ChartMath.PushDialog(pStructSize, alignRect, (this.afi == 0), (this.afi == 2), DrawLine, TransparentColor, this.Data.PaintBuffer, GlobalContext);
            // uc <= ud means the element is at least as tall as it is wide, so it runs vertically.
            // The short side is then the thumb size, and the long side minus the thumb is the
            // travel. Example: uc = 20, ud = 200, crv = 50 gives cmh(180, 0, 100, 50) = 90, plus
            // 10, so thumbPos = 100.
            if ((this.Position.Extra1 <= this.Position.Extra2)) {
                // In the vertical case, the width is the thumb size, and travel is the height
                // minus one thumb.
                thumbSide = this.Position.Extra1;
                // cmh gives the distance from the top of the travel, and adding half a thumb turns
                // it into the thumb centre measured from the element's top edge.
                thumbPos = ((short)((this.cmh(((short)((this.Position.Extra2 - thumbSide))), this.crw, this.crx, this.crv, GlobalContext) 
                                + (thumbSide / 2))));
            }
            else {
                // Horizontal mirror. Example: Extra1 = 300, Extra2 = 30, crv = 20 gives cmh(270,
                // 0, 100, 20) = 54, plus 15, so thumbPos = 69.
                thumbSide = this.Position.Extra2;
                thumbPos = ((short)((this.cmh(((short)((this.Position.Extra1 - thumbSide))), this.crw, this.crx, this.crv, GlobalContext) 
                                + (thumbSide / 2))));
            }
            // Keeps the thumb centre at least half a thumb from each end, so the thumb never
            // sticks out of the element. With ud = 200 and thumbSide = 20, thumbPos always stays
            // within 10..190.
            if ((this.Position.Extra1 <= this.Position.Extra2)) {
                // Example: Extra1 = 20, Extra2 = 200 and crv = 125 after a drag past the end gives
                // 225 + 10 = 235, cut back to 190.
                if ((thumbPos > (this.Position.Extra2 - (thumbSide / 2)))) {
                    thumbPos = ((short)((this.Position.Extra2 - (thumbSide / 2))));
                }
            }
            else {
                if ((thumbPos > (this.Position.Extra1 - (thumbSide / 2)))) {
                    thumbPos = ((short)((this.Position.Extra1 - (thumbSide / 2))));
                }
            }
            // Example: crv = -10 gives -18 + 10 = -8, raised to 10, so the thumb rests at the
            // start.
            if ((thumbPos < (thumbSide / 2))) {
                thumbPos = ((short)((thumbSide / 2)));
            }
            // A non-empty caption replaces the track and the filled part. The thumb or arrow is
            // still drawn after it.
            if ((__Predefined.__IecString.__LEN(this.csd) > 0)) {
                // afi selects the text alignment flag: 0, 1 and 2 each take a different flag from
                // E. Any other value leaves txtColor at 0 apart from the bbw flag below.
                if ((this.afi == 0)) {
                    // afi 0 combines Mask4096 with bba and bbd.
                    txtColor = ((long)((((__dummyGlobalContext.Visuelembase.Constants2.Mask4096 | __dummyGlobalContext.Visuelembase.Constants2.bba) 
                                    | __dummyGlobalContext.Visuelembase.Constants2.bbd))));
                }
                if ((this.afi == 1)) {
                    // afi 1 combines Mask8192 with bba and bbd.
                    txtColor = ((long)((((__dummyGlobalContext.Visuelembase.Constants2.Mask8192 | __dummyGlobalContext.Visuelembase.Constants2.bba) 
                                    | __dummyGlobalContext.Visuelembase.Constants2.bbd))));
                }
                if ((this.afi == 2)) {
                    // afi 2 combines NoneLong and TwoLong with bba and bbd.
                    txtColor = ((long)((((__dummyGlobalContext.Visuelembase.Constants2.NoneLong | __dummyGlobalContext.Visuelembase.Constants2.TwoLong) 
                        | __dummyGlobalContext.Visuelembase.Constants2.bba)
                                    | __dummyGlobalContext.Visuelembase.Constants2.bbd)));
                }
                // The bbw flag is added on top of whichever alignment set was chosen above.
                if (this.bbw) {
                    txtColor = ((long)((txtColor | __dummyGlobalContext.Visuelembase.Constants2.FourLong)));
                }
                // tmpRect is recomputed from the whole element, so the caption gets the full
                // element area.
                this.byk(this.Position, tmpRect, GlobalContext);
                // The caption goes to ry with the visualisation namespace, the element rectangle,
                // the flags, a fresh ElementLayer and bwu.bbx, not this.bbx.
                this.Data.GlobalData.ChartMath.ry((new __Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext))), this.csd, tmpRect, ((long)(txtColor)), BrushStyle, 0, this.bwu.bbx, true, this.Data, this.Data.PaintBuffer, GlobalContext);
            }
            else {
                // The track is half the short side wide and centred across it. Its length is
                // shortened by the same amount, so a quarter of the short side stays free at each
                // end. Example: uc = 20 gives a 10-pixel track starting 5 pixels in.
                recThumb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Position.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                if ((this.Position.Extra1 <= this.Position.Extra2)) {
                    recThumb.Extra1 = ((short)((this.Position.Extra1 / 2)));
                    recThumb.X = ((short)((recThumb.X + (recThumb.Extra1 / 2))));
                    // The length loses half the short side: 200 - 10 = 190 in the running example,
                    // so the track spans Y + 5 to Y + 195.
                    recThumb.Extra2 = ((short)((recThumb.Extra2 - recThumb.Extra1)));
                    recThumb.Y = ((short)((recThumb.Y + (recThumb.Extra1 / 2))));
                    // Corner size for ctf. With a 10-pixel track this is (10 - 2) / 2 = 4.
                    thumbSize = ((short)(((recThumb.Extra1 - 2) / 2)));
                }
                else {
                    // Horizontal mirror. Example: Extra2 = 30 gives a 15-pixel track, Y + 7, X +
                    // 7, and length Extra1 - 15.
                    recThumb.Extra2 = ((short)((this.Position.Extra2 / 2)));
                    recThumb.Y = ((short)((recThumb.Y + (recThumb.Extra2 / 2))));
                    recThumb.Extra1 = ((short)((recThumb.Extra1 - recThumb.Extra2)));
                    recThumb.X = ((short)((recThumb.X + (recThumb.Extra2 / 2))));
                    // Example: a 15-pixel track gives (15 - 2) / 2 = 6 for the corner size.
                    thumbSize = ((short)(((recThumb.Extra2 - 2) / 2)));
                }
                // tmpRect is filled from the track box, but ctf below receives recThumb itself.
                this.byk(recThumb, tmpRect, GlobalContext);
                // Track style: cse.cjk becomes the brush ValueA and cse.rq its Version.
                tmpBrush.ValueA = ((long)(this.cse.cjk));
                tmpBrush.ValueB = ((long)(0));
                tmpBrush.Version = ((short)(this.cse.rq));
                // cse.ane becomes SecondaryColor and cse.qv becomes PrimaryColor for the track.
                recTest.SecondaryColor = ((long)(this.cse.ane));
                recTest.PrimaryColor = ((long)(this.cse.qv));
                // A copy, so anything done to thumbProps does not change cse.cep.
                thumbProps = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)(this.cse.cep.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                // The gradient centre from cep goes to ctf as a separate point.
                tPoint.X = thumbProps.CenterX;
                tPoint.Y = thumbProps.CenterY;
                this.byk(recThumb, tmpRect, GlobalContext);
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(__dummyGlobalContext.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.ctf(recThumb, thumbSize, thumbSize, thumbSize, thumbSize, recTest, tmpBrush, this.cse.ceo, thumbProps, tPoint, this.Data, GlobalContext);
                // The filled part runs from the track start to a quarter thumb past the thumb
                // centre. It is left out when the thumb sits within a quarter thumb of the start,
                // so no zero or negative length is drawn.
                if ((thumbPos > (thumbSide / 4))) {
                    // Starts again from Position, because recThumb was reshaped for the track.
                    recThumb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Position.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    if ((this.Position.Extra1 <= this.Position.Extra2)) {
                        recThumb.Extra1 = ((short)((this.Position.Extra1 / 2)));
                        recThumb.X = ((short)((recThumb.X + (recThumb.Extra1 / 2))));
                        // Example: Extra1 = 20, thumbSide = 20, thumbPos = 100: the bar starts at
                        // Y + 5 and is 105 long, so it ends at Y + 110, the far edge of the
                        // 20-pixel thumb centred at Y + 100.
                        recThumb.Extra2 = ((short)((thumbPos + (thumbSide / 4))));
                        recThumb.Y = ((short)((recThumb.Y + (recThumb.Extra1 / 2))));
                    }
                    else {
                        recThumb.Extra2 = ((short)((this.Position.Extra2 / 2)));
                        recThumb.Y = ((short)((recThumb.Y + (recThumb.Extra2 / 2))));
                        // Horizontal mirror: the bar length is thumbPos plus a quarter thumb,
                        // starting half the track thickness in from the left.
                        recThumb.Extra1 = ((short)((thumbPos + (thumbSide / 4))));
                        recThumb.X = ((short)((recThumb.X + (recThumb.Extra2 / 2))));
                    }
                    this.byk(recThumb, tmpRect, GlobalContext);
                    // The filled part uses csg's values, mapped the same way as the track's.
                    tmpBrush.ValueA = ((long)(this.csg.cjk));
                    tmpBrush.ValueB = ((long)(0));
                    tmpBrush.Version = ((short)(this.csg.rq));
                    recTest.SecondaryColor = ((long)(this.csg.ane));
                    recTest.PrimaryColor = ((long)(this.csg.qv));
                    // Again a copy, so csg.cep is left untouched.
                    thumbProps = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)(this.csg.cep.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    tPoint.X = thumbProps.CenterX;
                    tPoint.Y = thumbProps.CenterY;
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(__dummyGlobalContext.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.ctf(recThumb, thumbSize, thumbSize, thumbSize, thumbSize, recTest, tmpBrush, this.csg.ceo, thumbProps, tPoint, this.Data, GlobalContext);
                }
            }
            // With an arrow text set, a text is drawn at the thumb instead of a box. The later
            // checks win: bwr while bxm.agy is set beats bwq during a drag, which beats bwp. An
            // empty variant falls back to the one before it.
            if ((__Predefined.__IecString.__LEN(this.bwu.bwp) > 0)) {
                // The text is built up from EmptyText, and each later check may replace it.
                smallArrowString.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                if ((__Predefined.__IecString.__LEN(this.bwu.bwp) > 0)) {
                    smallArrowString.__MOVE(this.bwu.bwp);
                }
                // bwq replaces bwp only during a drag, and only when bwq has content.
                if (((this.bwc == true) && (__Predefined.__IecString.__LEN(this.bwu.bwq) > 0))) {
                    smallArrowString.__MOVE(this.bwu.bwq);
                }
                // Checked last, so bwr wins over both when bxm.IsFocused is true and bwr is
                // non-empty.
                if (((this.bxm.IsFocused == true) && (__Predefined.__IecString.__LEN(this.bwu.bwr) > 0))) {
                    smallArrowString.__MOVE(this.bwu.bwr);
                }
                if ((__Predefined.__IecString.__LEN(smallArrowString) > 0)) {
                    if ((this.bwu.afi == 0)) {
                        // Unlike the caption, the arrow flags do not include bba and bbd.
                        txtColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.Mask4096));
                    }
                    if ((this.bwu.afi == 1)) {
                        txtColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.Mask8192));
                    }
                    if ((this.bwu.afi == 2)) {
                        txtColor = ((long)((__dummyGlobalContext.Visuelembase.Constants2.NoneLong | __dummyGlobalContext.Visuelembase.Constants2.TwoLong)));
                    }
                    // FourLong is added on top of the chosen alignment flags.
                    if (this.bwu.bbw) {
                        txtColor = ((long)((txtColor | __dummyGlobalContext.Visuelembase.Constants2.FourLong)));
                    }
                    // csa is kept on the instance because HandleInput hit-tests against it.
                    // Drawing and input therefore share this box.
                    this.csa = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Position.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    if ((this.Position.Extra1 <= this.Position.Extra2)) {
                        // The box size comes from bww, not from thumbSide. Example: Position.Y =
                        // 100, thumbPos = 60, bww.Extra2 = 16, bww.Y = 0 gives csa.Y = 144, so the
                        // box spans 144 to 160 and its lower edge is on the thumb centre.
                        this.csa.Extra2 = ((short)(this.bwu.bww.Extra2));
                        this.csa.Extra1 = ((short)(this.bwu.bww.Extra1));
                        // The arrow box sits at the thumb centre minus its own length, plus the
                        // offsets in bww, and is centred across the element on the other axis.
                        this.csa.Y = ((short)((((this.csa.Y + thumbPos) 
                                       - this.csa.Extra2) 
                                       + this.bwu.bww.Y)));
                        // The left edge sits at the element's horizontal middle, then moves by
                        // bww.X. Example: Position.X = 100, Extra1 = 20, bww.X = -8 gives csa.X =
                        // 102.
                        this.csa.X = ((short)((this.Position.X + (this.Position.Extra1 / 2))));
                        this.csa.X = ((short)((this.csa.X + this.bwu.bww.X)));
                    }
                    else {
                        this.csa.Extra2 = ((short)(this.bwu.bww.Extra2));
                        this.csa.Extra1 = ((short)(this.bwu.bww.Extra1));
                        // Horizontal mirror: the box's right edge is at the thumb centre, shifted
                        // by bww.X.
                        this.csa.X = ((short)((((this.csa.X + thumbPos) 
                                       - this.csa.Extra1) 
                                       + this.bwu.bww.X)));
                        // The top edge is at the element's vertical middle, shifted by bww.Y.
                        this.csa.Y = ((short)((this.Position.Y + (this.Position.Extra2 / 2))));
                        this.csa.Y = ((short)((this.csa.Y + this.bwu.bww.Y)));
                    }
                    // The arrow text goes to ry in the rectangle built from csa, so the drawn text
                    // and HandleInput's hit box cover the same area.
                    this.byk(this.csa, tmpRect, GlobalContext);
                    this.Data.GlobalData.ChartMath.ry((new __Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext))), smallArrowString, tmpRect, ((long)(txtColor)), BrushStyle, 0, this.bwu.bbx, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
            }
            else {
                // Without arrow text, the thumb is a square of the short side centred on thumbPos.
                this.csa = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Position.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                // The thumb is a thumbSide square that stays aligned with the element's left edge
                // (vertical) or top edge (horizontal).
                if ((this.Position.Extra1 <= this.Position.Extra2)) {
                    this.csa.Extra2 = thumbSide;
                    this.csa.Extra1 = thumbSide;
                    // Example: Position.Y = 100, thumbPos = 100, thumbSide = 20 gives csa.Y = 190,
                    // so the square spans 190 to 210.
                    this.csa.Y = ((short)((((this.csa.Y + thumbPos) - (thumbSide / 2)))));
                }
                else {
                    this.csa.Extra2 = thumbSide;
                    this.csa.Extra1 = thumbSide;
                    // Horizontal mirror: the square's X is the thumb centre minus half a thumb.
                    this.csa.X = ((short)((((this.csa.X + thumbPos) - (thumbSide / 2)))));
                }
                this.byk(this.csa, tmpRect, GlobalContext);
                // The thumb uses csi's values, mapped the same way as the track's.
                tmpBrush.ValueA = ((long)(this.csi.cjk));
                tmpBrush.ValueB = ((long)(0));
                tmpBrush.Version = ((short)(this.csi.rq));
                recTest.SecondaryColor = ((long)(this.csi.ane));
                recTest.PrimaryColor = ((long)(this.csi.qv));
                thumbProps = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)(this.csi.cep.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                tPoint.X = thumbProps.CenterX;
                tPoint.Y = thumbProps.CenterY;
                // While a drag runs, the two colours Color1 and Color2 are swapped, so the grabbed thumb
                // looks different. The swap only touches the copy in thumbProps, not csi.
                if (this.csi.ceo) {
                    // Without a drag, SecondaryColor is Color1, and Color2 goes to atz below.
                    recTest.SecondaryColor = ((long)(thumbProps.Color1));
                    if (this.bwc) {
                        // brushColor holds Color2 while the two colours are swapped. Afterwards
                        // SecondaryColor is the old Color2 and atz receives the old Color1.
                        brushColor = ((long)(thumbProps.Color2));
                        thumbProps.Color2 = ((long)(thumbProps.Color1));
                        thumbProps.Color1 = ((long)(brushColor));
                        recTest.SecondaryColor = ((long)(brushColor));
                    }
                    // The gradient path receives the whole thumbProps copy: centre, type,
                    // two-colour flag and brightness.
                    this.Data.GlobalData.ChartMath.atz(tmpRect, 2, tmpBrush, recTest, thumbProps.Color2, thumbProps.ahw, tPoint, thumbProps.GradientType, true, true, thumbProps.UseTwoColors, thumbProps.Brightness, thumbProps.BrightColor, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
                else {
                    // Without the ceo flag, the thumb is drawn flat with the brush and colours set
                    // above.
                    this.Data.GlobalData.ChartMath.DrawRegionEdges(tmpRect, 2, tmpBrush, recTest, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
            }
            // Must match the PushDialog arguments. Every path that passed PushDialog reaches this
            // call.
            this.Data.GlobalData.ChartMath.PopDialog(pStructSize, alignRect, (this.afi == 0), (this.afi == 2), DrawLine, TransparentColor, this.Data.PaintBuffer, GlobalContext);
            // Always false, so callers cannot learn from the result whether anything was drawn.
            return amv;
        }

        /// <summary>
        /// Scales coj, taken between coh and coi, onto 0..ey. Example: ey = 180, coh = 0, coi =
        /// 100, coj = 25 gives 45. If coi is not above coh, it returns ey unchanged and never
        /// divides. A coj outside the range gives a result outside 0..ey, which amv then clamps.
        /// </summary>
        public virtual short cmh(short ey, float coh, float coi, float coj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Starts at ey, so an empty or inverted range returns the full travel.
            short cmh = 0;
            cmh = ey;
            // Guards the division. coi equal to coh gives ey without dividing.
            if (((coi - coh) > 0)) {
                // The multiply happens before the divide, in float, so a whole-number product is
                // not cut off early.
                cmh = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((((coj - coh) 
                                * ey) / (coi - coh))))));
            }
            // Negative or above-ey results are possible and are left to the caller to clamp.
            return cmh;
        }

        /// <summary>
        /// Draws four shaded edge lines, each shortened by ctq at both ends. ctr chooses vertical
        /// or horizontal pairs. qk is copied first, so the caller's rectangle keeps its corners.
        /// </summary>
        public virtual bool ctb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qk, short ctq, bool ctr, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement apg, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Only the copy is changed from here on.
            qk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(qk.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            bool ctb = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook tmpBrush = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csr rectCross = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csr(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme recTest = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmpRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The right corners move one pixel right and the bottom corners one pixel down, so the
            // outer lines lie just outside the given edges.
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X - 0)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X - 0)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y - 0)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y - 0)));
            // The lines use tmpRect from GetRegionOffset. The ctq shortening below changes only
            // tmpRect.
            tmpRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(qo.GlobalData.ChartMath.GetRegionOffset(qk, GlobalContext)));
            // The first outer line is gray.
            recTest.PrimaryColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.ColorArgbGray));
            if (ctr) {
                // Example: ctq = 3 and a left edge from Y = 10 to 40 gives a line from 13 to 37.
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            else {
                // Without ctr, the first line is the top edge, shortened by ctq at both ends.
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            // The second outer line is white, on the opposite side.
            recTest.PrimaryColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.ColorWhite));
            if (ctr) {
                // With ctr, the white line is the right edge.
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            else {
                // Without ctr, the white line is the bottom edge.
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            // Moves each corner one pixel inward before the second, inner pair of lines.
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y - 1)));
            // Compared with the caller's rectangle, the top and left edges end up one pixel
            // inward, and the right and bottom edges return to their original place.
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X + 1)));
            // tmpRect is rebuilt from the inset qk, so the ctq shifts made to the outer lines do
            // not carry over.
            tmpRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(qo.GlobalData.ChartMath.GetRegionOffset(qk, GlobalContext)));
            // The inner lines start with silver on the same side as the white line.
            recTest.PrimaryColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.ColorArgbSilver));
            if (ctr) {
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            else {
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            // Dark gray finishes on the same side as the gray outer line.
            recTest.PrimaryColor = ((long)(__dummyGlobalContext.Visuelembase.Constants2.ColorArgbDarkGray));
            if (ctr) {
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            else {
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X + ctq)));
                tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X - ctq)));
                rectCross.DrawLine(tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))], tmpRect.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))], recTest, tmpBrush, apg, qo, GlobalContext);
            }
            // Always false.
            return ctb;
        }

        /// <summary>
        /// Reports redraw areas for cache slot acb, but only when the checksum differs from the
        /// stored one. An unchanged element adds nothing.
        /// </summary>
        public override bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Stays false on every path. Redraw areas are queued through Invalidate instead.
            bool GetUpdateRects = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 tmpCache = null;
            long newChecksum = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tmpString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle uRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tR;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tempCacheRect;
            // Stops before touching the cache when ald rejects the slot index.
            if(!__dummyGlobalContext.Visuelembase.IsUpdateRequired(((short)(acb)), __dummyGlobalContext.Visuelembase.Commands.Counter, GlobalContext)) {
                // Returning here also skips GetUpdateCounter, so the crv sync from csc does not
                // run for this call.
                return GetUpdateRects;
            }
            // Masks the last checksum step, which GetUpdateCounter leaves unmasked.
            newChecksum = ((this.GetUpdateCounter(GlobalContext) & 4294967295));
            // This cache slot belongs to this element. It holds the last checksum in agu and the
            // last drawn area in ce.
            tmpCache = this.Data.Info.Items[((short)(acb))];
            // Equal checksums mean nothing that affects the picture has changed, and no area is
            // queued.
            if ((newChecksum != tmpCache.Flags)) {
                // The corners are built as position plus size, one pixel larger than the inclusive
                // corners of byk. Example: X = 10, Extra1 = 20 gives 10 to 30.
                uRect.TopLeft.Y = this.Position.Y;
                uRect.TopLeft.X = this.Position.X;
                // The corners are built from position and size, then converted by sw into the
                // coordinates that the tf call on bx expects.
                uRect.BottomRight.Y = ((short)((this.Position.Y + this.Position.Extra2)));
                uRect.BottomRight.X = ((short)((this.Position.X + this.Position.Extra1)));
                // uRect is replaced by the CloneBounds result, and that result is what gets queued
                // and cached.
                uRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.Data.GlobalData.ChartMath.CloneBounds(uRect, GlobalContext)));
                // The new area is queued before the checksum is stored.
                this.Data.GlobalData.Canvas.Invalidate(uRect, GlobalContext);
                // The checksum is stored only after the area is queued, so a changed state is
                // reported once per change.
                tmpCache.Flags = ((long)(newChecksum));
                // A slot whose Bounds is null stays null here, and only the new area is queued.
                if ((tmpCache.Bounds != __dummyGlobalContext.Visuelembase.Constants2.NullObject)) {
                    tR = tmpCache.Bounds;
                    tempCacheRect = uRect;
                    // The old area is queued as well unless Ca reports a relation between the old
                    // and new areas. This covers the case where the element moved away from where
                    // it was last drawn.
                    if (!__dummyGlobalContext.Visuelembase.RectsEqual(tR, tempCacheRect, GlobalContext)) {
                        // Queues the previous area when it is not equal to the new one, so pixels
                        // left at the old place are repainted.
                        this.Data.GlobalData.Canvas.Invalidate(tmpCache.Bounds, GlobalContext);
                    }
                    // The cache keeps a copy, not the object that was passed to Invalidate.
                    tmpCache.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(uRect.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                }
            }
            return GetUpdateRects;
        }

        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool amw = false;
            return amw;
        }

        /// <summary>
        /// Handles mouse events. The event type akh ends a drag, and akg starts one when it hits
        /// the thumb (when csb is set) or the whole element. While bwc is set, positions outside
        /// the element still move the value, so a drag can continue past the ends.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Stays false on every path, so callers cannot tell from the result whether the event
            // was used.
            bool HandleInput = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint MousePoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The drag flag is cleared before any position work, so the event that ends the drag
            // never writes a value.
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __dummyGlobalContext.Cmpvisuhandler.EventKind.MouseUp) {
                // This runs before the bxm check, so a MouseUp ends a drag even while input is
                // blocked.
                this.bwc = false;
            }
            // Input is skipped when ue or agy of bxm is set.
            if (this.bxm.IsEnabled == false && this.bxm.IsFocused == false) {
                // tPoint first holds the raw event point. ResolveVisuHandle turns it into
                // MousePoint, in the same coordinates as Position and csa.
                tPoint = __dummyGlobalContext.Visuelembase.GetEventPoint(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), GlobalContext);
                MousePoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(tPoint, GlobalContext);
                // The mouse position is made relative to the element's top-left corner. Everything
                // below compares it with the element size, not with screen coordinates.
                tPoint.X = ((short)(MousePoint.X - this.Position.X));
                // tPoint is reused here for the offset from the element's top-left corner.
                tPoint.Y = ((short)(MousePoint.Y - this.Position.Y));
                // A square element counts as vertical.
                if ((this.Position.Extra1 <= this.Position.Extra2)) {
                    // Vertical case. The horizontal bounds of the element gate the event unless a
                    // drag is already running, and the vertical offset sets the value.
                    if ((((tPoint.X >= 0) 
                                && (tPoint.X <= this.Position.Extra1)) 
                                || (this.bwc == true))) {
                        // Only a MouseDown can start a drag. Other events just continue one that
                        // is already running.
                        if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __dummyGlobalContext.Cmpvisuhandler.EventKind.MouseDown) {
                            // A MouseDown outside the hit box leaves bwc as it was.
                            if (this.csb) {
                                // This hit test uses csa, which the last amv call filled in with
                                // the thumb's or arrow's on-screen box. Input that arrives before
                                // any drawing tests against csa as __init left it.
                                if (((MousePoint.X >= this.csa.X) 
                                            && (MousePoint.X <= (this.csa.X + this.csa.Extra1)) 
                                            && (MousePoint.Y >= this.csa.Y) 
                                            && (MousePoint.Y <= (this.csa.Y + this.csa.Extra2)))) {
                                    // The same event then falls through to the value update below,
                                    // so a click on the thumb already sets the value.
                                    this.bwc = true;
                                }
                            }
                            else {
                                // Inclusive on both sides: with X = 10 and Extra1 = 20, clicks
                                // from 10 to 30 count, one pixel past byk's last column.
                                if (((MousePoint.X >= this.Position.X) 
                                            && (MousePoint.X <= (this.Position.X + this.Position.Extra1)) 
                                            && (MousePoint.Y >= this.Position.Y) 
                                            && (MousePoint.Y <= (this.Position.Y + this.Position.Extra2)))) {
                                    this.bwc = true;
                                }
                            }
                        }
                        // Runs for every event except MouseUp while a drag is active, including
                        // the MouseDown that started it.
                        if ((this.bwc == true)) {
                            // Without csc, only crv changes, and the value is not written anywhere
                            // else.
                            if ((this.csc != __dummyGlobalContext.Visuelembase.Constants2.NullObject)) {
                                // Converts the offset into a percentage of the element height.
                                // Example: ud = 200 and vg = 50 gives 25. Offsets beyond either
                                // end are written as 0 or 100.
                                if ((tPoint.Y >= 0) 
                                            && (tPoint.Y <= this.Position.Extra2)) {
                                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).SetValue(((float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(tPoint.Y) / (float)(this.Position.Extra2)) 
                                                    * (float)(100))))), GlobalContext);
                                }
                                else {
                                    // At or above the top edge the written value is 0.
                                    if ((tPoint.Y <= 0)) {
                                        ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).SetValue(((float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(0) / (float)(this.Position.Extra2)) 
                                                    * (float)(100))))), GlobalContext);
                                    }
                                    else {
                                        // At or below the bottom edge the written value is 100.
                                        // In-range offsets were already handled above.
                                        if ((tPoint.Y >= this.Position.Extra2)) {
                                            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).SetValue(((float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(this.Position.Extra2) / (float)(this.Position.Extra2)) 
                                                    * (float)(100))))), GlobalContext);
                                        }
                                    }
                                }
                            }
                            // crv is updated right away, so the thumb follows the mouse even when
                            // no value object is linked. The next cs call then changes the
                            // checksum and triggers a redraw.
                            this.crv = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(tPoint.Y) / (float)(this.Position.Extra2)) 
                                    * (float)(100)))));
                        }
                    }
                }
                else {
                    // Horizontal case. This mirrors the vertical branch with the axes swapped, and
                    // the value comes from the x offset over the width uc.
                    if ((((tPoint.Y >= 0) 
                                && (tPoint.Y <= this.Position.Extra2)) 
                                || (this.bwc == true))) {
                        // Horizontal branch: only a MouseDown can start a drag.
                        if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __dummyGlobalContext.Cmpvisuhandler.EventKind.MouseDown) {
                            // Same choice as in the vertical branch: the thumb box when csb is
                            // true, otherwise the whole element.
                            if (this.csb) {
                                if (((MousePoint.X >= this.csa.X) 
                                            && (MousePoint.X <= (this.csa.X + this.csa.Extra1)) 
                                            && (MousePoint.Y >= this.csa.Y) 
                                            && (MousePoint.Y <= (this.csa.Y + this.csa.Extra2)))) {
                                    // Drag starts on a hit in the thumb or arrow box.
                                    this.bwc = true;
                                }
                            }
                            else {
                                // The whole element counts, inclusive of both right and bottom
                                // edges.
                                if (((MousePoint.X >= this.Position.X) 
                                            && (MousePoint.X <= (this.Position.X + this.Position.Extra1)) 
                                            && (MousePoint.Y >= this.Position.Y) 
                                            && (MousePoint.Y <= (this.Position.Y + this.Position.Extra2)))) {
                                    this.bwc = true;
                                }
                            }
                        }
                        // Updates the value for every event while the drag lasts, even with the
                        // pointer above or below the element.
                        if ((this.bwc == true)) {
                            // Writes into the linked value only when csc exists.
                            if ((this.csc != __dummyGlobalContext.Visuelembase.Constants2.NullObject)) {
                                // Example: Extra1 = 300 and an x offset of 75 gives 25.
                                if ((tPoint.X >= 0) 
                                            && (tPoint.X <= this.Position.Extra1)) {
                                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).SetValue(((float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(tPoint.X) / (float)(this.Position.Extra1)) 
                                                    * (float)(100))))), GlobalContext);
                                }
                                else {
                                    // Left of the element the written value is 0.
                                    if ((tPoint.X <= 0)) {
                                        ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).SetValue(((float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(0) / (float)(this.Position.Extra1)) 
                                                    * (float)(100))))), GlobalContext);
                                    }
                                    else {
                                        // Right of the element the written value is 100.
                                        if ((tPoint.X >= this.Position.Extra1)) {
                                            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.csc)).SetValue(((float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(this.Position.Extra1) / (float)(this.Position.Extra1)) 
                                                    * (float)(100))))), GlobalContext);
                                        }
                                    }
                                }
                            }
                            // Unlike the value sent to csc, crv is not clamped. An x offset of 375
                            // on a 300-wide element gives 125, and PaintContent's clamp keeps the
                            // thumb inside.
                            this.crv = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)(tPoint.X) / (float)(this.Position.Extra1)) 
                                    * (float)(100)))));
                        }
                    }
                }
            }
            // Always false.
            return HandleInput;
        }

        /// <summary>
        /// Moves og by cts and chd and grows width and height by the same amount ctt. It changes
        /// the object it is given.
        /// </summary>
        public virtual bool ctc(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint og, short cts, short chd, short ctt, short ahb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Always false. The result is the change made to og itself.
            bool ctc = false;
            // Example: og.X = 10 and cts = 2 gives X = 12.
            og.X = ((short)((og.X + cts)));
            og.Y = ((short)((og.Y + chd)));
            // Width and height both change by ctt. Example: ctt = -4 turns a 20 by 30 box into 16
            // by 26.
            og.Extra1 = ((short)((og.Extra1 + ctt)));
            og.Extra2 = ((short)((og.Extra2 + ctt)));
            return ctc;
        }

        /// <summary>
        /// Draws an edge pair around qk. It works on a copy, so the caller's rectangle stays
        /// unchanged. Corners are moved by one pixel so adjacent lines do not overlap, and ctr
        /// chooses the vertical line form (csv) or the horizontal one (csw).
        /// </summary>
        public virtual bool cte(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots qk, long tw, short ctq, bool ctr, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement apg, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Only the copy is moved, so the caller's corners stay as they were.
            qk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(qk.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            bool cte = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csr rectCross = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Csr(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample tmpBrush = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme recTest = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // tw goes in as BaseValue, and after Update the brush's ResultLow supplies the inner
            // edge colour.
            tmpBrush.BaseValue = ((long)(tw));
            tmpBrush.Update(GlobalContext);
            // A colour stored through csk replaces ResultLow.
            if (this.cry) {
                recTest.SecondaryColor = ((long)(this.crz));
            }
            else {
                recTest.SecondaryColor = ((long)(tmpBrush.ResultLow));
            }
            // The right corners move one pixel right and the bottom corners one pixel down before
            // the outer pair.
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y + 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X - 0)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X - 0)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y - 0)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y - 0)));
            if (ctr) {
                // With ctr, csv receives the left X, the top Y and the bottom Y plus one, in
                // white.
                rectCross.csv(apg, qo, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y, ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y + 1))), __dummyGlobalContext.Visuelembase.Constants2.ColorWhite, GlobalContext);
            }
            else {
                // Without ctr, csw receives the top Y and the left and right X, in white.
                rectCross.csw(apg, qo, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopLeft))].X, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X, __dummyGlobalContext.Visuelembase.Constants2.ColorWhite, GlobalContext);
            }
            if (ctr) {
                // The opposite outer edge is drawn in red: the right side with ctr, the bottom
                // without.
                rectCross.csv(apg, qo, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y, __dummyGlobalContext.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
            }
            else {
                rectCross.csw(apg, qo, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X, __dummyGlobalContext.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
            }
            // The right and bottom corners return to the caller's values, and the top right moves
            // one pixel down, for the inner line.
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y - 1)));
            qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y + 1)));
            if (ctr) {
                // The inner line lies on the same side as the red one and uses the colour chosen
                // above.
                rectCross.csv(apg, qo, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].X, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerTopRight))].Y, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y, recTest.SecondaryColor, GlobalContext);
            }
            else {
                // Without ctr, the inner bottom line reaches one pixel further right than the
                // corner.
                rectCross.csw(apg, qo, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y, qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X, ((short)((qk.Items[((short)(__dummyGlobalContext.Visuelembase.Constants2.CornerBottomRight))].X + 1))), recTest.SecondaryColor, GlobalContext);
            }
            // Always false.
            return cte;
        }

        /// <summary>
        /// Turns position and size into inclusive corner points. Example: vf = 10 and uc = 20 give
        /// x from 10 to 29. A size of 0 gives a second corner one pixel before the first.
        /// </summary>
        public virtual bool byk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __dummyGlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Works on a copy, so the caller's ShapePoint is never changed.
            qk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(qk.__getDeepCopy(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            bool byk = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint diff = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint orgin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The origin is the top-left point as given.
            orgin.X = qk.X;
            orgin.Y = qk.Y;
            // The far corner is inclusive: X + Extra1 - 1. Example: X = 10 and Extra1 = 20 give
            // 29, and a negative size gives a corner before the origin.
            diff.X = ((short)(((qk.X + qk.Extra1) 
                            - 1)));
            diff.Y = ((short)(((qk.Y + qk.Extra2) 
                            - 1)));
            // Both points go to SetRectangleCorners, which fills bdu. byk's own result is always
            // false.
            __dummyGlobalContext.Visuelembase.SetRectangleCorners(orgin, diff, bdu, GlobalContext);
            return byk;
        }
    }
}
