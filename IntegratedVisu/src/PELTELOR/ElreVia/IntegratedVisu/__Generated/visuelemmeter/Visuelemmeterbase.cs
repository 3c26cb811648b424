/*
 * Holds the data records of a meter visual element: appearance colors, flags and mode, a set of
 * color ranges, label and font settings, and tables of color, size and mode constants. In the five
 * record types, the context constructor calls FbInit, and FbInit calls __init to set defaults and
 * build nested records. __getDeepCopy makes a new instance and fills it from the source through
 * __MOVE. ColorArea can also be set by a string key through SetValueGeneric, and the three
 * constant classes only hold field initializers.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia;


using PELTELOR.ElreVia.IntegratedVisu.__Generated;


using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
  public class MeterAppearance
  {
    #region IEC VAR_OUTPUT
    public  long mainColor;
    public  Boolean firstFlag;
    public  long backgroundColor;
    public  Boolean secondFlag;
    public  Boolean thirdFlag;
    public  short mode;
    /// <summary>
    /// Nested record: __init builds a fresh one and __MOVE replaces it with a deep copy, but the
    /// copy still shares its areas array with the source.
    /// </summary>
    public  ColorAreas colorAreas;
    #endregion


    /// <summary>
    /// Casting to __GlobalContext throws InvalidCastException for any other IGlobalContext
    /// implementation; FbInit then runs so every field holds its default as soon as construction
    /// ends.
    /// </summary>
    public MeterAppearance(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      FbInit(false, false, GlobalContext);
    }



    /// <summary>
    /// Overwrites every field, so a second call drops the current colorAreas and replaces it with a
    /// new default instance.
    /// </summary>
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      mainColor = unchecked((long)0xFF00FF00L);
      firstFlag = false;
      backgroundColor = unchecked((long)0xFFD4D0C8L);
      secondFlag = false;
      thirdFlag = false;
      mode = (short)0;
      this.colorAreas = new ColorAreas(GlobalContext);
    }


    /// <summary>
    /// The new instance is fully initialised by its constructor first, and __MOVE then overwrites
    /// all of it, including the default colorAreas.
    /// </summary>
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      var nvo=new MeterAppearance(GlobalContext);
      nvo.__MOVE(this,GlobalContext);
      return nvo;
    }
    /// <summary>
    /// A null or differently typed obj fails: the cast throws InvalidCastException, and a null tvo
    /// or tvo.colorAreas throws NullReferenceException when read.
    /// </summary>
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      var tvo=(MeterAppearance) obj;
      this.mainColor=tvo.mainColor;
      this.firstFlag=tvo.firstFlag;
      this.backgroundColor=tvo.backgroundColor;
      this.secondFlag=tvo.secondFlag;
      this.thirdFlag=tvo.thirdFlag;
      this.mode=tvo.mode;
      this.colorAreas=(ColorAreas)(tvo.colorAreas.__getDeepCopy(GlobalContext));
    }


    /// <summary>
    /// initRetains and inCopyCode are not read; the method only runs __init and returns false.
    /// </summary>
    public virtual bool FbInit(Boolean initRetains, Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __init(GlobalContext)
      ;
      bool __ret__=false;
      return __ret__;
    }
  }
  public class ColorAreas
  {
    #region IEC VAR_OUTPUT
    public  ColorArea[] areas;
    public  short count;
    #endregion


    public ColorAreas(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      FbInit(false, false, GlobalContext);
    }



    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      // areas starts as the shared NullObject value from the global context rather than a new
      // array, and count starts at zero.
      areas = ((ColorArea[])(__gc.Visuelembase.Constants2.NullObject));
      count = (short)0;
    }


    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      var nvo=new ColorAreas(GlobalContext);
      nvo.__MOVE(this,GlobalContext);
      return nvo;
    }
    /// <summary>
    /// areas is copied by reference, so a "deep" copy and its source share one array and see each
    /// other's element changes; count is copied as is, with no check against the array length.
    /// </summary>
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      var tvo=(ColorAreas) obj;
      this.areas=tvo.areas;
      this.count=tvo.count;
    }


    public virtual bool FbInit(Boolean initRetains, Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __init(GlobalContext)
      ;
      bool __ret__=false;
      return __ret__;
    }
  }
  public class ColorArea : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
  {
    #region IEC VAR_OUTPUT
    public  Single rangeBegin;
    public  Single rangeEnd;
    public  long color;
    #endregion


    public ColorArea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      FbInit(false, false, GlobalContext);
    }
    /// <summary>
    /// Skips FbInit, so fields keep the language defaults (zero for all three, including color)
    /// until __MOVE fills them; __getDeepCopy relies on this to avoid initialising twice.
    /// </summary>
    public ColorArea() {
    }



    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      rangeBegin = (float)0.0;
      rangeEnd = (float)0.0;
      color = unchecked((long)0xFFFFFFFFL);
    }


    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      var nvo=new ColorArea();
      nvo.__MOVE(this,GlobalContext);
      return nvo;
    }
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      var tvo=(ColorArea) obj;
      this.rangeBegin=tvo.rangeBegin;
      this.rangeEnd=tvo.rangeEnd;
      this.color=tvo.color;
    }




    /// <summary>
    /// Sets one field by name, where "rbegin" targets rangeBegin, "rend" targets rangeEnd and
    /// "dwcolor" targets color. Matching ignores case, so "RBegin" also sets rangeBegin, and any
    /// other key is ignored without a message.
    /// </summary>
    public void SetValueGeneric(string key, object  value)
    {
      try
      {
        // A null key throws here, inside the try, so it is reported through the catch below
        // instead of reaching the caller.
        String named5 = key.ToLowerInvariant();
        if (named5.Equals("rbegin")) {
          
          // Convert.ToSingle turns a null value into 0, parses strings such as "2.5" with the
          // current culture, and throws FormatException for text like "abc".
          rangeBegin=Convert.ToSingle(value);
          
          
        } else if (named5.Equals("rend")) {
          
          rangeEnd=Convert.ToSingle(value);
          
          
        } else if (named5.Equals("dwcolor")) {
          
          // A value outside the range of long throws OverflowException; the catch leaves color
          // unchanged.
          color=Convert.ToInt64(value);
          
        }
      }
      catch (Exception e)
      {
        // Failures are only written to the console and the caller is not told; any field assigned
        // before the failure keeps its old value.
        System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
        System.Console.WriteLine(e.StackTrace);
      }
    }


    public virtual bool FbInit(Boolean initRetains, Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __init(GlobalContext)
      ;
      bool __ret__=false;
      return __ret__;
    }
  }
  /// <summary>
  /// The members are instance fields, not const, so each instance holds its own copy, which can be
  /// changed. The constructor and __Init do nothing.
  /// </summary>
  public class ColorConstants
  {
    #region IEC CONSTANT
    public  long black=unchecked((long)0xFF000000L);
    public  long white=unchecked((long)0xFFFFFFFFL);
    public  long lightGray=unchecked((long)0xFFD4D0C8L);
    public  long gray=unchecked((long)0xFF808080L);
    public  long darkGray=unchecked((long)0xFF404040L);
    public  long red=unchecked((long)0xFFFF0000L);
    public  long blue=unchecked((long)0xFF0000FFL);
    #endregion



    public ColorConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    }
    public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      

    }
  }
  public class SizeConstants
  {
    #region IEC CONSTANT
    /// <summary>
    /// Values are set by field initializers when the object is created; __Init below adds nothing.
    /// </summary>
    public  Single largeFactor=(float)1.5;
    public  Single tinyRatio=(float)0.025;
    public  Single mediumRatio=(float)0.27;
    public  Single largeRatio=(float)0.6;
    public  Single smallRatio=(float)0.14;
    #endregion



    public SizeConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    }
    public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      

    }
  }
  public class ModeConstants
  {
    #region IEC CONSTANT
    /// <summary>
    /// The four values are 0 to 3; MeterAppearance.mode starts at 0, the same value as mode0.
    /// </summary>
    public  short mode0=(short)0;
    public  short mode1=(short)1;
    public  short mode2=(short)2;
    public  short mode3=(short)3;
    #endregion



    public ModeConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    }
    public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      

    }
  }
  public class LabelSettings
  {
    #region IEC VAR_OUTPUT
    public  __IecString text;
    public  FontSettings font;
    public  Boolean active;
    #endregion


    public LabelSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      FbInit(false, false, GlobalContext);
    }



    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      text = new __IecString("");
      this.font = new FontSettings(GlobalContext);
      active = false;
    }


    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      var nvo=new LabelSettings(GlobalContext);
      nvo.__MOVE(this,GlobalContext);
      return nvo;
    }
    /// <summary>
    /// text is filled by calling the existing text object's __MOVE with the source text, so the
    /// reference is kept; font is replaced by a deep copy. A null tvo, text or font throws
    /// NullReferenceException.
    /// </summary>
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      var tvo=(LabelSettings) obj;
      this.text.__MOVE(tvo.text);
      this.font=(FontSettings)(tvo.font.__getDeepCopy(GlobalContext));
      this.active=tvo.active;
    }


    public virtual bool FbInit(Boolean initRetains, Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __init(GlobalContext)
      ;
      bool __ret__=false;
      return __ret__;
    }
  }
  public class FontSettings
  {
    #region IEC VAR_OUTPUT
    public  __IecString name;
    public  long color;
    #endregion


    public FontSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      FbInit(false, false, GlobalContext);
    }



    /// <summary>
    /// The name default is a non-empty placeholder string, and the font color starts at the same
    /// value as ColorConstants.black.
    /// </summary>
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      name = new __IecString("<default>");
      color = unchecked((long)0xFF000000L);
    }


    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext __gc = (__GlobalContext)GlobalContext;
      var nvo=new FontSettings(GlobalContext);
      nvo.__MOVE(this,GlobalContext);
      return nvo;
    }
    /// <summary>
    /// name is copied into the existing instance through __MOVE, as in LabelSettings, and color is
    /// copied by value.
    /// </summary>
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      var tvo=(FontSettings) obj;
      this.name.__MOVE(tvo.name);
      this.color=tvo.color;
    }


    public virtual bool FbInit(Boolean initRetains, Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __init(GlobalContext)
      ;
      bool __ret__=false;
      return __ret__;
    }
  }
}
