/*
 * Drives a table-style scroll list made of a column container (jig, with the array jii and the
 * active count gwf) and two helper parts, jot and jou, to which most per-column, scrolling,
 * painting and selection calls are forwarded. Configuration arrives as a Hashtable keyed by boxed
 * long ids. CreateMultipleUsageInstances and CreateAnimationInstances only look at which keys are
 * present, and they create the parts that SetValuesGeneric then writes into, so both run before
 * it. jar performs a one-time layout guarded by fzt.fyx. It ends with jps sizing up to four
 * regions in fzt.ira and jpx allocating a buffer for each, and iut later releases them and clears
 * the flag. HandleInput and jbg report a clicked cell or column through CallHandler, using the
 * shared bff record.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
 using System;
 
 
 using PELTELOR.ElreVia.VisuGenerated;
 
 using PELTELOR.ElreVia.ConvertedIECCode;
 
 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
 
 /// <summary>
 /// Table-style display element. It holds the column array and two scroll parts, copies its full
 /// state field by field, applies configured values by numeric key, lays out up to four scroll
 /// regions, forwards most per-column calls to the column at the given index, and reports a clicked
 /// cell through the element-call callback.
 /// </summary>
 public class Inq : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ScrollListElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ix, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
 {
  
  /// <summary>
  /// bng fills this output array and returns it. __init creates it with a dimension of 2, and
  /// __MOVE copies elements into it instead of replacing it.
  /// </summary>
  public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] jid;
  
  /// <summary>
  /// Holds the column array jii and the active column count gwf. Almost every per-column method
  /// indexes jii with the caller's index and no range check, so an index outside the array throws.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jih jig;
  
  /// <summary>
  /// jal returns this flag. When it is true, jar adds jaa's width to the virtual view, jps and jpx
  /// build regions 2 and 3, and jpt and jpy also call into jou.
  /// </summary>
  public bool joq;
  
  /// <summary>
  /// iza returns this flag. When it is true, jar adds ColumnCount2 to the virtual view height, and
  /// jps and jpx build regions 1 and 3.
  /// </summary>
  public bool jor;
  
  public short jos;
  
  /// <summary>
  /// SetValuesGeneric sets this from a string converted to a char array. __MOVE shares the array
  /// reference with the source element, as it does for fqb.
  /// </summary>
  public char[] fqa;
  
  public char[] fqb;
  
  /// <summary>
  /// SetValuesGeneric writes its Caption and Hint as char arrays. Unlike fqd and fqj, it is a
  /// private instance and is deep-copied by __MOVE.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts fqc;
  
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle fqd;
  
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts fqj;
  
  /// <summary>
  /// Null until CreateAnimationInstances sees one of its seven keys. jpv returns it as it is, and
  /// SetStaticState counts a non-null value as an animation part.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot fqk;
  
  /// <summary>
  /// Receives the SetValuesGeneric values for ilk, ill, ilm, ilt and four strings. iwz, jfh, iur
  /// and jez pass it the current Data before each call into it.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ili jot;
  
  /// <summary>
  /// Receives the scroll-wide calls: painting, visibility, scrolling, initialization and styling.
  /// jeu reports whether its jmp array is set.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jov jou;
  
  /// <summary>
  /// Only SetErrorState writes this, and no method of this class reads it.
  /// </summary>
  protected long frq = 0;
  
  /// <summary>
  /// Holds the fallback text until SetErrorText replaces it. No method of this class reads it.
  /// </summary>
  protected string frr = "???";
  
  /// <summary>
  /// arm is overridden in this class, so the call in the body runs this class's __init. That __init
  /// first calls base.__init and then sets the fields declared here.
  /// </summary>
  public Inq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
      base(GlobalContext)
  {
   // The constructor calls arm, which runs __init to set every default.
   arm(false, false, GlobalContext);
  }
  
  /// <summary>
  /// Restores every field declared here to its default. arm calls it, so re-arming an element
  /// discards any values configured earlier, including private fqd and fqj instances.
  /// </summary>
  public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // The base fields are reset first, so the base parts already exist before this class builds its
   // own.
   base.__init(GlobalContext);
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   // A new array is created on every call. A caller that still holds the array returned by an
   // earlier bng call keeps the old array, which is no longer updated.
   jid = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_31(new int[] {
               2}, GlobalContext));
   jig = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jih(GlobalContext);
   joq = false;
   jor = false;
   // Defaults to 40, which izp returns.
   jos = ((short)(40));
   fqc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
   // By default these point to shared global instances, until CreateMultipleUsageInstances
   // replaces them.
   fqd = __global.Visuelembase.Commands.Texts;
   fqj = __global.Visuelembase.Commands.Resources;
   // fqk stays null until CreateAnimationInstances runs with one of its keys present.
   // SetValuesGeneric writes into it without checking for null.
   fqk = null;
   // jot and jou are created for each element. fqd and fqj instead start out shared through the
   // global context.
   jot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ili(GlobalContext);
   jou = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jov(GlobalContext);
  }
  
  /// <summary>
  /// Creates a fresh element, then copies this element's state into it.
  /// </summary>
  public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // The constructor already runs __init, so jid exists before __MOVE copies array elements into
   // it, and every part that is not copied still has its default.
   Inq __result = new Inq(GlobalContext);
   __result.__MOVE(this, GlobalContext);
   return __result;
  }
  
  /// <summary>
  /// Copies every field. Reference-typed parts are deep-copied, while fqd, fqj, fqk, fqa, fqb, iuf
  /// and fqi to fqo are shared with the source. jid is copied into the existing array.
  /// </summary>
  public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // The cast throws InvalidCastException when obj is not an Inq. That happens before any field of
   // this element changes.
   Inq __typed = ((Inq)(obj));
   this.bwu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(__typed.bwu.__getDeepCopy(GlobalContext)));
   this.fpm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(__typed.fpm.__getDeepCopy(GlobalContext)));
   // Plain assignments like this share the same object or value with the source. Only the fields
   // passed through __getDeepCopy become independent.
   this.Data = __typed.Data;
   this.ins = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__typed.ins.__getDeepCopy(GlobalContext)));
   this.inu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2)(__typed.inu.__getDeepCopy(GlobalContext)));
   this.inv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2)(__typed.inv.__getDeepCopy(GlobalContext)));
   this.inw = __typed.inw;
   this.inx = __typed.inx;
   this.iny = __typed.iny;
   this.inz = __typed.inz;
   this.ioa = __typed.ioa;
   this.iob = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)(__typed.iob.__getDeepCopy(GlobalContext)));
   this.ioc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)(__typed.ioc.__getDeepCopy(GlobalContext)));
   this.iod = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)(__typed.iod.__getDeepCopy(GlobalContext)));
   this.ioe = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)(__typed.ioe.__getDeepCopy(GlobalContext)));
   this.iof = __typed.iof;
   this.CurrentValue2 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__typed.CurrentValue2.__getDeepCopy(GlobalContext)));
   this.ioh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__typed.ioh.__getDeepCopy(GlobalContext)));
   this.bff = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ioi)(__typed.bff.__getDeepCopy(GlobalContext)));
   this.fzt = __typed.fzt;
   this.gbj = __typed.gbj;
   this.ird = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Inh)(__typed.ird.__getDeepCopy(GlobalContext)));
   this.ire = __typed.ire;
   this.irf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxm)(__typed.irf.__getDeepCopy(GlobalContext)));
   this.irg = __typed.irg;
   this.irh = __typed.irh;
   this.ggg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__typed.ggg.__getDeepCopy(GlobalContext)));
   this.iri = __typed.iri;
   this.irj = __typed.irj;
   this.irk = __typed.irk;
   this.irl = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Irm)(__typed.irl.__getDeepCopy(GlobalContext)));
   this.ism = __typed.ism;
   this.isn = __typed.isn;
   this.iso = __typed.iso;
   this.isp = __typed.isp;
   this.isq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__typed.isq.__getDeepCopy(GlobalContext)));
   this.isr = __typed.isr;
   this.iss = __typed.iss;
   this.ist = __typed.ist;
   this.hdr = __typed.hdr;
   this.isu = __typed.isu;
   this.isv = __typed.isv;
   this.isw = __typed.isw;
   this.isx = __typed.isx;
   this.isk = __typed.isk;
   this.isy = __typed.isy;
   this.isz = __typed.isz;
   this.ita = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Itb)(__typed.ita.__getDeepCopy(GlobalContext)));
   this.amj = __typed.amj;
   this.Visualisation = __typed.Visualisation;
   this.amn = __typed.amn;
   this.Owner = __typed.Owner;
   this.itc = __typed.itc;
   this.CallHandler = __typed.CallHandler;
   this.ElementBinding = __typed.ElementBinding;
   this.DefaultIndex = __typed.DefaultIndex;
   this.ColumnCount2 = __typed.ColumnCount2;
   this.LastSelectedIndex = __typed.LastSelectedIndex;
   this.BaseState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(__typed.BaseState.__getDeepCopy(GlobalContext)));
   this.PointerState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Et)(__typed.PointerState.__getDeepCopy(GlobalContext)));
   this.BoundsData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu)(__typed.BoundsData.__getDeepCopy(GlobalContext)));
   this.ClickBinding = __typed.ClickBinding;
   this.OverlayPen = __typed.OverlayPen;
   this.HelpElement = __typed.HelpElement;
   this.DataBinder = __typed.DataBinder;
   this.InputBinding = __typed.InputBinding;
   this.BaseRow = __typed.BaseRow;
   this.CurrentValue2 = __typed.CurrentValue2;
   this.VisibleRowCount = __typed.VisibleRowCount;
   this.amh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__typed.amh.__getDeepCopy(GlobalContext)));
   this.fro = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__typed.fro.__getDeepCopy(GlobalContext)));
   this.fnq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__typed.fnq.__getDeepCopy(GlobalContext)));
   this.fnp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(__typed.fnp.__getDeepCopy(GlobalContext)));
   this.frp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(__typed.frp.__getDeepCopy(GlobalContext)));
   this.ium = __typed.ium;
   // The destination array must already exist with enough room. In a copy made through
   // __getDeepCopy, the constructor has created it.
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__typed.jid, this.jid, GlobalContext);
   this.jig = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jih)(__typed.jig.__getDeepCopy(GlobalContext)));
   this.joq = __typed.joq;
   this.jor = __typed.jor;
   this.jos = __typed.jos;
   this.fqa = __typed.fqa;
   this.fqb = __typed.fqb;
   this.fqc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(__typed.fqc.__getDeepCopy(GlobalContext)));
   // fqd and fqj may still be the global instances set in __init. Copying the reference keeps that
   // sharing in the copy, so a later write through either element reaches both.
   this.fqd = __typed.fqd;
   this.fqj = __typed.fqj;
   this.fqk = __typed.fqk;
   this.jot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ili)(__typed.jot.__getDeepCopy(GlobalContext)));
   this.jou = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jov)(__typed.jou.__getDeepCopy(GlobalContext)));
  }
  
  /// <summary>
  /// Resolves one indexed element for generic access. Only the key columns.column is recognized and
  /// returns column iIndex of jii. Any other key returns null.
  /// </summary>
  public PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider GetDynamicArrayElementGeneric(string key, int iIndex)
  {
   // Stays null when the key does not match or when an exception is caught below.
   PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider result = null;
   try
   {
    // Key matching ignores case. An index out of range is caught and logged, and the method
    // returns null.
    string __sKey = key.ToLowerInvariant();
    if (__sKey.Equals("columns.column"))
    {
     // The column is taken from the live jii array, so whatever the caller sets through the
     // provider acts on this element's column.
     result = jig.jii[iIndex];
    }
   }
   catch (System.Exception e)
   {
    // Every exception ends up here, including one from a null key or a null jii, and the same
    // message is printed either way. The message prints a null key as empty.
    System.Console.WriteLine((("Index out of range: " + key) 
                + (("[" + iIndex) 
                + "]")));
    System.Console.WriteLine(e.StackTrace);
   }
   return result;
  }
  
  /// <summary>
  /// Each value is applied only when its key is present. Keys are boxed long values, so a key
  /// stored as an int would not match. The first value that fails to cast stops all later keys and
  /// is logged with its key.
  /// </summary>
  public virtual void SetValuesGeneric(System.Collections.Hashtable values)
  {
   // id and value are declared outside the try block so that the catch can print the key and value
   // that were being applied when it failed.
   object id = null;
   object value = null;
   try
   {
    id = 2702530833L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Replaces the whole column array. gwf should then be set to the new count in the same call.
     jig.jii = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jij[])value;
    }
    id = 1217457711L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Convert.ToInt16 accepts any IConvertible value, such as a boxed int, a long or a numeric
     // string. A null value gives 0. A value outside the short range, such as 40000, throws
     // OverflowException, and every later key is skipped.
     jig.gwf = System.Convert.ToInt16(value);
    }
    id = 3866084034L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // A direct bool unbox. A null value, or a boxed value of any other type such as an int 1,
     // throws and stops every later key.
     joq = ((bool)(value));
    }
    id = 538318008L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jor = ((bool)(value));
    }
    id = 1055805281L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jos = System.Convert.ToInt16(value);
    }
    id = 823443203L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Only a string or null passes the cast. Any other type throws InvalidCastException, and the
     // remaining keys are not applied.
     fqa = __Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
    }
    id = 3438453433L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqb = __Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
    }
    id = 390574330L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqc.Caption = __Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
    }
    id = 571893170L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqc.Hint = __Generated.__Predefined.__IecString.__toCharArray(((string)(value)));
    }
    id = 2340015797L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Unless CreateMultipleUsageInstances replaced fqd for this element, this write reaches the
     // global TextStyle from __init and so affects every element that still shares it.
     fqd.Style = System.Convert.ToInt16(value);
    }
    id = 2565699834L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqd.Size = System.Convert.ToInt16(value);
    }
    id = 4134387352L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqd.Alignment = System.Convert.ToInt16(value);
    }
    id = 1603690730L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqd.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
    }
    id = 4253639993L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqd.Font.Height = System.Convert.ToInt16(value);
    }
    id = 2729990903L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Font style, weight and colour go through Convert.ToInt64, so any numeric box is accepted.
     // Only a value beyond the long range, or a value that cannot be converted, throws.
     fqd.Font.Style = System.Convert.ToInt64(value);
    }
    id = 1213979116L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqd.Font.Weight = System.Convert.ToInt64(value);
    }
    id = 3488306084L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqd.Font.Color = System.Convert.ToInt64(value);
    }
    id = 2114174855L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // The same sharing rule as for fqd applies here. Without a private DynamicTexts from
     // CreateMultipleUsageInstances, this text is written into the instance from the global
     // context.
     fqj.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
    }
    id = 3774423699L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqj.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
    }
    id = 1759708742L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqj.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
    }
    id = 1965383614L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Convert.ToInt32 throws OverflowException for a long above 2147483647. That exception ends
     // the whole method, and every key after this one is skipped.
     fqj.TextIndex = System.Convert.ToInt32(value);
    }
    id = 3913753950L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // fqk starts as null, so CreateAnimationInstances must run first, or setting this key throws.
     fqk.Source.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
    }
    id = 2073431371L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqk.Source.Height = System.Convert.ToInt16(value);
    }
    id = 1845689383L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqk.Source.Style = System.Convert.ToInt64(value);
    }
    id = 4141274772L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqk.Source.Weight = System.Convert.ToInt64(value);
    }
    id = 55702900L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqk.Source.Color = System.Convert.ToInt64(value);
    }
    id = 3718999670L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqk.RawBits = System.Convert.ToInt64(value);
    }
    id = 518523764L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     fqk.ChangeFlags = System.Convert.ToInt32(value);
    }
    id = 1176519758L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // The jot values are stored directly. jem and iyj later return ilk and ill masked to 32 bits,
     // and jej and ixw return ilm and ilt.
     jot.ilk = System.Convert.ToInt64(value);
    }
    id = 1905889384L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.ill = System.Convert.ToInt64(value);
    }
    id = 1041310536L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.ilm = System.Convert.ToInt16(value);
    }
    id = 113939054L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.ilt = ((bool)(value));
    }
    id = 1420305297L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.inc = ((string)(value));
     // Each of these values also points jot back to this element.
     jot.ea = this;
    }
    id = 1137915858L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.ind = ((string)(value));
     jot.ea = this;
    }
    id = 4052804203L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.ine = ((string)(value));
     jot.ea = this;
    }
    id = 1822360349L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jot.inf = ((string)(value));
     jot.ea = this;
    }
    id = 1032896603L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // The array object from the table is stored as it is, not copied. Changes the caller makes to
     // that array afterwards are visible through jou.jmp, and jeu then reports it as set.
     jou.jmp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Gsl[])(value));
    }
    id = 135702470L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jou.jmq = System.Convert.ToInt16(value);
    }
    id = 2444347858L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jou.jmn = System.Convert.ToInt16(value);
    }
    id = 3195096111L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // Like the jmp array, these string arrays are stored by reference.
     jou.jph = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[])(value));
    }
    id = 1531342056L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jou.jpi = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[])(value));
    }
    id = 2217004565L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     jou.jkh = System.Convert.ToInt64(value);
    }
    id = 72808681L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // A null value clears CallHandler. SetStaticState then treats the element as having no
     // callback, while jbg and HandleInput call ElementCall on CallHandler directly.
     CallHandler = ((PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)(value));
    }
    id = 1128707560L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // If ElementBinding is null here, the write throws and every later key is skipped.
     // CreateAnimationInstances creates it when this key is present.
     ElementBinding.VariableName = ((string)(value));
     ElementBinding.Element = this;
    }
    id = 1890135627L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     DefaultIndex = System.Convert.ToInt16(value);
    }
    id = 3649724534L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     ColumnCount2 = System.Convert.ToInt16(value);
    }
    id = 1970058906L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     LastSelectedIndex = System.Convert.ToInt16(value);
    }
    id = 1649127785L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // BaseState is deep-copied by __MOVE, so these writes change only this element.
     BaseState.vf = System.Convert.ToInt16(value);
    }
    id = 357335551L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BaseState.vg = System.Convert.ToInt16(value);
    }
    id = 2422045748L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BaseState.uc = System.Convert.ToInt16(value);
    }
    id = 2134141914L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BaseState.ud = System.Convert.ToInt16(value);
    }
    id = 3719097617L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BaseState.ahw = System.Convert.ToInt16(value);
    }
    id = 494569607L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     PointerState.agv.qv = System.Convert.ToInt64(value);
    }
    id = 2812299069L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     PointerState.agv.agp = System.Convert.ToInt64(value);
    }
    id = 135947015L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     PointerState.cv.qv = System.Convert.ToInt64(value);
    }
    id = 493260384L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     PointerState.cv.agp = System.Convert.ToInt64(value);
    }
    id = 2678395525L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BoundsData.vi = System.Convert.ToInt16(value);
    }
    id = 1782330054L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BoundsData.agw = System.Convert.ToInt16(value);
    }
    id = 2827249010L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BoundsData.agx = System.Convert.ToInt16(value);
    }
    id = 2477733581L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     ClickBinding.VarText = ((string)(value));
     ClickBinding.OwningElement = this;
     // Setting any of these three texts also sets the owner and clears ff.
     ClickBinding.ff = false;
    }
    id = 2477733598L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // The two conversion texts set neither OwningElement nor ff, unlike the three texts around
     // them. Their keys are also not in CreateAnimationInstances, so they need a ClickBinding that
     // already exists.
     ClickBinding.TextConversion = ((string)(value));
    }
    id = 4168582468L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     ClickBinding.VarTooltip = ((string)(value));
     ClickBinding.OwningElement = this;
     ClickBinding.ff = false;
    }
    id = 4168582485L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     ClickBinding.TooltipConversion = ((string)(value));
    }
    id = 2589246937L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     ClickBinding.TypeCode = System.Convert.ToInt32(value);
    }
    id = 2852968045L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     ClickBinding.TextListName = ((string)(value));
     ClickBinding.OwningElement = this;
     ClickBinding.ff = false;
    }
    id = 1999528970L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // OverlayPen is written without a null check. CreateAnimationInstances creates it when any of
     // its six keys is present.
     OverlayPen.ct = ((bool)(value));
    }
    id = 3450524324L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     OverlayPen.cu.agv.qv = System.Convert.ToInt64(value);
    }
    id = 401380312L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     OverlayPen.cu.agv.agp = System.Convert.ToInt64(value);
    }
    id = 3092690914L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     OverlayPen.cu.cv.qv = System.Convert.ToInt64(value);
    }
    id = 2167032090L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     OverlayPen.cu.cv.agp = System.Convert.ToInt64(value);
    }
    id = 2801311658L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     OverlayPen.cw = System.Convert.ToInt32(value);
    }
    id = 1271844420L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // HelpElement is written without a null check as well. CreateAnimationInstances creates it
     // for its seven keys, including the two whose values are read below but not stored.
     HelpElement.db.vi = System.Convert.ToInt16(value);
    }
    id = 2257300284L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     HelpElement.db.agw = System.Convert.ToInt64(value);
    }
    id = 4110469609L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     HelpElement.db.agx = System.Convert.ToInt64(value);
    }
    id = 1417691004L;
    if (values.ContainsKey(id))
    {
     // These two keys are read but not applied to anything.
     value = values[id];
    }
    id = 1395034673L;
    if (values.ContainsKey(id))
    {
     value = values[id];
    }
    id = 1357845152L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     HelpElement.db.bef = System.Convert.ToInt16(value);
    }
    id = 3812933378L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     HelpElement.ChangeFlags = System.Convert.ToInt32(value);
    }
    id = 2880254039L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // CreateAnimationInstances creates DataBinder for these three keys.
     DataBinder.Source.IsEnabled = ((bool)(value));
    }
    id = 2496894244L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     DataBinder.Source.IsFocused = ((bool)(value));
    }
    id = 1992176533L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     DataBinder.ChangeMask = System.Convert.ToInt32(value);
    }
    id = 2831247615L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     // The object from the table replaces InputBinding, and a null value clears it.
     InputBinding = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(value));
    }
    id = 1636615684L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     BaseRow = System.Convert.ToInt16(value);
    }
    id = 953738271L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     CurrentValue2 = System.Convert.ToInt16(value);
    }
    id = 1484488602L;
    if (values.ContainsKey(id))
    {
     value = values[id];
     VisibleRowCount = System.Convert.ToInt16(value);
    }
   }
   catch (System.Exception e)
   {
    // A null value prints as empty here. Every key applied before the failure keeps its new value,
    // so a failed call can leave the element partly configured.
    System.Console.WriteLine((("Invalid assignment: id = " + id) 
                + (", value = " + value)));
    System.Console.WriteLine(e.StackTrace);
   }
  }
  
  /// <summary>
  /// Creates each animation part on demand, only when one of its keys is present and it is still
  /// null. Existing parts are kept.
  /// </summary>
  public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // Only key presence is checked here. No value from the table is read, so a key with a null
   // value still creates its part.
   object id = null;
   try
   {
    id = 2114174855L;
    if (values.ContainsKey(id))
    {
     if ((null == fqj))
     {
      // __init points fqj at a global instance, so this branch only creates one when that instance
      // was null or fqj was set to null later.
      fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
     }
    }
    id = 3774423699L;
    if (values.ContainsKey(id))
    {
     if ((null == fqj))
     {
      fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
     }
    }
    id = 1759708742L;
    if (values.ContainsKey(id))
    {
     if ((null == fqj))
     {
      fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
     }
    }
    id = 1965383614L;
    if (values.ContainsKey(id))
    {
     if ((null == fqj))
     {
      fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
     }
    }
    id = 3913753950L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      // Any of seven keys creates fqk. When a later key in the list matches, fqk is no longer
      // null, so the first instance is kept.
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 2073431371L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 1845689383L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 4141274772L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 55702900L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 3718999670L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 518523764L;
    if (values.ContainsKey(id))
    {
     if ((null == fqk))
     {
      fqk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
     }
    }
    id = 1128707560L;
    if (values.ContainsKey(id))
    {
     if ((null == ElementBinding))
     {
      ElementBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
     }
    }
    // This key creates ElementBinding even though SetValuesGeneric reads no value for it.
    id = 3976549694L;
    if (values.ContainsKey(id))
    {
     if ((null == ElementBinding))
     {
      ElementBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
     }
    }
    // Eight keys lead to ClickBinding, four of which SetValuesGeneric never reads. The two
    // conversion keys it does read are not in this list.
    id = 2477733581L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 3079812980L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 4168582468L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 356777407L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 2029024410L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 1154294896L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 2589246937L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 2852968045L;
    if (values.ContainsKey(id))
    {
     if ((null == ClickBinding))
     {
      ClickBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
     }
    }
    id = 1999528970L;
    if (values.ContainsKey(id))
    {
     if ((null == OverlayPen))
     {
      OverlayPen = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z(GlobalContext);
     }
    }
    id = 3450524324L;
    if (values.ContainsKey(id))
    {
     if ((null == OverlayPen))
     {
      OverlayPen = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z(GlobalContext);
     }
    }
    id = 401380312L;
    if (values.ContainsKey(id))
    {
     if ((null == OverlayPen))
     {
      OverlayPen = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z(GlobalContext);
     }
    }
    id = 3092690914L;
    if (values.ContainsKey(id))
    {
     if ((null == OverlayPen))
     {
      OverlayPen = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z(GlobalContext);
     }
    }
    id = 2167032090L;
    if (values.ContainsKey(id))
    {
     if ((null == OverlayPen))
     {
      OverlayPen = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z(GlobalContext);
     }
    }
    id = 2801311658L;
    if (values.ContainsKey(id))
    {
     if ((null == OverlayPen))
     {
      OverlayPen = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z(GlobalContext);
     }
    }
    id = 1271844420L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      // The two keys that SetValuesGeneric reads but does not store also create HelpElement here.
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 2257300284L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 4110469609L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 1417691004L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 1395034673L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 1357845152L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 3812933378L;
    if (values.ContainsKey(id))
    {
     if ((null == HelpElement))
     {
      HelpElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
     }
    }
    id = 2880254039L;
    if (values.ContainsKey(id))
    {
     if ((null == DataBinder))
     {
      // The last group in the method. Any part that already exists, whether from the base class or
      // from an earlier call, is left in place with its current values.
      DataBinder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
     }
    }
    id = 2496894244L;
    if (values.ContainsKey(id))
    {
     if ((null == DataBinder))
     {
      DataBinder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
     }
    }
    id = 1992176533L;
    if (values.ContainsKey(id))
    {
     if ((null == DataBinder))
     {
      DataBinder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
     }
    }
   }
   catch (System.Exception e)
   {
    // A null table throws at the first ContainsKey and ends up here. Unlike SetValuesGeneric, only
    // the stack trace is printed, without the key.
    System.Console.WriteLine(e.StackTrace);
   }
  }
  
  /// <summary>
  /// Replaces the shared fqd and fqj instances from the global Ct with private instances when they
  /// are configured, so that changes do not affect other elements. This must run before
  /// SetValuesGeneric writes into them.
  /// </summary>
  public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // Only key presence matters here as well. The values themselves are applied later by
   // SetValuesGeneric.
   object id = null;
   try
   {
    id = 2340015797L;
    if (values.ContainsKey(id))
    {
     // Every matching key creates another new TextStyle. With three fqd keys present, three
     // instances are created and only the last one is kept. Any values written into fqd before
     // this call are lost, because the new instance starts from TextStyle defaults.
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 2565699834L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 4134387352L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 1603690730L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 4253639993L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 2729990903L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 1213979116L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 3488306084L;
    if (values.ContainsKey(id))
    {
     fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
    }
    id = 2114174855L;
    if (values.ContainsKey(id))
    {
     // Unlike CreateAnimationInstances, this replaces fqj even when it is not null. Calling it
     // after SetValuesGeneric would therefore discard the text values already set.
     fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
    }
    id = 3774423699L;
    if (values.ContainsKey(id))
    {
     fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
    }
    id = 1759708742L;
    if (values.ContainsKey(id))
    {
     fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
    }
    id = 1965383614L;
    if (values.ContainsKey(id))
    {
     fqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
    }
   }
   catch (System.Exception e)
   {
    System.Console.WriteLine(e.StackTrace);
   }
  }
  
  /// <summary>
  /// Stores the code in frq without checking it. No method of this class reads it back.
  /// </summary>
  public void SetErrorState(long dwError)
  {
   frq = dwError;
  }
  
  /// <summary>
  /// Replaces the fallback text held in frr.
  /// </summary>
  public void SetErrorText(string stError)
  {
   frr = stError;
  }
  
  /// <summary>
  /// Re-initializes the element by running __init, and always returns false. Both flags are
  /// ignored.
  /// </summary>
  public override bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __init(GlobalContext);
   bool result = false;
   return result;
  }
  
  /// <summary>
  /// Returns jfg's value, which comes from jot.imi.
  /// </summary>
  public override short jcr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   short __jcr_ret = 0;
   __jcr_ret = (jfg(GlobalContext));
   result = (__jcr_ret);
   return result;
  }
  
  /// <summary>
  /// Reports whether column ixb is visible. An ixb outside jii throws.
  /// </summary>
  public override bool jbo(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].IsVisible(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Sizes and places the regions in fzt.ira from the virtual view jqg and the shrink amounts jqc
  /// and jqd that jar computed. bym and byn are set per region: neither for region 0, byn only for
  /// region 1, bym only for region 2, and both for region 3.
  /// </summary>
  public virtual void jps(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint jqg, int jqc, int jqd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // These methods take a deep copy of the argument first, so changes made here never reach the
   // caller's object.
   jqg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(jqg.__getDeepCopy(GlobalContext)));
   // The point allocated here is replaced at once by iyh's result, which supplies the scroll bar
   // size subtracted in regions 1 to 3.
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___jps_UnosizedVerticalScrollBarWidth = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   ___jps_UnosizedVerticalScrollBarWidth = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(iyh(true, GlobalContext)));
   // Region 0 takes the full virtual view size, with X converted through ForwardIndex and Y
   // through ForwardCount. For region 0 this uses both conversions.
   fzt.ira[0].size.vf = (Data.GlobalData.ChartMath.ForwardIndex(jqg.X, GlobalContext));
   fzt.ira[0].size.vg = (Data.GlobalData.ChartMath.ForwardCount(jqg.Y, GlobalContext));
   // Region 0 is the main content area. Its offset is the scroll margin minus the reduction,
   // converted through the unit conversions auv and auu.
   fzt.ira[0].bjq.vf = (Data.GlobalData.ChartMath.ForwardIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqp - jqc), GlobalContext));
   fzt.ira[0].bjq.vg = (Data.GlobalData.ChartMath.ForwardCount(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqq - jqd), GlobalContext));
   // Region 0 clears both flags, unlike the other three regions.
   fzt.ira[0].bym = false;
   fzt.ira[0].byn = false;
   if ((iza(GlobalContext) == true))
   {
    fzt.ira[1].size.vf = (Data.GlobalData.ChartMath.ForwardIndex(jqg.X, GlobalContext));
    // Region 1 is only present when iza is true. Its height is the scaled row height minus the
    // scroll bar thickness, plus 2. For example, a scaled row height of 20 and a scroll bar
    // thickness of 16 give a height of 6.
    fzt.ira[1].size.vg = ((short)((Data.GlobalData.ChartMath.ForwardCount(ColumnCount2, GlobalContext) - ___jps_UnosizedVerticalScrollBarWidth.Y) 
                + 2));
    fzt.ira[1].bjq.vf = (Data.GlobalData.ChartMath.ForwardIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqp - jqc), GlobalContext));
    // Region 1 keeps region 0's horizontal offset but sits at vertical offset 0.
    fzt.ira[1].bjq.vg = 0;
    fzt.ira[1].bym = false;
    fzt.ira[1].byn = true;
   }
   if ((jal(GlobalContext) == true))
   {
    // Region 2 is only present when jal is true. Its width is the scaled jaa width minus the
    // scroll bar thickness, plus 2.
    fzt.ira[2].size.vf = ((short)((Data.GlobalData.ChartMath.ForwardIndex(jaa(GlobalContext), GlobalContext) - ___jps_UnosizedVerticalScrollBarWidth.X) 
                + 2));
    fzt.ira[2].size.vg = (Data.GlobalData.ChartMath.ForwardCount(jqg.Y, GlobalContext));
    // Region 2 mirrors region 1: its horizontal offset is 0 and it keeps region 0's vertical
    // offset.
    fzt.ira[2].bjq.vf = 0;
    fzt.ira[2].bjq.vg = (Data.GlobalData.ChartMath.ForwardCount(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqq - jqd), GlobalContext));
    fzt.ira[2].bym = true;
    fzt.ira[2].byn = false;
   }
   // Region 3 is the corner area, used only when both regions 1 and 2 exist. It has the width of
   // region 2 and the height of region 1.
   if (((iza(GlobalContext) == true) 
               && (jal(GlobalContext) == true)))
   {
    fzt.ira[3].size.vf = ((short)((Data.GlobalData.ChartMath.ForwardIndex(jaa(GlobalContext), GlobalContext) - ___jps_UnosizedVerticalScrollBarWidth.X) 
                + 2));
    fzt.ira[3].size.vg = ((short)((Data.GlobalData.ChartMath.ForwardCount(ColumnCount2, GlobalContext) - ___jps_UnosizedVerticalScrollBarWidth.Y) 
                + 2));
    fzt.ira[3].bjq.vf = 0;
    fzt.ira[3].bjq.vg = 0;
    fzt.ira[3].bym = true;
    fzt.ira[3].byn = true;
   }
  }
  
  /// <summary>
  /// Returns jko(iom) for column ixb as an unsigned 32-bit value. For example, a jko result of -1
  /// comes back as 4294967295.
  /// </summary>
  public override long iwy(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   long result = 0;
   // The 32-bit mask keeps only the low 32 bits of the value, so it reads as an unsigned 32-bit
   // number.
   result = ((jig.jii[ixb].jko(iom, GlobalContext) 
               & 4294967295L));
   return result;
  }
  
  /// <summary>
  /// True when column ixb has a cell array jmp. The array is compared by reference with the
  /// NullObject constant from the global context.
  /// </summary>
  public override bool jfr(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   result = (jig.jii[ixb].jmp != __global.Visuelembase.Constants2.NullObject);
   return result;
  }
  
  /// <summary>
  /// Forwards jgv to column ixb's jjh and always reports success.
  /// </summary>
  public override bool jat(short ixb, short jgv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjh(jgv, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Passes a private copy of the colour scheme to jou.jji, so jou cannot change the caller's
  /// object. Always returns true.
  /// </summary>
  public override bool izb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme on, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   on = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(on.__getDeepCopy(GlobalContext)));
   bool result = false;
   jou.jji(on, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns jot.ill as an unsigned 32-bit value. For example, an ill of -2 comes back as
  /// 4294967294.
  /// </summary>
  public override long iyj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   long result = 0;
   long __iyj_ret = 0;
   // The value is masked to 32 bits twice. The second mask does not change the result.
   __iyj_ret = ((jot.ill 
               & 4294967295L));
   result = ((__iyj_ret 
               & 4294967295L));
   return result;
  }
  
  /// <summary>
  /// Tests point sz against cell iom of column ixb. The column receives a copy of sz.
  /// </summary>
  public override bool jcc(short ixb, short iom, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
   bool result = false;
   result = (jig.jii[ixb].ContainsPoint(iom, sz, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Forwards the client data to jou and returns jou's answer.
  /// </summary>
  public override bool izc(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.SetClientData(qo, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jmi flag, which ivl writes.
  /// </summary>
  public override bool jao(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jmi);
   return result;
  }
  
  /// <summary>
  /// Scrolls jou to position jhg through jjn and always returns true.
  /// </summary>
  public override bool jcp(short jhg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   // Only the vertical offset is set. The horizontal offset stays at its default.
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___jcp_ScrollOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   ___jcp_ScrollOffset.Y = (jhg);
   jou.jjn(___jcp_ScrollOffset, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Always returns true.
  /// </summary>
  public override bool iup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   bool __iup_ret = false;
   __iup_ret = true;
   result = (__iup_ret);
   return result;
  }
  
  /// <summary>
  /// Builds a new __IecString and moves column ixb's jme into it.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iyg(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
   result.__MOVE(jig.jii[ixb].jme);
   return result;
  }
  
  /// <summary>
  /// jot receives the current Data through SetClientData before imd runs. jfh, iur and jez use the
  /// same two-step order.
  /// </summary>
  public override bool iwz(bool imo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jot.SetClientData(Data, GlobalContext);
   jot.imd(imo, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Tests a copy of sz against jou's cell iwc. Neither jmp nor iwc is checked first.
  /// </summary>
  public override bool jbc(short iwc, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz.__getDeepCopy(GlobalContext)));
   bool result = false;
   result = (jou.jmp[iwc].ContainsPoint(sz, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns joq. jar, jps, jpx, jpt and jpy use it to decide whether region 2 and jou take part.
  /// </summary>
  public override bool jal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   bool __jal_ret = false;
   __jal_ret = (joq);
   result = (__jal_ret);
   return result;
  }
  
  /// <summary>
  /// Returns jor. jar, jps and jpx use it to decide whether region 1 is built.
  /// </summary>
  public override bool iza(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   bool __iza_ret = false;
   __iza_ret = (jor);
   result = (__iza_ret);
   return result;
  }
  
  /// <summary>
  /// Tears down the layout that jar built. It runs only while fzt.fyx is set: it releases the
  /// region buffers, repaints the element area, resets the columns through jpy, calls jqi and
  /// clears the flag. Returns false in every case.
  /// </summary>
  public override bool iut(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   short ___iut_i = 0;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget ___iut_pP = null;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ___iut_Dummy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
   if (((fzt != __global.Visuelembase.Constants2.NullObject) 
               && (fzt.fyx == true)))
   {
    // Data.PaintBuffer is read once and used for all four releases.
    ___iut_pP = Data.PaintBuffer;
    ___iut_i = 0;
    // All four region handles are released, including regions that jpx never allocated because iza
    // or jal was false.
    for (; (___iut_i <= 3); ___iut_i++)
    {
     ___iut_pP.ReleaseBuffer(fzt.ira[___iut_i].byd, GlobalContext);
     // Each handle is also passed back to Data.Timer.ddx, which pairs with the ddw call that
     // produced it in jpx.
     Data.Timer.ddx(fzt.ira[___iut_i].byd, GlobalContext);
    }
    // The rectangle from izy(true) is invalidated on the canvas, so the area the buffers covered
    // is redrawn.
    ___iut_Dummy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(izy(true, GlobalContext)));
    Data.GlobalData.Canvas.Invalidate(___iut_Dummy, GlobalContext);
    jpy(GlobalContext);
    jqi(GlobalContext);
    // Clearing the flag makes jft and jbv fall back to irk, and it allows jar to lay out the
    // element again.
    fzt.fyx = false;
   }
   return result;
  }
  
  /// <summary>
  /// Returns the value most recently stored by jbv under the same fzt.fyx condition.
  /// </summary>
  public override short jft(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   short result = 0;
   short ___jft_nRetVal = 0;
   // While the layout is active, the count is kept in fzt.iqx. Otherwise it is kept in irk. jbv
   // writes to the same two places, so these two methods must keep the same condition.
   if (((fzt != __global.Visuelembase.Constants2.NullObject) 
               && (fzt.fyx == true)))
   {
    ___jft_nRetVal = (fzt.iqx);
   }
   else
   {
    ___jft_nRetVal = (irk);
   }
   result = (___jft_nRetVal);
   return result;
  }
  
  /// <summary>
  /// Checks jou first when jal is true, then each active column, calling jmy(iot) on each. Returns
  /// false at the first failure.
  /// </summary>
  public virtual bool jpt(short iot, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool __jpt_ret;
   short ___jpt_i = 0;
   if ((jal(GlobalContext) == true))
   {
    // When the jou check fails, the method returns false without calling jpy. A failing column
    // check calls jpy first.
    if ((jou.jmy(iot, GlobalContext) == false))
    {
     __jpt_ret = false;
     return __jpt_ret;
    }
   }
   ___jpt_i = 0;
   // Runs over columns 0 to gwf-1. When gwf is 0 or less, the loop does not run and the method
   // returns true. If any column check fails, jpy is called before returning false.
   for (; (___jpt_i <= (jig.gwf - 1)); ___jpt_i++)
   {
    if ((jig.jii[___jpt_i].jmy(iot, GlobalContext) == false))
    {
     jpy(GlobalContext);
     __jpt_ret = false;
     return __jpt_ret;
    }
   }
   __jpt_ret = true;
   return __jpt_ret;
  }
  
  /// <summary>
  /// Like iwz, it passes the current Data to jot before calling imh, and always returns true.
  /// </summary>
  public override bool jfh(bool ims, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jot.SetClientData(Data, GlobalContext);
   jot.imh(ims, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns jou.jju's result.
  /// </summary>
  public virtual bool jpu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jju(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns fqk as it is. It is null until CreateAnimationInstances has created it.
  /// </summary>
  public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot jpv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot result = null;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot jpv = null;
   jpv = fqk;
   result = jpv;
   return result;
  }
  
  /// <summary>
  /// Reports whether column ixb has any dynamic setting: selection flags, colour flags, a cell
  /// input entry, or a colour other than the value checked below. It only checks when jmk is set
  /// for that column.
  /// </summary>
  public override bool jea(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   int jua = 0;
   result = false;
   // A column whose jmk is false always gives false, and jmm is not read.
   if ((jig.jii[ixb].jmk == true))
   {
    if ((jig.jii[ixb].jmm.fqm != __global.Visuelembase.Constants2.NullObject))
    {
     // Only the low 16 bits of the flag words are tested against the known bit masks.
     jua = ((int)((jig.jii[ixb].jmm.fqm.dc & 65535)));
     // For example, a dc of 65537 leaves jua = 1, so the result is true only if cmj or cmh
     // includes the lowest bit.
     result = ((((jua 
                 & __global.Visuelembase.Ciw.cmj) 
                != 0) 
               | ((jua 
                 & __global.Visuelembase.Ciw.cmh) 
                != 0)));
    }
    // Skipped once the fqm check has already found a flag.
    if (((jig.jii[ixb].jmm.fql != __global.Visuelembase.Constants2.NullObject) 
                && (result == false)))
    {
     jua = ((int)((jig.jii[ixb].jmm.fql.cw & 65535)));
     result = ((((jua 
                 & __global.Visuelembase.Ciw.cme) 
                != 0) 
               | ((jua 
                 & __global.Visuelembase.Ciw.cmc) 
                != 0)));
    }
    // Only cell 0 of the column is inspected. The column array must contain at least one cell.
    if (((jig.jii[ixb].jmp[0].fqn != __global.Visuelembase.Constants2.NullObject) 
                && (result == false)))
    {
     result = true;
    }
    if ((result == false))
    {
     // The result is true if either colour word differs from 4278190080, which is 0xFF000000.
     result = ((4278190080L 
                != jig.jii[ixb].jmm.bae.agv.qv) 
               | (4278190080L 
                != jig.jii[ixb].jmm.bae.cv.qv));
    }
   }
   return result;
  }
  
  /// <summary>
  /// True when cell iom of column ixb has an fqn entry. Neither index is checked.
  /// </summary>
  public override bool iyk(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   result = (jig.jii[ixb].jmp[iom].fqn != __global.Visuelembase.Constants2.NullObject);
   return result;
  }
  
  /// <summary>
  /// Returns jot.ilt, which SetValuesGeneric sets.
  /// </summary>
  public override bool ixw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   bool __ixw_ret = false;
   __ixw_ret = (jot.ilt);
   result = (__ixw_ret);
   return result;
  }
  
  /// <summary>
  /// Sets the active column count gwf and always returns false. jpt, jpy, ivn, jqj and HandleInput
  /// loop up to this count, so it must not exceed the length of jii.
  /// </summary>
  public override bool ixl(short itd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.gwf = (itd);
   return result;
  }
  
  /// <summary>
  /// Returns jot.imi. jcr also passes this value through.
  /// </summary>
  public override short jfg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jot.imi(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Shows or hides jou and always returns true.
  /// </summary>
  public override bool izz(bool baq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.SetVisible(baq, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Passes the current Data to jot, then forwards imn to jot.imb.
  /// </summary>
  public override bool iur(short imn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jot.SetClientData(Data, GlobalContext);
   jot.imb(imn, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns jou.jku's result for the given indices and value.
  /// </summary>
  public override bool ixn(short jha, short jgu, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jku(jha, jgu, wa, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Writes column ixb's jmi, which jao reads back. It returns false even though the write takes
  /// place.
  /// </summary>
  public override bool ivl(short ixb, bool jge, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jmi = (jge);
   return result;
  }
  
  /// <summary>
  /// Returns jot.ilk as an unsigned 32-bit value. For example, an ilk of 4294967296 comes back as
  /// 0.
  /// </summary>
  public override long jem(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   long result = 0;
   long __jem_ret = 0;
   __jem_ret = ((jot.ilk 
               & 4294967295L));
   result = ((__jem_ret 
               & 4294967295L));
   return result;
  }
  
  /// <summary>
  /// Passes iyh(false) to column ixb's jks, then updates that column. jps calls iyh with true
  /// instead.
  /// </summary>
  public override bool jas(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jks(iyh(false, GlobalContext), GlobalContext);
   jig.jii[ixb].Update(GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns jot.imk's result.
  /// </summary>
  public override bool jbk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jot.imk(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Forwards jgs to column ixb's jkb and always returns true.
  /// </summary>
  public override bool jex(short ixb, bool jgs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jkb(jgs, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Does nothing and returns false for any baj.
  /// </summary>
  public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   return result;
  }
  
  /// <summary>
  /// Returns jot.ilm, which SetValuesGeneric sets by key.
  /// </summary>
  public override short jej(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   short __jej_ret = 0;
   __jej_ret = (jot.ilm);
   result = (__jej_ret);
   return result;
  }
  
  /// <summary>
  /// The rectangle allocated here is replaced by jou.jkt's result.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle jfq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
   result = (jou.jkt(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// True when jou has a cell array. It becomes true once SetValuesGeneric assigns a non-null array
  /// for that key.
  /// </summary>
  public override bool jeu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   bool __jeu_ret = false;
   __jeu_ret = (jou.jmp != __global.Visuelembase.Constants2.NullObject);
   result = (__jeu_ret);
   return result;
  }
  
  /// <summary>
  /// Returns jou.jjj. When jal is true, jar adds this width to the virtual view, and jps uses it
  /// for regions 2 and 3.
  /// </summary>
  public override short jaa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jou.jjj(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Paints column ixb with nb and returns the column's answer.
  /// </summary>
  public override bool jbw(short ixb, long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].Paint(nb, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns jou.jjw's result for nb.
  /// </summary>
  public override bool iwv(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jjw(nb, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jmk, the same flag jea checks before anything else.
  /// </summary>
  public override bool ize(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jmk);
   return result;
  }
  
  /// <summary>
  /// Forwards jgu to jou.jjy and always returns true.
  /// </summary>
  public override bool jco(short jgu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jjy(jgu, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns the active column count gwf. ixl sets it and SetValuesGeneric can set it by key.
  /// </summary>
  public override short ivn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   short __ivn_ret = 0;
   __ivn_ret = (jig.gwf);
   result = (__ivn_ret);
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's fse value as an unsigned 32-bit value.
  /// </summary>
  public override long jfp(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   long result = 0;
   result = ((jig.jii[ixb].fse(GlobalContext) 
               & 4294967295L));
   return result;
  }
  
  /// <summary>
  /// Sets client data on column ixb only. jou and the other columns are not touched.
  /// </summary>
  public override void jau(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   jig.jii[ixb].SetClientData(qo, GlobalContext);
  }
  
  /// <summary>
  /// Reads column ixb's jmj.
  /// </summary>
  public override short jfo(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jig.jii[ixb].jmj);
   return result;
  }
  
  /// <summary>
  /// Passes jhx to column ixb's jjm as it is, without a copy, and always returns true.
  /// </summary>
  public override bool jdw(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Inh jhx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjm(jhx, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Count is passed as a wrapper so that the caller sees the advanced value. With only ioa set and
  /// Count at 0, inu goes to jid[0] and Count becomes 1.
  /// </summary>
  public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] bng(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // Appends inv and then inu to jid from index Count onward, and advances Count each time. jid
   // has 2 slots, so Count must start at 0.
   PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] result = null;
   if ((inz == true))
   {
    // For example, with both flags set and Count starting at 0, the result is jid[0] = inv, jid[1]
    // = inu and Count = 2.
    jid[Count.value] = inv;
    Count.value = ((short)((Count.value + 1)));
   }
   if ((ioa == true))
   {
    jid[Count.value] = inu;
    Count.value = ((short)((Count.value + 1)));
   }
   result = jid;
   return result;
  }
  
  /// <summary>
  /// Returns jou.jpo's result for uc.
  /// </summary>
  public override bool jed(short uc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jpo(uc, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Writes jou.jmn directly, the same field that SetValuesGeneric writes by key.
  /// </summary>
  public override bool jeg(short iwb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jmn = (iwb);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Forwards jfy to jou.jjo and always returns true.
  /// </summary>
  public override bool iuo(short jfy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jjo(jfy, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns the Gsl that jou.jjk provides.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Gsl jbl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Gsl result = null;
   result = (jou.jjk(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jml.
  /// </summary>
  public override bool jba(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jml);
   return result;
  }
  
  /// <summary>
  /// Forwards jgv to jou.jjh, the counterpart of jat for a single column.
  /// </summary>
  public override bool jcf(short jgv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jjh(jgv, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Writes jou.jmq, which jev reads back. SetValuesGeneric writes the same field by key.
  /// </summary>
  public override bool jes(short iwl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jmq = (iwl);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Builds a new point from jhe and jhf, and returns the answer from column ixb's jjn.
  /// </summary>
  public override bool iyf(short ixb, short jhe, short jhf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___iyf_pos = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   ___iyf_pos.X = (jhe);
   ___iyf_pos.Y = (jhf);
   result = (jig.jii[ixb].jjn(___iyf_pos, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// The rectangle allocated here is replaced by column ixb's jkm result.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ivo(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
   result = (jig.jii[ixb].jkm(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Writes column ixb's jmn and always returns 0. jby reads the value back.
  /// </summary>
  public override short izd(short ixb, short jgb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   jig.jii[ixb].jmn = (jgb);
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's jnu result for cell iom.
  /// </summary>
  public override bool jfd(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jnu(iom, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jmn. jqj uses column 0's value to compute the total height.
  /// </summary>
  public override short jby(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jig.jii[ixb].jmn);
   return result;
  }
  
  /// <summary>
  /// Passes a private copy of haw to jou.jkc and always returns true.
  /// </summary>
  public override bool jay(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots haw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   haw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(haw.__getDeepCopy(GlobalContext)));
   bool result = false;
   jou.jkc(haw, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Allocates a handle for each region and creates a drawing surface of the size jps computed.
  /// Regions 1 to 3 follow the same iza and jal conditions as in jps.
  /// </summary>
  public virtual void jpx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // The handle returned by Data.Timer.ddw names the buffer. iut later passes the same byd to
   // ReleaseBuffer and to ddx.
   fzt.ira[0].byd = Data.Timer.ddw(GlobalContext);
   // The size is read straight from fzt.ira[0].size, so jps must already have filled it. All four
   // regions pass the same 1L argument.
   Data.PaintBuffer.CreateBuffer(fzt.ira[0].byd, fzt.ira[0].size.vf, fzt.ira[0].size.vg, 1L, GlobalContext);
   if ((iza(GlobalContext) == true))
   {
    fzt.ira[1].byd = Data.Timer.ddw(GlobalContext);
    Data.PaintBuffer.CreateBuffer(fzt.ira[1].byd, fzt.ira[1].size.vf, fzt.ira[1].size.vg, 1L, GlobalContext);
   }
   if ((jal(GlobalContext) == true))
   {
    fzt.ira[2].byd = Data.Timer.ddw(GlobalContext);
    Data.PaintBuffer.CreateBuffer(fzt.ira[2].byd, fzt.ira[2].size.vf, fzt.ira[2].size.vg, 1L, GlobalContext);
   }
   if (((iza(GlobalContext) == true) 
               && (jal(GlobalContext) == true)))
   {
    fzt.ira[3].byd = Data.Timer.ddw(GlobalContext);
    Data.PaintBuffer.CreateBuffer(fzt.ira[3].byd, fzt.ira[3].size.vf, fzt.ira[3].size.vg, 1L, GlobalContext);
   }
  }
  
  /// <summary>
  /// Passes a private copy of the colour scheme to column ixb's jji.
  /// </summary>
  public override bool jbd(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme on, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   on = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(on.__getDeepCopy(GlobalContext)));
   bool result = false;
   jig.jii[ixb].jji(on, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Passes a private copy of haw to column ixb's jkc and returns its answer.
  /// </summary>
  public override bool iwn(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots haw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   haw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(haw.__getDeepCopy(GlobalContext)));
   bool result = false;
   result = (jig.jii[ixb].jkc(haw, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Forwards iyl to jou.jjl and always returns true.
  /// </summary>
  public override bool jde(short iyl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jjl(iyl, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Like iwz, it passes the current Data to jot before calling imf.
  /// </summary>
  public override bool jez(short imq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jot.SetClientData(Data, GlobalContext);
   jot.imf(imq, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Empty override. It does nothing for this element.
  /// </summary>
  public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }
  
  /// <summary>
  /// Always returns true.
  /// </summary>
  public override bool jbj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = true;
   return result;
  }
  
  /// <summary>
  /// Calls jnl on jou when jal is true and on each of the gwf active columns, then returns true.
  /// jpt and iut call it.
  /// </summary>
  public virtual bool jpy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   short ___jpy_i = 0;
   if ((jal(GlobalContext) == true))
   {
    jou.jnl(GlobalContext);
   }
   ___jpy_i = 0;
   for (; (___jpy_i <= (jig.gwf - 1)); ___jpy_i++)
   {
    jig.jii[___jpy_i].jnl(GlobalContext);
   }
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns fqj as it is. This may be the instance from the global context set in __init.
  /// </summary>
  public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts jpz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts result = null;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts json = null;
   json = fqj;
   result = json;
   return result;
  }
  
  /// <summary>
  /// Paints jou with nb and returns its answer.
  /// </summary>
  public override bool iww(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.Paint(nb, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns jos, which starts at 40 and can be set by key in SetValuesGeneric.
  /// </summary>
  public override short izp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   short __izp_ret = 0;
   __izp_ret = (jos);
   result = (__izp_ret);
   return result;
  }
  
  /// <summary>
  /// Forwards jgs to jou.jkb and always returns true.
  /// </summary>
  public override bool iwa(bool jgs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.jkb(jgs, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns the char array from column ixb's joh for cell iom.
  /// </summary>
  public override char[] iyz(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   char[] result = null;
   result = (jig.jii[ixb].joh(iom, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's cs value for cell iom as an unsigned 32-bit value.
  /// </summary>
  public override long jbe(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   long result = 0;
   result = ((jig.jii[ixb].cs(iom, GlobalContext) 
               & 4294967295L));
   return result;
  }
  
  /// <summary>
  /// Makes a copy of jib and returns false. No argument is otherwise used.
  /// </summary>
  public override bool jfe(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots jib, short jha, short jgu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   jib = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(jib.__getDeepCopy(GlobalContext)));
   bool result = false;
   return result;
  }
  
  /// <summary>
  /// Updates jou and always returns true.
  /// </summary>
  public override bool izn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jou.Update(GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Performs the one-time layout. It computes the requested size, the shrink amounts, the window
  /// sizes and the virtual view. It then stores a row count through izh and a count through jbv,
  /// sets the content origin and the bounds in fzt, and finally builds the regions through jps and
  /// jpx. Returns true only when all of this completes.
  /// </summary>
  public override bool jar(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gnf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   gnf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(gnf.__getDeepCopy(GlobalContext)));
   bool result = false;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___jar_ReqSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___jar_ActSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___jar_VirtualView = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ___jar_BorderWidths = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
   int ___jar_iVirtualViewReduce_x = 0;
   int ___jar_iVirtualViewReduce_y = 0;
   int ___jar_iWindowSize_x = 0;
   int ___jar_iWindowSize_y = 0;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ___jar_UnsizedScrollbarSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   result = false;
   // Layout runs only when at least one scroll bar is enabled, and only once while fzt.fyx is
   // still false.
   if (((inz == true) 
               || (ioa == true)))
   {
    if (((fzt != __global.Visuelembase.Constants2.NullObject) 
                && (fzt.fyx == false)))
    {
     // Both flags are set before layout starts so that jbv and jft, which run during this method,
     // go through the fzt path. Every early return below clears them again.
     fzt.ggd = true;
     fzt.fyx = true;
     // The requested size counts both corners. For example, TopLeft.X = 10 and BottomRight.X = 209
     // give a width of 200.
     ___jar_ReqSize.X = ((short)(((Data.PrimaryStore.BottomRight.X - Data.PrimaryStore.TopLeft.X) + 1)));
     ___jar_ReqSize.Y = ((short)(((Data.PrimaryStore.BottomRight.Y - Data.PrimaryStore.TopLeft.Y) + 1)));
     // ivz supplies the unsized scroll bar size that the virtual view starts from below.
     ___jar_UnsizedScrollbarSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(ivz(GlobalContext)));
     // The border widths come from amh. Their first item is added to gnf before it is resolved.
     ___jar_BorderWidths = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Data.GlobalData.ChartMath.GetRegionOffset(amh, GlobalContext)));
     ___jar_ActSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(Data.GlobalData.ChartMath.ResolveVisuHandle(__global.Visuelembase.AddPoints(gnf, ___jar_BorderWidths.Items[0], GlobalContext), GlobalContext)));
     ___jar_ActSize.X = ((short)((___jar_ActSize.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqp))));
     ___jar_ActSize.Y = ((short)((___jar_ActSize.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqq))));
     // How far the virtual view must shrink horizontally, never below zero. For example, fzt.iqp =
     // 30, a requested width of 200 and gnf.vf = 180 give Max(0, 30 - 20) = 10.
     ___jar_iVirtualViewReduce_x = (System.Math.Max(((short)(0)), ((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqp) - (___jar_ReqSize.X - gnf.X))))));
     ___jar_iVirtualViewReduce_y = (System.Math.Max(((short)(0)), ((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqq) - (___jar_ReqSize.Y - gnf.Y))))));
     // The window width is capped at fzt.iqr. For example, fzt.iqr = 250, gnf.vf = 180 and fzt.iqp
     // = 30 give Min(250, 210) = 210.
     ___jar_iWindowSize_x = (System.Math.Min(fzt.iqr, (gnf.X + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqp))));
     ___jar_iWindowSize_y = (System.Math.Min(fzt.iqs, (gnf.Y + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fzt.iqq))));
     // The virtual view starts from the unsized scroll bar size and is reduced by the shrink
     // amount, less whatever the window-size cap already removed. With the numbers above, 10 -
     // (250 - 210) = -30, so the view grows by 30.
     ___jar_VirtualView.X = ((short)((___jar_UnsizedScrollbarSize.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((___jar_iVirtualViewReduce_x 
                        - (fzt.iqr - ___jar_iWindowSize_x))))));
     ___jar_VirtualView.Y = ((short)((___jar_UnsizedScrollbarSize.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((___jar_iVirtualViewReduce_y 
                        - (fzt.iqs - ___jar_iWindowSize_y))))));
     // Continuing the example above, an unsized width of 100 becomes 130. A jaa width of 16 then
     // makes it 146.
     if ((jal(GlobalContext) == true))
     {
      ___jar_VirtualView.X = ((short)((___jar_VirtualView.X + jaa(GlobalContext))));
     }
     if ((iza(GlobalContext) == true))
     {
      // When iza is true, one ColumnCount2 is added to the height.
      ___jar_VirtualView.Y = ((short)((___jar_VirtualView.Y + ColumnCount2)));
     }
     // jbt receives the two shrink amounts before the row count and the stored count are set.
     jbt(___jar_iVirtualViewReduce_x, ___jar_iVirtualViewReduce_y, GlobalContext);
     // Row count is the visible height divided by the row height, rounded up: (height + iui - 1) /
     // iui. For example, a height of 95 with iui = 20 gives (95 + 19) / 20 = 5 rows. A zero iui
     // would throw a divide-by-zero here.
     izh(((short)((((((amh.ahu[__global.Visuelembase.Constants2.CornerBottomRight].vg 
                                    - amh.ahu[__global.Visuelembase.Constants2.CornerTopLeft].vg) 
                                    + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((___jar_iWindowSize_y - ___jar_iVirtualViewReduce_y))) 
                                    + ColumnCount2) 
                                    - 1) 
                                    / ColumnCount2))), GlobalContext);
     // The stored count is jca(jda(), view width) minus 1. Because fzt.fyx is already true, jbv
     // puts it into fzt.iqx.
     jbv(((short)(((jca(jda(GlobalContext), ___jar_VirtualView.X, GlobalContext) - 1)))), GlobalContext);
     // If either of these checks fails, the flags are reset so that a later call can retry the
     // layout. As shown, jqn always returns false, so this branch is always taken.
     if (((jqn(ixm(GlobalContext), GlobalContext) == false) 
                 || (jpt(ixm(GlobalContext), GlobalContext) == false)))
     {
      // Because || stops at the first true test, jpt runs only when jqn returns true.
      fzt.ggd = false;
      fzt.fyx = false;
      result = false;
      return result;
     }
     // The content origin sits inside the top-left border, shifted by the remaining scroll margin
     // and by the offsets from iye and jcq.
     fzt.iqy.vf = ((short)((((-amh.ahu[__global.Visuelembase.Constants2.CornerTopLeft].vf) 
                                    + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((fzt.iqp - ___jar_iVirtualViewReduce_x))) 
                                    + iye(GlobalContext))));
     fzt.iqy.vg = ((short)((((-amh.ahu[__global.Visuelembase.Constants2.CornerTopLeft].vg) 
                                    + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((fzt.iqq - ___jar_iVirtualViewReduce_y))) 
                                    + jcq(GlobalContext))));
     // iqz is set corner by corner to a rectangle from (0,0) to the virtual view. For example, a
     // view of 146 by 80 gives a top right of (146,0), a bottom right of (146,80) and a bottom
     // left of (0,80).
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerTopLeft].vf = 0;
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerTopLeft].vg = 0;
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerTopRight].vf = (___jar_VirtualView.X);
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerTopRight].vg = 0;
     // A copy is stored, so iqz does not share the local view point that is passed to jps next.
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerBottomRight] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(___jar_VirtualView.__getDeepCopy(GlobalContext)));
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerBottomLeft].vf = 0;
     fzt.iqz.ahu[__global.Visuelembase.Constants2.CornerBottomLeft].vg = (___jar_VirtualView.Y);
     // jps fills in the region sizes that jpx then reads when it allocates each region, so jps
     // must run first.
     jps(___jar_VirtualView, ___jar_iVirtualViewReduce_x, ___jar_iVirtualViewReduce_y, GlobalContext);
     jpx(GlobalContext);
     // This is the only path that returns true. Every other path returns false.
     result = true;
    }
   }
   return result;
  }
  
  /// <summary>
  /// Returns jou.jka's result for nb.
  /// </summary>
  public override bool jaz(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jka(nb, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns jot.imj. jcm passes this value through.
  /// </summary>
  public override short jeo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jot.imj(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Forwards iyl to column ixb's jjl and always returns true.
  /// </summary>
  public override bool jag(short ixb, short iyl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjl(iyl, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's jjw result for nb.
  /// </summary>
  public override bool jdq(short ixb, long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jjw(nb, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Reads jou.jmq, which jes and SetValuesGeneric write.
  /// </summary>
  public override short jev(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jou.jmq);
   return result;
  }
  
  /// <summary>
  /// Returns jou.jjv's result for iwk.
  /// </summary>
  public override bool izu(bool iwk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jjv(iwk, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Refreshes the fixed state. It sets amj from whether animation parts are present, forwards to
  /// inu, and tells each of the first inw columns whether a callback exists. Without a callback,
  /// each of those columns also gets ColumnCount2 and the count from iwj. Always returns false.
  /// </summary>
  public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   short ___SetStaticState_i = 0;
   bool ___SetStaticState_bValX = false;
   short ___SetStaticState_nValY = 0;
   // amj is true only when all six animation parts equal E.yd. If any one of them is set, amj is
   // false.
   if ((((((((!(OverlayPen == __global.Visuelembase.Constants2.NullObject)) 
                   || (!(HelpElement == __global.Visuelembase.Constants2.NullObject))) 
                  || (!(DataBinder == __global.Visuelembase.Constants2.NullObject))) 
                 || (!(ClickBinding == __global.Visuelembase.Constants2.NullObject))) 
                || (!(fqk == __global.Visuelembase.Constants2.NullObject))) 
               || (!(fqj == __global.Visuelembase.Constants2.NullObject)))))
   {
    amj = (false);
   }
   else
   {
    amj = (true);
   }
   // inu's own static state is refreshed before the columns are touched.
   inu.SetStaticState(GlobalContext);
   // When no callback is set, the count from iwj is stored into every column below.
   ___SetStaticState_bValX = !(CallHandler == __global.Visuelembase.Constants2.NullObject);
   if ((___SetStaticState_bValX == false))
   {
    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __iwj_retVal_write = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
    // iwj writes its count through the wrapper, which starts at 0.
    iwj(__iwj_retVal_write, GlobalContext);
    ___SetStaticState_nValY = __iwj_retVal_write.value;
   }
   if ((jig.jii != __global.Visuelembase.Constants2.NullObject))
   {
    ___SetStaticState_i = 0;
    // Loops over inw columns, not gwf. Both values must stay within the length of jii.
    for (; (___SetStaticState_i <= (inw - 1)); ___SetStaticState_i++)
    {
     // Each column is told whether CallHandler is set.
     jig.jii[___SetStaticState_i].jjv(___SetStaticState_bValX, GlobalContext);
     if ((___SetStaticState_bValX == false))
     {
      // For example, with no CallHandler, ColumnCount2 = 20 and iwj giving 5, every column gets
      // jjh(20) and jmq = 5. HandleInput then uses 5 as that column's cell count.
      jig.jii[___SetStaticState_i].jjh(ColumnCount2, GlobalContext);
      jig.jii[___SetStaticState_i].jmq = ___SetStaticState_nValY;
     }
    }
   }
   return result;
  }
  
  /// <summary>
  /// Forwards iwk to column ixb's jjv, the same call SetStaticState makes for every column.
  /// </summary>
  public override bool jav(short ixb, bool iwk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjv(iwk, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Forwards jgu to column ixb's jjy and always returns true.
  /// </summary>
  public override bool iwg(short ixb, short jgu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjy(jgu, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// True when jii exists. SetStaticState makes the same check before its loop.
  /// </summary>
  public override bool jfx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   bool jfx = false;
   jfx = (jig.jii != __global.Visuelembase.Constants2.NullObject);
   result = (jfx);
   return result;
  }
  
  /// <summary>
  /// Sets column ixb's jmq, the cell count that HandleInput searches.
  /// </summary>
  public override bool jei(short ixb, short jgw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jmq = (jgw);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Empty. iut calls it after the region buffers are released.
  /// </summary>
  public virtual void jqi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }
  
  /// <summary>
  /// The rectangle allocated here is replaced by column ixb's jkv result for cell iom.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle izw(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
   result = (jig.jii[ixb].jkv(iom, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Passes a private copy of the text style to jou.jjg.
  /// </summary>
  public override bool jam(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle haz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   haz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(haz.__getDeepCopy(GlobalContext)));
   bool result = false;
   jou.jjg(haz, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Forwards jhq to column ixb's jkd and always returns true.
  /// </summary>
  public override bool jan(short ixb, short jhq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jkd(jhq, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jmq.
  /// </summary>
  public override short jcs(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jig.jii[ixb].jmq);
   return result;
  }
  
  /// <summary>
  /// Returns jeo's value, which is jot.imj.
  /// </summary>
  public override short jcm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   short __jeo_ret = 0;
   __jeo_ret = (jeo(GlobalContext));
   result = (__jeo_ret);
   return result;
  }
  
  /// <summary>
  /// Returns the Gsl that column ixb's jjk provides.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Gsl jce(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Gsl result = null;
   result = (jig.jii[ixb].jjk(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Forwards every parameter to column ixb's Initialize. jeh does the same for jou and returns its
  /// answer.
  /// </summary>
  public override void jaq(short ixb, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, long jgm, long jgn, long jgo, long jgp, bool jgq, bool jgr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   jig.jii[ixb].Initialize(adv, jgm, jgn, jgo, jgp, jgq, jgr, GlobalContext);
  }
  
  /// <summary>
  /// Stores itl in fzt.iqx or in irk and always returns false.
  /// </summary>
  public override bool jbv(short itl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   // Must use the same condition as jft, or a stored value would be read back from the other
   // field.
   if (((fzt != __global.Visuelembase.Constants2.NullObject) 
               && (fzt.fyx == true)))
   {
    fzt.iqx = (itl);
   }
   else
   {
    irk = (itl);
   }
   return result;
  }
  
  public override bool jeh(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, long jgm, long jgn, long jgo, long jgp, bool jgq, bool jgr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.Initialize(adv, jgm, jgn, jgo, jgp, jgq, jgr, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Neither index is checked. When fuh equals fuf, the column is replaced with its own copy.
  /// </summary>
  public override void jak(short fuh, short fuf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   // Replaces column fuh with a deep copy of column fuf, so the two columns do not share state
   // afterwards.
   jig.jii[fuh] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jij)(jig.jii[fuf].__getDeepCopy(GlobalContext)));
  }
  
  public override PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC jdr(short ixb, short iom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC result = null;
   // Returns null for a cell index outside 0 up to but not including joi. The column index is not
   // checked.
   if (((0 <= iom) 
               && (iom < jig.jii[ixb].joi(GlobalContext))))
   {
    result = (jig.jii[ixb].jnk(iom, GlobalContext));
   }
   return result;
  }
  
  /// <summary>
  /// The rectangle allocated here is replaced by column ixb's jkt result.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle jci(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
   result = (jig.jii[ixb].jkt(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's jjz result for vf.
  /// </summary>
  public override bool jds(short ixb, short vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jjz(vf, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns jot.imc's result.
  /// </summary>
  public override bool jer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jot.imc(GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jms.
  /// </summary>
  public override short izo(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = (jig.jii[ixb].jms);
   return result;
  }
  
  /// <summary>
  /// Applies two private text style copies to column ixb: haz through jjg, then isq through jkn.
  /// </summary>
  public override bool iws(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle haz, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle isq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   haz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(haz.__getDeepCopy(GlobalContext)));
   isq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(isq.__getDeepCopy(GlobalContext)));
   bool result = false;
   jig.jii[ixb].jjg(haz, GlobalContext);
   jig.jii[ixb].jkn(isq, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Passes a private copy of the look to jou.jjq.
  /// </summary>
  public override bool jdz(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook jhh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   jhh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(jhh.__getDeepCopy(GlobalContext)));
   bool result = false;
   jou.jjq(jhh, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Forwards jfy to column ixb's jjo, the per-column counterpart of iuo.
  /// </summary>
  public override bool jbm(short ixb, short jfy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjo(jfy, GlobalContext);
   result = true;
   return result;
  }
  
  public override void jbg(short iol, short jgu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   // The callback runs only when the column has a jlg with a jlj. After the call, the column's jon
   // is called.
   if (((jig.jii[iol].jlg != __global.Visuelembase.Constants2.NullObject) 
               && (jig.jii[iol].jlg.jlj != __global.Visuelembase.Constants2.NullObject)))
   {
    // bff is a single record that is reused. Only iol, ioj, ios and iot are written here, so iom
    // and iok keep whatever HandleInput last wrote.
    bff.iol = iol;
    bff.ioj = __global.Visuelemswincontrols.Iox.ipf;
    bff.ios = jig.jii[iol].jlg.jlj;
    bff.iot = jig.jii[iol].jlg.jlk;
    // The element itself and Visualisation are passed along with bff as the call data.
    CallHandler.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this)), Visualisation, ((System.Object)(bff)), GlobalContext);
    jig.jii[iol].jon(GlobalContext);
   }
  }
  
  /// <summary>
  /// Passes a private copy of the look to column ixb's jjq.
  /// </summary>
  public override bool jct(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook jhh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   jhh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(jhh.__getDeepCopy(GlobalContext)));
   bool result = false;
   jig.jii[ixb].jjq(jhh, GlobalContext);
   result = true;
   return result;
  }
  
  public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint jqj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   short ___jqj_i = 0;
   ___jqj_i = 0;
   // The total width is the sum of all column widths. The height is iui times the jby value of
   // column 0. For example, iui = 20 and a value of 5 give a height of 100.
   for (; (___jqj_i <= (ivn(GlobalContext) - 1)); ___jqj_i++)
   {
    // Each width comes from jbx, which asks the column's jjj. For three columns of 50, 60 and 40,
    // the width is 150.
    result.X = ((short)((result.X + jbx(___jqj_i, GlobalContext))));
   }
   // Column 0 is read even when ivn returns 0, so jii must hold at least one column.
   result.Y = ((short)((ColumnCount2 * jby(0, GlobalContext))));
   return result;
  }
  
  /// <summary>
  /// Forwards jhz to column ixb's jjx and always returns true.
  /// </summary>
  public override bool jef(short ixb, bool jhz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].jjx(jhz, GlobalContext);
   result = true;
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's jka result for nb.
  /// </summary>
  public override bool jfs(short ixb, long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jka(nb, GlobalContext));
   return result;
  }
  
  public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   __GlobalContext __global = ((__GlobalContext)(GlobalContext));
   bool result = false;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eas pes = null;
   PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ap = null;
   PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ___HandleInput_pe = null;
   short ___HandleInput_nScrollbarElements = 0;
   short ___HandleInput_nScrollbars = 0;
   short ___HandleInput_e = 0;
   short ___HandleInput_i = 0;
   bool ___HandleInput_bFound = false;
   // The base class handles the event first. The cell search runs only when the base class did not
   // handle it and the event is of type Fd.aks.
   result = base.HandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)), GlobalContext);
   if ((result == false))
   {
    // Only events whose Source is DialogClosed reach the search. Their flags are then read as an
    // Eas record.
    if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).Source == __global.Cmpvisuhandler.EventKind.DialogClosed))
    {
     pes = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eas)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(vk)).__Flags));
     if ((pes != __global.Visuelembase.Constants2.NullObject))
     {
      // bow names the element that the event refers to. When it is not set, nothing is searched.
      ap = pes.bow;
      if ((ap != __global.Visuelembase.Constants2.NullObject))
      {
       ___HandleInput_nScrollbars = (jig.gwf);
       ___HandleInput_i = 0;
       // Searches column by column, and cell by cell up to jmq, for the element that was clicked.
       // When a match is found, the indices are left on that column and cell.
       while (((___HandleInput_bFound == false) 
                   && (___HandleInput_i < ___HandleInput_nScrollbars)))
       {
        ___HandleInput_nScrollbarElements = (jig.jii[___HandleInput_i].jmq);
        ___HandleInput_e = 0;
        while (((___HandleInput_bFound == false) 
                    && (___HandleInput_e < ___HandleInput_nScrollbarElements)))
        {
         // Each cell is compared with ap by reference.
         ___HandleInput_pe = jig.jii[___HandleInput_i].jnk(___HandleInput_e, GlobalContext);
         ___HandleInput_bFound = (___HandleInput_pe == ap);
         if ((___HandleInput_bFound == false))
         {
          // e advances only on a miss, so after the loops i and e point at the match. For example,
          // with gwf = 2 and jmq = 3, a match in column 1, cell 2 reports iol = 1 and iom = 2.
          // With no match, i ends at gwf.
          ___HandleInput_e++;
         }
        }
        if ((___HandleInput_bFound == false))
        {
         ___HandleInput_i++;
        }
       }
       if ((___HandleInput_bFound == true))
       {
        // ioj and iok get fixed codes from Iox. ios and iot keep the values from any earlier jbg
        // call.
        bff.ioj = __global.Visuelemswincontrols.Iox.ipa;
        bff.iol = (___HandleInput_i);
        bff.iom = (___HandleInput_e);
        bff.iok = __global.Visuelemswincontrols.Iox.ipj;
        // iuf must be set. With no matching cell, no call is made.
        CallHandler.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this)), Visualisation, ((System.Object)(bff)), GlobalContext);
       }
      }
     }
    }
   }
   // result is the base handler's value. Finding a cell does not change it, so it is false
   // whenever the search ran.
   return result;
  }
  
  /// <summary>
  /// Always returns false. jar checks it before jpt.
  /// </summary>
  public virtual bool jqn(short jcu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   return result;
  }
  
  /// <summary>
  /// Returns a copy of column ixb's jmg. The Jhl allocated first is replaced.
  /// </summary>
  public override Jhl jaj(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   Jhl result = new Jhl(GlobalContext);
   result = ((Jhl)(jig.jii[ixb].jmg.__getDeepCopy(GlobalContext)));
   return result;
  }
  
  /// <summary>
  /// Returns column ixb's width from jjj. jqj adds these widths together.
  /// </summary>
  public override short jbx(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   short result = 0;
   result = jig.jii[ixb].jjj(GlobalContext);
   return result;
  }
  
  /// <summary>
  /// Returns jou.jpj's result for jhu.
  /// </summary>
  public override bool jch(short jhu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jou.jpj(jhu, GlobalContext));
   return result;
  }
  
  /// <summary>
  /// Returns fqd as it is. This may be the TextStyle from the global context that other elements
  /// share.
  /// </summary>
  public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle jbp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle result = null;
   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ___jbp_ret = null;
   ___jbp_ret = fqd;
   result = ___jbp_ret;
   return result;
  }
  
  /// <summary>
  /// Reads column ixb's jmf.
  /// </summary>
  public override bool jdd(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   result = (jig.jii[ixb].jmf);
   return result;
  }
  
  /// <summary>
  /// Shows or hides column ixb and always returns true. izz does the same for jou.
  /// </summary>
  public override bool jff(short ixb, bool baq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
   bool result = false;
   jig.jii[ixb].SetVisible(baq, GlobalContext);
   result = true;
   return result;
  }
 }
}
