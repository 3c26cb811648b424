/*
 * Reads commands from Dgg.fgs and pairs the current command vk with its client data qo. fgp calls
 * fgw past every bkv command, handing each one whose client resolves to Dgg.fau.bkj. It then
 * resolves the client of the first other command through fgo. arm and __init reset all three
 * fields.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Fgn
  {
    /// <summary>
    /// Current command, or the E.yd value once fgp finds nothing pending.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc vk;
    public Dz qo;
    /// <summary>
    /// Client id used by fgo. Only fgo sets it, to -1, when no command is pending. A -1 value then
    /// gives a null qo even after a new command arrives.
    /// </summary>
    public short fct;
    public Fgn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.arm(false, false, GlobalContext);
    } // __init
    
    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.vk = null;
      this.qo = null;
      this.fct = 0;
    } // __Init
    
    /// <summary>
    /// Creates a new instance and copies the fields with __MOVE. vk and qo are shared references,
    /// so the copy points to the same command and client objects.
    /// </summary>
    public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      Fgn __copyResult = new Fgn(GlobalContext);
      __copyResult.__MOVE(this, GlobalContext);
      return __copyResult;
    } // __getDeepCopy
    
    public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Fgn fb = (Fgn)obj;
      this.vk = fb.vk;
      this.qo = fb.qo;
      this.fct = fb.fct;
    } // __MOVE
    
    /// <summary>
    /// Both bool arguments are ignored. It resets the fields and returns false, the default
    /// Boolean.
    /// </summary>
    public virtual System.Boolean arm(System.Boolean dbb, System.Boolean baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      System.Boolean __tmpreturn = new System.Boolean();
      return __tmpreturn;
    }
    
    public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Resolves qo from fct through Ct.aae's GetClientData. When no command is pending, it clears
    /// qo and sets fct to -1.
    /// </summary>
    public virtual void fgo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      if (this.vk != __currentGlobalContext.Visuelembase.E.yd) {
        if (this.fct != -1) {
          this.qo = (Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)(__currentGlobalContext.Visuelembase.Ct.aae)).GetClientData(this.fct, GlobalContext));
        }
        else {
          this.qo = null;
        }
        
      }
      else {
        this.qo = null;
        this.fct = -1;
      }
      
    }
    
    public virtual bool fgp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      System.Boolean result = new System.Boolean();
      this.vk = __currentGlobalContext.Visuelembase.Dgg.fgs.GetCurrent(GlobalContext);
      // The && checks vk against E.yd before ajk is read. Each bkv command is consumed here: it is
      // handed to fau.bkj when its client resolves, and then fgw is called.
      while ((this.vk != __currentGlobalContext.Visuelembase.E.yd) && (this.vk.ajk == __currentGlobalContext.Cmpvisuhandler.Fd.bkv)) {
        fgo(GlobalContext);
        if (this.qo != __currentGlobalContext.Visuelembase.E.yd) {
          __currentGlobalContext.Visuelembase.Dgg.fau.bkj(this.vk, this.qo, GlobalContext);
        }
        
        __currentGlobalContext.Visuelembase.Dgg.fgs.fgw(GlobalContext);
        this.vk = __currentGlobalContext.Visuelembase.Dgg.fgs.GetCurrent(GlobalContext);
      }
      
      // Resolves the client of the command that ended the loop. The result is true when such a
      // command exists.
      fgo(GlobalContext);
      result = (this.vk != __currentGlobalContext.Visuelembase.E.yd);
      return result;
    }
    
  }
}
