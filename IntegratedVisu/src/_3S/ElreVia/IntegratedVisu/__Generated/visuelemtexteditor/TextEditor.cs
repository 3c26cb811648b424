/*
 * Pro owns one each of Prq, Psh, Psp, Psz and Pts plus two Fj values, while Pub and Pwa stand
 * apart. Every class has the same life cycle: the constructor calls arm, arm calls __init to reset
 * all fields, __MOVE copies another instance's fields in, and __getDeepCopy builds a fresh
 * instance and then moves the source into it. Accessors compare a field with f.Visuelembase.E.yd
 * and only when they differ read it through GetValue or write it through bvl; otherwise they
 * return the default. Writers in Prq and Psp pass the Dz stored by SetClientData, so that call
 * must come first for them to send anything but default(Dz).
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.VisuInterfaceExtensions;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    /// <summary>
    /// Aggregate whose five child objects are created fresh by __init and cloned one by one in
    /// __MOVE, so a copy of Pro shares none of those five child instances with its source.
    /// </summary>
    public class Pro
    {
        public Prq prp;
        public Psh psg;
        public Psp pso;
        public Psz psy;
        public Pts ErrorHandling;
        /// <summary>
        /// ptu and ptv start as default(Fj) and, unlike the five child objects, are assigned
        /// directly in __MOVE rather than cloned.
        /// </summary>
        public Fj ptu;
        public Fj ptv;
        /// <summary>
        /// The cast throws InvalidCastException unless the context is a __GlobalContext; arm then
        /// runs the virtual __init, so an override in a subclass executes before that subclass's
        /// constructor body.
        /// </summary>
        public Pro(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            // Replaces every child with a new instance, so any later call to __init or arm drops
            // the old children and whatever they held.
            prp=new Prq(GlobalContext);
            psg=new Psh(GlobalContext);
            pso=new Psp(GlobalContext);
            psy=new Psz(GlobalContext);
            ErrorHandling=new Pts(GlobalContext);
            ptu=default(Fj);
            ptv=default(Fj);
        }
        /// <summary>
        /// The constructor already builds five children, which __MOVE then discards in favour of
        /// deep copies of this instance's children.
        /// </summary>
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Pro i=new Pro(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Pro f=(Pro)obj;
            // Each child is cloned through its own __getDeepCopy, which assigns that child's
            // fields directly, so the clone goes one level down: the new Prq holds the same ami
            // and Fj values as the source's Prq. The source's children must be non-null, which
            // __init ensures unless a public field was overwritten.
            prp=(Prq)f.prp.__getDeepCopy(GlobalContext);
            psg=(Psh)f.psg.__getDeepCopy(GlobalContext);
            pso=(Psp)f.pso.__getDeepCopy(GlobalContext);
            psy=(Psz)f.psy.__getDeepCopy(GlobalContext);
            ErrorHandling=(Pts)f.ErrorHandling.__getDeepCopy(GlobalContext);
            ptu=f.ptu;
            ptv=f.ptv;
        }
        /// <summary>
        /// Resets the object through __init and always returns false.
        /// </summary>
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
    }
    /// <summary>
    /// Holds four Fj fields, one Bpu and the Dz passed to SetClientData; each getter reads one
    /// field, pse writes one, and all fall back to a default when the field equals
    /// f.Visuelembase.E.yd.
    /// </summary>
    public class Prq
    {
        /// <summary>
        /// Set only by SetClientData and __MOVE and cleared to default(Dz) by __init, so calling
        /// arm also discards it.
        /// </summary>
        public Dz ami;
        public Bpu prr;
        public Fj prw;
        public Fj prx;
        public Fj pry;
        public Fj prz;
        public Prq(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            ami=default(Dz);
            prr=default(Bpu);
            prw=default(Fj);
            prx=default(Fj);
            pry=default(Fj);
            prz=default(Fj);
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Prq i=new Prq(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Prq f=(Prq)obj;
            ami=f.ami;
            prr=f.prr;
            prw=f.prw;
            prx=f.prx;
            pry=f.pry;
            prz=f.prz;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Returns pry's value, or false when pry equals f.Visuelembase.E.yd; pse writes to the
        /// same field pry.
        /// </summary>
        public virtual bool psa(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(pry != f.Visuelembase.E.yd)
            {
                i=pry.GetValue(GlobalContext);
            }
            return i;
        }
        /// <summary>
        /// Same guard as psa but reads prz; psc reads prw and psd reads prx in the same way.
        /// </summary>
        public virtual bool psb(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(prz != f.Visuelembase.E.yd)
            {
                i=prz.GetValue(GlobalContext);
            }
            return i;
        }
        public virtual bool psc(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(prw != f.Visuelembase.E.yd)
            {
                i=prw.GetValue(GlobalContext);
            }
            return i;
        }
        /// <summary>
        /// Stores qo as ami for later pse calls and always returns false; no other field changes.
        /// </summary>
        public virtual bool SetClientData(Dz qo,IGlobalContext GlobalContext)
        {
            bool f=default(bool);
            ami=qo;
            return f;
        }
        public virtual bool psd(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(prx != f.Visuelembase.E.yd)
            {
                i=prx.GetValue(GlobalContext);
            }
            return i;
        }
        /// <summary>
        /// Passes false, ami and 8 to pry.bvl; i is never assigned, so the result is false whether
        /// or not the write took place.
        /// </summary>
        public virtual bool pse(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(pry != f.Visuelembase.E.yd)
            {
                pry.bvl(false,ami,8,GlobalContext);
            }
            return i;
        }
        /// <summary>
        /// Starts from an __IecString built with the argument 255, unlike psn, which uses the
        /// parameterless constructor, and copies prr's value into it only when prr differs from
        /// f.Visuelembase.E.yd; otherwise that fresh string is returned as is.
        /// </summary>
        public virtual __IecString psf(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            __IecString i=new __IecString(255);
            if(prr != f.Visuelembase.E.yd)
            {
                i.__MOVE(prr.GetValue(GlobalContext));
            }
            return i;
        }
    }
    /// <summary>
    /// Holds one Bpu and two Fj fields and only reads them; it has no SetClientData and makes no
    /// bvl call.
    /// </summary>
    public class Psh
    {
        public Bpu psi;
        public Fj psj;
        public Fj psk;
        public Psh(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            psi=default(Bpu);
            psj=default(Fj);
            psk=default(Fj);
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Psh i=new Psh(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Psh f=(Psh)obj;
            psi=f.psi;
            psj=f.psj;
            psk=f.psk;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Returns psk's value, or false when psk equals f.Visuelembase.E.yd; psm does the same for
        /// psj.
        /// </summary>
        public virtual bool psl(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(psk != f.Visuelembase.E.yd)
            {
                i=psk.GetValue(GlobalContext);
            }
            return i;
        }
        public virtual bool psm(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(psj != f.Visuelembase.E.yd)
            {
                i=psj.GetValue(GlobalContext);
            }
            return i;
        }
        public virtual __IecString psn(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            __IecString i=new __IecString();
            if(psi != f.Visuelembase.E.yd)
            {
                i.__MOVE(psi.GetValue(GlobalContext));
            }
            return i;
        }
    }
    /// <summary>
    /// Holds three Af fields and one Fj plus the Dz from SetClientData; setters hand their argument
    /// to bvl with ami and 5, and getters convert the stored value back through
    /// __ConversionFunctions.
    /// </summary>
    public class Psp
    {
        public Dz ami;
        public Af psq;
        public Af psr;
        public Af pss;
        public Fj pst;
        public Psp(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            ami=default(Dz);
            psq=default(Af);
            psr=default(Af);
            pss=default(Af);
            pst=default(Fj);
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Psp i=new Psp(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Psp f=(Psp)obj;
            ami=f.ami;
            psq=f.psq;
            psr=f.psr;
            pss=f.pss;
            pst=f.pst;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Writes phz to psq as a float. The int-to-float cast loses precision above 2^24, so
        /// 16777217 is sent as 16777216; psw reads psq back.
        /// </summary>
        public virtual void psu(int phz,IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            if(psq != f.Visuelembase.E.yd)
            {
                psq.bvl((float)phz,ami,5,GlobalContext);
            }
        }
        /// <summary>
        /// npf is passed to psr.bvl without the explicit float cast that psu and npm use; psv reads
        /// psr back.
        /// </summary>
        public virtual void npe(short npf,IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            if(psr != f.Visuelembase.E.yd)
            {
                psr.bvl(npf,ami,5,GlobalContext);
            }
        }
        /// <summary>
        /// Returns psr's value converted by REAL_TO_INT to short, or 0 when psr equals
        /// f.Visuelembase.E.yd.
        /// </summary>
        public virtual short psv(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            short i=0;
            if(f.Visuelembase.E.yd != psr)
            {
                i=__ConversionFunctions.REAL_TO_INT(psr.GetValue(GlobalContext));
            }
            return i;
        }
        /// <summary>
        /// Writes phn to pss as a float; the long-to-float cast rounds just as in psu, so 16777217
        /// also arrives as 16777216, and larger values lose more low digits.
        /// </summary>
        public virtual void npm(long phn,IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            if(pss != f.Visuelembase.E.yd)
            {
                pss.bvl((float)phn,ami,5,GlobalContext);
            }
        }
        public virtual bool SetClientData(Dz qo,IGlobalContext GlobalContext)
        {
            bool f=default(bool);
            ami=qo;
            return f;
        }
        /// <summary>
        /// Returns psq's value converted by REAL_TO_DINT to int, or 0 when psq equals
        /// f.Visuelembase.E.yd.
        /// </summary>
        public virtual int psw(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            int i=0;
            if(f.Visuelembase.E.yd != psq)
            {
                i=__ConversionFunctions.REAL_TO_DINT(psq.GetValue(GlobalContext));
            }
            return i;
        }
        /// <summary>
        /// Reads pst only when pst, psq and psr all differ from f.Visuelembase.E.yd; if any one of
        /// the three equals it, the result is false.
        /// </summary>
        public virtual bool psx(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            bool i=default(bool);
            if(f.Visuelembase.E.yd != pst && f.Visuelembase.E.yd != psq && f.Visuelembase.E.yd != psr)
            {
                i=pst.GetValue(GlobalContext);
            }
            return i;
        }
    }
    /// <summary>
    /// Follows the same reset, copy and clone pattern over seven Af fields and one Fj; ami is set
    /// through SetClientData, which always returns false.
    /// </summary>
    public class Psz
    {
        public Dz ami;
        public Af pta;
        public Af ptb;
        public Af ptc;
        public Af ptd;
        public Af pte;
        public Af ptf;
        public Af ptg;
        public Fj pth;
        public Psz(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            ami=default(Dz);
            pta=default(Af);
            ptb=default(Af);
            ptc=default(Af);
            ptd=default(Af);
            pte=default(Af);
            ptf=default(Af);
            ptg=default(Af);
            pth=default(Fj);
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Psz i=new Psz(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Psz f=(Psz)obj;
            ami=f.ami;
            pta=f.pta;
            ptb=f.ptb;
            ptc=f.ptc;
            ptd=f.ptd;
            pte=f.pte;
            ptf=f.ptf;
            ptg=f.ptg;
            pth=f.pth;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
        public virtual void pti(int phz,IGlobalContext GlobalContext)
        {
        }
        public virtual void ptj(int ptq,IGlobalContext GlobalContext)
        {
        }
        public virtual void ptk(long pkv,IGlobalContext GlobalContext)
        {
        }
        public virtual int ptl(IGlobalContext GlobalContext)
        {
            int f=0;
            return f;
        }
        public virtual bool ptm(IGlobalContext GlobalContext)
        {
            bool f=default(bool);
            return f;
        }
        public virtual void ptn(int phz,IGlobalContext GlobalContext)
        {
        }
        public virtual void pto(long pkv,IGlobalContext GlobalContext)
        {
        }
        public virtual bool SetClientData(Dz qo,IGlobalContext GlobalContext)
        {
            bool f=default(bool);
            ami=qo;
            return f;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        public virtual void ptp(int ptr,IGlobalContext GlobalContext)
        {
        }
    }
    /// <summary>
    /// Wraps a single Af field, and per is the only method that writes to it.
    /// </summary>
    public class Pts
    {
        public Af ptt;
        public Pts(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            ptt=default(Af);
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Pts i=new Pts(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Pts f=(Pts)obj;
            ptt=f.ptt;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Unlike the Psp writers, takes its Dz from the qo argument instead of a stored field, and
        /// sends pes as a float with 5 to ptt.bvl when ptt differs from f.Visuelembase.E.yd.
        /// </summary>
        public virtual void per(short pes,Dz qo,IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            if(ptt != f.Visuelembase.E.yd)
            {
                ptt.bvl((float)pes,qo,5,GlobalContext);
            }
        }
    }
    /// <summary>
    /// Two short values copied by value in __MOVE, so a clone changes independently of its source.
    /// </summary>
    public class Pub
    {
        public short piv;
        public short puc;
        public Pub(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            // piv starts at 1, not 0; arm restores both values, so calling it later undoes any
            // change made since.
            piv=1;
            puc=0;
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Pub i=new Pub(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Pub f=(Pub)obj;
            piv=f.piv;
            puc=f.puc;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
    }
    /// <summary>
    /// Holds two long values and a Piu; __init resets the longs to 0 and ppo to default(Piu), and
    /// __MOVE assigns ppo directly rather than cloning it.
    /// </summary>
    public class Pwa
    {
        public long pgk;
        public long pgl;
        public Piu ppo;
        public Pwa(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            arm(false,false,GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            pgk=0L;
            pgl=0L;
            ppo=default(Piu);
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            Pwa i=new Pwa(GlobalContext);
            i.__MOVE(this,GlobalContext);
            return i;
        }
        public virtual  void __MOVE(object obj,IGlobalContext GlobalContext)
        {
            Pwa f=(Pwa)obj;
            pgk=f.pgk;
            pgl=f.pgl;
            ppo=f.ppo;
        }
        public virtual  bool arm(bool dod,bool baj,IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool f=default(bool);
            return f;
        }
        public virtual void Initialize(Pgh pkm,Piu pqa,IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Returns ppo.pkb's result, or 0 when ppo equals f.Visuelembase.E.yd; j only carries that
        /// value into i.
        /// </summary>
        public virtual short pkb(IGlobalContext GlobalContext)
        {
            __GlobalContext f=(__GlobalContext)(GlobalContext);
            short i=0;
            short j=0;
            if(ppo != f.Visuelembase.E.yd)
            {
                j=ppo.pkb(GlobalContext);
            }
            i=j;
            return i;
        }
        public virtual short GetLength(bool pwj,IGlobalContext GlobalContext)
        {
            short f=0;
            return f;
        }
        public virtual void phk(IGlobalContext GlobalContext)
        {
        }
        public virtual bool pwf(IGlobalContext GlobalContext)
        {
            bool f=default(bool);
            return f;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        public virtual bool pwg(IGlobalContext GlobalContext)
        {
            bool f=default(bool);
            return f;
        }
        public virtual char[] pwi(short pwk,BoolWrapper pps,IGlobalContext GlobalContext)
        {
            char[] f=null;
            pps.value=((bool)false);
            return f;
        }
    }
}
