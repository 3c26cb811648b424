/*
 * Collects the link set of one editor event: a client-data reference, seven value links and a
 * boolean link. The constructor calls Reset, which calls __init to null every field, so all links
 * start unset and the caller must assign them. SetClientData is the only method that stores
 * anything. __getDeepCopy creates a new instance and __MOVE copies all nine references, so the
 * copy shares every link object with the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  /// <summary>
  /// Holds seven value bindings and a flag. Apart from SetClientData, every method here leaves
  /// state unchanged: the setters do nothing, and GetCount and HasItems always return 0 and false.
  /// </summary>
  public class EventBindings {
    
    /// <summary>
    /// Set through SetClientData. Reset clears it along with the links, so it must be supplied
    /// again after a reset.
    /// </summary>
    public ClientData2 ClientData;
    
    public OnlineVariableValue FirstValue;
    
    public OnlineVariableValue SecondValue;
    
    public OnlineVariableValue ThirdValue;
    
    public OnlineVariableValue FourthValue;
    
    public OnlineVariableValue FifthValue;
    
    public OnlineVariableValue SixthValue;
    
    public OnlineVariableValue SeventhValue;
    
    public BoolVariable Flag;
    
    public EventBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ClientData = null;
      FirstValue = null;
      SecondValue = null;
      ThirdValue = null;
      FourthValue = null;
      FifthValue = null;
      SixthValue = null;
      SeventhValue = null;
      Flag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      EventBindings __et0 = new EventBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    /// <summary>
    /// The cast throws InvalidCastException for an object of another type; a null obj leads to
    /// NullReferenceException on the first field read.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      EventBindings __cp0 = ((EventBindings)(obj));
      ClientData = __cp0.ClientData;
      FirstValue = __cp0.FirstValue;
      SecondValue = __cp0.SecondValue;
      ThirdValue = __cp0.ThirdValue;
      FourthValue = __cp0.FourthValue;
      FifthValue = __cp0.FifthValue;
      SixthValue = __cp0.SixthValue;
      SeventhValue = __cp0.SeventhValue;
      Flag = __cp0.Flag;
    }
    
    /// <summary>
    /// Both parameters are ignored; the call always nulls all nine fields and returns false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void SetIndex(int column, IGlobalContext GlobalContext) {
    }
    
    public virtual void SetOffset(int row, IGlobalContext GlobalContext) {
    }
    
    public virtual void SetTimestamp(long pixelY, IGlobalContext GlobalContext) {
    }
    
    public virtual int GetCount(IGlobalContext GlobalContext) {
      int Result = 0;
      return Result;
    }
    
    public virtual bool HasItems(IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    public virtual void SetCount(int column, IGlobalContext GlobalContext) {
    }
    
    public virtual void SetStamp(long pixelY, IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Stores clientData as given, null included, and still returns false, so the result does not
    /// tell a caller whether anything was stored.
    /// </summary>
    public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
      bool Result = false;
      this.ClientData = clientData;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual void SetMode(int row, IGlobalContext GlobalContext) {
    }
  }
}
