/*
 * Holds a pair of long offsets and a TextMatcher reference, and computes a depth from that
 * matcher. The constructor runs Reset, which calls __init to zero both offsets and clear Child.
 * Copies made by __getDeepCopy keep the same offsets and share the source's TextMatcher.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  public class TextRange {
    public long StartOffset;
    
    public long EndOffset;
    
    public TextMatcher Child;
    
    public TextRange(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      StartOffset = ((long)(0));
      EndOffset = ((long)(0));
      Child = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextRange __et0 = new TextRange(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextRange __cp0 = ((TextRange)(obj));
      StartOffset = __cp0.StartOffset;
      EndOffset = __cp0.EndOffset;
      // Child is shared between source and copy, so GetDepth on either one asks the same matcher.
      Child = __cp0.Child;
    }
    
    /// <summary>
    /// Both flag arguments are ignored; resetting zeroes the offsets, clears Child and returns
    /// false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual bool IsEmpty(IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    /// <summary>
    /// The depth is the matcher's GetState result, or 0 when Child equals the NullObject constant.
    /// </summary>
    public virtual short GetDepth(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      short Result = 0;
      short depth = 0;
      depth = 0;
      if ((Child != __cp0.Visuelembase.Constants2.NullObject)) {
        depth = Child.GetState(GlobalContext);
      }
      Result = depth;
      return Result;
    }
    
    public virtual short GetLength(bool flag, IGlobalContext GlobalContext) {
      short Result = 0;
      return Result;
    }
    
    public virtual void Flush(IGlobalContext GlobalContext) {
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual bool HasNext(IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    public virtual char[] ReadChars(ShortWrapper length, BoolWrapper more, IGlobalContext GlobalContext) {
      char[] Result = null;
      // more is cleared before returning, so a caller that loops while more.value is true stops
      // after one call.
      more.value = false;
      return Result;
    }
    
    public virtual void Initialize(TextBuffer buffer, TextMatcher matcher, IGlobalContext GlobalContext) {
    }
  }
}
