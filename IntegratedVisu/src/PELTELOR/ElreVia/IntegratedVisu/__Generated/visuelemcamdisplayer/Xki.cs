/*
 * Converts between a value range and a pixel rectangle for a plotted display, picks rounded grid
 * step sizes for both axes, and defines the plain data records used around it. In
 * CoordinateMapper, LoadPixelBounds sets the pixel rectangle and ComputeAxisSteps sets the value
 * range and the steps. After both have run, UpdatePixelPosition turns CursorX/CursorY into
 * PixelX/PixelY, and ContainsPoint turns a pixel into ValueX/ValueY. Every class except
 * ThemeStrings follows one pattern: the context constructor calls Reset, Reset calls __init to set
 * defaults, and __getDeepCopy builds a new instance and fills it through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer{

	/// <summary>
	/// Holds all mapping state in public fields, so the outputs (PixelX/PixelY, ValueX/ValueY) are
	/// read from the fields after a call rather than returned.
	/// </summary>
	public class CoordinateMapper{
		  /// <summary>
		  /// StartX..EndY are the value range; StartX/StartY map to LeftPixel and BottomPixel, so
		  /// values grow rightward and upward on screen.
		  /// </summary>
		  public double StartX; 
		  public double EndX; 
		  public double StartY; 
		  public double EndY; 
		  /// <summary>
		  /// Pixel edges of the plot area as copied from a rectangle; screen Y grows downward, so
		  /// BottomPixel is normally larger than TopPixel.
		  /// </summary>
		  public short LeftPixel; 
		  public short RightPixel; 
		  public short TopPixel; 
		  public short BottomPixel; 
		  /// <summary>
		  /// Grid spacing in value units, written by ComputeAxisSteps.
		  /// </summary>
		  public double StepX; 
		  public double StepY; 
		  /// <summary>
		  /// Value-space input for UpdatePixelPosition.
		  /// </summary>
		  public double CursorX; 
		  public double CursorY; 
		  /// <summary>
		  /// Output of UpdatePixelPosition.
		  /// </summary>
		  public short PixelX; 
		  public short PixelY; 
		  /// <summary>
		  /// Output of ContainsPoint.
		  /// </summary>
		  public double ValueX; 
		  public double ValueY;
   /// <summary>
   /// Starts from the zeroed state; with zero range and zero pixel width, both conversion methods
   /// skip their divisions and leave their outputs untouched until bounds and range are loaded.
   /// </summary>
   public CoordinateMapper(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      StartX=0.0;
      EndX=0.0;
      StartY=0.0;
      EndY=0.0;
      LeftPixel=0;
      RightPixel=0;
      TopPixel=0;
      BottomPixel=0;
      StepX=0.0;
      StepY=0.0;
      CursorX=0.0;
      CursorY=0.0;
      PixelX=0;
      PixelY=0;
      ValueX=0.0;
      ValueY=0.0;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      // A new instance is constructed (and thus reset) before __MOVE overwrites every field; all
      // fields are value types, so the copy shares nothing with the source.
      CoordinateMapper objectcopy=new CoordinateMapper(GlobalContext);
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {CoordinateMapper objectcopy=(CoordinateMapper)obj;
      StartX=objectcopy.StartX;
      EndX=objectcopy.EndX;
      StartY=objectcopy.StartY;
      EndY=objectcopy.EndY;
      LeftPixel=objectcopy.LeftPixel;
      RightPixel=objectcopy.RightPixel;
      TopPixel=objectcopy.TopPixel;
      BottomPixel=objectcopy.BottomPixel;
      StepX=objectcopy.StepX;
      StepY=objectcopy.StepY;
      CursorX=objectcopy.CursorX;
      CursorY=objectcopy.CursorY;
      PixelX=objectcopy.PixelX;
      PixelY=objectcopy.PixelY;
      ValueX=objectcopy.ValueX;
      ValueY=objectcopy.ValueY;
    }
    /// <summary>
    /// retain and cold do not change the outcome: every call reinitializes all fields and returns
    /// false.
    /// </summary>
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
 		public virtual short GetBottomPixel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   short result=0;
   short value=0;
      value=BottomPixel;
      result=value;
      return result;
 		}
 		public virtual short GetRightPixel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   short result=0;
   short value=0;
      value=RightPixel;
      result=value;
      return result;
 		}
 		/// <summary>
 		/// Stores the value range, then for each axis divides the span by 20 and rounds that raw
 		/// step up to the next of 2, 4, 5, 6, 8 or 10 times a power of ten. Comparisons are strict,
 		/// so a mantissa of exactly 5 becomes 6. Example: startY=0, endY=100 gives raw step 5,
 		/// exponent 0, mantissa 5, so StepY=6; endY=30 gives raw step 1.5, mantissa 1.5, so
 		/// StepY=2.
 		/// </summary>
 		public virtual void ComputeAxisSteps(double startX,double endX,double startY,double endY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double range=0;
   double step=0;
   short exponent=0;
      StartX=startX;
      EndX=endX;
      StartY=startY;
      EndY=endY;
      // The Y axis is computed first; the X block below repeats the same steps on StartX/EndX.
      range=endY-startY;
      step=(double)(range/20.0);
      // A zero, negative or NaN span fails this test and falls through to a step of 1.0.
      if(step > 0.0){
         // Dividing by Log10(10) leaves the value unchanged; subtracting 0.5 before a
         // round-to-nearest conversion yields the floor of log10(step), so the scaled step below
         // lies between 1 and 10.
         exponent=(short)(__ConversionFunctions.LREAL_TO_INT(System.Math.Log10(step)/System.Math.Log10(10.0)-0.5));
         // Scales the raw step by 10^-exponent, leaving only its leading digits to compare against
         // the candidate mantissas.
         step=(double)(step*System.Math.Pow(10.0,((short)0-exponent)));
         if(step < 2.0){
            StepY=(double)(2.0*System.Math.Pow(10.0,exponent));
         }
         else{
            if(step < 4.0){
               StepY=(double)(4.0*System.Math.Pow(10.0,exponent));
            }
            else{
               if(step < 5.0){
                  StepY=(double)(5.0*System.Math.Pow(10.0,exponent));
               }
               else{
                  if(step < 6.0){
                     StepY=(double)(6.0*System.Math.Pow(10.0,exponent));
                  }
                  else{
                     if(step < 8.0){
                        StepY=(double)(8.0*System.Math.Pow(10.0,exponent));
                     }
                     else{
                        StepY=(double)(10.0*System.Math.Pow(10.0,exponent));
                     }
                  }
               }
            }
         }
      }
      else{
         // Fallback used when endY is not greater than startY.
         StepY=1.0;
      }
      // Same algorithm as for Y; the locals range, step and exponent are simply overwritten.
      range=endX-startX;
      step=(double)(range/20.0);
      if(step > 0.0){
         exponent=(short)(__ConversionFunctions.LREAL_TO_INT(System.Math.Log10(step)/System.Math.Log10(10.0)-0.5));
         step=(double)(step*System.Math.Pow(10.0,((short)0-exponent)));
         if(step < 2.0){
            StepX=(double)(2.0*System.Math.Pow(10.0,exponent));
         }
         else{
            if(step < 4.0){
               StepX=(double)(4.0*System.Math.Pow(10.0,exponent));
            }
            else{
               if(step < 5.0){
                  StepX=(double)(5.0*System.Math.Pow(10.0,exponent));
               }
               else{
                  if(step < 6.0){
                     StepX=(double)(6.0*System.Math.Pow(10.0,exponent));
                  }
                  else{
                     if(step < 8.0){
                        StepX=(double)(8.0*System.Math.Pow(10.0,exponent));
                     }
                     else{
                        StepX=(double)(10.0*System.Math.Pow(10.0,exponent));
                     }
                  }
               }
            }
         }
      }
      else{
         // Fallback used when endX is not greater than startX.
         StepX=1.0;
      }
    }
 		/// <summary>
 		/// Only reads the rectangle: the deep copy is assigned to the local parameter, so the
 		/// caller's object is never changed. Top-left supplies LeftPixel/TopPixel and bottom-right
 		/// supplies RightPixel/BottomPixel.
 		/// </summary>
 		public virtual void LoadPixelBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
      rect=(VisuRectangle)rect.__getDeepCopy(GlobalContext);
      LeftPixel=rect.TopLeft.X;
      RightPixel=rect.BottomRight.X;
      TopPixel=rect.TopLeft.Y;
      BottomPixel=rect.BottomRight.Y;
    }
 		/// <summary>
 		/// Updates ValueX/ValueY by linear interpolation even when the point is outside, then
 		/// returns whether it lies inside the rectangle with all four edges inclusive. Example:
 		/// Left=100, Right=300, StartX=0, EndX=50, x=200 gives ValueX=0+100*50/200=25; Top=0,
 		/// Bottom=200, StartY=0, EndY=100, y=50 gives ValueY=(200-50)*100/200=75.
 		/// </summary>
 		public virtual bool ContainsPoint(short x,short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   bool result=false;
      // A zero pixel width would divide by zero, so ValueX then keeps its previous value.
      if(!(RightPixel==LeftPixel)){
         ValueX=(double)(StartX+((x-LeftPixel)*(EndX-StartX)/(RightPixel-LeftPixel)));
      }
      if(!(BottomPixel==TopPixel)){
         // Measured from BottomPixel upward because value Y grows toward the top of the screen.
         ValueY=(double)(StartY+((BottomPixel-y)*(EndY-StartY)/(BottomPixel-TopPixel)));
      }
      // Non-short-circuit & evaluates every comparison; the result is the same as with &&.
      result=LeftPixel <= x & x <= RightPixel & TopPixel <= y & y <= BottomPixel;
      return result;
    }
 		public virtual double GetStartX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double result=0;
   double value=0;
      value=StartX;
      result=value;
      return result;
 		}
 		public virtual double GetStartY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double result=0;
   double value=0;
      value=StartY;
      result=value;
      return result;
 		}
 		public virtual double GetEndX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double result=0;
   double value=0;
      value=EndX;
      result=value;
      return result;
 		}
 		public virtual double GetEndY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double result=0;
   double value=0;
      value=EndY;
      result=value;
      return result;
 		}
 		/// <summary>
 		/// Inverse of ContainsPoint: places CursorX/CursorY inside the pixel rectangle. With the
 		/// bounds from the ContainsPoint example, CursorX=25 gives PixelX=100+round(25/50*200)=200,
 		/// and CursorY=75 gives PixelY=200-round(0.75*200)=50. Cursor values outside the range give
 		/// pixels outside the rectangle.
 		/// </summary>
 		public virtual void UpdatePixelPosition( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
      // An empty value range would divide by zero, so PixelX then keeps its previous value.
      if(!(EndX==StartX)){
         PixelX=(short)(LeftPixel+__ConversionFunctions.LREAL_TO_INT((CursorX-StartX)/(EndX-StartX)*(RightPixel-LeftPixel)));
      }
      if(!(EndY==StartY)){
         // Subtracted from BottomPixel so that larger values appear higher on screen.
         PixelY=(short)(BottomPixel-__ConversionFunctions.LREAL_TO_INT((CursorY-StartY)/(EndY-StartY)*(BottomPixel-TopPixel)));
      }
    }
 		public virtual double GetStepX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double result=0;
   double value=0;
      value=StepX;
      result=value;
      return result;
 		}
 		public virtual double GetStepY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   double result=0;
   double value=0;
      value=StepY;
      result=value;
      return result;
 		}
 		public virtual short GetTopPixel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   short result=0;
   short value=0;
      value=TopPixel;
      result=value;
      return result;
 		}
 		public virtual short GetLeftPixel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
 		{
   short result=0;
   short value=0;
      value=LeftPixel;
      result=value;
      return result;
 		}
	}

	/// <summary>
	/// Points and Segments are arrays whose lengths are tracked separately in PointCount and
	/// SegmentCount; both start as null.
	/// </summary>
	public class CamCurve{
		  public Bounds[] Points; 
		  public short PointCount; 
		  public Segment[] Segments; 
		  public short SegmentCount; 
		  public long Timestamp;
   public CamCurve(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
    /// <summary>
    /// After this call the arrays are null, so they must be allocated before any element is
    /// indexed.
    /// </summary>
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      Points=null;
      PointCount=0;
      Segments=null;
      SegmentCount=0;
      Timestamp=0;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      CamCurve objectcopy=new CamCurve(GlobalContext);
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {CamCurve objectcopy=(CamCurve)obj;
      // Assigns the array references, so source and copy afterwards refer to the same Points and
      // Segments arrays; only the counts and Timestamp are copied as values.
      Points=objectcopy.Points;
      PointCount=objectcopy.PointCount;
      Segments=objectcopy.Segments;
      SegmentCount=objectcopy.SegmentCount;
      Timestamp=objectcopy.Timestamp;
    }
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}

	/// <summary>
	/// A rectangle in double precision given by position and size.
	/// </summary>
	public class Bounds{
		  public double PosX; 
		  public double PosY; 
		  public double Width; 
		  public double Height;
   public Bounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
   /// <summary>
   /// Skips Reset; the fields keep the C# default of zero, which equals what __init sets, so both
   /// constructors yield the same state.
   /// </summary>
   public Bounds()
   {
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      PosX=0.0;
      PosY=0.0;
      Width=0.0;
      Height=0.0;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      // Uses the parameterless constructor and relies on __MOVE to set all four fields.
      Bounds objectcopy=new Bounds();
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {Bounds objectcopy=(Bounds)obj;
      PosX=objectcopy.PosX;
      PosY=objectcopy.PosY;
      Width=objectcopy.Width;
      Height=objectcopy.Height;
    }
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}

	/// <summary>
	/// Unlike the other fields, NoHandle does not start at zero; Reset restores that constant.
	/// </summary>
	public class Segment{
		  public short Index; 
		  public short Kind; 
		  public long StartOffset; 
		  public long EndOffset; 
		  public short Flags; 
		  public double Weight; 
		  public long NoHandle;
   public Segment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      Index=0;
      Kind=0;
      StartOffset=0;
      EndOffset=0;
      Flags=0;
      Weight=0.0;
      // Copies and resets carry this exact constant, so code that compares against it sees the
      // same value after either operation.
      NoHandle=4294967295;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      Segment objectcopy=new Segment(GlobalContext);
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {Segment objectcopy=(Segment)obj;
      Index=objectcopy.Index;
      Kind=objectcopy.Kind;
      StartOffset=objectcopy.StartOffset;
      EndOffset=objectcopy.EndOffset;
      Flags=objectcopy.Flags;
      Weight=objectcopy.Weight;
      NoHandle=objectcopy.NoHandle;
    }
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}

	/// <summary>
	/// Defaults differ from zero: Mode starts at 1 while Level and IsEnabled start cleared.
	/// </summary>
	public class DisplayOptions{
		  public short Mode; 
		  public short Level; 
		  public bool IsEnabled;
   public DisplayOptions(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      Mode=1;
      Level=0;
      IsEnabled=false;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      DisplayOptions objectcopy=new DisplayOptions(GlobalContext);
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {DisplayOptions objectcopy=(DisplayOptions)obj;
      Mode=objectcopy.Mode;
      Level=objectcopy.Level;
      IsEnabled=objectcopy.IsEnabled;
    }
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}

	/// <summary>
	/// Colors are held as 64-bit integers initialised from fixed constants, and LineWidth defaults
	/// to 2.
	/// </summary>
	public class ColorPalette{
		  public long BackColor; 
		  public long FrameColor; 
		  public long GridColor; 
		  public long TextColor; 
		  public short LineWidth;
   public ColorPalette(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
   /// <summary>
   /// Leaves every field at zero rather than at the __init defaults; __getDeepCopy uses it and then
   /// overwrites all five fields through __MOVE.
   /// </summary>
   public ColorPalette()
   {
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      BackColor=4278190080;
      FrameColor=4278190335;
      GridColor=4278255360;
      TextColor=4284506208;
      LineWidth=(short)2;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      ColorPalette objectcopy=new ColorPalette();
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {ColorPalette objectcopy=(ColorPalette)obj;
      BackColor=objectcopy.BackColor;
      FrameColor=objectcopy.FrameColor;
      GridColor=objectcopy.GridColor;
      TextColor=objectcopy.TextColor;
      LineWidth=objectcopy.LineWidth;
    }
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}

	/// <summary>
	/// Holds three named string keys; unlike the other classes it has no Reset, copy or move
	/// members.
	/// </summary>
	public class ThemeStrings{
		  public __IecString FontStandard; 
		  public __IecString BackgroundColorKey; 
		  public __IecString FrameColorKey;
		   /// <summary>
		   /// The constructor sets nothing, so all three fields stay null until __Init is called.
		   /// </summary>
		   public ThemeStrings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){}
  /// <summary>
  /// Must be called before any field is read; the name is __Init with a capital I, unlike the
  /// __init of the other classes, and each call replaces the fields with new string objects.
  /// </summary>
  public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      FontStandard=new __IecString("Font-Standard");
      BackgroundColorKey=new __IecString("Element-Background-Color");
      FrameColorKey=new __IecString("Element-Frame-Color");
  }
	}

}
