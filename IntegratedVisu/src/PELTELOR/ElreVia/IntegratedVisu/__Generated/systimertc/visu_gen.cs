 /*
  * Holds two data records and a set of constant tables. Fwd and Sta keep their values in public
  * fields that __init sets to zero, and their context-taking constructors reach __init through
  * arm, which always returns false. __getDeepCopy builds a new instance and fills it through
  * __MOVE, which copies field by field from another object of the same class. Fwd offers setter
  * and getter methods over its int fields, while Sta offers setters only. The remaining classes
  * hold only named short or long constants and keep no state.
  */
 using System.Drawing.Drawing2D;
 using System.Windows.Forms;
 using PELTELOR.ElreVia.ConvertedIECCode;
 using PELTELOR.ElreVia.VisuInterfaceExtensions;
 using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
 using PELTELOR.ElreVia.VisuGenerated;
 
 namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc
  {
  public class Fwd : ISysTimeDate3, ISysTimeDate2, ISysTimeDate
    {
    /// <summary>
    /// Each Set_ method below writes one of these nine fields in declaration order: Set_wyear
    /// writes bpb, Set_wmonth writes bpc, and so on through Set_wyday, which writes bpl.
    /// </summary>
    public int bpb;public int bpc;public int bpd;public int bpe;public int bpf;public int bpg;public int bph;public int bpk;
    public int bpl;public Fwd(IGlobalContext GlobalContext)
      {
      __GlobalContext Context = (__GlobalContext) GlobalContext;
      // arm is called only so that it runs __init; its false result is dropped.
      arm(false,false,GlobalContext);
      }
    /// <summary>
    /// Leaves all nine fields at the int default of zero without using a context, so __getDeepCopy
    /// can use it and let __MOVE fill every field.
    /// </summary>
    public Fwd()
      {}
    public virtual void __init(IGlobalContext GlobalContext)
      {
      __GlobalContext Context = (__GlobalContext) GlobalContext;
      bpb=0;
      bpc=0;
      bpd=0;
      bpe=0;
      bpf=0;
      bpg=0;
      bph=0;
      bpk=0;
      bpl=0;}
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
      __GlobalContext Context = (__GlobalContext) GlobalContext;
      Fwd Result=new Fwd();
      Result.__MOVE(this,GlobalContext);
      return Result;
      }

    public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
      {
      // The cast throws InvalidCastException if obj is not a Fwd, and a null obj fails on the
      // first field read, before any field of this instance changes.
      Fwd __tmp_cast= (Fwd) obj;
      bpb=__tmp_cast.bpb;
      bpc=__tmp_cast.bpc;
      bpd=__tmp_cast.bpd;
      bpe=__tmp_cast.bpe;
      bpf=__tmp_cast.bpf;
      bpg=__tmp_cast.bpg;
      bph=__tmp_cast.bph;
      bpk=__tmp_cast.bpk;
      bpl=__tmp_cast.bpl;
      }
    /// <summary>
    /// Both bool arguments are ignored. Calling it on an instance in use wipes every stored value
    /// back to zero.
    /// </summary>
    public virtual bool arm(bool dtl,bool baj,IGlobalContext GlobalContext)
      {
      __init(GlobalContext);
      bool arm=false;
      return arm;
    }
    public void Set_wyear(int wyear)
      {
      this.bpb=wyear;
      }
    public int Get_wyear()
      {
      return this.bpb;
      }
    public void Set_wmonth(int wmonth)
      {
      this.bpc=wmonth;
      }
    public int Get_wmonth()
      {
      return this.bpc;
      }
    public void Set_wday(int wday)
      {
      this.bpd=wday;
      }
    public int Get_wday()
      {
      return this.bpd;
      }
    public void Set_whour(int whour)
      {
      this.bpe=whour;
      }
    public int Get_whour()
      {
      return this.bpe;
      }
    public void Set_wminute(int wminute)
      {
      this.bpf=wminute;
      }
    public int Get_wminute()
      {
      return this.bpf;
      }
    public void Set_wsecond(int wsecond)
      {
      this.bpg=wsecond;
      }
    public int Get_wsecond()
      {
      return this.bpg;
      }
    public void Set_wmilliseconds(int wmilliseconds)
      {
      this.bph=wmilliseconds;
      }
    public int Get_wmilliseconds()
      {
      return this.bph;
      }
    public void Set_wdayofweek(int wdayofweek)
      {
      this.bpk=wdayofweek;
      }
    public void Set_wyday(int wyday)
      {
      this.bpl=wyday;
      }
  }

} namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
  {
  public class Rer
    {public const short ldc = 0; public const short Res = 1;
    public Rer() {}
  }

  public class Reu
    {public const short Rev = 0; public const short DrawBackground = 1; public const short jfu = 2;
    public Reu() {}
  }

  public class Sta : IVisuStructElementCallError
    {
    /// <summary>
    /// The constructor zeroes stb, stc and std through arm and __init, but ste stays null until
    /// Set_sadditionalerrorinfo or __MOVE assigns it.
    /// </summary>
    public long stb;public short stc;public short std;public char[] ste;public Sta(IGlobalContext GlobalContext)
      {
      __GlobalContext Context = (__GlobalContext) GlobalContext;
      arm(false,false,GlobalContext);
      }
    public virtual void __init(IGlobalContext GlobalContext)
      {
      __GlobalContext Context = (__GlobalContext) GlobalContext;
      stb=0L;
      stc=0;
      // ste is not touched here, so a later arm or __init call keeps whatever array was assigned
      // before.
      std=0;
      }
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
      __GlobalContext Context = (__GlobalContext) GlobalContext;
      // The context constructor runs __init first, then __MOVE overwrites all four fields with the
      // source's values.
      Sta Result=new Sta(GlobalContext);
      Result.__MOVE(this,GlobalContext);
      return Result;
      }

    public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
      {
      Sta __tmp_cast= (Sta) obj;
      stb=__tmp_cast.stb;
      stc=__tmp_cast.stc;
      std=__tmp_cast.std;
      // Only the array reference is copied, so a deep copy shares its char array with the source,
      // and element changes show through both.
      ste=__tmp_cast.ste;
      }
    public virtual bool arm(bool dtl,bool baj,IGlobalContext GlobalContext)
      {
      __init(GlobalContext);
      bool arm=false;
      return arm;
    }
    public void Set_udierrcode(long udierrcode)
      {
      this.stb=udierrcode;
      }
    public void Set_ierrormethod(short ierrormethod)
      {
      this.stc=ierrormethod;
      }
    public void Set_ierroraction(short ierroraction)
      {
      this.std=ierroraction;
      }
    public void Set_sadditionalerrorinfo(char[] sadditionalerrorinfo)
      {
      // The caller's array is kept by reference, not copied.
      this.ste=sadditionalerrorinfo;
      }
  }

  public class Stm
    {public const short gt = 0; public const short Stn = 1; public const short Sto = 2; public const short Stp = 3;
    public const short Stq = 4; public const short Str = 5; public const short Sts = 6; public const short Stt = 7;
    public const short Stu = 8; public const short Stv = 9; public const short Stw = 10;
    public Stm() {}
  }

  public class Sya
    {public const short gt = 0; public const short Syb = 1; public const short Rej = 2; public const short Syc = 3;
    public const short Syd = 4; public const short azv = 5; public const short Sye = 6; public const short Syf = 7;
    public const short keh = 8; public const short Ree = 9; public const short Syg = 10; public const short Syh = 11;
    public const short Rek = 12; public const short Rel = 13; public const short Syi = 14; public const short Syj = 15;
    public const short Syk = 16; public const short Syl = 17;
    public Sya() {}
  }

  public class Syv
    {public const short bdj = 0; public const short bdk = 1; public const short bdl = 2;
    public Syv() {}
  }

  public class Udq
    {public const long Udr = 0L; public const long Uds = 1L; public const long Udt = 2L; public const long Udu = 4L;
    public const long Udv = 16L; public const long Udw = 32L; public const long Udx = 64L;
    public Udq() {}
  }

}
