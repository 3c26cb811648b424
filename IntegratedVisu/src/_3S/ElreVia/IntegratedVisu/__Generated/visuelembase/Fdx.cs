/*
 * Runs the visualization cycle. alb is called repeatedly: on the first call, or after fdy sees
 * Dgg.fbz.fci report true, it reads settings and runs fgk. After that it runs either the normal
 * per-client pass (fjh, fji, fjj, fdb.CyclicCall) or, once fdv is set, the fgl pass that shows
 * fkb's message to the clients. Commands come from Dgg.fgs through an Fgn, and the code calls fgw
 * after handling each one. dmp stops all later processing. The empty virtual methods are called at
 * fixed points so that a derived class can override them.
 */
using System;
using System.Text;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Fdx
  {
    /// <summary>
    /// True until alb's initialization block has run. fdy can set it back to true at the start of
    /// alb, which re-runs initialization in that same call.
    /// </summary>
    public bool fcm;
    public short fcn;
    /// <summary>
    /// Cycle counter used by fjj. It goes back to 0 when it reaches Dgg.fbv.
    /// </summary>
    public short fco;
    /// <summary>
    /// Once true, alb skips all client processing. It is set by a failed fgk or from fcp.fcx, and
    /// nothing in this class sets it back to false.
    /// </summary>
    public bool dmp;
    public Fcq fcp;
    /// <summary>
    /// Client id of the client fjh is visiting. It is set from getClientId and written into the log
    /// messages.
    /// </summary>
    public short fct;
    /// <summary>
    /// The client currently visited by fjh or fgl, taken from Ct.aae's GetNextClient.
    /// </summary>
    public Dz abs;
    public short fq;
    public Cx fcy;
    /// <summary>
    /// Reset to false for each client in fjh. gjv or fkc set it to true when they handled a command
    /// for that client, and then fjh skips the regular gjx call for it.
    /// </summary>
    public bool fcz;
    /// <summary>
    /// Set to true once fjh visits any client. When it stays false, fkc and fjh call fgw themselves
    /// because no client loop did.
    /// </summary>
    public bool fda;
    /// <summary>
    /// Its CyclicCall ends every normal cycle and every fgl pass. fkc sets its fdp field for the
    /// aoh command.
    /// </summary>
    public Fdc fdb;
    /// <summary>
    /// String read from Ct.bz in fgk. It is copied to Ct.ahj only when Stringutils.dge returns
    /// false.
    /// </summary>
    public __IecString fds;
    /// <summary>
    /// When true, alb runs fgl instead of the normal pass. fjm sets it, fgl clears it, and fjh and
    /// gjv stop iterating as soon as it becomes true.
    /// </summary>
    public bool fdv;
    /// <summary>
    /// Environment.TickCount at the previous alb call, used to measure the gap between calls.
    /// </summary>
    public Int64 fdw;
    /// <summary>
    /// fcm starts true so that the first alb call initializes. dmp and fdv start false so that the
    /// normal pass is enabled.
    /// </summary>
    public Fdx(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.fcm = true;
      this.fcn = 0;
      this.fco = 0;
      this.dmp = false;
      this.fcp = new Fcq(GlobalContext);
      this.fct = 0;
      this.abs = null;
      this.fq = 0;
      this.fcy = null;
      this.fcz = false;
      this.fda = false;
      this.fdb = new Fdc(GlobalContext);
      this.fds = new __IecString();
      this.fdv = false;
      this.fdw = 0;
    } // __init
    
    /// <summary>
    /// Call once per cycle. fdy must run first so that a re-initialization request is handled
    /// within this same call. After that the body either initializes or checks the timing, and then
    /// runs the client pass chosen by dmp and fdv.
    /// </summary>
    public void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      fdy(GlobalContext);
      if (this.fcm) {
        // Initialization reads a string from Ct.bz using Cyt.dds and Cyt.dee, stores it in
        // Dgg.fdz, copies it into fea for Stringutils.feb, and reads Dgg.dgf from Ct.bz with false
        // as the second argument.
        __currentGlobalContext.Visuelembase.Dgg.fdz.__MOVE(__currentGlobalContext.Visuelembase.Ct.bz.GetStringValue(__currentGlobalContext.Visuelembase.Cyt.dds.GetString(), __currentGlobalContext.Visuelembase.Cyt.dee.GetString(), GlobalContext));
        __currentGlobalContext.Visuelembase.Dgg.fea.__MOVE(__currentGlobalContext.Visuelembase.Dgg.fdz);
        __currentGlobalContext.Stringutils.feb(__currentGlobalContext.Visuelembase.Dgg.fea.value, GlobalContext);
        __currentGlobalContext.Visuelembase.Dgg.dgf = __currentGlobalContext.Visuelembase.Ct.bz.GetBoolValue(__currentGlobalContext.Visuelembase.Cyt.del.GetString(), false, GlobalContext);
        __currentGlobalContext.Visuelembase.Fei.feh.alb(GlobalContext);
        // Cleared before fgk, so a failed fgk, which leaves dmp set, is not retried on later calls
        // unless fdy asks for it.
        this.fcm = false;
        fgk(GlobalContext);
        this.fdw = System.Environment.TickCount;
      }
      else {
        // Warns when the gap since the last call exceeds half of Dgg.fbw. The division is integer,
        // so an fbw of 201 gives a limit of DWORD_TO_TIME(100), and a gap above that is logged
        // along with the delta.
        if ((System.Environment.TickCount - this.fdw) > __ConversionFunctions.DWORD_TO_TIME(__currentGlobalContext.Visuelembase.Dgg.fbw / 2L)) {
          __currentGlobalContext.Visuelembase.Gd(new __IecString(57, "VISU_PRG: Unexpected long time since last called. Delta: "), __ConversionFunctions.TIME_TO_STRING((System.Environment.TickCount - this.fdw)), new __IecString(30, " Download or application stop?"), __currentGlobalContext.Cmplog.Dtq.dts, GlobalContext);
        }
        // Updated on every call, so the check always measures the gap between two consecutive
        // calls.
        this.fdw = System.Environment.TickCount;
      }
      
      if (!this.dmp) {
        if (this.fdv) {
          fgl(GlobalContext);
        }
        else {
          __currentGlobalContext.Visuelembase.Dgg.fbz.alb(GlobalContext);
          // fcx reports through the BoolWrapper. Its result is stored in dmp, but fjh still runs
          // in this cycle, so the stop takes effect from the next call.
          _3S.ElreVia.ConvertedIECCode.BoolWrapper isDisplayed = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
          this.fcp.fcx(isDisplayed, GlobalContext);
          this.dmp = isDisplayed.value;
          fjh(GlobalContext);
          // Checked again because fdv may have become true during fjh. In that case fji, fjj and
          // fdb.CyclicCall are skipped for this cycle.
          if (!this.fdv) {
            fji(GlobalContext);
            fjj(GlobalContext);
            this.fdb.CyclicCall(GlobalContext);
          }
        }
      }
    }
    
    /// <summary>
    /// Empty hook, called by fdy when fbz.fci requests re-initialization.
    /// </summary>
    public virtual void fcl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Empty hook, called by fkc for a command whose aff equals Fd.aoi.
    /// </summary>
    public virtual void fjk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Empty hook, called as the last step of a successful fgk.
    /// </summary>
    public virtual void fjl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Sets fdv so that alb switches to fgl from the next call. It then loops while fgp returns
    /// true, calling fgw after each command; each fgp call first passes any bkv commands to
    /// Dgg.fau.bkj.
    /// </summary>
    public virtual void fjm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fgn currentclientiterator = new Fgn(GlobalContext);
      this.fdv = true;
      while (currentclientiterator.fgp(GlobalContext)) {
        __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
      }
    }
    
    /// <summary>
    /// Registers a new Fjo on Ct.aab through buw, then gets a browser from Ct.aab viewed as Dk. It
    /// initializes that browser and hands it a new Fjt through buh. buw runs before aeg, and
    /// Initialize runs before buh.
    /// </summary>
    public virtual void fjx(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fjo lDispatcher = new Fjo(GlobalContext);
      Fjt lFrameHandler = new Fjt(GlobalContext);
      Cx lBrowser = null;
      Bug lActivateableBrowser = null;
      __currentGlobalContext.Visuelembase.Ct.aab.buw(lDispatcher, GlobalContext);
      lBrowser = ((Dk)(__currentGlobalContext.Visuelembase.Ct.aab)).aeg(GlobalContext);
      lBrowser.Initialize(GlobalContext);
      lActivateableBrowser = lBrowser as Bug;
      lActivateableBrowser.buh(lFrameHandler, GlobalContext);
    }
    
    /// <summary>
    /// Shows a message panel to one client. It acts only when fbq.cb.p returns true, and it resets
    /// cb first, before the panel is drawn. The message text is looked up in Ct.zp under the key
    /// "VisuExceptionMsg".
    /// </summary>
    public virtual void fkb(Dz fbq, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Em lInfo = new Em(GlobalContext);
      Ea lBorderStyleInfo = new Ea(GlobalContext);
      Eh lGlobalTextStyleInfo = new Eh(GlobalContext);
      Ed lAlignmentInfo = new Ed(GlobalContext);
      Char[] localStr;
      Char[] lBuffer;
      Dou lFlexButton = new Dou(GlobalContext);
      // Starts from Ct.zm, which fgk sets to true. It is forced to false when the built-in text is
      // used.
      Boolean lCanCancel = __currentGlobalContext.Visuelembase.Ct.zm;
      if (fbq.cb.p(GlobalContext)) {
        fbq.cb.Reset(GlobalContext);
        // The client data is set on bx before drawing, and bx is reset again after drawing.
        fbq.agg.bx.SetClientData(fbq, GlobalContext);
        fbq.agg.bx.Addinfinite(GlobalContext);
        fbq.agg.ahg.ss(lFlexButton, GlobalContext);
        fbq.cb.pi(fbq.agg.bx, GlobalContext);
        __currentGlobalContext.Visuelembase.Cq(fbq.ago.vn, fbq.ago.vo, lInfo, GlobalContext);
        lBorderStyleInfo.agp = 0xFFC0C0C0;
        lBorderStyleInfo.qv = 0xFFC0C0C0;
        lGlobalTextStyleInfo.ahd = 0xFFC01010;
        lGlobalTextStyleInfo.aha.__MOVE(__GlobalContext.__lit3);
        lGlobalTextStyleInfo.ahb = 20;
        lGlobalTextStyleInfo.agl = 2;
        fbq.agg.ahg.qj(lInfo, 0, lAlignmentInfo, lBorderStyleInfo, true, fbq, fbq.cb, GlobalContext);
        lBuffer = __IecString.__toCharArray("VisuExceptionMsg");
        localStr = __currentGlobalContext.Visuelembase.elu(__currentGlobalContext.Visuelembase.Ct.zp.value, lBuffer, GlobalContext);
        // When Bs of the looked-up text is not greater than zero, the fixed English text is used
        // instead, and the panel is drawn without the cancel option.
        if (!(__currentGlobalContext.Visuelembase.Bs(localStr, GlobalContext) > 0)) {
          localStr = __IecString.__toCharArray("An exception happened while executing the visualization!\r\n\r\nIf you want to debug the reason of this crash, activate the online-command\r\n\'Stop execution on handled exceptions\' within your programming system.\r\n\r\nPlease press a key or touch/mouse to try to restart the visualization.");
          lCanCancel = false;
        }
        
        // The panel is drawn with the info from Cq, the text style set up above, and cancel
        // allowed or not.
        fbq.agg.ahg.rz(lInfo, lGlobalTextStyleInfo, localStr, lCanCancel, 5, true, fbq, fbq.cb, GlobalContext);
        fbq.cb.t(GlobalContext);
        
        if (fbq.agg.ahn == 4) {
          fbq.agg.dvh.dvp(GlobalContext);
        }
        // Runs whether or not the ahn check above called dvp.
        fbq.agg.bx.Reset(GlobalContext);
      }
    }
    
    /// <summary>
    /// Handles the current command from Dgg.fgs only when its ajk equals Fd.aog. It sets fcz and
    /// then chooses by aff: aoh sets fdb.fdp, aoi calls fjk, and bpo calls fkd. Any other aff value
    /// only sets fcz.
    /// </summary>
    public virtual void fkc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc currentvisucommand = null;
      currentvisucommand = __currentGlobalContext.Visuelembase.Dgg.fgs.GetCurrent(GlobalContext);
      
      // The && checks the command against E.yd before ajk is read.
      if ((currentvisucommand != __currentGlobalContext.Visuelembase.E.yd) && (currentvisucommand.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.aog)) {
        this.fcz = true;
        if (currentvisucommand.aff == __currentGlobalContext.Cmpvisuhandler.Fd.aoh) {
          this.fdb.fdp = true;
        }
        else if (currentvisucommand.aff == __currentGlobalContext.Cmpvisuhandler.Fd.aoi) {
          fjk(GlobalContext);
        }
        else if (currentvisucommand.aff == __currentGlobalContext.Cmpvisuhandler.Fd.bpo) {
          fkd(GlobalContext);
        }
        
        // When fda is true, fkc was called from inside fjh's client loop, and fjh calls fgw itself
        // right after this method returns.
        if (!this.fda) {
          __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
        }
      }
    }
    
    /// <summary>
    /// Initializes the visualization. If Ct.bz equals E.yd, it logs the failure and sets dmp, which
    /// stops all later cycles. Otherwise it initializes the parts in a fixed order and ends with
    /// the fjl hook.
    /// </summary>
    public virtual void fgk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      if (__currentGlobalContext.Visuelembase.Ct.bz == __currentGlobalContext.Visuelembase.E.yd) {
        this.dmp = true;
        __currentGlobalContext.Visuelembase.Gb(new __IecString(48, "Visuinitialization failed, no settings available"), __currentGlobalContext.Cmplog.Dtq.dtu, GlobalContext);
      }
      else {
        __currentGlobalContext.Visuelembase.Dgg.fkg.fke(GlobalContext);
        __currentGlobalContext.Visuelembase.Fmt.Initialize(GlobalContext);
        // Ct.aab must be assigned before fjx, which registers on Ct.aab and reads its browser from
        // it.
        __currentGlobalContext.Visuelembase.Ct.aab = __currentGlobalContext.Visuelembase.Ct.aaa;
        __currentGlobalContext.Visuelembase.Ct.aqj.Initialize(__currentGlobalContext.Visuelembase.Dgg.fbx, GlobalContext);
        fjx(GlobalContext);
        __currentGlobalContext.Visuelembase.gjq(GlobalContext);
        __currentGlobalContext.Visuelembase.Ct.aad.cyw(GlobalContext);
        __currentGlobalContext.Visuelembase.Dgg.fbz.Initialize(GlobalContext);
        // These Ct values are set after the browser and handlers are initialized. Ct.zm = true is
        // the starting cancel flag that fkb later reads.
        __currentGlobalContext.Visuelembase.Ct.zn = 2;
        __currentGlobalContext.Visuelembase.Ct.zm = true;
        __currentGlobalContext.Visuelembase.Ct.zq = __currentGlobalContext.Visuelembase.Ct.zr.value;
        this.fds.__MOVE(__currentGlobalContext.Visuelembase.Ct.bz.GetStringValue(__currentGlobalContext.Visuelembase.Cyt.ddv.GetString(), __currentGlobalContext.Visuelembase.Cyt.deh.GetString(), GlobalContext));
        // Ct.ahj is overwritten only when dge returns false for the string read into fds.
        if (!__currentGlobalContext.Stringutils.dge(this.fds.value, GlobalContext)) {
          __currentGlobalContext.Visuelembase.Ct.ahj.__MOVE(this.fds);
        }
        
        fjl(GlobalContext);
      }
    }
    
    /// <summary>
    /// One pass over all clients, using BeginIteration and then GetNextClient until E.yd. For each
    /// client the current command is handled first, through gjv or fkc. If no command was handled,
    /// the client gets the regular gjx call with a null command. The pass ends with chl.chw, unless
    /// fdv stops it early.
    /// </summary>
    public virtual void fjh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fgn currentclientiterator = new Fgn(GlobalContext);
      _3S.ElreVia.VisuGenerated.IVisualisationIEC currentvisu = null;
      ((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).BeginIteration(GlobalContext);
      this.abs = (Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).GetNextClient(GlobalContext));
      this.fda = false;
      while (!(this.abs == __currentGlobalContext.Visuelembase.E.yd)) {
        this.fcz = false;
        this.fda = true;
        // fgp looks at the current command from Dgg.fgs, which is the same for all clients. The
        // command's own qo and fct decide which client it belongs to, not the client being
        // iterated.
        if (currentclientiterator.fgp(GlobalContext)) {
          // When fct is -1 the command has no client. fkc handles it and fgw is called.
          if (currentclientiterator.fct != -1) {
            if (currentclientiterator.qo != __currentGlobalContext.Visuelembase.E.yd) {
              gjv(currentclientiterator, GlobalContext);
            }
            else {
              __currentGlobalContext.Visuelembase.Gc(new __IecString(91, "Visu_PRG.DoVisualization: Called with invalid clientid (see infoid), so removed the client!"), __ConversionFunctions.INT_TO_STRING(this.fct), __currentGlobalContext.Cmplog.Dtq.dts, GlobalContext);
            }
            
          }
          else {
            fkc(GlobalContext);
            __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
          }
          
        }
        
        // False means no command was handled for this client in this pass. The client then gets
        // the regular gjx call with a null command.
        if (!this.fcz) {
          fct = (short)(((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).getClientId((_3S.ElreVia.VisuGenerated.IVisuStructClientData)(this.abs), GlobalContext));
          currentvisu = ((Dk)(__currentGlobalContext.Visuelembase.Ct.aab)).GetCurrentVisu(this.abs, GlobalContext);
          
          if (currentvisu != __currentGlobalContext.Visuelembase.E.yd) {
            __currentGlobalContext.Visuelembase.gjx(currentvisu, this.abs, null, __currentGlobalContext.Visuelembase.gpx(this.abs, GlobalContext), false, GlobalContext);
            // Returning here skips the remaining clients and the chl.chw call.
            if (this.fdv) {
              return;
            }
            
          }
          else {
            __currentGlobalContext.Visuelembase.Gc(new __IecString(41, "Try to access an invalid visu by client: "), __ConversionFunctions.INT_TO_STRING(this.fct), __currentGlobalContext.Cmplog.Dtq.dtt, GlobalContext);
          }
          
        }
        
        this.abs = (Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).GetNextClient(GlobalContext));
      }
      
      
      // No client was visited, so the pending command is handled here once, without a client.
      if (!this.fda) {
        fkc(GlobalContext);
        __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
      }
      
      if (__currentGlobalContext.Visuelembase.Ct.chl != __currentGlobalContext.Visuelembase.E.yd) {
        __currentGlobalContext.Visuelembase.Ct.chl.chw(GlobalContext);
      }
      
    }
    
    /// <summary>
    /// Returns true when the command's ajk equals one of the listed Fd values. fgl uses this answer
    /// to decide whether to leave fdv mode.
    /// </summary>
    public virtual bool gpy(_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc fzp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      System.Boolean result = false;
      if (fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.akg | fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.akh) {
        result = true;
        return result;
      }
      else if (fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.akm | fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.akm) {
        result = true;
        return result;
      }
      else if (fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bks | fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bkt | fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bku) {
        result = true;
        return result;
      }
      else if (fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bno | fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bkt | fzp.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bnp) {
        result = true;
        return result;
      }
      else
      return result;
      
    }
    
    /// <summary>
    /// Called at the start of every alb. On an initialization pass it only calls fbz.fch(false).
    /// Otherwise, when fbz.fci returns true, it sets fcm, calls the fcl hook and calls fch(false),
    /// so alb re-initializes in that same call.
    /// </summary>
    public virtual void fdy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      if (this.fcm) {
        __currentGlobalContext.Visuelembase.Dgg.fbz.fch(false, GlobalContext);
      }
      else {
        if (__currentGlobalContext.Visuelembase.Dgg.fbz.fci(GlobalContext)) {
          this.fcm = true;
          fcl(GlobalContext);
          __currentGlobalContext.Visuelembase.Dgg.fbz.fch(false, GlobalContext);
        }
        
      }
      
    }
    
    /// <summary>
    /// Empty hook, called by fgl just before it leaves fdv mode.
    /// </summary>
    public virtual void gpz(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// The fdv-mode pass. For each client, a pending command accepted by gpy runs gpz, clears fdv,
    /// calls fgw and returns, which also skips fdb.CyclicCall. Any other command gets fkb for its
    /// own client and then fgw. After that, the iterated client abs also gets fkb.
    /// </summary>
    public virtual void fgl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fgn currentclientiterator = new Fgn(GlobalContext);
      ((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).BeginIteration(GlobalContext);
      this.abs = (Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).GetNextClient(GlobalContext));
      while (!(this.abs == __currentGlobalContext.Visuelembase.E.yd)) {
        if (currentclientiterator.fgp(GlobalContext)) {
          _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc currentvisucommand = currentclientiterator.vk;
          bool doterminate = gpy(currentvisucommand, GlobalContext);
          if (doterminate) {
            gpz(GlobalContext);
            this.fdv = false;
            __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
            return;
          }
          
          Dz activeclientdata = currentclientiterator.qo;
          fkb(activeclientdata, GlobalContext);
          __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
        }
        
        Dz usedclientdata = this.abs;
        fkb(usedclientdata, GlobalContext);
        this.abs = (Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).GetNextClient(GlobalContext));
      }
      
      this.fdb.CyclicCall(GlobalContext);
    }
    
    /// <summary>
    /// Handles one command for its client. gqa reports invalidinfoid through a BoolWrapper. The
    /// command is then processed by gqh, by the fiu check or by gjx. Only the gqh and fiu branches
    /// call fgw, so a command passed to gjx is not moved past here.
    /// </summary>
    public virtual void gjv(Fgn fgm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      bool invalidinfoid = false;
      _3S.ElreVia.VisuGenerated.IVisualisationIEC currentvisu = null;
      fgm.qo.agg.bx.SetClientData(fgm.qo, GlobalContext);
      
      
      _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc p1 = fgm.vk;
      // The BoolWrapper serves as an out parameter: gqa may change it, and its value is read back
      // into invalidinfoid.
      _3S.ElreVia.ConvertedIECCode.BoolWrapper p2 = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(invalidinfoid);
      Dz p3 = fgm.qo;
      __currentGlobalContext.Visuelembase.gqa(p1, p2, p3, GlobalContext);
      invalidinfoid = p2.value;
      
      currentvisu = ((Dk)(__currentGlobalContext.Visuelembase.Ct.aab)).GetCurrentVisu(fgm.qo, GlobalContext);
      
      if (currentvisu != __currentGlobalContext.Visuelembase.E.yd) {
        if (__currentGlobalContext.Visuelembase.gqh(currentvisu, fgm.qo, fgm.vk, GlobalContext)) {
          __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
          // Setting fcz stops fjh from calling gjx a second time for this client.
          this.fcz = true;
        }
        else {
          if (__currentGlobalContext.Visuelembase.fiu(fgm.qo.agl, 4, GlobalContext)) {
            if (fgm.vk.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.akr) {
              __currentGlobalContext.Visuelembase.gov(fgm.qo, fgm.vk, GlobalContext);
            }
            
            __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
          }
          else {
            // Unlike the regular call in fjh, this gjx call receives the command and the
            // invalidinfoid result.
            __currentGlobalContext.Visuelembase.gjx(currentvisu, fgm.qo, fgm.vk, __currentGlobalContext.Visuelembase.gpx(fgm.qo, GlobalContext), invalidinfoid, GlobalContext);
            if (this.fdv) {
              // This early return also skips the ru call below, even when invalidinfoid is true.
              return;
            }
            
          }
          
        }
        
      }
      else {
        __currentGlobalContext.Visuelembase.Gc(new __IecString(41, "Try to access an invalid visu by client: "), __ConversionFunctions.INT_TO_STRING(fgm.fct), __currentGlobalContext.Cmplog.Dtq.dtt, GlobalContext);
      }
      
      
      if (invalidinfoid) {
        fgm.qo.agg.ahg.ru(GlobalContext);
      }
      
    }
    
    /// <summary>
    /// Calls gqi once every Dgg.fbv calls. For example, with fbv = 10, calls one to nine only count
    /// up, and the tenth call puts fco back to 0 and calls gqi.
    /// </summary>
    public virtual void fjj(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.fco = (short)(this.fco + 1);
      if (this.fco == __currentGlobalContext.Visuelembase.Dgg.fbv) {
        this.fco = 0;
        __currentGlobalContext.Visuelembase.gqi(GlobalContext);
      }
      
    }
    
    /// <summary>
    /// Empty hook, called by fkc for a command whose aff equals Fd.bpo.
    /// </summary>
    public virtual void fkd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Runs only when Ct.bz returns true for Cyt.ddt and Cyt.def. If aaa.gjl is true, the current
    /// values are stored in bdy and bdz. Otherwise the bdy kept from an earlier cycle is passed to
    /// aee. gjn(false) is called in both cases.
    /// </summary>
    public virtual void fji(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      if (__currentGlobalContext.Visuelembase.Ct.bz.GetBoolValue(__currentGlobalContext.Visuelembase.Cyt.ddt.GetString(), __currentGlobalContext.Visuelembase.Cyt.def, GlobalContext)) {
        if (__currentGlobalContext.Visuelembase.Ct.aaa.gjl(GlobalContext)) {
          __currentGlobalContext.Visuelembase.Ct.bdy = __currentGlobalContext.Visuelembase.Ct.aaa.gji(GlobalContext).GetString();
          __currentGlobalContext.Visuelembase.Ct.bdz.__MOVE(__currentGlobalContext.Visuelembase.Ct.aaa.gjd(GlobalContext));
        }
        else {
          ((Dk)(__currentGlobalContext.Visuelembase.Ct.aab)).aee(31, new __IecString(__currentGlobalContext.Visuelembase.Ct.bdy), GlobalContext);
        }
        
        __currentGlobalContext.Visuelembase.Ct.aaa.gjn(false, GlobalContext);
      }
      
    }
    
  }
}
