/*
 * Holds the runtime state of one XY chart element and the operations on it. SetValuesGeneric
 * applies host-supplied values from a Hashtable keyed by boxed numeric ids.
 * CreateAnimationInstances must run before it for the transform and line ids, because gie and gin
 * stay null until that method creates them. The constructor calls arm, which calls __init to give
 * every field its starting value; __getDeepCopy builds a fresh element and then overwrites it with
 * __MOVE. The chart helpers share gxj: ulo works out reference-line endpoints, ult draws them, ulq
 * raises redraw flags, and uew clears a Tob.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

using PELTELOR.ElreVia.VisuGenerated;

//***** Klasse fuer VisuElemXYChart Anfang *****

public partial class Toa : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
{
/// <summary>
/// For each known id found in the table, the value is converted and written to one field, in a
/// fixed order. Keys are matched with Hashtable equality on boxed Int64, so a key boxed as Int32
/// with the same number does not match. The first conversion or cast that throws stops the whole
/// pass. Assignments made before it stay applied, and every id after it is skipped.
/// </summary>
public virtual void SetValuesGeneric(System.Collections.Hashtable values)
{
 // These are declared outside the try so the catch block can report which id and value were being
 // handled when the failure happened.
 object id = null;
 object value = null;
 try
 {
  id = 1147327394L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // A value of any other type throws InvalidCastException here. A null value passes the cast and
   // leaves uer null.
   uer = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)value;
  }
  id = 2678395525L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // Convert.ToInt16 accepts numeric and numeric-string values and maps null to 0. A value outside
   // -32768..32767, such as 40000, throws OverflowException and ends the pass.
   ghz.vi = System.Convert.ToInt16(value); //sonstiges, INT
  }
  id = 2827249010L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   ghz.agx = System.Convert.ToInt16(value); //sonstiges, INT
  }
  id = 3319229473L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // The TIME value is stored as a 64-bit integer with no unit conversion.
   ghz.qv = System.Convert.ToInt64(value); //sonstiges, TIME
  }
  id = 109613752L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // Only a real string is accepted; any other boxed type throws InvalidCastException.
   mad.rg.aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
  }
  id = 649564353L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   mad.rg.ahb = System.Convert.ToInt16(value);
  }
  id = 662992093L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   mad.rg.agl = System.Convert.ToInt64(value);
  }
  id = 4226194743L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   mad.rg.ahc = System.Convert.ToInt64(value);
  }
  id = 1255636366L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   mad.rg.ahd = System.Convert.ToInt64(value);
  }
  id = 3560616238L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // gie is null after __init. If CreateAnimationInstances has not created it, this line throws
   // NullReferenceException, and the Position ids further down are then skipped as well.
   gie.Effect.ahq.vf = System.Convert.ToInt16(value); //position-annotation, INT
  }
  id = 2738717112L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.Effect.ahq.vg = System.Convert.ToInt16(value); //position-annotation, INT
  }
  id = 2277200375L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.Effect.ahr = System.Convert.ToInt16(value); //width-annotation, INT
  }
  id = 1097714728L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.Effect.ahs = System.Convert.ToInt16(value); //height-annotation, INT
  }
  id = 2858320360L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.Effect.InteriorRotation = System.Convert.ToInt16(value); //rotation-angle-annotation, INT
  }
  id = 2880254039L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // This unboxes directly. Only a boxed bool works: a boxed integer 1 throws
   // InvalidCastException, and null throws NullReferenceException.
   gin.Source.ue = (bool)value; //line-visible-annotation, BOOL
  }
  id = 2496894244L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gin.Source.agy = (bool)value; //line-fill-annotation, BOOL
  }
  id = 1992176533L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // Conversion targets a signed 32-bit int. A DWORD above 2147483647, for example 4294967295,
   // throws OverflowException.
   gin.ChangeMask = System.Convert.ToInt32(value); //line-color-annotation, DWORD
  }
  id = 1649127785L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   Position.X = System.Convert.ToInt16(value); //dynamic-position-PositionOffset-X, INT
  }
  id = 357335551L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   Position.Y = System.Convert.ToInt16(value); //dynamic-position-PositionOffset-Y, INT
  }
  id = 2422045748L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   Position.Extra1 = System.Convert.ToInt16(value); //dynamic-position-PositionExtent-X, INT
  }
  id = 2134141914L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   Position.Extra2 = System.Convert.ToInt16(value); //dynamic-position-PositionExtent-Y, INT
  }
  id = 3719097617L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   Position.Extra3 = System.Convert.ToInt16(value); //dynamic-position-Angle, INT
  }
 }
 catch(System.Exception ex)
 {
  // A null id or value prints as empty text in the concatenation. Only the stack trace follows;
  // the exception message is not printed.
  System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
  System.Console.WriteLine(ex.StackTrace);
 }
}
/// <summary>
/// Only the presence of keys is checked; values are never read. Any of the five transform ids
/// creates gie, and any of the three line ids creates gin. An instance that already exists is kept,
/// so calling this again does not discard values set earlier. The ids match those SetValuesGeneric
/// writes through gie.Effect and gin.
/// </summary>
public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 object id = null;
 try
 {
  id = 3560616238L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext); //position-annotation
  // The checks are idempotent: the first matching id creates the object, and every later match
  // sees it non-null.
  id = 2738717112L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext); //position-annotation
  id = 2277200375L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext); //position-annotation
  id = 1097714728L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext); //position-annotation
  id = 2858320360L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext); //position-annotation
  id = 2880254039L;
  if (values.ContainsKey(id))
   if (null == gin)
    gin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); //presentation-annotation
  id = 2496894244L;
  if (values.ContainsKey(id))
   if (null == gin)
    gin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); //presentation-annotation
  id = 1992176533L;
  if (values.ContainsKey(id))
   if (null == gin)
    gin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); //presentation-annotation
 }
 catch(System.Exception ex)
 {
  // Unlike SetValuesGeneric, the failing id is tracked but not printed.
  System.Console.WriteLine(ex.StackTrace);
 }
}
public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 try
 {
 }
 catch(System.Exception ex)
 {
  System.Console.WriteLine(ex.StackTrace);
 }
}
/// <summary>
/// The base fields are set first, then every field of this element. Fields tagged TYPEREFERENCE get
/// fresh objects, most POINTER fields start null, and a few alias objects created here. Calling
/// this again, for example through arm, replaces those objects and loses any state held in them.
/// </summary>
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 base.__init(GlobalContext);
 // Throws InvalidCastException if the supplied context is not a __GlobalContext.
 __GlobalContext _noname = (__GlobalContext)GlobalContext;

 gxj = new Tob(GlobalContext); //TYPEREFERENCE
 // ulq sets no redraw flags while gyy is still -1.
 gyy = -1; //INT
 suh = -1; //INT
 bff = new Tqs(GlobalContext); //TYPEREFERENCE
 tra = null; //POINTER
 rha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Crj(GlobalContext); //TYPEREFERENCE
 // nrw refers to the same object as rha, so a change made through either one is visible through
 // both. gio and jat, and ubg and tzo, are paired the same way below.
 nrw = rha; //POINTER
 trb = null; //POINTER
 trc = new Trd(GlobalContext); //TYPEREFERENCE
 jat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase(GlobalContext); //TYPEREFERENCE
 gio = jat; //POINTER
 lxp = false; //BOOL
 ttf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttg(GlobalContext); //TYPEREFERENCE
 tub = false; //BOOL
 tuc = false; //BOOL
 // A one-element array; its single slot is filled with a fresh FontSettings on the next line.
 tud = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_52(new System.Int32[]{1}, GlobalContext); //ARRAY
 tud[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext); 
 tue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); //STRING
 tuf = 0; //INT
 tug = 0; //INT
 tuh = 0; //INT
 tui = 0; //INT
 tuj = 0; //INT
 ial = null; //POINTTOARRAY
 tyn = 0; //INT
 tyr = null; //POINTER
 tys = null; //POINTER
 tyt = null; //POINTER
 tyu = new Tuk(GlobalContext); //TYPEREFERENCE
 tyv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext); //TYPEREFERENCE
 tyw = new Tyx(GlobalContext); //TYPEREFERENCE
 tyy = new Tyz(GlobalContext); //TYPEREFERENCE
 // Both start at the ColorWhite constant and are stored as long.
 tzf = _noname.Visuelembase.Constants2.ColorWhite; //TIME
 tzg = _noname.Visuelembase.Constants2.ColorWhite; //TIME
 tzh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); //STRING
 tzi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tzj(GlobalContext); //TYPEREFERENCE
 tzk = 0L; //LTIME
 tzl = 0L; //LTIME
 tzm = 0L; //LTIME
 tzn = 0L; //LTIME
 tzo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Gox(GlobalContext); //TYPEREFERENCE
 ubg = tzo; //POINTER
 kpv = (PELTELOR.ElreVia.VisuGenerated.IClientManagerListener)(object)this; //POINTTOINTERFACE
 // Twenty Uet entries, indexes 0..19, each given its own instance by the loop.
 ubh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uet[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_57(new System.Int32[]{20}, GlobalContext); //ARRAY
 for(System.Int32 index = 0 ; index < 20 ; index++)
  ubh[index] = new Uet(GlobalContext); 
 ubi = 0; //INT
 ubj = 0; //INT
 ubk = 0; //INT
 ubl = 0; //INT
 ubm = 0; //INT
 ubn = 0; //INT
 ubo = 0; //INT
 ubp = 0; //INT
 tok = false; //BOOL
 ubq = null; //POINTER
 // These start at the NullObject sentinel rather than null. The code in this file tests for
 // absence by comparing with that sentinel, and a plain null would not compare equal to it.
 ubr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)_noname.Visuelembase.Constants2.NullObject; //POINTER
 ubs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)_noname.Visuelembase.Constants2.NullObject; //POINTER
 ubt = 0; //INT
 ubu = 0; //INT
 ubv = false; //BOOL
 ubw = 0; //INT
 ubx = 0; //INT
 uby = 0; //INT
 ubz = 0; //INT
 uca = 0; //INT
 ucb = 0; //INT
 ucc = 0; //INT
 ucd = 0; //INT
 uce = 0; //INT
 ucf = 0; //INT
 ucg = 0; //INT
 uch = false; //BOOL
 uci = 0.0F; //REAL
 ucj = 0.0F; //REAL
 uck = null; //POINTER
 udr = null; //POINTER
 uds = 0.0F; //REAL
 udt = 0.0F; //REAL
 udu = 0; //DINT
 udv = false; //BOOL
 udw = false; //BOOL
 udx = null; //POINTER
 udy = 0; //INT
 udz = 0; //INT
 uea = 0; //INT
 ueb = 0; //INT
 uee = new Uef(GlobalContext); //TYPEREFERENCE
 ueh = false; //BOOL
 uei = new Tob(GlobalContext); //TYPEREFERENCE
 uej = 1; //INT
 uek = 0; //INT
 uel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuElemXYChart: "); //INITSTRING
 uem = 0.0; //LREAL
 uen = 20; //INT
 ueo = 4; //INT
 uep = 4; //INT
 ueq = 2; //INT
 uer = null; //INTERFACE
 ghz = new Tyx(GlobalContext); //TYPEREFERENCE
 mad = new Ues(GlobalContext); //TYPEREFERENCE
 // gie and gin remain null until CreateAnimationInstances creates them.
 gie = null; //DYNAMIC
 gin = null; //DYNAMIC
 gjr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef(GlobalContext); //TYPEREFERENCE
}
/// <summary>
/// The new Toa runs __init through its constructor, so every field is allocated once and then
/// overwritten by __MOVE from this instance.
/// </summary>
public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 Toa copy = null; //TYPEREFERENCE
 copy = new Toa(GlobalContext);
 copy.__MOVE(this, GlobalContext);
 return copy;
}
/// <summary>
/// Fields tagged TYPEREFERENCE are mostly deep-copied. POINTER, INTERFACE and DYNAMIC fields share
/// the source's objects. Strings and arrays are moved into this instance's existing objects, which
/// must already be allocated, as __init ensures. gxj and uei are copied by reference, so the copy
/// shares its Tob chart state with the source. gjs and gjt are not copied and keep this instance's
/// values.
/// </summary>
public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 // Throws InvalidCastException if obj is not a Toa.
 Toa source = (Toa)obj;
 Data = source.Data; //derivedstructField
 StaticStateSet = source.StaticStateSet; //derivedstructField
 IsEnabled = source.IsEnabled; //derivedstructField
 LineWidth = source.LineWidth; //derivedstructField
 Visualisation = source.Visualisation; //derivedstructField
 LastIndex = source.LastIndex; //derivedstructField
 Owner = source.Owner; //derivedstructField
 Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Position.__getDeepCopy(GlobalContext); //derivedstructField
 Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.Bounds.__getDeepCopy(GlobalContext); //derivedstructField

 gxj = source.gxj; //TYPEREFERENCE
 gyy = source.gyy; //INT
 suh = source.suh; //INT
 bff = (Tqs)source.bff.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tra = source.tra; //POINTER
 rha = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Crj)source.rha.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 nrw = source.nrw; //POINTER
 trb = source.trb; //POINTER
 trc = (Trd)source.trc.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 jat = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)source.jat.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 gio = source.gio; //POINTER
 lxp = source.lxp; //BOOL
 ttf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttg)source.ttf.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tub = source.tub; //BOOL
 tuc = source.tuc; //BOOL
 // The contents are moved into the tud array this instance already holds; the source array itself
 // is not shared.
 PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.tud, tud, GlobalContext); //ARRAY
 tue.__MOVE(source.tue); //STRING
 tuf = source.tuf; //INT
 tug = source.tug; //INT
 tuh = source.tuh; //INT
 tui = source.tui; //INT
 tuj = source.tuj; //INT
 ial = source.ial; //POINTTOARRAY
 tyn = source.tyn; //INT
 tyr = source.tyr; //POINTER
 tys = source.tys; //POINTER
 tyt = source.tyt; //POINTER
 tyu = (Tuk)source.tyu.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tyv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.tyv.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tyw = (Tyx)source.tyw.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tyy = (Tyz)source.tyy.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tzf = source.tzf; //TIME
 tzg = source.tzg; //TIME
 tzh.__MOVE(source.tzh); //STRING
 tzi = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tzj)source.tzi.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tzk = source.tzk; //LTIME
 tzl = source.tzl; //LTIME
 tzm = source.tzm; //LTIME
 tzn = source.tzn; //LTIME
 tzo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Gox)source.tzo.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 ubg = source.ubg; //POINTER
 kpv = source.kpv; //INTERFACE
 PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ubh, ubh, GlobalContext); //ARRAY
 ubi = source.ubi; //INT
 ubj = source.ubj; //INT
 ubk = source.ubk; //INT
 ubl = source.ubl; //INT
 ubm = source.ubm; //INT
 ubn = source.ubn; //INT
 ubo = source.ubo; //INT
 ubp = source.ubp; //INT
 tok = source.tok; //BOOL
 ubq = source.ubq; //POINTER
 ubr = source.ubr; //POINTER
 ubs = source.ubs; //POINTER
 ubt = source.ubt; //INT
 ubu = source.ubu; //INT
 ubv = source.ubv; //BOOL
 ubw = source.ubw; //INT
 ubx = source.ubx; //INT
 uby = source.uby; //INT
 ubz = source.ubz; //INT
 uca = source.uca; //INT
 ucb = source.ucb; //INT
 ucc = source.ucc; //INT
 ucd = source.ucd; //INT
 uce = source.uce; //INT
 ucf = source.ucf; //INT
 ucg = source.ucg; //INT
 uch = source.uch; //BOOL
 // The source field is already a float, so this cast does not change the value.
 uci = (System.Single)source.uci; //REAL
 ucj = (System.Single)source.ucj; //REAL
 uck = source.uck; //POINTER
 udr = source.udr; //POINTER
 uds = (System.Single)source.uds; //REAL
 udt = (System.Single)source.udt; //REAL
 udu = source.udu; //DINT
 udv = source.udv; //BOOL
 udw = source.udw; //BOOL
 udx = source.udx; //POINTER
 udy = source.udy; //INT
 udz = source.udz; //INT
 uea = source.uea; //INT
 ueb = source.ueb; //INT
 uee = (Uef)source.uee.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 ueh = source.ueh; //BOOL
 uei = source.uei; //TYPEREFERENCE
 uej = source.uej; //INT
 uek = source.uek; //INT
 uel.__MOVE(source.uel); //INITSTRING
 uem = source.uem; //LREAL
 uen = source.uen; //INT
 ueo = source.ueo; //INT
 uep = source.uep; //INT
 ueq = source.ueq; //INT
 uer = source.uer; //INTERFACE
 ghz = (Tyx)source.ghz.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 mad = (Ues)source.mad.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 gie = source.gie; //DYNAMIC
 gin = source.gin; //DYNAMIC
 gjr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)source.gjr.__getDeepCopy(GlobalContext); //TYPEREFERENCE
}
/// <summary>
/// arm calls __init, so all fields of this class are set only after the base constructor has
/// finished.
/// </summary>
public Toa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base(GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 arm(false, false, GlobalContext);
}

/// <summary>
/// Clears a Tob: kph, the four tpf points, the toz entries 0..tuh inclusive and the tpa entries
/// 0..tuj-1. toz therefore needs at least tuh+1 entries and tpa at least tuj. For example, tuh = 0
/// still resets one toz entry, while tuj = 0 resets no tpa entry.
/// </summary>
public virtual void uew(Tob state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Int16 index = 0; //INT
 System.Int16 subIndex = 0; //INT
 // Nothing is reset when state is _noname.Visuelembase.Constants2.NullObject. The same sentinel guards toz and tpa
 // below.
 if (!(((System.Object)state == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
 {
  state.kph = false; //BOOL
  index = 0; //INT
  // The loop runs for indexes 0, 1, 2 and 3, so tpf needs at least four items.
  while (!(index > 3)) //BOOL
  {
   state.tpf.Items[(int)index].X = 0; //INT
   state.tpf.Items[(int)index].Y = 0; //INT
   index = (System.Int16)(index + 1); //INT
  }
  if (!(((System.Object)state.toz == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
  {
   index = 0; //INT
   while (!(index > tuh)) //BOOL
   {
    state.toz[(int)index].tpj.BottomRight.X = 0; //INT
    state.toz[(int)index].tpj.BottomRight.Y = 0; //INT
    state.toz[(int)index].tpj.TopLeft.X = 0; //INT
    state.toz[(int)index].tpj.TopLeft.Y = 0; //INT
    // tpk receives a separate copy of the zeroed tpj, so later writes to tpj do not change tpk.
    state.toz[(int)index].tpk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)state.toz[(int)index].tpj.__getDeepCopy(GlobalContext); //TYPEREFERENCE
    unv(state.toz[(int)index].tqb, GlobalContext); //POINTTOSTRUCT
    subIndex = 1; //INT
    // subIndex counts from 1 while the array is read at subIndex - 1. With uuo = 3, tqc[0], tqc[1]
    // and tqc[2] are passed to unv.
    while (!(subIndex > _noname.Visuelemxychart.Jjz.uuo)) //BOOL
    {
     unv(state.toz[(int)index].tqc[(System.Int32)(subIndex - 1)], GlobalContext); //POINTTOSTRUCT
     subIndex = (System.Int16)(subIndex + 1); //INT
    }
    index = (System.Int16)(index + 1); //INT
   }
  }
  if (!(((System.Object)state.tpa == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
  {
   index = 0; //INT
   // The bound tuj - 1 makes this an exclusive count: tuj = 5 resets entries 0..4.
   while (!(index > tuj - 1)) //BOOL
   {
    state.tpa[(int)index].tqk = 0; //DINT
    state.tpa[(int)index].tql = false; //BOOL
    state.tpa[(int)index].tqm = false; //BOOL
    index = (System.Int16)(index + 1); //INT
   }
  }
 }
}
/// <summary>
/// Fills gxj with the endpoints of a horizontal reference line (tpd to tpe) and a vertical one (tpb
/// to tpc). Both are first marked absent with -1. The axis is found by turning the tyu.txp name
/// into an id with utu and then an index with uqr. An axis is used only when both its MinLimit and
/// MaxLimit are non-zero. The vertical line is computed only when the named axis was found.
/// </summary>
public virtual void ulo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Int16 axisIndex = 0; //INT
 System.Int16 axisId = 0; //INT
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axisValues = null; //POINTER
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axis = null; //POINTER
 gxj.tpd.Y = -1; //INT
 gxj.tpb.X = -1; //INT
 // The non-short-circuit & evaluates both operands. Lines are sought only for a non-zero tyu.twi
 // and a named axis in tyu.txp.
 if (!(tyu.twi == 0) & !tyu.txp.Equals("")) //BOOL
 {
  axisId = utu(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(tyu.txp), GlobalContext); //INT
  axisIndex = uqr(axisId, GlobalContext); //INT
  if (!(axisIndex == -1)) //BOOL
  {
   // tra is null after __init, so it must be assigned before this runs; otherwise this line throws
   // NullReferenceException.
   axis = (XyChartAxisWorkingData)tra.GetPntWorkingDataAxis(axisIndex, GlobalContext); //POINTER
   if (!(((System.Object)axis == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
   {
    if (!(axis.MinLimit == 0) & !(axis.MaxLimit == 0)) //BOOL
    {
     axisValues = axis.CurrentPlotSettings; //POINTER
     if (!(((System.Object)axisValues == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
     {
      gxj.tpd.Y = axisValues.ucn(0, GlobalContext); //INT
      // Bounds are inclusive. Example with tou.TopLeft.Y = 10 and tou.BottomRight.Y = 200: a Y of
      // 250 gives -1 and no line. A Y of 100 gives a line from (TopLeft.X, 100) to (BottomRight.X
      // - 1, 100).
      if (gxj.tpd.Y < gxj.tou.TopLeft.Y | gxj.tpd.Y > gxj.tou.BottomRight.Y) //BOOL
      {
       gxj.tpd.Y = -1; //INT
      }
      else
      {
       gxj.tpd.X = gxj.tou.TopLeft.X; //INT
       gxj.tpe.Y = gxj.tpd.Y; //INT
       gxj.tpe.X = (System.Int16)(gxj.tou.BottomRight.X - 1); //INT
      }
     }
    }
   }
   // The vertical line always uses axis tui, not the axis named in txp.
   axis = (XyChartAxisWorkingData)tra.GetPntWorkingDataAxis(tui, GlobalContext); //POINTER
   if (!(((System.Object)axis == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
   {
    if (!(axis.MinLimit == 0) & !(axis.MaxLimit == 0)) //BOOL
    {
     axisValues = axis.CurrentPlotSettings; //POINTER
     if (!(((System.Object)axisValues == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
     {
      gxj.tpb.X = axisValues.ucn(0, GlobalContext); //INT
      if (gxj.tpb.X < gxj.tou.TopLeft.X | gxj.tpb.X > gxj.tou.BottomRight.X) //BOOL
      {
       gxj.tpb.X = -1; //INT
      }
      else
      {
       // The vertical line starts two pixels below the top edge of tou and ends on its bottom
       // edge.
       gxj.tpb.Y = (System.Int16)(gxj.tou.TopLeft.Y + 2); //INT
       gxj.tpc.X = gxj.tpb.X; //INT
       gxj.tpc.Y = gxj.tou.BottomRight.Y; //INT
      }
     }
    }
   }
  }
 }
}
/// <summary>
/// Makes two passes over the client manager. The first counts the clients, and the second sets
/// redraw flags on gxj. Each pass saves the manager's iteration position and restores it
/// afterwards, so a caller's own iteration is not disturbed. Flags are only ever set here, never
/// cleared.
/// </summary>
public virtual void ulq(bool invalidate, bool invalidateAll, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = null; //POINTER
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob chartState = null; //POINTER
 System.Int16 clientCount = 0; //INT
 System.Int16 iteration = 0; //INT
 clientCount = 0; //INT
 iteration = ((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext); //INT
 ((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
 client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext); //POINTER
 while (!(((System.Object)client == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
 {
  // The first client is fetched before the loop, so each pass adds one per real client. With two
  // clients: fetch c1; fetch c2, count 1; fetch the sentinel, count 2; then exit.
  client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext); //POINTER
  clientCount = (System.Int16)(clientCount + 1); //INT
 }
 ((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).RestoreIteration(iteration, GlobalContext);
 iteration = ((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext); //INT
 ((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
 client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext); //POINTER
 while (!(((System.Object)client == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
 {
  // Every client writes the same gxj, so a flag set for one client stays set for the rest.
  if (!(gyy == -1))
  {
   // The runtime has a single client, and its chart state is gxj.
   chartState = gxj; //POINTER
   if (invalidate)
   {
    // Example: with two clients, invalidate always sets tox. With one client whose GlobalData.ahn
    // is 5, tol is set instead.
    if (client.GlobalData.ahn == 8 | !(clientCount == 1))
    {
     chartState.tox = true; //BOOL
    }
    else
    {
     chartState.tol = true; //BOOL
    }
   }
   if (invalidateAll)
   {
    chartState.tox = true; //BOOL
   }
  }
  client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext); //POINTER
 }
 ((PELTELOR.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Commands.ClientManager).RestoreIteration(iteration, GlobalContext);
}
/// <summary>
/// Returns 0.0 when axisIndex is outside 0..tuh, or when the axis is missing, disabled or has no
/// plot settings. In those cases the result cannot be told apart from a real value of 0. Otherwise
/// axisValues.GetValue(valueIndex) is converted to float.
/// </summary>
public virtual System.Single uls(System.Int16 axisIndex, System.Int16 valueIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Single result = 0.0F; //REAL
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axisValues = null; //POINTER
 XyChartAxisWorkingData axis = null; //POINTER
 result = 0.0F; //REAL
 if (axisIndex >= 0 & axisIndex <= tuh) //BOOL
 {
  axis = (XyChartAxisWorkingData)tra.GetPntWorkingDataAxis(axisIndex, GlobalContext); //POINTER
  if (!(((System.Object)axis == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
  {
   if (axis.IsEnabled)
   {
    axisValues = axis.CurrentPlotSettings; //POINTER
    if (!(((System.Object)axisValues == (System.Object)_noname.Visuelembase.Constants2.NullObject))) //BOOL
    {
     result = (System.Single)axisValues.GetValue(valueIndex, GlobalContext); //REAL
    }
   }
  }
 }
 return result; //Rueckgabevariable
}
/// <summary>
/// Draws the lines ulo stored in gxj onto target through Visufplot.uay, passing tzk, tyu.two, the
/// style from usu(tyu.twn) and flag. A tyu.twi of 1 draws the horizontal line, 2 the vertical line
/// and 3 both. A line whose coordinate is -1 is skipped.
/// </summary>
public virtual void ult(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj target, bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Int16 lineStyle = 0; //INT
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); //TYPEREFERENCE
 PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); //TYPEREFERENCE
 if (!(gxj.tpd.Y == -1) | !(gxj.tpb.X == -1)) //BOOL
 {
  lineStyle = usu(tyu.twn, GlobalContext); //INT
  if (tyu.twi == 1 | tyu.twi == 3) //BOOL
  {
   if (!(gxj.tpd.Y == -1)) //BOOL
   {
    start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gxj.tpd.__getDeepCopy(GlobalContext); //TYPEREFERENCE
    end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gxj.tpe.__getDeepCopy(GlobalContext); //TYPEREFERENCE
    // Only the copies are shortened, so gxj keeps its values. Example: tpd.X = 10 and tpe.X = 199
    // are drawn as 11 to 198.
    if (ueh)
    {
     start.X = (System.Int16)(start.X + 1); //INT
     end.X = (System.Int16)(end.X - 1); //INT
    }
    _noname.Visufplot.uay(target, start, end, tzk, tyu.two, lineStyle, flag, GlobalContext);
   }
  }
  if (tyu.twi == 2 | tyu.twi == 3) //BOOL
  {
   if (!(gxj.tpb.X == -1)) //BOOL
   {
    _noname.Visufplot.uay(target, gxj.tpb, gxj.tpc, tzk, tyu.two, lineStyle, flag, GlobalContext);
   }
  }
 }
}
/// <summary>
/// gjs and gjt get their defaults (0 and "???") from field initializers, not from __init. __MOVE
/// does not copy them, so a deep copy starts with the defaults.
/// </summary>
public void SetErrorState(System.Int64 dwError)
{
 gjs = dwError;
}
public void SetErrorText(System.String stError)
{
 gjt = stError;
}
/// <summary>
/// Re-runs __init, resetting every field. It always returns false, whatever flags are passed.
/// </summary>
public override System.Boolean arm(System.Boolean firstFlag, System.Boolean secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __init(GlobalContext);

 System.Boolean result = false;



 return result;
}
/// <summary>
/// Chart state shared by ulo, ult and ulq. tou bounds the lines, tpd/tpe hold the horizontal line,
/// tpb/tpc the vertical line, and a coordinate of -1 means no line.
/// </summary>
public Tob gxj; //TYPEREFERENCE
public int gyy; //INT
public int suh; //INT
public Tqs bff; //TYPEREFERENCE
/// <summary>
/// Source of axis working data for ulo and uls; null until assigned.
/// </summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider tra; //POINTER
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Crj rha; //TYPEREFERENCE
public PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2 nrw; //POINTER
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure trb; //POINTER
public Trd trc; //TYPEREFERENCE
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase jat; //TYPEREFERENCE
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase gio; //POINTER
public bool lxp; //BOOL
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttg ttf; //TYPEREFERENCE
public bool tub; //BOOL
public bool tuc; //BOOL
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] tud; //ARRAY
public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tue; //STRING
public short tuf; //INT
public short tug; //INT
/// <summary>
/// Highest valid axis index in uls, and the last toz index reset by uew.
/// </summary>
public short tuh; //INT
/// <summary>
/// Index of the axis that ulo uses for the vertical line.
/// </summary>
public short tui; //INT
/// <summary>
/// Number of tpa entries reset by uew.
/// </summary>
public short tuj; //INT
public Tuk ial; //POINTTOARRAY
public short tyn; //INT
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tyr; //POINTER
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tys; //POINTER
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tyt; //POINTER
/// <summary>
/// tyu.twi selects which reference lines are computed and drawn (0 to 3), and tyu.txp names the
/// axis for ulo.
/// </summary>
public Tuk tyu; //TYPEREFERENCE
public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tyv; //TYPEREFERENCE
public Tyx tyw; //TYPEREFERENCE
public Tyz tyy; //TYPEREFERENCE
public long tzf; //TIME
public long tzg; //TIME
public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tzh; //STRING
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tzj tzi; //TYPEREFERENCE
public long tzk; //LTIME
public long tzl; //LTIME
public long tzm; //LTIME
public long tzn; //LTIME
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Gox tzo; //TYPEREFERENCE
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tzp ubg; //POINTER
public PELTELOR.ElreVia.VisuGenerated.IClientManagerListener kpv; //POINTTOINTERFACE
public Uet[] ubh; //ARRAY
public short ubi; //INT
public short ubj; //INT
public short ubk; //INT
public short ubl; //INT
public short ubm; //INT
public short ubn; //INT
public short ubo; //INT
public short ubp; //INT
public bool tok; //BOOL
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ubq; //POINTER
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ubr; //POINTER
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ubs; //POINTER
public short ubt; //INT
public short ubu; //INT
public bool ubv; //BOOL
public short ubw; //INT
public short ubx; //INT
public int uby; //INT
public int ubz; //INT
public int uca; //INT
public int ucb; //INT
public int ucc; //INT
public int ucd; //INT
public int uce; //INT
public int ucf; //INT
public int ucg; //INT
public bool uch; //BOOL
public float uci; //REAL
public float ucj; //REAL
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl uck; //POINTER
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl udr; //POINTER
public float uds; //REAL
public float udt; //REAL
public int udu; //DINT
public bool udv; //BOOL
public bool udw; //BOOL
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 udx; //POINTER
public short udy; //INT
public short udz; //INT
public short uea; //INT
public short ueb; //INT
public Uef uee; //TYPEREFERENCE
/// <summary>
/// When true, ult draws the horizontal line one pixel shorter at each end.
/// </summary>
public bool ueh; //BOOL
public Tob uei; //TYPEREFERENCE
public short uej; //INT
public short uek; //INT
public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uel; //INITSTRING
public double uem; //LREAL
public short uen; //INT
public short ueo; //INT
public short uep; //INT
public short ueq; //INT
public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall uer; //INTERFACE
public Tyx ghz; //TYPEREFERENCE
public Ues mad; //TYPEREFERENCE
/// <summary>
/// Created lazily by CreateAnimationInstances; SetValuesGeneric writes through these two fields.
/// </summary>
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform gie; //DYNAMIC
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement gin; //DYNAMIC
public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef gjr; //TYPEREFERENCE
protected System.Int64 gjs = 0; //DWORD
protected System.String gjt = "???"; //STRING
}

//***** Klasse fuer VisuElemXYChart Ende *****
}
