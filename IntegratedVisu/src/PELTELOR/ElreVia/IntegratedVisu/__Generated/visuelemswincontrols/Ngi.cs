/*
 * Drives an integer drop-down selector: a closed field (mng) shows the entry whose index is held
 * in the online variable jko, and a list object ngl of type Ngm shows all entries in columns while
 * the popup is open. Configuration arrives through CreateAnimationInstances, which creates jko,
 * lck, hep and ChildElement for the keys present, and SetValuesGeneric, which then fills them and
 * the other fields, so the two must run in that order on the same table. aov then lays out mng,
 * the list rectangle ngl.amg and the style colours once while kml is set. Each cycle amw refreshes
 * Bounds, flags and list placement, cqp invalidates when the checksum from mwe changes, amv paints
 * the field and cqn the open list. HandleInput opens and closes the list, mry handles clicks in
 * the open popup and writes the chosen index into jko, and ads, mxr, mye and adq move focus
 * between the field and list rows, while nhg and nhh are exchanged with ngl through wrapper
 * objects so both keep the same selection.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

using System;
using System.Collections;
using System.Text;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
 using System;
 using System.Resources;
 using System.Collections;
 using PELTELOR.ElreVia.VisuGenerated;
 using PELTELOR.ElreVia.ConvertedIECCode;
 /// <summary>
 /// State is split between this element, which owns the closed field mng and the popup calls
 /// through mop, and ngl, which owns the list geometry ngl.amg, the columns ngl.lwe and scrolling;
 /// most methods push values into ngl and read results back from it.
 /// </summary>
 public class Ngi:ComboBoxInteger,IVisualElementIEC2,Cqb,Hpk,Hnl,Idr
 {
  
  /// <summary>
  /// Colour taken from the style in aov for modes 8, 9 and 10 of kur and handed out by msc; in any
  /// other mode aov leaves it unchanged, so it stays 0 after __init.
  /// </summary>
  public long ngj;
  /// <summary>
  /// Set when HandleInput opens the list; cqn passes it once to ngl.loe on the next paint of the
  /// open list and then clears it.
  /// </summary>
  public bool ngk;
  /// <summary>
  /// List object holding rows, columns, scroll offsets and list geometry; this element copies its
  /// settings into it in aov and forwards most drawing and input to it.
  /// </summary>
  public Ngm ngl;
  /// <summary>
  /// True while the value in jko lies in the range ngl shows (see nii) or while ngl.lmn reports a
  /// selection; kept equal to ngl's copy through ngx and ngv.
  /// </summary>
  public bool nhg;
  /// <summary>
  /// Last selected index, written by nii and by mry after a click, and exchanged with ngl through
  /// ngy and nhb.
  /// </summary>
  public short nhh;
  /// <summary>
  /// Starts at 0 and becomes 1 the first time the list opens. While it is 0, cs, amv and amw only
  /// use the first cell's het after jko.IsGood and het.bpq both succeed.
  /// </summary>
  public short nhi;
  public short mtb;
  /// <summary>
  /// Row inside the open list that has focus; -1 means no row, and that value is restored whenever
  /// focus leaves the list.
  /// </summary>
  public short nhj;
  public VisualElementState nhk;
  public short nhl;
  public long nhm;
  /// <summary>
  /// Popup state: mnl is the open flag, mnm the result of mrm used to place the list, mno marks
  /// that the first paint computed mnm, nhp that ngl.lsb ran for the current opening, and kmj that
  /// the next MouseUp reports handled.
  /// </summary>
  public Nho nhn;
  /// <summary>
  /// -1 while nothing is registered; aov moves it to 0 on its first call while running, and arn
  /// releases it and puts -1 back.
  /// </summary>
  public int nhq;
  /// <summary>
  /// Online variable holding the selected index; null until CreateAnimationInstances sees one of
  /// its keys. Its value is read as REAL and converted with REAL_TO_INT, and mry writes a newly
  /// chosen index into it.
  /// </summary>
  public OnlineVariableValue jko;
  /// <summary>
  /// Content-presentation text; ngl.ngz receives it on running cycles, and amv uses it to translate
  /// captions when it holds text.
  /// </summary>
  public __IecString mde;
  /// <summary>
  /// Copied into ngl.lcj in aov; cs only includes ngl.ngu and the selection part when ngl.lcj is
  /// not Constants2.NullObject.
  /// </summary>
  public IComplexElementCall lcj;
  /// <summary>
  /// Column description filled by SetValuesGeneric and handed out by GetDynamicArrayElementGeneric;
  /// ngl receives lwe.__getDeepCopy in aov, whose jbu is then rewritten.
  /// </summary>
  public Ngr lwe;
  /// <summary>
  /// Second online variable; its GetChecksum feeds cs, and aov hands it to ngl.lck.
  /// </summary>
  public OnlineVariableValue lck;
  public short lcl;
  /// <summary>
  /// Default 20; aov copies it to lwz, which multiplies the row count moo for the list's ud and
  /// sets the strip width of centred images in amv, and to ngl.lcm.
  /// </summary>
  public short lcm;
  /// <summary>
  /// Default 5; -1 means the row count moo is read from the style key ComboBoxIntegerVisibleRows,
  /// with 5 as fallback.
  /// </summary>
  public short mur;
  /// <summary>
  /// Default 20; sent to ngl.lcn, and cqn adds lcn + 2 to the focus frame's last inset when ngl.ljl
  /// is true.
  /// </summary>
  public short lcn;
  /// <summary>
  /// Identifier characters set by SetValuesGeneric and passed to ngl.hem in aov.
  /// </summary>
  public char[] hem;
  /// <summary>
  /// Paint settings; when lxg.mjh is 1, aov and amw take lxg.mji as the whole text style hgl
  /// instead of the standard font.
  /// </summary>
  public Nhr lxg;
  /// <summary>
  /// Copied into ngl.lco in aov; nii and nin use ngl.lco as the first index shown by the list.
  /// </summary>
  public short lco;
  /// <summary>
  /// Value readable and writable under the name m_ifirstvisiblerow; mxr raises it and mye lowers it
  /// by one when focus scrolls the list.
  /// </summary>
  public short kxp;
  /// <summary>
  /// Error code from SetErrorState, added as the last term of cs.
  /// </summary>
  protected long hgn = 0;
  protected string hgo = "???";
  public Ngi(IGlobalContext GlobalContext) : base(GlobalContext) 
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   // arm ignores its two flags and only runs __init, so a new instance starts with the defaults
   // set there.
   arm(false,false,GlobalContext);
  }
  
  public override void __init (IGlobalContext GlobalContext) 
  {
   // base.__init runs first so base fields exist before ngl, nhn, lwe and lxg are created; jko,
   // lck, lcj and nhk stay null until configuration fills them.
   base.__init(GlobalContext);
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   ngj = 0;
   ngk = false;
   ngl = new Ngm(GlobalContext);
   nhg = false;
   nhh = 0;
   nhi = 0;
   mtb = 0;
   nhj = -1;
   nhk = null;
   nhl = 0;
   nhm = 0;
   nhn = new Nho(GlobalContext);
   nhq = -1;
   jko = null;
   mde = new __IecString();
   lcj = (IComplexElementCall)null;
   lwe = new Ngr(GlobalContext);
   lck = null;
   lcl = 0;
   lcm = 20;
   mur = 5;
   lcn = 20;
   lxg = new Nhr(GlobalContext);
   lco = 0;
   kxp = 0;
  }
  
  public override Object __getDeepCopy (IGlobalContext GlobalContext) 
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   // The constructor already runs __init, so __MOVE only overwrites fields; the ngl and nhn made
   // by that constructor are replaced by the source's values.
   Ngi __d = new Ngi(GlobalContext);
   __d.__MOVE(this, GlobalContext);
   return __d;

  }
  
  public override void __MOVE (Object obj, IGlobalContext GlobalContext) 
  {
   // The cast throws InvalidCastException if obj is not an Ngi. Base-class fields come first, then
   // this class's; members passed through __getDeepCopy or __MOVE get new or refilled objects,
   // while the rest, including nhn, jko, lck, hem, Data and Owner, are assigned as they are.
   Ngi __s = (Ngi)obj;
   Data = __s.Data;
   StaticStateSet = __s.StaticStateSet;
   IsEnabled = __s.IsEnabled;
   LineWidth = __s.LineWidth;
   Visualisation = __s.Visualisation;
   LastIndex = __s.LastIndex;
   Owner = __s.Owner;
   Position = (ShapePoint)__s.Position.__getDeepCopy(GlobalContext);
   Bounds = (ChildSlots)__s.Bounds.__getDeepCopy(GlobalContext);
   mng = (ShapePoint)__s.mng.__getDeepCopy(GlobalContext);
   mnh = (ShapePoint)__s.mnh.__getDeepCopy(GlobalContext);
   mni = __s.mni;
   jju.__MOVE(__s.jju);
   hxq = (FrameColorSet)__s.hxq.__getDeepCopy(GlobalContext);
   htr = (ElementFlags2)__s.htr.__getDeepCopy(GlobalContext);
   mjd = (visuelembase.FontSettings)__s.mjd.__getDeepCopy(GlobalContext);
   jah.__MOVE(__s.jah);
   kur = __s.kur;
   mnj = (FilledColorScheme)__s.mnj.__getDeepCopy(GlobalContext);
   kml = __s.kml;
   hug = __s.hug;
   kmm = (Hjw)__s.kmm.__getDeepCopy(GlobalContext);
   hez = __s.hez;
   mlc = __s.mlc;
   moc = __s.moc;
   mod = __s.mod;
   moe = (ElementLook)__s.moe.__getDeepCopy(GlobalContext);
   mof = (FilledColorScheme)__s.mof.__getDeepCopy(GlobalContext);
   mog = __s.mog;
   moh = __s.moh;
   moi = (TextStyle)__s.moi.__getDeepCopy(GlobalContext);
   moj = __s.moj;
   mok = __s.mok;
   mol = __s.mol;
   mom = __s.mom;
   mon = __s.mon;
   moo = __s.moo;
   lwz = __s.lwz;
   mop = (Moq)__s.mop.__getDeepCopy(GlobalContext);
   mqo = (Ftp)__s.mqo.__getDeepCopy(GlobalContext);
   heh = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__s.heh.__getDeepCopy(GlobalContext);
   TooltipData = (ElementTexts)__s.TooltipData.__getDeepCopy(GlobalContext);
   hep = __s.hep;
   ChildElement = __s.ChildElement;
   IsHandlingInput = __s.IsHandlingInput;
   hgl = (TextStyle)__s.hgl.__getDeepCopy(GlobalContext);
   hgm = (ElementFlags2)__s.hgm.__getDeepCopy(GlobalContext);
   ngj = __s.ngj;
   ngk = __s.ngk;
   ngl = (Ngm)__s.ngl.__getDeepCopy(GlobalContext);
   nhg = __s.nhg;
   nhh = __s.nhh;
   nhi = __s.nhi;
   mtb = __s.mtb;
   nhj = __s.nhj;
   nhk = __s.nhk;
   nhl = __s.nhl;
   nhm = __s.nhm;
   nhn = __s.nhn;
   nhq = __s.nhq;
   jko = __s.jko;
   mde.__MOVE(__s.mde);
   lcj = __s.lcj;
   lwe = (Ngr)__s.lwe.__getDeepCopy(GlobalContext);
   lck = __s.lck;
   lcl = __s.lcl;
   lcm = __s.lcm;
   mur = __s.mur;
   lcn = __s.lcn;
   hem = __s.hem;
   lxg = (Nhr)__s.lxg.__getDeepCopy(GlobalContext);
   lco = __s.lco;
   kxp = __s.kxp;

  }
  
  
  
  
  
  public IGenericSetterProvider GetDynamicArrayElementGeneric(string key, int iIndex)
  {
   IGenericSetterProvider result = null;
   
   try
   {
    // The key is lower-cased first, so Columns.Column matches as well; a null key throws inside
    // the try and ends in the catch.
    String realKey = key.ToLowerInvariant ();
    
    if (realKey.Equals("columns.column"))
    {
     // An index outside lwe.lwg, for example 5 when the array has 3 entries, throws
     // IndexOutOfRangeException, which the catch logs; the method then returns null, as it does
     // for any other key.
     result = lwe.lwg[iIndex];
    }
   } catch (System.Exception e){
    System.Console.WriteLine("Index out of range: " + key + "[" + iIndex + "]");
    System.Console.WriteLine(e.StackTrace);
   }
   
   return result;
  }
  
  
  
  public virtual void SetValuesGeneric(System.Collections.Hashtable values)
  {
   
   // The keys are boxed longs, so the table must use longs too: a boxed int with the same number
   // is not equal under Hashtable's Equals and does not match ContainsKey.
   Object key=null;
   Object value=null;
   
   
   // All keys share one try block, so the first failing cast, conversion or null dereference stops
   // the remaining assignments, while those already made stay in place.
   try
   {
    
    
    key = 397264524L; // Initialize.error[0].message
    if (values.ContainsKey (key)) {
     value = values [key];
     // jko, lck, hep and ChildElement must already exist; CreateAnimationInstances creates them
     // for the same keys, so it has to run on the table first.
     jko.VariableName = (String)value;
     jko.Element = this;
    }
    
    
    
    
    key = 3867015221L; // Initialize.contentpresentation
    if (values.ContainsKey (key)) {
     value = values [key];
     mde = new __IecString((String)value);
    }
    
    
    
    
    
    key = 72808681L; // complexcall
    if (values.ContainsKey (key)) {
     value = values [key];
     lcj = (IComplexElementCall)value;
    }
    
    
    
    key = 2702530833L; // m_tcolumns.column
    if (values.ContainsKey (key)) {
     value = values [key];
     // The value must be an Ngs[]; the array itself is stored, and GetDynamicArrayElementGeneric
     // later hands out its entries.
     lwe.lwg = (Ngs[])value;
    }
    key = 1217457711L; // m_tcolumns.columncount
    if (values.ContainsKey (key)) {
     value = values [key];
     // Convert.ToInt16 accepts any convertible number or numeric string but throws
     // OverflowException outside -32768..32767, e.g. for 40000, which aborts the rest of the
     // table.
     lwe.jbu = Convert.ToInt16(value);
    }
    
    
    key = 1128707560L; // Create.inputviserror
    if (values.ContainsKey (key)) {
     value = values [key];
     lck.VariableName = (String)value;
     lck.Element = this;
    }
    
    
    
    key = 1890135627L; // Create.m_nscrollbardistance
    if (values.ContainsKey (key)) {
     value = values [key];
     lcl = Convert.ToInt16(value);
    }
    key = 3649724534L; // Create.m_nscrollbarwidth
    if (values.ContainsKey (key)) {
     value = values [key];
     lcm = Convert.ToInt16(value);
    }
    key = 1943969894L; // Create.m_nscrollrows
    if (values.ContainsKey (key)) {
     value = values [key];
     mur = Convert.ToInt16(value);
    }
    key = 1970058906L; // Create.m_ncolumntitleheight
    if (values.ContainsKey (key)) {
     value = values [key];
     lcn = Convert.ToInt16(value);
    }
    
    key = 3438453433L; // m_sidentifier
    if (values.ContainsKey (key)) {
     value = values [key];
     hem = __IecString.__toCharArray((String)value);
    }
    
    
    
    
    
    
    
    
    key = 686910351L; // Paint.styleoption
    if (values.ContainsKey (key)) {
     value = values [key];
     // These paint settings land in lxg and lxg.mji; they only reach drawing through hgl when
     // lxg.mjh is 1 at the time aov or amw runs.
     lxg.mjh = Convert.ToInt16(value);
    }
    key = 2028009121L; // Paint.initialalpha
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.ahz = Convert.ToInt16(value);
    }
    key = 3191134607L; // Paint.fixedalpha
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.aia = Convert.ToInt16(value);
    }
    key = 3218484809L; // Paint.value
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.bvc = Convert.ToInt16(value);
    }
    key = 2919971128L; // Paint.valuestring
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.rg.aha = new __IecString((String)value);
    }
    key = 1546705513L; // Paint.valuestringencoding
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.rg.ahb = Convert.ToInt16(value);
    }
    key = 3398726742L; // Paint.foregroundcolor
    if (values.ContainsKey (key)) {
     value = values [key];
     // Colours go through Convert.ToInt64 rather than ToInt16, so full 32-bit values fit.
     lxg.mji.rg.agl = Convert.ToInt64(value);;
    }
    key = 596717991L; // Paint.backgroundcolor
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.rg.ahc = Convert.ToInt64(value);;
    }
    key = 2814868741L; // Paint.selectionforegroundcolor
    if (values.ContainsKey (key)) {
     value = values [key];
     lxg.mji.rg.ahd = Convert.ToInt64(value);;
    }
    
    
    key = 1636615684L; // Render.m_xscrolloffset
    if (values.ContainsKey (key)) {
     value = values [key];
     // lco and kxp are stored here; aov passes lco on to ngl, and kxp can also be changed by mxr,
     // mye and WriteValueAsDouble.
     lco = Convert.ToInt16(value);
    }
    key = 953738271L; // Render.m_ifirstvisiblerow
    if (values.ContainsKey (key)) {
     value = values [key];
     kxp = Convert.ToInt16(value);
    }
    
    
    key = 550940142L; // MouseDown.point.x
    if (values.ContainsKey (key)) {
     value = values [key];
     heh.vf = Convert.ToInt16(value);
    }
    key = 1473355128L; // MouseDown.point.y
    if (values.ContainsKey (key)) {
     value = values [key];
     heh.vg = Convert.ToInt16(value);
    }
    
    key = 390574330L; // MouseDown.m_sidentifier
    if (values.ContainsKey (key)) {
     value = values [key];
     // Caption and Hint set here reach the list because aov gives ngl.hen a copy of TooltipData.
     TooltipData.Caption = __IecString.__toCharArray((String)value);
    }
    key = 571893170L; // MouseDown.keydown
    if (values.ContainsKey (key)) {
     value = values [key];
     TooltipData.Hint = __IecString.__toCharArray((String)value);
    }
    
    key = 3560616238L; // MouseEvent.point.x
    if (values.ContainsKey (key)) {
     value = values [key];
     // hep must exist; CreateAnimationInstances creates it when any of the five MouseEvent keys is
     // present.
     hep.fj.ahq.vf = Convert.ToInt16(value);
    }
    key = 2738717112L; // MouseEvent.point.y
    if (values.ContainsKey (key)) {
     value = values [key];
     hep.fj.ahq.vg = Convert.ToInt16(value);
    }
    key = 2277200375L; // MouseEvent.message
    if (values.ContainsKey (key)) {
     value = values [key];
     hep.fj.ahr = Convert.ToInt16(value);
    }
    key = 1097714728L; // MouseEvent.button
    if (values.ContainsKey (key)) {
     value = values [key];
     hep.fj.ahs = Convert.ToInt16(value);
    }
    key = 2858320360L; // MouseEvent.flags
    if (values.ContainsKey (key)) {
     value = values [key];
     hep.fj.aht = Convert.ToInt16(value);
    }
    
    
    key = 2880254039L; // KeyEvent.modifier.shift
    if (values.ContainsKey (key)) {
     value = values [key];
     // These ChildElement values take effect when amw commits ChildElement, which only happens
     // while StaticStateSet is false.
     ChildElement.Source.IsEnabled = (bool)value;
    }
    key = 2496894244L; // KeyEvent.modifier.control
    if (values.ContainsKey (key)) {
     value = values [key];
     ChildElement.Source.IsFocused = (bool)value;
    }
    key = 1992176533L; // KeyEvent.keycode
    if (values.ContainsKey (key)) {
     value = values [key];
     ChildElement.ChangeMask = Convert.ToInt32(value);
    }
    
    key = 4010712728L; // Startup.initdesired
    if (values.ContainsKey (key)) {
     value = values [key];
     // IsHandlingInput decides in aov whether mng gets a fixed ud from the style or the list
     // extent comes from lwz * moo.
     IsHandlingInput = (bool)value;
    }
    
    
    key = 1649127785L; // Update.m_nctrlx
    if (values.ContainsKey (key)) {
     value = values [key];
     // Position drives the layout: aov skips its one-time setup while Extra1 or Extra2 is 0, and
     // amw derives Bounds from X, Y, Extra1 and Extra2 every cycle.
     Position.X = Convert.ToInt16(value);
    }
    key = 357335551L; // Update.m_nctrly
    if (values.ContainsKey (key)) {
     value = values [key];
     Position.Y = Convert.ToInt16(value);
    }
    key = 2422045748L; // Update.m_nctrlw
    if (values.ContainsKey (key)) {
     value = values [key];
     Position.Extra1 = Convert.ToInt16(value);
    }
    key = 2134141914L; // Update.m_nctrlh
    if (values.ContainsKey (key)) {
     value = values [key];
     Position.Extra2 = Convert.ToInt16(value);
    }
    key = 3719097617L; // Update.m_nbordersize
    if (values.ContainsKey (key)) {
     value = values [key];
     Position.Extra3 = Convert.ToInt16(value);
    }
   } catch (System.Exception e){
    // key and value still hold the last entry tried, so the message names the entry that failed.
    System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
    System.Console.WriteLine(e.StackTrace);
   }
  }
  
  
  public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
  {
   
   Object key=null;
   
   // Only the presence of a key matters here, not its value. Holders that already exist are kept,
   // and several keys share one holder, so within one call jko is created at most once for either
   // of its two keys and hep at most once for its five.
   try
   {
    key = 397264524L; // Initialize.error[0].message
    if (values.ContainsKey (key)) {
     
     if(null == jko) {
      jko = new OnlineVariableValue(GlobalContext);
     }
    }
    key = 2203921616L; // Update.error[0].message
    if (values.ContainsKey (key)) {
     
     if(null == jko) {
      jko = new OnlineVariableValue(GlobalContext);
     }
    }
    key = 1128707560L; // Create.inputviserror
    if (values.ContainsKey (key)) {
     
     if(null == lck) {
      lck = new OnlineVariableValue(GlobalContext);
     }
    }
    key = 3976549694L; // Render.inputviserror
    if (values.ContainsKey (key)) {
     
     if(null == lck) {
      lck = new OnlineVariableValue(GlobalContext);
     }
    }
    key = 3560616238L; // MouseEvent.point.x
    if (values.ContainsKey (key)) {
     
     if(null == hep) {
      hep = new ElementTransform(GlobalContext);
     }
    }
    key = 2738717112L; // MouseEvent.point.y
    if (values.ContainsKey (key)) {
     
     if(null == hep) {
      hep = new ElementTransform(GlobalContext);
     }
    }
    key = 2277200375L; // MouseEvent.message
    if (values.ContainsKey (key)) {
     
     if(null == hep) {
      hep = new ElementTransform(GlobalContext);
     }
    }
    key = 1097714728L; // MouseEvent.button
    if (values.ContainsKey (key)) {
     
     if(null == hep) {
      hep = new ElementTransform(GlobalContext);
     }
    }
    key = 2858320360L; // MouseEvent.flags
    if (values.ContainsKey (key)) {
     
     if(null == hep) {
      hep = new ElementTransform(GlobalContext);
     }
    }
    
    key = 2880254039L; // KeyEvent.modifier.shift
    if (values.ContainsKey (key)) {
     
     if(null == ChildElement) {
      ChildElement = new DualElement(GlobalContext);
     }
    }
    key = 2496894244L; // KeyEvent.modifier.control
    if (values.ContainsKey (key)) {
     
     if(null == ChildElement) {
      ChildElement = new DualElement(GlobalContext);
     }
    }
    key = 1992176533L; // KeyEvent.keycode
    if (values.ContainsKey (key)) {
     
     if(null == ChildElement) {
      ChildElement = new DualElement(GlobalContext);
     }
    }
   } catch (System.Exception e){
    System.Console.WriteLine(e.StackTrace);
   }
  }
  
  
  public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
  {
   
   Object key=null;
   
   try
   {
    
   } catch (System.Exception e){
    System.Console.WriteLine(e.StackTrace);
   }
  }
  
  public void SetErrorState(long dwError) 
  {
   // Changing hgn changes the result of cs, since cs adds it last.
   hgn = dwError;
  }
  
  public void SetErrorText(string stError) 
  {
   hgo = stError;
  }
  public override bool arm (bool dbb,bool baj, IGlobalContext GlobalContext)
  {
   // Any call reruns __init and so resets every field set there, including ngl, lwe and values
   // from SetValuesGeneric; both flags are ignored and false is returned.
   __init(GlobalContext);
   bool arm = false;
   return arm;
  }
  
  public double GetValueAsDouble (string stVariable, IGlobalContext GlobalContext)
  {
   double GetValueAsDouble = 0.0;
   // Only the exact, case-sensitive name m_ifirstvisiblerow is known; any other name gives 0.0,
   // and a null name throws NullReferenceException from Equals.
   if (stVariable.Equals("m_ifirstvisiblerow")){
    GetValueAsDouble = kxp;
   }
   return GetValueAsDouble;
  }
  public bool GetValueAsBoolean (string stVariable, IGlobalContext GlobalContext)
  {
   // Boolean and string reads know no names: false and null come back for every name, and
   // WriteValueAsBoolean and WriteValueAsString do nothing.
   bool GetValueAsBoolean = false;
   return GetValueAsBoolean;
  }
  public string GetValueAsString (string stVariable, IGlobalContext GlobalContext)
  {
   string GetValueAsString = null;
   return GetValueAsString;
  }
  public void WriteValueAsDouble (string stVariable, double value, IGlobalContext GlobalContext)
  {
   if (stVariable.Equals("m_ifirstvisiblerow")){
    // The cast truncates toward zero: 3.9 stores 3 and -2.7 stores -2.
    kxp = (short)value;
   }
  }
  public void WriteValueAsBoolean (string stVariable, bool value, IGlobalContext GlobalContext)
  {
  }
  public void WriteValueAsString (string stVariable, string value, IGlobalContext GlobalContext)
  {
  }
  public override bool GetUpdateRects (short acb, IGlobalContext GlobalContext)
  {
   bool GetUpdateRects = false;
   // The base result is dropped; this override returns false in every case.
   base.GetUpdateRects(acb,GlobalContext);
   return GetUpdateRects;
  }
  public override long cs (IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   long cs = 0;
   long columnChecksum = 0;
   short column = 0;
   short row = 0;
   // Each step is masked with 0xFFFFFFFF to keep the sum in 32 bits inside a long, e.g.
   // 0x100000005 becomes 5. The base update counter is the starting value.
   cs = base.GetUpdateCounter(GlobalContext)&  0xFFFFFFFF;
   if(!object.ReferenceEquals(lck,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
    cs = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(cs,lck.GetChecksum(GlobalContext),GlobalContext)&  0xFFFFFFFF;
   }
   // A set hug.mnl adds a fixed 1, so opening or closing the list changes the sum even when
   // nothing else does.
   if(hug.mnl) {
    cs = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(cs,1,GlobalContext)&  0xFFFFFFFF;
   }
   // The list's checksum ngl.ngu is only used when ngl.lcj is set, and the jko part below is
   // nested in that check too, so without ngl.lcj the selection does not affect the sum.
   if(!object.ReferenceEquals(ngl.lcj,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
    cs = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(cs,ngl.ngu(GlobalContext),GlobalContext)&  0xFFFFFFFF;
    // The jko part applies only while nhi is 0. If jko.IsGood and the first column's row-0 het
    // exists and reports bpq, each column with lys set adds its row-0 het.cs; if jko is not good,
    // jko.GetChecksum is added instead, and a good jko without a usable het adds nothing.
    if(!object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject) &  nhi == 0) {
     if(jko.IsGood(GlobalContext)) {
      if(!object.ReferenceEquals(ngl.lwe.lwg[column].lyw[0].het,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
       if(ngl.lwe.lwg[column].lyw[0].het.bpq(GlobalContext)) {
        row = 0;
        // The loop runs column = 0 .. jbu-1: with jbu = 3 it visits 0, 1 and 2, and with jbu = 0
        // it does not run.
        for (column=0; !(column>ngl.lwe.jbu-1); column++) {
         if(ngl.lwe.lwg[column].lys) {
          if(!object.ReferenceEquals(ngl.lwe.lwg[column].lyw[row].het,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
           columnChecksum = ngl.lwe.lwg[column].lyw[row].het.cs(GlobalContext)&  0xFFFFFFFF;
           cs = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(cs,columnChecksum,GlobalContext)&  0xFFFFFFFF;
          }
         }
        }
       }
      }
     }
     else  {
      cs = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(cs,jko.GetChecksum(GlobalContext),GlobalContext)&  0xFFFFFFFF;
     }
    }
   }
   // hgn is added last and this final sum is not masked again.
   cs = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(cs,hgn,GlobalContext);
   return cs;
  }
  /// <summary>
  /// ContainsPoint tests the whole rectangle amh while the list is open, and only the collapsed
  /// field mng otherwise. Both are transformed by ami.GlobalData.ChartMath.re before the test.
  /// </summary>
  public override bool ContainsPoint (IVisuStructPoint sz, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   // The cast requires sz to be a VisuPoint; the test then works on a copy of it.
   sz = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz).__getDeepCopy(GlobalContext);
   bool ContainsPoint = false;
   ChildSlots visibleRect = new ChildSlots(GlobalContext);
   ChildSlots bounds = new ChildSlots(GlobalContext);
   if(nhn.mnl) {
    visibleRect = Data.GlobalData.ChartMath.GetRegionOffset(Bounds,GlobalContext);
   }
   else  {
    // bounds is filled from the closed field mng before the offset is applied.
    __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,bounds,GlobalContext);
    visibleRect = Data.GlobalData.ChartMath.GetRegionOffset(bounds,GlobalContext);
   }
   ContainsPoint = __GlobVarAccess.Visuelembase.IsPointInRegion((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz,visibleRect,GlobalContext);
   return ContainsPoint;
  }
  public virtual void nhu (short ldd, short kvk, IGlobalContext GlobalContext)
  {
   Kvg listItem = new Kvg(GlobalContext);
  }
  public override bool SetStaticState (IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool SetStaticState = false;
   // Any dynamic source, jko or ChildElement, marks the state as not static, which makes amw
   // commit ChildElement and recompute IsEnabled each cycle; only with neither present is
   // StaticStateSet true.
   if(!object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject) ||!object.ReferenceEquals(ChildElement,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
    StaticStateSet = false;
   }
   else  {
    StaticStateSet = true;
   }
   // ngl sets its own static state; this method returns false regardless.
   ngl.SetStaticState(GlobalContext);
   return SetStaticState;
  }
  public override bool aov (IVisualisationIEC adv, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool aov = false;
   long defaultColor = 0XFFD4D0C8U;
   __IecString baseName = null;
   __IecString localizedName = null;
   short column = 0;
   short visibleColumns = 0;
   visuelembase.FontSettings font = new visuelembase.FontSettings(GlobalContext);
   int defaultRows = 0;
   // One-time layout: it runs only while kml is set, adv is a real visualisation and
   // Position.Extra1 and Extra2 are both nonzero, and kml is cleared at the end so later calls
   // skip it. The single & evaluates every operand.
   if(kml&  !object.ReferenceEquals(adv,__GlobVarAccess.Visuelembase.Constants2.NullObject) &  Position.Extra2!=0 &  Position.Extra1!=0) {
    Visualisation = adv;
    baseName = jah;
    kur = __GlobVarAccess.Visuelembase.GetVisuMode(GlobalContext);
    // lxg.mjh equal to 1 takes the whole text style from lxg.mji; otherwise only hgl.rg is
    // replaced by the FontStandard style font, with mjd passed in.
    if(lxg.mjh==1) {
     hgl = (TextStyle)lxg.mji.__getDeepCopy(GlobalContext);
    }
    else  {
     hgl.rg = (visuelembase.FontSettings)__GlobVarAccess.Visuelembase.Commands.Style.GetFont(__GlobVarAccess.Visuelembase.StyleKeys.FontStandard.GetString(),mjd,null,GlobalContext);
    }
    // moi is a copy of hgl used for all caption drawing; in mode 8 of kur its rg.ahd is replaced
    // by the FontDefaultBrightColor style colour.
    moi = (TextStyle)hgl.__getDeepCopy(GlobalContext);
    if(kur==8) {
     moi.rg.ahd = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(),0xFFFFFFFF,null,GlobalContext)&  0xFFFFFFFF;
    }
    // Each GetColor call passes a style key and a literal fallback and masks the result to 32
    // bits; mnj.agp and mnj.qv get the same frame colour.
    mnj.agp = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementFrameColor.GetString(),defaultColor,null,GlobalContext)&  0xFFFFFFFF;
    mnj.qv = mnj.agp &  0xFFFFFFFF;
    // The mode number kur from GetVisuMode picks which colours are read: 8, 9 and 10 each use
    // their own keys and fallbacks, and any other value derives hxq.lh and hxq.afj from hxq.tw
    // with AdjustBrightness arguments 158 and 98 and sets mok to a fixed value.
    if(kur==8) {
     ngj = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(),0XFF00F3FFU,null,GlobalContext)&  0xFFFFFFFF;
     mog = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementComboArrayBoxColor.GetString(),0XFF505050U,null,GlobalContext)&  0xFFFFFFFF;
     hxq.tw = mog &  0xFFFFFFFF;
     mok = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(),0XFFE6E6E6U,null,GlobalContext)&  0xFFFFFFFF;
    }
    else  if(kur==9) {
     ngj = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementComboArraySelectionColor.GetString(),0XFF96D600U,null,GlobalContext)&  0xFFFFFFFF;
     hxq.tw = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlColor.GetString(),0XFF999999U,null,GlobalContext)&  0xFFFFFFFF;
     hxq.lh = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlColorBright.GetString(),0XFFE6E6E6U,null,GlobalContext)&  0xFFFFFFFF;
     moj = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementFrameColor.GetString(),0XFFCCCCCCU,null,GlobalContext)&  0xFFFFFFFF;
     mok = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(),0XFF4D4D4DU,null,GlobalContext)&  0xFFFFFFFF;
     hxq.afj = hxq.lh &  0xFFFFFFFF;
    }
    else  if(kur==10) {
     ngj = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementComboArraySelectionColor.GetString(),0XFF96D600U,null,GlobalContext)&  0xFFFFFFFF;
     hxq.tw = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlColor.GetString(),0XFF999999U,null,GlobalContext)&  0xFFFFFFFF;
     hxq.lh = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlColorBright.GetString(),0XFFE6E6E6U,null,GlobalContext)&  0xFFFFFFFF;
     moj = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementFrameColor.GetString(),0XFFCCCCCCU,null,GlobalContext)&  0xFFFFFFFF;
     mok = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(),0XFF4D4D4DU,null,GlobalContext)&  0xFFFFFFFF;
     mol = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(),0XFF787878U,null,GlobalContext)&  0xFFFFFFFF;
     mom = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(),0XFF00F3FFU,null,GlobalContext)&  0xFFFFFFFF;
     mon = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(),0XFF0079FFU,null,GlobalContext)&  0xFFFFFFFF;
    }
    else  {
     hxq.tw = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementControlColor.GetString(),defaultColor,null,GlobalContext)&  0xFFFFFFFF;
     hxq.lh = __GlobVarAccess.Visuelembase.AdjustBrightness(hxq.tw,158,GlobalContext)&  0xFFFFFFFF;
     hxq.afj = __GlobVarAccess.Visuelembase.AdjustBrightness(hxq.tw,98,GlobalContext)&  0xFFFFFFFF;
     moj = __GlobVarAccess.Visuelembase.Commands.Style.GetColor(__GlobVarAccess.Visuelembase.StyleKeys.ElementFrameColor.GetString(),0XFFD4D0C8U,null,GlobalContext)&  0xFFFFFFFF;
     mok = 0xFF000000&  0xFFFFFFFF;
    }
    // jah is overwritten with the fixed literal __lit52 after its earlier value was taken as
    // baseName.
    jah.__MOVE(__GlobalContext.__lit52);
    localizedName = new __IecString(__GlobVarAccess.Visuelembase.Commands.Style.GetString(__GlobVarAccess.Visuelembase.StyleKeys.ComboBoxIntegerGrayBackground.GetString(),baseName.GetString(),null,GlobalContext));
    // lwz becomes the per-row size used below for the list extent and in amv for centred images.
    lwz = lcm;
    // moo, the row count, is only refreshed with input handling: mur = -1 reads
    // ComboBoxIntegerVisibleRows with fallback 5, so a style value of 8 gives moo = 8, while mur =
    // 3 gives moo = 3 directly.
    if(IsHandlingInput) {
     if(mur == -1) {
      defaultRows = 5;
      moo = __ConversionFunctions.DINT_TO_INT(((__GlobalContext)GlobalContext).Visuelembase.Commands.Style.GetDINT(__GlobVarAccess.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(),defaultRows,null,GlobalContext));
     }
     else  {
      moo = mur;
     }
    }
    // mng starts as a copy of Position; without input handling its ud becomes the
    // ElementComboArrayHeightBox style value plus one, e.g. 30 gives 31.
    mng = (ShapePoint)Position.__getDeepCopy(GlobalContext);
    if(!IsHandlingInput) {
     mng.ud = (short)(__ConversionFunctions.DINT_TO_INT(__GlobVarAccess.Visuelembase.Commands.Style.GetDINT(__GlobVarAccess.Visuelembase.StyleKeys.ElementComboArrayHeightBox.GetString(),30,null,GlobalContext))+1);
    }
    ngl.SetOwner(Owner,GlobalContext);
    ngl.lmz(hgl,GlobalContext);
    // ngl.amg is another copy of Position with vg and vf set to 0 and uc reduced by one.
    ngl.amg = (ShapePoint)Position.__getDeepCopy(GlobalContext);
    ngl.amg.vg=(short)(0);
    ngl.amg.vf=(short)(0);
    ngl.amg.uc=(short)(ngl.amg.uc - 1);
    // Without input handling the list takes what is left of Position's ud after the field: ud 200
    // and mng.ud 31 give 200 - 31 - 1 = 168. With input handling it is lwz * moo + 2, e.g. 20 * 5
    // + 2 = 102, and mnh.ud grows by that plus one, from 30 to 133.
    if(!IsHandlingInput) {
     ngl.amg.ud=(short)(ngl.amg.ud - mng.ud - 1);
    }
    else  {
     ngl.amg.ud=(short)(lwz*moo + 2);
     mnh = (ShapePoint)Position.__getDeepCopy(GlobalContext);
     mnh.ud=(short)(mnh.ud + ngl.amg.ud + 1);
    }
    // ngl receives the configuration fields here; ngl.lwe and ngl.hen come from __getDeepCopy, the
    // rest are assigned directly.
    ngl.lcj = lcj;
    ngl.lwe = (Ngr)lwe.__getDeepCopy(GlobalContext);
    ngl.jko = jko;
    ngl.hem = hem;
    ngl.hen = (ElementTexts)TooltipData.__getDeepCopy(GlobalContext);
    ngl.lcn = lcn;
    ngl.lcm = lcm;
    ngl.lck = lck;
    ngl.lco = lco;
    
    // nhg and nhh go through wrapper objects because ngx and ngy may change them; the resulting
    // values are copied back so both sides agree.
    BoolWrapper VAR_nhg_c = new BoolWrapper();
		VAR_nhg_c.value = nhg;
    ngl.ngx(VAR_nhg_c,GlobalContext);
		nhg = VAR_nhg_c.value;
    
    
    ShortWrapper VAR_nhh_c = new ShortWrapper();
		VAR_nhh_c.value = nhh;
    ngl.ngy(VAR_nhh_c,GlobalContext);
		nhh = VAR_nhh_c.value;
    visibleColumns = 0;
    // Counts columns whose lys flag is set and stores the count in ngl.lwe.jbu; four columns
    // flagged true, false, true, true give jbu = 3.
    for (column=0; !(column>ngl.lwe.jbu-1); column++) {
     if(ngl.lwe.lwg[column].lys) {
      visibleColumns++;
     }
    }
    ngl.lwe.jbu=visibleColumns;
    // After Initialize the element is marked non-static and mop.mpp receives adv and this element.
    ngl.Initialize(adv,GlobalContext);
    StaticStateSet = false;
    kml = false;
    mop.mpp(adv,this,GlobalContext);
   }
   // On every call while Commands.IsRunning, ngl is initialised again, nhg and nhh are exchanged
   // again and mde is handed over through ngz; this part does not depend on kml.
   if(__GlobVarAccess.Visuelembase.Commands.IsRunning) {
    ngl.Initialize(adv,GlobalContext);
    
    BoolWrapper VAR_nhg_c = new BoolWrapper();
		VAR_nhg_c.value = nhg;
    ngl.ngx(VAR_nhg_c,GlobalContext);
		nhg = VAR_nhg_c.value;
    
    
    ShortWrapper VAR_nhh_c = new ShortWrapper();
		VAR_nhh_c.value = nhh;
    ngl.ngy(VAR_nhh_c,GlobalContext);
		nhh = VAR_nhh_c.value;
    
    
    ngl.ngz(mde,GlobalContext);
   }
   // nhq goes from -1 to 0 on the first call made while running; from then on SetClientData copies
   // nhn into hug even when running, and arn releases nhq once.
   if(nhq == -1 &  __GlobVarAccess.Visuelembase.Commands.IsRunning) {
    nhq = 0;
    if(nhq ==  -1) {
     __GlobVarAccess.Visuelembase.LogMessage(new __IecString(77,"Visu.VisuFbComboBoxInteger.Initialize: Registering clientspecific data failed"),__GlobVarAccess.Cmplog.EventFlags.FlagC,GlobalContext);
    }
   }
   return aov;
  }
  public virtual long mxr (ShortWrapper hys, ShortWrapper kvk, ShortWrapper due, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   long mxr = 0;
   long result = __GlobVarAccess.Visuelembase.Constants.LevelZero;
   short column = 0;
   // Moves focus one row down. hys is the focus state, where 0 is the field mng, kvk the row and
   // due the scroll flag; states outside 0..2 leave everything unchanged and return LevelZero.
   if(hys.value>=0 &  hys.value<=2) {
    // With the list open the state becomes 2 and the row restarts from nhj; with it closed the
    // move leaves the element with LevelOne and hys = -1.
    if(nhn.mnl) {
     hys.value = 2;
     kvk.value = nhj;
     due.value = 0;
     if(ngl.ljl(GlobalContext)) {
      // The last row is lyu - 1 of column 0, compared with the row plus ngl.kxp: lyu 10, ngl.kxp 3
      // and row 6 give 9, so focus leaves with LevelOne and nhj = -1.
      if(kvk.value+ngl.kxp == ngl.lwe.lwg[column].lyu-1) {
       result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
       hys.value = -1;
       nhj = -1;
      }
      else  if(kvk.value == ngl.lgu(GlobalContext)-1) {
       kxp++;
       due.value = 1;
       result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
      }
      else  {
       // Otherwise the row moves down by one, and LevelFive makes ads keep focus in this element.
       kvk.value = (short)(kvk.value + 1);
       result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
      }
     }
     else  {
      // Without ngl.ljl there is no scroll step, only leaving at the last row or moving down.
      if(kvk.value+ngl.kxp == ngl.lwe.lwg[column].lyu-1) {
       result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
       hys.value = -1;
       nhj = -1;
      }
      else  {
       kvk.value = (short)(kvk.value + 1);
       result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
      }
     }
    }
    else  {
     result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
     hys.value = -1;
    }
   }
   mxr = result&  0xFFFFFFFF;
   return mxr;
  }
  public override bool amv (long nb, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool amv = false;
   char[] rawText;
   long imageColor = 0;
   ChildSlots rect = new ChildSlots(GlobalContext);
   RenderTarget clip = null;
   ShapePoint buttonRect = new ShapePoint(GlobalContext);
   short spareIndex = 0;
   ElementLayer textProps = new ElementLayer(GlobalContext);
   ShapePoint columnRect = new ShapePoint(GlobalContext);
   __IecString spareText1 = null;
   __IecString spareText2 = null;
   TextStyle fontStyle = new TextStyle(GlobalContext);
   short selectedIndex = 0;
   short relativeIndex = 0;
   short columnWidth = 0;
   short remainingWidth = 0;
   short column = 0;
   char[] text;
   __IecString columnCaption = new __IecString("Column");
   __IecString noSelection = new __IecString("No selection");
   __IecString noSelectionText = new __IecString("No selection");
   ElementTexts elementTexts = new ElementTexts(GlobalContext);
   DateTimeVariable spareHandle = null;
   long imageFlags = __GlobVarAccess.Visuelembase.Constants2.TwoLong;
   ElementLayer imageTextProps = new ElementLayer(GlobalContext);
   ChildSlots imageRect = new ChildSlots(GlobalContext);
   short centerX = 0;
   short edge = 0;
   ElementTexts imageTexts = new ElementTexts(GlobalContext);
   __IecString spareFormat = new __IecString(2,"%s");
   __IecString format = new __IecString(2,"%s");
   bool hasSelection = true;
   bool drawSelection = false;
   DynamicTexts dynamicTexts = new DynamicTexts(GlobalContext);
   IVisuTextTranslator translator = null;
   // Paints the closed field and, while running, the selected entry's columns; the open list is
   // painted by cqn.
   clip = Data.PaintBuffer;
   rect = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
   // nhn.mnq keeps the draw context that mrm uses for placement here and in amw.
   nhn.mnq = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
   // Only the first paint with Data present computes nhn.mnm; mni records it, and when mnm is set
   // ngl.amg.vg is reset to 0, ngl.lqc runs and mnh.vg follows the new amg.vg.
   if(!nhn.mno) {
    if(!object.ReferenceEquals(Data,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
     nhn.mnm = mrm(Data,ngl.amg.ud,nhn.mnq,GlobalContext);
     mni = nhn.mnm;
     if(nhn.mnm) {
      ngl.amg.vg=(short)(0);
      ngl.lqc(GlobalContext);
      mnh.vg=ngl.amg.vg;
     }
     nhn.mno = true;
    }
   }
   __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
   imageFlags = imageFlags|__GlobVarAccess.Visuelembase.Constants2.Mask8192;
   // buttonRect ends where mng ends: X 10, Extra1 120 and Extra2 24 give X 106 and Extra1 24, so
   // 106 + 24 = 10 + 120.
   buttonRect = (ShapePoint)mng.__getDeepCopy(GlobalContext);
   buttonRect.X=(short)(buttonRect.X + buttonRect.Extra1 - buttonRect.Extra2);
   buttonRect.Extra1=buttonRect.Extra2;
   mrz(rect,buttonRect,GlobalContext);
   axf(buttonRect,GlobalContext);
   columnRect = (ShapePoint)mng.__getDeepCopy(GlobalContext);
   // Selection text is drawn only while running with jko present; nii first refreshes nhg and nhh,
   // and when ngl.lmn reports nothing the fixed No selection caption fills mng instead of the
   // columns.
   if(!object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject) &  __GlobVarAccess.Visuelembase.Commands.IsRunning) {
    nii(GlobalContext);
    if(!ngl.lmn(GlobalContext)) {
     hasSelection = false;
     __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
     elementTexts.Caption=noSelectionText.value;
     Data.GlobalData.ChartMath.DrawCharText(rect,moi.rg,elementTexts.Caption,__GlobVarAccess.Visuelembase.Commands.IsPaused,fontStyle.Style|hgl.aia,true,Data,clip,GlobalContext);
    }
    if(hasSelection) {
     drawSelection = true;
     drawSelection = false;
     // With nhi 0 the columns are drawn only after jko.IsGood and the first column's row-0 het
     // reports bpq; once nhi is nonzero they are drawn without those checks.
     if(nhi == 0) {
      if(jko.IsGood(GlobalContext)) {
       if(!object.ReferenceEquals(ngl.lwe.lwg[column].lyw[0].het,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
        if(ngl.lwe.lwg[column].lyw[0].het.bpq(GlobalContext)) {
         drawSelection = true;
        }
       }
      }
     }
     else  {
      drawSelection = true;
     }
     if(drawSelection) {
      // An index equal to Kvw.kws is treated as no selection and no columns are drawn.
      selectedIndex = __ConversionFunctions.REAL_TO_INT((float)jko.GetValue(GlobalContext));
      relativeIndex = selectedIndex;
      if(!(selectedIndex==__GlobVarAccess.Visuelemswincontrols.Kvw.kws)) {
       relativeIndex = nin(relativeIndex,GlobalContext);
       // Width left for columns is mng's Extra1 minus mng.ud: 150 - 30 = 120 with three columns of
       // 50 draws 50, 50 and 20, the third trimmed by the -30 overshoot; the next column finds
       // remainingWidth below 0 and ends the loop by setting column to jbu.
       remainingWidth = (short)(columnRect.Extra1 - mng.ud);
       column = 0;
       for (; !(column>ngl.lwe.jbu-1); column++) {
        if(ngl.lwe.lwg[column].lys) {
         // X advances by the previous column's width before the current width is read, so the
         // first drawn column starts at mng's X.
         columnRect.X=(short)(columnRect.X + columnWidth);
         columnWidth = ngl.lwe.lwg[column].ltz(GlobalContext);
         if(remainingWidth<0) {
          column = ngl.lwe.jbu;
         }
         else  {
          remainingWidth = (short)(remainingWidth - columnWidth);
          fontStyle.Style = ngl.lwe.lwg[column].mbu;
          columnRect.Extra1 = columnWidth;
          if(remainingWidth<0) {
           columnRect.Extra1=(short)(columnRect.Extra1 + remainingWidth);
          }
          __GlobVarAccess.Visuelembase.ShapeToRectangle(columnRect,rect,GlobalContext);
          elementTexts.Caption = format.value;
          // Only a non-empty row-0 caption is drawn; ckz passes mde to the cell, GetPaintedCaption
          // formats the caption and ngl.lpo turns it into the text for selectedIndex in this
          // column.
          elementTexts.Caption = ngl.lwe.lwg[column].lyw[0].GetText(GlobalContext);
          if(!object.ReferenceEquals(elementTexts.Caption,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
           if(__GlobVarAccess.Visuelembase.GetStringLength(elementTexts.Caption,GlobalContext)>0) {
            ngl.lwe.lwg[column].lyw[0].het.ckz(mde,GlobalContext);
            ElementTexts VAR_tmp_52;
            VAR_tmp_52 = elementTexts;
            char[] formatted = __GlobVarAccess.Visuelembase.GetPaintedCaption(ngl.lwe.lwg[column].lyw[0].het,Visualisation,VAR_tmp_52,GlobalContext);
            text = formatted;
            text = ngl.lpo(selectedIndex,column,text,GlobalContext);
            elementTexts.Caption = text;
            // When mde holds text, the caption is translated through the visualisation's
            // translator with mde as Text and the index string as BoolTextFalse.
            if(!mde.Equals("")) {
             dynamicTexts.Text.__MOVE(mde);
             dynamicTexts.BoolTextFalse.__MOVE(__ConversionFunctions.INT_TO_STRING(selectedIndex));
             translator = Visualisation.GetTranslator(GlobalContext);
             translator.GetLanguageText(elementTexts,dynamicTexts,Visualisation.GetNamespace(GlobalContext),null,null,GlobalContext);
             text = elementTexts.Caption;
            }
            Data.GlobalData.ChartMath.DrawCharText(rect,moi.rg,text,__GlobVarAccess.Visuelembase.Commands.IsPaused,fontStyle.Style|hgl.aia,true,Data,clip,GlobalContext);
           }
          }
          // Columns with lyp set and a het draw an image: het gets ev, ew and ex, alb runs, and
          // the results are read back before ngl.lpo and ry draw it in imageRect.
          if(ngl.lwe.lwg[column].lyp &  !object.ReferenceEquals(ngl.lwe.lwg[column].lyw[0].het,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
           text = __GlobVarAccess.Visuelembase.Commands.SourceBuffer;
           imageColor = __GlobVarAccess.Visuelembase.Constants2.DefaultTimeout&  0xFFFFFFFF;
           imageTextProps.Offset = 5;
           if(ngl.lwe.lwg[column].lyq.bbw) {
            imageFlags = imageFlags|__GlobVarAccess.Visuelembase.Constants2.FourLong;
           }
           imageRect = (ChildSlots)rect.__getDeepCopy(GlobalContext);
           // lyq.lvk 1 centres a strip lwz wide in the cell, clamped to the cell: a cell 100..160
           // with lwz 20 gives 120..140, while a cell 100..110 stays 100..110 because the edges 95
           // and 115 fall outside.
           if(ngl.lwe.lwg[column].lyq.lvk==1) {
            centerX=(short)(imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopLeft].X + (imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopRight].X - imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopLeft].X)/2);
            edge = System.Math.Max((short)(centerX - lwz/2),imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopLeft].X);
            imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopLeft].X = edge;
            imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerBottomLeft].X = edge;
            edge = System.Math.Min((short)(centerX + lwz/2),imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopRight].X);
            imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerTopRight].X = edge;
            imageRect.Items[__GlobVarAccess.Visuelembase.Constants2.CornerBottomRight].X = edge;
            imageFlags = imageFlags|__GlobVarAccess.Visuelembase.Constants2.Mask4096;
           }
           else  {
            imageFlags = imageFlags|__GlobVarAccess.Visuelembase.Constants2.Mask8192;
           }
           imageTexts.Caption = format.value;
           ngl.lwe.lwg[column].lyw[0].het.ev = imageTexts;
           ngl.lwe.lwg[column].lyw[0].het.ew = text;
           ngl.lwe.lwg[column].lyw[0].het.ex = imageColor;
           ngl.lwe.lwg[column].lyw[0].het.alb(GlobalContext);
           text = ngl.lwe.lwg[column].lyw[0].het.ew;
           imageColor = ngl.lwe.lwg[column].lyw[0].het.ex;
           imageTexts = (ElementTexts)ngl.lwe.lwg[column].lyw[0].het.ev.__getDeepCopy(GlobalContext);
           text = ngl.lwe.lwg[column].lyw[0].het.ew;
           imageColor = ngl.lwe.lwg[column].lyw[0].het.ex;
           text = imageTexts.Caption;
           text = ngl.lpo(selectedIndex,column,text,GlobalContext);
           Data.GlobalData.ChartMath.ry(new __IecString(Visualisation.GetNamespace(GlobalContext)),new __IecString(text),imageRect,imageFlags,imageTextProps,0,ngl.lwe.lwg[column].lyq.bbx,true,Data,Data.PaintBuffer,GlobalContext);
          }
         }
        }
       }
      }
     }
    }
   }
   // While not running and the list is closed, every column gets the placeholder caption Column
   // across mng's full Extra1, without checking lys or subtracting mng.ud.
   if(!nhn.mnl) {
    if(!__GlobVarAccess.Visuelembase.Commands.IsRunning) {
     if(ngl.lwe.jbu>0) {
      columnRect = (ShapePoint)mng.__getDeepCopy(GlobalContext);
      remainingWidth = columnRect.Extra1;
      column = 0;
      for (; !(column>ngl.lwe.jbu-1); column++) {
       columnRect.X=(short)(columnRect.X + columnWidth);
       columnWidth = ngl.lwe.lwg[column].ltz(GlobalContext);
       if(remainingWidth<0) {
        column = ngl.lwe.jbu;
       }
       else  {
        remainingWidth = (short)(remainingWidth - columnWidth);
        fontStyle.Style = ngl.lwe.lwg[column].mbu;
        columnRect.Extra1 = columnWidth;
        if(remainingWidth<0) {
         columnRect.Extra1=(short)(columnRect.Extra1 + remainingWidth);
        }
        __GlobVarAccess.Visuelembase.ShapeToRectangle(columnRect,rect,GlobalContext);
        elementTexts.Caption = columnCaption.value;
        Data.GlobalData.ChartMath.DrawCharText(rect,moi.rg,elementTexts.Caption,__GlobVarAccess.Visuelembase.Commands.IsPaused,fontStyle.Style|hgl.aia,true,Data,clip,GlobalContext);
       }
      }
     }
    }
   }
   return amv;
  }
  public virtual VisuRectangle myi (IGlobalContext GlobalContext)
  {
   VisuRectangle myi = new VisuRectangle(GlobalContext);
   return myi;
  }
  public virtual long mye (ShortWrapper hys, ShortWrapper kvk, VisuRectangle fxs, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   long mye = 0;
   long result = __GlobVarAccess.Visuelembase.Constants.LevelZero;
   ChildSlots rect = new ChildSlots(GlobalContext);
   // Moves focus one row up, with the same meaning of hys and kvk as in mxr; fxs receives the
   // field rectangle when focus returns to the closed field.
   if(hys.value>=0 &  hys.value<=2) {
    if(nhn.mnl) {
     // States 1 and 2 work on list rows, starting from nhj.
     if(!(hys.value<1)) {
      hys.value = 2;
      kvk.value = nhj;
      if(ngl.ljl(GlobalContext)) {
       // Row 0 with ngl.kxp above 0 scrolls up by lowering this element's kxp; row 0 with ngl.kxp
       // 0 returns focus to the field as state 0 and fills fxs from mng; any other row moves up
       // one.
       if(kvk.value==0 &  ngl.kxp>0) {
        kxp--;
        result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
       }
       else  if(kvk.value==0 &  ngl.kxp==0) {
        hys.value = 0;
        __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
        global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle VAR_ltk_49 = fxs;
        VAR_ltk_49.__MOVE(__GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext),GlobalContext);
        result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
       }
       else  if(kvk.value>0) {
        kvk.value = (short)(kvk.value - 1);
        result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
       }
      }
      else  {
       // Without ngl.ljl there is no scroll step.
       if(kvk.value==0 &  ngl.kxp==0) {
        hys.value = 0;
        __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
        global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle VAR_ltl_50 = fxs;
        VAR_ltl_50.__MOVE(__GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext),GlobalContext);
        result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
       }
       else  if(kvk.value>0) {
        kvk.value = (short)(kvk.value - 1);
        result = __GlobVarAccess.Visuelembase.Constants.LevelFive&  0xFFFFFFFF;
       }
      }
     }
     else  {
      // From the field, state 0, moving up leaves the element: mlc becomes -1 and LevelOne is
      // returned.
      if(hys.value == 0) {
       mlc = -1;
       hys.value = -1;
       result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
      }
     }
    }
    else  {
     // A closed list leaves the element at once.
     result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
     hys.value = -1;
    }
   }
   mye = result&  0xFFFFFFFF;
   return mye;
  }
  public override long ads (ClientData2 qo, VisualElementState ux, VisualElementState uy, long acf, long acg, short ada, short adb, short adc, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   long ads = 0;
   short focusState = 0;
   ChildSlots rect = new ChildSlots(GlobalContext);
   VisuRectangle focusRect = new VisuRectangle(GlobalContext);
   long result = __GlobVarAccess.Visuelembase.Constants.LevelZero;
   ShapePoint bounds = new ShapePoint(GlobalContext);
   short spare = 0;
   short row = 0;
   short scrolled = 0;
   // acy must agree before anything happens; otherwise focus is refused with LevelOne and state
   // -1, which ends in the closing branch below.
   if(acy(GlobalContext)) {
    // When StatesEqual holds, mlc gives the current state and acf picks the move; otherwise focus
    // starts on the field, state 0, with the mng rectangle.
    if(__GlobVarAccess.Visuelembase.StatesEqual(ux,uy,ada,adb,adc,GlobalContext)) {
     focusState = mlc;
     // StatusOne moves down through mxr and StatusTwo up through mye; row and scrolled start at 0,
     // and mxr and mye load the row from nhj when the list is open.
     if(acf == __GlobVarAccess.Visuelembase.Constants.StatusOne) {
      ShortWrapper VAR_hys_53 = new ShortWrapper(focusState);
		ShortWrapper VAR_kvk_54 = new ShortWrapper(row);
		ShortWrapper VAR_due_55 = new ShortWrapper(scrolled);
		long VAR_res_56 = mxr(VAR_hys_53,VAR_kvk_54,VAR_due_55,GlobalContext);
		focusState = VAR_hys_53.value;
		row = VAR_kvk_54.value;
		scrolled = VAR_due_55.value;
		result = VAR_res_56;
     }
     else  if(acf == __GlobVarAccess.Visuelembase.Constants.StatusTwo) {
      ShortWrapper VAR_hys_57 = new ShortWrapper(focusState);
		ShortWrapper VAR_kvk_58 = new ShortWrapper(row);
		  global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle VAR_tmp_59;
		VAR_tmp_59 = focusRect;
		long VAR_res_60 = mye(VAR_hys_57,VAR_kvk_58,VAR_tmp_59,GlobalContext);
		focusState = VAR_hys_57.value;
		row = VAR_kvk_58.value;
		result = VAR_res_60;
     }
     else  if(acf == __GlobVarAccess.Visuelembase.Constants.StatusSix) {
      if(focusState==0) {
       if(!nhn.mnm) {
        result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
        focusState = -1;
        nhj = -1;
       }
       else  {
        ShortWrapper VAR_hys_61 = new ShortWrapper(focusState);
		ShortWrapper VAR_kvk_62 = new ShortWrapper(row);
		ShortWrapper VAR_due_63 = new ShortWrapper(scrolled);
		long VAR_res_64 = mxr(VAR_hys_61,VAR_kvk_62,VAR_due_63,GlobalContext);
		focusState = VAR_hys_61.value;
		row = VAR_kvk_62.value;
		scrolled = VAR_due_63.value;
		result = VAR_res_64;
       }
      }
      else  {
       ShortWrapper VAR_hys_65 = new ShortWrapper(focusState);
		ShortWrapper VAR_kvk_66 = new ShortWrapper(row);
		  global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle VAR_tmp_67;
		VAR_tmp_67 = focusRect;
		long VAR_res_68 = mye(VAR_hys_65,VAR_kvk_66,VAR_tmp_67,GlobalContext);
		focusState = VAR_hys_65.value;
		row = VAR_kvk_66.value;
		result = VAR_res_68;
      }
     }
     else  if(acf == __GlobVarAccess.Visuelembase.Constants.StatusEight) {
      if(focusState==0) {
       if(!nhn.mnm) {
        ShortWrapper VAR_hys_69 = new ShortWrapper(focusState);
		ShortWrapper VAR_kvk_70 = new ShortWrapper(row);
		ShortWrapper VAR_due_71 = new ShortWrapper(scrolled);
		long VAR_res_72 = mxr(VAR_hys_69,VAR_kvk_70,VAR_due_71,GlobalContext);
		focusState = VAR_hys_69.value;
		row = VAR_kvk_70.value;
		scrolled = VAR_due_71.value;
		result = VAR_res_72;
       }
       else  {
        result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
        focusState = -1;
        nhj = -1;
       }
      }
      else  {
       ShortWrapper VAR_hys_73 = new ShortWrapper(focusState);
		ShortWrapper VAR_kvk_74 = new ShortWrapper(row);
		ShortWrapper VAR_due_75 = new ShortWrapper(scrolled);
		long VAR_res_76 = mxr(VAR_hys_73,VAR_kvk_74,VAR_due_75,GlobalContext);
		focusState = VAR_hys_73.value;
		row = VAR_kvk_74.value;
		scrolled = VAR_due_75.value;
		result = VAR_res_76;
      }
     }
     else  {
      // Any other acf is refused.
      result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
     }
    }
    else  {
     mlc = 0;
     focusState = mlc;
     __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
	 focusRect = __GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext);
    }
   }
   else  {
    result = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
    focusState = -1;
   }
   // LevelZero and LevelFive keep focus here. For a list row, state above 1, ngl.nhd gets
   // StatusEight with row + scrolled or StatusSix with row, so row 2 with scrolled 1 forwards 3;
   // the focus rectangle then comes from nij and nhj remembers the row.
   if(result==__GlobVarAccess.Visuelembase.Constants.LevelZero |  result==__GlobVarAccess.Visuelembase.Constants.LevelFive) {
    if(focusState>1) {
     if(acf == __GlobVarAccess.Visuelembase.Constants.StatusOne |  acf == __GlobVarAccess.Visuelembase.Constants.StatusEight) {
      ngl.nhd(qo,ux,uy,__GlobVarAccess.Visuelembase.Constants.StatusEight,acg,ada,adb,adc,(short)(row +( short)scrolled),GlobalContext);
     }
     else  if(acf == __GlobVarAccess.Visuelembase.Constants.StatusTwo |  acf == __GlobVarAccess.Visuelembase.Constants.StatusSix) {
      ngl.nhd(qo,ux,uy,__GlobVarAccess.Visuelembase.Constants.StatusSix,acg,ada,adb,adc,row,GlobalContext);
     }
     rect = nij(row,GlobalContext);
     focusRect = __GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext);
     nhj = row;
    }
    // The element's surrounding rectangle is registered first at ada, adb and adc, then the inner
    // focus rectangle one level deeper, adc + 1, with focusState as both indices.
    __GlobVarAccess.Visuelembase.SetFocusedItem(Data,uy,(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext),ada,adb,adc,GlobalContext);
    uy.Element = this;
    __GlobVarAccess.Visuelembase.SetFocusedItem(Data,uy,focusRect,focusState,focusState,(short)(adc+1),GlobalContext);
    mlc = focusState;
   }
   else  {
    // Any other result means focus leaves: the list closes, mop.mpv is called and the focused row
    // is cleared.
    mlc = -1;
    nhn.mnl = false;
    mop.mpv(Data,GlobalContext);
    nhj = -1;
   }
   ads = result&  0xFFFFFFFF;
   return ads;
  }
  public override bool cqn (long nb, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool cqn = false;
   RenderTarget clip = null;
   ShapePoint bounds = new ShapePoint(GlobalContext);
   ChildSlots rect = new ChildSlots(GlobalContext);
   ElementLook fill = new ElementLook(GlobalContext);
   FilledColorScheme colors = new FilledColorScheme(GlobalContext);
   __IecString text1 = null;
   __IecString text2 = null;
   ShapePoint innerRect = new ShapePoint(GlobalContext);
   char[] chars;
   short index = 0;
   ShapePoint outerRect = new ShapePoint(GlobalContext);
   ArrayElement line = new ArrayElement(GlobalContext);
   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points;
   __IecString text3;
   ElementTexts texts;
   long flags;
   ElementLayer textProps;
   IVisuTextTranslator translator;
   __IecString text4;
   ChildSlots focusRect = new ChildSlots(GlobalContext);
   ElementLook focusFill = new ElementLook(GlobalContext);
   short focusState = 0;
   ShapePoint focusBounds = new ShapePoint(GlobalContext);
   short row;
   short extraHeight;
   bool drawFocus;
   bool flag;
   Dou dou;
   short spare;
   int[] dims;
   dims = new int[1];
   dims[0] = 2;
   points = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dims,GlobalContext);
   points[0] = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   points[1] = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   text3 = new __IecString();
   texts = new ElementTexts(GlobalContext);
   flags = 0;
   textProps = new ElementLayer(GlobalContext);
   translator = null;
   text4 = new __IecString();
   focusRect = new ChildSlots(GlobalContext);
   focusFill = new ElementLook(GlobalContext);
   focusState = 0;
   focusBounds = new ShapePoint(GlobalContext);
   row = 0;
   extraHeight = 0;
   drawFocus = false;
   flag = false;
   dou = new Dou(GlobalContext);
   spare = 0;
   // Paints the open list; nothing happens while it is closed or the element is disabled.
   if(nhn.mnl &  IsEnabled) {
    // nhp makes ngl.lsb run once per opening; mry, HandleInput and cqs clear it when the list
    // closes.
    if(!nhn.nhp) {
     nhn.nhp = true;
     ngl.lsb(GlobalContext);
    }
    // The current index goes to ngl.liw and the opening flag ngk to ngl.loe, which sees it true
    // only on the first paint after HandleInput opened the list.
    if(!object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
     ngl.liw(__ConversionFunctions.REAL_TO_INT((float)jko.GetValue(GlobalContext)),GlobalContext);
     ngl.loe(ngk,GlobalContext);
     ngk = false;
    }
    Data.ca.crq = __GlobVarAccess.Visuelembase.Commands.Phase;
    ngl.Paint(nb,GlobalContext);
    // moc requests one focus frame; it is cleared afterwards, so the frame is drawn once per
    // request.
    if(moc) {
     focusState = mlc;
     // A list state frames row nhj from nij and, when ngl.ljl is true, adds lcn + 2 to the last
     // inset; state 0 frames mng.
     if(focusState>0 &  nhn.mnl) {
      row = nhj;
      rect = nij(row,GlobalContext);
      if(ngl.ljl(GlobalContext)) {
       extraHeight=(short)(lcn + 2);
      }
      drawFocus = true;
     }
     else  if(focusState==0) {
      __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
      drawFocus = true;
     }
     if(drawFocus) {
      focusRect = (ChildSlots)rect.__getDeepCopy(GlobalContext);
      // rect grows by moe.vi while focusRect shrinks by mod for the first three sides and mod + 1
      // + extraHeight for the last, e.g. mod 2 and lcn 20 with ljl give 2 + 1 + 22 = 25.
      __GlobVarAccess.Visuelembase.InflateRegion(rect,moe.vi,GlobalContext);
      __GlobVarAccess.Visuelembase.DeflateRegion(focusRect,mod,mod,mod,(short)(mod +1 +( short)extraHeight),GlobalContext);
      if(Data.GlobalData.ChartMath.DrawRegion(rect,Data,GlobalContext)) {
       Data.GlobalData.ChartMath.DrawRegionEdges(focusRect,0,moe,mof,true,Data,Data.PaintBuffer,GlobalContext);
      }
     }
     moc = false;
    }
   }
   return cqn;
  }
  public override bool mrg (IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool mrg = false;
   bool open = false;
   if(!object.ReferenceEquals(nhn,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
    open = nhn.mnl;
   }
   else  {
    open = false;
   }
   // SetClientData forwards this open flag to ngl.llv.
   mrg = open;
   return mrg;
  }
  public override bool cmc (long nb, IGlobalContext GlobalContext)
  {
   bool cmc = false;
   long flags = 0;
   ChildSlots rect = new ChildSlots(GlobalContext);
   rect = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
   cmc = Data.GlobalData.ChartMath.DrawRegion(rect,Data,GlobalContext);
   return cmc;
  }
  public override bool cqp (short acb, IGlobalContext GlobalContext)
  {
   bool cqp = false;
   VisuRectangle rect = new VisuRectangle(GlobalContext);
   long checksum = 0;
   // Invalidation happens only when mwe differs from the value stored in hug.moa: closing the list
   // changes it to 0 once, and while open any change in ngl.cs does.
   checksum = mwe(GlobalContext)&  0xFFFFFFFF;
   if(!(checksum==hug.moa)) {
    hug.moa = checksum&  0xFFFFFFFF;
    rect = cqq(GlobalContext);
    VisuRectangle VAR_tmp_77 = rect;
    Data.GlobalData.ChartMath.TransformRect(VAR_tmp_77,GlobalContext);
    Data.GlobalData.Canvas.Invalidate(rect,GlobalContext);
   }
   // An open list also gathers its own update rectangles; the method returns false in every case.
   if(nhn.mnl) {
    ngl.GetUpdateRects(acb,GlobalContext);
   }
   return cqp;
  }
  public virtual void cqc (Cqe cqd, IGlobalContext GlobalContext)
  {
   ngl.cqc(cqd,GlobalContext);
  }
  public override VisuRectangle mrp (IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   VisuRectangle mrp = new VisuRectangle(GlobalContext);
   mrp = __GlobVarAccess.Visuelembase.RegionToRect(Bounds,GlobalContext);
   return mrp;
  }
  public virtual bool nii (IGlobalContext GlobalContext)
  {
   bool nii = false;
   short selected = 0;
   // jko must be present, which amv checks before calling. The index is accepted when ngl.lco <=
   // selected < ngl.lco + ngl.lmo(0): with lco 10 and lmo 5, values 10..14 set nhg and nhh and go
   // to ngl, while 15 only clears nhg.
   selected = __ConversionFunctions.REAL_TO_INT((float)jko.GetValue(GlobalContext));
   if(selected>=ngl.lco &  selected<ngl.lco + ngl.lmo(0,GlobalContext)) {
    nii = true;
    nhg = true;
    ngl.ngv(nhg,GlobalContext);
    nhh = selected;
    ngl.nhb(nhh,GlobalContext);
   }
   else  {
    nhg = false;
    ngl.ngv(nhg,GlobalContext);
   }
   return nii;
  }
  public virtual bool ids (long nb, IGlobalContext GlobalContext)
  {
   bool ids = false;
   ids = false;
   return ids;
  }
  public virtual ChildSlots nij (short kvk, IGlobalContext GlobalContext)
  {
   ChildSlots nij = new ChildSlots(GlobalContext);
   ChildSlots rect = new ChildSlots(GlobalContext);
   Hcy[] cells = null;
   // Uses the cell rectangles of column 0, so kvk must be a valid index into that array or
   // IndexOutOfRangeException follows. Items 1 and 2 then take X from ngl.amh.ahu[1], so the row
   // rectangle shares that X with the list.
   cells = ngl.lwe.lwg[0].lza(GlobalContext);
   rect = (ChildSlots)cells[kvk].amh.__getDeepCopy(GlobalContext);
   rect.Items[1].X = ngl.amh.ahu[1].X;
   rect.Items[2].X = rect.Items[1].X;
   nij = (ChildSlots)rect.__getDeepCopy(GlobalContext);
   return nij;
  }
  public override Ae mrv (IGlobalContext GlobalContext)
  {
   Ae mrv = null;
   Ae result = null;
   result = jko;
   mrv = result;
   return mrv;
  }
  public virtual int GetAdditionalClientDataSize (IGlobalContext GlobalContext)
  {
   int GetAdditionalClientDataSize = 0;
   GetAdditionalClientDataSize = ngl.GetAdditionalClientDataSize(GlobalContext);
   return GetAdditionalClientDataSize;
  }
  public virtual bool nik (IGlobalContext GlobalContext)
  {
   bool nik = false;
   // True when mni and nhn.mnm agree, both true or both false; amw and SetClientData only
   // reposition the list when they differ, meaning mrm gave a result other than the one last
   // recorded.
   nik = mni&  nhn.mnm | !mni&  !nhn.mnm;
   return nik;
  }
  public virtual void hnm (short baw, short bax, IGlobalContext GlobalContext)
  {
   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   ngl.hnm(baw,bax,GlobalContext);
  }
  public virtual Hng hnf (IGlobalContext GlobalContext)
  {
   Hng hnf = null;
   hnf = ngl.hnf(GlobalContext);
   return hnf;
  }
  public override bool mry (VisuEvent vk, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool mry = false;
   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   ChildSlots rect = new ChildSlots(GlobalContext);
   ShapePoint bounds = new ShapePoint(GlobalContext);
   VisuFbInputBase inputHandler = hez;
   short selected = 0;
   bool flag = false;
   IVisualElementIEC firstChild = null;
   IVisualElementIEC secondChild = null;
   bool childActive = false;
   mry = false;
   // Handles events while hug.mnl is set. Child elements kup and kut get the event first when
   // TryBindElementOnly binds them, and their result is returned directly.
   if(!hgm.ue &  !hgm.agy &  hug.mnl) {
    point=__GlobVarAccess.Visuelembase.GetEventPoint(vk,GlobalContext);
    firstChild = ngl.kup;
    secondChild = ngl.kut;
    if(Data.InputData.bnh.TryBindElementOnly(firstChild,GlobalContext)) {
     mry = ngl.kup.HandleInput(vk,GlobalContext);
     return mry;
    }
    if(Data.InputData.bnh.TryBindElementOnly(secondChild,GlobalContext)) {
     mry = ngl.kut.HandleInput(vk,GlobalContext);
     return mry;
    }
    if(!mry) {
     // On MouseDown with jko present ngl processes the click first; if a child binds afterwards,
     // no selection is taken from it.
     if(vk.Source == __GlobVarAccess.Cmpvisuhandler.EventKind.MouseDown) {
      point = Data.GlobalData.ChartMath.ResolveVisuHandle(point,GlobalContext);
      if(!object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
       ngl.HandleInput(vk,GlobalContext);
       if(Data.InputData.bnh.TryBindElementOnly(firstChild,GlobalContext) |Data.InputData.bnh.TryBindElementOnly(secondChild,GlobalContext)) {
        childActive = true;
       }
       nhg = ngl.lmn(GlobalContext);
       // A selection from ngl.lmk other than Kvw.kws is written to jko, closes the list, sets nhh
       // and kmj, and stores mng's rectangle in Animation.TempStore after EnumerateElements on it.
       if(nhg &  !childActive) {
        selected = ngl.lmk(GlobalContext);
        if(!(selected==__GlobVarAccess.Visuelemswincontrols.Kvw.kws)) {
         mrs(GlobalContext);
         jko.WriteValue(selected,Data,0,GlobalContext);
         nhn.mnl = false;
         nhn.nhp = false;
         nhh = selected;
         nhn.kmj = true;
         __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
         global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots VAR_tmp_78 = rect;
         Data.GlobalData.ChartMath.EnumerateElements(VAR_tmp_78,GlobalContext);
         Data.InputData.Animation.TempStore = __GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext);
        }
       }
       // If ngl reports no selection the list is set open again, so a click that picks nothing
       // keeps it shown; nhi becomes 1 on that path too.
       if(!ngl.lmn(GlobalContext)) {
        nhn.mnl = true;
        if(nhi == 0) {
         nhi = 1;
        }
       }
       // When the list ended closed, focus goes back to the field with mlc 0 and no row, and
       // mop.mpv removes the popup.
       if(!nhn.mnl) {
        mlc = 0;
        nhj = -1;
       }
       if(!nhn.mnl) {
        mop.mpv(Data,GlobalContext);
       }
       mry = true;
      }
     }
     else  if(vk.Source == __GlobVarAccess.Cmpvisuhandler.EventKind.MouseUp) {
      // MouseUp goes to ngl and reports true once after kmj was set.
      ngl.HandleInput(vk,GlobalContext);
      if(nhn.kmj) {
       mry = true;
       nhn.kmj = false;
      }
     }
     else  {
      // Other events reach ngl only while the list is open, jko is present and ngl.ljl is true.
      if(nhn.mnl &  !object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject) &  ngl.ljl(GlobalContext) &  !mry) {
       mry = ngl.HandleInput(vk,GlobalContext);
      }
     }
    }
    if(nhn.mnl &&  vk.Source==__GlobVarAccess.Cmpvisuhandler.EventKind.bvf|vk.Source==__GlobVarAccess.Cmpvisuhandler.EventKind.bvg) {
     mry = true;
    }
   }
   return mry;
  }
  public override short aou (ElementInfo nd, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   short aou = 0;
   int spare = 0;
   // The return value is AccessNone in every case; for RequestedInfo yu, Cpj(1) is called first,
   // and the base result is not used.
   aou = __GlobVarAccess.Visuelembase.InfoCodeSet.AccessNone;
   if(__GlobVarAccess.Visuelembase.InfoCodeSet.yu == nd.RequestedInfo) {
    __GlobVarAccess.Visuelembase.Cpj(1,GlobalContext);
   }
   base.aou(nd,GlobalContext);
   return aou;
  }
  public virtual void hpl (Hnv hpm, IGlobalContext GlobalContext)
  {
   ngl.hpl(hpm,GlobalContext);
  }
  public override long adq (ClientData2 qo, VisualElementState ux, VisualElementState uy, short[] ach, short ada, short adb, short adc, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   long adq = 0;
   short focusState = 0;
   VisuRectangle focusRect = new VisuRectangle(GlobalContext);
   ChildSlots rect = new ChildSlots(GlobalContext);
   ShapePoint bounds = new ShapePoint(GlobalContext);
   short spare = 0;
   short selected = 0;
   // Restores focus from the path ach: ach[adc] must equal adb and ach[adc + 1] gives the state,
   // so ach needs at least adc + 2 entries.
   if(ach[adc]==adb) {
    if(acy(GlobalContext)) {
     focusState = ach[adc+1];
     if(focusState>=0 &  focusState<=2) {
      // The surrounding rectangle is registered first and its result becomes adq; state 0 then
      // focuses mng, while states 1 and 2 with an open list let ngl.adq restore its part and focus
      // the row from ngl.lmk through nij. With the list closed, states 1 and 2 keep the outer
      // SetFocusedItem result.
      uy.Element = this;
      adq = __GlobVarAccess.Visuelembase.SetFocusedItem(Data,uy,(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext),ada,adb,adc,GlobalContext)&  0xFFFFFFFF;
      if(focusState==0) {
       __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
       focusRect = __GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext);
       __GlobVarAccess.Visuelembase.SetFocusedItem(Data,uy,focusRect,focusState,focusState,(short)(adc+1),GlobalContext);
       mlc = focusState;
       adq = __GlobVarAccess.Visuelembase.Constants.LevelZero&  0xFFFFFFFF;
      }
      else  if(focusState>0 &  nhn.mnl) {
       ngl.adq(qo,ux,uy,ach,ada,adb,adc,GlobalContext);
       selected = ngl.lmk(GlobalContext);
       rect = nij(selected,GlobalContext);
       focusRect = __GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext);
       __GlobVarAccess.Visuelembase.SetFocusedItem(Data,uy,focusRect,focusState,focusState,(short)(adc+1),GlobalContext);
       mlc = focusState;
       adq = __GlobVarAccess.Visuelembase.Constants.LevelZero&  0xFFFFFFFF;
      }
     }
     else  if(focusState>0 &  focusState<=2) {
      ngl.adq(qo,ux,uy,ach,ada,adb,adc,GlobalContext);
      selected = ngl.lmk(GlobalContext);
      rect = nij(selected,GlobalContext);
      focusRect = __GlobVarAccess.Visuelembase.RegionToRect(rect,GlobalContext);
      __GlobVarAccess.Visuelembase.SetFocusedItem(Data,uy,focusRect,focusState,focusState,(short)(adc+1),GlobalContext);
      mlc = focusState;
      adq = __GlobVarAccess.Visuelembase.Constants.LevelZero&  0xFFFFFFFF;
     }
    }
    else  {
     // acy refusing, or a path entry that does not match adb, gives LevelOne.
     adq = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
    }
   }
   else  {
    adq = __GlobVarAccess.Visuelembase.Constants.LevelOne&  0xFFFFFFFF;
   }
   return adq;
  }
  /// <summary>
  /// Registered client data is released once and nhq reset to -1, so a second call does nothing.
  /// </summary>
  public override bool arn (bool baj, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool arn = false;
   if(!(nhq == -1)) {
    __GlobVarAccess.Visuelembase.Commands.Pump.Release(nhq,GlobalContext);
    nhq = -1;
   }
   return arn;
  }
  public virtual long mwe (IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   long mwe = 0;
   // Zero while hug.mnl is false; when set, 1 plus ngl.cs, masked to 32 bits, which cqp compares
   // with hug.moa.
   if(hug.mnl) {
    mwe = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(mwe,1,GlobalContext)&  0xFFFFFFFF;
    mwe = __GlobVarAccess.Visuelembase.VisuFctAddChecksum(mwe,ngl.cs(GlobalContext),GlobalContext)&  0xFFFFFFFF;
   }
   return mwe;
  }
  public override bool cty (IVisualisationIEC adv, IGlobalContext GlobalContext)
  {
   bool cty = false;
   ngl.Initialize(adv,GlobalContext);
   return cty;
  }
  public virtual VisuRectangle myf (IGlobalContext GlobalContext)
  {
   VisuRectangle myf = new VisuRectangle(GlobalContext);
   VisuRectangle empty = new VisuRectangle(GlobalContext);
   myf = (VisuRectangle)empty.__getDeepCopy(GlobalContext);
   return myf;
  }
  public virtual short nin (short kvk, IGlobalContext GlobalContext)
  {
   short nin = 0;
   // Both branches subtract ngl.lco, so the result is kvk - ngl.lco: 12 with lco 10 gives 2, 12
   // with lco -3 gives 15, and lco 0 returns kvk.
   nin = kvk;
   if(ngl.lco>0) {
    nin = (short)(kvk - ngl.lco);
   }
   if(ngl.lco<0) {
    nin = (short)(kvk - ngl.lco);
   }
   return nin;
  }
  public override void alb (IGlobalContext GlobalContext)
  {
  }
  public override bool cqs (IGlobalContext GlobalContext)
  {
   bool cqs = false;
   // Closes the popup: hug.mnl is cleared, hug.kmj set, and nhp cleared so ngl.lsb runs again on
   // the next opening; dwc.bkg only runs when msb holds.
   mop.mpv(Data,GlobalContext);
   hug.mnl = false;
   hug.kmj = true;
   nhn.nhp = false;
   if(msb(GlobalContext)) {
    Data.GlobalData.dwc.bkg(GlobalContext);
   }
   return cqs;
  }
  public override bool HandleInput (IVisuStructEvent vk, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool HandleInput = false;
   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   ChildSlots rect = new ChildSlots(GlobalContext);
   ChildSlots innerRect = new ChildSlots(GlobalContext);
   ShapePoint bounds = new ShapePoint(GlobalContext);
   VisuFbInputBase inputHandler = hez;
   short selected = 0;
   bool flag = false;
   IVisualElementIEC firstChild = null;
   IVisualElementIEC secondChild = null;
   bool childActive = false;
   ChildSlots outerRect = new ChildSlots(GlobalContext);
   VisuRectangle popupRect = new VisuRectangle(GlobalContext);
   bool topLevel = false;
   HandleInput = false;
   // Input is ignored while hgm.ue or hgm.agy is set; amw rebuilds hgm from htr and ChildElement
   // each cycle.
   if(!hgm.ue &  !hgm.agy) {
    // The event point is resolved once here and again before the fallback test below; all three
    // rectangles start from mng.
    point=__GlobVarAccess.Visuelembase.GetEventPoint(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk),GlobalContext);
    point = Data.GlobalData.ChartMath.ResolveVisuHandle(point,GlobalContext);
    __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,outerRect,GlobalContext);
    __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,innerRect,GlobalContext);
    __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
    if(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __GlobVarAccess.Cmpvisuhandler.EventKind.MouseDown) {
     // A MouseDown inside mng with the list closed opens it: mrw runs, cqq gives the popup
     // rectangle, mrb and eym run, and mop.mpt shows ngl there, top-level when msb holds and with
     // a flag from the StepEight bit of the event sequence. kmj makes the matching MouseUp report
     // handled, ngk tells cqn the list just opened, and nhi becomes 1.
     if(__GlobVarAccess.Visuelembase.IsPointInRegion(point,rect,GlobalContext) &  !nhn.mnl) {
      nhn.mnl = true;
      mrw(GlobalContext);
      popupRect = cqq(GlobalContext);
      mrb(GlobalContext);
      __GlobVarAccess.Visuelembase.eym(popupRect,-1,0,0,0,GlobalContext);
      if(msb(GlobalContext)) {
       topLevel = true;
      }
      mop.mpt(popupRect,Data,this,hug.mnq,mqo,topLevel,ngl,!((((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Sequence&__GlobVarAccess.Visuelembase.Constants2.StepEight)==0),GlobalContext);
      HandleInput = true;
      nhn.kmj = true;
      ngk = true;
      if(nhi == 0) {
       nhi = 1;
      }
     }
     else  if(nhn.mnl) {
      nhn.mnl = false;
      nhn.nhp = false;
      HandleInput = true;
      mop.mpv(Data,GlobalContext);
      HandleInput = true;
     }
    }
    else  if(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __GlobVarAccess.Cmpvisuhandler.EventKind.MouseUp) {
     // kmj, set when the list opens or mry takes a selection, lets one MouseUp report true.
     if(nhn.kmj) {
      HandleInput = true;
      nhn.kmj = false;
     }
    }
    else  {
     
    }
    // Unhandled events inside mng go to the input handler hez when it exists and LastIndex is not
    // negative.
    if(!HandleInput) {
     __GlobVarAccess.Visuelembase.ShapeToRectangle(mng,rect,GlobalContext);
     point = Data.GlobalData.ChartMath.ResolveVisuHandle(point,GlobalContext);
     if(__GlobVarAccess.Visuelembase.IsPointInRegion(point,rect,GlobalContext)) {
      if(!object.ReferenceEquals(hez,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
       if(!(LastIndex < 0)) {
        inputHandler.DispatchMouseEvent(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk),Data,this,LastIndex,GlobalContext);
       }
      }
     }
    }
   }
   return HandleInput;
  }
  public override long msc (IGlobalContext GlobalContext)
  {
   long msc = 0;
   long color = 0;
   color = ngj&  0xFFFFFFFF;
   msc = color &  0xFFFFFFFF;
   return msc;
  }
  public override bool amw (IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool amw = false;
   __IecString baseName = null;
   __IecString localizedName = null;
   IVisuTextTranslator translator = null;
   ShapePoint bounds = new ShapePoint(GlobalContext);
   long defaultColor = 0XFFD4D0C8U;
   short spare1 = 0;
   short spare2 = 0;
   int defaultRows = 0;
   short selected = 0;
   short column = 0;
   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
   baseName = jah;
   // hgm restarts from htr each call, so ChildElement changes from the previous cycle do not
   // accumulate.
   hgm = (ElementFlags2)htr.__getDeepCopy(GlobalContext);
   // With input handling the text style and the row count moo are refreshed as in aov.
   if(IsHandlingInput) {
    if(lxg.mjh==1) {
     hgl = (TextStyle)lxg.mji.__getDeepCopy(GlobalContext);
    }
    else  {
     hgl.rg = (visuelembase.FontSettings)__GlobVarAccess.Visuelembase.Commands.Style.GetFont(__GlobVarAccess.Visuelembase.StyleKeys.FontStandard.GetString(),mjd,null,GlobalContext);
    }
    if(mur == -1) {
     defaultRows = 5;
     moo = __ConversionFunctions.DINT_TO_INT(((__GlobalContext)GlobalContext).Visuelembase.Commands.Style.GetDINT(__GlobVarAccess.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(),defaultRows,null,GlobalContext));
    }
    else  {
     moo = mur;
    }
   }
   // Older protocol versions use inclusive corners: X 10 and Extra1 100 give a right corner of
   // 109, newer ones 110.
   if(Data.GlobalData.ProtocolVersion<__GlobVarAccess.Cmpvisuhandler.EventKind.ExactSizeVersion) {
    bottomRight.X = (short)(Position.X + Position.Extra1 - 1);
    bottomRight.Y = (short)(Position.Y + Position.Extra2 - 1);
   }
   else  {
    bottomRight.X = (short)(Position.X + Position.Extra1);
    bottomRight.Y = (short)(Position.Y + Position.Extra2);
   }
   topLeft.X = Position.X;
   topLeft.Y = Position.Y;
   __GlobVarAccess.Visuelembase.SetRectangleCorners(topLeft,bottomRight,Bounds,GlobalContext);
   // Only a non-static element commits ChildElement into hgm and recomputes IsEnabled from hgm.ue.
   if(!StaticStateSet) {
    if(!object.ReferenceEquals(ChildElement,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
     ChildElement.Target = hgm;
     ChildElement.Commit(GlobalContext);
     hgm = (ElementFlags2)ChildElement.Target.__getDeepCopy(GlobalContext);
    }
    IsEnabled = !hgm.ue;
   }
   // When Data.GlobalData.ahn is 8, nhn.mnm is recomputed by mrm; if it changed, mnh.vg follows
   // ngl.amg.vg or mng.vg, ngl.lqc repositions the list and mni records the new value.
   if(!object.ReferenceEquals(Data,__GlobVarAccess.Visuelembase.Constants2.NullObject) &&  Data.GlobalData.ahn==8) {
    nhn.mnm = mrm(Data,ngl.amg.ud,nhn.mnq,GlobalContext);
    if(!nik(GlobalContext)) {
     if(nhn.mnm) {
      mnh.vg = ngl.amg.vg;
     }
     else  {
      mnh.vg = mng.vg;
     }
     ngl.lqc(GlobalContext);
     mni = nhn.mnm;
    }
   }
   // After ngl.Update, nhg and nhh are exchanged with ngl through wrappers as in aov.
   ngl.Update(GlobalContext);
   
   BoolWrapper VAR_nhg_c = new BoolWrapper();
   VAR_nhg_c.value = nhg;
   ngl.ngx(VAR_nhg_c,GlobalContext);
   nhg = VAR_nhg_c.value;

   ShortWrapper VAR_nhh_c = new ShortWrapper();
   VAR_nhh_c.value = nhh;
   ngl.ngy(VAR_nhh_c,GlobalContext);
   nhh = VAR_nhh_c.value;
   
   // With nhi 0 and a good jko whose first cell reports bpq, an index above moo calls ngl.lpo for
   // every column with null text and discards the result; moo 5 with index 7 runs it, index 5 does
   // not.
   if(nhi == 0) {
    if(!object.ReferenceEquals(jko,__GlobVarAccess.Visuelembase.Constants2.NullObject) &&  jko.IsGood(GlobalContext)) {
     if(!object.ReferenceEquals(ngl.lwe.lwg[column].lyw[0].het,__GlobVarAccess.Visuelembase.Constants2.NullObject)) {
      if(ngl.lwe.lwg[column].lyw[0].het.bpq(GlobalContext)) {
       selected = __ConversionFunctions.REAL_TO_INT((float)jko.GetValue(GlobalContext));
       if(selected>moo) {
        column = 0;
        for (; !(column>ngl.lwe.jbu-1); column++) {
         ngl.lpo(selected,column,null,GlobalContext);
        }
       }
      }
     }
    }
   }
   return amw;
  }
  public override bool cqu (IElementBatch bki, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool cqu = false;
   // Forwards the batch to ngl only while the list is open.
   if(!object.ReferenceEquals(nhn,__GlobVarAccess.Visuelembase.Constants2.NullObject) &&  nhn.mnl) {
    ngl.lfc(bki,GlobalContext);
   }
   return cqu;
  }
  public override bool SetClientData (IVisuStructClientData qo, IGlobalContext GlobalContext)
  {
   __GlobalContext __GlobVarAccess = (__GlobalContext)GlobalContext;
   bool SetClientData = false;
   ShapePoint popupPos = new ShapePoint(GlobalContext);
   // The base class takes the client data first.
   base.SetClientData((ClientData2)qo,GlobalContext);
   // hug takes nhn when nhq is not -1 or while not running; otherwise hug keeps its previous
   // object.
   if(!(nhq == -1) | !__GlobVarAccess.Visuelembase.Commands.IsRunning) {
    hug = nhn;
   }
   // If the result of mrm changed, ngl.lra gets the list position: mng.vg - ngl.amg.ud when
   // nhn.mnm is set, else mng.vg + mng.ud; mng.vg 100, amg.ud 102 and mng.ud 31 give -2 or 131.
   if(!nik(GlobalContext)) {
    if(nhn.mnm) {
     popupPos.Y=(short)(mng.vg - ngl.amg.ud);
    }
    else  {
     popupPos.Y=(short)(mng.vg + mng.ud);
    }
    ngl.lra(popupPos.Y,GlobalContext);
   }
   // ngl learns the open state from mrg and then receives the same client data.
   ngl.llv(mrg(GlobalContext),GlobalContext);
   
   {
      visuelembase.ClientData2 VAR_tmp_107 = (visuelembase.ClientData2)qo;
		ngl.SetClientData(VAR_tmp_107,GlobalContext);
      
  }
   return SetClientData;
  }
  
 }
 
}
