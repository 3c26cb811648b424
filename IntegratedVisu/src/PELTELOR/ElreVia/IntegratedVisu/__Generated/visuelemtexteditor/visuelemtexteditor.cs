/*
 * Holds data types for a text editor visual element: a font-settings record, a cursor record,
 * constant sets for edit and view modes, and a table of numbered states and codes.
 * TextFontSettings and CursorState set their defaults in __init, which their constructors reach
 * through Reset. Their deep copies build a fresh default instance and then call __MOVE to
 * overwrite it from the source. Only TextFontSettings computes a checksum.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  /// <summary>
  /// Font choice for the editor, defaulting to "Courier New" at size 12.
  /// </summary>
  public class TextFontSettings {
    public __IecString FontName;
    
    public short FontSize;
    
    public TextFontSettings(IGlobalContext GlobalContext) {
      // The cast throws InvalidCastException for a context of any other type, before any field is
      // set.
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      // Both flags are passed as false, but Reset ignores them and only runs __init.
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      // A new string object is built on every init, so each instance owns its FontName, and __MOVE
      // later writes into it instead of sharing the source's.
      FontName = new __IecString("Courier New");
      FontSize = ((short)(12));
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      // The constructor fills defaults first; __MOVE then overwrites both fields with this
      // object's values.
      TextFontSettings __et0 = new TextFontSettings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextFontSettings __cp0 = ((TextFontSettings)(obj));
      // A null obj fails here with NullReferenceException; an object of another type fails on the
      // cast above.
      FontName.__MOVE(__cp0.FontName);
      FontSize = __cp0.FontSize;
    }
    
    /// <summary>
    /// The fields are folded in a fixed order: add the field's value rotated by 2 within 32 bits,
    /// then rotate the running total by 3. Swapping FontName and FontSize would change the result.
    /// </summary>
    public virtual long __checksum() {
      long __et0 = ((long)(0));
      __et0 = (__et0 + __Rotate.ror(this.FontName.__checksum(), 2, 32));
      __et0 = (__et0 = __Rotate.ror(((long)(__et0)), 3, 32));
      __et0 = (__et0 + __Rotate.ror(((long)(this.FontSize)), 2, 32));
      __et0 = (__et0 = __Rotate.ror(((long)(__et0)), 3, 32));
      return __et0;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      // Resetting always restores the defaults and always returns false.
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
  }
  
  /// <summary>
  /// Constant codes for the editing mode: 0 is Idle and 1 is Busy.
  /// </summary>
  public class EditModes {
    public EditModes() {
    }
    
    public const short Idle = 0;
    
    public const short Busy = 1;
  }
  
  /// <summary>
  /// Cursor position record; Index starts at 0 and Step at 1.
  /// </summary>
  public class CursorState {
    public short Step;
    
    public short Index;
    
    public CursorState(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Step = ((short)(1));
      Index = ((short)(0));
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      CursorState __et0 = new CursorState(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      CursorState __cp0 = ((CursorState)(obj));
      // Both fields are plain shorts, so the copy is complete and shares nothing with the source.
      Step = __cp0.Step;
      Index = __cp0.Index;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
  }
  
  /// <summary>
  /// Five view-mode codes, numbered 0 through 4 in order.
  /// </summary>
  public class ViewModes {
    public ViewModes() {
    }
    
    public const short First = 0;
    
    public const short Second = 1;
    
    public const short Third = 2;
    
    public const short Fourth = 3;
    
    public const short Fifth = 4;
  }
  
  /// <summary>
  /// The values are assigned only in the constructor. A table changed after construction keeps
  /// those changes, because __Init does not reassign anything.
  /// </summary>
  public class StateTable {
    public short StateIdle;
    
    public short StateStart;
    
    public short StateRun;
    
    public short StatePause;
    
    public short StateStop;
    
    public short StateDone;
    
    public short StateError;
    
    public short StateAbort;
    
    public short StateWait;
    
    public short StateResume;
    
    public short StateReady;
    
    public short StateLoad;
    
    public short StateSave;
    
    public short StateClose;
    
    public short StateReset;
    
    public short CodeA;
    
    public short CodeB;
    
    public short CodeC;
    
    public short CodeD;
    
    public short CodeE;
    
    public short CodeF;
    
    public short CodeG;
    
    public short CodeH;
    
    public short CodeI;
    
    public short CodeJ;
    
    public short CodeK;
    
    public short CodeL;
    
    public short CodeM;
    
    public short CodeN;
    
    public short CodeO;
    
    public short CodeP;
    
    public short CodeQ;
    
    public StateTable(IGlobalContext GlobalContext) {
      this.StateIdle = ((short)(0));
      this.StateStart = ((short)(1));
      this.StateRun = ((short)(2));
      this.StatePause = ((short)(3));
      this.StateStop = ((short)(4));
      this.StateDone = ((short)(5));
      this.StateError = ((short)(6));
      this.StateAbort = ((short)(7));
      // The state numbers skip 8 and 9 and continue from 10.
      this.StateWait = ((short)(10));
      this.StateResume = ((short)(11));
      this.StateReady = ((short)(12));
      this.StateLoad = ((short)(13));
      this.StateSave = ((short)(14));
      this.StateClose = ((short)(15));
      this.StateReset = ((short)(16));
      // The codes start at 100 and come in groups that begin on multiples of ten: 100–106,
      // 110–111, 120–123 and 130–133.
      this.CodeA = ((short)(100));
      this.CodeB = ((short)(101));
      this.CodeC = ((short)(102));
      this.CodeD = ((short)(103));
      this.CodeE = ((short)(104));
      this.CodeF = ((short)(105));
      this.CodeG = ((short)(106));
      this.CodeH = ((short)(110));
      this.CodeI = ((short)(111));
      this.CodeJ = ((short)(120));
      this.CodeK = ((short)(121));
      this.CodeL = ((short)(122));
      this.CodeM = ((short)(123));
      this.CodeN = ((short)(130));
      this.CodeO = ((short)(131));
      this.CodeP = ((short)(132));
      this.CodeQ = ((short)(133));
    }
    
    public void __Init(IGlobalContext GlobalContext) {
      // Only the context cast runs here; no field of the table is set.
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
    }
  }
}
