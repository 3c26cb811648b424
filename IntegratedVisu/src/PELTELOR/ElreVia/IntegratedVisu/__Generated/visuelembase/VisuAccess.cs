/*
 * Declares only interfaces: the contracts that visual elements, dialogs, frames, value writers and
 * event handlers in this namespace are typed against. No member has a body, so the file fixes just
 * the call shapes: parameter order, return types, and which interface can stand in for which
 * through inheritance. Every method takes an IGlobalContext as its last parameter, and most
 * per-client calls pass a ClientData2 just before it. Several interfaces here are the parameter
 * types of others. For example, handlers declared here are what IVisuEventHandler registers, and
 * IElementBatch is what IVisualisationConnector and IItemHandler receive.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;

  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  /// <summary>
  /// Each Add method takes one value at the C# width in its signature (short, int, long or float)
  /// plus the context and returns a bool. Finish takes nothing but the context.
  /// </summary>
  public interface IValueWriter
  {
    bool AddInt(short value, IGlobalContext GlobalContext);
    /// <summary>
    /// AddDInt and AddUDInt have identical parameter lists, a single 64-bit long, so only the
    /// method name chosen tells the writer which was meant.
    /// </summary>
    bool AddDInt(long value, IGlobalContext GlobalContext);
    bool AddReal(float value, IGlobalContext GlobalContext);
    bool AddUDInt(long value, IGlobalContext GlobalContext);
    bool AddText(int size, char[] data, IGlobalContext GlobalContext);
    /// <summary>
    /// AddString has the same parameters as AddText, a size and a char array, so a caller that
    /// picks the wrong one still compiles.
    /// </summary>
    bool AddString(int size, char[] data, IGlobalContext GlobalContext);
    bool AddDWord(int value, IGlobalContext GlobalContext);
    bool AddLWord(long value, IGlobalContext GlobalContext);
    /// <summary>
    /// The type and size are longs and the data is an untyped object, so nothing at compile time
    /// ties the size to the data passed.
    /// </summary>
    bool AddBlock(long type, long size, object data, IGlobalContext GlobalContext);
    bool Finish(IGlobalContext GlobalContext);
    /// <summary>
    /// Unlike AddString, this also takes maxLength, an int separate from size, placed after the
    /// data array.
    /// </summary>
    bool AddStringWithLength(int size, char[] data, int maxLength, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface INamedElement : IResultProvider
  {
    /// <summary>
    /// Because INamedElement extends IResultProvider, anything that returns a name this way also
    /// carries IResultProvider's members.
    /// </summary>
    __IecString GetName(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface ICommandHandler
  {
    /// <summary>
    /// Command and parameter are both long, so swapping them still compiles; their order here is
    /// the only guard.
    /// </summary>
    bool HandleCommand(bool pressed, long command, long parameter, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementLayoutHandler
  {
    bool ShouldRedraw(IGlobalContext GlobalContext);
    /// <summary>
    /// TextFlags and alignment are shorts and textId is a long; the state, colours and look come
    /// first in that order.
    /// </summary>
    bool ProcessText(VisualElementState state, FilledColorScheme colors, ElementLook look, short textFlags, short alignment, long textId, IGlobalContext GlobalContext);
    /// <summary>
    /// FirstId and secondId are both longs, and startIndex, endIndex and alignment are all shorts,
    /// so a positional mix-up within either group compiles. The indices array is short[], matching
    /// the type of startIndex and endIndex.
    /// </summary>
    long ComputeHitMask(ClientData2 clientData, VisualElementState state, VisualElementState previousState, long firstId, long secondId, short[] indices, IVisualElementIEC element, short startIndex, short endIndex, short alignment, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IDialogController2 : IFullDialogManager, ParentRef, IDialogBinder, IDialogController, IDialogManager, IDialogProvider, IDialogManager2, ElementCommand, IDialogManagerBase
  {
    /// <summary>
    /// Beyond its nine base interfaces, IDialogController2 adds only this member.
    /// </summary>
    bool ApplyClientDataPreview(ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisuPageHandler
  {
    /// <summary>
    /// Takes nothing but the client data and context, so the page handled depends on what the
    /// client data carries.
    /// </summary>
    bool HandlePage(ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IIndexMapper : IExtendedElementHandler, IVisualElementHandler, IVisuValueProvider
  {
    /// <summary>
    /// Maps one short to one short. X goes through TransformCoordinate and y through
    /// TransformHeight, each call independent of the other.
    /// </summary>
    short TransformCoordinate(short x, IGlobalContext GlobalContext);
    short TransformHeight(short y, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisualElementProvider
  {
    IVisualElementIEC GetChildElement(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementAccessor
  {
    /// <summary>
    /// SetFlags and GetFlags both use a long, and SetPriority and GetPriority both use a short, so
    /// a read value can be fed straight back.
    /// </summary>
    bool SetFlags(long flags, IGlobalContext GlobalContext);
    bool SetPriority(short priority, IGlobalContext GlobalContext);
    /// <summary>
    /// OpenPage, Activate, RequestMode, ReplacePage and OpenElement return a long, while the
    /// setters return a bool.
    /// </summary>
    long OpenPage(ClientData2 clientData, __IecString pageName, IGlobalContext GlobalContext);
    /// <summary>
    /// SetConfig takes the ElementLook type that GetConfigCopy returns, and SetStyle takes the
    /// FilledColorScheme that GetStyleCopy returns.
    /// </summary>
    bool SetConfig(ElementLook look, IGlobalContext GlobalContext);
    bool SetStyle(FilledColorScheme colors, IGlobalContext GlobalContext);
    FilledColorScheme GetStyleCopy(IGlobalContext GlobalContext);
    long GetFlags(IGlobalContext GlobalContext);
    long Activate(ClientData2 clientData, IGlobalContext GlobalContext);
    ElementLook GetConfigCopy(IGlobalContext GlobalContext);
    long RequestMode(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext);
    short GetPriority(IGlobalContext GlobalContext);
    long ReplacePage(ClientData2 clientData, long firstId, long secondId, IGlobalContext GlobalContext);
    long OpenElement(ClientData2 clientData, IVisualElementIEC element, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisualisationProvider2 : IVisuManagerHandler, IVisuManager, IVisuManagerBase
  {
    /// <summary>
    /// Both lookups take the same parameters, only client data and context, so no separate index or
    /// handle argument reaches either of them.
    /// </summary>
    IVisualisationIEC GetVisualisationByIndex(ClientData2 clientData, IGlobalContext GlobalContext);
    IVisualisationIEC GetVisualisationByHandle(ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementIdListProvider : IElementArrayProvider
  {
    /// <summary>
    /// Sits beside the inherited GetChildElements, and both take a ShortWrapper named Count next to
    /// the array they return.
    /// </summary>
    short[] GetElementIdArray(ShortWrapper Count, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IIndexRangeProvider
  {
    short GetPosY(IGlobalContext GlobalContext);
    short GetPosX(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IDialogHost : IDialogController2, IFullDialogManager, ParentRef, IDialogBinder, IDialogController, IDialogManager, IDialogProvider, IDialogManager2, ElementCommand, IDialogManagerBase
  {
    /// <summary>
    /// IDialogHost lists IDialogController2 and then repeats all of its bases; in C# the repeats
    /// add nothing, since IDialogController2 already brings them.
    /// </summary>
    bool NotifyAllElements(IGlobalContext GlobalContext);
    /// <summary>
    /// The owner is typed ElementOwner, which IVisualDispatcher extends, so a dispatcher can be
    /// passed here.
    /// </summary>
    bool NotifyElementClose(ElementOwner owner, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisualDispatcher : ElementOwner
  {
    bool RefreshWithClientData(ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IShortPairHandler
  {
    /// <summary>
    /// X comes before y; both are shorts, so swapped arguments compile.
    /// </summary>
    bool SetPosition(short x, short y, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisuManager : IVisuManagerBase
  {
    short GetVisuCount(IGlobalContext GlobalContext);
    IVisualisationIEC GetCurrentVisu(ClientData2 clientData, IGlobalContext GlobalContext);
    bool RemoveVisu(IVisualisationIEC visu, IGlobalContext GlobalContext);
    /// <summary>
    /// Returns the IFrameManager declared below, giving access to its frame element calls.
    /// </summary>
    IFrameManager GetFrameState(IGlobalContext GlobalContext);
    short SetMainVisuByMask(short mask, __IecString name, IGlobalContext GlobalContext);
    /// <summary>
    /// The caller supplies the array and a maxCount; the short result is the only value returned.
    /// </summary>
    short FillVisualisations(IVisualisationIEC[] visus, short maxCount, IGlobalContext GlobalContext);
    /// <summary>
    /// The return type is ElementCommand, a base of the dialog interfaces here, so reaching
    /// IDialogHost or IDialogPresenter members needs a cast.
    /// </summary>
    ElementCommand GetDialogHost(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisuEventHandler
  {
    /// <summary>
    /// Each Register method accepts one handler type. ICommandHandler, IDataHandler,
    /// IPositionHandler2 and IInvalidationHandler are declared in this file, and IInputHandler and
    /// IMovableHandler extend two of them, so those are accepted as well.
    /// </summary>
    bool RegisterPropertyHandler(IPropertyHandler handler, IGlobalContext GlobalContext);
    bool RegisterBoundsCalculator(IBoundsCalculator calculator, IGlobalContext GlobalContext);
    bool RegisterStateQuery(IElementStateQuery query, IGlobalContext GlobalContext);
    bool RegisterRecordHandler(IRecordHandler handler, IGlobalContext GlobalContext);
    bool RegisterInvalidationHandler(IInvalidationHandler handler, IGlobalContext GlobalContext);
    bool RegisterPositionHandler(IPositionHandler2 handler, IGlobalContext GlobalContext);
    bool RegisterDataHandler(IDataHandler handler, IGlobalContext GlobalContext);
    bool RegisterCommandHandler(ICommandHandler handler, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface ITextProvider
  {
    __IecString GetCaption(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementTextProvider
  {
    /// <summary>
    /// Has the same name as ITextProvider.GetCaption but an extra element parameter, so a class
    /// implementing both gets two overloads.
    /// </summary>
    __IecString GetCaption(IVisualElementIEC element, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementTable : IElementAccessor
  {
    bool RemoveHandler(short handle, IGlobalContext GlobalContext);
    /// <summary>
    /// The short returned here has the same type as the handle RemoveHandler takes.
    /// </summary>
    short RegisterHandler(IStateHandler handler, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IStateHandler
  {
    bool HandleState(ElementContext context, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IValueSetter : ICurrentValueAccessor, IValueAccessor
  {
    /// <summary>
    /// The two overloads differ only in the point type, Point2D or the cmpvisuhandler VisuPoint,
    /// and both take the mode first.
    /// </summary>
    void TransformPointMode(short mode, Point2D point, IGlobalContext GlobalContext);
    void TransformVisuPointMode(short mode, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext);
  }
  // ================================================ 






  // ================================================ 


  public interface IDataHandler
  {
    /// <summary>
    /// HandleData carries the pressed flag and a short button; HandleMove has only the position and
    /// client data.
    /// </summary>
    bool HandleData(bool pressed, short button, cmpvisuhandler.VisuPoint position, ClientData2 clientData, IGlobalContext GlobalContext);
    bool HandleMove(cmpvisuhandler.VisuPoint position, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVariableBinder : IVisualElementHandler, IVisuValueProvider
  {
    /// <summary>
    /// Each member takes a long mode and a RenderTarget as its final argument before the context.
    /// </summary>
    bool SetRenderMode(long mode, VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext);
    bool WriteValuePair(long mode, long value, RenderTarget target, IGlobalContext GlobalContext);
    /// <summary>
    /// Has the longest parameter list of these members: mode, flags, text, element list and
    /// variable, all before the target.
    /// </summary>
    bool WriteTextRecord(long mode, long flags, __IecString text, ElementList3 elements, VariableBase2 variable, RenderTarget target, IGlobalContext GlobalContext);
    bool WriteIndexedValue(__IecString name, long mode, VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IFrameManager : IFrameManagerBase
  {
    short GetElementCount(IGlobalContext GlobalContext);
    short RefreshClientsByMask(short mask, __IecString frameName, short index, IGlobalContext GlobalContext);
    short GetVisualizationCount(__IecString frameName, IGlobalContext GlobalContext);
    /// <summary>
    /// Uses the same pattern as FillVisualisations, a caller-supplied array with a maxCount, and
    /// returns a short.
    /// </summary>
    short CopyElementNames(__IecString[] names, short maxCount, IGlobalContext GlobalContext);
    __IecString GetVisualizationName(__IecString frameName, short index, bool useDefault, IGlobalContext GlobalContext);
    short GetClientVisuIndexByName(__IecString frameName, ClientData2 clientData, IGlobalContext GlobalContext);
    /// <summary>
    /// RemoveElement takes only the name that AddElement receives together with the element.
    /// </summary>
    short RemoveElement(__IecString elementName, IGlobalContext GlobalContext);
    short AddElement(__IecString elementName, IFrameElement element, IGlobalContext GlobalContext);
  }
  // ================================================ 




  public interface ITimeListener
  {
    /// <summary>
    /// IVisualHandler below mirrors these three calls per client. NotifyTarget, SetTarget and
    /// HasTarget add a ClientData2 to the parameters of Notify, SetLink and IsLinked.
    /// </summary>
    void Notify(long value, IGlobalContext GlobalContext);
    /// <summary>
    /// IFocusHandler extends ITimeNotifier, so a focus handler can be linked here.
    /// </summary>
    void SetLink(ITimeNotifier notifier, IGlobalContext GlobalContext);
    bool IsLinked(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IProviderHost
  {
    ZoomableElement GetValue(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IScalarAccessor
  {
    /// <summary>
    /// Start, end, length, anchor and delta are shorts, while mask and checksum are longs. Setters
    /// return a bool, GetDeltaEnd and GetChecksum have no setter, and SetDeltaTo has no matching
    /// getter.
    /// </summary>
    long GetChecksum(IGlobalContext GlobalContext);
    short GetStart(IGlobalContext GlobalContext);
    bool SetStart(short start, IGlobalContext GlobalContext);
    long GetMask(IGlobalContext GlobalContext);
    bool SetMask(long mask, IGlobalContext GlobalContext);
    bool SetLength(short length, IGlobalContext GlobalContext);
    bool SetAnchor(short anchor, IGlobalContext GlobalContext);
    short GetEnd(IGlobalContext GlobalContext);
    short GetLength(IGlobalContext GlobalContext);
    short GetDeltaEnd(IGlobalContext GlobalContext);
    bool SetDelta(short delta, IGlobalContext GlobalContext);
    bool SetEnd(short end, IGlobalContext GlobalContext);
    short GetDelta(IGlobalContext GlobalContext);
    short GetAnchor(IGlobalContext GlobalContext);
    bool SetDeltaTo(short value, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IRecordSource
  {
    /// <summary>
    /// Takes the ClientData2 type that OpenBuffer returns; both take the IObjectAccessor declared
    /// below.
    /// </summary>
    bool TryAttach(ClientData2 clientData, IObjectAccessor accessor, IGlobalContext GlobalContext);
    ClientData2 OpenBuffer(IObjectAccessor accessor, IGlobalContext GlobalContext);
    bool HasMore(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IObjectAccessor
  {
    object GetObject(IGlobalContext GlobalContext);
    long GetHandle(ClientData2 clientData, IGlobalContext GlobalContext);
    bool TryGetIndex(ShortWrapper index, IGlobalContext GlobalContext);
    bool IsValid(IGlobalContext GlobalContext);
    bool SetObject(object value, IGlobalContext GlobalContext);
    /// <summary>
    /// Offset and size are longs. Source and target are untyped objects, each followed by its own
    /// LongWrapper size, and the extra context object is separate from GlobalContext.
    /// </summary>
    bool Transfer(long offset, long size, object source, LongWrapper sourceSize, object target, LongWrapper targetSize, object context, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IInputHandler : ICommandHandler
  {
    /// <summary>
    /// Extends ICommandHandler, so any input handler also answers HandleCommand and can be given to
    /// RegisterCommandHandler.
    /// </summary>
    bool HandleInput(__IecString text, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IFocusHandler : ITimeNotifier
  {
    /// <summary>
    /// Same name as IVisualHandler.TryHandle but without the client data; the two interfaces stay
    /// distinct.
    /// </summary>
    bool TryHandle(VisuEvent visuEvent, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisualHandler : ITimeListener
  {
    void ClearTarget(ClientData2 clientData, IGlobalContext GlobalContext);
    void NotifyTarget(long value, ClientData2 clientData, IGlobalContext GlobalContext);
    bool TryHandle(VisuEvent visuEvent, ClientData2 clientData, IGlobalContext GlobalContext);
    bool HasTarget(ClientData2 clientData, IGlobalContext GlobalContext);
    void SetTarget(ITimeNotifier notifier, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementCollectionProvider : IElementNode
  {
    ArrayElement2 GetElements(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IDialogOpener
  {
    void OpenDialog(ClientData2 clientData, IVisualisationDialogIEC dialog, bool notify, IGlobalContext GlobalContext);
    /// <summary>
    /// Differs from OpenDialog only by the commit flag, placed before notify; both are bool, so
    /// their order matters.
    /// </summary>
    void CloseDialog(ClientData2 clientData, IVisualisationDialogIEC dialog, bool commit, bool notify, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IRangeHandler
  {
    /// <summary>
    /// SetRange and CheckRange take identical int start and length pairs, so a range can be checked
    /// with the exact arguments later passed to set it.
    /// </summary>
    bool SetRange(int start, int length, IGlobalContext GlobalContext);
    bool CheckRange(int start, int length, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementInfoProvider
  {
    /// <summary>
    /// The method shares its name with its parameter type ElementInfo, which C# allows.
    /// </summary>
    bool ElementInfo(ElementInfo info, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementCheck
  {
    bool IsKeyHandled(VisuEvent visuEvent, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IFrameElementHandler : IFrameElement2, IFrameElement, IFrameElementBase
  {
    /// <summary>
    /// IFrameElementHandler extends IFrameElement2, so an implementer also supplies
    /// ResolveVisuIndices. Force and notify are adjacent bools.
    /// </summary>
    bool ApplyVisuIndex(ClientData2 clientData, short index, bool force, bool notify, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IFrameElement2 : IFrameElement, IFrameElementBase
  {
    /// <summary>
    /// Takes two ShortWrapper arguments, current and default, rather than returning the indices
    /// directly.
    /// </summary>
    bool ResolveVisuIndices(ClientData2 clientData, ShortWrapper currentIndex, ShortWrapper defaultIndex, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IDialogPresenter : IDialogHost, IDialogController2, IFullDialogManager, ParentRef, IDialogBinder, IDialogController, IDialogManager, IDialogProvider, IDialogManager2, ElementCommand, IDialogManagerBase
  {
    /// <summary>
    /// Both the handler argument and the result are shorts.
    /// </summary>
    short RegisterDialogWithHandler(IVisualisationDialogIEC dialog, short handler, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IVisualisationConnector
  {
    /// <summary>
    /// The batch parameter is the IElementBatch declared in this file.
    /// </summary>
    void Connect(IVisualisationIEC visu, ClientData2 clientData, bool initial, IElementBatch batch, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IPositionHandler2
  {
    bool HandleDrag(cmpvisuhandler.VisuPoint start, cmpvisuhandler.VisuPoint current, long flags, ClientData2 clientData, IGlobalContext GlobalContext);
    bool HandleDrop(cmpvisuhandler.VisuPoint start, cmpvisuhandler.VisuPoint current, ClientData2 clientData, IGlobalContext GlobalContext);
    /// <summary>
    /// Takes three float scales, overall, x and y, after the centre and offset points.
    /// </summary>
    bool HandleTransform(cmpvisuhandler.VisuPoint center, cmpvisuhandler.VisuPoint offset, float scale, float scaleX, float scaleY, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementBatch
  {
    /// <summary>
    /// Count is passed separately from the arrays, alongside a parallel short[] of indices.
    /// </summary>
    void RenderElements(IVisualElementIEC[] elements, short Count, short[] indices, IGlobalContext GlobalContext);
    void NotifyInput(VisuRectangle rect, IGlobalContext GlobalContext);
    void MarkDirty(IGlobalContext GlobalContext);
    void RenderChildren(IVisualElementIEC[] elements, short Count, IVisualisationIEC visu, IGlobalContext GlobalContext);
    /// <summary>
    /// The only member of IElementBatch that returns a value; the rest are void.
    /// </summary>
    int RouteEventWithFocus(long flags, VisuRectangle rect, IGlobalContext GlobalContext);
    void DrawZoomed(VisuRectangle rect, cmpvisuhandler.VisuPoint offset, ValueState state, IGlobalContext GlobalContext);
    void EndDrag(VisuRectangle rect, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IItemHandler
  {
    bool ApplyBounds(IElementBatch batch, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IInvalidationHandler
  {
    void Invalidate(VisuEvent visuEvent, ClientData2 clientData, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementSource
  {
    /// <summary>
    /// Returns the same VisuRectangle type that the rect parameters of IElementBatch and
    /// IVariableBinder take.
    /// </summary>
    VisuRectangle GetBounds(IGlobalContext GlobalContext);
  }
  // ================================================ 


  // ================================================ 


  public interface IDialogManager2 : ElementCommand, IDialogManagerBase
  {
    bool CalcMinimumTimestamp(IGlobalContext GlobalContext);
    bool AddDialogToList(IVisualisationDialogIEC dialog, ClientData2 clientData, long timestamp, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IDialogProvider : IDialogManager2, ElementCommand, IDialogManagerBase
  {
    /// <summary>
    /// IDialogProvider extends IDialogManager2, so an implementer also supplies
    /// CalcMinimumTimestamp and AddDialogToList.
    /// </summary>
    IVisualisationDialogIEC ProcessDialogClose(IGlobalContext GlobalContext);
    bool HasBlockingDialog(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IActivator
  {
    bool IsActive5(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface ILongProvider
  {
    long GetStateBits(IGlobalContext GlobalContext);
    short GetElementIndex(IGlobalContext GlobalContext);
    short GetStateCode(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IMovableHandler : IPositionHandler2
  {
    /// <summary>
    /// IMovableHandler extends IPositionHandler2, so it can be given to RegisterPositionHandler and
    /// must also handle drag, drop and transform.
    /// </summary>
    bool Move(short mode, ElementState4 state, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IShortProvider
  {
    short GetDefaultScale(IGlobalContext GlobalContext);
    short GetDefaultOffset(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IElementArrayProvider
  {
    /// <summary>
    /// Returns the child array together with a ShortWrapper Count, the same shape as
    /// GetElementIdArray.
    /// </summary>
    IVisualElementIEC[] GetChildElements(ShortWrapper Count, IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IModelProvider
  {
    ControlState CreateBoundingRect(IGlobalContext GlobalContext);
  }
  // ================================================ 


  public interface IFrameRouter : IVisualElement
  {
    /// <summary>
    /// The segment position and size are shorts and the returned segment is a short, matching the
    /// segment parameter of ComputeSegmentRect.
    /// </summary>
    short AddSegment(bool horizontal, bool visible, short x, short y, short width, short height, IGlobalContext GlobalContext);
    bool ComputeSegmentRect(short segment, VisuRectangle rect, IGlobalContext GlobalContext);
    /// <summary>
    /// Scroll offsets are ints, wider than the short coordinates AddSegment takes.
    /// </summary>
    void SetScrollOffsets(int offsetX, int offsetY, IGlobalContext GlobalContext);
  }
}
#pragma warning restore 108
