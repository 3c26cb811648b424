/*
 * A trace-plot visual element. It keeps a plot object (hsr), two cursor objects (hsw and hsx), the
 * element geometry and a hint buffer, and it sends numbered commands to an IComplexElementCall
 * (htg) through one shared parameter block (eyl). Initialize must run first: it stores the
 * visualisation, sizes the plot and sends the start-up command. Update then runs each cycle: it
 * reads back the trigger timestamp, forwards pending htj requests and moves the cursors.
 * HandleInput records mouse positions in hta and htb, which Update compares. Paint and
 * GetUpdateRects draw the element and invalidate its area, and both need client data set through
 * SetClientData.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using System;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System.Collections;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
  
  /// <summary>
  /// The generic getter and setter expose only hsr, hss and hsu by name. Every other field is
  /// reached directly or through SetValuesGeneric.
  /// </summary>
  public class Afp : IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess, IGenericSetterProvider, IGenericGetterProvider
  {
    /// <summary>
    /// Shared parameter block for every hus call. Callers set eym, hpw, hpv, hpx, hqe or hqf before
    /// a call and read dbq, hpw or hqd after it, so a field must be written right before the call
    /// that uses it.
    /// </summary>
    public Afq eyl;    
    public Afv hqo;    
    /// <summary>
    /// Exposed under the key "m_fplot". Initialize copies the element's shape into it, and Update
    /// and Paint drive its cursors and drawing.
    /// </summary>
    public Aeu hsr;    
    /// <summary>
    /// Exposed under "m_ntracevarinfos". huv loops over variable indices 0 to hss-1, so zero or a
    /// negative value adds no variable lines.
    /// </summary>
    public int hss;    
    public ElementFlags2 cwe;    
    public ClientData2 ami;    
    public ElementTexts cvs;    
    public IVisualisationIEC amm;    
    public ArrayElement dgq;    
    public int amn;    
    /// <summary>
    /// Counter advanced by cs on every call and kept within 32 bits.
    /// </summary>
    public long hst;    
    /// <summary>
    /// Trigger timestamp, exposed under "m_dwtriggertimestamp". Zero means no trigger. Update
    /// overwrites it each cycle with eyl.hpw after the ValueOne command when htg is set.
    /// </summary>
    public long hsu;    
    /// <summary>
    /// Holds the value hsu had at the end of the previous Update. Update uses it to tell a new
    /// timestamp from an old one, and to tell whether the cursors are already shown (nonzero) or
    /// hidden (zero).
    /// </summary>
    public long hsv;    
    public Act hsw;    
    public Act hsx;    
    /// <summary>
    /// 512-character buffer that hvc refills from position 0 on each call. The array it returns is
    /// this buffer's own, so a later hvc call changes a hint that was returned earlier.
    /// </summary>
    public __IecString hsy;    
    public VisuFbInputBase cxc;    
    /// <summary>
    /// Latest mouse position that fell inside the element. htb holds the position from before the
    /// last mouse move or Update, and the two differ only while the mouse is moving.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hta;    
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint htb;    
    /// <summary>
    /// Cursor position in X-axis units, converted to a DWORD. Update passes it to the handler in
    /// eyl.hpw.
    /// </summary>
    public long htc;    
    /// <summary>
    /// Stays false until the first Update, so Paint does not draw the plot before any data cycle
    /// has run.
    /// </summary>
    public bool htd;    
    /// <summary>
    /// Error container taken from eyl.hqd after the start-up command in Initialize. hvm lists its
    /// errors inside the element.
    /// </summary>
    public IErrorContainer hte;    
    public __IecString htf;    
    /// <summary>
    /// When this equals NullObject, hus sends nothing and returns false. The hint text, file
    /// commands and data lookups then produce nothing.
    /// </summary>
    public IComplexElementCall htg;    
    /// <summary>
    /// X and Y give the top-left corner, and Extra1 and Extra2 give the width and height used by
    /// Initialize. Extra3 is set only through SetValuesGeneric.
    /// </summary>
    public ShapePoint amg;    
    /// <summary>
    /// When true, the second cursor hsx is moved, shown and included in the hint.
    /// </summary>
    public bool hth;    
    public bool hti;    
    public Agp htj;    
    public ChildSlots amh;    
    public TextStyle cxy;    
    /// <summary>
    /// Working copy of cwe, made in Initialize. Its IsEnabled flag blocks input and painting while
    /// set.
    /// </summary>
    public ElementFlags2 cyb;    
    
    public long dir;    
    public short dis;    
    public bool diu; 
    /// <summary>
    /// Error code. A nonzero value replaces the hint with error text in GetTooltip, and Paint draws
    /// an error frame while bit 31 is clear.
    /// </summary>
    protected long cyc=0;
    protected String cyd="???";

    /// <summary>
    /// arm only calls __init, so a new instance starts with every field at its default.
    /// </summary>
    public Afp(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext); 
    }
    
    public virtual void __init (IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext) GlobalContext;
      eyl = new Afq(GlobalContext);
      hqo = new Afv(GlobalContext);
      hsr = new Aeu(GlobalContext);
      hss = 0;
      cwe = new ElementFlags2(GlobalContext);
      ami = null;
      cvs = new ElementTexts(GlobalContext);
      amm = null;
      dgq = new ArrayElement(GlobalContext);
      // -1 means no input index. HandleInput dispatches mouse events only once ElementInfo has
      // given amn a value of zero or more.
      amn = System.Convert.ToInt32(-1);
      hst = 0;
      hsu = 0;
      hsv = 0;
      hsw = new Act(GlobalContext);
      hsx = new Act(GlobalContext);
      hsy = new __IecString(512);
      // Shared input handler taken from the global context rather than created per element. __MOVE
      // copies this reference, not the object.
      cxc = __Global.Visuinputs.Qj.dbx;
      hta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      htb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      htc = 0;
      htd = false;
      hte = null;
      htf = new __IecString();
      htg = null;
      amg = new ShapePoint(GlobalContext);
      hth = false;
      hti = true;
      htj = new Agp(GlobalContext);
      amh = new ChildSlots(GlobalContext);
      cxy = new TextStyle(GlobalContext);
      cyb = new ElementFlags2(GlobalContext);
      
      dir = 0;
      dis = 0;
      diu = false;
    }
    
    /// <summary>
    /// Builds a fresh default instance, then overwrites it from this one through __MOVE.
    /// </summary>
    public virtual object __getDeepCopy (IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext) GlobalContext;
      Afp __deepCopy = new Afp(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    
    /// <summary>
    /// Nested value objects are deep copied, while ami, amm, cxc, hte and htg are shared by
    /// reference. hsy and htf copy their text into the existing buffers, so obj must be an Afp or
    /// the cast throws.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Afp _ = (Afp)obj;
      
      this.eyl = (Afq)_.eyl.__getDeepCopy(GlobalContext);
      this.hqo = (Afv)_.hqo.__getDeepCopy(GlobalContext);
      this.hsr = (Aeu)_.hsr.__getDeepCopy(GlobalContext);
      this.hss = _.hss;
      this.cwe = (ElementFlags2)_.cwe.__getDeepCopy(GlobalContext);
      this.ami = _.ami;
      this.cvs = (ElementTexts)_.cvs.__getDeepCopy(GlobalContext);
      this.amm = _.amm;
      this.dgq = (ArrayElement)_.dgq.__getDeepCopy(GlobalContext);
      this.amn = _.amn;
      this.hst = _.hst;
      this.hsu = _.hsu;
      this.hsv = _.hsv;
      this.hsw = (Act)_.hsw.__getDeepCopy(GlobalContext);
      this.hsx = (Act)_.hsx.__getDeepCopy(GlobalContext);
      this.hsy.__MOVE(_.hsy);
      this.cxc = _.cxc;
      this.hta = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_.hta.__getDeepCopy(GlobalContext);
      this.htb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_.htb.__getDeepCopy(GlobalContext);
      this.htc = _.htc;
      this.htd = _.htd;
      this.hte = _.hte;
      this.htf.__MOVE(_.htf);
      this.htg = _.htg;
      this.amg = (ShapePoint)_.amg.__getDeepCopy(GlobalContext);
      this.hth = _.hth;
      this.hti = _.hti;
      this.htj = (Agp)_.htj.__getDeepCopy(GlobalContext);
      this.amh = (ChildSlots)_.amh.__getDeepCopy(GlobalContext);
      this.cxy = (TextStyle)_.cxy.__getDeepCopy(GlobalContext);
      this.cyb = (ElementFlags2)_.cyb.__getDeepCopy(GlobalContext);
      
      this.dir = _.dir;
      this.dis = _.dis;
      this.diu = _.diu;
    }

    /// <summary>
    /// The key is lowercased, so the match ignores case, and unknown keys are ignored. A failed
    /// cast or conversion is written to the console and leaves the field unchanged. A null value
    /// converts to 0 for the two numeric keys.
    /// </summary>
    public void SetValueGeneric(string key, object value)
    {
      try
      {
        string __key = key.ToLowerInvariant();
        if (__key.Equals("m_fplot"))
        {
          hsr = (Aeu)value;
        }
        else if (__key.Equals("m_ntracevarinfos"))
        {
          hss = System.Convert.ToInt32(value);
        }
        else if (__key.Equals("m_dwtriggertimestamp"))
        {
          hsu = System.Convert.ToInt64(value);
        }
      }
      catch (Exception e)
      {
        System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
        System.Console.WriteLine(e.StackTrace);
      }
    }

    /// <summary>
    /// Returns null for any key other than the three names handled by SetValueGeneric. hss and hsu
    /// come back boxed.
    /// </summary>
    public object GetValueGeneric(string key)
    {
      object returnValue = null;
      string __key = key.ToLowerInvariant();
      if (__key.Equals("m_fplot"))
      {
        returnValue = hsr;
      }
      else if (__key.Equals("m_ntracevarinfos"))
      {
        returnValue = hss;
      }
      else if (__key.Equals("m_dwtriggertimestamp"))
      {
        returnValue = hsu;
      }
      return returnValue;
    }

    /// <summary>
    /// Keys must be boxed long values. Hashtable matching uses Equals, so a boxed int with the same
    /// number is not found. A single try block wraps every id, so the first failing conversion
    /// skips all later ids.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
      object id = null;
      object rawValue = null;
      try
      {
        id = 3740455951L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htf = new __IecString((string)rawValue);
        }
        id = 4036688549L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htg = (IComplexElementCall)rawValue;
        }
        id = 1649127785L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          // Convert.ToInt16 throws for values outside -32768 to 32767. That exception lands in the
          // catch below and the remaining ids are not applied.
          amg.X = System.Convert.ToInt16(rawValue);
        }
        id = 357335551L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          amg.Y = System.Convert.ToInt16(rawValue);
        }
        id = 2422045748L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          amg.Extra1 = System.Convert.ToInt16(rawValue);
        }
        id = 2134141914L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          amg.Extra2 = System.Convert.ToInt16(rawValue);
        }
        id = 3719097617L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          amg.Extra3 = System.Convert.ToInt16(rawValue);
        }
        id = 84403240L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          hth = (bool)rawValue;
        }
        id = 988118367L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          hti = (bool)rawValue;
        }
        id = 3825648158L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          // htk must already exist, which CreateAnimationInstances ensures. If it is still null,
          // the NullReferenceException goes to the catch and ends the whole assignment pass.
          htj.htk.VariableName = (string)rawValue;
          htj.htk.Element = this;
        }
        id = 866368322L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htj.htl.VariableName = (string)rawValue;
          htj.htl.Element = this;
        }
        id = 3851742229L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htj.htm.VariableName = (string)rawValue;
          htj.htm.Element = this;
        }
        id = 2132035699L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htj.htn.gwv.dy = (string)rawValue;
          htj.htn.gwv.ea = this;
        }
        id = 163910951L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htj.htn.gxb = (string)rawValue;
          htj.htn.ea = this;
        }
        id = 2217859334L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htj.hto.gxd.dy = (string)rawValue;
          htj.hto.gxd.ea = this;
        }
        id = 1301606187L;
        if (values.ContainsKey(id))
        {
          
          rawValue = values[id];
          htj.hto.gxj = (string)rawValue;
          htj.hto.ea = this;
        }
      }
      catch (Exception e)
      {
        System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + rawValue);
        System.Console.WriteLine(e.StackTrace);
      }
    }
    
    /// <summary>
    /// Each of the five variable slots is created when either of its two ids is present. An
    /// existing instance is kept, so calling this twice creates nothing new. It has to run before
    /// SetValuesGeneric binds names into these slots.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      object id = null;
      try
      {
        id = 3825648158L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htk)
          {
            htj.htk = new BoolVariable(GlobalContext);
          }
        }
        id = 4004636558L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htk)
          {
            htj.htk = new BoolVariable(GlobalContext);
          }
        }
        id = 866368322L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htl)
          {
            htj.htl = new BoolVariable(GlobalContext);
          }
        }
        id = 957652690L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htl)
          {
            htj.htl = new BoolVariable(GlobalContext);
          }
        }
        id = 3851742229L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htm)
          {
            htj.htm = new BoolVariable(GlobalContext);
          }
        }
        id = 4012099973L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htm)
          {
            htj.htm = new BoolVariable(GlobalContext);
          }
        }
        id = 2132035699L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htn.gwv)
          {
            htj.htn.gwv = new BoolVariable(GlobalContext);
          }
        }
        id = 1973644771L;
        if (values.ContainsKey(id))
        {
          if (null == htj.htn.gwv)
          {
            htj.htn.gwv = new BoolVariable(GlobalContext);
          }
        }
        id = 2217859334L;
        if (values.ContainsKey(id))
        {
          if (null == htj.hto.gxd)
          {
            htj.hto.gxd = new BoolVariable(GlobalContext);
          }
        }
        id = 2391211158L;
        if (values.ContainsKey(id))
        {
          if (null == htj.hto.gxd)
          {
            htj.hto.gxd = new BoolVariable(GlobalContext);
          }
        }
      }
      catch (Exception e)
      {
        System.Console.WriteLine(e.StackTrace);
      }
    }
    
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      object id = null;
      try
      {
      }
      catch (Exception e)
      {
        System.Console.WriteLine(e.StackTrace);
      }
    }
    public void SetErrorState(long dwError)
    {
      cyc=	dwError;
    }

    public void SetErrorText(string stError)
    {      
      cyd=	stError;
    }

    /// <summary>
    /// Both flags are ignored: every call resets all fields through __init, including cursor state
    /// and the trigger timestamp. Returns false.
    /// </summary>
    public virtual bool arm(bool initFlag, bool resetFlag, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Writes the command code into eyl.eym and hands the element, amm and eyl to the handler. The
    /// handler's boolean result is returned, or false when htg is NullObject.
    /// </summary>
    public virtual bool hus(short command, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool locRetVal = false;
      __IecString locElmTrcElemName = new __IecString(255);
      __IecString locCurrentElmName= null;
      bool locHasSched = false;
    
      if (htg != _.Visuelembase.Constants2.NullObject)
      {
        eyl.eym = command;
        locRetVal = htg.ElementCall(((IVisualElementIEC)(this)), amm, (Afq)(eyl), GlobalContext);
      }
      
      return locRetVal;
    }

    /// <summary>
    /// hst wraps at 32 bits, so 4294967295 plus 1 becomes 0. The counter is then folded together
    /// with cyc by VisuFctAddChecksum, so a change in the error code also changes the result.
    /// </summary>
    public virtual long cs(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      long locRetVal = 0;
      hst = ((hst + 1)) & 4294967295;
      locRetVal = (hst) & 4294967295;
      locRetVal = _.Visuelembase.VisuFctAddChecksum(locRetVal, cyc, GlobalContext);
      return locRetVal;
    }

    public virtual bool SetStaticState(IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Runs in a fixed order: place the second cursor, exchange the cursor value and timestamp with
    /// the handler, forward pending htj requests, show or hide the cursors, rebuild the hint, then
    /// record hsu and hta for the next cycle.
    /// </summary>
    public virtual bool Update(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool ret = false;
      IPlotAxis locAxis;
      PlotVector locMouseX = new PlotVector(GlobalContext);
      float locPos = 0;
    
      // Acts only when a trigger exists and the mouse moved since the last cycle, and with hth
      // also set (checked inside).
      if ((hsu != ((long)(0))) && ((hta).X != htb.X))
      {
        //  When releasing the left mouse button in the trigger time cursor mode the trigger time cursor
        //  is set to the correct position and the variable is available.
        //  This update cycle shows both cursor in the same position but after reloading the visualization
        //  only the trigger time cursor is shown. This should be the looked  for behavior. Therefore the
        //  trigger time cursor gets an extra command to show the cursor at the mouse position as long as
        //  no data is available. This data is available in the update cycle after.
        if (hth)
        {
          //  left side of the current cursor 
          locAxis = hsr.GetAxisX(GlobalContext);
          locMouseX.X = hta.X;
          // Converts the mouse X from screen coordinates to an axis value, so htc is stored in the
          // plot's own units.
          locPos = (float)locAxis.GlobalToAxis(locMouseX, GlobalContext);
          htc = (__ConversionFunctions.REAL_TO_DWORD(locPos)) & 4294967295;
          hsx.MoveCursor(hta.X, GlobalContext);
        }
      }
      htd = true;
      if (htg != _.Visuelembase.Constants2.NullObject)
      {
        // eyl.hpw is both input and output: it carries htc into the ValueOne command, and its
        // value afterwards becomes the new trigger timestamp.
        eyl.hpw = (htc) & 4294967295;
        hus(_.Visuelemtrace.ValueCodeTable.ValueOne, GlobalContext);
        hsu = (eyl.hpw) & 4294967295;
        // Each htj request check is paired with the reset call after its command, so a request is
        // forwarded once and not repeated next cycle.
        if (htj.htr(GlobalContext))
        {
          hus(_.Visuelemtrace.ValueCodeTable.ValueTwo, GlobalContext);
          htj.hts(GlobalContext);
        }
        if (htj.htt(GlobalContext))
        {
          hus(_.Visuelemtrace.ValueCodeTable.ValueSix, GlobalContext);
          htj.htu(GlobalContext);
        }
        if (htj.htq(GlobalContext))
        {
          hus(_.Visuelemtrace.ValueCodeTable.ValueSeven, GlobalContext);
          htj.htp(GlobalContext);
        }
        // A file name comes from htn or hto. huy gives it a trace extension before the ValueEight
        // or ValueNine command reads eyl.hqe.
        if (htj.htn.gwy(GlobalContext))
        {
          eyl.hqe = htj.htn.gcp(GlobalContext).GetString();
          huy(GlobalContext);
          hus(_.Visuelemtrace.ValueCodeTable.ValueEight, GlobalContext);
          htj.htn.gwx(GlobalContext);
        }
        if (htj.hto.gxg(GlobalContext))
        {
          eyl.hqe = htj.hto.gcp(GlobalContext).GetString();
          huy(GlobalContext);
          hus(_.Visuelemtrace.ValueCodeTable.ValueNine, GlobalContext);
          htj.hto.gxf(GlobalContext);
        }
      }
      // With no trigger, the hint is cleared. Cursors are hidden only if the previous cycle had a
      // timestamp, since hsv is then nonzero.
      if (hsu == ((long)(0)))
      {
        cvs.Hint = null;
        //  Only hide the trigger cursor when visible. 
        if (((long)(0)) != hsv)
        {
          hsr.hpe(hsw, GlobalContext);
          if (hth)
          {
            hsr.hpe(hsx, GlobalContext);
          }
        }
      }
      else
      {
        // First cycle with a trigger after a cycle without one: the cursors are shown, with hsw
        // placed at 0 and then moved to the trigger position just below.
        if (((long)(0)) == hsv)
        {
          if (hth)
          {
            hsr.hpf(hsx, hta.X, GlobalContext);
          }
          hsr.hpf(hsw, System.Convert.ToInt32(0), GlobalContext);
          hsr.hph(hsw, GlobalContext);
        }
        locAxis = hsr.GetAxisX(GlobalContext);
        // Maps the timestamp back to a screen X so the trigger cursor follows the axis on every
        // cycle with a trigger.
        locMouseX = (PlotVector)locAxis.AxisToGlobal((float)(hsu), GlobalContext);
        hsw.MoveCursor(__ConversionFunctions.REAL_TO_DINT(locMouseX.X), GlobalContext);
        //  Cursor Value change
        if (hta.X != htb.X)
        {
          // ami must have been set through SetClientData, otherwise this dereference fails when
          // the mouse moves while a trigger exists.
          ami.InputData.Bindings.Reset(ami.InputData, GlobalContext);
          cvs.Hint = hvc(hsu, htc, hth, GlobalContext);
        }
        //  New timestamp
        if (hsv != hsu)
        {
          cvs.Hint = hvc(hsu, htc, hth, GlobalContext);
        }
      }
      // Recording hsu and hta here is what lets the next cycle detect a new timestamp and mouse
      // movement.
      hsv = (hsu) & 4294967295;
      htb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)hta.__getDeepCopy(GlobalContext);
      return ret;
    }

    /// <summary>
    /// An error code takes precedence over the hint. With no hint and no error the result is null.
    /// </summary>
    public virtual char[] GetTooltip(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      char[] retval = null;
      if (cvs.Hint != _.Visuelembase.Constants2.NullObject)
      {
        retval = cvs.Hint;
      }
      if (cyc!=0)
      {
        retval = _.Visuelembase.Visu_FctGetErrorTextConverted(cyc, GlobalContext);
      }
      return retval;
    }

    public virtual bool Destruct(IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Appends the label, the timestamp as TIME text and a line break, then one "name : value" line
    /// per trace variable. textLength carries the write position in and out, and CopyIntoBuffer
    /// gets 512 as the capacity. Variables whose name comes back empty are skipped.
    /// </summary>
    public virtual bool huv(__IecString label, long timestamp, __IecString text, bool isTrigger, LongWrapper textLength, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      label = label.__getDeepCopy();
      bool ret = false;
      long locTempTimeInMs = 0;
      __IecString locStrValue = new __IecString();
      __IecString locCurTemp = new __IecString();
    
      textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, label, textLength.value, 512, GlobalContext);
      textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, __ConversionFunctions.TIME_TO_STRING(__ConversionFunctions.DWORD_TO_TIME(timestamp)), textLength.value, 512, GlobalContext);
      textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, new __IecString(2, "\r\n"), textLength.value, 512, GlobalContext);
      locTempTimeInMs = 0;
      // For example, hss = 2 visits indices 0 and 1. hva gives each name and hvn gives its value
      // at the trigger or cursor time.
      for (; locTempTimeInMs <= (hss - 1); locTempTimeInMs++)
      {
        locStrValue = hva(locTempTimeInMs, GlobalContext);
        locCurTemp = hvn(locTempTimeInMs, isTrigger, GlobalContext);
        if (!locStrValue.Equals(""))
        {
          textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, locStrValue, textLength.value, 512, GlobalContext);
          textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, new __IecString(3, " : "), textLength.value, 512, GlobalContext);
          textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, locCurTemp, textLength.value, 512, GlobalContext);
          textLength.value = (long)_.Visuelembase.CopyIntoBuffer(text, new __IecString(2, "\r\n"), textLength.value, 512, GlobalContext);
        }
      }
      return ret;
    }

    public virtual bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ami = (ClientData2)clientData;
      return ret;
    }

    public virtual IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
    {
      IVisuStructClientData ret = null;
      ret = ami;
      return ret;
    }

    /// <summary>
    /// Leaves eyl.hqe as it is when it already ends with ".trace" or ".trace.csv". Otherwise
    /// ".trace" is appended, so "log" becomes "log.trace" while "log.trace.csv" stays unchanged.
    /// </summary>
    public virtual void huy(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      __IecString locFilterTrc = new __IecString(".trace");
      __IecString locFilterCsv = new __IecString(".trace.csv");
    
      if (((!_.Stringutils.EndsWith(__IecString.__toCharArray(eyl.hqe), locFilterTrc.value, true, GlobalContext)) && (!_.Stringutils.EndsWith(__IecString.__toCharArray(eyl.hqe), locFilterCsv.value, true, GlobalContext))))
      {
        eyl.hqe = (__IecString.__CONCAT(eyl.hqe, locFilterTrc)).GetString();
      }
    }

    /// <summary>
    /// Sends ValueFour with the index in eyl.hpv and returns eyl.dbq. The result is an empty string
    /// when htg is NullObject or the call returns false, and huv treats that empty string as a
    /// skipped variable.
    /// </summary>
    public virtual __IecString hva(long varIndex, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      __IecString retval = new __IecString();
      __IecString locStrValue = null;		 
     
      if (htg != _.Visuelembase.Constants2.NullObject)
      {
        eyl.hpv = (varIndex) & 4294967295;
        if (hus(_.Visuelemtrace.ValueCodeTable.ValueFour, GlobalContext))
        {
          locStrValue = new __IecString(eyl.dbq);
          retval.__MOVE(locStrValue);
        }
      }
      return retval;
    }

    /// <summary>
    /// Starts at position 0 in hsy and writes the trigger section. When showCursor is set it adds
    /// an extra line break and a cursor section that asks hvn for values with isTrigger false. The
    /// cursor timestamp passes through DWORD_TO_TIME in huv like the trigger timestamp.
    /// </summary>
    public virtual char[] hvc (long triggerTimestamp, long cursorTimestamp, bool showCursor, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      char[] retVal = null;
      __IecString locToopTip = null;
      long locTmp = 0;
    
      locToopTip = hsy;
      LongWrapper __locTmp = new LongWrapper(locTmp);
      huv(new __IecString(10, "Trigger : "), triggerTimestamp, locToopTip, true, __locTmp, GlobalContext);
      locTmp = __locTmp.value;
      //  Cursor Value
      if (showCursor)
      {
        locTmp = (long)_.Visuelembase.CopyIntoBuffer(locToopTip, new __IecString(2, "\r\n"), locTmp, 512, GlobalContext) & 4294967295;
        LongWrapper __locTmp0 = new LongWrapper(locTmp);
        huv(new __IecString(9, "Cursor : "), cursorTimestamp, locToopTip, false, __locTmp0, GlobalContext);
        locTmp = __locTmp0.value;
      }
      retVal = (char[])hsy.value;
      return retVal;
    }

    /// <summary>
    /// Works on a copy of the point and tests it against the element's region after
    /// GetRegionOffset, so a point given in untranslated coordinates is tested against the offset
    /// region.
    /// </summary>
    public virtual bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
      bool ret = false;
      ChildSlots locGeom = new ChildSlots(GlobalContext);
    
      locGeom = (ChildSlots)(ami.GlobalData.ChartMath.GetRegionOffset(amh, GlobalContext));

      ret = _.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point, locGeom, GlobalContext);
      return ret;
    }

    public virtual char[] GetText(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      char[] retval = null;
      retval = (null);
      return retval;
    }

    public virtual bool hvi(__IecString errorText, short lineIndex, short lineCount, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool locRetVal = false;
      visuelembase.FontSettings locFText = new visuelembase.FontSettings(GlobalContext);
      ChildSlots locTextGeom = new ChildSlots(GlobalContext);
      short locGeomH = System.Convert.ToInt16(20);
      short locOffsetH = System.Convert.ToInt16(0);
      short locYStart = System.Convert.ToInt16(0);
    
      if (!"".Equals(errorText))
      {
        locFText.Color = (_.Visuelembase.Constants2.ColorArgbMagenta) & 4294967295;
        locTextGeom = (ChildSlots)(amh.__getDeepCopy(GlobalContext));
        locOffsetH = (short)((int)(locTextGeom.Items[(int)_.Visuelembase.Constants2.CornerBottomLeft].Y - locTextGeom.Items[(int)_.Visuelembase.Constants2.CornerTopLeft].Y));
        locYStart = (short)(locTextGeom.Items[(int)_.Visuelembase.Constants2.CornerTopLeft].Y + (int)((locOffsetH - (lineCount - 1) * locGeomH) / 2));
        locTextGeom.Items[(int)_.Visuelembase.Constants2.CornerTopLeft].Y = (short)(locYStart + (lineIndex * locGeomH));
        locTextGeom.Items[(int)_.Visuelembase.Constants2.CornerTopRight].Y = locTextGeom.Items[(int)_.Visuelembase.Constants2.CornerTopLeft].Y;
        ami.GlobalData.ChartMath.DrawText(locTextGeom, locFText, errorText.value, false, 1, ami, ami.PaintBuffer, GlobalContext);
      }
      return locRetVal;
    }

    /// <summary>
    /// Must run before Update and Paint. It stores the visualisation, gives the plot its shape,
    /// sends ValueZero with the IsRunning command and keeps the returned error container. For
    /// example, X=10, Y=20, Extra1=100 and Extra2=50 give corners (10,20) and (109,69).
    /// </summary>
    public virtual bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool ret = false;
      FilledColorScheme locBackground = new FilledColorScheme(GlobalContext);
      locBackground.PrimaryColor = 12632256;
      locBackground.SecondaryColor = 12632256;
      short locDatalistIndex = _.Visuelemtrace.TraceSlotLimits.SampleLimit;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint locLowerRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint locUpperLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    
      amm = visualisation;
      hsr.fna = (ShapePoint)(amg.__getDeepCopy(GlobalContext));
      hsr.Initialize(GlobalContext);
      if (htg != _.Visuelembase.Constants2.NullObject)
      {
        eyl.hqf = hqo;
        eyl.hpu = _.Visuelembase.Commands.IsRunning;
        hus(_.Visuelemtrace.ValueCodeTable.ValueZero, GlobalContext);
        hte = eyl.hqd;
      }
      cvs.Hint = null;
      cyb = (ElementFlags2)(cwe.__getDeepCopy(GlobalContext));
      
      locUpperLeft.X = amg.X;
      locUpperLeft.Y = amg.Y;
      locLowerRight.X = (short)((amg.X + amg.Extra1) - 1);
      locLowerRight.Y = (short)((amg.Y + amg.Extra2) - 1);
      _.Visuelembase.SetRectangleCorners(locUpperLeft, locLowerRight, amh, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Copies the style font into the caller's font object. The flags are style OR size, kept to
    /// the low 16 bits, and textParam is left untouched.
    /// </summary>
    public virtual bool GetTextProperties(IVisuStructFont font, LongWrapper flags, LongWrapper textParam, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ((visuelembase.FontSettings)font).__MOVE(cxy.Font, GlobalContext);
      flags.value = (((cxy.Style) | (cxy.Size)) & 65535);
      return ret;
    }
    
    /// <summary>
    /// Takes the first error, then calls GetNextError until an empty string comes back, drawing
    /// each one as a line of a block sized by GetErrorCount. An empty first error does not advance
    /// the line index.
    /// </summary>
    public virtual void hvm(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      short locErrorCount = 0;
      short locCurrentError = 0;
      __IecString locError = new __IecString();
      short locIdx = 0;
      
      if (hte != _.Visuelembase.Constants2.NullObject)
      {
        locIdx = 0;
        locErrorCount = hte.GetErrorCount(GlobalContext);
        if (0 < locErrorCount)
        {
          //  write first
          locError.__MOVE(hte.GetFirstError(GlobalContext));
          if (!locError.Equals(""))
          {
            hvi(locError, locIdx, locErrorCount, GlobalContext);
            locIdx++;
          }
          //  write rest stating at 2nd error
          locError.__MOVE(hte.GetNextError(GlobalContext));
          for (; !locError.Equals(""); )
          {
            hvi(locError, locIdx, locErrorCount, GlobalContext);
            locIdx++;
            locError.__MOVE(hte.GetNextError(GlobalContext));
          }
        }
      }
    }

    /// <summary>
    /// Uses the stored region without GetRegionOffset, unlike ContainsPoint and Paint.
    /// </summary>
    public virtual IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      IVisuStructSimpleRectangle fe = new VisuRectangle(GlobalContext);
      fe = (VisuRectangle)(_.Visuelembase.RegionToRect(amh, GlobalContext));
      return fe;
    }

    /// <summary>
    /// Like hva, but sends ValueFive and sets eyl.hpx so the handler can pick the trigger-time or
    /// cursor-time value.
    /// </summary>
    public virtual __IecString hvn(long varIndex, bool isTrigger, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      __IecString retval = new __IecString();
      __IecString locStrValue = null;		 
 
      if (htg != _.Visuelembase.Constants2.NullObject)
      {
        eyl.hpv = (varIndex) & 4294967295;
        eyl.hpx = isTrigger;

        if (hus(_.Visuelemtrace.ValueCodeTable.ValueFive, GlobalContext))
        {
          locStrValue = new __IecString(eyl.dbq);
          retval.__MOVE(locStrValue);
        }
      }
      return retval;
    }

    public virtual object hvo(__IecString name, IGlobalContext GlobalContext)
    {
      object ret = null;
      return ret;
    }

    public virtual bool arn(bool resetFlag, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// The frame is the stored region inflated by dis. The plot is painted only after Update has
    /// set htd. The calls on gs bracket the plot drawing only when htg is set, and hvm lists errors
    /// on top.
    /// </summary>
    public virtual bool Paint(long paintParam, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool bVal = false;
      ChildSlots geometry = new ChildSlots(GlobalContext);
      VisuRectangle rect = new VisuRectangle(GlobalContext);
      RenderTarget gs = null;
    
      // Nothing is drawn while cyb.ue is set or when PaintsInThisPass rejects paintParam. The error text check
      // below still runs in either case.
      if ((cyb.IsEnabled == false) && _.Visuelembase.PaintsInThisPass(paintParam, false, GlobalContext))
      {
        gs = ami.PaintBuffer;
        geometry = (ChildSlots)(amh.__getDeepCopy(GlobalContext));
        _.Visuelembase.InflateRegion(geometry, dis, GlobalContext);
        if (ami.GlobalData.ChartMath.DrawRegion(geometry, ami, GlobalContext))
        {
          rect = (VisuRectangle)(_.Visuelembase.RegionToRect(ami.GlobalData.ChartMath.GetRegionOffset(amh, GlobalContext), GlobalContext));
          if (htg != _.Visuelembase.Constants2.NullObject)
          {
            gs.of(rect, GlobalContext);
          }
          if (htd == true)
          {
            hsr.hpb(ami.GlobalData.ChartMath, ami, ami.PaintBuffer, GlobalContext);
            hsr.Paint(GlobalContext);
          }
          if (htg != _.Visuelembase.Constants2.NullObject)
          {
            gs.ps(rect, GlobalContext);
          }
          hvm(GlobalContext);
        }
      }
      // For example, cyc = 5 draws the frame, while 0x80000005 does not, even though GetTooltip
      // still shows the error text.
      if (cyc != 0 && (cyc & 0x80000000) == 0)
      {
        _.Visuelembase.DrawErrorFrame(ami, amh, cyd, GlobalContext);
      }
      return bVal;
    }

    /// <summary>
    /// While input is allowed, events go to the shared handler once amn is set. On a mouse move the
    /// old hta is saved in htb and hta takes the new point only if it lies inside the element, so a
    /// move outside leaves hta unchanged.
    /// </summary>
    public virtual bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool ret = false;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint locRefDiff = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint locDiff = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      VisuFbInputBase locInputsElm = cxc;
      // Handle notifications
      if (cyb.IsEnabled == false)
      {
        if (!System.Object.ReferenceEquals(cxc, _.Visuelembase.Constants2.NullObject))
        {
          if (amn>=0) {
            ret = locInputsElm.DispatchMouseEvent((VisuEvent)inputEvent, ami, this, amn, GlobalContext);
          }
          
          //  Offset
          if (((VisuEvent)inputEvent).Source == _.Cmpvisuhandler.EventKind.MouseMove)
          {
            htb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)hta.__getDeepCopy(GlobalContext);
            locRefDiff = _.Visuelembase.GetEventPoint((VisuEvent)inputEvent, GlobalContext);
            locDiff = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)locRefDiff.__getDeepCopy(GlobalContext);
            if (ContainsPoint(locDiff, GlobalContext))
            {
              hta = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)locDiff.__getDeepCopy(GlobalContext);
            }
          }
        }
      }
      return ret;
    }

    public virtual void alb(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Returns the result of AnswerElementInfo. The flags passed in come from cyb, the copy made in
    /// Initialize, and not from cwe.
    /// </summary>
    public virtual short ElementInfo(IVisu_StructElementInfo elementInfo, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      short retval = 0;
      ShapePoint locDummyEo = new ShapePoint(GlobalContext);
    
      // AnswerElementInfo can reassign amn. The value is passed through the wrapper and then written back.
      IntWrapper __amn = new IntWrapper(amn);
      ShapePoint __locDummyEo = locDummyEo;
      retval = _.Visuelembase.AnswerElementInfo((ElementInfo)elementInfo, cyb.IsEnabled, cyb.IsFocused, false, __amn, __locDummyEo, GlobalContext);
      amn = __amn.value;
      return retval;
    }

    /// <summary>
    /// Compares a fresh checksum with the one stored for this element index. When they differ, the
    /// element's offset rectangle is invalidated and clipped to the update region if
    /// DrawElementHandle reports one, and the new checksum is stored. The result is false in every
    /// case.
    /// </summary>
    public virtual bool GetUpdateRects(short elementIndex, IGlobalContext GlobalContext)
    {
      __GlobalContext _ = (__GlobalContext)GlobalContext;
      bool ret = false;
      VisuElement2 locRec = null;
      VisuRectangle locRect = new VisuRectangle(GlobalContext);
      VisuRectangle locUpdateRegion = new VisuRectangle(GlobalContext);
      bool bClipType = false;
      long locChecksum = 0;
    
      locChecksum = cs(GlobalContext) & 4294967295;
      locRec = ami.Info.Items[elementIndex];
      if (locChecksum != locRec.Flags)
      {
        if (ami.GlobalData.ChartMath.DrawElementHandle(locUpdateRegion, GlobalContext))
        {
          bClipType = true;
        }
        locRect = (VisuRectangle)(_.Visuelembase.RegionToRect(ami.GlobalData.ChartMath.GetRegionOffset(amh, GlobalContext), GlobalContext));
        if (bClipType)
        {
          locRect = (VisuRectangle)(_.Visuelembase.IntersectRects(locRect, locUpdateRegion, GlobalContext));
        }
        ami.GlobalData.Canvas.Invalidate(locRect, GlobalContext);
        locRec.Flags = (locChecksum) & 4294967295;
      }
      return ret;
    }
  }
}
