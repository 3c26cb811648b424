/*
 * Drives an alarm table element. Rows come from the data block returned by pwn, and each column is
 * a Qsd in jxz.jyb. kds carries the selected row, its alarm ID and group. qtx carries the first
 * visible row, the row count and the sort settings. The host first calls
 * CreateMultipleUsageInstances and CreateAnimationInstances, then SetValuesGeneric, to configure
 * the element. After that, pzi and pwo keep selection and scrolling in step while the element
 * runs, and qcj and pze draw cell backgrounds and the row-number strip when it is not running. A
 * touch press handled by pyg and qwh switches to a scrolled mode flagged by gox.pnq.pml. In that
 * mode qvz lays out up to four slots in gox.pnq.jdh and qxd allocates their buffers. puo and qcq
 * then open and close drawing into one slot, and qwp releases the slots and leaves the mode.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
/// <summary>
/// Every member that takes a column index jjy uses it directly as an index into jxz.jyb. An index
/// outside that array throws IndexOutOfRangeException. The fields below are reset by __init and
/// copied by __MOVE.
/// </summary>
public class Phb : __Generated.visuelemsalarm.Phc, __Generated.visuelembase.Ie, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
{
  /// <summary>
  /// qry records that qxl has finished asking prk, and qrx holds the answer it got. While qry stays
  /// false, each qxl call asks again.
  /// </summary>
  public bool qrx;
  public bool qry;

  /// <summary>
  /// Set from SetValuesGeneric and returned by pur. qxl calls its ElementCall with bff as the
  /// argument.
  /// </summary>
  public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall prk;

  /// <summary>
  /// Settings read by jnj (kdp), jlv and pun (kdq), pli (jgr, also written by pll), jmk (kdr), plf
  /// (jgs) and pxz (qsb).
  /// </summary>
  public Qsa qrz;

  /// <summary>
  /// Column store. jyb holds one Qsd per column, and hhy is the count that jhx returns.
  /// </summary>
  public Qsc jxz;

  /// <summary>
  /// Selection side: qdn pushes the chosen row, ID, group and validity into it, and pwo and pzi
  /// read iyo and iyn back. ixo and ixp are the colors returned by jso and jlj.
  /// </summary>
  public Qtk kds;

  /// <summary>
  /// Scroll and sort side. pwv, pwo and pzi push the first visible row, the row count and the
  /// visible row count into it. pzi reads back the requested sort column and order.
  /// </summary>
  public Pew qtx;

  /// <summary>
  /// fzt and fzu are written only by SetErrorState and SetErrorText. __MOVE does not copy them, so
  /// a deep copy keeps the values set at construction.
  /// </summary>
  protected long fzt = 0L;

  protected string fzu = "???";

  /// <summary>
  /// arm runs __init, so a new object already owns fresh qrz, jxz, kds and qtx instances and has
  /// prk set to null.
  /// </summary>
  public Phb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base (GlobalContext)
  {
    arm (false, false, GlobalContext);
  }

  public override void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The base part is reset first, so this class's members are set on top of an initialized base.
    base.__init (GlobalContext);

    qrx = false;
    qry = false;

    prk = null;
    qrz = new Qsa(GlobalContext);
    jxz = new Qsc(GlobalContext);
    kds = new Qtk(GlobalContext);
    qtx = new Pew(GlobalContext);
  }

  /// <summary>
  /// Builds a fresh object through the constructor, so every nested member exists before __MOVE
  /// fills it from this one.
  /// </summary>
  public override object __getDeepCopy (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    Phb fbTmp = new Phb(GlobalContext);
    fbTmp.__MOVE(this, GlobalContext);
    return fbTmp;
  }

  public override void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // obj must be a Phb; any other type throws InvalidCastException before a field is touched.
    Phb fbTmp = (Phb) obj;
    ami = fbTmp.ami;
    amj = fbTmp.amj;
    amk = fbTmp.amk;
    aml = fbTmp.aml;
    amm = fbTmp.amm;
    amn = fbTmp.amn;
    amo = fbTmp.amo;
    // Nested structures get their own deep copies and plain values are assigned. prb, psb and ptd
    // are copied into this object's existing arrays through __ArrayCopy.__MOVE rather than
    // replaced. oac and oad copy in place through their own __MOVE.
    amg = (__Generated.visuelembase.ShapePoint) fbTmp.amg.__getDeepCopy(GlobalContext);
    amh = (__Generated.visuelembase.ChildSlots) fbTmp.amh.__getDeepCopy(GlobalContext);
    bff = (__Generated.visuelemsalarm.Phd) fbTmp.bff.__getDeepCopy(GlobalContext);
    pkm = (__Generated.visuelemsalarm.Pkn) fbTmp.pkm.__getDeepCopy(GlobalContext);
    grm = (__Generated.visuelemsalarm.Poc) fbTmp.grm.__getDeepCopy(GlobalContext);
    pra = fbTmp.pra;
    gox = fbTmp.gox;
    gqm = fbTmp.gqm;
    ntr = fbTmp.ntr;
    nts = fbTmp.nts;
    __Generated.__Predefined.__ArrayCopy.__MOVE(fbTmp.prb, prb, GlobalContext);
    prc = (__Generated.visuelemsalarm.Prd) fbTmp.prc.__getDeepCopy(GlobalContext);
    __Generated.__Predefined.__ArrayCopy.__MOVE(fbTmp.psb, psb, GlobalContext);
    psc = (__Generated.visuelemsalarm.Psd) fbTmp.psc.__getDeepCopy(GlobalContext);
    psf = (__Generated.visuelemsalarm.Psg) fbTmp.psf.__getDeepCopy(GlobalContext);
    psh = (__Generated.visuelemsalarm.Psi) fbTmp.psh.__getDeepCopy(GlobalContext);
    psj = (__Generated.visuelemsalarm.Psk) fbTmp.psj.__getDeepCopy(GlobalContext);
    psl = (__Generated.visuelemsalarm.Psm) fbTmp.psl.__getDeepCopy(GlobalContext);
    psp = (__Generated.visuelemsalarm.Psq) fbTmp.psp.__getDeepCopy(GlobalContext);
    psr = (__Generated.visuelemsalarm.Pss) fbTmp.psr.__getDeepCopy(GlobalContext);
    jdt = (__Generated.visuelemsalarm.Psw) fbTmp.jdt.__getDeepCopy(GlobalContext);
    jdq = fbTmp.jdq;
    jaj = (__Generated.visuelembase.ChildSlots) fbTmp.jaj.__getDeepCopy(GlobalContext);
    pta = fbTmp.pta;
    ptb = fbTmp.ptb;
    ptc = fbTmp.ptc;
    __Generated.__Predefined.__ArrayCopy.__MOVE(fbTmp.ptd, ptd, GlobalContext);
    pte = fbTmp.pte;
    ptf = fbTmp.ptf;
    kgr = fbTmp.kgr;
    jfa = fbTmp.jfa;
    ptg = fbTmp.ptg;
    oac.__MOVE(fbTmp.oac);
    oad.__MOVE(fbTmp.oad);
    pub = (__Generated.visuelemsalarm.AlarmFilterSettings) fbTmp.pub.__getDeepCopy(GlobalContext);
    jgq = fbTmp.jgq;
    fyg = fbTmp.fyg;
    qrx = fbTmp.qrx;
    qry = fbTmp.qry;
    // prk is copied by reference, not deep-copied, so the source and the copy call into the same
    // object.
    prk = fbTmp.prk;
    qrz = (Qsa) fbTmp.qrz.__getDeepCopy(GlobalContext);
    jxz = (Qsc) fbTmp.jxz.__getDeepCopy(GlobalContext);
    kds = (Qtk) fbTmp.kds.__getDeepCopy(GlobalContext);
    qtx = (Pew) fbTmp.qtx.__getDeepCopy(GlobalContext);
  }

  /// <summary>
  /// Applies each value from the table whose key is present and leaves members for absent keys
  /// unchanged. An empty table changes nothing. Values for string bindings also point their ea back
  /// at this element.
  /// </summary>
  public virtual void SetValuesGeneric (System.Collections.Hashtable values)
  {
    object key = null;
    object value = null;

    try
    {
      // Keys are boxed as long, and the cast makes even the unsigned literal a long. Hashtable
      // compares boxed keys with Equals, and a boxed int never equals a boxed long, so callers
      // must store keys as long.
      key = (long) 3096880908U;
      if (values.ContainsKey (key))
      {
        value = values[key];
        prk = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall) value;
      }

      key = 3058407015L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // A bool must arrive as a boxed bool. Unboxing any other type throws InvalidCastException,
        // which the catch below reports.
        qrz.kdp = (bool) value;
      }

      key = 494008290L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qrz.kdq = (bool) value;
      }

      key = 3328509306L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // Convert.ToInt16 accepts any convertible number or numeric string within range. For
        // example, 300 gives 300, while 40000 throws OverflowException.
        qrz.jgr = System.Convert.ToInt16(value);
      }

      key = 2550283346L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qrz.kdr = System.Convert.ToInt16(value);
      }

      key = 625533503L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qrz.jgs = System.Convert.ToInt16(value);
      }

      key = 1728205397L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qrz.qsb = (bool) value;
      }

      key = 2702530833L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // The array is stored by reference, so the caller and jxz.jyb share the same Qsd objects.
        jxz.jyb = (Qsd[]) value;
      }

      key = 1217457711L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        jxz.hhy = System.Convert.ToInt16(value);
      }

      key = 1176519758L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        kds.ixo = System.Convert.ToInt64(value);
      }

      key = 1905889384L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        kds.ixp = System.Convert.ToInt64(value);
      }

      key = 113939054L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        kds.ixx = (bool) value;
      }

      key = 1793206500L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // This needs kds.qtl to exist. If CreateAnimationInstances did not create it, the
        // NullReferenceException is caught below and every key after this one is skipped.
        kds.qtl.dy = (string) value;
        kds.qtl.ea = this;
      }

      key = 1516877715L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        kds.qtm.dy = (string) value;
        kds.qtm.ea = this;
      }

      key = 211415998L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        kds.ixz.dy = (string) value;
        kds.ixz.ea = this;
      }

      key = 1384044013L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        kds.iyb.dy = (string) value;
        kds.iyb.ea = this;
      }

      key = 428520879L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // Each of these four strings also re-points qtx.ea at this element, so any one of them is
        // enough to set it.
        qtx.pgl = (string) value;
        qtx.ea = this;
      }

      key = 2607059081L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pgm = (string) value;
        qtx.ea = this;
      }

      key = 3266827225L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pgn = (string) value;
        qtx.ea = this;
      }

      key = 3894972949L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pgo = (string) value;
        qtx.ea = this;
      }

      key = 1347137028L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pfc.dy = (string) value;
        qtx.pfc.ea = this;
      }

      key = 4021273930L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pfd.dy = (string) value;
        qtx.pfd.ea = this;
      }

      key = 3938067046L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pfe.dy = (string) value;
        qtx.pfe.ea = this;
      }

      key = 4280204719L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pff.dy = (string) value;
        qtx.pff.ea = this;
      }

      key = 3852279139L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        qtx.pfg.dy = (string) value;
        qtx.pfg.ea = this;
      }

      key = (long) 1482570235;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // oac and oad are replaced by new string objects here, whereas __MOVE copies into the
        // existing ones.
        oac = new __Generated.__Predefined.__IecString((string) value);
      }

      key = (long) 3740455951;
      if (values.ContainsKey (key))
      {
        value = values[key];
        oad = new __Generated.__Predefined.__IecString((string) value);
      }

      key = 1521930926L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        pub.AlarmClassFilter = new __Generated.__Predefined.__IecString((string) value);
      }

      key = 4057817052L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        pub.pue = System.Convert.ToInt16(value);
      }

      key = 1975773446L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        pub.puf = System.Convert.ToInt16(value);
      }

      key = 1663851261L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        pub.AlarmGroupFilter = new __Generated.__Predefined.__IecString((string) value);
      }

      key = 1890135627L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // jgq bounds the column loops of qdq, qcj, pwo and pvq. This is separate from jxz.hhy,
        // which bounds jhx, qxo and jpn.
        jgq = System.Convert.ToInt16(value);
      }

      key = 2340015797L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // CreateMultipleUsageInstances replaces fyg whenever any of these fyg keys is present. It
        // must therefore run before this method, or the values set here are discarded.
        fyg.ahz = System.Convert.ToInt16(value);
      }

      key = 2565699834L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.aia = System.Convert.ToInt16(value);
      }

      key = 4134387352L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.bvc = System.Convert.ToInt16(value);
      }

      key = 1603690730L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.rg.aha = new __Generated.__Predefined.__IecString((string) value);
      }

      key = 4253639993L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.rg.ahb = System.Convert.ToInt16(value);
      }

      key = 2729990903L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.rg.agl = System.Convert.ToInt64(value);
      }

      key = 1213979116L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.rg.ahc = System.Convert.ToInt64(value);
      }

      key = 3488306084L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        fyg.rg.ahd = System.Convert.ToInt64(value);
      }

      key = 1649127785L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        // amg.vf and amg.vg are later passed through auv and auu and subtracted in puo to shift
        // drawing into a slot buffer.
        amg.vf = System.Convert.ToInt16(value);
      }

      key = 357335551L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        amg.vg = System.Convert.ToInt16(value);
      }

      key = 2422045748L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        amg.uc = System.Convert.ToInt16(value);
      }

      key = 2134141914L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        amg.ud = System.Convert.ToInt16(value);
      }

      key = 3719097617L;
      if (values.ContainsKey (key))
      {
        value = values[key];
        amg.ahw = System.Convert.ToInt16(value);
      }
    }
    catch (System.Exception e)
    {
      // On the first failing key, that key and its value are printed with the stack trace. Values
      // applied before it stay, and no later key is applied.
      System.Console.WriteLine ("Invalid assignment: id = " + key + ", value = " + value);
      System.Console.WriteLine (e.StackTrace);
    }
  }

  /// <summary>
  /// For each binding object in kds and qtx, any one of its keys being present creates the object
  /// if it is still null. An existing object is kept, so calling this again keeps values already
  /// set. The first key of each group is the one SetValuesGeneric uses to fill that object.
  /// </summary>
  public virtual void CreateAnimationInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    object key = null;

    try
    {
      key = 1793206500L;
      if (values.ContainsKey (key))
      {
        if (null == kds.qtl)
        {
          kds.qtl = new __Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        }
      }

      // A second or third key also creates qtl, even when the table carries no text for it under
      // 1793206500.
      key = 3665394870L;
      if (values.ContainsKey (key))
      {
        if (null == kds.qtl)
        {
          kds.qtl = new __Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        }
      }

      key = 2707886069L;
      if (values.ContainsKey (key))
      {
        if (null == kds.qtl)
        {
          kds.qtl = new __Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        }
      }

      key = 1516877715L;
      if (values.ContainsKey (key))
      {
        if (null == kds.qtm)
        {
          kds.qtm = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 3201033568L;
      if (values.ContainsKey (key))
      {
        if (null == kds.qtm)
        {
          kds.qtm = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 211415998L;
      if (values.ContainsKey (key))
      {
        if (null == kds.ixz)
        {
          kds.ixz = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 354240883L;
      if (values.ContainsKey (key))
      {
        if (null == kds.ixz)
        {
          kds.ixz = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 1384044013L;
      if (values.ContainsKey (key))
      {
        if (null == kds.iyb)
        {
          kds.iyb = new __Generated.visuelembase.BoolVariable(GlobalContext);
        }
      }

      key = 1489629309L;
      if (values.ContainsKey (key))
      {
        if (null == kds.iyb)
        {
          kds.iyb = new __Generated.visuelembase.BoolVariable(GlobalContext);
        }
      }

      key = 1347137028L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfc)
        {
          qtx.pfc = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 3993927103L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfc)
        {
          qtx.pfc = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 4021273930L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfd)
        {
          qtx.pfd = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 677126558L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfd)
        {
          qtx.pfd = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 3938067046L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfe)
        {
          qtx.pfe = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 6229956L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfe)
        {
          qtx.pfe = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 4280204719L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pff)
        {
          qtx.pff = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 3904726836L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pff)
        {
          qtx.pff = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
        }
      }

      key = 3852279139L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfg)
        {
          qtx.pfg = new __Generated.visuelembase.BoolVariable(GlobalContext);
        }
      }

      key = 4012521715L;
      if (values.ContainsKey (key))
      {
        if (null == qtx.pfg)
        {
          qtx.pfg = new __Generated.visuelembase.BoolVariable(GlobalContext);
        }
      }
    }
    catch (System.Exception e)
    {
      // A failure prints only the stack trace and stops creating the remaining objects.
      System.Console.WriteLine (e.StackTrace);
    }
  }

  /// <summary>
  /// Any one of these eight keys replaces fyg with a fresh TextStyle. When several are present, fyg
  /// is replaced several times and ends as one new TextStyle, whose members SetValuesGeneric can
  /// then fill.
  /// </summary>
  public virtual void CreateMultipleUsageInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    object key = null;

    try
    {
      key = 2340015797L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 2565699834L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 4134387352L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 1603690730L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 4253639993L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 2729990903L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 1213979116L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }

      key = 3488306084L;
      if (values.ContainsKey (key))
      {
        fyg = new __Generated.visuelembase.TextStyle(GlobalContext);
      }
    }
    catch (System.Exception e)
    {
      System.Console.WriteLine (e.StackTrace);
    }
  }

  /// <summary>
  /// Stores the code in fzt.
  /// </summary>
  public void SetErrorState (long dwError)
  {
    fzt = dwError;
  }

  public void SetErrorText (string stError)
  {
    fzu = stError;
  }

  /// <summary>
  /// Resets the element through __init and reports false. cqm and baj are not read.
  /// </summary>
  public override bool arm (bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __init (GlobalContext);

    bool result = false;

    return result;
  }

  public override bool jpb (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    // The column's own qsp decides whether it is shown. qcj, pwo and pvq skip columns for which
    // this is false.
    result = jxz.jyb[(int) jjy].qsp(GlobalContext);

    return result;
  }

  /// <summary>
  /// Returns null whatever the state.
  /// </summary>
  public override __Generated.visuelemsalarm.Pww pxp (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.visuelemsalarm.Pww result = null;

    __Generated.visuelemsalarm.Pww element = null;

    result = element;

    return result;
  }

  public virtual short qvq (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short result = 0;

    short height = 0;

    // Height is taken from the left edge of the region amh, from bottom-left minus top-left.
    height = (short) (amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomLeft].vg - amh.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].vg);
    if (jlv(GlobalContext))
    {
      height = (short) (height - pli(GlobalContext));
    }

    result = (short) (height / pli(GlobalContext) - 1);

    return result;
  }

  /// <summary>
  /// Fills the position and size of the four slots in gox.pnq.jdh for scrolled mode. qwh calls this
  /// before qxd, which allocates each slot's buffer with the size set here.
  /// </summary>
  public virtual void qvz (int qdk, short qwe, __Generated.cmpvisuhandler.VisuPoint jjo, int qwa, int qwb, __Generated.cmpvisuhandler.VisuPoint gwg, __Generated.cmpvisuhandler.VisuPoint gwb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The three points are replaced by deep copies, so nothing done here reaches the caller's
    // objects.
    jjo = (__Generated.cmpvisuhandler.VisuPoint) jjo.__getDeepCopy(GlobalContext);
    gwg = (__Generated.cmpvisuhandler.VisuPoint) gwg.__getDeepCopy(GlobalContext);
    gwb = (__Generated.cmpvisuhandler.VisuPoint) gwb.__getDeepCopy(GlobalContext);
    __Generated.cmpvisuhandler.VisuPoint offset = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    short extraLine = 0;

    short margin = 1;

    short headerOffset = 0;

    short cornerWidth = 0;

    short cornerHeight = 0;

    short areaHeight = 0;

    short areaWidth = 0;

    short areaX = 0;

    short areaY = 0;

    int scrollY = 0;

    offset = jli(true, GlobalContext);
    // The body is pushed down by one row height only when a header area is shown but pun reports
    // 0. That happens in scrolled mode with qrz.kdq off.
    if (jlv(GlobalContext) & pun(GlobalContext) == 0)
    {
      headerOffset = pli(GlobalContext);
    }

    // The left-column slot width is jmk passed through auv, minus the jli offset, plus 2. jmk is 0
    // in scrolled mode when qrz.kdp is off.
    cornerWidth = (short) (ami.GlobalData.ChartMath.auv(jmk(GlobalContext), GlobalContext) - offset.X + 2);
    if (!(jfa == 10))
    {
      extraLine = 1;
    }

    // The header slot height is pun passed through auu, plus 2, minus the jli offset. One extra
    // line is added unless jfa is 10.
    cornerHeight = (short) (ami.GlobalData.ChartMath.auu(pun(GlobalContext), GlobalContext) + 2 + extraLine - offset.Y);
    areaHeight = ami.GlobalData.ChartMath.auu(jjo.Y, GlobalContext);
    areaWidth = ami.GlobalData.ChartMath.auv(jjo.X, GlobalContext);
    // The horizontal body position comes from the scroll X (jcs) minus the first visible pixel
    // qwa, plus a margin of 1. For example, jcs 120 and qwa 100 give 1 + auv(20).
    areaX = (short) (margin + ami.GlobalData.ChartMath.auv (__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(gox.pmb.jcs - qwa), GlobalContext));
    // In row mode (pzw), the Y scroll is rebuilt from row heights by qwo. Otherwise the stored
    // pixel scroll jct is used.
    if (pzw(GlobalContext))
    {
      scrollY = qwo(qdk, qwe, GlobalContext) + qwb;
    }
    else
    {
      scrollY = gox.pmb.jct;
    }

    // Subtracting qwb leaves only the part above the first row in view. In row mode this is
    // exactly qwo's height.
    areaY = (short) (margin + headerOffset + ami.GlobalData.ChartMath.auu (__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(scrollY - qwb), GlobalContext));
    // Slot 0 is the body and is always laid out. Its bym and byn stay false because it moves with
    // the scroll in both directions.
    gox.pnq.jdh[0].size.vf = areaWidth;
    gox.pnq.jdh[0].size.vg = areaHeight;
    gox.pnq.jdh[0].bjq.vf = areaX;
    gox.pnq.jdh[0].bjq.vg = areaY;
    gox.pnq.jdh[0].bym = false;
    gox.pnq.jdh[0].byn = false;
    // Slot 1 is the header strip. It sits at the top margin and spans the body width, and byn
    // marks it as the slot placed at the top margin.
    if (jlv(GlobalContext))
    {
      gox.pnq.jdh[1].size.vf = areaWidth;
      gox.pnq.jdh[1].size.vg = cornerHeight;
      gox.pnq.jdh[1].bjq.vf = areaX;
      gox.pnq.jdh[1].bjq.vg = margin;
      gox.pnq.jdh[1].bym = false;
      gox.pnq.jdh[1].byn = true;
    }

    // Slot 2 is the left column strip. It sits at the left margin and spans the body height, and
    // bym marks it as placed at the left margin.
    if (jnj(GlobalContext))
    {
      gox.pnq.jdh[2].size.vf = cornerWidth;
      gox.pnq.jdh[2].size.vg = areaHeight;
      gox.pnq.jdh[2].bjq.vf = margin;
      gox.pnq.jdh[2].bjq.vg = areaY;
      gox.pnq.jdh[2].bym = true;
      gox.pnq.jdh[2].byn = false;
    }

    // Slot 3 is the corner shared by the header and the left column. It is laid out only when both
    // are present, and both flags are set.
    if (jlv(GlobalContext) & jnj(GlobalContext))
    {
      gox.pnq.jdh[3].size.vf = cornerWidth;
      gox.pnq.jdh[3].size.vg = cornerHeight;
      gox.pnq.jdh[3].bjq.vf = margin;
      gox.pnq.jdh[3].bjq.vg = margin;
      gox.pnq.jdh[3].bym = true;
      gox.pnq.jdh[3].byn = true;
    }
  }

  /// <summary>
  /// Enters scrolled mode on a press inside the element and returns true when it did. Nothing
  /// happens when pkm.pqc and pkm.ppz are both false, when gox is missing, or when scrolled mode is
  /// already on.
  /// </summary>
  public virtual bool qwh (__Generated.cmpvisuhandler.VisuPoint gwg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    gwg = (__Generated.cmpvisuhandler.VisuPoint) gwg.__getDeepCopy(GlobalContext);
    bool handled = false;
    __Generated.cmpvisuhandler.VisuPoint visibleSize = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    __Generated.cmpvisuhandler.VisuPoint contentSize = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    int firstX = 0;
    int lastX = 0;
    int firstY = 0;
    int lastY = 0;
    __Generated.cmpvisuhandler.VisuPoint areaSize = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    __Generated.cmpvisuhandler.VisuPoint scrollOffset = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    short rowOffset = 0;
    int firstRow = 0;
    short newFirstRow = 0;
    short newRowOffset = 0;
    if (pkm.pqc(GlobalContext) | pkm.ppz(GlobalContext))
    {
      if (!(gox == context.Visuelembase.Constants2.NullObject) && !(gox.pnq.pml))
      {
        firstRow = pkm.__getFirstVisibleRow2(GlobalContext);
        // pml is set before anything else here. That makes jlv and jnj report true for the rest of
        // this method.
        gox.pnq.pnt = true;
        gox.pnq.pml = true;
        // Visible size is inclusive of both ends. For example, vn.vf 10 and vo.vf 109 give a width
        // of 100.
        visibleSize.X = ((short) (ami.ago.vo.vf - ami.ago.vn.vf + 1));
        visibleSize.Y = ((short) (ami.ago.vo.vg - ami.ago.vn.vg + 1));
        contentSize = qxo(GlobalContext);
        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstYWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastYWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
        // Computes the first and last pixel of content that can stay buffered around the press
        // point, in Y and then X. qxi clamps the range to the content.
        qxi(gox.pmb.jct, gox.pmb.jcv, visibleSize.Y, gwg.Y, firstYWrapper, lastYWrapper, GlobalContext);
        firstY = firstYWrapper.value;
        lastY = lastYWrapper.value;
        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstXWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastXWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
        qxi (gox.pmb.jcs, gox.pmb.jcu, visibleSize.X, gwg.X, firstXWrapper, lastXWrapper, GlobalContext);
        firstX = firstXWrapper.value;
        lastX = lastXWrapper.value;
        // The buffered area is the content minus what lies before first and after last. For
        // example, content Y 500, jcv 500, firstY 0 and lastY 80 give 500 - (0 + 420) = 80.
        areaSize.X = ((short) (contentSize.X - __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(firstX + (gox.pmb.jcu - lastX))));
        areaSize.Y = ((short) (contentSize.Y - __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(firstY + (gox.pmb.jcv - lastY))));
        // Room for the left column and the header is added when they are shown. jmk contributes 0
        // when qrz.kdp is off.
        if (jnj(GlobalContext))
        {
          areaSize.X = ((short) (areaSize.X + jmk(GlobalContext)));
        }

        if (jlv(GlobalContext))
        {
          areaSize.Y = ((short) (areaSize.Y + pli(GlobalContext)));
        }

        if (pzw(GlobalContext))
        {
          rowOffset = plk(GlobalContext);
        }

        // pnw stays true only while qhi and jml run. jml uses it to flip the sign of its row
        // offset.
        qbw(true, GlobalContext);
        gox.pnq.pnw = true;
        qhi (firstX, firstY, GlobalContext);
        if (pzw(GlobalContext))
        {
          PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
          PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper offsetWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
          // In row mode, the pixel position is turned back into a first visible row and an offset.
          // The old first row is passed in as the starting point.
          jml (firstY, gox.pmb.jct, firstRow, rowWrapper, offsetWrapper, GlobalContext);
          newFirstRow = rowWrapper.value;
          newRowOffset = offsetWrapper.value;
          pkm.__setFirstVisibleRow2(newFirstRow, GlobalContext);
          pln (newRowOffset, GlobalContext);
        }

        gox.pnq.pnw = false;
        // The visible row count becomes the number of rows that fit from the old first row. That
        // height is the element height plus the buffered pixel span.
        jmc (jta(firstRow, ((short) (amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].vg - amh.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].vg + __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(lastY - firstY))), GlobalContext), GlobalContext);
        // The column count is jpn minus one, because jpn also counts the column that crosses the
        // width.
        qcp ((short) (jpn (pkm.ppr(GlobalContext), areaSize.X, GlobalContext) - 1), GlobalContext);
        if (!(ami.GlobalData.ProtocolVersion < context.Visuelembase.Constants2.che))
        {
          scrollOffset.X = 0;
          scrollOffset.Y = 0;
        }

        // jdg becomes a rectangle from (0,0) to areaSize. It uses the same corner indices as amh.
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].vf = 0;
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].vg = 0;
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerTopRight].vf = areaSize.X;
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerTopRight].vg = 0;
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight] = (__Generated.cmpvisuhandler.VisuPoint) areaSize.__getDeepCopy(GlobalContext);
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerBottomLeft].vf = 0;
        gox.pnq.jdg.ahu[(int) context.Visuelembase.Constants2.CornerBottomLeft].vg = areaSize.Y;
        // Layout has to run before qxd, because qxd sizes each new buffer from the slot sizes qvz
        // fills in.
        qvz (firstRow, rowOffset, areaSize, firstX, firstY, gwg, visibleSize, GlobalContext);
        qxd (((short) (-scrollOffset.X)), ((short) (-scrollOffset.Y)), GlobalContext);
        handled = true;
      }
    }

    return handled;
  }

  /// <summary>
  /// For every column below jgq, passes this element to alv on the column's qth, and on qti and qtj
  /// when their pgz is true. Missing ones are skipped.
  /// </summary>
  public override void qdq (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short column = 0;

    column = 0;
    for (; !(column > jgq - 1); column++)
    {
      if (jxz.jyb[(int) column].qtf.qth != context.Visuelembase.Constants2.NullObject)
      {
        jxz.jyb[(int) column].qtf.qth.alv(this, GlobalContext);
      }

      if (jxz.jyb[(int) column].qtf.qti != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) column].qtf.qti.pgz(GlobalContext))
      {
        jxz.jyb[(int) column].qtf.qti.alv(this, GlobalContext);
      }

      if (jxz.jyb[(int) column].qtf.qtj != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) column].qtf.qtj.pgz(GlobalContext))
      {
        jxz.jyb[(int) column].qtf.qtj.alv(this, GlobalContext);
      }
    }
  }

  /// <summary>
  /// Returns kds.ixo kept to its low 32 bits. For example, a stored -1 comes back as 4294967295.
  /// </summary>
  public override long jso (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    long result = 0L;

    long color = 0L;

    color = kds.ixo & 0xFFFFFFFF;

    result = color & 0xFFFFFFFF;

    return result;
  }

  /// <summary>
  /// Splits a pixel position qyh into a row jvs and an offset jxg. Without multi-touch or qbq,
  /// neither wrapper is written, so the caller's initial 0 values stay.
  /// </summary>
  public virtual void jml (int qyh, int qyi, int qyj, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper jvs, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper jxg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    int remaining = 0;

    short rowHeight = 0;

    Pui dataBlock = null;

    // In variable-height mode (pxz), the code walks back from row qyj, subtracting each earlier
    // row's height from qyi. It stops when the row reaches 0 or the remaining height drops below
    // qyh.
    if (context.Visuelembase.IsMultiTouchEnabled(GlobalContext) & qbq(GlobalContext))
    {
      if (pxz(GlobalContext))
      {
        dataBlock = pwn(GlobalContext);
        if (dataBlock != context.Visuelembase.Constants2.NullObject && ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext))
        {
          // For example, qyi 100, qyj 5, qyh 60 and rows of 30 give jvs 4 with 70 left, then jvs 3
          // with 40 left. The walk stops there and jxg = 40 - 60 = -20.
          remaining = qyi;
          jvs.value = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(qyj);
          while (jvs.value > 0 & qyh <= remaining)
          {
            jvs.value = ((short) ((jvs.value - 1) & 0xFFFF));
            rowHeight = plh(0, jvs.value, GlobalContext);
            remaining = remaining - rowHeight;
          }

          if (remaining < qyh)
          {
            jxg.value = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(remaining - qyh);
          }
        }
      }
      else
      {
        // With fixed rows, qyh 130 and pli 20 give row 6 and offset 10. While pnw is set, the
        // offset becomes -10.
        jvs.value = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(qyh / pli(GlobalContext));
        jxg.value = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(qyh % pli(GlobalContext));
        if (gox.pnq.pnw)
        {
          jxg.value = ((short) (-jxg.value & 0xFFFF));
        }
      }
    }
  }

  /// <summary>
  /// Shows the left column when qrz.kdp is set, or whenever scrolled mode is on. Unlike jlv, it
  /// reads gox without checking for the null object.
  /// </summary>
  public override bool jnj (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = qrz.kdp;
    if (gox.pnq.pml & !value)
    {
      value = true;
    }

    result = value;

    return result;
  }

  /// <summary>
  /// Shows the header when qrz.kdq is set, or when gox is present and scrolled mode is on.
  /// </summary>
  public override bool jlv (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    bool value = false;

    value = qrz.kdq;
    if (gox != context.Visuelembase.Constants2.NullObject && gox.pnq.pml & !value)
    {
      value = true;
    }

    result = value;

    return result;
  }

  /// <summary>
  /// Gives the data block's puj, or 0 when pwn returns the null object.
  /// </summary>
  public virtual int qwi (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    int result = 0;

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    if (dataBlock != context.Visuelembase.Constants2.NullObject)
    {
      result = dataBlock.puj(GlobalContext);
    }

    return result;
  }

  /// <summary>
  /// Passes slot qyo's buffer, flags and position to the client's ccd. ApplyBounds calls it only
  /// for slots that qvz laid out.
  /// </summary>
  public virtual void jsf (__Generated.visuelembase.Ceg qwz, short qyo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    qwz.ccd(qyo, gox.pnq.jdh[qyo].byd, gox.pnq.jdh[qyo].bym, gox.pnq.jdh[qyo].byn, gox.pnq.jdh[qyo].bjq.vf, gox.pnq.jdh[qyo].bjq.vg, GlobalContext);
  }

  /// <summary>
  /// Records the ID of the selected alarm in ptb and sets ptc when one was found. pwo later uses
  /// these through jsn to find the same alarm again. The returned value stays false on every path.
  /// </summary>
  public virtual bool qwk (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    Pui dataBlock = null;

    PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 stub = null;

    // ptc is cleared first, so an early return below means nothing is recorded.
    ptc = false;

    if (pzw(GlobalContext))
    {
      return result;
    }
    else
    if (qcl(GlobalContext) == -1)
    {
      return result;
    }
    else
    if (kds.qts(GlobalContext))
    {
      // Only the low 16 bits are kept. For example, an ID of 0x12345 is stored as 0x2345.
      ptb = ((int) (kds.qto(GlobalContext) & 0xFFFF));
      ptc = true;
      return result;
    }
    else
    {
      dataBlock = pwn(GlobalContext);
      if (dataBlock != context.Visuelembase.Constants2.NullObject)
      {
        stub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetAlarmMetaObjectStub(qcl(GlobalContext), (short) 0, GlobalContext);
        ptb = ((int) (stub.GetID(GlobalContext) & 0xFFFF));
        ptc = true;
      }

      return result;
    }
  }

  public override void jni (short gco, short gcm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // Column gcm is deep-copied into position gco. After this the two positions do not share
    // state.
    jxz.jyb[(int) gco] = (Qsd) jxz.jyb[(int) gcm].__getDeepCopy(GlobalContext);
  }

  /// <summary>
  /// Closes drawing into slot qhp that puo opened. eiw restores the transform saved by eha, then
  /// byi is called for the slot when pnt is set.
  /// </summary>
  public override void qcq (__Generated.visuelembase.RenderTarget qp, short qhp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;

    if (!(qp == context.Visuelembase.Constants2.NullObject) & !(gox == context.Visuelembase.Constants2.NullObject) && gox.pnq.pml)
    {
      eiw(qp, GlobalContext);
      qp.byh(gox.pnq.jdh[qhp].byd, GlobalContext);
      ami.GlobalData.ChartMath.ClearBuffers(GlobalContext);
      if (gox.pnq.pnt)
      {
        qp.byi(gox.pnq.pns, qhp, gox.pnq.jdh[qhp].byd, gox.pnq.jdh[qhp].bym, gox.pnq.jdh[qhp].byn, gox.pnq.jdh[qhp].bjq.vf, gox.pnq.jdh[qhp].bjq.vg, GlobalContext);
      }
    }
  }

  public override bool jsp (short jjy, bool jxu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    // Sets the column's kai flag, which jox reads back. The result is false.
    jxz.jyb[(int) jjy].kai = jxu;

    return result;
  }

  /// <summary>
  /// Counts how many rows starting at qdk fit within qyk pixels. The row that crosses the limit is
  /// included, and the count is cut off at the last row.
  /// </summary>
  public virtual short jta (int qdk, short qyk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    Pui dataBlock = null;

    int rowCount = 0;

    int row = 0;

    short rowHeight = 0;

    short totalHeight = 0;

    short rowIndex = 0;

    dataBlock = pwn(GlobalContext);
    rowCount = dataBlock.puj (GlobalContext);
    row = qdk;
    rowIndex = 0;
    // For example, rows of 20 and qyk 50 give totals 20, 40 and 60. The loop stops after the third
    // row, so the result is 3.
    while (row < rowCount & totalHeight < qyk)
    {
      rowHeight = plh(rowIndex, __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(qdk), GlobalContext);
      totalHeight = ((short) ((totalHeight + rowHeight) & 0xFFFF));
      row++;
      rowIndex++;
    }

    result = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(row - qdk);

    return result;
  }

  public override bool qbx (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    result = false;
    // Returns qti's pgy only when qxf allows the column and qti is present with pgz true.
    // Otherwise the result is false.
    if (qxf(jjy, GlobalContext))
    {
      if (jxz.jyb[(int) jjy].qtf.qti != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) jjy].qtf.qti.pgz(GlobalContext))
      {
        result = jxz.jyb[(int) jjy].qtf.qti.pgy(GlobalContext);
      }
    }

    return result;
  }

  /// <summary>
  /// Outside running mode, fills the background of every shown cell, line by line, for each column
  /// that jpb shows.
  /// </summary>
  public override void qcj (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short column = 0;

    short rowIndex = 0;

    short line = 0;

    __Generated.visuelembase.ChildSlots cellRect = null;

    long color = 0L;

    short lastLine = 0;

    base.qcj(GlobalContext);
    if (!context.Visuelembase.Commands.IsRunning)
    {
      lastLine = qvq(GlobalContext);
      // This color is passed to grm.poy for every line, together with the line number and whether
      // bff.phi is set.
      color = 4294967295U;
      column = 0;
      for (; !(column > jgq - 1); column++)
      {
        if (jpb(column, GlobalContext))
        {
          rowIndex = 0;
          line = 0;
          for (; !(line > lastLine); line++)
          {
            cellRect = puq(rowIndex, column, GlobalContext);
            // Cells that reach the element bottom or past it are cut back to the bottom of amh.
            if (!(cellRect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y < amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].Y))
            {
              cellRect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y = amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].Y;
              cellRect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].Y = amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].Y;
            }

            ami.GlobalData.ChartMath.rv(cellRect, 0, grm.por(GlobalContext), grm.poy(color, line, !(bff.phi == context.Visuelembase.Constants2.NullObject), GlobalContext), ami, ami.PaintBuffer, GlobalContext);
            rowIndex++;
          }
        }
      }
    }
  }

  /// <summary>
  /// Returns the pixel height of row ua + jap. It is one line when the data block has no alarms,
  /// otherwise the line count from qqz, times pli. For example, 3 lines with pli 20 give 60.
  /// </summary>
  public override short plh (short jap, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short result = 0;

    short lineCount = 0;

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    lineCount = 1;
    if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext))
    {
      lineCount = __Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(context.Visuelemsalarm.qqz(dataBlock, jap, ua, GlobalContext));
    }

    result = ((short) ((lineCount * pli(GlobalContext)) & 0xFFFF));

    return result;
  }

  public override bool pll (short plc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    // Writes the row height that pli returns. The result is false.
    qrz.jgr = plc;

    return result;
  }

  /// <summary>
  /// Gives the pixel height from the first visible row down to row qyc. A negative qwe adds a
  /// partial row of -qwe pixels at the end. When qyc is not below the first visible row, jct is
  /// returned instead.
  /// </summary>
  public virtual int qwo (int qyc, short qwe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    int result = 0;

    short rowIndex = 0;

    short rowHeight = 0;

    short totalHeight = 0;

    int row = 0;

    int lastRow = 0;

    if (qyc > pkm.__getFirstVisibleRow2(GlobalContext))
    {
      if (qwe < 0)
      {
        lastRow = qyc;
      }
      else
      {
        lastRow = qyc - 1;
      }

      rowIndex = 0;
      row = pkm.__getFirstVisibleRow2(GlobalContext);
      // For example, first row 2, qyc 5, row height 20 and jcw.vg -5 give (20 - 5) + 20 + 20 = 55
      // with qwe 0. With qwe -8, row 5 adds 8, for 63.
      for (; !(row > lastRow); row++)
      {
        if (qwe < 0 & row == lastRow)
        {
          rowHeight = ((short) -qwe);
        }
        else
        {
          rowHeight = plh(rowIndex, __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(pkm.__getFirstVisibleRow2(GlobalContext)), GlobalContext);
          if (row == pkm.__getFirstVisibleRow2(GlobalContext))
          {
            rowHeight = ((short) (rowHeight + gox.pnq.jcw.vg));
          }
        }

        totalHeight = ((short) (totalHeight + rowHeight));
        rowIndex++;
      }

      result = totalHeight;
    }
    else
    {
      result = gox.pmb.jct;
    }

    return result;
  }

  /// <summary>
  /// Border size, fixed at one unit each way. ApplyBounds subtracts it twice from the content size,
  /// and jre adds it after the left column and the header.
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuPoint jsm (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.cmpvisuhandler.VisuPoint result = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    result.X = 1;
    result.Y = 1;

    return result;
  }

  public override __Generated.visuelembase.ChildSlots puq (short jap, short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.visuelembase.ChildSlots result = null;

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    // Cell rectangle for row jap of column jjy, using the row height qrz.jgr and the first visible
    // row from pkm.
    result = jxz.jyb[(int) jjy].qtb(jap, qrz.jgr, true, dataBlock, pkm.__getFirstVisibleRow(GlobalContext), GlobalContext);

    return result;
  }

  public override bool qeg (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = qtx.pfl(GlobalContext);

    result = value;

    return result;
  }

  /// <summary>
  /// Counts the columns from jwp on for which jox is true, adding their widths until the total
  /// passes qyl. The column that passes the limit is counted.
  /// </summary>
  public virtual short jpn (short jwp, short qyl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short count = 0;

    short column = 0;

    short columnCount = 0;

    short totalWidth = 0;

    columnCount = jhx(GlobalContext);
    column = jwp;
    // For example, widths 50, 60 and 70 with qyl 100 give 50, then 110, so the count is 2.
    for (; !(column > columnCount - 1); column++)
    {
      if (jox(column, GlobalContext))
      {
        totalWidth = ((short) ((totalWidth + jpk(column, GlobalContext)) & 0xFFFF));
        count++;
        if (totalWidth > qyl)
        {
          break;
        }
      }
    }

    return count;
  }

  /// <summary>
  /// Reports true in every state.
  /// </summary>
  public override bool qcw (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = true;

    result = value;

    return result;
  }

  /// <summary>
  /// Returns the object that SetValuesGeneric stored under its first key, or null if none was
  /// given.
  /// </summary>
  public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall pur (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    PELTELOR.ElreVia.VisuGenerated.IComplexElementCall result = null;

    PELTELOR.ElreVia.VisuGenerated.IComplexElementCall element = null;

    element = prk;

    result = element;

    return result;
  }

  public override void jsi (short jjy, __Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    jxz.jyb[(int) jjy].SetClientData(qo, gox, GlobalContext);
  }

  public override short jtv (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    result = jxz.jyb[(int) jjy].kdg;

    return result;
  }

  /// <summary>
  /// With qyb, the top-left corner of amh and the point one unit right and below it both go through
  /// azu, and the result is their sum from AddPoints. Without qyb, the border is (1,1).
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuPoint jrm (bool qyb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.cmpvisuhandler.VisuPoint result = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    __Generated.cmpvisuhandler.VisuRectangle bounds = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint topLeft = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint nextPoint = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    if (qyb)
    {
      bounds = context.Visuelembase.RegionToRect(amh, GlobalContext);
      topLeft = (__Generated.cmpvisuhandler.VisuPoint) bounds.TopLeft.__getDeepCopy(GlobalContext);
      nextPoint.X = ((short) (bounds.TopLeft.X + 1));
      nextPoint.Y = ((short) (bounds.TopLeft.Y + 1));
      ami.GlobalData.ChartMath.azu (topLeft, GlobalContext);
      ami.GlobalData.ChartMath.azu (nextPoint, GlobalContext);
      result = context.Visuelembase.AddPoints(nextPoint, topLeft, GlobalContext);
    }
    else
    {
      result.X = 1;
      result.Y = 1;
    }

    return result;
  }

  /// <summary>
  /// Leaves scrolled mode. All four slot buffers are released, the element area is invalidated for
  /// redraw, and pml is cleared. When scrolled mode is not on, nothing happens.
  /// </summary>
  public virtual void qwp (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short index = 0;

    __Generated.visuelembase.RenderTarget device = null;

    __Generated.cmpvisuhandler.VisuRectangle rect = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    if (!(gox == context.Visuelembase.Constants2.NullObject) && gox.pnq.pml)
    {
      device = ami.PaintBuffer;
      index = 0;
      // All four slots are released even when fewer were laid out. This uses whatever buffer
      // handle each slot holds.
      for (; !(index > 3); index++)
      {
        device.ReleaseBuffer(gox.pnq.jdh[index].byd, GlobalContext);
        ami.cdc.djk(gox.pnq.jdh[index].byd, GlobalContext);
      }

      rect = qxp(true, GlobalContext);
      ami.GlobalData.Canvas.Invalidate(rect, GlobalContext);
      gox.pnq.pml = false;
      qbw(false, GlobalContext);
    }
  }

  /// <summary>
  /// Gives the body rectangle. The qxp rectangle is moved right past the left column and down past
  /// the header when they are shown, each time adding one border unit. With qyb, the widths go
  /// through auv and auu first.
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuRectangle jre (bool qyb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.cmpvisuhandler.VisuRectangle result = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint border = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    result = qxp(qyb, GlobalContext);
    result.TopLeft = context.Visuelembase.AddPoints(result.TopLeft, jli(qyb, GlobalContext), GlobalContext);
    border = jsm(GlobalContext);
    if (jnj(GlobalContext))
    {
      if (qyb)
      {
        result.TopLeft.X = ((short) (result.TopLeft.X + ami.GlobalData.ChartMath.auv(jmk(GlobalContext), GlobalContext)));
      }
      else
      {
        result.TopLeft.X = ((short) (result.TopLeft.X + jmk(GlobalContext)));
      }

      result.TopLeft.X = ((short) (result.TopLeft.X + border.X));
    }

    if (jlv(GlobalContext))
    {
      if (qyb)
      {
        result.TopLeft.Y = ((short) (result.TopLeft.Y + ami.GlobalData.ChartMath.auu(pli(GlobalContext), GlobalContext)));
      }
      else
      {
        result.TopLeft.Y = ((short) (result.TopLeft.Y + pli(GlobalContext)));
      }

      result.TopLeft.Y = ((short) (result.TopLeft.Y + border.Y));
    }

    return result;
  }

  /// <summary>
  /// Publishes the row pzl to kds as the selected row, with its alarm ID, group and validity. A
  /// negative pzl, a row above the view in row mode, or a missing stub gives ID 0, the __lit3 group
  /// and valid false.
  /// </summary>
  public override void qdn (int pzl, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.__Predefined.__IecString alarmGroup = new __Generated.__Predefined.__IecString();

    int alarmId = 0;

    bool valid = false;

    short rowIndex = 0;

    PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 stub = null;

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    valid = 0 <= pzl;
    if (valid)
    {
      // The stub is looked up relative to the first visible row. For example, pzl 12 with first
      // row 10 uses index 2.
      rowIndex = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(pzl - pkm.__getFirstVisibleRow2(GlobalContext));
      if (pzw(GlobalContext) & rowIndex < 0)
      {
        alarmId = 0;
        alarmGroup.__MOVE(__GlobalContext.__lit3);
        valid = false;
      }
      else
      {
        stub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetAlarmMetaObjectStub(rowIndex, pkm.__getFirstVisibleRow(GlobalContext), GlobalContext);
        if (context.Visuelembase.Constants2.NullObject == (object) stub)
        {
          alarmId = 0;
          alarmGroup.__MOVE(__GlobalContext.__lit3);
          valid = false;
        }
        else
        {
          alarmId = ((int) (stub.GetID(GlobalContext) & 0xFFFF));
          alarmGroup.__MOVE(stub.GetAlarmGroup(GlobalContext));
        }
      }
    }
    else
    {
      alarmId = 0;
      alarmGroup.__MOVE(__GlobalContext.__lit3);
    }

    // kds gets pzl unchanged even when it is marked invalid, so the row number and the valid flag
    // travel separately.
    kds.SetClientData(ami, GlobalContext);
    kds.qtq(alarmGroup, GlobalContext);
    kds.qtp(alarmId, GlobalContext);
    kds.iyf(pzl, GlobalContext);
    kds.iyh(valid, GlobalContext);
  }

  public override bool pyi (short jjy, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    jxz.jyb[(int) jjy].arn(baj, GlobalContext);

    return result;
  }

  public override bool joa (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    result = jxz.jyb[(int) jjy].kdi;

    return result;
  }

  public override char[] qdb (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    char[] result = null;

    result = jxz.jyb[(int) jjy].kdd.kdf;

    return result;
  }

  /// <summary>
  /// The inner offset is (1,1) unless jfa is 8, 9 or 10, in which case it is (0,0).
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuPoint jli (bool qyb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.cmpvisuhandler.VisuPoint result = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    if (!(jfa == 8 | jfa == 9 | jfa == 10))
    {
      result.X = 1;
      result.Y = 1;
    }

    return result;
  }

  public override bool qeh (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = true;

    result = value;

    return result;
  }

  public override bool jox (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    result = jxz.jyb[(int) jjy].kai;

    return result;
  }

  /// <summary>
  /// After the base scroll, the new first row is passed to qtx through pfk when qtx.pfw allows it.
  /// </summary>
  public override void pwv (int qdk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    base.pwv(qdk, GlobalContext);
    if (qtx.pfw (GlobalContext))
    {
      qtx.pfk (qdk, GlobalContext);
    }
  }

  /// <summary>
  /// Runs each cycle while the element is running. It re-finds a recorded alarm, keeps the
  /// selection inside the view after a scroll, and pushes scroll figures to qtx. Then it translates
  /// column captions.
  /// </summary>
  public override void pwo (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short visibleRows = 0;

    int rowCount = 0;

    int selectedRow = 0;

    int lastVisibleRow = 0;

    bool adjusted = false;

    short rowIndex = 0;

    PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator translator = null;

    short column = 0;

    __Generated.__Predefined.__IecString textId = new __Generated.__Predefined.__IecString();

    __Generated.visuelembase.ElementTexts texts = new __Generated.visuelembase.ElementTexts(GlobalContext);

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    if (context.Visuelembase.Commands.IsRunning)
    {
      visibleRows = pzh(GlobalContext);
      // ptc is set by qwk when an alarm ID was recorded. jsn then reselects the row that now holds
      // that ID.
      if (ptc)
      {
        jsn(GlobalContext);
      }

      // The selection is only pulled into view when a row is selected, pkm.ppx differs from the
      // first visible row, and scrolled mode is off.
      if (0 <= qcl(GlobalContext) & !(pkm.ppx(GlobalContext) == pkm.__getFirstVisibleRow2(GlobalContext)) & !(gox.pnq.pml))
      {
        if (kds.iyo(GlobalContext))
        {
          selectedRow = kds.iyn(GlobalContext);
        }
        else
        {
          selectedRow = pkm.ppx(GlobalContext) + qcl(GlobalContext);
        }

        // For example, first row 10 and 5 visible rows allow rows 10 to 14. A selection at 17
        // becomes 14 and counts as adjusted.
        lastVisibleRow = pkm.__getFirstVisibleRow2(GlobalContext) + visibleRows - 1;
        if (selectedRow < pkm.__getFirstVisibleRow2(GlobalContext))
        {
          selectedRow = pkm.__getFirstVisibleRow2(GlobalContext);
          adjusted = true;
        }
        else
        {
          if (lastVisibleRow < selectedRow)
          {
            selectedRow = lastVisibleRow;
            adjusted = true;
          }
        }

        rowIndex = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(selectedRow - pkm.__getFirstVisibleRow2(GlobalContext));
        if (adjusted & ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2) dataBlock).IsValidIndex(rowIndex, pkm.__getFirstVisibleRow(GlobalContext), GlobalContext))
        {
          qdn (selectedRow, GlobalContext);
        }
      }

      if (pkm.ppx(GlobalContext) != pkm.__getFirstVisibleRow2(GlobalContext))
      {
        qtx.pfk(pkm.__getFirstVisibleRow2(GlobalContext), GlobalContext);
      }

      // The row count and visible row count go to qtx each cycle, so its scrolling sees the
      // current table size.
      rowCount = qwi(GlobalContext);
      qtx.pfo(rowCount, GlobalContext);
      qtx.juv(visibleRows, GlobalContext);
      // Caption text ids in kdd.hib are looked up through the translator. A caption that is found
      // replaces kdd.kdf, which qdb returns. An empty id or a missing caption keeps the old text.
      translator = amm.GetTranslator(GlobalContext);
      column = pkm.ppr(GlobalContext);
      for (; !(column > jgq - 1); column++)
      {
        if (jpb(column, GlobalContext))
        {
          textId.__MOVE(jxz.jyb[(int) column].kdd.hib);
          if (0 < __Generated.__Predefined.__IecString.__LEN (textId))
          {
            translator.GetLanguageText((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts) texts, (PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts) null, amm.GetNamespace (GlobalContext), textId.value, (char[]) null, GlobalContext);
            if (!(texts.Caption == context.Visuelembase.Constants2.NullObject))
            {
              jxz.jyb[(int) column].kdd.kdf = texts.Caption;
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Registers the element's area with a batch client and sets the content size and scroll
  /// transform. It re-sends the slots when in scrolled mode. handled is never set true, so the
  /// result is false on every path.
  /// </summary>
  public virtual bool ApplyBounds (__Generated.visuelembase.IElementBatch bki, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool handled = false;

    __Generated.cmpvisuhandler.VisuRectangle rect = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.visuelembase.Dlk transform = new __Generated.visuelembase.Dlk(GlobalContext);

    __Generated.visuelembase.Ceg client = null;

    __Generated.cmpvisuhandler.VisuPoint size = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    __Generated.cmpvisuhandler.VisuRectangle bounds = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint offset = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint border = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    bool savedState = false;

    // When jwd holds or qbq is false, pns becomes -1. qcq and pyg then pass that -1 on to byi and
    // fdp.
    if (context.Visuelembase.jwd(this, GlobalContext) || !qbq(GlobalContext))
    {
      if (!(gox == context.Visuelembase.Constants2.NullObject))
      {
        gox.pnq.pns = -1;
      }

      return handled;
    }
    else
    {
      if (!(gox == context.Visuelembase.Constants2.NullObject))
      {
        rect = qxp(true, GlobalContext);
        if ((client = (object) bki as __Generated.visuelembase.Ceg) != null)
        {
          // pns is the handle that cce returns. -1 stops the setup before the transform is built.
          gox.pnq.pns = client.cce(1L, rect, false, GlobalContext);
          if (gox.pnq.pns == -1)
          {
            return handled;
          }

          // The transform translates by the negated value of pkm.ppp at scale 1.
          transform.bjq = pkm.ppp(GlobalContext);
          transform.bjq.vf = ((short) (transform.bjq.vf * -1));
          transform.bjq.vg = ((short) (transform.bjq.vg * -1));
          transform.bjv = 1.0f;
          bounds = jre(false, GlobalContext);
          border = jrm(false, GlobalContext);
          offset = jli(false, GlobalContext);
          // When gox.pmb.pmd is set, pml is forced true for the qxo call and restored afterwards.
          if (gox.pmb.pmd)
          {
            savedState = gox.pnq.pml;
            gox.pnq.pml = true;
          }

          size = qxo(GlobalContext);
          if (gox.pmb.pmd)
          {
            gox.pnq.pml = savedState;
          }

          // For example, content 400 by 300 with border (1,1) and offset (1,1) gives 397 by 297.
          size.X = ((short) (size.X - 2 * border.X - offset.X));
          size.Y = ((short) (size.Y - 2 * border.Y - offset.Y));
          bki.bjz (bounds, size, transform, GlobalContext);
          jjt(client, GlobalContext);
          // Slots are passed on under the same conditions that qvz and qxd use to lay them out and
          // allocate them.
          if (gox.pnq.pml)
          {
            jsf (client, 0, GlobalContext);
            if (jlv(GlobalContext))
            {
              jsf (client, 1, GlobalContext);
            }

            if (jnj(GlobalContext))
            {
              jsf (client, 2, GlobalContext);
            }

            if (jlv(GlobalContext) & jnj(GlobalContext))
            {
              jsf (client, 3, GlobalContext);
            }
          }
        }
      }

      return handled;
    }
  }

  public override bool jrq (short jjy, short vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    result = jxz.jyb[(int) jjy].jvt(vf, GlobalContext);

    return result;
  }

  /// <summary>
  /// Allocates a new buffer for each slot that qvz laid out and creates it at that slot's size. qym
  /// and qyn are passed through auv and auu and then to cfa for every slot.
  /// </summary>
  public virtual void qxd (short qym, short qyn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short scaledX = 0;

    short scaledY = 0;

    scaledX = ami.GlobalData.ChartMath.auv (qym, GlobalContext);
    scaledY = ami.GlobalData.ChartMath.auu (qyn, GlobalContext);
    gox.pnq.jdh[0].byd = ami.cdc.djj(GlobalContext);
    ami.PaintBuffer.cfa(gox.pnq.jdh[0].byd, gox.pnq.jdh[0].size.vf, gox.pnq.jdh[0].size.vg, 1L, scaledX, scaledY, GlobalContext);
    if (jlv(GlobalContext))
    {
      gox.pnq.jdh[1].byd = ami.cdc.djj(GlobalContext);
      ami.PaintBuffer.cfa(gox.pnq.jdh[1].byd, gox.pnq.jdh[1].size.vf, gox.pnq.jdh[1].size.vg, 1L, scaledX, scaledY, GlobalContext);
    }

    if (jnj(GlobalContext))
    {
      gox.pnq.jdh[2].byd = ami.cdc.djj(GlobalContext);
      ami.PaintBuffer.cfa(gox.pnq.jdh[2].byd, gox.pnq.jdh[2].size.vf, gox.pnq.jdh[2].size.vg, 1L, scaledX, scaledY, GlobalContext);
    }

    if (jlv(GlobalContext) & jnj(GlobalContext))
    {
      gox.pnq.jdh[3].byd = ami.cdc.djj(GlobalContext);
      ami.PaintBuffer.cfa(gox.pnq.jdh[3].byd, gox.pnq.jdh[3].size.vf, gox.pnq.jdh[3].size.vg, 1L, scaledX, scaledY, GlobalContext);
    }
  }

  public override short jja (short jjy, __Generated.visuelembase.ChildSlots qqw, short qqx, short ppd, short jkf, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper qbj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    result = jxz.jyb[(int) jjy].jvx(jlv(GlobalContext), qqw, qqx, ppd, jkf, qbj, GlobalContext);

    return result;
  }

  /// <summary>
  /// Builds a 32-bit checksum over qth, qti and qtj of each shown column from pkm.ppr up to jgq.
  /// qti and qtj count only when their pgz is true. It stays 0 when no column contributes.
  /// </summary>
  public override long pvq (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    long checksum = 0L;

    short column = 0;

    checksum = 0L;
    column = pkm.ppr(GlobalContext);
    for (; !(column > jgq - 1); column++)
    {
      if (jpb(column, GlobalContext))
      {
        if (jxz.jyb[(int) column].qtf.qth != context.Visuelembase.Constants2.NullObject)
        {
          checksum = context.Visuelembase.VisuFctAddChecksum(checksum, jxz.jyb[(int) column].qtf.qth.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
        }

        if (jxz.jyb[(int) column].qtf.qti != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) column].qtf.qti.pgz(GlobalContext))
        {
          checksum = context.Visuelembase.VisuFctAddChecksum(checksum, jxz.jyb[(int) column].qtf.qti.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
        }

        if (jxz.jyb[(int) column].qtf.qtj != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) column].qtf.qtj.pgz(GlobalContext))
        {
          checksum = context.Visuelembase.VisuFctAddChecksum(checksum, jxz.jyb[(int) column].qtf.qtj.cs(GlobalContext), GlobalContext) & 0xFFFFFFFF;
        }
      }
    }

    return checksum;
  }

  /// <summary>
  /// Header height is pli, or 0 in scrolled mode when qrz.kdq is off.
  /// </summary>
  public override short pun (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short result = 0;

    short height = 0;

    height = pli(GlobalContext);
    if (gox != context.Visuelembase.Constants2.NullObject && gox.pnq.pml & !qrz.kdq)
    {
      height = 0;
    }

    result = height;

    return result;
  }

  /// <summary>
  /// Moves the scroll position by a delta, keeping each coordinate at least 0. Then it re-derives
  /// the first row and column through qhi, between qbw(true) and qbw(false).
  /// </summary>
  public virtual void qxe (__Generated.cmpvisuhandler.VisuPoint glc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    glc = (__Generated.cmpvisuhandler.VisuPoint) glc.__getDeepCopy(GlobalContext);
    if (!(gox == context.Visuelembase.Constants2.NullObject))
    {
      // For example, jct 10 with a delta Y of -25 gives max(0, -15) = 0.
      gox.pmb.jcs = System.Math.Max(0, gox.pmb.jcs + glc.X);
      gox.pmb.jct = System.Math.Max(0, gox.pmb.jct + glc.Y);
      pkm.ppj(GlobalContext);
      qbw(true, GlobalContext);
      qhi(gox.pmb.jcs, gox.pmb.jct, GlobalContext);
      pkm.pqg(gox.pnl, qdm(GlobalContext), GlobalContext);
      qbw(false, GlobalContext);
    }
  }

  public override bool pyh (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = qtx.pfm(GlobalContext);

    result = value;

    return result;
  }

  /// <summary>
  /// Left column width is qrz.kdr, or 0 in scrolled mode when qrz.kdp is off.
  /// </summary>
  public override short jmk (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    short width = 0;

    width = qrz.kdr;
    if (gox.pnq.pml & !qrz.kdp)
    {
      width = 0;
    }

    result = width;

    return result;
  }

  /// <summary>
  /// Undoes eha. The transform saved in gox.pnq.jdf is set back, then ps and bzh are called with
  /// the clip rectangle from jnn.
  /// </summary>
  public virtual void eiw (__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.cmpvisuhandler.VisuRectangle rect = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    if (!(gox == context.Visuelembase.Constants2.NullObject) && gox.pnq.pml)
    {
      ami.GlobalData.ChartMath.ss(gox.pnq.jdf, GlobalContext);
      rect = jnn(GlobalContext);
      qp.ps(rect, GlobalContext);
      ami.GlobalData.ChartMath.bzh(GlobalContext);
    }
  }

  /// <summary>
  /// A column counts as active when its qth is missing or its bpq is false. Otherwise qth's
  /// GetValue decides.
  /// </summary>
  public virtual bool qxf (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    result = false;
    if (jxz.jyb[(int) jjy].qtf.qth != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) jjy].qtf.qth.bpq(GlobalContext))
    {
      if (jxz.jyb[(int) jjy].qtf.qth.GetValue(GlobalContext))
      {
        result = true;
      }
    }
    else
    {
      result = true;
    }

    return result;
  }

  public override void alb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }

  /// <summary>
  /// Row mode needs the running state, qtx.pfn and qxl. Because of &amp;&amp;, qxl and its element
  /// calls run only when pfn is true.
  /// </summary>
  public override bool pzw (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    bool value = false;

    if (context.Visuelembase.Commands.IsRunning)
    {
      value = qtx.pfn(GlobalContext) && qxl(GlobalContext);
    }

    result = value;

    return result;
  }

  public override void qgs (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    qtx.SetClientData(ami, GlobalContext);
    qtx.pft(GlobalContext);
  }

  public virtual void jjt (__Generated.visuelembase.Ceg qwz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    qwz.ceh(jre(true, GlobalContext), false, GlobalContext);
  }

  public override __Generated.visuelembase.ChildSlots qef (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.visuelembase.ChildSlots result = new __Generated.visuelembase.ChildSlots(GlobalContext);

    result = (__Generated.visuelembase.ChildSlots) jxz.jyb[(int) jjy].qsv(GlobalContext).__getDeepCopy(GlobalContext);

    return result;
  }

  public override short jhx (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    short value = 0;

    value = jxz.hhy;

    result = value;

    return result;
  }

  /// <summary>
  /// Converts pixel position jwn into a first column and offset through qer, and jxf into a first
  /// row and offset through pve. It then stores them in pkm and through plg and pln.
  /// </summary>
  public override void qhi (int jwn, int jxf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short first = 0;

    short offset = 0;

    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnOffsetWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
    qer (jwn, columnWrapper, columnOffsetWrapper, GlobalContext);
    first = columnWrapper.value;
    offset = columnOffsetWrapper.value;
    pkm.pqb (first, GlobalContext);
    plg (offset, GlobalContext);
    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowOffsetWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
    pve (jxf, rowWrapper, rowOffsetWrapper, GlobalContext);
    first = rowWrapper.value;
    offset = rowOffsetWrapper.value;
    pkm.__setFirstVisibleRow2(first, GlobalContext);
    pln (offset, GlobalContext);
  }

  public override void qdz (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    qtx.SetClientData(ami, GlobalContext);
    qtx.pfv (GlobalContext);
  }

  public override bool pzx (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    result = false;
    if (qxf(jjy, GlobalContext))
    {
      if (jxz.jyb[(int) jjy].qtf.qtj != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) jjy].qtf.qtj.pgz(GlobalContext))
      {
        result = jxz.jyb[(int) jjy].qtf.qtj.pgy(GlobalContext);
      }
    }

    return result;
  }

  /// <summary>
  /// Total content height, the sum of plh for every row. It is 0 when the data block has no alarms.
  /// </summary>
  public override int plj (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    int result = 0;

    short lastRow = 0;

    short row = 0;

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext))
    {
      lastRow = ((short) (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetCountRows(GlobalContext) - 1));
      row = 0;
      for (; !(row > lastRow); row++)
      {
        result = result + plh(row, 0, GlobalContext);
      }
    }

    return result;
  }

  public virtual __Generated.visuelembase.ChildSlots qxg (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.visuelembase.ChildSlots result = new __Generated.visuelembase.ChildSlots(GlobalContext);

    // Returns a deep copy of the column's qsv, so changes made by the caller do not reach the
    // column.
    result = (__Generated.visuelembase.ChildSlots) jxz.jyb[(int) jjy].qsv(GlobalContext).__getDeepCopy(GlobalContext);

    return result;
  }

  public override bool pzp (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = kds.ixx;

    result = value;

    return result;
  }

  public override bool jud (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    bool value = false;

    // True while jxz.jyb is not the null object.
    value = jxz.jyb != context.Visuelembase.Constants2.NullObject;

    result = value;

    return result;
  }

  public override bool arn (bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    return result;
  }

  /// <summary>
  /// Given scroll position qyd, visible size qyf and point qyg, the range runs from qyd - (qyf -
  /// qyg), floored at 0, to qyg + qyd, capped at qye.
  /// </summary>
  public virtual void qxi (int qyd, int qye, short qyf, short qyg, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper qwb, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper qwd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short difference = 0;

    difference = ((short) (qyf - qyg));
    // For example, qyd 50, qyf 100 and qyg 30 give first max(0, 50 - 70) = 0 and last min(qye,
    // 80).
    qwb.value = System.Math.Max((short) 0, (short) (__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(qyd) - difference));
    qwd.value = System.Math.Min(qye, qyg + __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(qyd));
  }

  /// <summary>
  /// Asks prk once whether row mode is available and caches the answer. A first reply of 0 means
  /// yes. A reply of 1 triggers a second call whose pil gives the answer. Any other reply leaves
  /// qry false, so the next call asks again.
  /// </summary>
  public virtual bool qxl (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    if (!(qry))
    {
      bff.jam = context.Visuelemsalarm.Nxs.piw;
      prk.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this, amm, (object) bff, GlobalContext);
      if (bff.pii == 0)
      {
        qrx = true;
        qry = true;
      }
      else
      if (bff.pii == 1)
      {
        bff.jam = context.Visuelemsalarm.Nxs.pix;
        prk.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this, amm, (object) bff, GlobalContext);
        qrx = bff.pil;
        qry = true;
      }
    }

    result = qrx;

    return result;
  }

  public override void jno (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    jxz.jyb[(int) jjy].Initialize(GlobalContext);
  }

  public override long jlj (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    long result = 0L;

    long color = 0L;

    color = kds.ixp & 0xFFFFFFFF;

    result = color & 0xFFFFFFFF;

    return result;
  }

  /// <summary>
  /// Passes the event through the gesture helper. When the helper reports a move (dhx), scrolled
  /// mode is left and the scroll is moved by the negated touch delta. The result is false on every
  /// path.
  /// </summary>
  public virtual bool qxm (__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    __Generated.visuelembase.Dhj gesture = new __Generated.visuelembase.Dhj(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint delta = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    gesture.ahn = ami.GlobalData.ahn;
    gesture.cvz = bls;
    gesture.alb(GlobalContext);
    bls = gesture.cvz;
    if (gesture.dhx)
    {
      delta = context.Visuelembase.TouchMoveToElementUnits(gesture, ami.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
      // The delta is negated so the content moves with the finger. For example, a move of +15 in Y
      // lowers jct by 15.
      delta.X = ((short) (-delta.X));
      delta.Y = ((short) (-delta.Y));
      qwp (GlobalContext);
      qxe (delta, GlobalContext);
      ami.GlobalData.dli.bkg(GlobalContext);
    }

    return result;
  }

  /// <summary>
  /// Returns the color passed in, kept to 32 bits. When qxf allows the column and qtj is present
  /// with pgz true, qtj's alb may rewrite the color first.
  /// </summary>
  public override long qbh (short jjy, long ijv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    long result = 0L;

    long color = 0L;

    result = ijv & 0xFFFFFFFF;
    if (qxf(jjy, GlobalContext))
    {
      if (jxz.jyb[(int) jjy].qtf.qtj != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) jjy].qtf.qtj.pgz(GlobalContext))
      {
        color = ijv & 0xFFFFFFFF;
        jxz.jyb[(int) jjy].qtf.qtj.eh = color;
        jxz.jyb[(int) jjy].qtf.qtj.alb(GlobalContext);
        color = jxz.jyb[(int) jjy].qtf.qtj.eh;
        result = color & 0xFFFFFFFF;
      }
    }

    return result;
  }

  public override bool pzg (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = true;

    result = value;

    return result;
  }

  public override bool pxz (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = qrz.qsb;

    result = value;

    return result;
  }

  /// <summary>
  /// Starts drawing into a slot in scrolled mode. It saves the current transform in jdf and clips
  /// to jnn with that transform at the origin. It then applies the same transform moved by (vf,
  /// vg).
  /// </summary>
  public virtual void eha (__Generated.visuelembase.RenderTarget qp, short vf, short vg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.visuelembase.Ddv transform = new __Generated.visuelembase.Ddv(GlobalContext);

    __Generated.cmpvisuhandler.VisuRectangle rect = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    if (!(gox == context.Visuelembase.Constants2.NullObject) && gox.pnq.pml)
    {
      gox.pnq.jdf = ami.GlobalData.ChartMath.rw(GlobalContext);
      transform.deq(0.0f, 0.0f, (float) gox.pnq.jdf.ddz, (float) gox.pnq.jdf.dea, (float) gox.pnq.jdf.deb, (float) gox.pnq.jdf.dec, GlobalContext);
      ami.GlobalData.ChartMath.ss(transform, GlobalContext);
      rect = jnn(GlobalContext);
      qp.of(rect, GlobalContext);
      ami.GlobalData.ChartMath.OpenRendererClip(rect, GlobalContext);
      transform.deq(vf, vg, (float) gox.pnq.jdf.ddz, (float) gox.pnq.jdf.dea, (float) gox.pnq.jdf.deb, (float) gox.pnq.jdf.dec, GlobalContext);
      ami.GlobalData.ChartMath.ss(transform, GlobalContext);
    }
  }

  /// <summary>
  /// Handles touch input while Pqh.pqv is off and the client scrolls by touch. An active gesture
  /// goes to qxm. A press inside the element enters scrolled mode through qwh, and a bvg event
  /// while in scrolled mode leaves it through qwp.
  /// </summary>
  public override bool pyg (__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool handled = false;

    __Generated.cmpvisuhandler.VisuRectangle bounds = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint position = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    if (!context.Visuelemsalarm.Pqh.pqv)
    {
      if (context.Visuelembase.IsMultiTouchEnabled(GlobalContext) & context.Visuelembase.ClientScrollsByTouch(ami, GlobalContext))
      {
        __Generated.cmpvisuhandler.VisuEvent checkedEvent = vk;
        bool gestureActive = context.Visuelembase.fdp(gox.pnq.pns, checkedEvent, GlobalContext);
        if (gestureActive)
        {
          __Generated.cmpvisuhandler.VisuEvent gestureEvent = vk;
          qxm(gestureEvent, GlobalContext);
          handled = true;
          return handled;
        }

        // Only bvf and bvg events are looked at further. The position is taken from vk.Flags and
        // mapped with sy before the bounds test.
        if (!handled & (vk.Source == context.Cmpvisuhandler.EventKind.bvf | vk.Source == context.Cmpvisuhandler.EventKind.bvg))
        {
          bounds = context.Visuelembase.RegionToRect(amh, GlobalContext);
          position = context.Visuelembase.diz(vk.Flags, GlobalContext);
          position = ami.GlobalData.ChartMath.sy(position, GlobalContext);
          if (context.Visuelembase.IsPointInRect(position, bounds, GlobalContext) & vk.Source == context.Cmpvisuhandler.EventKind.bvf)
          {
            handled = qwh(position, GlobalContext);
          }
          else
          {
            if (gox.pnq.pml & vk.Source == context.Cmpvisuhandler.EventKind.bvg)
            {
              qwp (GlobalContext);
            }
          }
        }
      }
    }

    return handled;
  }

  /// <summary>
  /// Same as qbh, but uses the column's qti in place of qtj.
  /// </summary>
  public override long pyf (short jjy, long ijv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    long result = 0L;

    long color = 0L;

    result = ijv & 0xFFFFFFFF;
    if (qxf(jjy, GlobalContext))
    {
      if (jxz.jyb[(int) jjy].qtf.qti != context.Visuelembase.Constants2.NullObject && jxz.jyb[(int) jjy].qtf.qti.pgz(GlobalContext))
      {
        color = ijv & 0xFFFFFFFF;
        jxz.jyb[(int) jjy].qtf.qti.eh = color;
        jxz.jyb[(int) jjy].qtf.qti.alb(GlobalContext);
        color = jxz.jyb[(int) jjy].qtf.qti.eh;
        result = color & 0xFFFFFFFF;
      }
    }

    return result;
  }

  /// <summary>
  /// Clip rectangle built from the corners of re applied to qcr. Both corners are deep-copied, so
  /// the rectangle owns them.
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuRectangle jnn (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.cmpvisuhandler.VisuRectangle result = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.visuelembase.ChildSlots rect = new __Generated.visuelembase.ChildSlots(GlobalContext);

    rect = ami.GlobalData.ChartMath.re(qcr(GlobalContext), GlobalContext);
    result.BottomRight = (__Generated.cmpvisuhandler.VisuPoint) rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
    result.TopLeft = (__Generated.cmpvisuhandler.VisuPoint) rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);

    return result;
  }

  /// <summary>
  /// Opens slot qhp for drawing: it clears buffers, selects the slot buffer with byg, and calls
  /// eha. The shift is the jli offset plus amg, so element coordinates land at the slot's origin.
  /// </summary>
  public override void puo (__Generated.visuelembase.RenderTarget qp, short qhp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.cmpvisuhandler.VisuPoint offset = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    if (!(qp == context.Visuelembase.Constants2.NullObject) & !(gox == context.Visuelembase.Constants2.NullObject) && gox.pnq.pml)
    {
      ami.GlobalData.ChartMath.ClearBuffers(GlobalContext);
      qp.byg(gox.pnq.jdh[qhp].byd, GlobalContext);
      offset = jli(true, GlobalContext);
      eha(qp, ((short) (-(offset.X + ami.GlobalData.ChartMath.auv(amg.vf, GlobalContext)))), ((short) (-(offset.Y + ami.GlobalData.ChartMath.auu(amg.vg, GlobalContext)))), GlobalContext);
    }
  }

  /// <summary>
  /// Full content size. Width is the sum of all jhx column widths, counting columns jox hides.
  /// Height is plj.
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuPoint qxo (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __Generated.cmpvisuhandler.VisuPoint result = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    short column = 0;

    column = 0;
    for (; !(column > jhx(GlobalContext) - 1); column++)
    {
      result.X = ((short) (result.X + jpk(column, GlobalContext)));
    }

    result.Y = __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(plj(GlobalContext));

    return result;
  }

  public override bool qdt (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = true;

    result = value;

    return result;
  }

  public override short qej (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    result = jxz.jyb[(int) jjy].prl;

    return result;
  }

  public override short pli (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    short value = 0;

    value = qrz.jgr;

    result = value;

    return result;
  }

  public override short plf (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    short value = 0;

    value = qrz.jgs;

    result = value;

    return result;
  }

  /// <summary>
  /// Inner rectangle of amh, passed through sx when qyb is set. The top-left moves in by border
  /// plus offset and the bottom-right moves in by the border.
  /// </summary>
  public virtual __Generated.cmpvisuhandler.VisuRectangle qxp (bool qyb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.cmpvisuhandler.VisuRectangle result = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.cmpvisuhandler.VisuRectangle rect = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint border = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    __Generated.cmpvisuhandler.VisuPoint offset = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);

    rect = context.Visuelembase.RegionToRect(amh, GlobalContext);
    if (qyb)
    {
      ami.GlobalData.ChartMath.sx (rect, GlobalContext);
    }

    border = jrm(qyb, GlobalContext);
    offset = jli(qyb, GlobalContext);
    // For example, (10,10)-(110,60) with border (1,1) and offset (1,1) gives (12,12)-(109,59).
    rect.TopLeft.X = ((short) (rect.TopLeft.X + border.X + offset.X));
    rect.TopLeft.Y = ((short) (rect.TopLeft.Y + border.Y + offset.Y));
    rect.BottomRight.X = ((short) (rect.BottomRight.X - border.X));
    rect.BottomRight.Y = ((short) (rect.BottomRight.Y - border.Y));
    result = (__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);

    return result;
  }

  /// <summary>
  /// Outside row mode, finds the row whose stub ID equals ptb and selects it. If none matches and
  /// kds.qts holds, it selects row qcl, or rowCount when qcl is not below it. When the data block
  /// is missing, rowCount stays 0 and only that fallback runs.
  /// </summary>
  public virtual void jsn (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short row = 0;

    short rowCount = 0;

    PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 stub = null;

    Pui dataBlock = null;

    dataBlock = pwn(GlobalContext);
    if (!pzw(GlobalContext))
    {
      if (dataBlock != context.Visuelembase.Constants2.NullObject)
      {
        rowCount = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetCountRows(GlobalContext);
      }

      row = 0;
      for (; !(row > rowCount - 1); row++)
      {
        stub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).GetAlarmMetaObjectStub(row, (short) 0, GlobalContext);
        if (ptb == stub.GetID(GlobalContext))
        {
          qdn (row, GlobalContext);
          pzv (row, GlobalContext);
          return;
        }
      }

      if (kds.qts(GlobalContext))
      {
        if (rowCount > qcl(GlobalContext))
        {
          qdn (qcl(GlobalContext), GlobalContext);
        }
        else
        {
          qdn (rowCount, GlobalContext);
        }
      }
    }
  }

  public override void jpx (short jjy, bool baq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    jxz.jyb[(int) jjy].qsw(baq, GlobalContext);
  }

  public override short jpk (short jjy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short result = 0;

    result = jxz.jyb[(int) jjy].bye;

    return result;
  }

  /// <summary>
  /// Runs each cycle while the element is running. It keeps the selected row valid and in view,
  /// decides whether scrolling is needed, and pushes the visible range and sort settings to qtx.
  /// </summary>
  public override void pzi (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    short visibleRows = 0;

    int rowCount = 0;

    int selectedRow = 0;

    int scrollTarget = 0;

    bool selectionChanged = false;

    bool outsideView = false;

    short rowIndex = 0;

    int lastRowIndex = 0;

    short sortColumn = 0;

    gox.plz = false;
    if (context.Visuelembase.Commands.IsRunning)
    {
      rowCount = qwi(GlobalContext);
      visibleRows = pzh(GlobalContext);
      // An empty table clears the selection with -1 and returns before any scrolling or sorting.
      if (0 == rowCount)
      {
        pzv(-1, GlobalContext);
        qdn (-1, GlobalContext);
        return;
      }

      // If the last known selection now lies past the end of the data, the last row is selected
      // instead.
      if (!(0 > gox.lld.plw))
      {
        rowIndex = ((short) (gox.lld.plw - __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(pkm.ppx(GlobalContext))));
        lastRowIndex = rowCount - pkm.__getFirstVisibleRow2(GlobalContext) - 1;
        if (lastRowIndex < __Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(rowIndex))
        {
          pzv (__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(rowCount - 1), GlobalContext);
          if (kds.qts(GlobalContext))
          {
            qdn (rowCount - 1, GlobalContext);
          }
        }
      }

      // In scrolled mode the selection is left alone. Otherwise the first applicable source wins:
      // a changed row from kds, a pending gox.pmi row, or a changed qcl.
      if (!gox.pnq.pml)
      {
        if (kds.iyo(GlobalContext))
        {
          gox.ply = kds.iyn(GlobalContext);
          if (!(gox.lld.ply == gox.ply))
          {
            selectedRow = gox.ply;
            selectionChanged = true;
          }
        }

        if (!selectionChanged)
        {
          if (gox.pmi)
          {
            selectedRow = pkm.__getFirstVisibleRow2(GlobalContext) + gox.pmh;
            selectionChanged = true;
          }
        }

        if (!selectionChanged)
        {
          if (!kds.iyo(GlobalContext))
          {
            if (!(gox.lld.plw == qcl(GlobalContext)))
            {
              selectedRow = pkm.__getFirstVisibleRow2(GlobalContext) + __Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(qcl(GlobalContext));
              selectionChanged = true;
            }
          }
        }

        if (selectionChanged)
        {
          // In row mode, a selection outside the view only sets gox.plz. The selection itself is
          // not published, so it does not jump.
          if (0 <= selectedRow & selectedRow < rowCount)
          {
            if (pzw(GlobalContext))
            {
              if (selectedRow < pkm.__getFirstVisibleRow2(GlobalContext))
              {
                gox.plz = true;
              }
              else
              {
                if (!(pkm.__getFirstVisibleRow2(GlobalContext) + visibleRows > selectedRow))
                {
                  gox.plz = true;
                }
              }
            }

            if (gox.pmb.pmd)
            {
              // When the top row is partly scrolled away (jcw.vg below 0), one more row is counted
              // as visible.
              if (gox.pnq.jcw.vg < 0)
              {
                visibleRows++;
              }
            }

            // Scrolls so the row is visible without passing the end. For example, 50 rows with 10
            // visible: row 45 gives pwv(40), and row 12 gives pwv(12).
            outsideView = !(pkm.__getFirstVisibleRow2(GlobalContext) <= selectedRow & selectedRow < pkm.__getFirstVisibleRow2(GlobalContext) + visibleRows);
            if (outsideView)
            {
              scrollTarget = rowCount - visibleRows;
              if (!(scrollTarget > selectedRow))
              {
                pwv (scrollTarget, GlobalContext);
              }
              else
              {
                pwv (selectedRow, GlobalContext);
              }

              if (qtx.pfw (GlobalContext))
              {
                qtx.pfk (pkm.__getFirstVisibleRow2(GlobalContext), GlobalContext);
              }
            }
          }
          else
          {
            selectedRow = -1;
          }

          // pmh is recorded from the first visible row plus the selected row after any scroll.
          if (!gox.plz)
          {
            pzv(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(selectedRow), GlobalContext);
            qdn (selectedRow, GlobalContext);
            gox.pmh = pkm.__getFirstVisibleRow2(GlobalContext) + selectedRow;
          }
        }
      }

      // Passes the last visible row to pkm.pqa, capped at the last row. For example, first row 40,
      // 10 visible and 45 rows give 44.
      if (qtx.pfw (GlobalContext) && !(gox.pnq.pml))
      {
        pkm.pqa(System.Math.Min(rowCount - 1, pkm.__getFirstVisibleRow2(GlobalContext) + __Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(visibleRows)), GlobalContext);
      }

      // A pending gox.plt pushes the stored sort column and order to qtx once. Otherwise qtx's
      // requests update plr (when pzz accepts the column) and pls.
      if (gox.plt)
      {
        qtx.pfr(gox.plr, GlobalContext);
        qtx.pfh(gox.pls, GlobalContext);
        gox.plt = false;
      }
      else
      {
        if (qtx.pfi(GlobalContext))
        {
          sortColumn = qtx.pfq(GlobalContext);
          if (pzz(sortColumn, GlobalContext))
          {
            gox.plr = sortColumn;
            pzy(GlobalContext);
          }
        }

        if (qtx.pfp(GlobalContext))
        {
          gox.pls = qtx.pfx(GlobalContext);
        }

        // plu is set when the sort column is unchanged but the order changed since the last cycle.
        gox.plu = gox.plr == gox.lld.plr & !(gox.pls == gox.lld.pls);
      }

      PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper orderWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
      context.Visuelemsalarm.qyp(gox.plr, orderWrapper, GlobalContext);
    }
  }

  public override bool pye (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool result = false;

    bool value = false;

    value = qtx.pfj(GlobalContext);

    result = value;

    return result;
  }

  /// <summary>
  /// Draws the corner header cell into slot 3 when both header and left column are shown. Outside
  /// running mode, it draws the row-number strip left of the first column with one numbered cell
  /// per line.
  /// </summary>
  public override void pze (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    __Generated.visuelembase.ChildSlots cellRect = null;

    __Generated.visuelembase.ChildSlots rect = new __Generated.visuelembase.ChildSlots(GlobalContext);

    short rowIndex = 0;

    short line = 0;

    __Generated.__Predefined.__IecString lineText = new __Generated.__Predefined.__IecString(10);
    __Generated.stringutils.Ndu textConverter = new __Generated.stringutils.Ndu(0, pra, GlobalContext);
    char[] textBuffer = __Generated.__Predefined.__ArrayCopy.__CREATE_24(new int[] { 161 }, GlobalContext);
    short lastLine = 0;
    __Generated.visuelembase.FrameColorSet style = new __Generated.visuelembase.FrameColorSet(GlobalContext);

    __Generated.visuelembase.FilledColorScheme fill = new __Generated.visuelembase.FilledColorScheme(GlobalContext);

    __Generated.visuelembase.ElementLook fillStyle = new __Generated.visuelembase.ElementLook(GlobalContext);

    __Generated.visuelembase.RenderTarget device = null;

    short headerWidth = 0;

    short bufferSize = 160;

    base.pze(GlobalContext);
    // The corner cell runs plm wide and pli high from one unit inside the top-left of amh. It is
    // drawn between puo and qcq for slot 3.
    if (jlv(GlobalContext) & jnj(GlobalContext))
    {
      device = ami.PaintBuffer;
      puo (device, 3, GlobalContext);
      headerWidth = plm(GlobalContext);
      cellRect = puq(0, 0, GlobalContext);
      rect = (__Generated.visuelembase.ChildSlots) cellRect.__getDeepCopy(GlobalContext);
      rect.Items[(int) context.Visuelembase.Constants2.CornerTopRight].X = ((short) (rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].X + headerWidth));
      rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].X = ((short) (rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].X + headerWidth));
      rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].X = ((short) (amh.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].X + 1));
      rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].X = rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].X;
      rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].Y = ((short) (amh.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].Y + 1));
      rect.Items[(int) context.Visuelembase.Constants2.CornerTopRight].Y = rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].Y;
      rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].Y = ((short) (rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].Y + pli(GlobalContext)));
      rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y = rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].Y;
      context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, false, true, false, true, ami, grm.gvc(GlobalContext), false, GlobalContext);
      qcq(device, 3, GlobalContext);
    }

    if (!context.Visuelembase.Commands.IsRunning)
    {
      // The converter buffer holds 160 characters plus one, matching the 161 elements created
      // above.
      textConverter.dxu(textBuffer, __Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) (bufferSize + 1)), pra, GlobalContext);
      lastLine = qvq(GlobalContext);
      rowIndex = 0;
      line = 0;
      for (; !(line > lastLine); line++)
      {
        cellRect = puq(rowIndex, 0, GlobalContext);
        rect = (__Generated.visuelembase.ChildSlots) cellRect.__getDeepCopy(GlobalContext);
        rect.Items[(int) context.Visuelembase.Constants2.CornerTopRight].X = rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].X;
        rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].X = rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].X;
        rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].X = ((short) (amh.ahu[(int) context.Visuelembase.Constants2.CornerTopLeft].X + 1));
        rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].X = rect.Items[(int) context.Visuelembase.Constants2.CornerTopLeft].X;
        rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].Y = ((short) (rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].Y + 1));
        rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y = ((short) (rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y + 1));
        if (!(rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y < amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].Y))
        {
          rect.Items[(int) context.Visuelembase.Constants2.CornerBottomRight].Y = amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].Y;
          rect.Items[(int) context.Visuelembase.Constants2.CornerBottomLeft].Y = amh.ahu[(int) context.Visuelembase.Constants2.CornerBottomRight].Y;
        }

        style = (__Generated.visuelembase.FrameColorSet) grm.gvc(GlobalContext).__getDeepCopy(GlobalContext);
        // With jfa 8, the frame color is swapped for the secondary color of the line's fill
        // scheme. With jfa 9 or 10, the cell is filled through rv instead of a framed draw.
        if (jfa == 8)
        {
          fill = grm.poy(style.tw, line, !(bff.phi == context.Visuelembase.Constants2.NullObject), GlobalContext);
          style.tw = fill.SecondaryColor & 0xFFFFFFFF;
        }

        if (jfa == 9 | jfa == 10)
        {
          fill = grm.poy(style.tw, line, !(bff.phi == context.Visuelembase.Constants2.NullObject), GlobalContext);
          ami.GlobalData.ChartMath.rv(rect, 0, fillStyle, fill, ami, ami.PaintBuffer, GlobalContext);
        }
        else
        {
          context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, false, true, false, true, ami, style, false, GlobalContext);
        }

        lineText.__MOVE(__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(line));
        textConverter.FromString (lineText.GetString(), GlobalContext);
        ami.GlobalData.ChartMath.DrawText(rect, fyg.rg, textConverter.lfr, pra == 17, 5, ami, ami.PaintBuffer, GlobalContext);
        rowIndex++;
      }
    }
  }

  /// <summary>
  /// Because of ||, IsMultiTouchEnabled is consulted only when ami is present and its
  /// GlobalData.dle is true.
  /// </summary>
  public override bool jsc (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext) (object) GlobalContext;
    bool result = false;

    bool value = false;

    // True when ami is missing, ami.GlobalData.dle is false, or Cdz is false. Pqh.pqv forces true in
    // every case.
    value = !(ami != context.Visuelembase.Constants2.NullObject && ami.GlobalData.dle) || !context.Visuelembase.IsMultiTouchEnabled(GlobalContext);
    if (context.Visuelemsalarm.Pqh.pqv)
    {
      value = true;
    }

    result = value;

    return result;
  }
}
}
