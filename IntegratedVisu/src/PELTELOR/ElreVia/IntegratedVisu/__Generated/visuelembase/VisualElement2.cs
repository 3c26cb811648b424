/*
 * Base visual element that keeps three references, the client Data, the Visualisation and the
 * Owner element, and supplies default versions of the element methods for subclasses to override.
 * Data is set through SetClientData and Visualisation through Initialize, while Owner starts as
 * the element itself. GetCaption asks the visualisation for text when it implements
 * IElementTextProvider. Most other virtuals return false, zero, null or a new empty rectangle.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class VisualElement2 : PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, ITextProvider
  {
    #region Interface variables
    /// <summary>
    /// Null after __init until SetClientData stores a value; GetClientData hands back this
    /// reference.
    /// </summary>
    public ClientData2 Data;
    
    /// <summary>
    /// Null after __init until Initialize stores the visualisation passed in; GetCaption reads it.
    /// </summary>
    public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC Visualisation;
    
    /// <summary>
    /// Refers to this element after __init; GetCaption passes it to the text provider.
    /// </summary>
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Owner;
    #endregion
    
    #region General
    
    /// <summary>
    /// Resets the three references, which discards any Data and Visualisation set earlier;
    /// subclasses call it first from their own __init.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      VisualElement2 __instance = this;
      
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      
      this.Data = (ClientData2)null;
      this.Visualisation = null;
      this.Owner = __instance;
      #pragma warning restore 219
      
    }
    
    /// <summary>
    /// Activate and __init are virtual, so in a subclass this call already runs the subclass's
    /// overrides before the subclass constructor body has run.
    /// </summary>
    public VisualElement2(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Activate(false, false, GlobalContext);
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    { // Type-safe version
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      VisualElement2 __deepCopy = new VisualElement2(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }

    
    /// <summary>
    /// Assigns all three references directly, so the copy shares Data and Visualisation with obj
    /// and its Owner refers to whatever obj's Owner refers to. obj must be a VisualElement2 or the
    /// cast throws InvalidCastException.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    { // Type-safe version
      VisualElement2 __item=(VisualElement2)obj;
      this.Data = __item.Data;
      this.Visualisation = __item.Visualisation;
      this.Owner = __item.Owner;
    }

    #pragma warning restore 219
    #endregion
    
    #region ClassMethod
    /// <summary>
    /// Runs __init and returns false.
    /// </summary>
    public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = false;
      
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }
    #endregion
    
    #region Methods and Properties
    /// <summary>
    /// Returns 0. PositionedVisualElement.GetUpdateRects compares this value with each client's
    /// stored Flags, so while it stays 0, a client whose Flags is already 0 gets no further
    /// invalidation.
    /// </summary>
    public virtual long GetUpdateCounter(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      long __result = default(long);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __result;
      #endregion
    }
    
    public virtual bool HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __result;
      #endregion
    }
    
    public virtual IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      IVisuStructSimpleRectangle GetCompleteSurroundingRect = default(IVisuStructSimpleRectangle);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      GetCompleteSurroundingRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      return GetCompleteSurroundingRect;
      #endregion
    }
    
    /// <summary>
    /// Returns the provider's caption only when Visualisation and Owner both differ from
    /// Constants2.NullObject and Visualisation implements IElementTextProvider; in any other case
    /// the freshly constructed __IecString is returned. The non-short-circuit &amp; evaluates both
    /// comparisons.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetCaption(IGlobalContext GlobalContext)
    {
      #region Local variables
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      __Predefined.__IecString GetCaption = new __Predefined.__IecString();
      IElementTextProvider textProvider = null;
      #endregion
      #region Implementation
      if (!((object)Visualisation == __globalContext.Visuelembase.Constants2.NullObject) & !((object)Owner == __globalContext.Visuelembase.Constants2.NullObject))
      {
        if ((textProvider = (object)Visualisation as IElementTextProvider) != null)
        {
          // Moves the provider's text into the local string through __MOVE, and the local is what
          // the method returns.
          GetCaption.__MOVE(textProvider.GetCaption(Owner, GlobalContext));
          
        }
        
      }
      return GetCaption;
      #endregion
    }
    
    public virtual bool Paint(long paintContext, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __result;
      #endregion
    }
    
    /// <summary>
    /// Each call returns a new VisuRectangle, so callers never share the result;
    /// PositionedVisualElement replaces this with the Bounds rectangle.
    /// </summary>
    public virtual IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      IVisuStructSimpleRectangle GetSurroundingRect = default(IVisuStructSimpleRectangle);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      GetSurroundingRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      return GetSurroundingRect;
      #endregion
    }
    
    public virtual bool GetUpdateRects(short clientId, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __result;
      #endregion
    }
    
    /// <summary>
    /// Returns null, so callers must handle a null char array; GetTooltip behaves the same.
    /// </summary>
    public virtual char[] GetText(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      char[] GetText = default(char[]);
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      GetText = null;
      return GetText;
      #endregion
    }
    
    /// <summary>
    /// Stores the visualisation reference, null included, and returns false.
    /// </summary>
    public virtual bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      this.Visualisation = visualisation;
      return __superOperatorResult;
      #endregion
    }
    
    public virtual bool Destruct(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }
    
    public virtual void Deactivate(IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// clientData must be a ClientData2 or null; any other implementation makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public virtual bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      this.Data = (ClientData2)clientData;
      return __result;
      #endregion
    }
    
    /// <summary>
    /// Leaves font, flags and color as passed and returns false.
    /// </summary>
    public virtual bool GetTextProperties(IVisuStructFont font, LongWrapper flags, LongWrapper color, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool GetTextProperties = default(bool);
      GetTextProperties = false;
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      GetTextProperties = false;
      return GetTextProperties;
      #endregion
    }
    
    public virtual bool Update(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = default(bool);
      
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }
    
    public virtual char[] GetTooltip(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      char[] GetTooltip = default(char[]);
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      GetTooltip = null;
      return GetTooltip;
      #endregion
    }
    
    public virtual short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      short ElementInfo = default(short);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return ElementInfo;
      #endregion
    }
    
    /// <summary>
    /// The cast throws InvalidCastException unless point is a cmpvisuhandler.VisuPoint; otherwise
    /// the result is false.
    /// </summary>
    public virtual bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
    {
      #region Local variables
      point = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
      #pragma warning disable 219
      bool __result = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __result;
      #endregion
    }
    
    public virtual IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      IVisuStructClientData __result = default(IVisuStructClientData);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      __result = this.Data;
      
      return __result;
      #endregion
    }
    
    /// <summary>
    /// Returns false; PositionedVisualElement overrides it to set its static flag.
    /// </summary>
    public virtual bool SetStaticState(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }

    #endregion
  }
}
