/*
 * Implements a visual element with a handle that can be dragged inside a frame and springs back
 * when released, reporting its deflection through up to four bound values. PaintContent derives
 * the geometry from Position on each pass: the travel radius cwv, the centred rest rectangle cwe,
 * the hit rectangle byi shifted by the drag offset cwd, and the limit square cwu. HandleInput
 * reads byi, cwu, cwv, cwg and cwh, so drag input depends on an earlier paint. HandleInput turns
 * press, move and release events into the drag flag bwc and the offset cwd, then writes x and y
 * percent, distance and angle to cww, cwx, cwy and cwz. GetUpdateRects compares the checksum from
 * GetUpdateCounter with the value stored for each client slot and invalidates only on change,
 * while RefreshContent pulls the flags in bxm from the optional binding bxl.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    using System;
    using System.Linq;

    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    
    public partial class Cwa : 
        global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, 
        global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
    {
        // The fields: each is typed by what __init, __MOVE,
        // the generic setters and CreateAnimationInstances assign to it.
        public short cxa;
        /// <summary>
        /// Error code stored by SetErrorState. Only the constructor sets it to 0; __init and
        /// therefore Activate leave it untouched, and __MOVE does not copy it, so a deep copy
        /// starts at 0.
        /// </summary>
        public long bxp;
        /// <summary>
        /// Error text stored by SetErrorText. Like bxp, it is set only in the constructor and by
        /// its setter, and __MOVE does not carry it over.
        /// </summary>
        public string bxq;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook bwa;
        public short bwb;
        /// <summary>
        /// Drag-active flag. It is set by a press inside byi and cleared on release, or when cxb is
        /// set and the pointer leaves the limit. While it is true, cwe is frozen, the pressed text
        /// is chosen and the pointer offset enters the checksum.
        /// </summary>
        public bool bwc;
        /// <summary>
        /// Pointer position of the latest input event. HandleInput replaces the whole object
        /// through GetEventPoint and then makes it relative to the element's top-left corner.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bwd;
        /// <summary>
        /// Pointer shifted by the grab offset. HandleInput fills it and tests it against the limit,
        /// so it is only meaningful during a move.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cwb;
        /// <summary>
        /// Grab point relative to the element, deep copied from bwd at the press. It stays fixed
        /// for the rest of the drag.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cwc;
        /// <summary>
        /// Current shift of the handle from its rest position. PaintContent adds it to cwe to place
        /// byi, and HandleInput turns it into the percent outputs. Release resets it to (0, 0).
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cwd;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bwe;
        public short bwi;
        public short bwl;
        /// <summary>
        /// Element rectangle in corner form, rebuilt by GetUpdateRects only when the checksum
        /// changes. Its right and bottom edges are x + w and y + h, with no minus one.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ccr;
        /// <summary>
        /// Hit rectangle of the handle in absolute coordinates, written on every paint that reaches
        /// the handle step and read by HandleInput on a press.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint byi;
        /// <summary>
        /// Rest rectangle of the handle, with size bwu.bww and centred in the element. Its position
        /// is recomputed only while no drag is active.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cwe;
        /// <summary>
        /// Centre of the rest rectangle. The limit square cwu is built around it, so the limit does
        /// not follow the handle during a drag.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cwf;
        /// <summary>
        /// Copies of cwe.X and cwe.Y from the last paint. HandleInput adds half the handle size to
        /// them to find the centre used for the angle.
        /// </summary>
        public short cwg;
        public short cwh;
        /// <summary>
        /// Pointer angle in whole degrees from cxp, in the range 0..360, and 0 after a release.
        /// </summary>
        public short cwi;
        public short cwj;
        /// <summary>
        /// Paint-rate state: cwk is the number of paints in the last completed second, cwl counts
        /// paints in the current one, cwm holds the milliseconds accumulated by GetUpdateRects and
        /// cwn the tick of its last call.
        /// </summary>
        public int cwk;
        public int cwl;
        public int cwm;
        public int cwn;
        /// <summary>
        /// Copy of byi taken each time handle text is drawn.
        /// </summary>
        public short cwo;
        public short cwp;
        public short cwq;
        public short cwr;
        /// <summary>
        /// Counters of move events during a drag: cws counts those inside the limit and cwt those
        /// outside it.
        /// </summary>
        public short cws;
        public short cwt;
        /// <summary>
        /// Travel-limit square around cwf with side 2 * cwv. PaintContent draws it, and HandleInput
        /// tests the shifted pointer against it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cwu;
        /// <summary>
        /// Travel radius in pixels, recomputed on each paint from the shorter side of the frame and
        /// cxa. It divides the percent outputs, so a value of 0 makes them infinite or NaN.
        /// </summary>
        public short cwv;
        /// <summary>
        /// Caption text of the frame. When it is empty, a fixed literal is drawn instead.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString csd;
        /// <summary>
        /// Caption options: bbw adds the FourLong flag to the caption flags, and bbx is passed
        /// unchanged to the caption draw call.
        /// </summary>
        public bool bbw;
        public long bbx;
        /// <summary>
        /// Caption alignment selector. Only 0, 1 and 2 select a flag set, and __init starts it at
        /// 1.
        /// </summary>
        public short afi;
        /// <summary>
        /// Output bindings: cww receives x percent, cwx y percent, cwy the clamped distance and cwz
        /// the angle. Each stays null until CreateAnimationInstances creates it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue cww;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue cwx;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue cwy;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue cwz;
        /// <summary>
        /// When true, leaving the travel limit during a drag ends the drag. When false, the handle
        /// is pinned to the rim.
        /// </summary>
        public bool cxb;
        /// <summary>
        /// Handle settings: normal, pressed and locked texts (bwp, bwq, bwr), text options bbw and
        /// bbx, alignment afi, and the handle size in bww.Extra1 and bww.Extra2.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cxc bwu;
        /// <summary>
        /// Optional state binding. When it is not the sentinel, RefreshContent lets it update bxm
        /// and GetUpdateCounter folds in its checksum.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl;
        /// <summary>
        /// Element flags. IsEnabled set skips all painting, and either IsEnabled or IsFocused makes
        /// HandleInput ignore events. IsFocused also selects the bwr handle text.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 bxm;
        
        /// <summary>
        /// The constructor resets all state through arm, which calls __init. A new instance
        /// therefore starts with cxa = 60 percent travel and text alignment 1.
        /// </summary>
        public Cwa(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))
        {
            // These two fields are set before Activate because __init does not reset them.
            this.bxp = 0;
            this.bxq = "???";
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Activate ignores both flags and only runs __init. Its result is discarded here.
            this.Activate(false, false, ((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }

        /// <summary>
        /// Rebuilds every field of this class with fresh objects and default values after resetting
        /// the base state. The bindings go back to null, so CreateAnimationInstances has to run
        /// again before SetValuesGeneric can assign to them.
        /// </summary>
        public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.bwa = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.bwb = 0;
            this.bwc = false;
            this.bwd = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwb = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwc = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwd = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.bwe = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.bwi = 0;
            this.bwl = 0;
            this.ccr = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.byi = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwe = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwf = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwg = 0;
            this.cwh = 0;
            this.cwi = 0;
            this.cwj = 0;
            this.cwk = 0;
            this.cwl = 0;
            this.cwm = 0;
            this.cwn = 0;
            this.cwo = 0;
            this.cwp = 0;
            this.cwq = 0;
            this.cwr = 0;
            this.cws = 0;
            this.cwt = 0;
            this.cwu = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.cwv = 0;
            this.csd = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.bbw = false;
            this.bbx = 0;
            this.afi = 1;
            // Only CreateAnimationInstances creates these, and each one only when one of its ids
            // is present in the value table.
            this.cww = null;
            this.cwx = null;
            this.cwy = null;
            this.cwz = null;
            // Default travel scale. Through the integer division cxa / 2, it becomes 30 percent of
            // the shorter frame side.
            this.cxa = 60;
            this.cxb = false;
            // The handle settings object is owned by this element. __MOVE deep copies it instead
            // of sharing it.
            this.bwu = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cxc(GlobalContext);
            this.bxl = null;
            this.bxm = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
        /// <summary>
        /// The new instance runs the constructor and thus __init, then __MOVE overwrites its fields
        /// with this instance's values.
        /// </summary>
        public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cwa result = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cwa(GlobalContext);
            result.__MOVE(this, ((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            return result;
        }
        /// <summary>
        /// Child structures are deep copied, while binding references (cww..cwz, bxl) are shared
        /// with the source.
        /// </summary>
        public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A source of another type makes this cast throw an InvalidCastException.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cwa from = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cwa)(obj));
            // Base fields other than Position and Bounds are taken by assignment, so Data,
            // Visualisation and Owner refer to the same objects as in the source.
            this.Data = from.Data;
            this.StaticStateSet = from.StaticStateSet;
            this.IsEnabled = from.IsEnabled;
            this.LineWidth = from.LineWidth;
            this.Visualisation = from.Visualisation;
            this.LastIndex = from.LastIndex;
            this.Owner = from.Owner;
            // Position and Bounds are deep copied, so moving the copy does not move the source.
            this.Position = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(from.Position.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.Bounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(from.Bounds.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.bwa = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(from.bwa.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.bwb = from.bwb;
            this.bwc = from.bwc;
            this.bwd = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(from.bwd.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwb = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(from.cwb.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwc = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(from.cwc.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwd = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(from.cwd.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.bwe = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(from.bwe.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.bwi = from.bwi;
            this.bwl = from.bwl;
            this.ccr = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(from.ccr.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.byi = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(from.byi.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwe = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(from.cwe.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwf = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(from.cwf.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwg = from.cwg;
            this.cwh = from.cwh;
            this.cwi = from.cwi;
            this.cwj = from.cwj;
            this.cwk = from.cwk;
            this.cwl = from.cwl;
            this.cwm = from.cwm;
            this.cwn = from.cwn;
            this.cwo = from.cwo;
            this.cwp = from.cwp;
            this.cwq = from.cwq;
            this.cwr = from.cwr;
            this.cws = from.cws;
            this.cwt = from.cwt;
            this.cwu = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(from.cwu.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            this.cwv = from.cwv;
            // The string content is moved into this element's own csd object rather than sharing
            // the source's object.
            this.csd.__MOVE(from.csd);
            this.bbw = from.bbw;
            this.bbx = from.bbx;
            this.afi = from.afi;
            this.cww = from.cww;
            this.cwx = from.cwx;
            this.cwy = from.cwy;
            this.cwz = from.cwz;
            this.cxa = from.cxa;
            this.cxb = from.cxb;
            this.bwu = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cxc)(from.bwu.__getDeepCopy(GlobalContext)));
            this.bxl = from.bxl;
            this.bxm = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(from.bxm.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
        }
        
        
        /// <summary>
        /// Properties are applied by numeric id. A bad cast stops the remaining assignments and
        /// only logs the offending id. The binding fields (cww..cwz, bxl) must already exist
        /// through CreateAnimationInstances, otherwise the assignment throws.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
			// id and value sit outside the try block, so the catch handler can report the last key
			// tried and its value.
			object id = null;
			object value = null;
            try {
// Keys are boxed Int64 values. A Hashtable matches a key only when it is a boxed long of the same
// value, so keys stored as int are not found.
id = 2069280537L;
if(values.ContainsKey(id)) {
value = values[id];
// A value that is not a string throws InvalidCastException. The catch block then skips every later
// id.
csd = new __IecString((string)value);
} 
id = 3848356177L;
if(values.ContainsKey(id)) {
value = values[id];
// The unboxing cast needs an actual Boolean. Numbers or strings such as "true" throw and stop the
// remaining assignments.
bbw = (Boolean)value;
} 
id = 2338788730L;
if(values.ContainsKey(id)) {
value = values[id];
// Convert.ToInt64 accepts any numeric type or a parsable string, and throws for text that cannot
// be parsed.
bbx = Convert.ToInt64(value);
} 
id = 3549563837L;
if(values.ContainsKey(id)) {
value = values[id];
// Convert.ToInt16 throws an OverflowException for values outside -32768..32767, for example 40000.
afi = Convert.ToInt16(value);
} 
id = 1302249441L;
if(values.ContainsKey(id)) {
value = values[id];
// This dereferences cww, so the same id must already have gone through CreateAnimationInstances.
// The element reference set next ties the binding back to this control.
cww.VariableName = (String)value;
cww.Element = this;
} 
id = 2731280640L;
if(values.ContainsKey(id)) {
value = values[id];
cwx.VariableName = (String)value;
cwx.Element = this;
} 
id = 1595636334L;
if(values.ContainsKey(id)) {
value = values[id];
cwy.VariableName = (String)value;
cwy.Element = this;
} 
id = 2462588401L;
if(values.ContainsKey(id)) {
value = values[id];
cwz.VariableName = (String)value;
cwz.Element = this;
} 
id = 3220870396L;
if(values.ContainsKey(id)) {
value = values[id];
// Travel scale in percent of the shorter frame side. Because of the later cxa / 2, the values 61
// and 60 give the same radius.
cxa = Convert.ToInt16(value);
} 
id = 1195696686L;
if(values.ContainsKey(id)) {
value = values[id];
cxb = (Boolean)value;
} 
id = 4194070890L;
if(values.ContainsKey(id)) {
value = values[id];
// Each text assignment replaces the whole string object inside bwu.
bwu.bwp = new __IecString((string)value);
} 
id = 2799158664L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bwq = new __IecString((string)value);
} 
id = 3790586823L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bwr = new __IecString((string)value);
} 
id = 2559626776L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bbw = (Boolean)value;
} 
id = 4067812188L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bbx = Convert.ToInt64(value);
} 
id = 2402163889L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.afi = Convert.ToInt16(value);
} 
id = 3029774285L;
if(values.ContainsKey(id)) {
value = values[id];
// bww.Extra1 and bww.Extra2 give the handle size used to centre cwe. X and Y are stored but not
// read by the paint code.
bwu.bww.X = Convert.ToInt16(value);
} 
id = 3281100635L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bww.Y = Convert.ToInt16(value);
} 
id = 533377199L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bww.Extra1 = Convert.ToInt16(value);
} 
id = 409384666L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bww.Extra2 = Convert.ToInt16(value);
} 
id = 3721117644L;
if(values.ContainsKey(id)) {
value = values[id];
bwu.bww.Extra3 = Convert.ToInt16(value);
} 
id = 2880254039L;
if(values.ContainsKey(id)) {
value = values[id];
// These three ids share the bxl object created by CreateAnimationInstances under the same ids.
bxl.Source.IsEnabled = (Boolean)value;
} 
id = 2496894244L;
if(values.ContainsKey(id)) {
value = values[id];
bxl.Source.IsFocused = (Boolean)value;
} 
id = 1992176533L;
if(values.ContainsKey(id)) {
value = values[id];
bxl.ChangeMask = Convert.ToInt32(value);
} 
id = 1649127785L;
if(values.ContainsKey(id)) {
value = values[id];
// Position is changed in place. Because Position is not a fresh object, a copy taken earlier by
// __MOVE stays separate.
Position.X = Convert.ToInt16(value);
} 
id = 357335551L;
if(values.ContainsKey(id)) {
value = values[id];
Position.Y = Convert.ToInt16(value);
} 
id = 2422045748L;
if(values.ContainsKey(id)) {
value = values[id];
Position.Extra1 = Convert.ToInt16(value);
} 
id = 2134141914L;
if(values.ContainsKey(id)) {
value = values[id];
Position.Extra2 = Convert.ToInt16(value);
} 
id = 3719097617L;
if(values.ContainsKey(id)) {
value = values[id];
Position.Extra3 = Convert.ToInt16(value);
} 
            } catch(Exception e) {
                // The error is written to the console and the method returns normally, so the
                // caller cannot tell that assignments were skipped.
                Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                Console.WriteLine( e.StackTrace );
            }
		}
        
        /// <summary>
        /// Each binding object is created only once, when either of its two ids is present. Later
        /// calls keep the existing instance.
        /// </summary>
        public virtual void CreateAnimationInstances( System.Collections.Hashtable values, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			object id = null;
            try {
// Each output binding has two ids. The first is the one SetValuesGeneric uses for the variable
// name; the second only causes creation here.
id = 1302249441L;
if(values.ContainsKey(id)) {
if(null == cww)
cww = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 2461113901L;
if(values.ContainsKey(id)) {
if(null == cww)
cww = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 2731280640L;
if(values.ContainsKey(id)) {
if(null == cwx)
cwx = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 163738873L;
if(values.ContainsKey(id)) {
if(null == cwx)
cwx = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 1595636334L;
if(values.ContainsKey(id)) {
if(null == cwy)
cwy = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 2141064930L;
if(values.ContainsKey(id)) {
if(null == cwy)
cwy = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 2462588401L;
if(values.ContainsKey(id)) {
if(null == cwz)
cwz = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
id = 2074235891L;
if(values.ContainsKey(id)) {
if(null == cwz)
cwz = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
};
// bxl has three ids, all of which SetValuesGeneric also uses. Any one of them is enough to create
// it.
id = 2880254039L;
if(values.ContainsKey(id)) {
if(null == bxl)
bxl = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
};
id = 2496894244L;
if(values.ContainsKey(id)) {
if(null == bxl)
bxl = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
};
id = 1992176533L;
if(values.ContainsKey(id)) {
if(null == bxl)
bxl = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
};
            } catch(Exception e) {                
                // Only the stack trace is printed, without the failing id.
                Console.WriteLine(e.StackTrace);
            }
		}
        
        public virtual void CreateMultipleUsageInstances( System.Collections.Hashtable values, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			object id = null;
            try {
            } catch(Exception e) {                
                Console.WriteLine(e.StackTrace);
            }
		}
        
/// <summary>
/// Stores the code that GetUpdateCounter adds to the checksum last, so a new code changes the
/// redraw value.
/// </summary>
public void SetErrorState(System.Int64 dwError)
{
    this.bxp = dwError;
}
/// <summary>
/// Stores the text without any length check.
/// </summary>
public void SetErrorText(string stError)
{
    this.bxq = stError;
}

        /// <summary>
        /// Both flags are ignored, and the whole state, bindings included, is reset through __init.
        /// The result is always false.
        /// </summary>
        public override bool Activate(bool bwz, bool baj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }

        /// <summary>
        /// Builds the redraw checksum from the drag flag, the paint rate, the pointer offset while
        /// dragging, the bxl checksum and the error code.
        /// </summary>
        public override System.Int64 GetUpdateCounter(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            System.Int64 cs = 0;
            System.Int64 vid = 0;
            int i = 0;
            // Redraw checksum: the pressed flag seeds the checksum and the frame counter cwk is
            // always mixed in. The checksum is masked to 32 bits after each step, so it stays
            // within the UDINT range.
            vid = ((System.Int64)(__ConversionFunctions.BOOL_TO_UDINT(this.bwc))) & 0xFFFFFFFF;
            vid =
            cGlobalContext.Visuelembase.VisuFctAddChecksum(
            vid, 
            __ConversionFunctions.DINT_TO_UDINT(this.cwk), 
            (GlobalContext)) & 0xFFFFFFFF;
            // The pointer offset only counts while a drag is active. Pointer moves while nothing
            // is pressed therefore leave the checksum unchanged and cause no redraw.
            if(this.bwc) {
                vid =
                cGlobalContext.Visuelembase.VisuFctAddChecksum(
                vid, 
                __ConversionFunctions.INT_TO_UDINT(this.bwd.X), 
                (GlobalContext)) & 0xFFFFFFFF;
                vid =
                cGlobalContext.Visuelembase.VisuFctAddChecksum(
                vid, 
                __ConversionFunctions.INT_TO_UDINT(this.bwd.Y), 
                (GlobalContext)) & 0xFFFFFFFF;
            }
            // bxl is compared by reference with the shared E.yd instance, not with null. Its own
            // checksum is only folded in when it is a distinct object.
            if((object)this.bxl != (object)cGlobalContext.Visuelembase.Constants2.NullObject)
                vid =
                cGlobalContext.Visuelembase.VisuFctAddChecksum(
                vid, 
                this.bxl.GetChecksum((GlobalContext)), 
                (GlobalContext)) & 0xFFFFFFFF;
            // The error state goes in last and without the 32-bit mask. SetErrorState alone can
            // therefore change the returned value and force a redraw.
            vid =
            cGlobalContext.Visuelembase.VisuFctAddChecksum(
            vid, 
            this.bxp, 
            (GlobalContext));
            // Because the last step is unmasked, the result can exceed 32 bits. GetUpdateRects
            // masks it before comparing it with the stored value.
            return vid;
        }

        /// <summary>
        /// Point-in-rectangle test with inclusive edges, so a point on the right or bottom border
        /// counts as inside. The arguments are deep copies, so the caller's objects are never
        /// changed.
        /// </summary>
        public virtual bool cxe(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rd, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint crq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            rd = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(rd.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            crq = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(crq.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            bool cxe = false;
            System.Int16 vf0 = 0;
            System.Int16 vf01 = 0;
            System.Int16 vf10 = 0;
            System.Int16 vf11 = 0;
            // Example: a rectangle at (10, 10) with size 20 x 20 accepts the point (30, 30),
            // because 30 <= 10 + 20. byk draws the same rectangle only to 29, so a hit is accepted
            // one pixel beyond the drawn frame.
            if(((((crq.X >= rd.X) 
                        && (crq.X <= (rd.X + rd.Extra1))) 
                        && (crq.Y >= rd.Y)) 
                        && (crq.Y <= (rd.Y + rd.Extra2)))) {
                cxe = true;
            }
            else {
                cxe = false;
            }
            // The four vf variables are never read. The result depends only on the comparison
            // above.
            return cxe;
        }

        /// <summary>
        /// Draws the caption in the frame, the handle as text or as a frame, and the travel limit.
        /// Along the way it updates the geometry fields that HandleInput and GetUpdateCounter
        /// depend on. The return value is always false.
        /// </summary>
        public override bool PaintContent(System.Int64 nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool amv = false;
            char[] buffer;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots geometry = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement handler = default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots elementGeometry = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots drawGeometry = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintContext = default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer textInfo = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            System.Int64 vidFlags = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            System.Boolean equal = true;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            System.Int16 i = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots textGeometry = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint handleRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            System.Int16 x = 0;
            System.Int16 y = 0;
            System.Int32 count = 0;
            // With bxm.IsEnabled set, nothing is drawn and no geometry is updated, so byi keeps
            // the values from the last visible paint.
            bool cond = this.bxm.IsEnabled;
            if(!cond) {
                paintContext = this.Data.PaintBuffer;
                // The element frame is converted to inclusive corners once. It serves the clip
                // test here and, as a copy, the caption.
                this.byk(this.Position, elementGeometry, GlobalContext);
                // Unless PaintsInThisPass reports this pass for the element, control falls through
                // to the final return without drawing.
                cond = !(cGlobalContext.Visuelembase.PaintsInThisPass(nb, this.StaticStateSet, (GlobalContext)));
                if(!cond) {
                    // A false result returns before any state changes, so cwv, the paint counter
                    // and byi keep their last values.
                    cond = (this.Data.GlobalData.ChartMath.DrawRegion(elementGeometry, this.Data, (GlobalContext)));
                    if(!cond) {
                        return amv;
                    }
                    // The handle travel radius cwv comes from the shorter side of the frame,
                    // scaled by cxa/2 percent. cxa/2 is integer division, so an odd cxa loses its
                    // half. Example: a frame of 200 x 120 with cxa = 60 gives 120 / 100 * 30 = 36
                    // px.
                    cond = (this.Position.Extra1 <= this.Position.Extra2);
                    if(!cond) {
                        // Here Extra2 is the shorter side. Example: 200 x 120 with cxa = 60 gives
                        // 1.2 * 30 = 36.
                        this.cwv = __ConversionFunctions.REAL_TO_INT(((float)(this.Position.Extra2 / 100f 
                                        * (this.cxa / 2))));
                    }
                    else {
                        this.cwv = __ConversionFunctions.REAL_TO_INT(((float)(this.Position.Extra1 / 100f 
                                        * (this.cxa / 2))));
                    }
                    // cwm collects the milliseconds added in GetUpdateRects. Once it reaches 1000,
                    // the paint count of that second (cwl + 1) is latched into cwk and the counter
                    // restarts. For example, 30 paints inside one second give cwk = 30, and cwk
                    // then feeds the redraw checksum.
                    cond = (this.cwm < 1000);
                    if(!cond) {
                        this.cwm = 0;
                        this.cwk = (this.cwl + 1);
                        this.cwl = 0;
                    }
                    else {
                        // Each paint outside the latch step adds one. The paint that latches
                        // counts itself through the + 1 instead.
                        this.cwl++;
                    }
                    // drawGeometry is a deep copy, so the Cg call and the frame paint cannot
                    // change elementGeometry. elementGeometry is reused for the clip test and
                    // later overwritten with the handle circle.
                    drawGeometry = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(elementGeometry.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    // rect and size are computed from the frame but not used further in this
                    // method.
                    rect = cGlobalContext.Visuelembase.RegionToRect(drawGeometry, ((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                    size.X = ((short)((elementGeometry.Items[1].X - elementGeometry.Items[0].X)));
                    size.Y = ((short)((elementGeometry.Items[1].Y - elementGeometry.Items[0].Y)));
                    // afi chooses the alignment flags for the frame caption. The values 0, 1 and 2
                    // map to the three E flag sets. Any other value leaves vidFlags at 0 before
                    // the common flags are ORed in.
                    cond = (this.afi == 0);
                    if(cond) {
                        vidFlags = ((System.Int64)(cGlobalContext.Visuelembase.Constants2.Mask4096)) & 0xFFFFFFFF;
                    }
                    cond = (this.afi == 1);
                    if(cond) {
                        vidFlags = ((System.Int64)(cGlobalContext.Visuelembase.Constants2.Mask8192)) & 0xFFFFFFFF;
                    }
                    cond = (this.afi == 2);
                    if(cond) {
                        vidFlags = ((System.Int64)((cGlobalContext.Visuelembase.Constants2.NoneLong | cGlobalContext.Visuelembase.Constants2.TwoLong))) & 0xFFFFFFFF;
                    }
                    cond = this.bbw;
                    if(cond) {
                        vidFlags = ((System.Int64)((vidFlags | cGlobalContext.Visuelembase.Constants2.FourLong))) & 0xFFFFFFFF;
                    }
                    // These two flags are always added, whichever alignment afi selected.
                    vidFlags = ((System.Int64)((vidFlags | (cGlobalContext.Visuelembase.Constants2.bbd | cGlobalContext.Visuelembase.Constants2.bba)))) & 0xFFFFFFFF;
                    handler = this.Data.GlobalData.ChartMath;
                    // This repeats the clip test on the unchanged elementGeometry. If it fails,
                    // the caption and handle are skipped, but cwf, cwu and the travel limit below
                    // are still computed and drawn.
                    cond = (handler.DrawRegion(elementGeometry, this.Data, (GlobalContext)));
                    if(cond) {
                        // The caption falls back to a literal when csd is empty. A zero-length csd
                        // therefore still draws text.
                        cond = (__IecString.__LEN(this.csd) > 0);
                        if(cond) {
                            text.__MOVE(this.csd);
                        }
                        else {
                            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit25);
                        }
                        // The caption is drawn into drawGeometry, the full element frame, with the
                        // flags built above and bbx passed through.
                        this.Data.GlobalData.ChartMath.ry(new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)), text, drawGeometry, vidFlags, textInfo, 0, this.bbx, true, this.Data, paintContext, GlobalContext);
                        // text is cleared so that the handle text is chosen from scratch.
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        // Handle text is chosen in order of priority: the normal text, then the
                        // pressed text when dragging (bwc), then the text from bxm.agy. A later
                        // condition overwrites an earlier choice.
                        cond = (__IecString.__LEN(this.bwu.bwp) > 0);
                        if(cond) {
                            text.__MOVE(this.bwu.bwp);
                        }
                        else {
                            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit26);
                        }
                        cond = this.bwc;
                        if(cond) {
                            cond = (__IecString.__LEN(this.bwu.bwq) > 0);
                            if(cond) {
                                text.__MOVE(this.bwu.bwq);
                            }
                            else {
                                text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit27);
                            }
                        }
                        cond = this.bxm.IsFocused;
                        if(cond) {
                            cond = (__IecString.__LEN(this.bwu.bwr) > 0);
                            if(cond) {
                                text.__MOVE(this.bwu.bwr);
                            }
                            else {
                                text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit28);
                            }
                        }
                        // The resting handle position is only recomputed when no drag is in
                        // progress. During a drag cwe keeps the last centred position, and the
                        // drag offset cwd is added to it instead.
                        cond = this.bwc;
                        if(!cond) {
                            // Example: a frame at (0, 0) of 200 x 120 with a 40 x 30 handle gives
                            // cwe = (80, 45). Integer division drops half a pixel for odd
                            // differences.
                            this.cwe.X = ((short)((this.Position.X + ((this.Position.Extra1 - this.bwu.bww.Extra1) / 2))));
                            this.cwe.Y = ((short)((this.Position.Y + ((this.Position.Extra2 - this.bwu.bww.Extra2) / 2))));
                        }
                        // cwg and cwh take the rest corner even during a drag, when cwe is frozen,
                        // so the centre in HandleInput stays at the rest position.
                        this.cwg = this.cwe.X;
                        this.cwh = this.cwe.Y;
                        // The handle size is copied on every paint, so a change to bww takes
                        // effect at the next paint even during a drag.
                        this.cwe.Extra2 = this.bwu.bww.Extra2;
                        this.cwe.Extra1 = this.bwu.bww.Extra1;
                        // byi is the hit rectangle of the drawn handle: the centred rest position
                        // shifted by the current drag offset cwd. HandleInput tests presses
                        // against byi, so byi has to be updated on every paint.
                        this.byi.X = ((short)((this.cwe.X + this.cwd.X)));
                        this.byi.Y = ((short)((this.cwe.Y + this.cwd.Y)));
                        this.byi.Extra2 = this.cwe.Extra2;
                        this.byi.Extra1 = this.cwe.Extra1;
                        // A handle with text is drawn as text in its own alignment (bwu.afi). A
                        // handle with empty text is drawn as a plain frame instead, unless Ct.zl
                        // suppresses drawing.
                        cond = (__IecString.__LEN(text) > 0);
                        if(cond) {
                            // The handle alignment uses the same mapping as the caption, but takes
                            // its values from bwu. A value outside 0..2 keeps the caption's flags
                            // from above as the starting point.
                            cond = (this.bwu.afi == 0);
                            if(cond) {
                                vidFlags = ((System.Int64)(cGlobalContext.Visuelembase.Constants2.Mask4096)) & 0xFFFFFFFF;
                            }
                            cond = (this.bwu.afi == 1);
                            if(cond) {
                                vidFlags = ((System.Int64)(cGlobalContext.Visuelembase.Constants2.Mask8192)) & 0xFFFFFFFF;
                            }
                            cond = (this.bwu.afi == 2);
                            if(cond) {
                                vidFlags = ((System.Int64)((cGlobalContext.Visuelembase.Constants2.NoneLong | cGlobalContext.Visuelembase.Constants2.TwoLong))) & 0xFFFFFFFF;
                            }
                            cond = this.bwu.bbw;
                            if(cond) {
                                vidFlags = ((System.Int64)((vidFlags | cGlobalContext.Visuelembase.Constants2.FourLong))) & 0xFFFFFFFF;
                            }
                            vidFlags = ((System.Int64)((vidFlags | (cGlobalContext.Visuelembase.Constants2.bbd | cGlobalContext.Visuelembase.Constants2.bba)))) & 0xFFFFFFFF;
                            // The handle rectangle is recorded before it is turned into the text
                            // area.
                            this.cwo = this.byi.X;
                            this.cwp = this.byi.Y;
                            this.cwr = this.byi.Extra1;
                            this.cwq = this.byi.Extra2;
                            // The handle text is placed in the corners of byi, so the text moves
                            // with the drag offset.
                            this.byk(this.byi, textGeometry, GlobalContext);
                            this.Data.GlobalData.ChartMath.ry(new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)), text, textGeometry, vidFlags, textInfo, 0, this.bwu.bbx, true, this.Data, paintContext, GlobalContext);
                        }
                        else {
                            cond = cGlobalContext.Visuelembase.Commands.IsRunning;
                            if(!cond) {
                                // One-pixel line style with gray lines and a white second color.
                                // The same style is used for the limit below with magenta.
                                lineStyle.ValueA = 1L;
                                lineStyle.ValueB = 1L;
                                lineStyle.Version = 1;
                                colors.SecondaryColor = cGlobalContext.Visuelembase.Constants2.ColorWhite & 0xFFFFFFFF;
                                colors.PrimaryColor = cGlobalContext.Visuelembase.Constants2.ColorArgbGray & 0xFFFFFFFF;
                                this.byk(this.byi, textGeometry, GlobalContext);
                                // Shape argument 0 for the handle frame.
                                this.Data.GlobalData.ChartMath.DrawRegionEdges(textGeometry, ((short)(0)), lineStyle, colors, true, this.Data, paintContext, GlobalContext);
                            }
                        }
                    }
                    // cwf is the centre of the resting handle, and cwu is the square of side 2*cwv
                    // around it that shows the travel limit. Example: a centre at (100, 60) with
                    // cwv = 36 gives a square from (64, 24) with side 72.
                    this.cwf.X = ((short)((this.cwe.X + (this.cwe.Extra1 / 2))));
                    this.cwf.Y = ((short)((this.cwe.Y + (this.cwe.Extra2 / 2))));
                    this.cwu.X = ((short)((this.cwf.X - this.cwv)));
                    this.cwu.Y = ((short)((this.cwf.Y - this.cwv)));
                    this.cwu.Extra1 = ((short)((2 * this.cwv)));
                    this.cwu.Extra2 = ((short)((2 * this.cwv)));
                    // elementGeometry now holds the limit square, overwriting the element frame
                    // used earlier.
                    this.byk(this.cwu, elementGeometry, GlobalContext);
                    // When Commands.IsRunning is true, neither the limit nor the empty-text handle
                    // frame is drawn.
                    cond = cGlobalContext.Visuelembase.Commands.IsRunning;
                    if(!cond) {
                        lineStyle.ValueA = 1L;
                        lineStyle.ValueB = 1L;
                        lineStyle.Version = 1;
                        colors.SecondaryColor = cGlobalContext.Visuelembase.Constants2.ColorWhite & 0xFFFFFFFF;
                        colors.PrimaryColor = cGlobalContext.Visuelembase.Constants2.ColorArgbMagenta & 0xFFFFFFFF;
                        // Shape argument 2 draws the travel limit, while the handle frame above
                        // uses shape 0. Both draws use the same one-pixel line style.
                        this.Data.GlobalData.ChartMath.DrawRegionEdges(elementGeometry, ((short)(2)), lineStyle, colors, true, this.Data, paintContext, GlobalContext);
                    }
                }
            }
            // Always false, whether or not anything was drawn.
            return amv;
        }

        /// <summary>
        /// Updates the paint-rate clock, then invalidates the element rectangle on the canvas when
        /// the checksum differs from the one stored for client slot acb. The return value is always
        /// false.
        /// </summary>
        public override bool GetUpdateRects(System.Int16 acb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 state = default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots geometry = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            System.Boolean equal = false;
            System.Int64 flags = 0;
            int time = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle currentRect;
            System.Boolean same;
            // SetStaticState always clears StaticStateSet, so normally this block runs.
            System.Boolean cond = this.StaticStateSet;
            if(!cond) {
                // IsUpdateRequired with the command counter decides whether this slot is checked
                // at all. If not, neither the clock nor the invalidation advances.
                cond = (cGlobalContext.Visuelembase.IsUpdateRequired(acb, cGlobalContext.Visuelembase.Commands.Counter, (GlobalContext)));
                if(!cond) {
                    return result;
                }
                // The elapsed ticks since the last call feed the per-second paint counter used in
                // amv. This relies on the subtraction (time - cwn) taking TickCount wrap correctly
                // in 32-bit arithmetic.
                time = __ConversionFunctions.TIME_TO_DINT(System.Environment.TickCount);
                // Example: cwn = 5000 and a tick of 5033 add 33 ms to cwm. On the first call cwn
                // is 0, so the whole tick value is added, and unless it is below 1000 the next
                // paint latches at once.
                this.cwm = (this.cwm + (time - this.cwn));
                this.cwn = time;
                // The 32-bit mask brings the unmasked error step of GetUpdateCounter into the same
                // range as the stored value.
                flags = ((System.Int64)(this.GetUpdateCounter((GlobalContext)))) & 0xFFFFFFFF;
                // The per-slot state object is picked by acb, so each client keeps its own
                // checksum and rectangle.
                state = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2)(this.Data.Info.Items[((System.Int32)(acb))]));
                // Invalidation happens only when the checksum differs from the one stored for this
                // client slot. That comparison is what limits redraws to real state changes.
                cond = (flags == state.Flags);
                if(!cond) {
                    // The corners are rebuilt from Position, so moving the element changes them
                    // only when the checksum also changes.
                    this.ccr.TopLeft.Y = this.Position.Y;
                    this.ccr.TopLeft.X = this.Position.X;
                    this.ccr.BottomRight.Y = ((short)((this.Position.Y + this.Position.Extra2)));
                    this.ccr.BottomRight.X = ((short)((this.Position.X + this.Position.Extra1)));
                    // The whole element rectangle is invalidated. If the previous rectangle stored
                    // for the slot is a different one, it is invalidated as well, so that no stale
                    // pixels remain after a move. The stored rectangle is then replaced by a deep
                    // copy, which keeps later changes to ccr from altering it.
                    this.ccr = this.Data.GlobalData.ChartMath.CloneBounds(this.ccr, GlobalContext);
                    this.Data.GlobalData.Canvas.Invalidate(this.ccr, GlobalContext);
                    // The new checksum is stored before the rectangle check, so the same state
                    // does not invalidate twice.
                    state.Flags = flags & 0xFFFFFFFF;
                    // When the stored rectangle is the sentinel, no old area is invalidated and
                    // the stored rectangle is not replaced here.
                    cond = ((object)state.Bounds == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                    if(!cond) {
                        previousRect = state.Bounds;
                        currentRect = this.ccr;
                        same = cGlobalContext.Visuelembase.RectsEqual(previousRect, currentRect, GlobalContext);
                        cond = same;
                        // Unequal rectangles: the old area must also be repainted.
                        if(!cond) {
                            this.Data.GlobalData.Canvas.Invalidate(state.Bounds, GlobalContext);
                        }
                        state.Bounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.ccr.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    }
                }
            }
            // Always false, whether or not an invalidation happened.
            return result;
        }

        /// <summary>
        /// Applies the optional binding to the element flags. It does nothing while StaticStateSet
        /// is true or while bxl is the sentinel. The return value is always false.
        /// </summary>
        public override bool RefreshContent(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool amw = false;
            bool cond = this.StaticStateSet;
            if(!cond) {
                // bxl is the optional state binding. The E.yd sentinel means none is configured.
                // When one exists, it updates bxm, which is copied back, so that input gating
                // works on its own copy.
                cond = ((object)this.bxl == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                if(!cond) {
                    // The binding works on the current flags object. Commit is called on it, and
                    // the result is copied back.
                    this.bxl.Target = this.bxm;
                    this.bxl.Commit(GlobalContext);
                    // bxm is replaced by a copy, so later changes through bxl.Target do not reach
                    // bxm until the next refresh.
                    this.bxm = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(this.bxl.Target.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                }
            }
            // Always false.
            return amw;
        }

        /// <summary>
        /// Turns pointer events into the drag state and the four output values. Release resets
        /// everything to 0, a press inside byi starts a drag, and a move during a drag either
        /// follows the pointer, pins the handle to the rim or ends the drag. The return value is
        /// always false.
        /// </summary>
        public override bool HandleInput(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool HandleInput = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint reference = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots enmGeometry = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            System.Int16 magnitude = 0;
            System.Single xPercent = 0;
            System.Single yPercent = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint handleRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // A control that is invisible (ue) or locked (agy) ignores all input and keeps its
            // outputs unchanged.
            System.Boolean check = !((this.bxm.IsEnabled || this.bxm.IsFocused));
            if(!check) {
                return HandleInput;
            }
            // vk is cast to VisuEvent here and in each event test below, so any other event object
            // throws an InvalidCastException.
            this.bwd = cGlobalContext.Visuelembase.GetEventPoint(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), GlobalContext);
            // position is the resolved absolute pointer point. The hit and angle tests use it,
            // while bwd keeps the relative form.
            position = this.Data.GlobalData.ChartMath.ResolveVisuHandle(this.bwd, GlobalContext);
            // The pointer is converted into coordinates relative to the top-left corner of the
            // element before any of the tests below.
            this.bwd.X = ((short)((position.X - this.Position.X)));
            this.bwd.Y = ((short)((position.Y - this.Position.Y)));
            // Release (akh) always springs back: the drag ends and x, y and distance are reported
            // as 0. The angle is written from cwi, which has just been reset to 0.
            check = (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == cGlobalContext.Cmpvisuhandler.EventKind.MouseUp);
            if(check) {
                this.bwc = false;
                this.cwd.X = 0;
                this.cwd.Y = 0;
                this.cwi = 0;
                // The outputs are written in the order x, y, angle, distance, each only when its
                // binding is not the sentinel.
                check = ((object)this.cww == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                if(!check) {
                    magnitude = 0;
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cww)).SetValue(((float)(magnitude)), GlobalContext);
                }
                check = ((object)this.cwx == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                if(!check) {
                    magnitude = 0;
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cwx)).SetValue(((float)(magnitude)), GlobalContext);
                }
                check = ((object)this.cwz == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                if(!check) {
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cwz)).SetValue(((float)(this.cwi)), GlobalContext);
                }
                check = ((object)this.cwy == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                if(!check) {
                    magnitude = 0;
                    ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cwy)).SetValue(((float)(magnitude)), GlobalContext);
                }
            }
            else {
                // The press test compares absolute coordinates with byi, which PaintContent stores
                // in absolute form.
                check = (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == cGlobalContext.Cmpvisuhandler.EventKind.MouseDown);
                if(check) {
                    // A press only starts a drag when it lands inside the handle rectangle byi
                    // from the last paint. Presses elsewhere are ignored. cwc stores the grab
                    // point so that the handle keeps its offset under the pointer.
                    check = (this.cxe(this.byi, position, GlobalContext));
                    if(check) {
                        this.bwc = true;
                        // A copy is stored because bwd is replaced on every later event.
                        this.cwc = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.bwd.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    }
                }
                else {
                    // Moves only count while a drag started by a hit on the handle is active.
                    check = (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == cGlobalContext.Cmpvisuhandler.EventKind.MouseMove && this.bwc);
                    if(check) {
                        // The travel square cwu is shifted by the grab offset relative to the
                        // element centre. The pointer is then tested against that square, which is
                        // the same as testing the handle position against the original limit.
                        handleRect.X = ((short)((this.cwu.X - (this.cwc.X - (this.Position.Extra1 / 2)))));
                        handleRect.Y = ((short)((this.cwu.Y - (this.cwc.Y - (this.Position.Extra2 / 2)))));
                        handleRect.Extra1 = ((short)(this.cwu.Extra1));
                        handleRect.Extra2 = ((short)(this.cwu.Extra2));
                        this.byk(handleRect, enmGeometry, GlobalContext);
                        // The pointer is moved by the same grab offset. Continuing the example, a
                        // pointer at (120, 70) becomes cwb = (125, 75).
                        this.cwb.X = ((short)((position.X - (this.cwc.X - (this.Position.Extra1 / 2)))));
                        this.cwb.Y = ((short)((position.Y - (this.cwc.Y - (this.Position.Extra2 / 2)))));
                        // IsPointInEllipse tests cwb against the corners of the shifted square.
                        // (125, 75) lies within 69..140 and 29..100.
                        check = (cGlobalContext.Visuelembase.IsPointInEllipse(this.cwb, enmGeometry, GlobalContext));
                        if(check) {
                            // cws and cwt are only counted and never read in this class.
                            this.cws++;
                            // Inside the limit, the offset simply follows the pointer. The angle
                            // is measured from the centre of the resting handle.
                            this.cwd.X = ((short)((this.bwd.X - this.cwc.X)));
                            this.cwd.Y = ((short)((this.bwd.Y - this.cwc.Y)));
                            center.X = ((short)((this.cwg + (this.bwu.bww.Extra1 / 2))));
                            center.Y = ((short)((this.cwh + (this.bwu.bww.Extra2 / 2))));
                            // With centre (100, 60) and pointer (120, 70), cxp gets dx = 20 and dy
                            // = 10, which gives about 27 degrees.
                            this.cwi = this.cxp(center.X, center.Y, position.X, position.Y, GlobalContext);
                        }
                        else {
                            this.cwt++;
                            // Outside the limit, the cxb setting decides the behaviour. When set,
                            // leaving the area releases the handle and resets the offset. When not
                            // set, the handle is pinned to the rim at the pointer angle: a point
                            // cwv to the right of the centre is rotated by cwi through Co and then
                            // made relative to the centre of the element.
                            check = this.cxb;
                            if(check) {
                                // Ending the drag here leaves bwc false, so later moves are
                                // ignored until a new press hits byi. The outputs below are still
                                // written once with 0 offsets.
                                this.bwc = false;
                                this.cwd.X = 0;
                                this.cwd.Y = 0;
                                this.cwi = 0;
                            }
                            else {
                                // The angle is taken from the rest centre to the pointer, as in
                                // the inside case.
                                center.X = ((short)((this.cwg + (this.bwu.bww.Extra1 / 2))));
                                center.Y = ((short)((this.cwh + (this.bwu.bww.Extra2 / 2))));
                                this.cwi = this.cxp(center.X, center.Y, position.X, position.Y, GlobalContext);
                                // The reference point lies cwv to the right of the rest centre. At
                                // angle 0 that is the rightmost point of the limit.
                                reference.X = ((short)(((this.cwg + (this.bwu.bww.Extra1 / 2)) 
                                                + this.cwv)));
                                reference.Y = ((short)((this.cwh + (this.bwu.bww.Extra2 / 2))));
                                // The result replaces cwd entirely. It is not added to the
                                // previous offset.
                                this.cwd = cGlobalContext.Visuelembase.Co(reference, center, this.cwi, GlobalContext);
                                // Unlike the inside case, the offset here is measured from the
                                // element centre. Example: a returned point of (136, 60) in a 200
                                // x 120 frame at (0, 0) gives cwd = (36, 0), which is 100 percent
                                // on x.
                                this.cwd.X = ((short)((this.cwd.X - this.Position.X - (this.Position.Extra1 / 2))));
                                this.cwd.Y = ((short)((this.cwd.Y - this.Position.Y - (this.Position.Extra2 / 2))));
                            }
                        }
                        // The percentages are scaled by the travel radius, so a deflection of cwv
                        // px gives 100. Example: cwv = 36 and an offset of 18 give 50. A cwv of 0
                        // would make this a division by zero in float, giving infinity or NaN.
                        xPercent = ((float)((((float)(100) / this.cwv) * this.cwd.X)));
                        check = ((object)this.cww == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                        if(!check) {
                            ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cww)).SetValue(((float)(xPercent)), GlobalContext);
                        }
                        // Continuing the example, cwd.Y = 15 with cwv = 36 gives about 41.7.
                        yPercent = ((float)((((float)(100) / this.cwv) * this.cwd.Y)));
                        check = ((object)this.cwx == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                        if(!check) {
                            ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cwx)).SetValue(((float)(yPercent)), GlobalContext);
                        }
                        check = ((object)this.cwz == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                        if(!check) {
                            ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cwz)).SetValue(((float)(this.cwi)), GlobalContext);
                        }
                        check = ((object)this.cwy == (object)cGlobalContext.Visuelembase.Constants2.NullObject);
                        if(!check) {
                            // The distance is the Euclidean norm of the two percentages, clamped
                            // to 0..100. Any value from 99 upward is reported as 100, so 99 itself
                            // is never output.
                            magnitude = __ConversionFunctions.LREAL_TO_INT(((double)(((float)(System.Math.Sqrt(((double)(((xPercent * xPercent) 
                                                        + (yPercent * yPercent))))))))));
                            // In the example, 69.4 and 41.7 give a norm of about 81, which passes
                            // both checks unchanged. A norm of 120 is cut to 100.
                            check = (magnitude >= 0);
                            if(!check) {
                                magnitude = 0;
                            }
                            check = (magnitude < 99);
                            if(!check) {
                                magnitude = 100;
                            }
                            ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)(this.cwy)).SetValue(((float)(magnitude)), GlobalContext);
                        }
                    }
                }
            }
            // Always false, so the caller is never told that the event was consumed.
            return HandleInput;
        }

        /// <summary>
        /// This returns the angle in whole degrees, in the range 0..360, from the first point to
        /// the second in screen coordinates. Because y grows downward, 90 means straight down.
        /// Example: dx = 0 and dy = 10 give 90, and dx = -5 and dy = 0 give 180.
        /// </summary>
        public virtual short cxp(System.Int16 cxu, System.Int16 cxv, System.Int16 cxw, System.Int16 cxx, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 result = 0;
            System.Single dx = 0;
            System.Single dy = 0;
            System.Single angle = 0;
            // Single-precision pi. All angle work is done in float.
            System.Single pi = ((float)(3.1415927));
            // The differences are computed in int before the conversion, so extreme short inputs
            // do not overflow.
            dx = ((float)((cxw - cxu)));
            dy = ((float)((cxx - cxv)));
            angle = ((float)(0));
            // The axis cases are handled separately so that Atan never divides by zero. A zero
            // vector reports 0.
            bool re = (dx == 0);
            if(re) {
                re = (dy == 0);
                if(re) {
                    angle = ((float)(0));
                }
                else {
                    re = (dy > 0);
                    if(re) {
                        // Straight down on screen (dy > 0) is 90 degrees, and straight up is 270.
                        angle = ((float)((pi / 2)));
                    }
                    else {
                        angle = ((float)(((pi * 3) / 2)));
                    }
                }
            }
            else {
                re = (dy == 0);
                if(re) {
                    re = (dx > 0);
                    if(re) {
                        // Positive dx on the x axis is 0 and negative dx is 180.
                        angle = ((float)(0));
                    }
                    else {
                        angle = ((float)(pi));
                    }
                }
                else {
                    // Atan only covers -90..90 degrees. Adding pi for negative dx, and 2*pi for
                    // positive dx with negative dy, maps the result into 0..2*pi. Example: dx = 10
                    // and dy = -10 give -pi/4 + 2*pi, which rounds to 315.
                    re = (dx < 0);
                    if(re) {
                        // Example: dx = -10 and dy = 10 give atan(-1) + pi = 3 * pi / 4, which is
                        // 135 degrees.
                        angle = ((float)((((float)(System.Math.Atan(((double)((dy / dx)))))) 
                                        + pi)));
                    }
                    else {
                        re = (dy < 0);
                        if(re) {
                            angle = ((float)((((float)(System.Math.Atan(((double)((dy / dx)))))) 
                                            + ((2 * pi)))));
                        }
                        else {
                            // Both dx and dy are positive here, so the angle lies between 0 and
                            // 90. For example, dx = 20 and dy = 10 give about 26.6 degrees.
                            angle = ((float)(((float)(System.Math.Atan(((double)((dy / dx))))))));
                        }
                    }
                }
            }
            // Rounding can turn an angle just below 2*pi into 360 rather than 0.
            result = __ConversionFunctions.REAL_TO_INT(((float)(((angle * 180) 
                            / pi))));
            return result;
        }

        public override bool SetStaticState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool SetStaticState = false;
            // StaticStateSet is always cleared, so GetUpdateRects and RefreshContent keep doing
            // their work. The result is always false.
            this.StaticStateSet = false;
            return SetStaticState;
        }

        /// <summary>
        /// No teardown happens here. Bindings, drag state and counters remain until the next
        /// Activate runs __init.
        /// </summary>
        public override void Deactivate(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public override System.Int16 ElementInfo(global::PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            System.Int16 ElementInfo = 0;
            bool ff = false;
            // LastIndex is passed in a wrapper so that AnswerElementInfo can change it, and the
            // new value is written back after the call.
            global::PELTELOR.ElreVia.ConvertedIECCode.IntWrapper wrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(LastIndex);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint geometry = this.Position;
            // The two bxm flags and a constant false are passed along with Position itself, not a
            // copy.
            System.Int16 info = cGlobalContext.Visuelembase.AnswerElementInfo(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)), this.bxm.IsEnabled, this.bxm.IsFocused, false, wrapper, geometry, GlobalContext);
            this.LastIndex = wrapper.value;
            ElementInfo = info;
            return ElementInfo;
        }

        /// <summary>
        /// This converts an x/y/width/height rectangle into inclusive corners, so the right edge is
        /// x + w - 1. Example: x = 10 with w = 20 gives a right edge of 29. The argument is deep
        /// copied first, so the caller's rectangle stays unchanged.
        /// </summary>
        public virtual bool byk(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext cGlobalContext = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            qk = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(qk.__getDeepCopy(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));;
            bool byk = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            topLeft.X = ((short)(qk.X));
            topLeft.Y = ((short)(qk.Y));
            // Example: x = 10 with w = 20 gives 29. A width of 0 gives a right edge of x - 1, one
            // pixel to the left of the top-left corner.
            bottomRight.X = ((short)(((qk.X + qk.Extra1) 
                            - 1)));
            bottomRight.Y = ((short)(((qk.Y + qk.Extra2) 
                            - 1)));
            // bdu is filled in place by SetRectangleCorners. The returned bool is always false, so
            // callers use only bdu.
            cGlobalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bdu, GlobalContext);
            return byk;
        }
    }
}
