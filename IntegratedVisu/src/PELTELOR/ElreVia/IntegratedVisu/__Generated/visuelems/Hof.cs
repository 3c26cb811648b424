using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
/// <summary>
/// The fields hold three kinds of state: configured values filled by SetValuesGeneric (amg, hoh,
/// ahw, ghw, bae, ghz, gic, gid), working copies rebuilt by Update (gjr, gjq, hop, hoq, hor, hos,
/// amh), and optional sub-objects that stay null unless CreateAnimationInstances allocated them.
/// amj caches whether the element is static, and ghl requests that the working copies be reloaded
/// from the configuration on the next Update.
/// </summary>
public class Hof:PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementStaticIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
/// <summary>
/// Caption and hint as used for translation and painting; Update copies them from gic on every
/// cycle before GetLanguageText runs.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bwu;
/// <summary>
/// Configured flags; Update deep-copies them into gjr at the start of each cycle, so changes that
/// gin makes to gjr last only one cycle.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 ghm;
/// <summary>
/// Client data set by SetClientData; GetUpdateRects, ContainsPoint, ProcessText and Paint read its
/// GlobalData, Info and PaintBuffer, so it must be set before any of them runs.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
/// <summary>
/// Reload request: true after __init so that the first Update builds the working fields, cleared
/// once they are loaded, and set again by every sub-object that overrides them, so the next cycle
/// starts again from the configured values.
/// </summary>
public bool ghl;
/// <summary>
/// Static flag computed by SetStaticState; when it is true, GetUpdateRects returns at once and
/// Update skips the whole sub-object stage.
/// </summary>
public bool amj;
/// <summary>
/// Visualisation set by Initialize; Update and Paint take the translator and the namespace from it.
/// </summary>
public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC amm;
/// <summary>
/// Input index, -1 until it is assigned; HandleInput, ShouldRedraw and ElementInfo only consult the
/// input handler when it is zero or greater, and ElementInfo writes a changed value back here.
/// </summary>
public int amn;
/// <summary>
/// Assigned only from the values table.
/// </summary>
public bool gho;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bwy ghp;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint amg;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList hoh;
/// <summary>
/// Rotation value; when it is non-zero, Update rotates the region with RotateRegion, and hpa
/// reports the element as a line.
/// </summary>
public short ahw;
/// <summary>
/// Point passed to RotateRegion and TransformPoints together with the region amh.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ghw;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dv bae;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dw ghz;
/// <summary>
/// Character arrays gia and gib are passed to GetLanguageText, and gia is also passed to the
/// caption drawing call; __MOVE shares both arrays with the copy instead of duplicating them.
/// </summary>
public char[] gia;
public char[] gib;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts gic;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle gid;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform gie;
public Hoi gih;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement gii;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts gij;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot gik;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue gil;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement gin;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState hom;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState hon;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CheckState hoo;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase gio;
/// <summary>
/// Working region with four corner points; Update rebuilds it from amg when ghl is set, and
/// drawing, hit testing, update rectangles and the corner choices in how, hox and hpb all read it.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots amh;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle gjq;
/// <summary>
/// Working fill and line color, taken from bae.ColorMaskHigh and optionally replaced by gil; Paint
/// uses it as both the primary and the secondary color.
/// </summary>
public long hop;
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 gjr;
/// <summary>
/// Working line width, taken from ghz.afz and optionally replaced by hom; it widens update
/// rectangles, paint regions and the hit-test band.
/// </summary>
public short hoq;
/// <summary>
/// Working line style value, taken from ghz.aga or produced by hon, and passed to Paint as
/// lineStyle.ValueB.
/// </summary>
public long hor;
/// <summary>
/// Diagonal selector: it picks which pair of corners forms the line in hox, hpb and hpg, and picks
/// draw mode 4 or 3 in Paint and ProcessText.
/// </summary>
public bool hos;
/// <summary>
/// Error code set by SetErrorState; zero means no error, and any other value replaces the tooltip
/// and is folded into the checksum.
/// </summary>
protected long gjs = (long) 0;
/// <summary>
/// Text drawn by DrawErrorFrame when Paint draws an error frame.
/// </summary>
protected string gjt = "???";
/// <summary>
/// Construction only delegates to arm, which runs __init, so a new instance has every default in
/// place before any Hashtable is applied.
/// </summary>
public Hof (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
this.arm(false, false, GlobalContext);
}
/// <summary>
/// Resets the element: value structures are created fresh, the optional sub-objects are set to null
/// so that only CreateAnimationInstances allocates them, and ghl is set to true so that the first
/// Update loads the configuration.
/// </summary>
public  virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
this.bwu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
this.ghm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
this.ami = null;
this.ghl = true;
this.amj = false;
this.amm = null;
this.amn = (int) -1;
this.gho = false;
this.ghp = null;
this.amg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
this.hoh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
this.ahw = (short) 0;
this.ghw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
this.bae = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dv(GlobalContext);
this.ghz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dw(GlobalContext);
this.gic = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
// gid starts as the shared Commands.Texts object of the context rather than a private instance;
// CreateMultipleUsageInstances replaces it before SetValuesGeneric writes style values, and
// without that step those writes would land in the shared object.
this.gid = context.Visuelembase.Commands.Texts;
this.gie = null;
this.gih = null;
this.gii = null;
this.gij = null;
this.gik = null;
this.gil = null;
this.gin = null;
this.hom = null;
this.hon = null;
this.hoo = null;
this.gio = null;
this.amh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
this.gjq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
this.hop = (long) 0;
this.gjr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
this.hoq = (short) 0;
this.hor = (long) 0;
this.hos = false;
}
/// <summary>
/// Builds a fresh instance through the constructor, which runs __init, and then lets __MOVE
/// overwrite every field from this instance.
/// </summary>
public  virtual object __getDeepCopy (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
Hof copy = new Hof(GlobalContext);
copy.__MOVE(this, GlobalContext);
return copy;
}
/// <summary>
/// Value structures are deep-copied so the copy can change them independently, while client data,
/// the visualisation, the character arrays, gid, the optional sub-objects and the input handler are
/// assigned by reference and stay shared with the source.
/// </summary>
public  virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
Hof source = (Hof) obj;
this.bwu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) source.bwu.__getDeepCopy(GlobalContext);
this.ghm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) source.ghm.__getDeepCopy(GlobalContext);
this.ami = source.ami;
this.ghl = source.ghl;
this.amj = source.amj;
this.amm = source.amm;
this.amn = source.amn;
this.gho = source.gho;
this.ghp = source.ghp;
this.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source.amg.__getDeepCopy(GlobalContext);
this.hoh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList) source.hoh.__getDeepCopy(GlobalContext);
this.ahw = source.ahw;
this.ghw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source.ghw.__getDeepCopy(GlobalContext);
this.bae = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dv) source.bae.__getDeepCopy(GlobalContext);
this.ghz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dw) source.ghz.__getDeepCopy(GlobalContext);
this.gia = source.gia;
this.gib = source.gib;
this.gic = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) source.gic.__getDeepCopy(GlobalContext);
this.gid = source.gid;
this.gie = source.gie;
this.gih = source.gih;
this.gii = source.gii;
this.gij = source.gij;
this.gik = source.gik;
this.gil = source.gil;
this.gin = source.gin;
this.hom = source.hom;
this.hon = source.hon;
this.hoo = source.hoo;
this.gio = source.gio;
this.amh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.amh.__getDeepCopy(GlobalContext);
this.gjq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle) source.gjq.__getDeepCopy(GlobalContext);
this.hop = source.hop;
this.gjr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) source.gjr.__getDeepCopy(GlobalContext);
this.hoq = source.hoq;
this.hor = source.hor;
this.hos = source.hos;
}
/// <summary>
/// Applies configured values keyed by numeric id; absent keys leave their field unchanged. Keys
/// must be boxed longs, because a Hashtable does not treat a boxed int with the same value as
/// equal. A single try block covers every key, so the first failed conversion, invalid cast or null
/// target stops all later assignments, and the catch only prints the id, the value and the stack
/// trace.
/// </summary>
public  virtual void SetValuesGeneric (System.Collections.Hashtable values)
{
Object Id = null;
Object Obj = null;
try {
Id = (long) ((long)1649127785);
// The four values feed the rectangle that Update builds: with X=10, Y=20, Extra1=40 and Extra2=30,
// the corners become (10,20) and (50,50).
if (values.ContainsKey(Id)) { Obj = values[Id]; this.amg.X = Convert.ToInt16(Obj); }
Id = (long) ((long)357335551);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.amg.Y = Convert.ToInt16(Obj); }
Id = (long) ((long)2422045748);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.amg.Extra1 = Convert.ToInt16(Obj); }
Id = (long) ((long)2134141914);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.amg.Extra2 = Convert.ToInt16(Obj); }
Id = (long) ((long)3719097617);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.amg.Extra3 = Convert.ToInt16(Obj); }
Id = (long) ((long)1976098288);
// The point array is cast directly, so any value that is not a VisuPoint array throws and ends the
// loop; Count is set separately and is not checked against the array length.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.hoh.Points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[]) Obj; }
Id = (long) ((long)3905702663);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.hoh.Count = Convert.ToInt16(Obj); }
Id = (long) ((long)3553112287);
// Convert.ToInt16 throws OverflowException for values outside -32768..32767, which stops the
// remaining assignments.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.ahw = Convert.ToInt16(Obj); }
Id = (long) ((long)550940142);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.ghw.X = Convert.ToInt16(Obj); }
Id = (long) ((long)1473355128);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.ghw.Y = Convert.ToInt16(Obj); }
Id = (long) ((long)2341735680);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.bae.ColorMaskHigh = Convert.ToInt64(Obj); }
Id = (long) ((long)438423234);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.bae.afy = Convert.ToInt64(Obj); }
Id = (long) ((long)3107618019);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.ghz.afz = Convert.ToInt16(Obj); }
Id = (long) ((long)2648674388);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.ghz.aga = Convert.ToInt16(Obj); }
Id = (long) ((long)1238215619);
// A direct unboxing cast, so the stored value must be a boxed bool; a boxed integer throws
// InvalidCastException.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.ghz.agb = (bool) Obj; }
Id = (long) ((long)823443203);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gia = __IecString.__toCharArray((string) Obj); }
Id = (long) ((long)3438453433);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gib = __IecString.__toCharArray((string) Obj); }
Id = (long) ((long)390574330);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gic.Caption = __IecString.__toCharArray((string) Obj); }
Id = (long) ((long)571893170);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gic.Hint = __IecString.__toCharArray((string) Obj); }
Id = (long) ((long)2340015797);
// These writes target whatever object gid holds at this moment, so CreateMultipleUsageInstances
// has to run first to give the element its own TextStyle.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Style = Convert.ToInt16(Obj); }
Id = (long) ((long)2565699834);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Size = Convert.ToInt16(Obj); }
Id = (long) ((long)4134387352);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Alignment = Convert.ToInt16(Obj); }
Id = (long) ((long)1603690730);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Font.FaceName = new __IecString((string)Obj); }
Id = (long) ((long)4253639993);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Font.Height = Convert.ToInt16(Obj); }
Id = (long) ((long)2729990903);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Font.Style = Convert.ToInt64(Obj); }
Id = (long) ((long)1213979116);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Font.Weight = Convert.ToInt64(Obj); }
Id = (long) ((long)3488306084);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gid.Font.Color = Convert.ToInt64(Obj); }
Id = (long) ((long)3560616238);
// gie is null unless CreateAnimationInstances saw one of its keys; in that case this line throws,
// the exception is logged, and the remaining keys are skipped.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gie.Effect.Movement.X = Convert.ToInt16(Obj); }
Id = (long) ((long)2738717112);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gie.Effect.Movement.Y = Convert.ToInt16(Obj); }
Id = (long) ((long)2277200375);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gie.Effect.Rotation = Convert.ToInt16(Obj); }
Id = (long) ((long)1097714728);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gie.Effect.Scale = Convert.ToInt16(Obj); }
Id = (long) ((long)2858320360);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gie.Effect.InteriorRotation = Convert.ToInt16(Obj); }
Id = (long) ((long)3528305787);
// The same order rule applies to gih and to the other optional sub-objects assigned below.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gih.fr.vf = Convert.ToInt16(Obj); }
Id = (long) ((long)2773130477);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gih.fr.vg = Convert.ToInt16(Obj); }
Id = (long) ((long)874137650);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gih.fs.vf = Convert.ToInt16(Obj); }
Id = (long) ((long)1126004900);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gih.fs.vg = Convert.ToInt16(Obj); }
Id = (long) ((long)2477733581);
// Assigning VarText, VarTooltip or TextListName also records this element as owner and clears
// IsRegistered; the conversion strings and TypeCode leave both untouched.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gii.VarText = (string) Obj; this.gii.OwningElement = this; this.gii.IsRegistered = false; }
Id = (long) ((long)2477733598);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gii.TextConversion = (string) Obj; }
Id = (long) ((long)4168582468);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gii.VarTooltip = (string) Obj; this.gii.OwningElement = this; this.gii.IsRegistered = false; }
Id = (long) ((long)4168582485);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gii.TooltipConversion = (string) Obj; }
Id = (long) ((long)2589246937);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gii.TypeCode = Convert.ToInt32(Obj); }
Id = (long) ((long)2852968045);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gii.TextListName = (string) Obj; this.gii.OwningElement = this; this.gii.IsRegistered = false; }
Id = (long) ((long)2114174855);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gij.Text = new __IecString((string)Obj); }
Id = (long) ((long)3774423699);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gij.BoolTextFalse = new __IecString((string)Obj); }
Id = (long) ((long)1759708742);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gij.AltText = new __IecString((string)Obj); }
Id = (long) ((long)1965383614);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gij.TextIndex = Convert.ToInt32(Obj); }
Id = (long) ((long)3913753950);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.Source.FaceName = new __IecString((string)Obj); }
Id = (long) ((long)2073431371);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.Source.Height = Convert.ToInt16(Obj); }
Id = (long) ((long)1845689383);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.Source.Style = Convert.ToInt64(Obj); }
Id = (long) ((long)4141274772);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.Source.Weight = Convert.ToInt64(Obj); }
Id = (long) ((long)55702900);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.Source.Color = Convert.ToInt64(Obj); }
Id = (long) ((long)3718999670);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.RawBits = Convert.ToInt64(Obj); }
Id = (long) ((long)518523764);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gik.ChangeFlags = Convert.ToInt32(Obj); }
Id = (long) ((long)1999528970);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gil.IsActive = (bool) Obj; }
Id = (long) ((long)2175578022);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gil.Source.ColorMaskHigh = Convert.ToInt64(Obj); }
Id = (long) ((long)573394764);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gil.Source.ColorMaskLow = Convert.ToInt64(Obj); }
Id = (long) ((long)2801311658);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gil.Flags = Convert.ToInt32(Obj); }
Id = (long) ((long)2880254039);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gin.Source.IsEnabled = (bool) Obj; }
Id = (long) ((long)2496894244);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gin.Source.IsFocused = (bool) Obj; }
Id = (long) ((long)1992176533);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gin.ChangeMask = Convert.ToInt32(Obj); }
Id = (long) ((long)1710891705);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.hom.CurrentValue = Convert.ToInt16(Obj); }
Id = (long) ((long)2086823670);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.hon.CurrentValue = Convert.ToInt16(Obj); }
Id = (long) ((long)3969663700);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.hoo.cz = (bool) Obj; }
Id = (long) ((long)2831247615);
// Two different ids both write gio; when both are present, the later one at the end of the table
// walk wins.
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gio = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) Obj; }
Id = (long) ((long)3093038170);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gho = (bool) Obj; }
Id = (long) ((long)9223372036854775793);
if (values.ContainsKey(Id)) { Obj = values[Id]; this.gio = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) Obj; }
} catch (Exception E){
Console.WriteLine("Invalid assignment: id = "+Id+", value = "+Obj);
Console.WriteLine(E.StackTrace);}
}
/// <summary>
/// Allocates each optional sub-object the first time any of its ids appears and keeps an existing
/// instance, so repeated calls never discard values already set. It must run before
/// SetValuesGeneric. Any sub-object it creates also makes SetStaticState mark the element as
/// non-static and adds that sub-object to the checksum in cs.
/// </summary>
public  virtual void CreateAnimationInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
Object Id = null;
try {
Id = (long) ((long)3560616238);
if (values.ContainsKey(Id)) {
// The same null check repeats for every id of a group, so only the first matching key allocates
// the instance.
if (null == this.gie)
{
this.gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext) ;
}
}
Id = (long) ((long)2738717112);
if (values.ContainsKey(Id)) {
if (null == this.gie)
{
this.gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext) ;
}
}
Id = (long) ((long)2277200375);
if (values.ContainsKey(Id)) {
if (null == this.gie)
{
this.gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext) ;
}
}
Id = (long) ((long)1097714728);
if (values.ContainsKey(Id)) {
if (null == this.gie)
{
this.gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext) ;
}
}
Id = (long) ((long)2858320360);
if (values.ContainsKey(Id)) {
if (null == this.gie)
{
this.gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext) ;
}
}
Id = (long) ((long)3528305787);
if (values.ContainsKey(Id)) {
if (null == this.gih)
{
this.gih = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hoi(GlobalContext) ;
}
}
Id = (long) ((long)2773130477);
if (values.ContainsKey(Id)) {
if (null == this.gih)
{
this.gih = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hoi(GlobalContext) ;
}
}
Id = (long) ((long)874137650);
if (values.ContainsKey(Id)) {
if (null == this.gih)
{
this.gih = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hoi(GlobalContext) ;
}
}
Id = (long) ((long)1126004900);
if (values.ContainsKey(Id)) {
if (null == this.gih)
{
this.gih = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hoi(GlobalContext) ;
}
}
Id = (long) ((long)2477733581);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)3079812980);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)4168582468);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)356777407);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)2029024410);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)1154294896);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)2589246937);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)2852968045);
if (values.ContainsKey(Id)) {
if (null == this.gii)
{
this.gii = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext) ;
}
}
Id = (long) ((long)2114174855);
if (values.ContainsKey(Id)) {
if (null == this.gij)
{
this.gij = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext) ;
}
}
Id = (long) ((long)3774423699);
if (values.ContainsKey(Id)) {
if (null == this.gij)
{
this.gij = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext) ;
}
}
Id = (long) ((long)1759708742);
if (values.ContainsKey(Id)) {
if (null == this.gij)
{
this.gij = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext) ;
}
}
Id = (long) ((long)1965383614);
if (values.ContainsKey(Id)) {
if (null == this.gij)
{
this.gij = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext) ;
}
}
Id = (long) ((long)3913753950);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)2073431371);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)1845689383);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)4141274772);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)55702900);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)3718999670);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)518523764);
if (values.ContainsKey(Id)) {
if (null == this.gik)
{
this.gik = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext) ;
}
}
Id = (long) ((long)1999528970);
if (values.ContainsKey(Id)) {
if (null == this.gil)
{
this.gil = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext) ;
}
}
Id = (long) ((long)2175578022);
if (values.ContainsKey(Id)) {
if (null == this.gil)
{
this.gil = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext) ;
}
}
Id = (long) ((long)573394764);
if (values.ContainsKey(Id)) {
if (null == this.gil)
{
this.gil = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext) ;
}
}
Id = (long) ((long)2801311658);
if (values.ContainsKey(Id)) {
if (null == this.gil)
{
this.gil = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext) ;
}
}
Id = (long) ((long)2880254039);
if (values.ContainsKey(Id)) {
if (null == this.gin)
{
this.gin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext) ;
}
}
Id = (long) ((long)2496894244);
if (values.ContainsKey(Id)) {
if (null == this.gin)
{
this.gin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext) ;
}
}
Id = (long) ((long)1992176533);
if (values.ContainsKey(Id)) {
if (null == this.gin)
{
this.gin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext) ;
}
}
Id = (long) ((long)1710891705);
if (values.ContainsKey(Id)) {
if (null == this.hom)
{
this.hom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext) ;
}
}
Id = (long) ((long)2086823670);
if (values.ContainsKey(Id)) {
if (null == this.hon)
{
this.hon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext) ;
}
}
Id = (long) ((long)3969663700);
if (values.ContainsKey(Id)) {
if (null == this.hoo)
{
this.hoo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CheckState(GlobalContext) ;
}
}
} catch (Exception E){
// Only the stack trace is printed, and the remaining ids are not processed.
Console.WriteLine(E.StackTrace);}
}
/// <summary>
/// Unlike CreateAnimationInstances, this replaces gid with a new TextStyle for every style id that
/// is present, so with eight ids present eight instances are created and the last one is kept.
/// Running it after SetValuesGeneric would therefore discard the style values already written.
/// </summary>
public  virtual void CreateMultipleUsageInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
Object Id = null;
try {
Id = (long) ((long)2340015797);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)2565699834);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)4134387352);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)1603690730);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)4253639993);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)2729990903);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)1213979116);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
Id = (long) ((long)3488306084);
if (values.ContainsKey(Id)) {
this.gid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
}
} catch (Exception E){
Console.WriteLine(E.StackTrace);}
}
/// <summary>
/// A non-zero code changes the tooltip, changes the checksum so that GetUpdateRects invalidates the
/// element, and can make Paint draw an error frame.
/// </summary>
public  void SetErrorState (long dwError)
{
this.gjs = dwError;
}
public  void SetErrorText (string stError)
{
this.gjt = stError;
}
/// <summary>
/// Both flags are ignored; the method always resets the element through __init and returns false.
/// </summary>
public  virtual bool arm (bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
this.__init(GlobalContext);
bool result = (bool) false;
return result;
}
/// <summary>
/// Invalidates the screen areas of a non-static element when its checksum differs from the one
/// stored for this client. The new rectangle comes from the region offset of amh, is widened by the
/// line width (plus 2 when djw is set, so hoq=3 gives 5), and is clipped when DrawElementHandle
/// reports a clip. The result is always false; the work is done through Canvas.Invalidate.
/// </summary>
public  virtual bool GetUpdateRects (short clientId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientEntry = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
bool hasClip = false;
long checksum = (long) 0;
short lineWidth = (short) 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi floatRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi(GlobalContext);
bool computeRect = false;
if (!this.amj)
{
// The context decides per client and Commands.Counter whether this element needs checking at all;
// when it does not, nothing is invalidated.
if (!context.Visuelembase.IsUpdateRequired(clientId, context.Visuelembase.Commands.Counter, GlobalContext))
{
return result;
}
// The checksum is reduced to 32 bits before it is compared with the Flags value stored per client.
checksum = this.cs(GlobalContext) & 0xFFFFFFFF;
// clientId indexes the client table directly, so it has to lie within the bounds of Info.Items.
clientEntry = this.ami.Info.Items[(int) clientId];
if (!((bool) (checksum == clientEntry.Flags)))
{
// When DrawElementHandle returns true, clipRect later limits the update rectangle through
// IntersectRects.
if (this.ami.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) {
hasClip = true; 
}
computeRect = true;
if (computeRect)
{
updateRect = context.Visuelembase.RegionToRect(this.ami.GlobalData.ChartMath.GetRegionOffset(this.amh, GlobalContext), GlobalContext);
}
lineWidth = (short) ((int) this.hoq);
if (this.ami.GlobalData.djw)
{
lineWidth = (short) ((int) (short) (((int) lineWidth) + ((int) ((short) 2))));
}
context.Visuelembase.InflateRect(updateRect, lineWidth, GlobalContext);
if (hasClip)
{
updateRect = context.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext);
}
this.ami.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
// Storing the new checksum keeps the next call from invalidating again until a sub-object or the
// error code changes.
clientEntry.Flags = checksum & 0xFFFFFFFF;
// On the first change for a client, Bounds still holds NullObject, so only the new rectangle is
// invalidated and then recorded.
if (!((bool) ((object) clientEntry.Bounds == context.Visuelembase.Constants2.NullObject)))
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) clientEntry.Bounds;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) updateRect;
// When the element moved or resized, the old rectangle is invalidated as well so that the area it
// left is repainted.
bool contained = context.Visuelembase.RectsEqual(oldRect, newRect, GlobalContext);
if (!contained)
{
this.ami.GlobalData.Canvas.Invalidate((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) clientEntry.Bounds, GlobalContext);
}
// A deep copy is stored so that the saved bounds do not follow later changes to updateRect.
clientEntry.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) updateRect.__getDeepCopy(GlobalContext);
}
}
}
return result;
}
/// <summary>
/// Combines the checksums of every optional sub-object that exists, in a fixed order, then the text
/// checksum of gij and bwu, then the error code. Each fold goes through VisuFctAddChecksum and is
/// masked to 32 bits except the last, which GetUpdateRects masks. Working fields such as hoq and
/// hop are not folded in directly; they only change through the sub-objects whose checksums are
/// included.
/// </summary>
public  virtual long cs (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
long checksum = (long) 0;
long partial = (long) 0;
if (!((bool) ((object) this.gie == context.Visuelembase.Constants2.NullObject)))
{
partial = this.gie.GetChecksum(GlobalContext) & 0xFFFFFFFF;
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, partial, GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.gih == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.gih.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.gil == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.gil.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.gin == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.gin.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.gik == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.gik.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.gii == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.gii.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.hoo == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.hoo.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.hom == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.hom.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
if (!((bool) ((object) this.hon == context.Visuelembase.Constants2.NullObject)))
{
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.hon.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
}
// The text checksum is always included, even when gij is null.
partial = context.Visuelembase.GetTextsChecksum(this.gij, this.bwu, GlobalContext) & 0xFFFFFFFF;
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, partial, GlobalContext) & 0xFFFFFFFF;
checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.gjs, GlobalContext);
return checksum;
}
/// <summary>
/// Hit-tests the point against a four-corner band around the element's line or edge, widened by
/// half the line width plus one. The incoming point is deep-copied first, so the caller's object is
/// never modified. The band is built in polygon and passed to DrawPolyline before IsPointInPolygon
/// gives the answer.
/// </summary>
public  virtual bool ContainsPoint (PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point).__getDeepCopy(GlobalContext);
bool result = (bool) false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint [4]{new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext),new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext),new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext),new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext)} ;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
short halfWidth = (short) 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint startPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint endPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
short offset = (short) 0;
short cornerCount = (short) 4;
polygon.Points = corners;
polygon.Count = cornerCount;
// Half-width uses integer division: hoq=5 gives 5/2+1=3, and hoq=0 still gives 1, so even a
// zero-width line has a band to hit.
halfWidth = (short) ((int) (short) (((int) (short) (((int) this.hoq) / ((int) ((short) 2))))+((int) ((short) 1))));
// For rotated or line-shaped elements (hpa), the band follows the diagonal chosen by hox;
// otherwise it is built from the two corners returned by hpb.
if ((bool) this.hpa(GlobalContext))
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygonRef = polygon;
this.hox(polygonRef, GlobalContext);
// hox filled only points 0 and 1; these three copies turn them into the pairs (start, start, end,
// end), and point 1 has to be copied to 3 and 2 before it is overwritten with point 0.
polygon.Points[(int)(short)3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int)(short)1].__getDeepCopy(GlobalContext);
polygon.Points[(int)(short)2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int)(short)1].__getDeepCopy(GlobalContext);
polygon.Points[(int)(short)1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int)(short)0].__getDeepCopy(GlobalContext);
// When the segment is more horizontal than vertical, the band is widened along Y. The sign of the
// offset follows the direction of the segment, so the corners stay in the same winding order.
if (((bool) (((short) System.Math.Abs(((int) polygon.Points[(int)(short)1].X) - ((int) polygon.Points[(int)(short)2].X))) > (short) System.Math.Abs(((int) polygon.Points[(int)(short)1].Y) - ((int) polygon.Points[(int)(short)2].Y)))))
{
if (((bool) (((int) polygon.Points[(int)(short)0].X) < ((int) polygon.Points[(int)(short)2].X))))
{
offset = (short) ((int) halfWidth);
}
else
{
offset = (short) ((int) (short) (((int) (short) -1))*((int) halfWidth));
}
// Worked example: start (10,10), end (50,20), halfWidth 3. Here |dx|=40 is greater than |dy|=10
// and start X is less than end X, so the offset is +3 and the corners become (10,13), (10,7),
// (50,17) and (50,23).
polygon.Points[(int)(short)0].Y = (short) ((int) (short) (((int) polygon.Points[(int)(short)0].Y)+((int) offset)));
polygon.Points[(int)(short)1].Y = (short) ((int) (short) (((int) polygon.Points[(int)(short)1].Y)-((int) offset)));
polygon.Points[(int)(short)2].Y = (short) ((int) (short) (((int) polygon.Points[(int)(short)2].Y)-((int) offset)));
polygon.Points[(int)(short)3].Y = (short) ((int) (short) (((int) polygon.Points[(int)(short)3].Y)+((int) offset)));
}
else
{
// For steeper segments, the band is widened along X instead, with the same choice of sign based on
// Y.
if (((bool) (((int) polygon.Points[(int)(short)0].Y) < ((int) polygon.Points[(int)(short)2].Y))))
{
offset = (short) ((int) halfWidth);
}
else
{
offset = (short) ((int) (short) (((int) (short) -1))*((int) halfWidth));
}
polygon.Points[(int)(short)0].X = (short) ((int) (short) (((int) polygon.Points[(int)(short)0].X)-((int) offset)));
polygon.Points[(int)(short)1].X = (short) ((int) (short) (((int) polygon.Points[(int)(short)1].X)+((int) offset)));
polygon.Points[(int)(short)2].X = (short) ((int) (short) (((int) polygon.Points[(int)(short)2].X)+((int) offset)));
polygon.Points[(int)(short)3].X = (short) ((int) (short) (((int) polygon.Points[(int)(short)3].X)-((int) offset)));
}
}
else
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint startRef = startPoint;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint endRef = endPoint;
// hpb fills startPoint and endPoint in place; the band then takes their X values and spreads their
// Y values by plus or minus halfWidth.
this.hpb(startRef, endRef, GlobalContext);
polygon.Points[(int)(short)0].X = startPoint.X;
polygon.Points[(int)(short)1].X = startPoint.X;
polygon.Points[(int)(short)2].X = endPoint.X;
polygon.Points[(int)(short)3].X = endPoint.X;
polygon.Points[(int)(short)0].Y = (short) ((int) (short) (((int) startPoint.Y)-((int) halfWidth)));
polygon.Points[(int)(short)1].Y = (short) ((int) (short) (((int) startPoint.Y)+((int) halfWidth)));
polygon.Points[(int)(short)2].Y = (short) ((int) (short) (((int) endPoint.Y)+((int) halfWidth)));
polygon.Points[(int)(short)3].Y = (short) ((int) (short) (((int) endPoint.Y)-((int) halfWidth)));
}
this.ami.GlobalData.ChartMath.DrawPolyline(polygon, GlobalContext);
result = (bool) context.Visuelembase.IsPointInPolygon((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point, polygon, GlobalContext);
return result;
}
/// <summary>
/// Marks the element static only when all ten optional sub-objects are null and Hk gives false for
/// the caption. A static element is skipped by GetUpdateRects and by the sub-object stage of
/// Update, and its flag is passed to PaintsInThisPass. The method returns the new flag.
/// </summary>
public  virtual bool SetStaticState (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
if (((bool) (((object) this.gie != context.Visuelembase.Constants2.NullObject) || ((object) this.gil != context.Visuelembase.Constants2.NullObject) || ((object) this.gih != context.Visuelembase.Constants2.NullObject) || ((object) this.gin != context.Visuelembase.Constants2.NullObject) || ((object) this.gii != context.Visuelembase.Constants2.NullObject) || ((object) this.gik != context.Visuelembase.Constants2.NullObject) || ((object) this.gij != context.Visuelembase.Constants2.NullObject) || ((object) this.hom != context.Visuelembase.Constants2.NullObject) || ((object) this.hon != context.Visuelembase.Constants2.NullObject) || ((object) this.hoo != context.Visuelembase.Constants2.NullObject))))
{
this.amj = false;
}
else
{
this.amj = true;
}
if (((bool) (((bool) this.amj) && ((bool) context.Visuelembase.Hk(this.gic.Caption, GlobalContext)))))
{
this.amj = false;
}
result = (bool) this.amj;
return result;
}
/// <summary>
/// Runs once per cycle. It resets the working flags and texts, reloads the configured geometry and
/// style when ghl is set, translates the texts, and then, for a non-static element, applies the
/// optional sub-objects to the working fields. The result is always false.
/// </summary>
public  virtual bool Update (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator translator = null;
short lineStyleValue = (short) 0;
bool moveAll = (bool) false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi floatRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi(GlobalContext);
// Taking the flags from ghm every cycle means gin's adjustment has to be reapplied each time in
// order to persist.
this.gjr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) this.ghm.__getDeepCopy(GlobalContext);
this.bwu.Caption = this.gic.Caption;
this.bwu.Hint = this.gic.Hint;
if (((bool) this.ghl))
{
this.gjq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle) this.gid.__getDeepCopy(GlobalContext);
// The value is cast to int and then masked to 32 bits, so an int value of -1 becomes 0xFFFFFFFF
// and only the low 32 bits of ColorMaskHigh survive.
this.hop = (long) ((int) this.bae.ColorMaskHigh) & 0xFFFFFFFF;
this.hos = (bool) this.ghz.agb;
this.hoq = (short) ((int) this.ghz.afz);
this.hor = (long) ((int) this.ghz.aga) & 0xFFFFFFFF;
topLeft.X = (short) ((int) this.amg.X);
topLeft.Y = (short) ((int) this.amg.Y);
// Extent arithmetic is done in int and cast to short, so a sum above 32767 wraps to a negative
// coordinate.
bottomRight.X = (short) ((int) (short) (((int) this.amg.X)+((int) this.amg.Extra1)));
bottomRight.Y = (short) ((int) (short) (((int) this.amg.Y)+((int) this.amg.Extra2)));
context.Visuelembase.SetRectangleCorners(topLeft, bottomRight, this.amh, GlobalContext);
// A non-zero ahw means a line shape. how fixes the diagonal direction before RotateRegion applies the points
// in hoh.
if (((bool) (((int) this.ahw) != ((int) (short) 0))))
{
this.how(GlobalContext);
context.Visuelembase.RotateRegion(this.amh, this.ahw, this.ghw, GlobalContext);
}
// Clearing the request here means the configured values are not reloaded again until a sub-object
// sets ghl.
this.ghl = (bool) false;
}
// amm must have been set through Initialize; otherwise this call dereferences null.
translator = (PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator) this.amm.GetTranslator(GlobalContext);
translator.GetLanguageText((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts) this.bwu, (PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts) this.gij, this.amm.GetNamespace(GlobalContext), this.gia, this.gib, GlobalContext);
if (!((bool) this.amj))
{
// gin may rewrite the working flags, but only when the input check glg succeeds for this element,
// gio, amn and ami.
if (!((bool) ((object) this.gin == context.Visuelembase.Constants2.NullObject)))
{
if (((bool) context.Visuinputs.glg(this, this.gio, this.amn, this.ami, GlobalContext)))
{
this.gin.Target = this.gjr;
this.gin.Commit(GlobalContext);
this.gjr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) this.gin.Target.__getDeepCopy(GlobalContext);
}
}
// When gjr.IsEnabled is true, no sub-object runs, so the working fields keep their configured
// values for this cycle.
if (!((bool) this.gjr.IsEnabled))
{
if (!((bool) ((object) this.gik == context.Visuelembase.Constants2.NullObject)))
{
// Each sub-object follows the same pattern: it receives the current working value, commits, and
// writes back a copy. ghl is then set so that the next cycle starts again from the configured
// value instead of building on this result.
this.gik.Target = this.gjq;
this.gik.Commit(GlobalContext);
this.gjq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle) this.gik.Target.__getDeepCopy(GlobalContext);
this.ghl = (bool) true;
}
if (!((bool) ((object) this.gil == context.Visuelembase.Constants2.NullObject)))
{
// gil starts from bae.afy as default and the current hop as output; whatever Commit leaves in
// OutputValue becomes the working color.
this.gil.DefaultValue = this.bae.afy;
this.gil.OutputValue = this.hop;
this.gil.Commit(GlobalContext);
this.hop = this.gil.OutputValue;
this.hop = this.gil.OutputValue;
this.ghl = (bool) true;
}
if (!((bool) ((object) this.hoo == context.Visuelembase.Constants2.NullObject)))
{
this.hoo.da = (bool) this.hos;
this.hoo.alb(GlobalContext);
this.hos = (bool) this.hoo.da;
this.hos = (bool) this.hoo.da;
this.ghl = (bool) true;
}
if (!((bool) ((object) this.hom == context.Visuelembase.Constants2.NullObject)))
{
// hom receives the current line width, and its saved value after Commit becomes the new width.
this.hom.SavedValue = (short) ((int) this.hoq);
this.hom.Commit(GlobalContext);
this.hoq = (short) ((int) this.hom.SavedValue);
this.hoq = (short) ((int) this.hom.SavedValue);
this.ghl = (bool) true;
}
if (!((bool) ((object) this.hon == context.Visuelembase.Constants2.NullObject)))
{
// hon starts from a local value of zero, not from hor, and its result is converted with
// INT_TO_DWORD into the working line style.
this.hon.SavedValue = (short) ((int) lineStyleValue);
this.hon.Commit(GlobalContext);
lineStyleValue = (short) ((int) this.hon.SavedValue);
lineStyleValue = (short) ((int) this.hon.SavedValue);
this.hor = (long) ((int) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(lineStyleValue)) & 0xFFFFFFFF;
this.ghl = (bool) true;
}
if (!((bool) ((object) this.gie == context.Visuelembase.Constants2.NullObject)))
{
this.gie.Effect.InteriorRotation = (short) ((int) this.gie.Effect.InteriorRotation);
moveAll = (bool) true;
if (((bool) moveAll))
{
// The four corners of amh are transformed in place. Because ghl is set afterwards, the next Update
// rebuilds amh from amg first, so the transformations do not build up from cycle to cycle.
this.gie.TransformPoints(4, this.amh.Items, this.ghw, GlobalContext);
}
this.gie.Effect.InteriorRotation = (short) ((int) this.gie.Effect.InteriorRotation);
this.ghl = (bool) true;
}
if (!((bool) ((object) this.gih == context.Visuelembase.Constants2.NullObject)))
{
// gih receives the region itself, and after alb the region is replaced with a deep copy of
// whatever gih.ft then holds.
this.gih.ft = this.amh;
this.gih.alb(GlobalContext);
this.amh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.gih.ft.__getDeepCopy(GlobalContext);
this.ghl = (bool) true;
}
}
}
// With no hoo controlling hos, exactly two points in hoh and no rotation, the diagonal is
// recomputed from the current corners every cycle; when hoo exists, its value for hos is left as
// it is.
if (((bool) (((bool) (((bool) ((object) this.hoo == context.Visuelembase.Constants2.NullObject)) && ((int) this.hoh.Count) == ((int) (short) 2))) && ((int) this.ahw) == ((int) (short) 0))))
{
this.how(GlobalContext);
}
return result;
}
/// <summary>
/// The tooltip is formatted from gii and the hint, but any non-zero error code replaces it with the
/// converted error text.
/// </summary>
public  virtual char[] GetTooltip (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
char[] tooltip = null;
tooltip = context.Visuelembase.FormatTooltip(this.gii, this.bwu.Hint, GlobalContext);
if (this.gjs != (long) 0)
{
tooltip = context.Visuelembase.Visu_FctGetErrorTextConverted(this.gjs, GlobalContext);
}
return tooltip;
}
/// <summary>
/// Sets hos to false when corner 2 lies strictly down-right or strictly up-left of corner 0, and to
/// true otherwise, including when the two corners share an X or a Y. For example, corners (10,10)
/// and (50,40) give false, while (10,40) and (50,10) give true. The method always returns false.
/// </summary>
public  virtual bool how (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
if (((bool) ((bool) (((int) this.amh.Items[(int)(short)2].X) < ((int) this.amh.Items[(int)(short)0].X)) && ((bool) (((int) this.amh.Items[(int)(short)2].Y) < ((int) this.amh.Items[(int)(short)0].Y)))) || ((bool) ((bool) (((int) this.amh.Items[(int)(short)2].X) > ((int) this.amh.Items[(int)(short)0].X)) && ((bool) (((int) this.amh.Items[(int)(short)2].Y) > ((int) this.amh.Items[(int)(short)0].Y)))))))
{
this.hos = (bool) false;
}
else
{
this.hos = (bool) true;
}
return result;
}
/// <summary>
/// Writes the two line endpoints into the first two slots of points as copies of corners of amh:
/// top-left and bottom-right when hos is true, bottom-left and top-right otherwise. A list with
/// fewer than two points is left unchanged.
/// </summary>
public  virtual void hox (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
if (((bool) (((int) points.Count) < ((int) (short) 2))))
{
}
else
{
if (((bool) this.hos))
{
points.Points[(int)(short)0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.amh.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
points.Points[(int)(short)1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.amh.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
}
else
{
points.Points[(int)(short)0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.amh.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
points.Points[(int)(short)1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.amh.Items[(int)context.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
}
}
}
/// <summary>
/// Draws only the element's outline, using copies of the colors and line style so the caller's
/// objects stay unchanged. It does nothing when gjr.IsEnabled is true, and draws only when
/// DrawRegion accepts the region widened by lineStyle.Version. The result is always false.
/// </summary>
public  virtual bool ProcessText (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState renderInfo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme  colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook  lineStyle, short arg1, short arg2, long arg3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
 colors = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ) ( colors ).__getDeepCopy( GlobalContext );
 lineStyle = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ) ( lineStyle ).__getDeepCopy( GlobalContext );
bool result = (bool) false;
short drawMode = (short) 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
if (!((bool) this.gjr.IsEnabled))
{
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.amh.__getDeepCopy(GlobalContext);
context.Visuelembase.InflateRegion(rect, lineStyle.Version, GlobalContext);
if (((bool) this.ami.GlobalData.ChartMath.DrawRegion(rect, this.ami, GlobalContext)))
{
// Line-shaped elements are drawn as a single segment through hoz; all others draw the edges of
// amh, with mode 4 when hos is true and mode 3 otherwise.
if ((bool) this.hpa(GlobalContext))
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineRef = lineStyle;
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme  colorRef =  colors;
this.hoz(lineRef,  colorRef, GlobalContext);
}
else
{
if (((bool) this.hos))
{
drawMode = (short) ((int) (short) 4);
}
else
{
drawMode = (short) ((int) (short) 3);
}
this.ami.GlobalData.ChartMath.DrawRegionEdges(this.amh, drawMode, lineStyle,  colors, (bool) true, this.ami, this.ami.PaintBuffer, GlobalContext);
}
}
}
return result;
}
/// <summary>
/// Returns the rectangle that RegionToRect derives from the current corner region; the result
/// reflects the most recent Update.
/// </summary>
public  virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) context.Visuelembase.RegionToRect(this.amh, GlobalContext);
return result;
}
/// <summary>
/// The cast throws for any client data that is not a ClientData2. This call must come before the
/// methods that read ami.
/// </summary>
public  virtual bool SetClientData (PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
this.ami = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData;
return result;
}
/// <summary>
/// Delegates to glk together with this element and masks the result to 32 bits.
/// </summary>
public  virtual long ComputeHitMask (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState firstInfo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState secondInfo, long firstValue, long secondValue, short[] values, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short arg1, short arg2, short arg3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
long result = (long) 0;
result = (long) context.Visuelems.glk(clientData, firstInfo, secondInfo, firstValue, values, element, arg1, arg2, arg3, this, GlobalContext) & 0xFFFFFFFF;
return result;
}
/// <summary>
/// Draws the line as a two-point polygon whose endpoints hox chooses from the corners of amh
/// according to hos, using edge mode 1.
/// </summary>
public  virtual void hoz (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme  colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint [2]{new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext),new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext)} ;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm floatPolygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] floatPoints = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D [2]{new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext),new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext)} ;
bool draw = (bool) false;
draw = (bool) true;
if (((bool) draw))
{
polygon.Points = points;
polygon.Count = (short) 2;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygonRef = polygon;
this.hox(polygonRef, GlobalContext);
this.ami.GlobalData.ChartMath.DrawPolygonEdges(polygon, (short) 1, lineStyle, colors, (bool) true, (bool) false, this.ami, this.ami.PaintBuffer, GlobalContext);
}
}
public  virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData result = null;
result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) this.ami;
return result;
}
/// <summary>
/// Draws the outline or line, then the caption, and last an optional error frame. The region is
/// widened by the line width so that thick edges stay inside the area DrawRegion checks. The result
/// is always false.
/// </summary>
public  virtual bool Paint (long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
short drawMode = (short) 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
char[] text = new char[1];
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderer = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi floatRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi(GlobalContext);
bool draw = (bool) false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots textRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
// The error frame check near the end sits outside this block, so an element with gjr.IsEnabled set
// still shows its error frame.
if (!((bool) this.gjr.IsEnabled))
{
if (((bool) context.Visuelembase.PaintsInThisPass(paintFlags, this.amj, GlobalContext)))
{
renderer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) this.ami.PaintBuffer;
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.amh.__getDeepCopy(GlobalContext);
context.Visuelembase.InflateRegion(rect, (short) ((int) this.hoq), GlobalContext);
if (((bool) this.ami.GlobalData.ChartMath.DrawRegion(rect, this.ami, GlobalContext)))
{
// A width of zero or less is drawn as 1: hoq=0 gives 1, hoq=-2 gives 1, and hoq=4 stays 4.
lineStyle.Version = (int) this.hoq <= ((int) (short) 0) ? (short) 1 : this.hoq;
lineStyle.ValueB = (long) ((int) this.hor) & 0xFFFFFFFF;
// Both colors take the working color hop, masked to 32 bits.
colors.SecondaryColor = (long) ((int) this.hop) & 0xFFFFFFFF;
colors.PrimaryColor = (long) ((int) this.hop) & 0xFFFFFFFF;
if ((bool) this.hpa(GlobalContext))
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineRef = lineStyle;
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme  colorRef =  colors;
this.hoz(lineRef,  colorRef, GlobalContext);
}
else
{
if (((bool) this.hos))
{
drawMode = (short) ((int) (short) 4);
}
else
{
drawMode = (short) ((int) (short) 3);
}
draw = (bool) true;
if (((bool) draw))
{
// The region is copied again here, because the earlier copy was widened; hpd then orders the
// copy's corners so that drawing always sees the top-left corner before the bottom-right one.
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.amh.__getDeepCopy(GlobalContext);
this.hpd(rect, GlobalContext);
this.ami.GlobalData.ChartMath.DrawRegionEdges(rect, drawMode, lineStyle, colors, (bool) true, this.ami, renderer, GlobalContext);
}
}
// Text is drawn only when its length is greater than zero. bbh chooses whether the text goes
// through the namespace-aware call or is first converted with GetPaintedCaption.
if ((long) context.Visuelembase.GetStringLength(this.bwu.Caption, GlobalContext) > (long) 0)
{
textRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.amh.__getDeepCopy(GlobalContext);
if ((bool) context.Visuelembase.Commands.IsDirty)
{
// The text flags are the bitwise OR of style, size, the biy constant and alignment.
this.ami.GlobalData.ChartMath.bcm(textRect, this.gjq.Font, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.amm.GetNamespace(GlobalContext)), this.gia, this.bwu.Caption, context.Visuelembase.Commands.IsPaused, this.gjq.Style | this.gjq.Size | context.Visuelembase.Constants2.biy | this.gjq.Alignment, this.ami, renderer, GlobalContext);
}
else
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts texts = this.bwu;
char[] convertedText = context.Visuelembase.GetPaintedCaption(this.gii, this.amm, texts, GlobalContext);
text = convertedText;
this.ami.GlobalData.ChartMath.DrawCharText(textRect, this.gjq.Font, text, context.Visuelembase.Commands.IsPaused, this.gjq.Style | this.gjq.Size | context.Visuelembase.Constants2.biy | this.gjq.Alignment, (bool) true, this.ami, renderer, GlobalContext);
}
}
}
}
}
// The frame is drawn only when the error code is non-zero, bit 0x80000000 of the code is clear,
// and paintFlags has the bit with value 2 set; for example, gjs=0x80000005 draws no frame.
if (this.gjs != (long) 0 && (this.gjs & (long) 0x80000000) == (long) 0 && (paintFlags & (long) 2) == (long) 2)
{
context.Visuelembase.DrawErrorFrame(this.ami, this.amh, this.gjt, GlobalContext);
}
return result;
}
/// <summary>
/// Reports the element as line-shaped when ahw is non-zero or when gie exists with a non-zero
/// InteriorRotation; ContainsPoint, ProcessText and Paint use this to choose between the line path
/// and the region path.
/// </summary>
public  virtual bool hpa (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
bool isLine = (bool) false;
isLine = (bool) (((bool) (((int) this.ahw) != ((int) (short) 0))) || ((bool) (((bool) ((object) this.gie != context.Visuelembase.Constants2.NullObject)) && ((int) this.gie.Effect.InteriorRotation) != ((int) (short) 0))));
result = (bool) isLine;
return result;
}
/// <summary>
/// Fills the caller's start and end objects in place through __MOVE: corners 0 and 2 when hos is
/// true, corners 3 and 1 otherwise. The result is always false.
/// </summary>
public  virtual bool hpb (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
if ((bool) this.hos)
{
start.__MOVE(this.amh.Items[(int)(short)0], GlobalContext);
end.__MOVE(this.amh.Items[(int)(short)2], GlobalContext);
}
else
{
start.__MOVE(this.amh.Items[(int)(short)3], GlobalContext);
end.__MOVE(this.amh.Items[(int)(short)1], GlobalContext);
}
return result;
}
/// <summary>
/// Returns the caption array itself, not a copy, so changes the caller makes to it affect what
/// Paint draws.
/// </summary>
public  virtual char[] GetText (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
char[] text = null;
text = this.bwu.Caption;
return text;
}
/// <summary>
/// Copies the working font into the caller's object, which must be a FontSettings, and sets flags
/// to style OR size masked to 32 bits. extraFlags is not touched.
/// </summary>
public  virtual bool GetTextProperties (PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper extraFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) font).__MOVE(this.gjq.Font, GlobalContext);
flags.value = (long) ((int) this.gjq.Style | ((int) this.gjq.Size)) & 0xFFFFFFFF;
return result;
}
/// <summary>
/// Normalizes a corner region in place: using the rectangle Ci returns for its four items, it swaps
/// coordinates so that BottomRight is not less than TopLeft on either axis, then writes the corners
/// back. For example, TopLeft.X=50 and BottomRight.X=10 become 10 and 50. A NullObject region is
/// left unchanged.
/// </summary>
public  virtual bool hpd (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
short swap = (short) 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
if ((bool) ((object) rect == context.Visuelembase.Constants2.NullObject))
{
return result;
}
bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) context.Visuelembase.Ci(rect.Items, 4, GlobalContext);
if (((bool) (((int) bounds.BottomRight.X) < ((int) bounds.TopLeft.X))))
{
swap = (short) ((int) bounds.BottomRight.X);
bounds.BottomRight.X = (short) ((int) bounds.TopLeft.X);
bounds.TopLeft.X = (short) ((int) swap);
}
if (((bool) (((int) bounds.BottomRight.Y) < ((int) bounds.TopLeft.Y))))
{
swap = (short) ((int) bounds.BottomRight.Y);
bounds.BottomRight.Y = (short) ((int) bounds.TopLeft.Y);
bounds.TopLeft.Y = (short) ((int) swap);
}
context.Visuelembase.SetRectangleCorners(bounds.TopLeft, bounds.BottomRight, rect, GlobalContext);
return result;
}
/// <summary>
/// Stores the visualisation that Update and Paint use for translation and for the namespace.
/// </summary>
public  virtual bool Initialize (PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
this.amm = (PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC) visu;
return result;
}
/// <summary>
/// Returns the flag computed by the most recent SetStaticState, or false if it has never run.
/// </summary>
public  virtual bool IsStaticElement (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
result = (bool) this.amj;
return result;
}
/// <summary>
/// Floating-point counterpart of hpd: it swaps the components of vo and vn so that vo is not less
/// than vn on either axis, then writes them back into rect through Cbd. A NullObject rect is left
/// unchanged.
/// </summary>
public  virtual bool hpe (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
float swap = (float) 0.0f;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdn bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdn(GlobalContext);
if ((bool) ((object) rect == context.Visuelembase.Constants2.NullObject))
{
return result;
}
bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdn) context.Visuelembase.Caw(rect.ahu, 4, GlobalContext);
if (((bool) (((float) bounds.vo.cdk) < ((float) bounds.vn.cdk))))
{
swap = (float) bounds.vo.cdk;
bounds.vo.cdk = (float) bounds.vn.cdk;
bounds.vn.cdk = (float) swap;
}
if (((bool) (((float) bounds.vo.cdl) < ((float) bounds.vn.cdl))))
{
swap = (float) bounds.vo.cdl;
bounds.vo.cdl = (float) bounds.vn.cdl;
bounds.vn.cdl = (float) swap;
}
context.Visuelembase.Cbd(bounds.vn, bounds.vo, rect, GlobalContext);
return result;
}
public  virtual bool Destruct (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
bool result = (bool) false;
return result;
}
/// <summary>
/// Reports true only when gjr.IsEnabled and gjr.IsFocused are both false and an input handler
/// exists. With a valid input index, the result is true when GetElementInfo gives something other
/// than Fg.ali; with a negative index, the result is always true.
/// </summary>
public  virtual bool ShouldRedraw (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) this.gio;
if ((bool) (((bool) (((bool) !((bool) this.gjr.IsEnabled)) && ((bool) !((bool) this.gjr.IsFocused)))) && ((bool) !((bool) ((object) this.gio == context.Visuelembase.Constants2.NullObject)))))
{
if (((bool) ((bool) (((object) inputHandler != context.Visuelembase.Constants2.NullObject)) && ((int) this.amn) >= ((int) (short) 0))))
{
result = (bool) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.Fg) inputHandler.GetElementInfo(this.ami, this, this.amn, GlobalContext) != (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.Fg) context.Visuinputs.Fg.ali));
}
else
{
result = (bool) true;
}
}
return result;
}
public  virtual void alb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}
/// <summary>
/// Mouse events reach the input handler only when gjr.IsEnabled is false, gio exists and amn is
/// zero or greater; in every other case the event is not handled and false is returned. The event
/// must be a VisuEvent, or the cast throws.
/// </summary>
public  virtual bool HandleInput (PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
bool result = (bool) false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) this.gio;
if ((bool) !((bool) this.gjr.IsEnabled))
{
if ((bool) !((bool) ((object) this.gio == context.Visuelembase.Constants2.NullObject)))
{
if (((bool) ((int) this.amn >= (int) (short) 0)))
{
result = (bool) inputHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) evt, this.ami, this, this.amn, GlobalContext);
}
}
}
return result;
}
/// <summary>
/// Floating-point counterpart of hox: it takes the corners from the rectangle returned by ghp.bvk
/// and applies the same choice of corners based on hos. Fewer than two points leaves the list
/// unchanged.
/// </summary>
public  virtual void hpg (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdm points, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi floatRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi(GlobalContext);
if (((bool) (((int) points.fl) < ((int) (short) 2))))
{
}
else
{
floatRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cdi) this.ghp.bvk(GlobalContext);
if ((bool) this.hos)
{
points.ahv[(int)(short)0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D) floatRect.ahu[(int)context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
points.ahv[(int)(short)1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D) floatRect.ahu[(int)context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
}
else
{
points.ahv[(int)(short)0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D) floatRect.ahu[(int)context.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
points.ahv[(int)(short)1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D) floatRect.ahu[(int)context.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
}
}
}
/// <summary>
/// A toggle-state request is answered directly with the focus flag as a DWORD, 1 or 0, and the
/// AccessRead code. Every other request is passed to AnswerElementInfo together with the working
/// flags and whether input is usable, meaning a handler exists and GetElementInfo does not report
/// Fg.ali.
/// </summary>
public  virtual short ElementInfo (PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext) GlobalContext;
short result = (short) 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) this.gio;
bool inputDisabled = (bool) false;
if (((bool) ((bool) !((object) inputHandler == context.Visuelembase.Constants2.NullObject)) && ((int) this.amn) >= ((int) (short) 0)))
{
inputDisabled = (bool) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.Fg) inputHandler.GetElementInfo(this.ami, this, this.amn, GlobalContext) == (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.Fg) context.Visuinputs.Fg.ali));
}
if (context.Visuelembase.InfoCodeSet.ToggleState == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo)
{
((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 = (long) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(this.gjr.IsFocused) & 0xFFFFFFFF;
result = (short) ((int) context.Visuelembase.InfoCodeSet.AccessRead);
return result;
}
// AnswerElementInfo can change the index through the wrapper, and the new value is written back to amn.
PELTELOR.ElreVia.ConvertedIECCode.IntWrapper indexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.amn);
// The element's own shape point is passed, not a copy, so AnswerElementInfo works on amg itself.
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position = this.amg;
short status = (short) ((int) context.Visuelembase.AnswerElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, (bool) this.gjr.IsEnabled, (bool) this.gjr.IsFocused, (bool) (((bool) !((object) this.gio == context.Visuelembase.Constants2.NullObject)) && ((bool) !((bool) inputDisabled))), indexWrapper, position, GlobalContext));
this.amn = (int) indexWrapper.value;
result = (short) status;
return result;
}
}
}
