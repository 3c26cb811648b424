/*
 * Holds scalar settings, an array of twelve Suc records, an array of fifteen shorts and several
 * boolean flags. Construction runs arm, which calls __init to reset every scalar and rebuild both
 * arrays. __MOVE copies scalars directly and hands the arrays to __ArrayCopy.__MOVE. Through
 * IVariableOwner, callers can read and write two of the flags by name, while the double and string
 * getters return defaults and their writers do nothing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
public class Stk : IVariableOwner //monthlist_components
  {
  public short stl; //  VAR selectedIndex: SINT := -1;  END_VAR 
  public long stm; //  VAR month: UINT;  END_VAR 
  public short stn; //  VAR year: UINT;  END_VAR 
  public short sts; //  VAR months: SINT;  END_VAR 
  public short stt; //  VAR years: UINT;  END_VAR 
  public long stu; //  VAR yearwidth: ULINT;  END_VAR 
  public Suc[] stv; //  VAR monthtext : ARRAY[0..12-1] OF yearandmonth; END_VAR
  public sbyte stw; //  VAR index: SINT := -1;  END_VAR 
  public bool stx; //  VAR m_brightArrowPressed: BOOL;  END_VAR 
  public bool sty; //  VAR m_bleftArrowPressed: BOOL;  END_VAR 
  public short[] stz; //  VAR monthtext_short : ARRAY[0..15-1] OF INT; END_VAR
  public bool odg; //  VAR m_hcenterPressed: BOOL;  END_VAR 
  public bool odh; //  VAR m_hleftPressed: BOOL;  END_VAR 
  public bool sua; //  VAR m_hrightPressed: BOOL;  END_VAR 
  public long sub; //  VAR m_yearwidth: ULINT;  END_VAR 
  public Stk (IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    // stl and stw both start at -1, outside the 0..11 index range of stv, while every other scalar
    // starts at 0 or false.
    stl = -1;
    stm = 0;
    stn = 0;
    sts = 0;
    stt = 0;
    stu = 0;
    Stk monthOwner;int monthIndex;int[] monthDimensions=new int[1]; monthDimensions[0]=12;monthOwner = this;
    // The loop below assumes exactly 12 slots; changing the size here without the loop bound of 12
    // would either leave slots unfilled or index past the end.
    monthOwner.stv = __ArrayCopy.__CREATE_76(monthDimensions,GlobalContext);//Anzahl Elemente: 12 BaseOffset: 0 
    monthIndex=0;for(;monthIndex<12;monthIndex++){stv[monthIndex] = new Suc(GlobalContext);}
    stw = -1;
    stx = false;
    sty = false;
    Stk shortTextOwner;int[] shortTextDimensions=new int[1]; shortTextDimensions[0]=15;shortTextOwner = this;
    // Unlike stv, no fill loop follows, so stz starts with whatever __CREATE_1 puts in its 15
    // slots.
    shortTextOwner.stz = __ArrayCopy.__CREATE_1(shortTextDimensions,GlobalContext);//Anzahl Elemente: 15 BaseOffset: 0 
    odg = false;
    odh = false;
    sua = false;
    sub = 0;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    Stk newInstance = new Stk(GlobalContext);newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    Stk source = (Stk) obj;
    stl = source.stl;
    stm = source.stm;
    stn = source.stn;
    sts = source.sts;
    stt = source.stt;
    stu = source.stu;
    // The source array goes first and this instance's array second; stv and stz are not reassigned
    // here, so this instance keeps its own array objects.
    __ArrayCopy.__MOVE(source.stv,stv,GlobalContext);
    stw = source.stw;
    stx = source.stx;
    sty = source.sty;
    __ArrayCopy.__MOVE(source.stz,stz,GlobalContext);
    odg = source.odg;
    odh = source.odh;
    sua = source.sua;
    sub = source.sub;
    }
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
    {
    double RETVAL = default(double);

      return RETVAL;
    }
  public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
      {
    bool RETVAL = default(bool);
    // A C# string switch compares ordinally and case-sensitively, so only these exact lowercase
    // names match; any other name, including a differently capitalised one, returns false.
    switch(stVariable) {
       case "m_brightarrowpressed":RETVAL = stx;break;
       case "m_bleftarrowpressed":RETVAL = sty;break;
    }
    
      return RETVAL;}
    public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
    {
    string RETVAL = default(string);

      return RETVAL;
    }
    public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
    {

    }
    public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
    {
    // Uses the same two keys as GetValueAsBoolean; any other name is ignored without error, and
    // reading it back gives false.
    switch(stVariable) {
       case "m_brightarrowpressed":stx = value;break;
       case "m_bleftarrowpressed":sty = value;break;
    }
    
    }
    public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
    {

    }
  }
}
