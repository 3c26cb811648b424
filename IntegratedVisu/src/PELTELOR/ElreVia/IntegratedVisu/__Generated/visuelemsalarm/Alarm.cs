/*
 * Alarm-table helpers for a visualisation: row comparers that order two alarm entries, data blocks
 * that hold the active-alarm array and turn visible-row positions into array entries, and small
 * records with fixed default values. Each class follows the same life cycle: the constructor calls
 * arm, arm calls the virtual __init to set defaults, and __getDeepCopy builds a new instance and
 * then overwrites its fields through __MOVE. The comparers (Adf, Adg, Adh, Adi) each order rows by
 * one key and pass ties to base.fpd, so keys can be chained. Ado pages through its own array using
 * an offset, while Adr treats its array as the visible page of a larger total count.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
   /// <summary>
   /// Entry that reads the acknowledge timestamp of an alarm, and that copies and initialises like
   /// the other Acx-derived entries in this namespace.
   /// </summary>
   public class Ade : Acx
    {
     /// <summary>
     /// The constructor runs arm(false,false), which reaches this class's __init; a new instance
     /// therefore has its defaults before any caller uses it.
     /// </summary>
     public Ade(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
/// <summary>
/// Runs base.__init first so the inherited defaults are set; this class adds no state of its own.
/// </summary>
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    }
/// <summary>
/// Builds a fresh Ade and then overwrites its inherited fields with this instance's values through
/// __MOVE, so the result holds this object's state rather than defaults.
/// </summary>
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Ade __tmp0 = new Ade(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// Copies the four inherited fields one by one; obj must be an Ade, otherwise the cast throws
/// InvalidCastException.
/// </summary>
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Ade __input = (Ade)obj;
    this.gcr  =  __input.gcr;
    this.amm  =  __input.amm;
    this.gcs  =  __input.gcs;
    this.gct  =  __input.gct;
    }
/// <summary>
/// Resets the object through __init and returns false whatever the arguments are; the constructor
/// relies on this call for initialisation.
/// </summary>
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
/// <summary>
/// Returns gdd.GetTimestampAcknowledge unchanged as a long; a null gdd throws
/// NullReferenceException.
/// </summary>
public override  long gdc(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gdd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
      long gdc__tmp = 0;
   gdc__tmp  =  gdd.GetTimestampAcknowledge(GlobalContext);
    return gdc__tmp;
   }
  } // Ade

   /// <summary>
   /// Comparer that orders two alarm rows numerically by the text of column DataType_4 and uses
   /// base.fpd to break ties.
   /// </summary>
   public class Adf : Acx
 ,Acz    {
     public Adf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    }
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adf __tmp0 = new Adf(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adf __input = (Adf)obj;
    this.gcr  =  __input.gcr;
    this.amm  =  __input.amm;
    this.gcs  =  __input.gcs;
    this.gct  =  __input.gct;
    }
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
/// <summary>
/// Reads the DataType_4 text of both rows through gcu, turns each text into a byte value and
/// compares the numbers, not the characters; only equal values reach base.fpd.
/// </summary>
public override  short fpd(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcx, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      short fpd__tmp = 0;
     PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmp0 = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString valueOne = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString valueTwo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmp1 = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString leftText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rightText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3);
   short leftValue = 0;
   short rightValue = 0;
   // The text from gcu is wrapped in a new __IecString and moved into leftText, and the right row
   // gets the same treatment below, so both sides are converted the same way.
   __tmp0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gcu(VisuGlobalContext.Visuelemsalarm.AlarmTableConstants.DataType_4,gcx,GlobalContext));
    leftText.__MOVE(__tmp0);
   __tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gcu(VisuGlobalContext.Visuelemsalarm.AlarmTableConstants.DataType_4,gcy,GlobalContext));

    rightText.__MOVE(__tmp1);
   // The & 255 keeps each value in 0..255 before it goes into a short, so the comparison below
   // sees only non-negative byte values.
   leftValue = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_BYTE(leftText) & 255);
   rightValue = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_BYTE(rightText) & 255);
   // Smaller value sorts first: left 7 and right 12 give Less, left 12 and right 7 give Greater,
   // and 5 against 5 goes to base.fpd.
   if(leftValue < rightValue)
    {
    fpd__tmp  =  VisuGlobalContext.Visuelemsalarm.AlarmSortConstants.Less;
    }else{if(leftValue  >  rightValue)
     {
     fpd__tmp  =  VisuGlobalContext.Visuelemsalarm.AlarmSortConstants.Greater;
     }else{
     // Ties defer to the inherited comparison, so rows with equal values keep whatever order the
     // base key gives them.
     fpd__tmp  =  base.fpd(gcx,gcy,GlobalContext);
     }}
    return fpd__tmp;
     }
   }
   /// <summary>
   /// Comparer that orders two alarm rows by the text of column DataType_5 and uses base.fpd to
   /// break ties.
   /// </summary>
   public class Adg : Acx
 ,Acz    {
     public Adg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    }
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adg __tmp0 = new Adg(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adg __input = (Adg)obj;
    this.gcr  =  __input.gcr;
    this.amm  =  __input.amm;
    this.gcs  =  __input.gcs;
    this.gct  =  __input.gct;
    }
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
/// <summary>
/// Compares a text field through Stringutils.CompareStrings. Only a result equal to gdo falls back to the base
/// comparison; any other result is returned unchanged.
/// </summary>
public override  short fpd(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcx, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      short fpd__tmp = 0;
     PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmp0 = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString valueOne = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString valueTwo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmp1 = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString leftText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rightText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
   // Both sides are read from the same column DataType_5, one from gcx and one from gcy, and
   // wrapped as __IecString before the comparison.
   __tmp0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gcu(VisuGlobalContext.Visuelemsalarm.AlarmTableConstants.DataType_5,gcx,GlobalContext));
    leftText.__MOVE(__tmp0);
   __tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gcu(VisuGlobalContext.Visuelemsalarm.AlarmTableConstants.DataType_5,gcy,GlobalContext));

    rightText.__MOVE(__tmp1);
   // The result of Stringutils.CompareStrings becomes the sort result directly; only the Equal
   // constant from AlarmSortConstants is replaced below.
   fpd__tmp  =  VisuGlobalContext.Stringutils.CompareStrings(leftText.value,rightText.value,GlobalContext);
   if(fpd__tmp == VisuGlobalContext.Visuelemsalarm.AlarmSortConstants.Equal)
    {
    fpd__tmp  =  base.fpd(gcx,gcy,GlobalContext);
    }
    return fpd__tmp;
     }
   }
   /// <summary>
   /// Comparer that orders two alarm rows by the text of column DataType_2, with string buffers
   /// built with 255, and uses base.fpd to break ties.
   /// </summary>
   public class Adh : Acx
 ,Acz    {
     public Adh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    }
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adh __tmp0 = new Adh(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adh __input = (Adh)obj;
    this.gcr  =  __input.gcr;
    this.amm  =  __input.amm;
    this.gcs  =  __input.gcs;
    this.gct  =  __input.gct;
    }
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
public override  short fpd(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcx, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      short fpd__tmp = 0;
     PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmp0 = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString valueOne = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString valueTwo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __tmp1 = null;
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString leftText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rightText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
   // Same steps as the DataType_5 comparer: read both texts through gcu, compare them with
   // Stringutils.CompareStrings and fall back to base.fpd only on Equal.
   __tmp0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gcu(VisuGlobalContext.Visuelemsalarm.AlarmTableConstants.DataType_2,gcx,GlobalContext));
    leftText.__MOVE(__tmp0);
   __tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(gcu(VisuGlobalContext.Visuelemsalarm.AlarmTableConstants.DataType_2,gcy,GlobalContext));

    rightText.__MOVE(__tmp1);
   fpd__tmp  =  VisuGlobalContext.Stringutils.CompareStrings(leftText.value,rightText.value,GlobalContext);
   if(fpd__tmp == VisuGlobalContext.Visuelemsalarm.AlarmSortConstants.Equal)
    {
    fpd__tmp  =  base.fpd(gcx,gcy,GlobalContext);
    }
    return fpd__tmp;
     }
   }
   /// <summary>
   /// Comparer that orders two alarm rows by their numeric state and uses base.fpd for rows in the
   /// same state.
   /// </summary>
   public class Adi : Acx
 ,Acz    {
     public Adi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    }
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adi __tmp0 = new Adi(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adi __input = (Adi)obj;
    this.gcr  =  __input.gcr;
    this.amm  =  __input.amm;
    this.gcs  =  __input.gcs;
    this.gct  =  __input.gct;
    }
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
public override  short fpd(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcx, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 gcy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      short fpd__tmp = 0;
     short leftState = 0;
     short rightState = 0;
      // GetState is declared on IAlarmMetaObjectStub, so each argument is cast to it; an argument
      // that does not implement that interface throws InvalidCastException.
      leftState  =  ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub)gcx).GetState(GlobalContext);
   rightState  =  ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub)gcy).GetState(GlobalContext);
   // Equal states go to base.fpd; otherwise the higher state gives Greater, so state 2 against
   // state 1 is Greater and state 1 against state 2 is Less.
   if(leftState == rightState)
    {
    fpd__tmp  =  base.fpd(gcx,gcy,GlobalContext);
    }else{if(leftState  >  rightState)
     {
     fpd__tmp  =  VisuGlobalContext.Visuelemsalarm.AlarmSortConstants.Greater;
     }else{
     fpd__tmp  =  VisuGlobalContext.Visuelemsalarm.AlarmSortConstants.Less;
     }}
    return fpd__tmp;
     }
   }
   /// <summary>
   /// Record with an int eit and a long array geh, reset by __init and copied by __MOVE.
   /// </summary>
   public class Adj
     {
       public int eit;
    public long[] geh;
   /// <summary>
   /// Calls arm so that __init fills eit and geh before the constructor returns.
   /// </summary>
   public Adj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
/// <summary>
/// Sets eit to 0 and builds geh through __ArrayCopy.__CREATE_22 from a one-element int array
/// holding 1.
/// </summary>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      eit = 0;
      int[] __tmp0 = new int[1];
    __tmp0[0] = 1;
   this.geh = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_22(__tmp0,GlobalContext);
    }
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adj __tmp0 = new Adj(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// geh is copied by reference, so after __MOVE (and after __getDeepCopy) both objects share one
/// long array and a write through either is seen by both.
/// </summary>
public virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adj __input = (Adj)obj;
    this.eit  =  __input.eit;
    this.geh  =  __input.geh;
    }
public virtual  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public virtual  bool ejd(bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool ejd__tmp = false;
    return ejd__tmp;
    }
public virtual  bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool SetClientData__tmp = false;
    return SetClientData__tmp;
    }
public virtual  void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   }
public virtual  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
} // Adj



   /// <summary>
   /// Record with two __IecString fields and two short fields, given fixed defaults by __init.
   /// </summary>
   public class Adk
     {
       public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gey;
    public short gez;
    public short gfa;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gfb;
   public Adk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
/// <summary>
/// Defaults: gey is an empty __IecString, gez is 0, gfa is 255 and gfb holds the text "__All".
/// </summary>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      this.gey = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      gez = 0;
      gfa = 255;
      this.gfb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("__All");
    }
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adk __tmp0 = new Adk(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// The string fields are moved into this object's existing __IecString instances, unlike the short
/// fields, which are plain assigned; gey and gfb must therefore be set, which __init guarantees for
/// any object built through the constructor.
/// </summary>
public virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adk __input = (Adk)obj;
    this.gey.__MOVE(__input.gey);
   this.gez  =  __input.gez;
    this.gfa  =  __input.gfa;
    this.gfb.__MOVE(__input.gfb);
    }
public virtual  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
} // Adk



   /// <summary>
   /// Holds the array of alarm stubs in gjw and a row count in dus; Ado and Adr build their row
   /// access on top of these two fields.
   /// </summary>
   public class Adp
     {
       /// <summary>
       /// Array of alarm stubs, null after __init and replaced as a whole by SetActiveAlarms; the
       /// array itself is never copied.
       /// </summary>
       public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub[] gjw;
    /// <summary>
    /// Row count set through SetCountRows; Ado uses it as the bound for index checks and for the
    /// last visible row.
    /// </summary>
    public short dus;
   public Adp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
/// <summary>
/// Clears gjw to null and dus to 0, so HasAlarms depends on what Constants2.NullObject compares
/// equal to.
/// </summary>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      this.gjw = null;
      dus = 0;
    }
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adp __tmp0 = new Adp(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// gjw is copied by reference, so a deep copy still shares the same alarm array with its source.
/// </summary>
public virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adp __input = (Adp)obj;
    this.gjw  =  __input.gjw;
    this.dus  =  __input.dus;
    }
public virtual  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
/// <summary>
/// Stores the caller's array reference directly in gjw; later Swap calls reorder the caller's array
/// too. The returned flag is always false.
/// </summary>
public virtual  bool SetActiveAlarms(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub[] gjx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool SetActiveAlarms__tmp = false;
    this.gjw  =  gjx;
    return SetActiveAlarms__tmp;
    }
/// <summary>
/// Stores wn as the row count without comparing it with the length of gjw. The returned flag is
/// always false.
/// </summary>
public virtual  bool SetCountRows(short wn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool SetCountRows__tmp = false;
    this.dus  =  wn;
    return SetCountRows__tmp;
    }
public virtual  short GetCountRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    short GetCountRows__tmp = 0;
    GetCountRows__tmp  =  this.dus;
    return GetCountRows__tmp;
    }
/// <summary>
/// True when gjw is not the same reference as Visuelembase.Constants2.NullObject; the array's
/// length or contents are not checked.
/// </summary>
public virtual  bool HasAlarms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      bool HasAlarms__tmp = false;
    HasAlarms__tmp  =  !(this.gjw == VisuGlobalContext.Visuelembase.Constants2.NullObject);
    return HasAlarms__tmp;
    }
public virtual  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
} // Adp



   /// <summary>
   /// Data block that serves alarm rows from its own gjw array, with an offset added to each row
   /// index and the visible range clamped to dus.
   /// </summary>
   public class Ado : Adp
       ,PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock
       ,PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase
       ,PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
   {
     public Ado(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    }
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Ado __tmp0 = new Ado(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// Copies only the two inherited fields; gjw ends up shared between source and target.
/// </summary>
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Ado __input = (Ado)obj;
    this.gjw  =  __input.gjw;
    this.dus  =  __input.dus;
    }
public void SetValueGeneric(string key, object value)
      {
      try {
      string keyLower = key.ToLowerInvariant();
      }catch(System.Exception ex) {
         System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
         System.Console.WriteLine(ex.StackTrace);
      }
    }
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
/// <summary>
/// Treats ehl plus ua as the array position and accepts it only when it is below dus: with dus 10,
/// ehl 3 and ua 6 give 9, which is valid, while ua 7 gives 10, which is not.
/// </summary>
public virtual  bool IsValidIndex(short ehl, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool IsValidIndex__tmp = false;
    IsValidIndex__tmp  =  ehl + ua < dus;
    return IsValidIndex__tmp;
    }
/// <summary>
/// Exchanges the entries at gka and gkb in place through a temporary; an index outside gjw throws
/// IndexOutOfRangeException, and gka equal to gkb leaves the array unchanged.
/// </summary>
public virtual  void Swap(short gka, short gkb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub swapped = null;
   swapped  =  gjw[gka];
   gjw[gka]  =  gjw[gkb];
   gjw[gkb]  =  swapped;
   }
/// <summary>
/// Works out the index of the last row to show. It first moves the scroll helper's first visible
/// row back when the page would run past the end, then returns the smaller of the row count and
/// first row plus page size, minus one.
/// </summary>
public virtual  short GetLastVisibleRow(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper gkc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short GetLastVisibleRow__tmp = 0;
     short lastRow = 0;
     short rowCount = 0;
     rowCount  =  GetCountRows(GlobalContext);
   // The page size comes from __getCountVisibleRowsForChecksum, capped at the row count, so fewer
   // rows than the page size shrink the page.
   lastRow  =  System.Math.Min(rowCount, gkc.__getCountVisibleRowsForChecksum(GlobalContext));
    // Example: 10 rows, page size 5 and first row 8 give 5 + 8 = 13 > 10, so the first row is set
    // to max(0, 10 - __getCountVisibleRows); with that count at 5 the first row becomes 5.
    if(rowCount < lastRow+gkc.__getFirstVisibleRow(GlobalContext))
    {
    gkc.__setFirstVisibleRow((short)System.Math.Max(0, rowCount-gkc.__getCountVisibleRows(GlobalContext)),GlobalContext);
    }
   // With the first row at 5, min(10, 5 + 5) - 1 = 9 is the last index. With no rows at all,
   // lastRow is 0, the first row is set to 0 and the result is -1.
   lastRow  =  (short)(System.Math.Min(rowCount, lastRow+gkc.__getFirstVisibleRow(GlobalContext))-1);
   GetLastVisibleRow__tmp  =  lastRow;
     return GetLastVisibleRow__tmp;
      }
public virtual  bool SetTotalCountRows(int ctu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool SetTotalCountRows__tmp = false;
    return SetTotalCountRows__tmp;
    }
/// <summary>
/// Returns the stub at position ua + ehl, the same position IsValidIndex checks, so callers should
/// check that index before calling.
/// </summary>
public virtual  PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub GetAlarmMetaObjectStub(short ehl, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub GetAlarmMetaObjectStub__tmp = null;
    GetAlarmMetaObjectStub__tmp  = gjw[ua+ehl];
    return GetAlarmMetaObjectStub__tmp;
    }
} // Ado


   /// <summary>
   /// Data block whose gjw holds only the visible rows while gke holds the total row count, so row
   /// indexes go straight into the array and ua is not used.
   /// </summary>
   public class Adr : Adp
       ,PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock
       ,PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase
       ,PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
   {
    /// <summary>
    /// Total row count set by SetTotalCountRows; GetLastVisibleRow uses it in place of dus.
    /// </summary>
    public int gke;
     public Adr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
     base.__init(GlobalContext);
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
    gke = 0;
   }
public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Adr __tmp0 = new Adr(GlobalContext);
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// Copies gjw by reference plus both row counts, dus and gke.
/// </summary>
public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Adr __input = (Adr)obj;
    this.gjw  =  __input.gjw;
    this.dus  =  __input.dus;
    this.gke  =  __input.gke;
    }
public void SetValueGeneric(string key, object value)
      {
      try {
      string keyLower = key.ToLowerInvariant();
      }catch(System.Exception ex) {
         System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
         System.Console.WriteLine(ex.StackTrace);
      }
    }
public override  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
public override  void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
      }
/// <summary>
/// Checks only ehl against dus and ignores ua, which matches GetAlarmMetaObjectStub reading
/// gjw[ehl].
/// </summary>
public virtual  bool IsValidIndex(short ehl, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool IsValidIndex__tmp = false;
    IsValidIndex__tmp  =  ehl < dus;
    return IsValidIndex__tmp;
    }
public virtual  void Swap(short gka, short gkb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
   }
/// <summary>
/// Like Ado's version but based on the total count gke, and it does not move the scroll helper's
/// first visible row.
/// </summary>
public virtual  short GetLastVisibleRow(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper gkc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short GetLastVisibleRow__tmp = 0;
     short lastRow = 0;
     short rowCount = 0;
     // The int total is turned into a short through DINT_TO_INT before it takes part in the short
     // arithmetic below.
     rowCount  =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(gke);
   lastRow  =  System.Math.Min(rowCount, gkc.__getCountVisibleRowsForChecksum(GlobalContext));
    // Example: total 100, page size 10 and first row 95 give min(100, 105) - 1 = 99; a total of 0
    // gives -1.
    lastRow  =  (short)(System.Math.Min(rowCount, lastRow+gkc.__getFirstVisibleRow(GlobalContext))-1);
   GetLastVisibleRow__tmp  =  lastRow;
     return GetLastVisibleRow__tmp;
      }
/// <summary>
/// Stores the total count in gke for GetLastVisibleRow. The returned flag is always false.
/// </summary>
public virtual  bool SetTotalCountRows(int ctu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    bool SetTotalCountRows__tmp = false;
   gke  =  ctu;
    return SetTotalCountRows__tmp;
    }
/// <summary>
/// Reads gjw[ehl] directly; an ehl outside the array throws IndexOutOfRangeException, and a null
/// gjw throws NullReferenceException.
/// </summary>
public virtual  PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub GetAlarmMetaObjectStub(short ehl, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub GetAlarmMetaObjectStub__tmp = null;
    GetAlarmMetaObjectStub__tmp  = gjw[ehl];
    return GetAlarmMetaObjectStub__tmp;
    }
} // Adr
   /// <summary>
   /// Four distinct short constants, numbered 0 through 3.
   /// </summary>
   public class Ads
     {
       public const short Adt = 0;
    public const short Adu = 1;
    public const short Adv = 2;
    public const short Adw = 3;
} // Ads


   /// <summary>
   /// Record with two bool flags and three short values that __init sets to fixed defaults.
   /// </summary>
   public class Afa
     {
       public bool enn;
    public bool eno;
    public short enp;
    public short enq;
    public short enr;
   public Afa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
      {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      arm(false,false,GlobalContext);
      }
       /// <summary>
       /// This parameterless constructor skips arm, so the fields keep the language defaults (false
       /// and 0) until __MOVE or __init sets them.
       /// </summary>
       public Afa()
       {
       }
/// <summary>
/// Defaults: enn and eno are true, enp is 20, enq is 40 and enr is 20.
/// </summary>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
     {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
      enn = true;
      eno = true;
      enp = 20;
      enq = 40;
      enr = 20;
    }
/// <summary>
/// Uses the parameterless constructor because __MOVE overwrites all five fields anyway, so running
/// __init first would add nothing.
/// </summary>
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {
   __GlobalContext VisuGlobalContext = (__GlobalContext)(object)GlobalContext;
   Afa __tmp0 = new Afa();
   __tmp0.__MOVE(this,GlobalContext);
   return __tmp0;
   }
/// <summary>
/// Copies all five value fields, so the copy shares nothing with its source; obj must be an Afa or
/// the cast throws.
/// </summary>
public virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    Afa __input = (Afa)obj;
    this.enn  =  __input.enn;
    this.eno  =  __input.eno;
    this.enp  =  __input.enp;
    this.enq  =  __input.enq;
    this.enr  =  __input.enr;
   }
public virtual  bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    __init(GlobalContext);
    bool arm__tmp = false;
    return arm__tmp;
    }
} // Afa
}
