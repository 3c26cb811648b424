/*
 * Implements an alarm table element that lays out, paints and scrolls rows of alarms taken from
 * the data block that sjr returns, with per-column settings in the lxe.lxg array and table-wide
 * settings in thd. Configuration arrives as hashtables keyed by numeric ids:
 * CreateAnimationInstances and CreateMultipleUsageInstances create the nested binding and style
 * objects, and SetValuesGeneric then writes into them, so it has to run after both. While
 * Commands.IsRunning is set, snx and sjs reconcile the selected row with the remembered alarm id
 * and group (sel, sem) and push the result into mdf through svt, while tjc is told the first
 * visible row, the alarm count and the number of visible rows. Touch input flows through sme, tmm,
 * tmn and tmd: hvc.ryl.rxd is switched on, up to four paint buffers in hvc.ryl.kzg are sized and
 * allocated, the scroll offsets in hvc.rws are shifted, and tlh releases the buffers and clears
 * rxd again.
 */
#pragma warning disable 0219, 0162
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
using System;
using System.Text;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
/// <summary>
/// Members used below but not declared in this class, such as Data, Bounds, kwe, hvc, rvb, bff,
/// hxq, sfw, kvr, sen, sel and sem, are inherited through the Rri base chain, and every method
/// marked override replaces a virtual or abstract member of that chain.
/// </summary>
public class Rrh : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rri, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
/// <summary>
/// Activate ignores both of its flags and only calls __init, so a newly built Rrh leaves the
/// constructor with its own fields reset and fresh child objects for thd, lxe, mdf and tjc; the
/// boolean that Activate returns is discarded here.
/// </summary>
public Rrh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
:base(GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
Activate(false, false, GlobalContext);
}
/// <summary>
/// The base __init runs first so inherited state is in place before this class's fields are set.
/// thb and thc start false so the first tlt call queries scd, and scd starts null until
/// SetValuesGeneric supplies an element call object, which tlt and sjs both call into.
/// </summary>
public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
base.__init(GlobalContext);
__GlobalContext f = (__GlobalContext) GlobalContext;
thb = (bool) false;
thc = (bool) false;
// Each child object is a new instance bound to the same global context, so configuration written
// later by SetValuesGeneric and CreateAnimationInstances lands on these instances and not on
// shared ones.
jdl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
scd = null;
thd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.The(GlobalContext);
lxe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Thg(GlobalContext);
mdf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Tip(GlobalContext);
tjc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rpc(GlobalContext);
}
/// <summary>
/// The copy is built by constructing a fresh Rrh, whose constructor has already run __init, and
/// then letting __MOVE overwrite its fields from this element, so no state survives from the fresh
/// instance except what __MOVE does not touch.
/// </summary>
public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rrh t = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rrh(GlobalContext);
t.__MOVE(this, GlobalContext);
return t;
}
/// <summary>
/// obj must be an Rrh, otherwise the cast throws InvalidCastException before anything is copied.
/// Fields whose types provide __getDeepCopy get independent copies, arrays go through
/// __ArrayCopy.__MOVE into this object's existing arrays, strings wrapped in __IecString are moved
/// into the existing instances, and the remaining fields are assigned directly; for reference types
/// among those, such as Data, Owner, hvc and scd, source and copy then refer to the same object.
/// </summary>
public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rrh object_contents = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rrh) obj;
this.Data = object_contents.Data;
this.StaticStateSet = object_contents.StaticStateSet;
this.IsEnabled = object_contents.IsEnabled;
this.LineWidth = object_contents.LineWidth;
this.Visualisation = object_contents.Visualisation;
this.LastIndex = object_contents.LastIndex;
this.Owner = object_contents.Owner;
// Position and Bounds are deep-copied, so changing the geometry of the copy does not move the
// source element.
this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) object_contents.Position.__getDeepCopy(GlobalContext);
this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) object_contents.Bounds.__getDeepCopy(GlobalContext);
this.bff = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam) object_contents.bff.__getDeepCopy(GlobalContext);
this.rvb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rvc) object_contents.rvb.__getDeepCopy(GlobalContext);
this.hxq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rzj) object_contents.hxq.__getDeepCopy(GlobalContext);
this.sbs = object_contents.sbs;
this.hvc = object_contents.hvc;
this.hwv = object_contents.hwv;
this.qbh = object_contents.qbh;
this.qbi = object_contents.qbi;
// __ArrayCopy.__MOVE receives the source array first and this object's array second, so sbt must
// already exist on the target, which the constructor's initialisation is relied on to provide.
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(object_contents.sbt, this.sbt, GlobalContext);
this.sbu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sbv) object_contents.sbu.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(object_contents.sdm, this.sdm, GlobalContext);
this.sdn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sdo) object_contents.sdn.__getDeepCopy(GlobalContext);
this.sdp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sdq) object_contents.sdp.__getDeepCopy(GlobalContext);
this.sdr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sds) object_contents.sdr.__getDeepCopy(GlobalContext);
this.sdt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sdu) object_contents.sdt.__getDeepCopy(GlobalContext);
this.sdv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sdw) object_contents.sdv.__getDeepCopy(GlobalContext);
this.sdz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sea) object_contents.sdz.__getDeepCopy(GlobalContext);
this.seb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sec) object_contents.seb.__getDeepCopy(GlobalContext);
this.lac = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Seg) object_contents.lac.__getDeepCopy(GlobalContext);
this.kzz = object_contents.kzz;
this.kwe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) object_contents.kwe.__getDeepCopy(GlobalContext);
this.sek = object_contents.sek;
this.sel = object_contents.sel;
// sem is moved into the existing instance rather than replaced, so any other holder of this
// element's sem object sees the new group too.
this.sem.__MOVE(object_contents.sem);
this.sen = object_contents.sen;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(object_contents.seo, this.seo, GlobalContext);
this.sep = object_contents.sep;
this.mgg = object_contents.mgg;
this.kvr = object_contents.kvr;
this.seq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText) object_contents.seq.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(object_contents.ser, this.ser, GlobalContext);
this.lbt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) object_contents.lbt.__getDeepCopy(GlobalContext);
this.lbu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) object_contents.lbu.__getDeepCopy(GlobalContext);
this.lbv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) object_contents.lbv.__getDeepCopy(GlobalContext);
this.ses = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) object_contents.ses.__getDeepCopy(GlobalContext);
this.iex = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) object_contents.iex.__getDeepCopy(GlobalContext);
this.lca = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) object_contents.lca.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(object_contents.@set, this.@set, GlobalContext);
this.iew = object_contents.iew;
this.idy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider) object_contents.idy.__getDeepCopy(GlobalContext);
this.iet = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hxw) object_contents.iet.__getDeepCopy(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(object_contents.seu, this.seu, GlobalContext);
this.sev = object_contents.sev;
this.sew = object_contents.sew;
this.sex = object_contents.sex;
this.sey = object_contents.sey;
this.sez = object_contents.sez;
this.sfa = object_contents.sfa;
this.sfb = object_contents.sfb;
this.sfc = object_contents.sfc;
// qjl and qjm are moved into the existing instances here, whereas SetValuesGeneric replaces them
// with new __IecString objects.
this.qjl.__MOVE(object_contents.qjl);
this.qjm.__MOVE(object_contents.qjm);
this.sfw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sfx) object_contents.sfw.__getDeepCopy(GlobalContext);
this.ldl = object_contents.ldl;
this.hfe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) object_contents.hfe.__getDeepCopy(GlobalContext);
this.hfl = object_contents.hfl;
this.hfm = object_contents.hfm;
this.hfv = object_contents.hfv;
// Copying thb and thc carries over the cached answer of tlt, so a copy whose source already
// finished the storage query does not call scd for it again.
this.thb = (bool) object_contents.thb;
this.thc = (bool) object_contents.thc;
this.jdl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) object_contents.jdl.__getDeepCopy(GlobalContext);
// scd is assigned without copying, so both elements route their ElementCall requests to the same
// call object.
this.scd = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall) object_contents.scd;
this.thd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.The) object_contents.thd.__getDeepCopy(GlobalContext);
this.lxe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Thg) object_contents.lxe.__getDeepCopy(GlobalContext);
this.mdf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Tip) object_contents.mdf.__getDeepCopy(GlobalContext);
this.tjc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rpc) object_contents.tjc.__getDeepCopy(GlobalContext);
}
/// <summary>
/// thb holds the last answer of tlt and thc marks that answer as final; once thc is true, tlt
/// returns thb without calling scd at all.
/// </summary>
public bool thb;
public bool thc;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement jdl;
/// <summary>
/// Element call object supplied through SetValuesGeneric; shr returns it, and tlt and sjs call
/// ElementCall on it with bff as the parameter block.
/// </summary>
public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall scd;
/// <summary>
/// Table settings: mdd and mde switch on the left and top header strips, ldm is the row height
/// returned by rvy and changed by rwc, leu the width of the left strip, ldn is what rwa returns and
/// thf what slz returns.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.The thd;
/// <summary>
/// lxg holds one Thh per column, indexed by the short column numbers passed to most overrides, and
/// jcu is the column count that ler reports; the loops in srr, spz, sjs and smg are bounded by ldl
/// instead.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Thg lxe;
/// <summary>
/// Selection target: svt writes client data, group, id, row and validity into it, while tlg, snx,
/// sjs and lqe read the id, group and row back. ktg and kth come back masked to 32 bits through lqg
/// and lhq, and ktp through soh.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Tip mdf;
/// <summary>
/// Receives the first visible row, alarm count and visible row count (rpq, rpu, lud) and supplies
/// flags such as rpt, rqb, rpo and rpv, which decide rwb and drive the sort handling in snx.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Rpc tjc;
/// <summary>
/// Error code and text as last given to SetErrorState and SetErrorText; both keep these initial
/// values until those methods are called.
/// </summary>
protected long hhk = (long)0;
protected string hhl = (string)"???";
/// <summary>
/// Applies configuration from a hashtable whose keys must be boxed long values: Hashtable compares
/// keys through Equals, and a boxed int with the same number does not equal a boxed long, so such a
/// key is silently skipped. Each id that is present writes one field; absent ids leave their field
/// unchanged.
/// </summary>
public virtual void SetValuesGeneric(System.Collections.Hashtable values){
object currentKey = null;
object value = null;
// All assignments share one try block, so the first value that fails its cast or conversion stops
// every later key from being applied; the catch prints the failing id, the value and the stack
// trace and does not rethrow, leaving earlier assignments in place.
try{
currentKey = (long)3096880908;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// A value under this id must implement IComplexElementCall or the cast throws; a null value is
// accepted and sets scd to null.
scd = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)value;
}
currentKey = (long)3058407015;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// A direct (bool) cast needs a boxed bool; a boxed int such as 1 throws InvalidCastException and
// ends the update here.
thd.mdd = (bool) value;
}
currentKey = (long)494008290;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
thd.mde = (bool) value;
}
currentKey = (long)3328509306;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// Convert.ToInt16 also accepts other numeric types and numeric strings, but throws
// OverflowException outside -32768..32767, for example for 40000, which ends the update at this
// id.
thd.ldm = Convert.ToInt16(value);
}
currentKey = (long)2550283346;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
thd.leu = Convert.ToInt16(value);
}
currentKey = (long)625533503;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
thd.ldn = Convert.ToInt16(value);
}
currentKey = (long)1728205397;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
thd.thf = (bool) value;
}
currentKey = (long)2702530833;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// The array from the hashtable becomes lxg itself rather than a copy, so its length decides which
// column indexes the column accessors below can use without an IndexOutOfRangeException.
lxe.lxg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Thh[])value;
}
currentKey = (long)1217457711;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
lxe.jcu = Convert.ToInt16(value);
}
currentKey = (long)1176519758;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// ktg and kth take any value that fits a long; lqg and lhq later return only their low 32 bits.
mdf.ktg = Convert.ToInt64(value);
}
currentKey = (long)1905889384;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
mdf.kth = Convert.ToInt64(value);
}
currentKey = (long)113939054;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
mdf.ktp = (bool) value;
}
currentKey = (long)1793206500;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// The binding gets its variable name and is then pointed back at this element. mdf.tiq must
// already exist, which CreateAnimationInstances arranges for this id; if it is null, the
// NullReferenceException is caught below and all later ids are skipped.
mdf.tiq.VariableName = (string) value;
mdf.tiq.OwningElement = this;
}
currentKey = (long)1516877715;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
mdf.tir.VariableName = (string) value;
// tir, ktr and ktt are linked through Element rather than OwningElement; like tiq they are created
// by CreateAnimationInstances for the same ids.
mdf.tir.Element = this;
}
currentKey = (long)211415998;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
mdf.ktr.VariableName = (string) value;
mdf.ktr.Element = this;
}
currentKey = (long)1384044013;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
mdf.ktt.VariableName = (string) value;
mdf.ktt.Element = this;
}
currentKey = (long)428520879;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// Every tjc text id also assigns this element to tjc.ea, so whichever of these ids is present
// links tjc back to the table.
tjc.rqr = (string) value;
tjc.ea = this;
}
currentKey = (long)2607059081;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rqs = (string) value;
tjc.ea = this;
}
currentKey = (long)3266827225;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rqt = (string) value;
tjc.ea = this;
}
currentKey = (long)3894972949;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rqu = (string) value;
tjc.ea = this;
}
currentKey = (long)1347137028;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// The nested tjc bindings rpi to rpm are created on demand by CreateAnimationInstances and receive
// both the string and this element here.
tjc.rpi.dy = (string) value;
tjc.rpi.ea = this;
}
currentKey = (long)4021273930;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rpj.dy = (string) value;
tjc.rpj.ea = this;
}
currentKey = (long)3938067046;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rpk.dy = (string) value;
tjc.rpk.ea = this;
}
currentKey = (long)4280204719;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rpl.dy = (string) value;
tjc.rpl.ea = this;
}
currentKey = (long)3852279139;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
tjc.rpm.dy = (string) value;
tjc.rpm.ea = this;
}
currentKey = (long)1482570235;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// These strings are wrapped in new __IecString instances, so the previous qjl, qjm, sfy and sgb
// objects are replaced rather than overwritten in place.
this.qjl = new __IecString((string)value);
}
currentKey = (long)3740455951;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
this.qjm = new __IecString((string)value);
}
currentKey = (long)1521930926;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
sfw.sfy = new __IecString((string)value);
}
currentKey = (long)4057817052;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
sfw.sfz = Convert.ToInt16(value);
}
currentKey = (long)1975773446;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
sfw.sga = Convert.ToInt16(value);
}
currentKey = (long)1663851261;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
sfw.sgb = new __IecString((string)value);
}
currentKey = (long)1270697658;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// sge and sgf must already exist; CreateAnimationInstances creates them for these ids and for two
// further ids each.
sfw.sgc.sge.dy = (string) value;
sfw.sgc.sge.ea = this;
}
currentKey = (long)2836870055;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
sfw.sgc.sgf.dy = (string) value;
sfw.sgc.sgf.ea = this;
}
currentKey = (long)1890135627;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// ldl bounds the column loops in srr, spz, sjs and smg, which visit column indexes up to ldl - 1,
// so it should not exceed the length of lxe.lxg.
ldl = Convert.ToInt16(value);
}
currentKey = (long)550940142;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// hfe is a separate point of this element and not Position, which the last five ids below write.
hfe.X = Convert.ToInt16(value);
}
currentKey = (long)1473355128;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfe.Y = Convert.ToInt16(value);
}
currentKey = (long)2340015797;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// hfl here is the TextStyle that CreateMultipleUsageInstances last created when any of these style
// ids was present; sns later draws the row numbers with hfl.Font.
hfl.Style = Convert.ToInt16(value);
}
currentKey = (long)2565699834;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Size = Convert.ToInt16(value);
}
currentKey = (long)4134387352;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Alignment = Convert.ToInt16(value);
}
currentKey = (long)1603690730;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Font.FaceName = new __IecString((string)value);
}
currentKey = (long)4253639993;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Font.Height = Convert.ToInt16(value);
}
currentKey = (long)2729990903;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Font.Style = Convert.ToInt64(value);
}
currentKey = (long)1213979116;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Font.Weight = Convert.ToInt64(value);
}
currentKey = (long)3488306084;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfl.Font.Color = Convert.ToInt64(value);
}
currentKey = (long)3560616238;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// hfm is created by CreateAnimationInstances when any of its five ids is present, so these writes
// reach that instance.
hfm.Effect.Movement.X = Convert.ToInt16(value);
}
currentKey = (long)2738717112;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfm.Effect.Movement.Y = Convert.ToInt16(value);
}
currentKey = (long)2277200375;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfm.Effect.Rotation = Convert.ToInt16(value);
}
currentKey = (long)1097714728;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfm.Effect.Scale = Convert.ToInt16(value);
}
currentKey = (long)2858320360;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfm.Effect.InteriorRotation = Convert.ToInt16(value);
}
currentKey = (long)2880254039;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// hfv is created by CreateAnimationInstances for these three ids, and ChangeMask takes a 32-bit
// conversion, unlike the 16-bit fields around it.
hfv.Source.IsEnabled = (bool) value;
}
currentKey = (long)2496894244;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfv.Source.IsFocused = (bool) value;
}
currentKey = (long)1992176533;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
hfv.ChangeMask = Convert.ToInt32(value);
}
currentKey = (long)1649127785;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
// Position gets the last five ids; X and Y and the three extra values are each converted to 16
// bits independently, so a missing id leaves that coordinate unchanged.
Position.X = Convert.ToInt16(value);
}
currentKey = (long)357335551;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
Position.Y = Convert.ToInt16(value);
}
currentKey = (long)2422045748;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
Position.Extra1 = Convert.ToInt16(value);
}
currentKey = (long)2134141914;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
Position.Extra2 = Convert.ToInt16(value);
}
currentKey = (long)3719097617;
if(values.ContainsKey(currentKey)){
value = values[currentKey];
Position.Extra3 = Convert.ToInt16(value);
}
} catch(Exception e) {
    // Only the id and value of the failing entry are reported; the assignments made before it stay
    // in effect.
    Console.WriteLine("Invalid assignment: id = " + currentKey + ", value = " + value);
    Console.WriteLine(e.StackTrace);
}
}
/// <summary>
/// Creates the binding and transform objects that SetValuesGeneric later writes into. Several ids
/// map to the same target, and only the null test decides, so an existing object from an earlier
/// call or from __init is kept together with its state and each target is created at most once per
/// call.
/// </summary>
public virtual void CreateAnimationInstances(System.Collections.Hashtable values, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
object currentKey = null;
try{
// This id also appears in SetValuesGeneric, which writes the variable name into the object created
// here; the two ids that follow create the same object for ids SetValuesGeneric does not handle.
currentKey = (long)1793206500;
if(values.ContainsKey(currentKey)){
if(null == mdf.tiq) {
    mdf.tiq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
}
}
currentKey = (long)3665394870;
if(values.ContainsKey(currentKey)){
if(null == mdf.tiq) {
    mdf.tiq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
}
}
currentKey = (long)2707886069;
if(values.ContainsKey(currentKey)){
if(null == mdf.tiq) {
    mdf.tiq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
}
}
currentKey = (long)1516877715;
if(values.ContainsKey(currentKey)){
if(null == mdf.tir) {
    mdf.tir = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)3201033568;
if(values.ContainsKey(currentKey)){
if(null == mdf.tir) {
    mdf.tir = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)211415998;
if(values.ContainsKey(currentKey)){
if(null == mdf.ktr) {
    mdf.ktr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)354240883;
if(values.ContainsKey(currentKey)){
if(null == mdf.ktr) {
    mdf.ktr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)1384044013;
if(values.ContainsKey(currentKey)){
if(null == mdf.ktt) {
    mdf.ktt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
}
}
currentKey = (long)1489629309;
if(values.ContainsKey(currentKey)){
if(null == mdf.ktt) {
    mdf.ktt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
}
}
currentKey = (long)1347137028;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpi) {
    tjc.rpi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)3993927103;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpi) {
    tjc.rpi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)4021273930;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpj) {
    tjc.rpj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)677126558;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpj) {
    tjc.rpj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)3938067046;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpk) {
    tjc.rpk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)6229956;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpk) {
    tjc.rpk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)4280204719;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpl) {
    tjc.rpl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)3904726836;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpl) {
    tjc.rpl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)3852279139;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpm) {
    tjc.rpm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
}
}
currentKey = (long)4012521715;
if(values.ContainsKey(currentKey)){
if(null == tjc.rpm) {
    tjc.rpm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
}
}
currentKey = (long)1270697658;
if(values.ContainsKey(currentKey)){
if(null == sfw.sgc.sge) {
    sfw.sgc.sge = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
}
}
currentKey = (long)1091201834;
if(values.ContainsKey(currentKey)){
if(null == sfw.sgc.sge) {
    sfw.sgc.sge = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
}
}
currentKey = (long)974395497;
if(values.ContainsKey(currentKey)){
if(null == sfw.sgc.sge) {
    sfw.sgc.sge = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
}
}
currentKey = (long)2836870055;
if(values.ContainsKey(currentKey)){
if(null == sfw.sgc.sgf) {
    sfw.sgc.sgf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
currentKey = (long)914042016;
if(values.ContainsKey(currentKey)){
if(null == sfw.sgc.sgf) {
    sfw.sgc.sgf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
}
}
// hfm is only created when missing; SetValuesGeneric then writes its Effect movement, rotation and
// scale for the same five ids.
currentKey = (long)3560616238;
if(values.ContainsKey(currentKey)){
if(null == hfm) {
    hfm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
}
}
currentKey = (long)2738717112;
if(values.ContainsKey(currentKey)){
if(null == hfm) {
    hfm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
}
}
currentKey = (long)2277200375;
if(values.ContainsKey(currentKey)){
if(null == hfm) {
    hfm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
}
}
currentKey = (long)1097714728;
if(values.ContainsKey(currentKey)){
if(null == hfm) {
    hfm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
}
}
currentKey = (long)2858320360;
if(values.ContainsKey(currentKey)){
if(null == hfm) {
    hfm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
}
}
currentKey = (long)2880254039;
if(values.ContainsKey(currentKey)){
if(null == hfv) {
    hfv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
}
}
currentKey = (long)2496894244;
if(values.ContainsKey(currentKey)){
if(null == hfv) {
    hfv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
}
}
currentKey = (long)1992176533;
if(values.ContainsKey(currentKey)){
if(null == hfv) {
    hfv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
}
}
} catch(Exception e) {
    // Unlike SetValuesGeneric, only the stack trace is printed here, without the id that failed.
    Console.WriteLine(e.StackTrace);
}
}
/// <summary>
/// Unlike CreateAnimationInstances, every present style id builds a new TextStyle with no null
/// test, so with several such ids the last one wins and any earlier hfl, including values
/// SetValuesGeneric wrote, is discarded; running it after SetValuesGeneric would therefore lose
/// those hfl values.
/// </summary>
public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
object currentKey = null;
try{
currentKey = (long)2340015797;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)2565699834;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)4134387352;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)1603690730;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)4253639993;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)2729990903;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)1213979116;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
currentKey = (long)3488306084;
if(values.ContainsKey(currentKey)){
hfl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
} catch(Exception e) {
    Console.WriteLine(e.StackTrace);
}
}
public void SetErrorState(long dwError){
hhk = dwError;
}
public void SetErrorText(string stError){
hhl = stError;
}
/// <summary>
/// Ignores both flags, resets all fields through __init and always returns false; the constructor
/// relies on it for the initial setup.
/// </summary>
public override bool Activate(bool dbh, bool baj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
this.__init(GlobalContext);
bool retValue = (bool)false;
return retValue;
}
/// <summary>
/// Always returns null, since result is never assigned anything else.
/// </summary>
public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Skl sle(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Skl retValue = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Skl result = null;
retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Skl)(result);
return retValue;
}
/// <summary>
/// Counts how many further rows fit: the element height is the Y distance between the bottom-left
/// and top-left corners of Bounds, the top strip's row height is removed when liq is true, and the
/// result is height / rvy - 1. Example: height 200 with the top strip and row height 20 gives (200
/// - 20) / 20 - 1 = 8. The division is integer, so a zero rvy throws DivideByZeroException.
/// </summary>
public virtual short tld(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short retValue = (short)0;
short rowCount = (short)0;
short height = (short)0;
height = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y - (Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
if(liq(GlobalContext)) {
    height = (short)(height - rvy(GlobalContext));
}
rowCount = (short)(height / rvy(GlobalContext) - (short)1);
retValue = (short)(rowCount);
return retValue;
}
/// <summary>
/// The column count comes straight from lxe.jcu as set by SetValuesGeneric; it is independent of
/// ldl.
/// </summary>
public override short ler(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
short columnCount = (short)0;
columnCount = (short)(lxe.jcu);
retValue = (short)(columnCount);
return retValue;
}
/// <summary>
/// The left strip is thd.leu wide, but when hvc.ryl.rxd is on and thd.mdd is off the width is 0;
/// lkt still reports the strip as shown in that case, so lou adds only the spacing.
/// </summary>
public override short ljh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
short rowHeaderWidth = (short)0;
rowHeaderWidth = (short)(thd.leu);
if((hvc.ryl.rxd) && (!thd.mdd)) {
    rowHeaderWidth = (short)0;
}
retValue = (short)(rowHeaderWidth);
return retValue;
}
/// <summary>
/// Reads the column's tif result; ldy is not range checked, so an index outside lxe.lxg throws
/// IndexOutOfRangeException, as in the other column accessors here.
/// </summary>
public override bool lmp(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
retValue = (bool)(lxe.lxg[(int)ldy].tif(GlobalContext));
return retValue;
}
/// <summary>
/// For every column 0 to ldl - 1, calls alv with this element on the column's tim binding whenever
/// it exists, and on tin and tio only when they exist and rrf returns true; smg applies the same
/// selection when it builds its checksum.
/// </summary>
public override void srr(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short index = (short)0;
index = (short)(int)(0);
while(!(index > (short)((short)(ldl - (short)1)))){
if(!((lxe.lxg[(int)index].tik.tim) == (f.Visuelembase.Constants2.NullObject))) {
    lxe.lxg[(int)index].tik.tim.alv(this, GlobalContext);
}
if((!((lxe.lxg[(int)index].tik.tin) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)index].tik.tin.rrf(GlobalContext))) {
    lxe.lxg[(int)index].tik.tin.alv(this, GlobalContext);
}
if((!((lxe.lxg[(int)index].tik.tio) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)index].tik.tio.rrf(GlobalContext))) {
    lxe.lxg[(int)index].tik.tio.alv(this, GlobalContext);
}
index++;
}}
/// <summary>
/// Counts how many rows starting at data row srm fit into height tnj: rvx heights are summed until
/// the total reaches tnj or the data runs out, and the row that crosses the limit is still counted.
/// Example: rows of 20, tnj 50 and ten rows available give totals 20, 40, 60, so 3 is returned.
/// When srm is at or past the row count the loop does not run and 0 comes back.
/// </summary>
public virtual short lrd(int srm, short tnj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
int rowCount = (int)0;
int row = (int)0;
short rowHeight = (short)0;
short totalHeight = (short)0;
short rowIndex = (short)0;
dataBlock = sjr(GlobalContext);
rowCount = (int)(dataBlock.sgt(GlobalContext));
row = (int)(srm);
rowIndex = (short)(0);
// The single & evaluates both conditions each pass; rvx always receives srm as the start row and
// rowIndex counted from 0.
while((row < rowCount) & (totalHeight < tnj)){
rowHeight = (short)(rvx(rowIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(srm), GlobalContext));
totalHeight = (short)(totalHeight + rowHeight);
row++;
rowIndex++;
}
retValue = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row - srm));
return retValue;
}
/// <summary>
/// Walks back from data row tnm towards row 0, subtracting each row's rvx height from position,
/// which starts at tnl, until position drops below tnk, and returns the row reached in lts;
/// hvc.ryl.ryt starts at tnn and shrinks by the same heights. Example: tnk 30, tnl 100, tnm 5, rows
/// 20 high gives positions 80, 60, 40, 20, so lts is 1 and ryt is tnn - 80.
/// </summary>
public virtual void lhz(int tnk, int tnl, int tnm, short tnn, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lts, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
int position = (int)0;
short rowHeight = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
// The single & evaluates msg even when multitouch is off; when either is false, or the block has
// no alarms, lts keeps its incoming value and ryt is untouched.
if((f.Visuelembase.IsMultiTouchEnabled(GlobalContext)) & (msg(GlobalContext))) {
dataBlock = sjr(GlobalContext);
if(((dataBlock) != (f.Visuelembase.Constants2.NullObject)) && (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext)))
{
hvc.ryl.ryt = tnn;
position = (int)(tnl);
lts.value = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(tnm));
while((lts.value > 0) & (tnk <= position)){
lts.value = (short)((short)(lts.value - (short)1));
rowHeight = (short)(rvx(0, lts.value, GlobalContext));
position = (int)(position - rowHeight);
hvc.ryl.ryt = (short)(hvc.ryl.ryt - rowHeight);
}}}}
/// <summary>
/// The left strip counts as shown when thd.mdd is set or when hvc.ryl.rxd is on; in the second case
/// ljh gives it zero width.
/// </summary>
public override bool lkt(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool showRowHeader = (bool)false;
showRowHeader = (bool)(thd.mdd);
if((hvc.ryl.rxd) && (!showRowHeader)) {
    showRowHeader = (bool)true;
}
retValue = (bool)(showRowHeader);
return retValue;
}
/// <summary>
/// The top strip counts as shown when thd.mde is set or when hvc exists with rxd on; hvc is tested
/// first so a missing hvc only falls back to thd.mde.
/// </summary>
public override bool liq(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
bool showColumnHeader = (bool)false;
showColumnHeader = (bool)(thd.mde);
if((((hvc) != (f.Visuelembase.Constants2.NullObject)) && (hvc.ryl.rxd)) && (!showColumnHeader)) {
    showColumnHeader = (bool)true;
}
retValue = (bool)(showColumnHeader);
return retValue;
}
/// <summary>
/// The result is !(Data present &amp;&amp; dwe) || !multitouch. Example: Data set, dwe true and
/// multitouch enabled gives false; turning off any one of the three gives true.
/// </summary>
public override bool lpu(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(!(((Data) != (f.Visuelembase.Constants2.NullObject)) && (Data.GlobalData.dwe)) || (!f.Visuelembase.IsMultiTouchEnabled(GlobalContext)));
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Returns the data block's sgt count, or 0 when sjr yields NullObject; snx treats 0 as an empty
/// table and clears the selection.
/// </summary>
public virtual int tle(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
int retValue = (int)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
if(!((dataBlock) == (f.Visuelembase.Constants2.NullObject))) {
    retValue = (int)(dataBlock.sgt(GlobalContext));
}
return retValue;
}
/// <summary>
/// Hands buffer slot tno of hvc.ryl.kzg to the scroll element with its handle, its bym and byn
/// flags and its bjq offset; ApplyBounds calls it for the same slots that tnh sizes and tmc
/// allocates.
/// </summary>
public virtual void lov(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg tma, short tno, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
tma.ccd((short)(tno), hvc.ryl.kzg[(int)tno].byd, hvc.ryl.kzg[(int)tno].bym, hvc.ryl.kzg[(int)tno].byn, hvc.ryl.kzg[(int)tno].bjq.vf, hvc.ryl.kzg[(int)tno].bjq.vg, GlobalContext);
}
/// <summary>
/// Captures the alarm to keep selected: sen is cleared first and set again only when an id was
/// found. It stops when rwb is true or sqb is -1; otherwise it prefers the id and group already in
/// mdf and falls back to the stub at row sqb. The id keeps only its low 16 bits, so 0x12345 becomes
/// 0x2345. The return value is always false.
/// </summary>
public virtual bool tlg(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmStub = null;
sen = (bool)(false);
if(rwb(GlobalContext)) {
    return retValue;
}
if((sqb(GlobalContext)) == ((short)-1)) {
    return retValue;
}
if(mdf.HasAlarmId(GlobalContext)) {
    sel = (int)(mdf.tis(GlobalContext) & (int)65535);
    if(mdf.HasAlarmGroup(GlobalContext)) {
    sem.__MOVE(mdf.GetAlarmGroup(GlobalContext));
    }
    sen = (bool)(true);
    return retValue;
}
dataBlock = sjr(GlobalContext);
if(!((dataBlock) == (f.Visuelembase.Constants2.NullObject))) {
    // The stub is asked for with row sqb and start row 0, so sqb is taken as an index into the
    // block rather than relative to the first visible row.
    alarmStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub((short)(sqb(GlobalContext)), (short)0, GlobalContext);
sel = (int)(alarmStub.GetID(GlobalContext) & 65535L);
sem.__MOVE(alarmStub.GetAlarmGroup(GlobalContext));
sen = (bool)(true);
}
return retValue;
}
/// <summary>
/// Column lwe receives a deep copy of column lwf, so later changes to either column do not reach
/// the other; with equal indexes the column is replaced by a copy of itself.
/// </summary>
public override void lks(short lwe, short lwf, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
lxe.lxg[(int)lwe] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Thh)(lxe.lxg[(int)lwf].__getDeepCopy(GlobalContext));
}
/// <summary>
/// The row height is thd.ldm, which SetValuesGeneric sets and rwc can change later; tld, rvx and
/// sns all scale by it.
/// </summary>
public override short rvy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
short rowHeight = (short)0;
rowHeight = (short)(thd.ldm);
retValue = (short)(rowHeight);
return retValue;
}
/// <summary>
/// A ktg of -1 comes back as 4294967295, so callers always receive a value in 0..4294967295.
/// </summary>
public override long lqg(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
long retValue = (long)0;
long value = (long)0;
value = (long)((mdf.ktg) & 4294967295L);
retValue = (long)((value) & 4294967295L);
return retValue;
}
/// <summary>
/// Leaves buffered scrolling: when hvc.ryl.rxd is on it releases buffer slots 0 to 3 from the paint
/// buffer and from Data.Timer, invalidates the content rectangle from tni(true) so it is repainted
/// directly, clears rxd and calls spk(false). tmn calls it before applying a drag, and sme calls it
/// on a bvg event.
/// </summary>
public virtual void tlh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short index = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget buffer = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
if((((hvc) != (f.Visuelembase.Constants2.NullObject)) && (hvc.ryl.rxd))) {
buffer = Data.PaintBuffer;
index = (short)(int)(0);
while(!(index > (short)((short)3))){
buffer.ReleaseBuffer(hvc.ryl.kzg[(int)index].byd, GlobalContext);
Data.Timer.Release(hvc.ryl.kzg[(int)index].byd, GlobalContext);
index++;
}
bounds = tni((bool)(true), GlobalContext);
spd(GlobalContext).Invalidate(bounds, GlobalContext);
hvc.ryl.rxd = (bool)false;
spk((bool)(false), GlobalContext);
}}
/// <summary>
/// Returns the tin binding's rre value only when tme accepts the column and tin exists with rrf
/// true; every other case gives false.
/// </summary>
public override bool spl(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
retValue = (bool)((bool)false);
if((tme(ldy, GlobalContext))) {
if((!((lxe.lxg[(int)ldy].tik.tin) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)ldy].tik.tin.rrf(GlobalContext))) {
    retValue = (bool)(lxe.lxg[(int)ldy].tik.tin.rre(GlobalContext));
}
}
return retValue;
}
/// <summary>
/// Draws the row-number background for each visible column. A row cell whose bottom reaches the
/// element bottom is clipped to it. The rows alternate colours through hxq.saf by line number. This
/// only happens when the f.Visuelembase.Commands.zl setting is off.
/// </summary>
public override void spz(long nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short index = (short)0;
short rowIndex = (short)0;
short line = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cell = null;
long color = (long)0;
short lineCount = (short)0;
// The base drawing runs first, so these row frames are painted over it.
base.spz(nb, GlobalContext);
if(!f.Visuelembase.Commands.IsRunning) {
// The loop below runs line from 0 to lineCount inclusive, so with the tld example of 8 it draws 9
// frames per visible column; rowIndex and line advance together.
lineCount = (short)(tld(GlobalContext));
// The same starting color goes to hxq.saf for every line, which chooses the frame colors from it,
// the line number and whether bff.DisplayOptions is set.
color = (long)((long)4294967295);
index = (short)(int)(0);
while(!(index > (short)((short)(ldl - (short)1))))
{
if((lmp(index, GlobalContext)))
{
rowIndex = (short)(int)(0);
for(line = (short)(int)(0); !(line > lineCount); line = (short)(line + (short)1))
{
cell = suc(rowIndex, index, (short)(int)(0), GlobalContext);
// Clipping also applies when the cell ends exactly on the element bottom. Example: cell bottom 310
// and Bounds bottom 300 moves both bottom corners to 300.
if(!((cell.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y < (Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y))
{
(cell.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y);
(cell.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y);
}
Data.GlobalData.ChartMath.DrawElementFrame(cell, 0, hxq.rzy(GlobalContext), hxq.saf(color, line, (!((bff.DisplayOptions) == (f.Visuelembase.Constants2.NullObject))), GlobalContext), Data, Data.PaintBuffer, GlobalContext);
rowIndex = (short)(rowIndex + (short)1);
}
}
index = (short)(index + (short)1);
}}
}
/// <summary>
/// The height of one displayed row is its line count times rvy. The count is 1 when the data block
/// has no alarms, else f.Visuelemsalarm.tgb for row kwk from start row ua, converted from an
/// unsigned byte. Example: 3 lines at row height 18 gives 54.
/// </summary>
public override short rvx(short kwk, short ua, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short retValue = (short)0;
short height = (short)0;
short lines = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
lines = (short)(int)(1);
if(((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext)) {
    lines = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(f.Visuelemsalarm.tgb(dataBlock, kwk, ua, GlobalContext)));
}
height = (short)(lines * rvy(GlobalContext));
retValue = (short)(height);
return retValue;
}
/// <summary>
/// Sets the row height used by rvy and everything built on it, and always returns false.
/// </summary>
public override bool rwc(short rvs, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
thd.ldm = (short)(rvs);
return retValue;
}
/// <summary>
/// Gives the pixel offset of data row tnp below the first visible row: the rvx heights of the rows
/// from the first visible one up to tnp - 1 are summed, the first of them adjusted by
/// hvc.ryl.kyv.vg; with a negative tml the row tnp itself is included with height -tml. Example:
/// first row 10, tnp 13, tml 5, rows 20 high, kyv.vg -4 gives 16 + 20 + 20 = 56. Otherwise
/// hvc.rws.kys is returned.
/// </summary>
public virtual int tlk(int tnp, short tml, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
int retValue = (int)0;
short rowIndex = (short)0;
short rowHeight = (short)0;
short offset = (short)0;
int row = (int)0;
int lastRow = (int)0;
if(tnp > rvb.__getFirstVisibleRow2(GlobalContext)) {
    if(tml < 0) {
        lastRow = (int)(tnp);
    } else {
        lastRow = (int)(tnp - (int)1);
    }
    rowIndex = (short)(int)(0);
    for(row = (int)(rvb.__getFirstVisibleRow2(GlobalContext)); !(row > lastRow); row = (int)(row + (int)1))
    {
    if((tml < 0) & (row == lastRow))
    {
        rowHeight = (short)(-tml);
    } else {
        rowHeight = (short)(rvx(rowIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(rvb.__getFirstVisibleRow2(GlobalContext)), GlobalContext));
        if(row == rvb.__getFirstVisibleRow2(GlobalContext))
        {
            rowHeight = (short)(rowHeight + hvc.ryl.kyv.vg);
        }}
    offset = (short)(offset + rowHeight);
    rowIndex = (short)(rowIndex + (short)1);
}
retValue = (int)(offset);
} else {
    retValue = (int)(hvc.rws.kys);
}
return retValue;
}
/// <summary>
/// Always returns (1, 1); lou adds it as the spacing after each header strip.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lms(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
retValue.X = (short) ((short)1);
retValue.Y = (short) ((short)1);
return retValue;
}
/// <summary>
/// Asks column ldy for the cell rectangle of row kwk, passing the row height, the data block, the
/// first visible row and the left X of kwe; tfw is forwarded unchanged, with spz passing 0 and sns
/// passing 2.
/// </summary>
public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots suc(short kwk, short ldy, short tfw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retValue = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
retValue = lxe.lxg[(int)ldy].tie(kwk, (short)thd.ldm, (bool)true, dataBlock, (short)rvb.__getFirstVisibleRow(GlobalContext), (short)((kwe.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X), (short)tfw, GlobalContext);
return retValue;
}
/// <summary>
/// Counts the shown columns from lwp on until their lmw widths add up to more than tnq, including
/// the column that crosses the limit; hidden columns are skipped and not counted. Example: widths
/// of 100 and tnq 250 give totals 100, 200, 300, so 3 is returned.
/// </summary>
public virtual short lni(short lwp, short tnq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
short column = (short)0;
short columnCount = (short)0;
short totalWidth = (short)0;
columnCount = (short)(ler(GlobalContext));
for(column = (short)(lwp); !(column > columnCount - 1); column = (short)(column + (short)1))
{
if((lgt(column, GlobalContext)))
{
totalWidth = (short)(totalWidth + lmw(column, GlobalContext));
retValue = (short)(retValue + (short)1);
if(totalWidth > tnq) {
    break;
}}
}
return retValue;
}
/// <summary>
/// Finishes drawing into buffer slot swh: the saved draw context is restored through fzb, byh
/// receives the slot handle and the chart buffers are cleared, and with hvc.ryl.ryo set byi also
/// gets the value ApplyBounds stored in ryn plus the slot geometry. sns brackets its corner drawing
/// between shp and this call for slot 3.
/// </summary>
public override void spj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, short swh, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
if((((!((qp) == (f.Visuelembase.Constants2.NullObject))) && (!((hvc) == (f.Visuelembase.Constants2.NullObject)))) && (hvc.ryl.rxd))) {
fzb(qp, GlobalContext);
qp.byh(hvc.ryl.kzg[(int)swh].byd, GlobalContext);
Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
if(hvc.ryl.ryo) {
    qp.byi(hvc.ryl.ryn, (short)(swh), hvc.ryl.kzg[(int)swh].byd, hvc.ryl.kzg[(int)swh].bym, hvc.ryl.kzg[(int)swh].byn, hvc.ryl.kzg[(int)swh].bjq.vf, hvc.ryl.kzg[(int)swh].bjq.vg, GlobalContext);
}}
}
/// <summary>
/// Forwards tjc.rpn unchanged.
/// </summary>
public override bool ssk(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(tjc.rpn(GlobalContext));
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Returns the column caption array itself, which sjs replaces with a translated caption while
/// running.
/// </summary>
public override char[] srf(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
char[] retValue = null;
retValue = (char[])(lxe.lxg[(int)ldy].mcr.mct);
return retValue;
}
/// <summary>
/// Always true; ssl, snu and sru answer the same way.
/// </summary>
public override bool sra(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(true);
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Returns scd as last set by SetValuesGeneric or __MOVE, possibly null.
/// </summary>
public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall shr(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.VisuGenerated.IComplexElementCall retValue = null;
PELTELOR.ElreVia.VisuGenerated.IComplexElementCall elementCall = null;
elementCall = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)(this.scd);
retValue = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)(elementCall);
return retValue;
}
/// <summary>
/// Passes the client data and this element's hvc to the column, so the column works with the same
/// scroll state as the table.
/// </summary>
public override void ley(short ldy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
lxe.lxg[(int)ldy].SetClientData(qo, hvc, GlobalContext);
}
public override short lse(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
retValue = (short)(lxe.lxg[(int)ldy].mcu);
return retValue;
}
/// <summary>
/// Measures the gaps between the outer Bounds and the inner kwe region: TopLeft holds the left and
/// top insets, BottomRight the right and bottom insets. With tgd both regions go through
/// GetRegionOffset first, otherwise deep copies are used. Example: Bounds (0,0)-(200,100) and kwe
/// (2,3)-(197,98) give TopLeft (2,3) and BottomRight (3,2).
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lpa(bool tgd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots outer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots inner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
if(tgd) {
    outer = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
inner = Data.GlobalData.ChartMath.GetRegionOffset(kwe, GlobalContext);
} else {
    outer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext));
inner = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(kwe.__getDeepCopy(GlobalContext));
}
(retValue.TopLeft).X = (short)((inner.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X - (outer.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
(retValue.TopLeft).Y = (short)((inner.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y - (outer.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
(retValue.BottomRight).X = (short)((outer.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).X - (inner.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).X);
(retValue.BottomRight).Y = (short)((outer.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y - (inner.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y);
return retValue;
}
/// <summary>
/// tgd is ignored; the result is (1, 1) except for kvr 8, 9 or 10, where the point is returned as
/// freshly constructed with no offset set.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lqc(bool tgd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
if(!((kvr == 8) || (kvr == 9) || (kvr == 10))) {
    retValue.X = (short) ((short)1);
    retValue.Y = (short) ((short)1);
}
return retValue;
}
/// <summary>
/// Computes the cell area: starts from tni, shifts TopLeft by lqc, then moves it right past the
/// left strip plus spacing when lkt is true and down past the top strip plus spacing when liq is
/// true. Example without tgd: tni top-left (10,10), lqc (1,1), strip width 40, row height 20 and
/// spacing (1,1) give (52,32). BottomRight stays as tni returned it.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lou(bool tgd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint spacing = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(tni(tgd, GlobalContext));
retValue.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(f.Visuelembase.AddPoints(retValue.TopLeft, lqc(tgd, GlobalContext), GlobalContext));
spacing = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(lms(GlobalContext));
if(lkt(GlobalContext)) {
if(tgd) {
    // With tgd the strip sizes are converted through ForwardIndex and ForwardCount, so they match
    // the already transformed rectangle from tni.
    retValue.TopLeft.X = (short)(retValue.TopLeft.X + Data.GlobalData.ChartMath.ForwardIndex(ljh(GlobalContext), GlobalContext));
} else {
    retValue.TopLeft.X = (short)(retValue.TopLeft.X + ljh(GlobalContext));
}
retValue.TopLeft.X = (short)(retValue.TopLeft.X + spacing.X);
}
if(liq(GlobalContext)) {
if(tgd) {
    retValue.TopLeft.Y = (short)(retValue.TopLeft.Y + Data.GlobalData.ChartMath.ForwardCount(rvy(GlobalContext), GlobalContext));
} else {
    retValue.TopLeft.Y = (short)(retValue.TopLeft.Y + rvy(GlobalContext));
}
retValue.TopLeft.Y = (short)(retValue.TopLeft.Y + spacing.Y);
}
return retValue;
}
/// <summary>
/// Pushes the selection for data row sod into mdf. A negative sod sends id 0, the __lit0 group and
/// valid false. Otherwise the row relative to the first visible row is looked up; when rwb is true
/// and that row is negative, or no stub is found, the same empty values go out with valid false,
/// else the stub's low 16-bit id and its group. Example: first visible row 20 and sod 23 look up
/// relative row 3.
/// </summary>
public override void svt(int sod, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alarmGroup = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
int alarmId = (int)0;
bool valid = (bool)false;
short rowIndex = (short)0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmStub = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
valid = (bool)(0 <= sod);
if(valid) {
    rowIndex = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sod - rvb.__getFirstVisibleRow2(GlobalContext)));
if((rwb(GlobalContext)) & (rowIndex < 0))
{
alarmId = (int)(0);
alarmGroup.__MOVE(__GlobalContext.__lit0);
valid = (bool)(false);
} else {
alarmStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(rowIndex, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext);
if((f.Visuelembase.Constants2.NullObject) == (alarmStub))
{
alarmId = (int)(0);
alarmGroup.__MOVE(__GlobalContext.__lit0);
valid = (bool)(false);
}
else {
alarmId = (int)(alarmStub.GetID(GlobalContext) & 65535L);
alarmGroup.__MOVE(alarmStub.GetAlarmGroup(GlobalContext));
}}
} else {
alarmId = (int)(0);
alarmGroup.__MOVE(__GlobalContext.__lit0);
}
// mdf always receives client data, group, id, row and validity, in this order, whichever branch
// was taken.
mdf.SetClientData(Data, GlobalContext);
mdf.SetAlarmGroup(alarmGroup, GlobalContext);
mdf.SetAlarmId((int)(alarmId), GlobalContext);
mdf.SetRow(sod, GlobalContext);
mdf.SetValid(valid, GlobalContext);
}
/// <summary>
/// Sets up drawing into a buffer slot while hvc.ryl.rxd is on: the current draw context is saved in
/// hvc.ryl.kze, an origin is chosen from the sqo rectangle or from kwe according to tnr, and a
/// transform shifting by minus that origin plus (vf, vg) is installed. tnr 0 uses sqo for both
/// axes, 3 uses kwe for both, 1 and 2 mix them, and any other value leaves the origin at 0.
/// </summary>
public virtual void fzj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, short vf, short vg, short tnr, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement transform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
short originX = (short)0;
short originY = (short)0;
if((((hvc) != (f.Visuelembase.Constants2.NullObject)) && (hvc.ryl.rxd))) {
hvc.ryl.kze = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(sqo(GlobalContext).__getDeepCopy(GlobalContext));
if(tnr == 0) {
originX = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
originY = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
} else if(tnr == 1) {
originX = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
originY = (short)((kwe.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
} else if(tnr == 2) {
originX = (short)((kwe.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
originY = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
} else if(tnr == 3) {
originX = (short)((kwe.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
originY = (short)((kwe.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
}
transform.SetWithDivisors(-hvc.ryl.kze.auv(originX, GlobalContext) + vf, -hvc.ryl.kze.auu(originY, GlobalContext) + vg, (float)hvc.ryl.kze.dpd, (float)hvc.ryl.kze.dpe, (float)hvc.ryl.kze.dpk, (float)hvc.ryl.kze.dpl, GlobalContext);
Data.GlobalData.ChartMath.CloneSummary(transform, GlobalContext);
}
// This runs even when rxd is off; fzb makes the matching cgb(false) call.
if((f.Visuelembase.IsMultiTouchEnabled(GlobalContext)) & (f.Visuelembase.ClientScrollsByTouch(Data, GlobalContext)))
{
Data.GlobalData.ChartMath.cgb((bool)true, GlobalContext);
}}
/// <summary>
/// Settles thb once: the first call sends bff with CallType rti; StorageOnPlcDetermination 0 fixes
/// thb true, 1 triggers a second call with rtj and takes ExistsAlarmStorageOnPlc, and any other
/// value leaves thc false so the query repeats on the next call. scd must be set, since it is
/// called without a check.
/// </summary>
public virtual bool tlt(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
if(!thc) {
bff.CallType = f.Visuelemsalarm.Qfk.rti;
scd.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this), Visualisation, (object) bff, GlobalContext);
if(bff.StorageOnPlcDetermination == 0) {
    thb = (bool)true;
thc = (bool)true;
} else if(bff.StorageOnPlcDetermination == 1) {
bff.CallType = f.Visuelemsalarm.Qfk.rtj;
scd.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this), Visualisation, (object) bff, GlobalContext);
thb = (bool)(bff.ExistsAlarmStorageOnPlc);
thc = (bool)true;
}}
retValue = (bool)(thb);
return retValue;
}
/// <summary>
/// Returns the column's mcw flag as stored, with no further checks.
/// </summary>
public override bool llq(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
retValue = (bool)(lxe.lxg[(int)ldy].mcw);
return retValue;
}
public override bool ssl(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(true);
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Returns the column's lzs flag, which llc sets and lni and the column loops use to skip hidden
/// columns.
/// </summary>
public override bool lgt(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
retValue = (bool)(lxe.lxg[(int)ldy].lzs);
return retValue;
}
/// <summary>
/// In the mode set by f.Visuelembase.Commands.zl, it first restores a stored selection, then keeps the
/// selected row inside the visible range. The row only moves, through svt, when it had to be
/// clamped and the clamped offset is still a valid index.
/// </summary>
public override void sjs(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short visibleRows = (short)0;
int alarmCount = (int)0;
int row = (int)0;
int lastVisibleRow = (int)0;
bool clamped = (bool)false;
short rowOffset = (short)0;
PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator translator = null;
short column = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts texts = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
if(f.Visuelembase.Commands.IsRunning) {
// visibleRows is also passed to tjc.lud further down, so it is taken once before the selection
// logic.
visibleRows = (short)(snw(GlobalContext));
// A selection captured by tlg is restored first through lqe, so the clamping below works on the
// restored row.
if(sen) {
    lqe(GlobalContext);
}
if((0 <= sqb(GlobalContext)) & (!(rvb.sbb(GlobalContext) == rvb.__getFirstVisibleRow2(GlobalContext))) & (!hvc.ryl.rxd))
{
if(mdf.kug(GlobalContext)) {
    row = (int)(mdf.GetRow(GlobalContext));
} else {
row = (int)(rvb.sbb(GlobalContext) + sqb(GlobalContext));
}
// Example: first visible row 10 and 5 visible rows allow rows 10 to 14; row 17 becomes 14 and is
// marked clamped, while row 12 is left alone and svt is not called for it.
lastVisibleRow = (int)(rvb.__getFirstVisibleRow2(GlobalContext) + visibleRows - (int)1);
if(row < rvb.__getFirstVisibleRow2(GlobalContext)) {
row = (int)((rvb.__getFirstVisibleRow2(GlobalContext)));
clamped = (bool)(true);
} else {
if(lastVisibleRow < row) {
    row = (int)(lastVisibleRow);
clamped = (bool)(true);
}}
rowOffset = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row - rvb.__getFirstVisibleRow2(GlobalContext)));
// The clamped row is checked as an offset from the first visible row, so svt runs only when the
// data block has an entry there.
if((clamped) & (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2)(dataBlock)).IsValidIndex(rowOffset, (short)(rvb.__getFirstVisibleRow(GlobalContext)), GlobalContext)))
{
svt(row, GlobalContext);
}
}
if(!(rvb.sbb(GlobalContext) == rvb.__getFirstVisibleRow2(GlobalContext))) {
tjc.rpq(rvb.__getFirstVisibleRow2(GlobalContext), GlobalContext);
}
alarmCount = (int)(tle(GlobalContext));
tjc.rpu(alarmCount, GlobalContext);
tjc.lud(visibleRows, GlobalContext);
translator = Visualisation.GetTranslator(GlobalContext);
column = (short)(rvb.sbj(GlobalContext));
// For each shown column from rvb.sbj to ldl - 1 with a non-empty text id in mcr.jcx, the
// translator fills texts, and its Caption replaces mcr.mct; a caption equal to NullObject keeps
// the old one.
while(!(column > (short)((short)(ldl - (short)1))))
{
if((lmp(column, GlobalContext)))
{
textId.__MOVE(lxe.lxg[(int)column].mcr.jcx);
if(0 < PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(textId))
{
translator.GetLanguageText((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts)texts, (PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts) null, Visualisation.GetNamespace(GlobalContext), textId.value, (char[]) null, GlobalContext);
if(!((texts.Caption) == (f.Visuelembase.Constants2.NullObject))) {
lxe.lxg[(int)column].mcr.mct = (char[])(texts.Caption);
}
}
}
column = (short)(column + (short)1);
}}
if(f.Visuelembase.Commands.IsRunning) {
// Both requests use CallType rtq, first with FlagShortA 1 and then 2, on the same bff; a changed
// bff.Timestamp is stored as its low 32 bits and sex is reset to -1.
if((rwb(GlobalContext)) | (sev)) {
bff.FlagShortA = (short)(1);
bff.CallType = f.Visuelemsalarm.Qfk.rtq;
shr(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this), Visualisation, (object) bff, GlobalContext);
bff.FlagShortA = (short)(2);
bff.CallType = f.Visuelemsalarm.Qfk.rtq;
shr(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this), Visualisation, (object) bff, GlobalContext);
if(!(sey == bff.Timestamp)) {
    sey = (long)(bff.Timestamp & 4294967295L);
sex = (int)(-1);
}}
}}
/// <summary>
/// Returns early, with hvc.ryl.ryn set to -1 when hvc exists, when f.Visuelembase.lws accepts this
/// element or msg is false. Otherwise, when bki is a Ceg, it registers the tni(true) rectangle
/// through cce and keeps the result in ryn, passes the client area, content size and negated
/// rvb.saq position to bki.bjz, updates the Ceg through lgo and, while buffered scrolling is on,
/// hands it each allocated buffer slot. Always returns false.
/// </summary>
public virtual bool ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch bki, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dwk scrollInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dwk(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg scrollElement = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint contentSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint border = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
bool savedScrolling = (bool)false;
if(((f.Visuelembase.lws(this, GlobalContext)) || (!msg(GlobalContext)))) {
    if(!((hvc) == (f.Visuelembase.Constants2.NullObject))) {
        hvc.ryl.ryn = (int)(-1);
}
return retValue;
}
if(!((hvc) == (f.Visuelembase.Constants2.NullObject))) {
bounds = tni((bool)(true), GlobalContext);
if((scrollElement = bki as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg)  != null)
{
(bounds.BottomRight).Y = (short)((bounds.BottomRight).Y + (short)1);
(bounds.BottomRight).X = (short)((bounds.BottomRight).X + (short)1);
// A result of -1 from cce stops the method before bki.bjz is called, leaving ryn at -1.
hvc.ryl.ryn = scrollElement.cce((long)1, bounds, (bool)(false), GlobalContext);
if(hvc.ryl.ryn == ((int)-1)) {
    return retValue;
}
scrollInfo.bjq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(rvb.saq(GlobalContext));
(scrollInfo.bjq).vf = (short)((short)((scrollInfo.bjq).vf * (short)-1));
(scrollInfo.bjq).vg = (short)((short)((scrollInfo.bjq).vg * (short)-1));
scrollInfo.bjv = (float)(1);
clientArea = lou((bool)(false), GlobalContext);
frame = lpa((bool)(false), GlobalContext);
border = lqc((bool)(false), GlobalContext);
// When rwu is set, rxd is forced on while tnd measures the content between spk(true) and
// spk(false), and its previous value is put back afterwards under the same condition.
if(hvc.rws.rwu) {
    savedScrolling = (bool)(hvc.ryl.rxd);
hvc.ryl.rxd = (bool)(true);
}
spk((bool)(true), GlobalContext);
contentSize = tnd(GlobalContext);
spk((bool)(false), GlobalContext);
if(hvc.rws.rwu) {
    hvc.ryl.rxd = (bool)(savedScrolling);
}
// The content size is reduced by both insets from lpa and by the lqc border. Example: content
// width 600, insets 2 and 3 and border 1 leave 594.
contentSize.X = (short)(contentSize.X - (frame.TopLeft).X - (frame.BottomRight).X - border.X);
contentSize.Y = (short)(contentSize.Y - (frame.TopLeft).Y - (frame.BottomRight).Y - border.Y);
bki.bjz(clientArea, contentSize, scrollInfo, GlobalContext);
lgo(scrollElement, GlobalContext);
if(hvc.ryl.rxd) {
    lov(scrollElement, (short) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)0)), GlobalContext);
if(liq(GlobalContext)) {
    lov(scrollElement, (short) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)1)), GlobalContext);
}
if(lkt(GlobalContext)) {
    lov(scrollElement, (short) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)2)), GlobalContext);
}
if((liq(GlobalContext)) && (lkt(GlobalContext))) {
    lov(scrollElement, (short) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)3)), GlobalContext);
}
}}
}
return retValue;
}
/// <summary>
/// Forwards vf to the column's luz and returns its answer.
/// </summary>
public override bool lph(short ldy, short vf, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
retValue = (bool)(lxe.lxg[(int)ldy].luz((short)(vf), GlobalContext));
return retValue;
}
/// <summary>
/// Takes a handle from Data.Timer for each needed slot and creates a paint buffer of the size tnh
/// stored there: slot 0 always, slot 1 with the top strip, slot 2 with the left strip, slot 3 with
/// both. tnh has to run first, as tmm arranges, and tlh later releases slots 0 to 3 through the
/// same two objects.
/// </summary>
public virtual void tmc(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
hvc.ryl.kzg[(int)0].byd = Data.Timer.Allocate(GlobalContext);
Data.PaintBuffer.CreateBuffer(hvc.ryl.kzg[(int)0].byd, (hvc.ryl.kzg[(int)0].size.vf), (hvc.ryl.kzg[(int)0].size.vg), (long)1, GlobalContext);
if(liq(GlobalContext)) {
hvc.ryl.kzg[(int)1].byd = Data.Timer.Allocate(GlobalContext);
Data.PaintBuffer.CreateBuffer(hvc.ryl.kzg[(int)1].byd, (hvc.ryl.kzg[(int)1].size.vf), (hvc.ryl.kzg[(int)1].size.vg), (long)1, GlobalContext);
}
if(lkt(GlobalContext)) {
hvc.ryl.kzg[(int)2].byd = Data.Timer.Allocate(GlobalContext);
Data.PaintBuffer.CreateBuffer(hvc.ryl.kzg[(int)2].byd, (hvc.ryl.kzg[(int)2].size.vf), (hvc.ryl.kzg[(int)2].size.vg), (long)1, GlobalContext);
}
if((liq(GlobalContext)) && (lkt(GlobalContext))) {
hvc.ryl.kzg[(int)3].byd = Data.Timer.Allocate(GlobalContext);
Data.PaintBuffer.CreateBuffer(hvc.ryl.kzg[(int)3].byd, (hvc.ryl.kzg[(int)3].size.vf), (hvc.ryl.kzg[(int)3].size.vg), (long)1, GlobalContext);
}}
/// <summary>
/// Forwards to the column together with the current liq answer, so the column knows whether the top
/// strip is shown.
/// </summary>
public override short lsd(short ldy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tfy, short tfz, short sat, short lej, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper sow, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
retValue = (short)(lxe.lxg[(int)ldy].lvc(liq(GlobalContext), tfy, tfz, sat, lej, sow, GlobalContext));
return retValue;
}
public override bool snu(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(true);
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Builds a checksum over the bindings of shown columns from rvb.sbj to ldl - 1 by feeding each cs
/// value to VisuFctAddChecksum and masking to 32 bits after every step; tim counts whenever it
/// exists, tin and tio only when rrf is true. With no qualifying binding the result stays 0.
/// </summary>
public override long smg(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
long retValue = (long)0;
short index = (short)0;
retValue = (long)0;
index = (short)(rvb.sbj(GlobalContext));
while(!(index > (short)((short)(ldl - (short)1))))
{
if(lmp(index, GlobalContext))
{
if(!(lxe.lxg[(int)index].tik.tim == (f.Visuelembase.Constants2.NullObject)))
{
retValue = (long)(f.Visuelembase.VisuFctAddChecksum(retValue, lxe.lxg[(int)index].tik.tim.cs(GlobalContext), GlobalContext) & 4294967295L);
}
if(((!(lxe.lxg[(int)index].tik.tin == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)index].tik.tin.rrf(GlobalContext))))
{
retValue = (long)(f.Visuelembase.VisuFctAddChecksum(retValue, lxe.lxg[(int)index].tik.tin.cs(GlobalContext), GlobalContext) & 4294967295L);
}
if(((!(lxe.lxg[(int)index].tik.tio == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)index].tik.tio.rrf(GlobalContext))))
{
retValue = (long)(f.Visuelembase.VisuFctAddChecksum(retValue, lxe.lxg[(int)index].tik.tio.cs(GlobalContext), GlobalContext) & 4294967295L);
}
}
index = (short)(index + (short)1);
}return retValue;
}
/// <summary>
/// Like liq, the top strip height becomes 0 when rxd is on and thd.mde is off.
/// </summary>
public override short sho(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short retValue = (short)0;
short rowHeight = (short)0;
rowHeight = (short)(rvy(GlobalContext));
if((((hvc) != (f.Visuelembase.Constants2.NullObject)) && (hvc.ryl.rxd)) && (!thd.mde)) {
    rowHeight = (short)0;
}
retValue = (short)(rowHeight);
return retValue;
}
/// <summary>
/// Applies a drag delta: fyr is deep-copied first so the caller's point is not changed, then kyr
/// and kys grow by the delta but never below 0, so kyr 5 with delta -12 becomes 0. The new offsets
/// go to svs between spk(true) and spk(false), with rvb updated through sal before and sbn after.
/// </summary>
public virtual void tmd(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fyr, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
fyr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(fyr.__getDeepCopy(GlobalContext));
if(!((hvc) == (f.Visuelembase.Constants2.NullObject))) {
hvc.rws.kyr = Math.Max(0, hvc.rws.kyr + fyr.X);
hvc.rws.kys = Math.Max(0, hvc.rws.kys + fyr.Y);
rvb.sal(GlobalContext);
spk((bool)(true), GlobalContext);
svs(hvc.rws.kyr, hvc.rws.kys, GlobalContext);
rvb.sbn(hvc.ryd, sro(GlobalContext), GlobalContext);
spk((bool)(false), GlobalContext);
}}
/// <summary>
/// Forwards tjc.rps unchanged.
/// </summary>
public override bool smf(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(tjc.rps(GlobalContext));
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Restores the draw context that fzj saved in hvc.ryl.kze, and with touch scrolling ends the
/// cgb(true) state set there.
/// </summary>
public virtual void fzb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
if((((hvc) != (f.Visuelembase.Constants2.NullObject)) && (hvc.ryl.rxd))) {
Data.GlobalData.ChartMath.CloneSummary(hvc.ryl.kze, GlobalContext);
}
if((f.Visuelembase.IsMultiTouchEnabled(GlobalContext)) & (f.Visuelembase.ClientScrollsByTouch(Data, GlobalContext))) {
Data.GlobalData.ChartMath.cgb((bool)false, GlobalContext);
}}
/// <summary>
/// A column is enabled unless its tim binding exists with bpq true and GetValue false; with no tim,
/// or bpq false, it counts as enabled. spl, soq, sou and smd all test it first.
/// </summary>
public virtual bool tme(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
retValue = (bool)((bool)false);
if((!((lxe.lxg[(int)ldy].tik.tim) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)ldy].tik.tim.bpq(GlobalContext))) {
if(lxe.lxg[(int)ldy].tik.tim.GetValue(GlobalContext)) {
    retValue = (bool)(true);
}
} else {
retValue = (bool)(true);
}
return retValue;
}
public override void Deactivate(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
}
/// <summary>
/// tjc receives the current Data before rpz runs; ssd does the same before rqa.
/// </summary>
public override void sjp(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
tjc.SetClientData(Data, GlobalContext);
tjc.rpz(GlobalContext);
}
/// <summary>
/// The scroll element gets the transformed cell area from lou(true).
/// </summary>
public virtual void lgo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ceg tma, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
tma.ceh(lou((bool)(true), GlobalContext), (bool)(false), GlobalContext);
}
/// <summary>
/// Returns a deep copy of the column rectangle, so the caller can change it without touching the
/// column; tmp does the same.
/// </summary>
public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ssj(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(lxe.lxg[(int)ldy].thy(GlobalContext).__getDeepCopy(GlobalContext));
return retValue;
}
/// <summary>
/// Splits pixel offsets into first visible position and remainder: ssv turns lvo into a column
/// position and offset for rvb.sbe and rvw, then sig turns lwa into a row position and offset for
/// __setFirstVisibleRow2 and rwe.
/// </summary>
public override void svs(int lvo, int lwa, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short position = (short)0;
short offset = (short)0;
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnPosition = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnOffset = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
{
this.ssv((int)(lvo), columnPosition, columnOffset, GlobalContext);
position = (short)(columnPosition.value);
offset = (short)(columnOffset.value);
}rvb.sbe(position, GlobalContext);
rvw(offset, GlobalContext);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowPosition = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowOffset = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
{
this.sig((int)(lwa), rowPosition, rowOffset, GlobalContext);
position = (short)(rowPosition.value);
offset = (short)(rowOffset.value);
}rvb.__setFirstVisibleRow2(position, GlobalContext);
rwe(offset, GlobalContext);
}
public override void ssd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
tjc.SetClientData(Data, GlobalContext);
tjc.rqa(GlobalContext);
}
public override bool soq(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
retValue = (bool)((bool)false);
if((tme(ldy, GlobalContext))) {
if((!((lxe.lxg[(int)ldy].tik.tio) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)ldy].tik.tio.rrf(GlobalContext))) {
    retValue = (bool)(lxe.lxg[(int)ldy].tik.tio.rre(GlobalContext));
}
}
return retValue;
}
/// <summary>
/// Sums the rvx heights of all data rows 0 to GetCountRows - 1, with start row 0; 0 when sjr yields
/// NullObject or there are no alarms. Example: four rows of 1, 2, 1 and 1 lines at row height 20
/// give 100.
/// </summary>
public override int rvz(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
int retValue = (int)0;
short lastRow = (short)0;
short index = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
if((((dataBlock) != (f.Visuelembase.Constants2.NullObject)) && (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).HasAlarms(GlobalContext))))
{
lastRow = (short)((short)((((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).GetCountRows(GlobalContext) - (short)1)));
for(index = (short)(0); !(index > lastRow); index = (short)(index + (short)1))
{
retValue = (int)(retValue + rvx(index, (short) 0, GlobalContext));
}}
return retValue;
}
/// <summary>
/// The base handling runs first; tjc is told the row only when rqb is true.
/// </summary>
public override void skj(int srm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
base.skj(srm, GlobalContext);
if(tjc.rqb(GlobalContext)) {
tjc.rpq(srm, GlobalContext);
}}
/// <summary>
/// Starts buffered scrolling from touch point ifn, at most once until tlh: only when rvb.saj or sbd
/// is true and rxd is still off. It measures the content, derives a scroll window around ifn
/// widened by a margin and clipped to 0 and to kyt/kyu, moves the view there, recomputes the first
/// visible row and column count, stores the visible rectangle in hvc.ryl.kzf, then sizes and
/// allocates the buffers. Returns true only when it did this.
/// </summary>
public virtual bool tmm(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ifn, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext f = (__GlobalContext) GlobalContext;
ifn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(ifn.__getDeepCopy(GlobalContext));
bool retValue = (bool)false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint clientSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint contentSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
int scrollLeft = (int)0;
int scrollTop = (int)0;
int scrollRight = (int)0;
int scrollBottom = (int)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visibleSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
short rowOffset = (short)0;
int firstRow = (int)0;
short newFirstRow = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots firstCell = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots scaledRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint elementSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint margin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
if((rvb.saj(GlobalContext)) | (rvb.sbd(GlobalContext))) {
if(((hvc) != (f.Visuelembase.Constants2.NullObject)) && (!(hvc.ryl.rxd))) {
// The first visible row and its first cell are taken before svs moves the view, since lhz and lrd
// below need the values from before the move.
firstRow = (int)(rvb.__getFirstVisibleRow2(GlobalContext));
firstCell = suc((short)0, (short) (rvb.sbj(GlobalContext)), (short)0, GlobalContext);
hvc.ryl.ryo = (bool)true;
hvc.ryl.rxd = (bool)true;
// The client size counts both edge pixels. Example: (0,0)-(799,479) gives 800 by 480.
clientSize.X = (short)((Data.PrimaryStore.BottomRight).X - (Data.PrimaryStore.TopLeft).X + (short)1);
clientSize.Y = (short)((Data.PrimaryStore.BottomRight).Y - (Data.PrimaryStore.TopLeft).Y + (short)1);
spk((bool)(true), GlobalContext);
contentSize = tnd(GlobalContext);
scaledRect = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
elementSize.X = (short)((scaledRect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).X - (scaledRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X + (short)1);
elementSize.Y = (short)((scaledRect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y - (scaledRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y + (short)1);
// The margin is a fraction, f.Visuelembase.Commands.cho, of the scaled element size. Example: a fraction
// of 0.25 on a 400 pixel wide element gives a margin of 100. Without the chq setting, the frame
// comes from the scaled rectangle and the vertical margin is doubled.
margin.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(f.Visuelembase.Commands.Gain * elementSize.X));
margin.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(f.Visuelembase.Commands.Gain * elementSize.Y));
if(f.Visuelembase.Commands.IsEnabled) {
frame.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(clientSize.__getDeepCopy(GlobalContext));
} else {
frame = f.Visuelembase.RegionToRect(scaledRect, GlobalContext);
margin.Y = (short)(margin.Y * (short)2);
}
// Example: kyr 300, frame right 800, ifn.X 500 and margin 100 give 300 - 300 - 100 = -100, raised
// to 0; the right limit is min(kyt, 500 + 100 + 300) = 900 with frame left 0.
scrollLeft = Math.Max((short)0, (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kyr) - (frame.BottomRight.X - ifn.X) - margin.X));
scrollTop = Math.Max((short)0, (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kys) - (frame.BottomRight.Y - ifn.Y) - margin.Y));
scrollRight = Math.Min(hvc.rws.kyt, ifn.X - frame.TopLeft.X + margin.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kyr));
scrollBottom = Math.Min(hvc.rws.kyu, ifn.Y - frame.TopLeft.Y + margin.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kys));
// Example: content width 1200, kyt 1200, scrollLeft 0 and scrollRight 900 leave 1200 - 300 = 900
// visible, before the left strip width is added.
visibleSize.X = (short)(contentSize.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(scrollLeft + (hvc.rws.kyt - scrollRight)));
visibleSize.Y = (short)(contentSize.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(scrollTop + (hvc.rws.kyu - scrollBottom)));
if(lkt(GlobalContext)) {
    visibleSize.X = (short)(visibleSize.X + ljh(GlobalContext));
}
if(liq(GlobalContext)) {
    visibleSize.Y = (short)(visibleSize.Y + rvy(GlobalContext));
}
if(rwb(GlobalContext)) {
    rowOffset = rvv(GlobalContext);
}
// hvc.ryl.ryr is true only while the view moves and the first row is recomputed.
hvc.ryl.ryr = (bool)true;
svs(scrollLeft, scrollTop, GlobalContext);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper firstRowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
// lhz walks back from the previous first row, starting at kys plus kyv.Y, until it reaches
// scrollTop; the row it returns becomes the new first visible row.
lhz(scrollTop, hvc.rws.kys + hvc.ryl.kyv.Y, firstRow, (firstCell.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y, firstRowWrapper, GlobalContext);
newFirstRow = (short)(firstRowWrapper.value);
rvb.__setFirstVisibleRow2(newFirstRow, GlobalContext);
hvc.ryl.ryr = (bool)false;
// The number of visible rows is counted from the old first row over the element height plus the
// window height.
sny(lrd(firstRow, (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y - (Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(scrollBottom - scrollTop)), GlobalContext), GlobalContext);
// The column limit passed on is one less than the count lni returns for the visible width.
sqn((short)(lni((short)(rvb.sbj(GlobalContext)), visibleSize.X, GlobalContext) - (short)1), GlobalContext);
hvc.rws.rwv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kyr - scrollLeft);
origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((kwe.Items[(int)0]).__getDeepCopy(GlobalContext));
origin.X = (short)(origin.X - hvc.rws.rwv);
// The origin is kwe's first corner moved back by the horizontal (rwv) and vertical distances
// between the old offsets and the window; the four corners of kzf then span origin to origin plus
// visibleSize.
origin.Y = (short)(origin.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvc.rws.kys - scrollTop));
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerTopLeft]).vf = (short)(origin.X);
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerTopLeft]).vg = (short)(origin.Y);
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerTopRight]).vf = (short)(origin.X + visibleSize.X);
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerTopRight]).vg = (short)(origin.Y);
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerBottomRight]) = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(f.Visuelembase.AddPoints(origin, visibleSize, GlobalContext));
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerBottomLeft]).vf = (short)(origin.X);
(hvc.ryl.kzf.ahu[(int)f.Visuelembase.Constants2.CornerBottomLeft]).vg = (short)(origin.Y + visibleSize.Y);
tnh(visibleSize, GlobalContext);
tmc(GlobalContext);
retValue = (bool)(true);
}}
return retValue;
}
/// <summary>
/// Returns mdf.ktp as SetValuesGeneric set it.
/// </summary>
public override bool soh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(mdf.ktp);
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// True while lxe.lxg is anything but NullObject, for example after SetValuesGeneric supplied an
/// array.
/// </summary>
public override bool ltb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(!((lxe.lxg) == (f.Visuelembase.Constants2.NullObject)));
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Ignores baj and always returns false.
/// </summary>
public override bool arn(bool baj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
return retValue;
}
public override void lpo(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
lxe.lxg[(int)ldy].Initialize(GlobalContext);
}
/// <summary>
/// Like lqg, a kth of -1 comes back as 4294967295.
/// </summary>
public override long lhq(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
long retValue = (long)0;
long value = (long)0;
value = (long)((mdf.kth) & 4294967295L);
retValue = (long)((value) & 4294967295L);
return retValue;
}
/// <summary>
/// Feeds event bls through a Dxw tracker; when dragInfo.dyh is set, the move is converted to
/// element units and negated before tmd adds it to the offsets, so a delta of (15, -8) lowers kyr
/// by 15 and raises kys by 8. tlh ends buffered scrolling first, and dwi.bkg runs afterwards.
/// Always returns false; sme reports the event as handled itself.
/// </summary>
public virtual bool tmn(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dxw dragInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dxw(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint delta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
dragInfo.ahn = Data.GlobalData.ahn;
dragInfo.dyo = bls;
dragInfo.alb(GlobalContext);
bls = dragInfo.dyo;
if(dragInfo.dyh) {
delta = f.Visuelembase.TouchMoveToElementUnits(dragInfo, Data.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
delta.X = (short)(-delta.X);
delta.Y = (short)(-delta.Y);
tlh(GlobalContext);
tmd(delta, GlobalContext);
Data.GlobalData.dwi.bkg(GlobalContext);
}
return retValue;
}
/// <summary>
/// Writes kfl, masked to 32 bits, into the column's tio binding, runs alb and returns what eh holds
/// afterwards, again masked; when tme rejects the column, tio is missing or rrf is false, the
/// masked kfl comes back unchanged. smd does the same with tin.
/// </summary>
public override long sou(short ldy, long kfl, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
long retValue = (long)0;
long value = (long)0;
retValue = (long)((kfl) & 4294967295L);
if((tme(ldy, GlobalContext))) {
if((!((lxe.lxg[(int)ldy].tik.tio) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)ldy].tik.tio.rrf(GlobalContext))) {
value = (long)((kfl) & 4294967295L);
lxe.lxg[(int)ldy].tik.tio.eh = value;
lxe.lxg[(int)ldy].tik.tio.alb(GlobalContext);
value = lxe.lxg[(int)ldy].tik.tio.eh;
value = lxe.lxg[(int)ldy].tik.tio.eh;
retValue = (long)((value) & 4294967295L);
}
}
return retValue;
}
/// <summary>
/// True only while IsRunning and both tjc.rpt and tlt are true; &amp;&amp; stops after a false rpt,
/// so scd is then not queried.
/// </summary>
public override bool rwb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
bool result = (bool)false;
if(f.Visuelembase.Commands.IsRunning) {
result = (bool)((tjc.rpt(GlobalContext)) && (tlt(GlobalContext)));
}
retValue = (bool)(result);
return retValue;
}
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(lxe.lxg[(int)ldy].thy(GlobalContext).__getDeepCopy(GlobalContext));
return retValue;
}
/// <summary>
/// Returns thd.thf as SetValuesGeneric set it.
/// </summary>
public override bool slz(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(thd.thf);
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Updates the selection and sorting once per cycle, but only when the f.Visuelembase.Commands.zl setting
/// is on. hvc.rwq is cleared first and is set again only when the chosen row lies outside the view
/// in the mode rwb reports. That flag then stops the selection from being applied.
/// </summary>
public override void snx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short visibleRows = (short)0;
int alarmCount = (int)0;
int lastStartRow = (int)0;
int selectedRow = (int)0;
bool selectionChanged = (bool)false;
short relativeRow = (short)0;
int remainingRows = (int)0;
short sortOutput = (short)0;
short sortResult = (short)0;
short clickedColumn = (short)0;
bool sortChanged = (bool)false;
bool outsideView = (bool)false;
// rwq is cleared on every call before the IsRunning check, so it stays false whenever this mode is
// off.
hvc.rwq = (bool)(false);
if(f.Visuelembase.Commands.IsRunning) {
alarmCount = (int)(tle(GlobalContext));
visibleRows = (short)(snw(GlobalContext));
// With no alarms, son and svt both get -1, so mdf receives id 0 and valid false, and the sort
// handling below is skipped for this call.
if(0 == alarmCount)
{
son((short)(-1), GlobalContext);
svt(-1, GlobalContext);
return;
}
// When a stored selection exists and its row relative to sbb lies beyond the rows left after the
// first visible one, it moves to the last alarm. Example: 10 alarms and first row 6 leave 3 rows;
// a relative row of 5 moves the selection to row 9, and svt follows only when mdf holds an id.
if(!(0 > hvc.nqw.rwn))
{
relativeRow = (short)(hvc.nqw.rwn - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(rvb.sbb(GlobalContext)));
remainingRows = (int)(alarmCount - rvb.__getFirstVisibleRow2(GlobalContext) - (int)1);
if(remainingRows < PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(relativeRow))
{
son(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(alarmCount - 1), GlobalContext);
if(mdf.HasAlarmId(GlobalContext))
{
svt(alarmCount - 1, GlobalContext);
}}
}
// Sources are tried in order: the mdf row when kug is true and it differs from nqw.rwp, then the
// first visible row plus rwz when rxa is set, then the first visible row plus sqb when mdf has no
// row and sqb differs from nqw.rwn.
if(!(hvc.ryl.rxd)) {
if(mdf.kug(GlobalContext)) {
hvc.rwp = mdf.GetRow(GlobalContext);
if(!(hvc.nqw.rwp == hvc.rwp)) {
    selectedRow = (int)(hvc.rwp);
selectionChanged = (bool)(true);
}}
if(!selectionChanged)
{
if(hvc.rxa)
{
selectedRow = (int)(rvb.__getFirstVisibleRow2(GlobalContext) + hvc.rwz);
selectionChanged = (bool)(true);
}}
if(!selectionChanged)
{
if(!mdf.kug(GlobalContext))
{
if(!(hvc.nqw.rwn == sqb(GlobalContext)))
{
selectedRow = (int)(rvb.__getFirstVisibleRow2(GlobalContext) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(sqb(GlobalContext)));
selectionChanged = (bool)(true);
}}
}
if(selectionChanged) {
if((0 <= selectedRow) & (selectedRow < alarmCount)) {
    // In rwb mode a row above or below the view only raises rwq, which keeps son and svt from
    // running below.
    if(rwb(GlobalContext)) {
    if(selectedRow < rvb.__getFirstVisibleRow2(GlobalContext)) {
        hvc.rwq = (bool)(true);
    } else {
    if(!(rvb.__getFirstVisibleRow2(GlobalContext) + visibleRows > selectedRow)) {
        hvc.rwq = (bool)(true);
    }}}
    // When rwu is set and kyv.vg is negative, the view counts one more row for the outside test.
    if(hvc.rws.rwu) {
        if(hvc.ryl.kyv.vg < 0) {
        visibleRows++;
    }
    }
    // Example: 50 alarms and 10 visible rows give a last start row of 40; a selected row of 45
    // scrolls to 40, a selected row of 12 scrolls to 12.
    outsideView = (bool)(!((rvb.__getFirstVisibleRow2(GlobalContext) <= selectedRow) & (selectedRow < rvb.__getFirstVisibleRow2(GlobalContext) + visibleRows)));
    if(outsideView) {
        lastStartRow = (int)(alarmCount - visibleRows);
if(!(lastStartRow > selectedRow)) {
    skj(lastStartRow, GlobalContext);
} else {
    skj(selectedRow, GlobalContext);
}if(tjc.rqb(GlobalContext))
{
tjc.rpq(rvb.__getFirstVisibleRow2(GlobalContext), GlobalContext);
}}
} else {
    // A row outside 0 to alarmCount - 1 is sent on as -1, which clears the selection through svt.
    selectedRow = (int)(-1);
}
if(!(hvc.rwq)) {
son(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(selectedRow), GlobalContext);
svt((int)(selectedRow), GlobalContext);
hvc.rwz = (int)(rvb.__getFirstVisibleRow2(GlobalContext) + selectedRow);
}}
}
// Example: 50 alarms, first row 45 and 10 visible rows pass min(49, 55) = 49 to rvb.sbf.
if((tjc.rqb(GlobalContext)) && (!(hvc.ryl.rxd))) {
rvb.sbf(Math.Min(alarmCount - 1, rvb.__getFirstVisibleRow2(GlobalContext) + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(visibleRows)), GlobalContext);
}
// A pending sort from hvc.rwk is pushed to tjc and cleared; otherwise a column click accepted by
// sos becomes the sort column, rqd supplies the direction when rpv is set, and rwl is true when
// the column is unchanged but rwj differs from nqw.rwj.
if(hvc.rwk) {
tjc.rqc(hvc.rwi, GlobalContext);
tjc.rpx(hvc.rwj, GlobalContext);
hvc.rwk = (bool)(false);
sortChanged = (bool)(true);
} else {
if(tjc.rpo(GlobalContext))
{
clickedColumn = (short)(tjc.rpw(GlobalContext));
if(sos(clickedColumn, GlobalContext))
{
hvc.rwi = (short)(clickedColumn);
sor(GlobalContext);
}}
if(tjc.rpv(GlobalContext)) {
hvc.rwj = tjc.rqd(GlobalContext);
}
hvc.rwl = (hvc.rwi == hvc.nqw.rwi) & !(hvc.rwj == hvc.nqw.rwj);
}
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper sortWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
short sortValue = f.Visuelemsalarm.tns(hvc.rwi, sortWrapper, GlobalContext);
sortOutput = (short)(sortWrapper.value);
sortResult = (short)(sortValue);
}
}
/// <summary>
/// Only handles input when multitouch is on and the client scrolls by touch. Events that gov
/// matches against hvc.ryl.ryn go to tmn and count as handled. A bvf event inside Bounds starts
/// buffered scrolling through tmm, whose answer is returned, and any bvg event while rxd is on ends
/// it through tlh; everything else returns false.
/// </summary>
public override bool sme(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
bool retValue = (bool)false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
if((f.Visuelembase.IsMultiTouchEnabled(GlobalContext)) & (f.Visuelembase.ClientScrollsByTouch(Data, GlobalContext))) {
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent input = vk;
bool isScrollInput = (bool)(f.Visuelembase.gov(hvc.ryl.ryn, input, GlobalContext));
if(isScrollInput) {
this.tmn(vk, GlobalContext);
retValue = (bool)(true);
return retValue;
}
if((!retValue) & ((vk.Source == f.Cmpvisuhandler.EventKind.bvf) | (vk.Source == f.Cmpvisuhandler.EventKind.bvg))) {
frame = f.Visuelembase.RegionToRect(Bounds, GlobalContext);
point = f.Visuelembase.ext(vk.Flags, GlobalContext);
// The point from vk.Flags is resolved through ResolveVisuHandle before it is compared with Bounds.
point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
if((f.Visuelembase.IsPointInRect(point, frame, GlobalContext)) & (vk.Source == f.Cmpvisuhandler.EventKind.bvf))
{
retValue = (bool)(this.tmm(point, GlobalContext));
} else {
if((hvc.ryl.rxd) & (vk.Source == f.Cmpvisuhandler.EventKind.bvg)) {
tlh(GlobalContext);
}
}
}
}
return retValue;
}
public override long smd(short ldy, long kfl, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
long retValue = (long)0;
long value = (long)0;
retValue = (long)((kfl) & 4294967295L);
if((tme(ldy, GlobalContext))) {
if((!((lxe.lxg[(int)ldy].tik.tin) == (f.Visuelembase.Constants2.NullObject))) && (lxe.lxg[(int)ldy].tik.tin.rrf(GlobalContext))) {
value = (long)((kfl) & 4294967295L);
lxe.lxg[(int)ldy].tik.tin.eh = value;
lxe.lxg[(int)ldy].tik.tin.alb(GlobalContext);
value = lxe.lxg[(int)ldy].tik.tin.eh;
value = lxe.lxg[(int)ldy].tik.tin.eh;
retValue = (long)((value) & 4294967295L);
}
}
return retValue;
}
/// <summary>
/// Converts the sqo region through GetRegionOffset and copies its top-left and bottom-right corners
/// into a new rectangle, so the result shares no points with that region.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle llb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
rect = Data.GlobalData.ChartMath.GetRegionOffset(sqo(GlobalContext), GlobalContext);
(retValue.BottomRight) = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).__getDeepCopy(GlobalContext));
(retValue.TopLeft) = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).__getDeepCopy(GlobalContext));
return retValue;
}
/// <summary>
/// Sets the column's lzs flag, read back by lgt, and always returns false.
/// </summary>
public override bool llc(short ldy, bool lwg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
lxe.lxg[(int)ldy].lzs = (bool)(lwg);
return retValue;
}
/// <summary>
/// Prepares drawing into buffer slot swh while hvc.ryl.rxd is on: the chart buffers are cleared,
/// byg receives the slot handle and fzj installs a transform shifted by minus the lqc border, with
/// swh choosing the origin.
/// </summary>
public override void shp(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, short swh, long nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint border = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
if((((!((qp) == (f.Visuelembase.Constants2.NullObject))) && (!((hvc) == (f.Visuelembase.Constants2.NullObject)))) && (hvc.ryl.rxd)))
{
Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
qp.byg(hvc.ryl.kzg[(int)(swh)].byd, GlobalContext);
border = lqc((bool)(true), GlobalContext);
fzj(qp, (short)(-border.X), (short)(-border.Y), swh, GlobalContext);
}}
/// <summary>
/// Total content size: the width sums lmw over all columns 0 to ler - 1, hidden ones included, and
/// the height is rvz. Example: columns of 100, 120 and 80 give a width of 300.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tnd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
short column = (short)0;
for(column = (short)(0); !(column > ler(GlobalContext) - 1); column = (short)(column + (short)1))
{
retValue.X = (short)(retValue.X + lmw(column, GlobalContext));
}
retValue.Y = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(rvz(GlobalContext)));
return retValue;
}
public override bool sru(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(true);
retValue = (bool)(result);
return retValue;
}
public override short ssn(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
retValue = (short)(lxe.lxg[(int)ldy].sce);
return retValue;
}
/// <summary>
/// Sizes the buffer slots for visible size lqu. Slot 0 gets the converted width and height at the
/// kwe-to-kzf offset; slot 1 the same width and the strip height, slot 2 the strip width and the
/// height, slot 3 the strip size. bym is true exactly for the slots with X offset 0 and byn for
/// those with Y offset 0, and tmc later creates buffers of these sizes.
/// </summary>
public virtual void tnh(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lqu, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
lqu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(lqu.__getDeepCopy(GlobalContext));
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint border = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint outerSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots viewRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots innerRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
short offsetX = (short)0;
short offsetY = (short)0;
short headerWidth = (short)0;
short headerHeight = (short)0;
short height = (short)0;
short width = (short)0;
border = lqc((bool)(true), GlobalContext);
outerSize = srp((bool)(true), GlobalContext);
viewRect = Data.GlobalData.ChartMath.GetRegionOffset(hvc.ryl.kzf, GlobalContext);
innerRect = Data.GlobalData.ChartMath.GetRegionOffset(kwe, GlobalContext);
offsetX = (short)(((innerRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X - (viewRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X));
offsetY = (short)(((innerRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y - (viewRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y));
// Strip sizes are srp(true) minus the lqc border plus one. Example: 60 minus 1 plus 1 gives 60.
headerWidth = (short)((outerSize.X - border.X) + (short)1);
headerHeight = (short)((outerSize.Y - border.Y) + (short)1);
// The sizes are converted through the scaling of ami.GlobalData.ChartMath, so buffer sizes are in device pixels
// while lqu is in element units.
height = Data.GlobalData.ChartMath.ForwardCount(lqu.Y, GlobalContext);
width = Data.GlobalData.ChartMath.ForwardIndex(lqu.X, GlobalContext);
hvc.ryl.kzg[(int)0].size.vf = (short)(width);
hvc.ryl.kzg[(int)0].size.vg = (short)(height);
hvc.ryl.kzg[(int)0].bjq.vf = (short)(offsetX);
hvc.ryl.kzg[(int)0].bjq.vg = (short)(offsetY);
hvc.ryl.kzg[(int)0].bym = (bool)(false);
hvc.ryl.kzg[(int)0].byn = (bool)(false);
if(liq(GlobalContext)) {
hvc.ryl.kzg[(int)1].size.vf = (short)(width);
hvc.ryl.kzg[(int)1].size.vg = (short)(headerHeight);
hvc.ryl.kzg[(int)1].bjq.vf = (short)(offsetX);
hvc.ryl.kzg[(int)1].bjq.vg = (short)((short)0);
hvc.ryl.kzg[(int)1].bym = (bool)(false);
hvc.ryl.kzg[(int)1].byn = (bool)(true);
}
if(lkt(GlobalContext)) {
hvc.ryl.kzg[(int)2].size.vf = (short)(headerWidth);
hvc.ryl.kzg[(int)2].size.vg = (short)(height);
hvc.ryl.kzg[(int)2].bjq.vf = (short)((short)0);
hvc.ryl.kzg[(int)2].bjq.vg = (short)(offsetY);
hvc.ryl.kzg[(int)2].bym = (bool)(true);
hvc.ryl.kzg[(int)2].byn = (bool)(false);
}
if((liq(GlobalContext)) && (lkt(GlobalContext)))
{
hvc.ryl.kzg[(int)3].size.vf = (short)(headerWidth);
hvc.ryl.kzg[(int)3].size.vg = (short)(headerHeight);
hvc.ryl.kzg[(int)3].bjq.vf = (short)((short)0);
hvc.ryl.kzg[(int)3].bjq.vg = (short)((short)0);
hvc.ryl.kzg[(int)3].bym = (bool)(true);
hvc.ryl.kzg[(int)3].byn = (bool)(true);
}}
/// <summary>
/// Returns thd.ldn as SetValuesGeneric set it.
/// </summary>
public override short rwa(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
short result = (short)0;
result = (short)(thd.ldn);
retValue = (short)(result);
return retValue;
}
/// <summary>
/// Content rectangle: Bounds as a rectangle, transformed when tgd is set, moved in by the lpa
/// insets on all four sides and by the lqc border at top and left only. Example without tgd: Bounds
/// (0,0)-(200,100), insets (2,3) and (3,2) and border (1,1) give (3,4)-(197,98). A deep copy is
/// returned.
/// </summary>
public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tni(bool tgd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint border = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
bounds = f.Visuelembase.RegionToRect(Bounds, GlobalContext);
if(tgd) {
    Data.GlobalData.ChartMath.TransformRect(bounds, GlobalContext);
}
frame = lpa(tgd, GlobalContext);
border = lqc(tgd, GlobalContext);
(bounds.TopLeft).X = (short)(bounds.TopLeft.X + frame.TopLeft.X + border.X);
(bounds.TopLeft).Y = (short)(bounds.TopLeft.Y + frame.TopLeft.Y + border.Y);
(bounds.BottomRight).X = (short)(bounds.BottomRight.X - frame.BottomRight.X);
(bounds.BottomRight).Y = (short)(bounds.BottomRight.Y - frame.BottomRight.Y);
retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(bounds.__getDeepCopy(GlobalContext));
return retValue;
}
/// <summary>
/// Restores the selection captured by tlg unless rwb is true: it searches the data block for a stub
/// whose id equals sel and whose group equals sem and selects the first match through svt and son.
/// Without a match but with an id in mdf, svt gets sqb when it is below the row count, else the row
/// count itself. With no data block the count stays 0 and the search is skipped.
/// </summary>
public virtual void lqe(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
short index = (short)0;
short rowCount = (short)0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmStub = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sgs dataBlock = null;
dataBlock = sjr(GlobalContext);
if(rwb(GlobalContext))
{
}
else
{

if(!((dataBlock) == (f.Visuelembase.Constants2.NullObject)))
{
rowCount = (short)(((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).GetCountRows(GlobalContext));
}
// The loop runs from 0 up to and including rowCount - 1.
for(index = (short)(0); !(index > rowCount - 1); index = (short)(index + (short)1))
{
alarmStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(dataBlock)).GetAlarmMetaObjectStub(index, (short)0, GlobalContext);
if((sel == alarmStub.GetID(GlobalContext)) & (sem.Equals((object)alarmStub.GetAlarmGroup(GlobalContext))))
{
svt((int)(index), GlobalContext);
son(index, GlobalContext);
return;
}
}
if(mdf.HasAlarmId(GlobalContext))
{
if(rowCount > sqb(GlobalContext)) {
    svt((int)((short)(sqb(GlobalContext))), GlobalContext);
} else {
svt((int)(rowCount), GlobalContext);
}
}
}
}
/// <summary>
/// Forwards baq to the column's thz.
/// </summary>
public override void llt(short ldy, bool baq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
lxe.lxg[(int)ldy].thz(baq, GlobalContext);
}
/// <summary>
/// Column width as stored in the column's bye field; lni and tnd add these up.
/// </summary>
public override short lmw(short ldy, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
short retValue = (short)0;
retValue = (short)(lxe.lxg[(int)ldy].bye);
return retValue;
}
/// <summary>
/// Forwards tjc.rpp unchanged.
/// </summary>
public override bool smb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
bool result = (bool)false;
result = (bool)(tjc.rpp(GlobalContext));
retValue = (bool)(result);
return retValue;
}
/// <summary>
/// Draws the corner cell when both headers are shown. When the f.Visuelembase.Commands.zl setting is off,
/// it also draws one numbered row header per line. Each header rectangle starts one pixel inside
/// amh and is clipped to the element bottom.
/// </summary>
public override void sns(long nb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
__GlobalContext f = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cell = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
short rowIndex = (short)0;
short line = (short)0;
// Holds the row number text with room for 10 characters.
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString formatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, sbs, GlobalContext);
// The buffer has 161 entries, which matches bufferSize 160 plus one passed to SetBuffer below.
char[] buffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_23(new int[]{161}, GlobalContext);
short lineCount = (short)0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet textStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget drawBuffer = null;
short headerWidth = (short)0;
bool noClip = (bool)false;
short bufferSize = (short)(160);
base.sns(nb, GlobalContext);
// The corner cell is drawn only when both strips are shown. Its right edge is the cell's left X
// plus rwd, its top-left sits one pixel inside Bounds and it is rvy high. Example: cell left 50,
// rwd 40, Bounds top-left (10,20) and row height 18 give (11,21) to (90,39).
if(((liq(GlobalContext)) && (lkt(GlobalContext)))) {
drawBuffer = Data.PaintBuffer;
shp(drawBuffer, (short)3, nb, GlobalContext);
headerWidth = (short)(rwd(GlobalContext));
cell = suc((short) 0, (short) 0, (short)2, GlobalContext);
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(cell.__getDeepCopy(GlobalContext));
(rect.Items[(int)f.Visuelembase.Constants2.CornerTopRight]).X = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X + headerWidth);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).X = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).X + headerWidth);
(rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X + (short)1);
(rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y + (short)1);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).X = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
(rect.Items[(int)f.Visuelembase.Constants2.CornerTopRight]).Y = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).Y + rvy(GlobalContext));
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y);
f.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, (bool)false, (bool)true, (bool)false, (bool)true, Data, hxq.idd(GlobalContext), (bool)false, GlobalContext);
spj(drawBuffer, (short)3, GlobalContext);
}
if(!f.Visuelembase.Commands.IsRunning) {
formatter.SetBuffer(buffer, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(bufferSize + (short)1)), sbs, GlobalContext);
lineCount = (short)(tld(GlobalContext));
rowIndex = (short)0;
// As in spz, line runs from 0 to the tld count inclusive, and rowIndex advances with it.
for(line = (short)(int)(0); !(line > lineCount); line = (short)(line + (short)1))
{
cell = suc((short)(rowIndex), (short)0, (short)2, GlobalContext);
// The header rectangle runs from one pixel inside the Bounds left edge to the cell's left X and is
// one pixel taller at the bottom. Example: cell (60,100)-(160,118) with Bounds left 10 gives
// (11,100)-(60,119).
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(cell.__getDeepCopy(GlobalContext));
(rect.Items[(int)f.Visuelembase.Constants2.CornerTopRight]).X = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).X = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).X);
(rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X + (short)1);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).X = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft]).X);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y + (short)1);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y = (short)((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y + (short)1);
if(!(((rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y) < (Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y))
{
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y);
(rect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft]).Y = (short)((Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomRight]).Y);
}
// Drawing happens only when rb returns true for the clipped rectangle and nb.
if((rb(rect, nb, GlobalContext)))
{
textStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet)(hxq.idd(GlobalContext).__getDeepCopy(GlobalContext));
// For kvr 8 the text style's color is replaced by the secondary color from hxq.saf, and that style
// then goes to the default drawer; kvr 9 and 10 draw the edges with the saf colors instead, and
// any other kvr uses the copied style as it is.
if(kvr == 8)
{
colors = hxq.saf(textStyle.tw, line, (!((bff.DisplayOptions) == (f.Visuelembase.Constants2.NullObject))), GlobalContext);
textStyle.tw = (long)(colors.SecondaryColor & 4294967295L);
}
if((kvr == 9) | (kvr == 10))
{
colors = hxq.saf(textStyle.tw, line, (!((bff.DisplayOptions) == (f.Visuelembase.Constants2.NullObject))), GlobalContext);
Data.GlobalData.ChartMath.DrawRegionEdges(rect, 0, style, colors, noClip, Data, Data.PaintBuffer, GlobalContext);
}
else
{
f.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, (bool)false, (bool)true, (bool)false, (bool)true, Data, textStyle, (bool)false, GlobalContext);
}
// The text is the loop counter itself, so the first header shows 0; DrawCharText also gets whether
// sbs equals 17, the same sbs used by the formatter.
numberText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(line));
formatter.FromString(numberText.GetString(), GlobalContext);
Data.GlobalData.ChartMath.DrawCharText(rect, hfl.Font, formatter.chars, (bool)(sbs == 17L), 5L, noClip, Data, Data.PaintBuffer, GlobalContext);
}
rowIndex = (short)(rowIndex + (short)1);
}}
}
/// <summary>
/// Forwards baj to the column's arn, ignores its answer and always returns false.
/// </summary>
public override bool sjq(short ldy, bool baj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
bool retValue = (bool)false;
lxe.lxg[(int)ldy].arn(baj, GlobalContext);
return retValue;
}
}
}
#pragma warning restore 0219, 0162
