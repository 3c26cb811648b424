namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

using _3S.ElreVia.VisuGenerated;

//***** Klasse fuer VisuElemXYChart Anfang *****

public partial class Toa : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, _3S.ElreVia.VisuGenerated.IClientManagerListener, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
{
public virtual void SetValuesGeneric(System.Collections.Hashtable values)
{
 object id = null;
 object value = null;
 try
 {
  id = 1147327394L;
  // Keys are matched as boxed Int64, so a table whose key is the same number stored as an Int32
  // never matches. If any conversion or cast below throws, the catch ends the method. Values
  // assigned before the failing id stay set, and all later ids are skipped.
  if (values.ContainsKey(id))
  {
   value = values[id];
   uer = (_3S.ElreVia.VisuGenerated.IComplexElementCall)value;
  }
  id = 2678395525L;
  if (values.ContainsKey(id))
  {
   value = values[id];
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
   ghz.qv = System.Convert.ToInt64(value); //sonstiges, TIME
  }
  id = 109613752L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   mad.rg.aha = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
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
  // The gie and gin assignments dereference objects that only CreateAnimationInstances creates. It
  // must run first with the same table; otherwise the first of these ids throws and the remaining
  // ids are lost.
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.fj.ahq.vf = System.Convert.ToInt16(value); //position-annotation, INT
  }
  id = 2738717112L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.fj.ahq.vg = System.Convert.ToInt16(value); //position-annotation, INT
  }
  id = 2277200375L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.fj.ahr = System.Convert.ToInt16(value); //width-annotation, INT
  }
  id = 1097714728L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.fj.ahs = System.Convert.ToInt16(value); //height-annotation, INT
  }
  id = 2858320360L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gie.fj.aht = System.Convert.ToInt16(value); //rotation-angle-annotation, INT
  }
  id = 2880254039L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gin.ei.ue = (bool)value; //line-visible-annotation, BOOL
  }
  id = 2496894244L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   gin.ei.agy = (bool)value; //line-fill-annotation, BOOL
  }
  id = 1992176533L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   // Convert.ToInt32 throws OverflowException for a DWORD above 2147483647, for example a uint
   // 0xFF000000. That ends the whole method, so the dynamic-position ids after it are never
   // applied.
   gin.ej = System.Convert.ToInt32(value); //line-color-annotation, DWORD
  }
  id = 1649127785L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   amg.vf = System.Convert.ToInt16(value); //dynamic-position-PositionOffset-X, INT
  }
  id = 357335551L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   amg.vg = System.Convert.ToInt16(value); //dynamic-position-PositionOffset-Y, INT
  }
  id = 2422045748L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   amg.uc = System.Convert.ToInt16(value); //dynamic-position-PositionExtent-X, INT
  }
  id = 2134141914L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   amg.ud = System.Convert.ToInt16(value); //dynamic-position-PositionExtent-Y, INT
  }
  id = 3719097617L;
  if (values.ContainsKey(id))
  {
   value = values[id];
   amg.ahw = System.Convert.ToInt16(value); //dynamic-position-Angle, INT
  }
 }
 catch(System.Exception ex)
 {
  // id and value still hold the entry being processed when the exception occurred. That is the
  // entry shown in this log line.
  System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
  System.Console.WriteLine(ex.StackTrace);
 }
}
public virtual void CreateAnimationInstances(System.Collections.Hashtable values, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 object id = null;
 try
 {
  // gie is created the first time any of its five ids is present. The later checks see it non-null
  // and create nothing, so there is at most one instance however many ids match. An instance that
  // already exists is kept, not replaced.
  id = 3560616238L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Am(GlobalContext); //position-annotation
  id = 2738717112L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Am(GlobalContext); //position-annotation
  id = 2277200375L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Am(GlobalContext); //position-annotation
  id = 1097714728L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Am(GlobalContext); //position-annotation
  id = 2858320360L;
  if (values.ContainsKey(id))
   if (null == gie)
    gie = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Am(GlobalContext); //position-annotation
  id = 2880254039L;
  // Same rule for gin: one shared instance for its three ids, created only if at least one of them
  // is in the table.
  if (values.ContainsKey(id))
   if (null == gin)
    gin = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext); //presentation-annotation
  id = 2496894244L;
  if (values.ContainsKey(id))
   if (null == gin)
    gin = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext); //presentation-annotation
  id = 1992176533L;
  if (values.ContainsKey(id))
   if (null == gin)
    gin = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext); //presentation-annotation
 }
 catch(System.Exception ex)
 {
  System.Console.WriteLine(ex.StackTrace);
 }
}
public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 // Creates nothing; the values table is not read.
 try
 {
 }
 catch(System.Exception ex)
 {
  System.Console.WriteLine(ex.StackTrace);
 }
}
public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 base.__init(GlobalContext);
 __GlobalContext _noname = (__GlobalContext)GlobalContext;

 gxj = new Tob(GlobalContext); //TYPEREFERENCE
 gyy = -1; //INT
 suh = -1; //INT
 bff = new Tqs(GlobalContext); //TYPEREFERENCE
 tra = null; //POINTER
 rha = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Crj(GlobalContext); //TYPEREFERENCE
 // nrw refers to the same object as rha. gio to jat and ubg to tzo below follow the same pattern.
 nrw = rha; //POINTER
 trb = null; //POINTER
 trc = new Trd(GlobalContext); //TYPEREFERENCE
 jat = new _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff(GlobalContext); //TYPEREFERENCE
 gio = jat; //POINTER
 lxp = false; //BOOL
 ttf = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ttg(GlobalContext); //TYPEREFERENCE
 tub = false; //BOOL
 tuc = false; //BOOL
 // tud holds one element, which is filled in right away so index 0 is never empty.
 tud = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh[])_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_52(new System.Int32[]{1}, GlobalContext); //ARRAY
 tud[0] = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh(GlobalContext); 
 tue = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); //STRING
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
 tyv = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext); //TYPEREFERENCE
 tyw = new Tyx(GlobalContext); //TYPEREFERENCE
 tyy = new Tyz(GlobalContext); //TYPEREFERENCE
 tzf = _noname.Visuelembase.E.apw; //TIME
 tzg = _noname.Visuelembase.E.apw; //TIME
 tzh = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); //STRING
 tzi = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tzj(GlobalContext); //TYPEREFERENCE
 tzk = 0L; //LTIME
 tzl = 0L; //LTIME
 tzm = 0L; //LTIME
 tzn = 0L; //LTIME
 tzo = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Gox(GlobalContext); //TYPEREFERENCE
 ubg = tzo; //POINTER
 // kpv refers to this instance itself, seen as its listener interface.
 kpv = (_3S.ElreVia.VisuGenerated.IClientManagerListener)(object)this; //POINTTOINTERFACE
 // All 20 ubh entries are created here, so none of them is null after __init.
 ubh = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uet[])_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_57(new System.Int32[]{20}, GlobalContext); //ARRAY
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
 ubr = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)_noname.Visuelembase.E.yd; //POINTER
 ubs = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)_noname.Visuelembase.E.yd; //POINTER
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
 uel = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuElemXYChart: "); //INITSTRING
 uem = 0.0; //LREAL
 uen = 20; //INT
 ueo = 4; //INT
 uep = 4; //INT
 ueq = 2; //INT
 uer = null; //INTERFACE
 ghz = new Tyx(GlobalContext); //TYPEREFERENCE
 mad = new Ues(GlobalContext); //TYPEREFERENCE
 // gie and gin stay null until CreateAnimationInstances finds one of their ids.
 gie = null; //DYNAMIC
 gin = null; //DYNAMIC
 gjr = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef(GlobalContext); //TYPEREFERENCE
}
public override System.Object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 Toa copy = null; //TYPEREFERENCE
 copy = new Toa(GlobalContext);
 // The new instance has already run __init through its constructor. __MOVE then overwrites the
 // state it copies with the source's.
 copy.__MOVE(this, GlobalContext);
 return copy;
}
public override void __MOVE(System.Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 Toa source = (Toa)obj;
 ami = source.ami; //derivedstructField
 amj = source.amj; //derivedstructField
 amk = source.amk; //derivedstructField
 aml = source.aml; //derivedstructField
 amm = source.amm; //derivedstructField
 amn = source.amn; //derivedstructField
 amo = source.amo; //derivedstructField
 // TYPEREFERENCE fields are deep-copied, while POINTER, INTERFACE and DYNAMIC fields keep the
 // source's references. A copy therefore shares gie, gin, tra and the other pointers with its
 // source.
 amg = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)source.amg.__getDeepCopy(GlobalContext); //derivedstructField
 amh = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)source.amh.__getDeepCopy(GlobalContext); //derivedstructField

 // Unlike most TYPEREFERENCE fields, gxj is assigned by reference, so the copy and the source
 // share one object. uei below is treated the same way.
 gxj = source.gxj; //TYPEREFERENCE
 gyy = source.gyy; //INT
 suh = source.suh; //INT
 bff = (Tqs)source.bff.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tra = source.tra; //POINTER
 rha = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Crj)source.rha.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 nrw = source.nrw; //POINTER
 trb = source.trb; //POINTER
 trc = (Trd)source.trc.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 jat = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff)source.jat.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 gio = source.gio; //POINTER
 lxp = source.lxp; //BOOL
 ttf = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ttg)source.ttf.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tub = source.tub; //BOOL
 tuc = source.tuc; //BOOL
 // Arrays and strings are moved into the instances this object already holds, not replaced by new
 // ones.
 _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.tud, tud, GlobalContext); //ARRAY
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
 tyv = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)source.tyv.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tyw = (Tyx)source.tyw.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tyy = (Tyz)source.tyy.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tzf = source.tzf; //TIME
 tzg = source.tzg; //TIME
 tzh.__MOVE(source.tzh); //STRING
 tzi = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tzj)source.tzi.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 tzk = source.tzk; //LTIME
 tzl = source.tzl; //LTIME
 tzm = source.tzm; //LTIME
 tzn = source.tzn; //LTIME
 tzo = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Gox)source.tzo.__getDeepCopy(GlobalContext); //TYPEREFERENCE
 ubg = source.ubg; //POINTER
 kpv = source.kpv; //INTERFACE
 _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ubh, ubh, GlobalContext); //ARRAY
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
 gjr = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)source.gjr.__getDeepCopy(GlobalContext); //TYPEREFERENCE
}
public Toa(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base(GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 // Construction runs __init through arm, so every field has its start value before the constructor
 // returns.
 arm(false, false, GlobalContext);
}

public virtual void uew(Tob state, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Int16 index = 0; //INT
 System.Int16 subIndex = 0; //INT
 // Nothing is reset when state is _noname.Visuelembase.E.yd. The same sentinel guards toz and tpa
 // below.
 if (!(((System.Object)state == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
 {
  state.kph = false; //BOOL
  index = 0; //INT
  // Exactly four ahu entries, 0..3, are cleared.
  while (!(index > 3)) //BOOL
  {
   state.tpf.ahu[(int)index].vf = 0; //INT
   state.tpf.ahu[(int)index].vg = 0; //INT
   index = (System.Int16)(index + 1); //INT
  }
  if (!(((System.Object)state.toz == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
  {
   index = 0; //INT
   // The bound is inclusive, so tuh + 1 entries are reset. Example: tuh 2 resets toz[0..2].
   while (!(index > tuh)) //BOOL
   {
    state.toz[(int)index].tpj.vo.vf = 0; //INT
    state.toz[(int)index].tpj.vo.vg = 0; //INT
    state.toz[(int)index].tpj.vn.vf = 0; //INT
    state.toz[(int)index].tpj.vn.vg = 0; //INT
    // tpk is taken after tpj is zeroed, so it starts equal to tpj but is a separate object.
    state.toz[(int)index].tpk = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)state.toz[(int)index].tpj.__getDeepCopy(GlobalContext); //TYPEREFERENCE
    unv(state.toz[(int)index].tqb, GlobalContext); //POINTTOSTRUCT
    subIndex = 1; //INT
    // subIndex runs from 1 to uuo, so tqc[0..uuo-1] are reset.
    while (!(subIndex > _noname.Visuelemxychart.Jjz.uuo)) //BOOL
    {
     unv(state.toz[(int)index].tqc[(System.Int32)(subIndex - 1)], GlobalContext); //POINTTOSTRUCT
     subIndex = (System.Int16)(subIndex + 1); //INT
    }
    index = (System.Int16)(index + 1); //INT
   }
  }
  if (!(((System.Object)state.tpa == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
  {
   index = 0; //INT
   // The bound here is exclusive, so exactly tuj entries are cleared. Nothing is cleared when tuj
   // is 0 or less.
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
public virtual void ulo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Int16 axisIndex = 0; //INT
 System.Int16 axisId = 0; //INT
 _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axisValues = null; //POINTER
 _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufb axis = null; //POINTER
 // -1 in tpd.vg or tpb.vf means that line is not drawn, and ult checks exactly these two fields.
 // They are reset first so that a failed lookup below leaves no stale line from an earlier call.
 gxj.tpd.vg = -1; //INT
 gxj.tpb.vf = -1; //INT
 // The & here is not short-circuit, so the string comparison always runs, even when twi is 0.
 if (!(tyu.twi == 0) & !tyu.txp.Equals("")) //BOOL
 {
  axisId = utu(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(tyu.txp), GlobalContext); //INT
  axisIndex = uqr(axisId, GlobalContext); //INT
  // The tui axis below is also inside this block, so an unresolved txp name suppresses both lines,
  // not only the first.
  if (!(axisIndex == -1)) //BOOL
  {
   axis = (Ufb)tra.GetPntWorkingDataAxis(axisIndex, GlobalContext); //POINTER
   if (!(((System.Object)axis == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
   {
    if (!(axis.ukt == 0) & !(axis.uku == 0)) //BOOL
    {
     axisValues = axis.uez; //POINTER
     if (!(((System.Object)axisValues == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
     {
      gxj.tpd.vg = axisValues.ucn(0, GlobalContext); //INT
      // The axis value is only kept if it lies within tou (vn to vo inclusive). Otherwise it falls
      // back to -1 and that line is skipped.
      if (gxj.tpd.vg < gxj.tou.vn.vg | gxj.tpd.vg > gxj.tou.vo.vg) //BOOL
      {
       gxj.tpd.vg = -1; //INT
      }
      else
      {
       // Taking vf and vg as X and Y, as the dynamic-position ids name them, this line shares one
       // vg and spans vf from tou.vn.vf to tou.vo.vf - 1. Example: tou vn=(10,20), vo=(110,220),
       // value 50 gives tpd=(10,50) and tpe=(109,50).
       gxj.tpd.vf = gxj.tou.vn.vf; //INT
       gxj.tpe.vg = gxj.tpd.vg; //INT
       gxj.tpe.vf = (System.Int16)(gxj.tou.vo.vf - 1); //INT
      }
     }
    }
   }
   axis = (Ufb)tra.GetPntWorkingDataAxis(tui, GlobalContext); //POINTER
   if (!(((System.Object)axis == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
   {
    if (!(axis.ukt == 0) & !(axis.uku == 0)) //BOOL
    {
     axisValues = axis.uez; //POINTER
     if (!(((System.Object)axisValues == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
     {
      gxj.tpb.vf = axisValues.ucn(0, GlobalContext); //INT
      if (gxj.tpb.vf < gxj.tou.vn.vf | gxj.tpb.vf > gxj.tou.vo.vf) //BOOL
      {
       gxj.tpb.vf = -1; //INT
      }
      else
      {
       // This line shares one vf and runs from tou.vn.vg + 2 down to tou.vo.vg. With the tou
       // above, value 60 gives tpb=(60,22) and tpc=(60,220).
       gxj.tpb.vg = (System.Int16)(gxj.tou.vn.vg + 2); //INT
       gxj.tpc.vf = gxj.tpb.vf; //INT
       gxj.tpc.vg = gxj.tou.vo.vg; //INT
      }
     }
    }
   }
  }
 }
}
public virtual void ulq(bool invalidate, bool invalidateAll, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz client = null; //POINTER
 _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob chartState = null; //POINTER
 System.Int16 clientCount = 0; //INT
 System.Int16 iteration = 0; //INT
 clientCount = 0; //INT
 // GetNextClient advances a cursor held by the client manager. Each pass saves the iteration and
 // restores it afterwards, so an iteration already running elsewhere resumes where it was.
 iteration = ((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).SaveIteration(GlobalContext); //INT
 ((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
 client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).GetNextClient(GlobalContext); //POINTER
 // The first pass only counts clients. The count decides below whether a single client is
 // connected.
 while (!(((System.Object)client == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
 {
  client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).GetNextClient(GlobalContext); //POINTER
  clientCount = (System.Int16)(clientCount + 1); //INT
 }
 ((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).RestoreIteration(iteration, GlobalContext);
 iteration = ((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).SaveIteration(GlobalContext); //INT
 ((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
 client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).GetNextClient(GlobalContext); //POINTER
 while (!(((System.Object)client == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
 {
  if (!(gyy == -1))
  {
   if (invalidate)
   {
    // A lone client whose agg.ahn is not 8 gets the lighter flag tol. More clients, or an agg.ahn
    // of 8, get tox.
    if (client.agg.ahn == 8 | !(clientCount == 1))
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
  client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).GetNextClient(GlobalContext); //POINTER
 }
 ((_3S.ElreVia.VisuGenerated.IClientManager)_noname.Visuelembase.Ct.aae).RestoreIteration(iteration, GlobalContext);
}
public virtual System.Single uls(System.Int16 axisIndex, System.Int16 valueIndex, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Single result = 0.0F; //REAL
 _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axisValues = null; //POINTER
 Ufb axis = null; //POINTER
 result = 0.0F; //REAL
 // The range 0..tuh is inclusive. Outside it, and also when the axis is missing, bgs is false or
 // it has no values, the result is 0.0F. Callers cannot tell those cases apart from a stored 0.
 if (axisIndex >= 0 & axisIndex <= tuh) //BOOL
 {
  axis = (Ufb)tra.GetPntWorkingDataAxis(axisIndex, GlobalContext); //POINTER
  if (!(((System.Object)axis == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
  {
   if (axis.bgs)
   {
    axisValues = axis.uez; //POINTER
    if (!(((System.Object)axisValues == (System.Object)_noname.Visuelembase.E.yd))) //BOOL
    {
     result = (System.Single)axisValues.GetValue(valueIndex, GlobalContext); //REAL
    }
   }
  }
 }
 return result; //Rueckgabevariable
}
public virtual void ult(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj target, bool flag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 __GlobalContext _noname = (__GlobalContext)GlobalContext;
 System.Int16 lineStyle = 0; //INT
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V start = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext); //TYPEREFERENCE
 _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V end = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext); //TYPEREFERENCE
 if (!(gxj.tpd.vg == -1) | !(gxj.tpb.vf == -1)) //BOOL
 {
  lineStyle = usu(tyu.twn, GlobalContext); //INT
  // twi 1 draws only the tpd-tpe line, 2 only the tpb-tpc line, and 3 both; other values draw
  // nothing.
  if (tyu.twi == 1 | tyu.twi == 3) //BOOL
  {
   if (!(gxj.tpd.vg == -1)) //BOOL
   {
    // Deep copies are taken so the ueh adjustment below does not alter gxj.tpd or gxj.tpe, which
    // later calls reuse.
    start = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)gxj.tpd.__getDeepCopy(GlobalContext); //TYPEREFERENCE
    end = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)gxj.tpe.__getDeepCopy(GlobalContext); //TYPEREFERENCE
    // Pulls both ends in by one unit when ueh is set. Example: 10..109 becomes 11..108.
    if (ueh)
    {
     start.vf = (System.Int16)(start.vf + 1); //INT
     end.vf = (System.Int16)(end.vf - 1); //INT
    }
    _noname.Visufplot.uay(target, start, end, tzk, tyu.two, lineStyle, flag, GlobalContext);
   }
  }
  if (tyu.twi == 2 | tyu.twi == 3) //BOOL
  {
   if (!(gxj.tpb.vf == -1)) //BOOL
   {
    // Unlike the twi 1 line, this one passes gxj.tpb and gxj.tpc directly and is never shortened
    // by ueh.
    _noname.Visufplot.uay(target, gxj.tpb, gxj.tpc, tzk, tyu.two, lineStyle, flag, GlobalContext);
   }
  }
 }
}
public void SetErrorState(System.Int64 dwError)
{
 // Only stores the code in gjs; nothing else changes.
 gjs = dwError;
}
public void SetErrorText(System.String stError)
{
 gjt = stError;
}
public override System.Boolean arm(System.Boolean firstFlag, System.Boolean secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
 // Both flags are ignored, and the result is always false.
 __init(GlobalContext);

 System.Boolean result = false;



 return result;
}
public Tob gxj; //TYPEREFERENCE
public int gyy; //INT
public int suh; //INT
public Tqs bff; //TYPEREFERENCE
public _3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider tra; //POINTER
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Crj rha; //TYPEREFERENCE
public _3S.ElreVia.VisuGenerated.IStringApproxMeasurer2 nrw; //POINTER
public _3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure trb; //POINTER
public Trd trc; //TYPEREFERENCE
public _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff jat; //TYPEREFERENCE
public _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff gio; //POINTER
public bool lxp; //BOOL
public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ttg ttf; //TYPEREFERENCE
public bool tub; //BOOL
public bool tuc; //BOOL
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh[] tud; //ARRAY
public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tue; //STRING
public short tuf; //INT
public short tug; //INT
public short tuh; //INT
public short tui; //INT
public short tuj; //INT
public Tuk ial; //POINTTOARRAY
public short tyn; //INT
public _3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tyr; //POINTER
public _3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tys; //POINTER
public _3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable tyt; //POINTER
public Tuk tyu; //TYPEREFERENCE
public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tyv; //TYPEREFERENCE
public Tyx tyw; //TYPEREFERENCE
public Tyz tyy; //TYPEREFERENCE
public long tzf; //TIME
public long tzg; //TIME
public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tzh; //STRING
public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tzj tzi; //TYPEREFERENCE
public long tzk; //LTIME
public long tzl; //LTIME
public long tzm; //LTIME
public long tzn; //LTIME
public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Gox tzo; //TYPEREFERENCE
public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tzp ubg; //POINTER
public _3S.ElreVia.VisuGenerated.IClientManagerListener kpv; //POINTTOINTERFACE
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
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz ubq; //POINTER
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz ubr; //POINTER
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz ubs; //POINTER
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
public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl uck; //POINTER
public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl udr; //POINTER
public float uds; //REAL
public float udt; //REAL
public int udu; //DINT
public bool udv; //BOOL
public bool udw; //BOOL
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz udx; //POINTER
public short udy; //INT
public short udz; //INT
public short uea; //INT
public short ueb; //INT
public Uef uee; //TYPEREFERENCE
public bool ueh; //BOOL
public Tob uei; //TYPEREFERENCE
public short uej; //INT
public short uek; //INT
public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uel; //INITSTRING
public double uem; //LREAL
public short uen; //INT
public short ueo; //INT
public short uep; //INT
public short ueq; //INT
public _3S.ElreVia.VisuGenerated.IComplexElementCall uer; //INTERFACE
public Tyx ghz; //TYPEREFERENCE
public Ues mad; //TYPEREFERENCE
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Am gie; //DYNAMIC
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai gin; //DYNAMIC
public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef gjr; //TYPEREFERENCE
protected System.Int64 gjs = 0; //DWORD
/// <summary>
/// "???" is the text until SetErrorText is called.
/// </summary>
protected System.String gjt = "???"; //STRING
}

//***** Klasse fuer VisuElemXYChart Ende *****
}
