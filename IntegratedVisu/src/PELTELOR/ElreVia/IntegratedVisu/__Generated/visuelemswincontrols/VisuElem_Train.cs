/*
 * Configures one column of a cell grid and styles the column's cells. The constructor calls arm,
 * which resets every field through __init. The column then fills per-cell Inv objects through nnh
 * and nms, taking colors, text style, captions and the text variable from its own settings and
 * from the selection state that nof reads off nkn. Cells come from nme, which prefers the array of
 * the attached Mtp when its mtq flag is set and otherwise uses the column's own nma; nog picks the
 * matching count the same way. SetValueGeneric and GetValueGeneric expose a fixed set of lowercase
 * string keys over the same fields. __getDeepCopy builds a fresh instance and fills it through
 * __MOVE.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  public class Ots : Njo, IGenericSetterProvider, IGenericGetterProvider
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad ott;
    /// <summary>
    /// Optional cell source, set through nng. nme and nog use its mtr and mts instead of nma and
    /// nmb only when it is not Constants2.NullObject and its mtq flag is true.
    /// </summary>
    public Mtp @not;
    /// <summary>
    /// Style for selected rows in nnh, used only when it is not Constants2.NullObject; set through
    /// otv.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle otp;
    public Nov nou;
    /// <summary>
    /// Written into the ahz of each cell's chosen text style by nnh and returned by nhq; __init
    /// starts it at 1.
    /// </summary>
    public short nox;
    /// <summary>
    /// Returned by nne and keyed as "usetemplate" in the generic accessors.
    /// </summary>
    public bool noy;
    /// <summary>
    /// Handed to ckz of each cell's text variable in both nnh and nms.
    /// </summary>
    public __IecString otu;
    public Ots(IGlobalContext GlobalContext)
      : base(GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      // arm runs __init, so the fields below exist before the constructor returns; __MOVE depends
      // on otu already being an instance.
      this.arm(false, false, GlobalContext);
    } // End Procedure [Constructor]

    public override void __init(IGlobalContext GlobalContext)
    {
      // Base fields are reset before this column's own fields.
      base.__init(GlobalContext);
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      this.ott = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad(GlobalContext);
      this.@not = null;
      this.otp = null;
      this.nou = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Nov(GlobalContext);
      this.nox = (short)(1);
      this.noy = false;
      this.otu = new __IecString();
    } // End Procedure [__init]

    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ots copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ots(GlobalContext);
      // __MOVE fills the new instance, so members cloned there are independent of this object,
      // while reference-assigned members such as @not and otp are shared.
      copy.__MOVE(this, GlobalContext);
      return copy;
    } // End Procedure [__getDeepCopy]

    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // Throws InvalidCastException when obj is not an Ots.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ots source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Ots)(obj);
      // Plain values are assigned, members with __getDeepCopy are cloned, and njp, njq, njt, nju,
      // njv, nls and otu are copied into the instances this object already holds through their own
      // __MOVE, so those targets must not be null.
      this.nkd = source.nkd;
      this.nke = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.nke.__getDeepCopy(GlobalContext));
      this.nkf = source.nkf;
      this.nkg = source.nkg;
      this.lil = source.lil;
      this.mgf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.mgf.__getDeepCopy(GlobalContext));
      this.nkh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Kif)(source.nkh.__getDeepCopy(GlobalContext));
      this.nki = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(source.nki.__getDeepCopy(GlobalContext));
      this.amm = source.amm;
      this.ami = source.ami;
      this.amk = source.amk;
      this.nkj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.nkj.__getDeepCopy(GlobalContext));
      this.nkk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(source.nkk.__getDeepCopy(GlobalContext));
      this.kil = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.kil.__getDeepCopy(GlobalContext));
      this.mjg = source.mjg;
      this.moo = source.moo;
      this.nkl = source.nkl;
      this.nkm = source.nkm;
      this.nkn = source.nkn;
      this.nko = source.nko;
      this.nkp = source.nkp;
      this.nkq = source.nkq;
      this.nkr = source.nkr;
      this.nks = source.nks;
      this.nkt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(source.nkt.__getDeepCopy(GlobalContext));
      this.mjm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.mjm.__getDeepCopy(GlobalContext));
      this.nku = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.nku.__getDeepCopy(GlobalContext));
      this.nkv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.nkv.__getDeepCopy(GlobalContext));
      this.nla = source.nla;
      this.njp.__MOVE(source.njp);
      this.njq.__MOVE(source.njq);
      this.njr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(source.njr.__getDeepCopy(GlobalContext));
      this.njs = source.njs;
      this.njt.__MOVE(source.njt);
      this.nju.__MOVE(source.nju);
      this.njv.__MOVE(source.njv);
      this.nls.__MOVE(source.nls);
      this.bye = source.bye;
      this.nlt = source.nlt;
      this.nlu = (Nit)(source.nlu.__getDeepCopy(GlobalContext));
      this.nlv = source.nlv;
      this.nlw = source.nlw;
      this.nlx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv)(source.nlx.__getDeepCopy(GlobalContext));
      this.nly = source.nly;
      this.nlz = source.nlz;
      this.nma = source.nma;
      this.nmb = source.nmb;
      this.nmc = source.nmc;
      this.nmd = source.nmd;
      this.ott = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad)(source.ott.__getDeepCopy(GlobalContext));
      // Assigned by reference, so source and copy point at the same cell source and selected-row
      // style.
      this.@not = source.@not;
      this.otp = source.otp;
      this.nou = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Nov)(source.nou.__getDeepCopy(GlobalContext));
      this.nox = source.nox;
      this.noy = source.noy;
      this.otu.__MOVE(source.otu);
    } // End Procedure [__MOVE]

    /// <summary>
    /// Resets the column through __init whatever the two flags are, and always reports false.
    /// </summary>
    public override bool arm(bool dmb, bool baj, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    } // End Function

    /// <summary>
    /// Does nothing and always reports false.
    /// </summary>
    public override bool arn(bool baj, IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    } // End Function

    public override Mtp nie(IGlobalContext GlobalContext)
    {
      Mtp result = null;
      Mtp current = null;
      current = this.@not;
      result = current;
      return result;
    } // End Function

    /// <summary>
    /// Styles cell mwh for row nin: background qv, fill agp, text style, icon vi, caption,
    /// alignment and text variable. Fill follows a priority. A selected row takes nkn.mdw.
    /// Otherwise, with nks set, even rows take nkp and odd rows take nkq: nin = 4 gives nkp and nin
    /// = 3 gives nkq. Otherwise the fill is kil.agp. Each color is masked with 4294967295, which
    /// keeps its low 32 bits.
    /// </summary>
    public override bool nnh(short nin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable nom, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv mwh, IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      bool result = false;
      if (this.nks)
      {
        mwh.bae.agv.qv = this.nkr & 4294967295;
      } // End If
      else
      {
        mwh.bae.agv.qv = this.kil.qv & 4294967295;
      } // End If
      mwh.ipo = this.nkk;
      // Default of 1, replaced only for a selected row when nkn.mef is set.
      mwh.ipk.vi = 1;
      if (this.nof(nin, GlobalContext))
      {
        mwh.bae.agv.agp = this.nkn.mdw & 4294967295;
        if (this.nkn.mef)
        {
          mwh.ipk.vi = (short)(context.Visuelemswincontrols.Mhn.mil);
        } // End If
        // The override style applies only to selected rows; unselected rows keep nkk.
        if (!object.ReferenceEquals(this.otp, context.Visuelembase.Constants2.NullObject))
        {
          mwh.ipo = this.otp;
        } // End If
      }
      else
      {
        if (this.nks)
        {
          // In C# -3 % 2 is -1, so negative odd rows also fall to nkq.
          if (nin % 2 == 0)
          {
            mwh.bae.agv.agp = this.nkp & 4294967295;
          }
          else
          {
            mwh.bae.agv.agp = this.nkq & 4294967295;
          }
        }
        else
        {
          mwh.bae.agv.agp = this.kil.agp & 4294967295;
        } // End If
      } // End If
      // Caption follows the global paused state: njv while paused, nju otherwise.
      if (context.Visuelembase.Commands.IsPaused)
      {
        mwh.ipn.Caption = this.njv.value;
      } // End If
      else
      {
        mwh.ipn.Caption = this.nju.value;
      } // End If
      mwh.ipl = this.njt.value;
      // Alignment goes into whichever style was picked above, nkk or otp.
      mwh.ipo.ahz = this.nox;
      // The cast through object is checked at run time and throws InvalidCastException unless nom
      // is a TextVariableElement.
      mwh.ipt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement)(object)(nom);
      // es receives the visu type looked up for the column type nlz, widened to a 32-bit value.
      mwh.ipt.es = __ConversionFunctions.INT_TO_DWORD(context.Visuelembase.Visu_FctGetVisuType(__ConversionFunctions.INT_TO_UINT(this.nlz), GlobalContext)) & 4294967295;
      mwh.ipt.eu = 1;
      mwh.ipt.ckz(this.otu, GlobalContext);
      return result;
    } // End Function

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[] nme(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[] result = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[] cells = null;
      if (!object.ReferenceEquals(this.@not, context.Visuelembase.Constants2.NullObject) && (this.@not.mtq))
      {
        cells = this.@not.mtr;
      } // End If
      else
      {
        cells = this.nma;
      } // End If
      result = cells;
      return result;
    } // End Function

    /// <summary>
    /// Uses the same source choice as nme, so the count pairs with that array; it is not checked
    /// against the array's length.
    /// </summary>
    public override short nog(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      short result = (short)(0);
      short count = (short)(0);
      if (!object.ReferenceEquals(this.@not, context.Visuelembase.Constants2.NullObject) && (this.@not.mtq))
      {
        count = this.@not.mts;
      } // End If
      else
      {
        count = this.nmb;
      } // End If
      result = count;
      return result;
    } // End Function

    /// <summary>
    /// Returns agy from the ipy of cell mhb, or false when ipy is the NullObject. mhb is not range
    /// checked, so an index outside the array from nme throws IndexOutOfRangeException.
    /// </summary>
    public virtual bool npc(short mhb, IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      bool result = false;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[] cells = null;
      cells = this.nme(GlobalContext);
      if (!object.ReferenceEquals(cells[mhb].ipy, context.Visuelembase.Constants2.NullObject))
      {
        result = cells[mhb].ipy.ei.agy;
      } // End If
      return result;
    } // End Function

    /// <summary>
    /// A row counts as selected only when nkn is not Constants2.NullObject, nkn.mdy is 2, nin
    /// equals nkn.met and nkn.mek is true. For example, mdy = 2, met = 5, nin = 5 and mek true give
    /// true; any other mdy gives false.
    /// </summary>
    public override bool nof(short nin, IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      bool result = false;
      bool selected = false;
      bool rowSelected = false;
      bool columnSelected = false;
      if (!object.ReferenceEquals(this.nkn, context.Visuelembase.Constants2.NullObject))
      {
        rowSelected = (nin == this.nkn.met(GlobalContext)) & this.nkn.mek(GlobalContext);
        columnSelected = (this.nko == this.nkn.meu(GlobalContext)) & this.nkn.mel(GlobalContext);
        if (this.nkn.mdy == 2)
        {
          selected = rowSelected;
        } // End If
      } // End If
      result = selected;
      return result;
    } // End Function

    /// <summary>
    /// Builds cell mwh from the template nlx. bae, ipk, ipj and ipn are taken through
    /// __getDeepCopy, while ioy, ipi and ipo are assigned straight from the template. A selected
    /// row then gets fill nkn.mdw and an icon chosen by mef. Unlike nnh, ipt is not replaced here,
    /// so mwh must already hold one.
    /// </summary>
    public override bool nms(short nin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv mwh, IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      bool result = false;
      mwh.ioy = this.nlx.ioy;
      mwh.bae = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Et)(this.nlx.bae.__getDeepCopy(GlobalContext));
      mwh.ipk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu)(this.nlx.ipk.__getDeepCopy(GlobalContext));
      if (this.nof(nin, GlobalContext))
      {
        mwh.bae.agv.agp = this.nkn.mdw & 4294967295;
        if (this.nkn.mef)
        {
          mwh.ipk.vi = (short)(context.Visuelemswincontrols.Mhn.mil);
        } // End If
        else
        {
          // Without mef, the icon is taken back from the template value, which matches the clone
          // made above.
          mwh.ipk.vi = this.nlx.ipk.vi;
        } // End If
      } // End If
      mwh.ipi = this.nlx.ipi;
      mwh.ipj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)(this.nlx.ipj.__getDeepCopy(GlobalContext));
      mwh.ipn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(this.nlx.ipn.__getDeepCopy(GlobalContext));
      // Unlike nnh, the caption is not set here; the ipn clone from the template supplies it.
      mwh.ipl = this.njt.value;
      mwh.ipo = this.nlx.ipo;
      // Same visu type lookup from nlz as in nnh.
      mwh.ipt.es = __ConversionFunctions.INT_TO_DWORD(context.Visuelembase.Visu_FctGetVisuType(__ConversionFunctions.INT_TO_UINT(this.nlz), GlobalContext)) & 4294967295;
      mwh.ipt.eu = 1;
      mwh.ipt.ckz(this.otu, GlobalContext);
      return result;
    } // End Function

    /// <summary>
    /// Returns the alignment stored in nox.
    /// </summary>
    public override short nhq(IGlobalContext GlobalContext)
    {
      short result = (short)(0);
      result = this.nox;
      return result;
    } // End Function

    /// <summary>
    /// Always returns null.
    /// </summary>
    public override Nmg nnt(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      Nmg result = null;
      Nmg template = null;
      template = null;
      result = template;
      return result;
    } // End Function

    /// <summary>
    /// Attaches the cell source that nme and nog consult; always reports false.
    /// </summary>
    public override bool nng(Mtp nhe, IGlobalContext GlobalContext)
    {
      bool result = false;
      this.@not = nhe;
      return result;
    } // End Function

    /// <summary>
    /// Sets the style for selected rows; always reports false.
    /// </summary>
    public virtual bool otv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle otw, IGlobalContext GlobalContext)
    {
      bool result = false;
      this.otp = otw;
      return result;
    } // End Function

    /// <summary>
    /// Returns cell mhb from nme's array as IVisualElementIEC, with no range check.
    /// </summary>
    public virtual IVisualElementIEC npb(short mhb, IGlobalContext GlobalContext)
    {
      IVisualElementIEC result = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[] cells = null;
      cells = this.nme(GlobalContext);
      result = cells[mhb];
      return result;
    } // End Function

    /// <summary>
    /// Runs the base setup first, then stores adv in amm.
    /// </summary>
    public override bool Initialize(IVisualisationIEC adv, long nfl, long nfm, long nfn, long nfo, bool nfp, bool nfq, IGlobalContext GlobalContext)
    {
      bool result = false;
      base.Initialize(adv, nfl, nfm, nfn, nfo, nfp, nfq, GlobalContext);
      this.amm = adv;
      return result;
    } // End Function

    /// <summary>
    /// Always returns null.
    /// </summary>
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle nht(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle result = null;
      result = null;
      return result;
    } // End Function

    /// <summary>
    /// Reports noy.
    /// </summary>
    public override bool nne(IGlobalContext GlobalContext)
    {
      bool result = false;
      bool useTemplate = false;
      useTemplate = this.noy;
      result = useTemplate;
      return result;
    } // End Function

    /// <summary>
    /// Intentionally empty for this column type.
    /// </summary>
    public override void alb(IGlobalContext GlobalContext)
    {
    } // End Procedure

    /// <summary>
    /// Keys are compared after ToLowerInvariant, so "TextAlignment" and "textalignment" reach the
    /// same field, and an unknown key is ignored. A failed cast, an overflow in Convert.ToInt16
    /// such as 40000, or a null key is caught and printed with its stack trace, and the field stays
    /// unchanged.
    /// </summary>
    public void SetValueGeneric(String key, object value)
    {
      try
      {
        string keyv = key.ToLowerInvariant();
        if (keyv.Equals("title.pstcolumntitle")) {
          // Expects a char[] as is; a string value fails this cast.
          this.nou.now = (char[]) value;
        }
        else if (keyv.Equals("title.stextid")) {
          this.nou.knp = new __IecString((string) value);
        }
        else if (keyv.Equals("textalignment")) {
          this.nox = Convert.ToInt16(value);
        }
        else if (keyv.Equals("usetemplate")) {
          this.noy = (bool) value;
        }
        else if (keyv.Equals("m_textchangescolumn")) {
          this.otu = new __IecString((string) value);
        }
        else if (keyv.Equals("m_scolumnvariable")) {
          this.nls = new __IecString((string) value);
        }
        else if (keyv.Equals("width")) {
          this.bye = Convert.ToInt16(value);
        }
        else if (keyv.Equals("m_bbitmapcolumn")) {
          this.nlt = (bool) value;
        }
        else if (keyv.Equals("bitmapconfiguration.drawmode")) {
          this.nlu.niu = Convert.ToInt16(value);
        }
        else if (keyv.Equals("bitmapconfiguration.m_btransparent")) {
          this.nlu.bbw = (bool) value;
        }
        else if (keyv.Equals("bitmapconfiguration.m_dwtransparentcolor")) {
          this.nlu.bbx = Convert.ToInt64(value);
        }
        else if (keyv.Equals("editable")) {
          this.nlv = (bool) value;
        }
        else if (keyv.Equals("selected")) {
          this.nlw = (bool) value;
        }
        else if (keyv.Equals("template")) {
          // Replaces the template that nms clones from.
          this.nlx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv) value;
        }
        else if (keyv.Equals("rowcount")) {
          this.nly = Convert.ToInt16(value);
        }
        else if (keyv.Equals("columntype")) {
          this.nlz = Convert.ToInt16(value);
        }
        else if (keyv.Equals("m_arrcells")) {
          // Replacing nma does not update nmb, so set "m_icountcells" as well or nog reports the
          // old count when @not is not in use.
          this.nma = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[]) value;
        }
        else if (keyv.Equals("m_icountcells")) {
          this.nmb = Convert.ToInt16(value);
        }
        else if (keyv.Equals("m_arrvisufbanalyzetextvars")) {
          this.nmc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[]) value;
        }
        else if (keyv.Equals("m_iarrayindex")) {
          this.nmd = Convert.ToInt16(value);
        }
      }
      catch (Exception e)
      {
        Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
        Console.WriteLine(e.StackTrace);
      }

    } // End Procedure


    /// <summary>
    /// Uses the same keys as the setter. An unknown key returns null. A null key throws
    /// NullReferenceException, since there is no try block here. Array and object fields come back
    /// as the stored instances, and short and bool fields come back boxed.
    /// </summary>
    public object GetValueGeneric(String key)
    {
      object value = null;
      string keyv = key.ToLowerInvariant();
      if (keyv.Equals("title.pstcolumntitle")) {
        value = this.nou.now; // Type: char[]
      }
      else if (keyv.Equals("title.stextid")) {
        value = this.nou.knp; // Type: __IecString
      }
      else if (keyv.Equals("textalignment")) {
        value = this.nox; // Type: Int16
      }
      else if (keyv.Equals("usetemplate")) {
        value = this.noy; // Type: Boolean
      }
      else if (keyv.Equals("m_textchangescolumn")) {
        value = this.otu; // Type: __IecString
      }
      else if (keyv.Equals("m_scolumnvariable")) {
        value = this.nls; // Type: __IecString
      }
      else if (keyv.Equals("width")) {
        value = this.bye; // Type: Int16
      }
      else if (keyv.Equals("m_bbitmapcolumn")) {
        value = this.nlt; // Type: Boolean
      }
      else if (keyv.Equals("bitmapconfiguration.drawmode")) {
        value = this.nlu.niu; // Type: Int16
      }
      else if (keyv.Equals("bitmapconfiguration.m_btransparent")) {
        value = this.nlu.bbw; // Type: Boolean
      }
      else if (keyv.Equals("bitmapconfiguration.m_dwtransparentcolor")) {
        value = this.nlu.bbx; // Type: Int64
      }
      else if (keyv.Equals("editable")) {
        value = this.nlv; // Type: Boolean
      }
      else if (keyv.Equals("selected")) {
        value = this.nlw; // Type: Boolean
      }
      else if (keyv.Equals("template")) {
        value = this.nlx; // Type: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv
      }
      else if (keyv.Equals("rowcount")) {
        value = this.nly; // Type: Int16
      }
      else if (keyv.Equals("columntype")) {
        value = this.nlz; // Type: Int16
      }
      else if (keyv.Equals("m_arrcells")) {
        value = this.nma; // Type: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[]
      }
      else if (keyv.Equals("m_icountcells")) {
        value = this.nmb; // Type: Int16
      }
      else if (keyv.Equals("m_arrvisufbanalyzetextvars")) {
        value = this.nmc; // Type: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[]
      }
      else if (keyv.Equals("m_iarrayindex")) {
        value = this.nmd; // Type: Int16
      }
      return value;
    }

  } // End Class

} // End Namespace
