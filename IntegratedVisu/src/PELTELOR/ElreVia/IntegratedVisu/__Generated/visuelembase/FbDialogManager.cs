/*
 * Manages the dialogs of one bound client through two structures: a 21-slot request table
 * (DialogEntries) and the client's dialog list (ElementTree.Tracker). AllocateDialogSlot, reached
 * through the OpenDialog variants, queues open requests with IsVisible true. AddDialogToList,
 * reached through CloseDialog, queues close requests with IsVisible false. OpenPendingDialogs and
 * ProcessPendingDialogs later turn these requests into entries added to or removed from the list.
 * A client must be bound first through SetClientData or the ApplyClientData variants, because most
 * methods read Client and ElementTree. Painting, input and update walk the list and wrap each
 * dialog's work between PaintDialog and ShowDialogWindow, which push and pop its placement on the
 * client's ChartMath. Areas changed by opening or closing are queued in OverlayRects, and
 * GetUpdateRects drains them into the client's invalid region.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  #pragma warning disable 1591

  using System;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

  public class FbDialogManager : IDialogPresenter, IDialogHost, IDialogController2, IFullDialogManager, ParentRef, IDialogBinder, IDialogController, IDialogManager, IDialogProvider, IDialogManager2, ElementCommand, PELTELOR.ElreVia.VisuGenerated.IDialogManagerBase, PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement, IRedrawSink, IElementDrawer, IReadyCheck, IElementInfoProvider
  {
    public IVisualisationIEC[] visualisations;
    /// <summary>
    /// Registry of dialog types and instances, kept in registration order. RegisterDialog appends
    /// to it and UnregisterDialog removes from it. Every name and position lookup (GetDialogAt,
    /// FindDialogIndexByName, GetOrOpenDialog, InsertDialogs) indexes it by position.
    /// </summary>
    public VisualizationList dialogList;
    public long[] slotKeysA;
    public LongList slotListA;
    public long[] slotKeysB;
    public LongList slotListB;
    public long[] slotKeysC;
    public LongList slotListC;
    /// <summary>
    /// The bound client, set only by SetClientAndInit. Many methods dereference it without a null
    /// test, so painting, input and queue processing need a client bound before they run.
    /// </summary>
    public ClientData2 Client;
    /// <summary>
    /// The bound client's DialogElements. Its Tracker holds the open dialogs, and the loops treat
    /// the last index as the topmost: input walks start there, and painting gives that entry
    /// ForceRedraw. Its position counter is stepped by AdvanceFrameCounter.
    /// </summary>
    public ElementList2 ElementTree;
    /// <summary>
    /// Area that dialogs are placed in. UpdateWindowRect refreshes it from the client's
    /// SecondaryStore when that store has a positive width, and from PrimaryStore otherwise.
    /// </summary>
    public VisuRectangle ScreenRect;
    /// <summary>
    /// The client's RootVisu, taken on binding. DispatchInputEvent gives it each event before the
    /// dialogs get it. CleanupDialogs processes the request queue only while this field is set.
    /// </summary>
    public IVisualisationIEC FocusedVisu;
    /// <summary>
    /// Set when a modal FileOpenSave dialog enters the list. Closing that dialog clears it and
    /// executes CommandL. CleanupDialogs also executes CommandL while the flag is set.
    /// </summary>
    public bool HasFileDialogPending;
    /// <summary>
    /// Queue of 21 rectangles waiting to be invalidated. InsertDialogRect fills the first inactive
    /// slot. GetUpdateRects widens each active rectangle, adds it to the canvas and frees its slot.
    /// </summary>
    public VisuHandlerHost[] OverlayRects;
    public int ActiveSlot;
    /// <summary>
    /// Request table. IsLocked marks a slot in use, and IsVisible separates open requests (true)
    /// from close requests (false). IsEnabled is the modal flag, OffsetX holds the position flags
    /// (bit 64 means pending close), and Extent is the timestamp the request carries.
    /// </summary>
    public DialogVisualState[] DialogEntries;
    /// <summary>
    /// Written into the Extent of every new request. It starts at 0.
    /// </summary>
    public long DefaultTimestamp;
    public bool SuspendFlag;
    /// <summary>
    /// Layer that PaintDialog saves when its flags carry bit 65536. ShowDialogWindow installs it
    /// again under the same bit.
    /// </summary>
    public ZoomableElement SavedLayer;
    /// <summary>
    /// Layer installed on the client's ChartMath through CloneSummary while a dialog's work must
    /// run without the current draw context. Input and paint paths put their backed-up context back
    /// afterwards.
    /// </summary>
    public ZoomableElement DefaultLayer;

    /// <summary>
    /// Construction goes through ResetState, which fills every field through __init.
    /// </summary>
    public FbDialogManager(IGlobalContext GlobalContext)
    {
      ResetState(false, false, GlobalContext);
    }

    /// <summary>
    /// Allocates the 21-slot tables and gives each OverlayRects and DialogEntries slot its own
    /// object, so the slot loops can read IsActive and IsLocked directly. No client is bound
    /// afterwards.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      int vCounter;
      visualisations = __ArrayCopy.__CREATE_23(new int[] { 21 }, GlobalContext);
      dialogList = new VisualizationList(GlobalContext);
      slotKeysA = __ArrayCopy.__CREATE_13(new int[] { 21 }, GlobalContext);
      slotListA = new LongList(GlobalContext);
      slotKeysB = __ArrayCopy.__CREATE_13(new int[] { 21 }, GlobalContext);
      slotListB = new LongList(GlobalContext);
      slotKeysC = __ArrayCopy.__CREATE_13(new int[] { 21 }, GlobalContext);
      slotListC = new LongList(GlobalContext);
      Client = null;
      ElementTree = null;
      ScreenRect = new VisuRectangle(GlobalContext);
      FocusedVisu = null;
      HasFileDialogPending = false;
      OverlayRects = __ArrayCopy.__CREATE_24(new int[] { 21 }, GlobalContext);
      for (vCounter = 0; vCounter < 21; vCounter++)
        OverlayRects[vCounter] = new VisuHandlerHost(GlobalContext);
      ActiveSlot = -1;
      DialogEntries = __ArrayCopy.__CREATE_25(new int[] { 21 }, GlobalContext);
      for (vCounter = 0; vCounter < 21; vCounter++)
        DialogEntries[vCounter] = new DialogVisualState(GlobalContext);
      DefaultTimestamp = 0L;
      SuspendFlag = false;
      SavedLayer = new ZoomableElement(GlobalContext);
      DefaultLayer = new ZoomableElement(GlobalContext);
      DefaultLayer.OffsetX = 0f;
    }

    /// <summary>
    /// Builds a new manager and copies this one into it through __MOVE.
    /// </summary>
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      FbDialogManager vTempInstance = new FbDialogManager(GlobalContext);
      vTempInstance.__MOVE(this, GlobalContext);
      return vTempInstance;
    }

    /// <summary>
    /// The registry, slot-key lists, screen rectangle and both layers are deep-copied. Client,
    /// ElementTree, FocusedVisu and the OverlayRects array are shared by reference, so a copy
    /// queues its repaint rectangles into the same array as its source.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      FbDialogManager vInst = (FbDialogManager)obj;
      __ArrayCopy.__MOVE(vInst.visualisations, this.visualisations, GlobalContext);
      this.dialogList = (VisualizationList)vInst.dialogList.__getDeepCopy(GlobalContext);
      __ArrayCopy.__MOVE(vInst.slotKeysA, this.slotKeysA, GlobalContext);
      this.slotListA = (LongList)vInst.slotListA.__getDeepCopy(GlobalContext);
      __ArrayCopy.__MOVE(vInst.slotKeysB, this.slotKeysB, GlobalContext);
      this.slotListB = (LongList)vInst.slotListB.__getDeepCopy(GlobalContext);
      __ArrayCopy.__MOVE(vInst.slotKeysC, this.slotKeysC, GlobalContext);
      this.slotListC = (LongList)vInst.slotListC.__getDeepCopy(GlobalContext);
      this.Client = vInst.Client;
      this.ElementTree = vInst.ElementTree;
      this.ScreenRect = (VisuRectangle)vInst.ScreenRect.__getDeepCopy(GlobalContext);
      this.FocusedVisu = vInst.FocusedVisu;
      this.HasFileDialogPending = vInst.HasFileDialogPending;
      this.OverlayRects = vInst.OverlayRects;
      this.ActiveSlot = vInst.ActiveSlot;
      __ArrayCopy.__MOVE(vInst.DialogEntries, this.DialogEntries, GlobalContext);
      this.DefaultTimestamp = vInst.DefaultTimestamp;
      this.SuspendFlag = vInst.SuspendFlag;
      this.SavedLayer = (ZoomableElement)vInst.SavedLayer.__getDeepCopy(GlobalContext);
      this.DefaultLayer = (ZoomableElement)vInst.DefaultLayer.__getDeepCopy(GlobalContext);
    }

    /// <summary>
    /// Both flags are ignored; every call rebuilds the state through __init.
    /// </summary>
    public virtual void ResetState(bool initiate_3s_variables, bool init_only_located_vars, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
    }

    /// <summary>
    /// Hands the registry to the notifier in batches of up to 20 through one reused array. Each
    /// InsertDialogs call fills the array from the running start index, and the loop ends at the
    /// first empty batch. Example: with 45 registered dialogs the notifier receives batches of 20,
    /// 20 and 5, and a fourth call that returns 0 stops the loop.
    /// </summary>
    public virtual void RegisterDialogNotifier(IDialogArrayNotifier pNotifier, IGlobalContext GlobalContext)
    {
      short vDeviceCount = 0;
      short vHelpDeviceCount = 0;
      IVisualisationDialogIEC[] vDialogArray;
      short vDialogCount;
      vDialogArray = __ArrayCopy.__CREATE_26(new int[] { 20 }, GlobalContext);
      vDialogCount = 20;
      do
      {
        vDeviceCount = InsertDialogs(vDialogArray, vDialogCount, vHelpDeviceCount, GlobalContext);
        if (vDeviceCount > 0)
        {
          pNotifier.NotifyDialogsChanged(vDialogArray, vDeviceCount, GlobalContext);
          // Advancing the start index by the batch size makes the next InsertDialogs call continue
          // where this batch ended.
          vHelpDeviceCount += vDeviceCount;
        }
      } while (vDeviceCount > 0);
    }

    /// <summary>
    /// IDialogManager's open and close (no body stood; nothing calls them through the interface yet): the
    /// manager's own OpenDialog with no rectangle, the modal flag as its always-visible flag (AllocateDialogSlot
    /// keeps it as the entry's IsEnabled, which marks a modal dialog), and its own CloseDialog, which queues the
    /// close whatever the result.
    /// </summary>
    void IDialogManager.OpenDialog(ClientData2 clientData, IVisualisationDialogIEC dialog, bool modal, IGlobalContext GlobalContext)
    {
      OpenDialog(dialog, clientData, modal, null, GlobalContext);
    }

    void IDialogManager.CloseDialog(ClientData2 clientData, IVisualisationDialogIEC dialog, bool accepted, bool modal, IGlobalContext GlobalContext)
    {
      CloseDialog(dialog, clientData, GlobalContext);
    }

    /// <summary>
    /// Returns the element that the bound client has registered as its active source in
    /// DialogElements. Needs a bound client.
    /// </summary>
    public virtual ElementOwner GetActiveElement(IGlobalContext GlobalContext)
    {
      ElementOwner ret = null;
      ret = Client.GlobalData.DialogElements.Source;
      return ret;
    }

    public virtual void AllocateIndexTable(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Pushes the dialog's placement onto the client's ChartMath so that its elements draw in
    /// dialog coordinates. Callers in this class follow it with a ShowDialogWindow call that has
    /// the same dialog, rectangle and flags. ShowDialogWindow computes its own placement from those
    /// arguments, so the pop mirrors this push.
    /// </summary>
    public virtual bool PaintDialog(RenderTarget pTarget, IVisualisationDialogIEC pActiveDialog, VisuRectangle pDialogRectangle, long pFlags, long pServiceFunction, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      VisuRectangle vNewPos = new VisuRectangle(GlobalContext);
      cmpvisuhandler.VisuPoint vDialogRectSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint vOrigSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      IShortHandler vScaler = null;
      short vScaleFactor = 1000;
      bool vKeepProportion = false;
      bool vScale = false;
      bool vForce = false;
      ElementInfo vElementInfo = new ElementInfo(GlobalContext);
      // The push receives the dialog's design size unchanged; only the placement uses the scaled
      // size.
      vDialogRectSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pActiveDialog).GetSize(GlobalContext);
      // Bit 65536 of the service function becomes the push's force argument.
      vForce = (pServiceFunction & 65536L) != 0L;
      // With bit 65536 in the flags, the given rectangle is used as it stands, and the current
      // layer is saved first so that ShowDialogWindow can install it again. Without the bit, a
      // placement is computed and the push scales the dialog into it while keeping proportions.
      if ((pFlags & 65536L) == 65536L)
      {
        SavedLayer = Client.GlobalData.ChartMath.CloneSummary(DefaultLayer, GlobalContext);
        vNewPos = (VisuRectangle)pDialogRectangle.__getDeepCopy(GlobalContext);
      }
      else
      {
        vScale = true;
        vKeepProportion = true;
        vOrigSize = (cmpvisuhandler.VisuPoint)vDialogRectSize.__getDeepCopy(GlobalContext);
        // A dialog that implements IShortHandler carries a per-mille size factor in GetLimit; 1000
        // leaves the size alone. Example: a 400 by 300 dialog with factor 500 is placed as 200 by
        // 150, since 400*500/1000 = 200 and 300*500/1000 = 150.
        if ((vScaler = pActiveDialog as IShortHandler) != null)
        {
          vScaleFactor = vScaler.GetLimit(GlobalContext);
          if (vScaleFactor != 1000)
          {
            vOrigSize.X = __ConversionFunctions.LREAL_TO_INT(vDialogRectSize.X * vScaleFactor / 1000d);
            vOrigSize.Y = __ConversionFunctions.LREAL_TO_INT(vDialogRectSize.Y * vScaleFactor / 1000d);
          }
        }
        BoolWrapper vKeepWrapper = new BoolWrapper();
        vKeepWrapper.value = vKeepProportion;
        // The placement uses client-visualisation coordinates only when the client has focus and
        // is pending. ComputeDialogRect clears the keep-proportion flag when an axis had to span
        // the whole available area.
        vNewPos = ComputeDialogRect(vOrigSize, pDialogRectangle, pFlags, Client.HasFocus && Client.IsPending, vKeepWrapper, GlobalContext);
        vKeepProportion = vKeepWrapper.value;
        // A non-default factor has already fixed the size, so proportions are not kept on top of
        // it.
        if (vScaleFactor != 1000)
        {
          vKeepProportion = false;
        }
      }
      // Asks the dialog for its TypeReference info. An AccessRead answer with Param1 of at least 1
      // selects the scaled push, and any other answer selects the plain push. ShowDialogWindow
      // makes the same test to pick the matching pop.
      vElementInfo.Prepare(false, false, GlobalContext);
      vElementInfo.RequestedInfo = vInstanceGlobalContext.Visuelembase.InfoCodeSet.TypeReference;
      if (((IVisualElementIEC)pActiveDialog).ElementInfo((IVisu_StructElementInfo)vElementInfo, GlobalContext) == vInstanceGlobalContext.Visuelembase.InfoCodeSet.AccessRead && vElementInfo.Param1 >= 1L)
      {
        Client.GlobalData.ChartMath.PushScaledDialog(vDialogRectSize, vNewPos, vScale, vKeepProportion, vForce, 0, pTarget, GlobalContext);
      }
      else
      {
        Client.GlobalData.ChartMath.PushDialog(vDialogRectSize, vNewPos, vScale, vKeepProportion, vForce, 0, pTarget, GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// The child refreshes its client data, and the method reports true whatever UpdateClientData
    /// returns.
    /// </summary>
    public virtual bool HandleElementAction(ElementOwner pSetChild, IGlobalContext GlobalContext)
    {
      bool ret = false;
      pSetChild.UpdateClientData(GlobalContext);
      ret = true;
      return ret;
    }

    public virtual bool SetSuspended(bool pSuspend, IGlobalContext GlobalContext)
    {
      bool ret = false;
      SuspendFlag = pSuspend;
      return ret;
    }

    /// <summary>
    /// Resolves the event code for the dialog id and returns it masked to 16 bits, so a code of -1
    /// comes back as 65535.
    /// </summary>
    public virtual int FindElementId(int pDialogID, VisuEvent pEvent, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      int ret = 0;
      VisuEvent vEvent = pEvent;
      short vId = vInstanceGlobalContext.Visuelembase.ResolveEventCode(__ConversionFunctions.WORD_TO_INT(pDialogID), vEvent, GlobalContext);
      ret = __ConversionFunctions.INT_TO_WORD(vId) & 65535;
      return ret;
    }

    /// <summary>
    /// Decides whether dialog pDialogPtr (its index in the list) takes part in the current pass. It
    /// does when any active source element is registered, when the entry is modal, or, in
    /// UpdateModeCheck, when the old state's slot equals the index. In UpdateModeShift it can also
    /// claim or move the focus slot: an unassigned slot (-1) goes to this dialog, and a slot above
    /// this index moves down by one. Both UpdateModeShift cases copy the animation stores and
    /// announce FocusChanged.
    /// </summary>
    public virtual bool CheckElementUpdate(int pDialogPtr, ListEntry pEntry, ClientData2 pClientData, VisualElementState pOldState, VisualElementState pNewState, long pChangeDetectBitmask, long pMode, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      if (Client.GlobalData.DialogElements.Source != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        ret = true;
        return ret;
      }
      else if (pEntry.Payload.IsEnabled)
      {
        ret = true;
        return ret;
      }
      else if (pMode == vInstanceGlobalContext.Visuelembase.Constants.UpdateModeCheck && pOldState.Slot == pDialogPtr)
      {
        ret = true;
        return ret;
      }
      else if (pMode == vInstanceGlobalContext.Visuelembase.Constants.UpdateModeShift && pOldState.Slot == -1)
      {
        // UpdateElementsFrom walks the list from the top, so the first dialog to reach this branch
        // takes the unassigned slot. Example: with three dialogs and no earlier condition met,
        // index 2 gets it.
        pNewState.Slot = __ConversionFunctions.DINT_TO_INT(pDialogPtr);
        // The new state's stores come from the client's current animation state: OutputStore goes
        // into InputStore, and TempStore into OutputStore.
        pNewState.InputStore = (VisuRectangle)pClientData.InputData.Animation.OutputStore.__getDeepCopy(GlobalContext);
        pNewState.OutputStore = (VisuRectangle)pClientData.InputData.Animation.TempStore.__getDeepCopy(GlobalContext);
        vInstanceGlobalContext.Visuelembase.Commands.Items.ShowPage(pClientData, vInstanceGlobalContext.Visuelembase.Constants.FocusChanged, GlobalContext);
        ret = true;
        return ret;
      }
      else if (pMode == vInstanceGlobalContext.Visuelembase.Constants.UpdateModeShift && pOldState.Slot != pDialogPtr)
      {
        // Reached only when the old slot differs from this index. A slot below this index leaves
        // the dialog out of the pass.
        if (!(pOldState.Slot > pDialogPtr))
        {
          return ret;
        }
        else
        {
          // Example: with old slot 3 while dialog 1 is checked, the new state's slot is lowered by
          // one, keeping the focus on the same dialog after the list shrinks under it.
          pNewState.Slot = (short)(pNewState.Slot - 1);
          pNewState.InputStore = (VisuRectangle)pClientData.InputData.Animation.OutputStore.__getDeepCopy(GlobalContext);
          pNewState.OutputStore = (VisuRectangle)pClientData.InputData.Animation.TempStore.__getDeepCopy(GlobalContext);
          vInstanceGlobalContext.Visuelembase.Commands.Items.ShowPage(pClientData, vInstanceGlobalContext.Visuelembase.Constants.FocusChanged, GlobalContext);
          ret = true;
          return ret;
        }
      }
      else
        return ret;
    }

    /// <summary>
    /// Queues an open request and stores all four extras in its slot. The event forwarder becomes
    /// Target, which OpenPendingDialogs later sends event 1 and the dialog name. The linked parent
    /// becomes Element, the layout handler becomes Style, and the user data becomes Payload.
    /// Returns false when AllocateDialogSlot refuses because the dialog is already open or no slot
    /// is free.
    /// </summary>
    public virtual bool DrawElement(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, bool pAlwaysVisibleFlag, VisuRectangle pDialogRectangle, DialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IVisualElementIEC pLinkedParent, IDialogLayoutHandler pLayoutHandler, IEventForwarder pEventForwarder, object pUserInfo, IGlobalContext GlobalContext)
    {
      bool ret = false;
      short vFoundIndex = 0;
      vFoundIndex = AllocateDialogSlot(pActiveDialog, pVisuClientData, pAlwaysVisibleFlag, pDialogRectangle, pDialogOutputInfoList, pInitialPositionFlags, GlobalContext);
      if (vFoundIndex >= 0)
      {
        ret = true;
        DialogEntries[vFoundIndex].Target = pEventForwarder;
        DialogEntries[vFoundIndex].Element = pLinkedParent;
        DialogEntries[vFoundIndex].Style = pLayoutHandler;
        DialogEntries[vFoundIndex].Payload = pUserInfo;
      }
      return ret;
    }

    /// <summary>
    /// Keeps only the linked parent. The other extras are cleared because a reused slot still holds
    /// the values of its previous request.
    /// </summary>
    public virtual bool OpenDialog4(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, bool pAlwaysVisibleFlag, IVisuStructSimpleRectangle pDialogRectangle, IVisuStructDialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IVisualElementIEC pLinkedParent, IGlobalContext GlobalContext)
    {
      bool ret = false;
      short vFoundIndex = 0;
      vFoundIndex = AllocateDialogSlot(pActiveDialog, (ClientData2)pVisuClientData, pAlwaysVisibleFlag, (VisuRectangle)pDialogRectangle, (DialogOutputInfoList)pDialogOutputInfoList, pInitialPositionFlags, GlobalContext);
      if (vFoundIndex >= 0)
      {
        ret = true;
        DialogEntries[vFoundIndex].Element = pLinkedParent;
        DialogEntries[vFoundIndex].Style = null;
        DialogEntries[vFoundIndex].Target = null;
        DialogEntries[vFoundIndex].Payload = null;
      }
      return ret;
    }

    /// <summary>
    /// Keeps only the layout handler. With Style set, ProcessPendingDialogs calls the handler when
    /// the dialog closes instead of dispatching a DialogClosed event.
    /// </summary>
    public virtual bool OpenDialogWithHandler(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, bool pAlwaysVisibleFlag, VisuRectangle pDialogRectangle, DialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IDialogLayoutHandler pLayoutHandler, IGlobalContext GlobalContext)
    {
      bool ret = false;
      short vFoundIndex = 0;
      vFoundIndex = AllocateDialogSlot(pActiveDialog, pVisuClientData, pAlwaysVisibleFlag, pDialogRectangle, pDialogOutputInfoList, pInitialPositionFlags, GlobalContext);
      if (vFoundIndex >= 0)
      {
        ret = true;
        DialogEntries[vFoundIndex].Style = pLayoutHandler;
        DialogEntries[vFoundIndex].Element = null;
        DialogEntries[vFoundIndex].Target = null;
        DialogEntries[vFoundIndex].Payload = null;
      }
      return ret;
    }

    /// <summary>
    /// Opens with position flags 0. The interface arguments are cast to the concrete client,
    /// rectangle and output-info types.
    /// </summary>
    public virtual bool OpenDialog2(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, bool pAlwaysVisibleFlag, IVisuStructSimpleRectangle pDialogRectangle, IVisuStructDialogOutputInfoList pDialogOutputInfoList, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = OpenDialogCore(pActiveDialog, (ClientData2)pVisuClientData, pAlwaysVisibleFlag, (VisuRectangle)pDialogRectangle, (DialogOutputInfoList)pDialogOutputInfoList, 0L, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Queues the request with every extra cleared, so closing the dialog later dispatches a
    /// DialogClosed event through DispatchInputEvent.
    /// </summary>
    public virtual bool OpenDialogCore(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, bool pAlwaysVisibleFlag, VisuRectangle pDialogRectangle, DialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IGlobalContext GlobalContext)
    {
      bool ret = false;
      short vFoundIndex = 0;
      vFoundIndex = AllocateDialogSlot(pActiveDialog, pVisuClientData, pAlwaysVisibleFlag, pDialogRectangle, pDialogOutputInfoList, pInitialPositionFlags, GlobalContext);
      if (vFoundIndex >= 0)
      {
        ret = true;
        DialogEntries[vFoundIndex].Style = null;
        DialogEntries[vFoundIndex].Element = null;
        DialogEntries[vFoundIndex].Target = null;
        DialogEntries[vFoundIndex].Payload = null;
      }
      return ret;
    }

    public virtual bool NotifyDialogState(bool pSetCaller, DialogArrayState pState, IVisualisationDialogIEC pVisualisation, long pServiceFunction, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Runs one update pass over the dialogs from the top of the list down. Each selected dialog's
    /// elements go to FindNearestElement inside a PaintDialog/ShowDialogWindow bracket. Results are
    /// masked to 32 bits. The first modal dialog ends the pass, returning LevelFour unless a result
    /// was already settled. A settled result also ends it: LevelZero, or LevelFour for a non-modal
    /// dialog in UpdateModeCheck. If nothing ends the pass, the result is LevelOne.
    /// </summary>
    public virtual long UpdateElementsFrom(ClientData2 pVisuClientData, VisualElementState pOldState, VisualElementState pNewState, long pHasKeyboardFocus, long pMode, short[] pStackArray, IVisualElementIEC pVisualizationElement, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      long vReturn = 0L;
      IVisualElementIEC[] vCurStackElementList = null;
      short[] vCurStackIDList = null;
      short vCurStackLength = 0;
      int vCounterDialog = 0;
      bool vDone = false;
      ListEntry vActiveDialog = null;
      ZoomableElement vMatrixBackup = new ZoomableElement(GlobalContext);
      bool vVisuCanvasWasPushed = false;
      short[] vKeyboardFocusStackArray = null;
      short vKeyboardFocusStackLength = 0;
      IArrayProvider vArrayProvider = null;
      IVisualisationIEC vCurrentVisu = null;
      ElementOwner vActiveElement = null;
      vReturn = vInstanceGlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
      for (vCounterDialog = ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog >= 0; vCounterDialog--)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        ((IVisualElementIEC)vActiveDialog.Payload.Dialog).SetClientData((IVisuStructClientData)pVisuClientData, GlobalContext);
        if (CheckElementUpdate(vCounterDialog, vActiveDialog, pVisuClientData, pOldState, pNewState, pHasKeyboardFocus, pMode, GlobalContext))
        {
          // For a pending client, the current draw context is backed up, DefaultLayer is installed
          // and the current visualisation's layout is applied. The backup goes back after
          // ShowDialogWindow.
          if (pVisuClientData.IsPending)
          {
            vMatrixBackup = pVisuClientData.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            pVisuClientData.GlobalData.ChartMath.CloneSummary(DefaultLayer, GlobalContext);
            vCurrentVisu = ((IVisuManager)vInstanceGlobalContext.Visuelembase.Commands.Port).GetCurrentVisu(pVisuClientData, GlobalContext);
            vInstanceGlobalContext.Visuelembase.ApplyLayout(vCurrentVisu, pVisuClientData, pVisuClientData.IsPending, GlobalContext);
          }
          PaintDialog(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
          // From here on, the old state is the client's live animation state, so the active
          // element and FindNearestElement see the client's state rather than the caller's.
          pOldState = pVisuClientData.InputData.Animation;
          ShortWrapper vElementCount = new ShortWrapper((short)0);
          vCurStackElementList = ((IVisualisationIEC)vActiveDialog.Payload.Dialog).GetElementArray(vElementCount, GlobalContext);
          vCurStackLength = vElementCount.value;
          ShortWrapper vIdCount = new ShortWrapper((short)0);
          vCurStackIDList = ((IVisualisationIEC)vActiveDialog.Payload.Dialog).GetElementIdArray(vIdCount, GlobalContext);
          vCurStackLength = vIdCount.value;
          // Dialogs that implement IArrayProvider supply a keyboard focus stack; other dialogs
          // pass null with length 0.
          if ((vArrayProvider = vActiveDialog.Payload.Dialog as IArrayProvider) != null)
          {
            ShortWrapper vFocusCount = new ShortWrapper((short)0);
            vKeyboardFocusStackArray = vArrayProvider.GetArray(vFocusCount, GlobalContext);
            vKeyboardFocusStackLength = vFocusCount.value;
          }
          // An element registered as the active source gets the input first. Consumed or Handled
          // input is reported as Handled, and the method returns after the matching
          // ShowDialogWindow for this dialog.
          vActiveElement = Client.GlobalData.DialogElements.Source;
          if (vActiveElement != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            // The active element is asked with the old state's primary and secondary slots at its
            // current level.
            vReturn = vActiveElement.GetPaintFlags(pVisuClientData, pOldState, pNewState, pHasKeyboardFocus, pMode, pStackArray, pVisualizationElement, pOldState.PrimarySlots[pOldState.Level], pOldState.SecondarySlots[pOldState.Level], pOldState.Level, GlobalContext) & 4294967295L;
            // A LevelFive or LevelZero answer from the active element is reported as LevelZero and
            // ends the pass after the bracket is closed, without FindNearestElement being asked.
            if (vReturn == vInstanceGlobalContext.Visuelembase.Constants.LevelFive || vReturn == vInstanceGlobalContext.Visuelembase.Constants.LevelZero)
            {
              vReturn = vInstanceGlobalContext.Visuelembase.Constants.LevelZero & 4294967295L;
              ShowDialogWindow(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
              if (pVisuClientData.IsPending)
              {
                pVisuClientData.GlobalData.ChartMath.CloneSummary(vMatrixBackup, GlobalContext);
              }
              return vReturn;
            }
          }
          // Both slot arguments are NoIndex and the level is 0, together with this dialog's own
          // element, id and focus arrays.
          vReturn = vInstanceGlobalContext.Visuelembase.FindNearestElement(pVisuClientData, vCurStackElementList, vCurStackIDList, vCurStackLength, pOldState, pNewState, pHasKeyboardFocus, pMode, pStackArray, pVisualizationElement, vInstanceGlobalContext.Visuelembase.Constants.NoIndex, vInstanceGlobalContext.Visuelembase.Constants.NoIndex, 0, vActiveDialog.Payload.Dialog, true, vKeyboardFocusStackArray, vKeyboardFocusStackLength, GlobalContext) & 4294967295L;
          // A non-modal dialog that did not settle the input in UpdateModeCheck ends the pass with
          // LevelFour.
          if (vReturn != vInstanceGlobalContext.Visuelembase.Constants.LevelZero && !vActiveDialog.Payload.IsEnabled && pMode == vInstanceGlobalContext.Visuelembase.Constants.UpdateModeCheck)
          {
            vReturn = vInstanceGlobalContext.Visuelembase.Constants.LevelFour & 4294967295L;
            vDone = true;
          }
          // On LevelZero, the dialog becomes the new state's visualisation if the new state was
          // not visible, and the new state is then marked invisible.
          if (vReturn == vInstanceGlobalContext.Visuelembase.Constants.LevelZero)
          {
            if (!pNewState.IsVisible)
            {
              pNewState.Visualisation = vActiveDialog.Payload.Dialog;
            }
            pNewState.IsVisible = false;
            vDone = true;
          }
          if (vReturn != vInstanceGlobalContext.Visuelembase.Constants.LevelOne || !vVisuCanvasWasPushed)
          {
            ShowDialogWindow(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
            if (pVisuClientData.IsPending)
            {
              pVisuClientData.GlobalData.ChartMath.CloneSummary(vMatrixBackup, GlobalContext);
            }
          }
        }
        // A modal dialog blocks the rest of the list. The pass returns here even when
        // CheckElementUpdate left the dialog out, with LevelFour if nothing settled.
        if (vActiveDialog.Payload.IsEnabled)
        {
          if (!vDone)
          {
            vReturn = vInstanceGlobalContext.Visuelembase.Constants.LevelFour & 4294967295L;
          }
          return vReturn;
        }
        if (vDone)
        {
          return vReturn;
        }
      }
      // No dialog settled or blocked the pass.
      vReturn = vInstanceGlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
      return vReturn;
    }

    /// <summary>
    /// An entry is a pending close when bit 64 of its position flags is set. AddDialogToList keeps
    /// only that bit from its flag argument, and AllocateDialogSlot clears it.
    /// </summary>
    public virtual bool IsPendingClose(DialogVisualState pDialogStruct, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = (pDialogStruct.OffsetX & 64L) != 0L;
      return ret;
    }

    /// <summary>
    /// Binds the client and also runs CleanupDialogs, which processes queued opens and closes.
    /// ApplyClientData and ApplyClientDataPreview bind without that step.
    /// </summary>
    public virtual bool SetClientData(ClientData2 qo, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = SetClientAndInit(qo, true, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Clears the bound client's BindPending flag and the given client's FocusChanged flag; these
    /// may belong to two different clients.
    /// </summary>
    public virtual bool BindDialog(ClientData2 pClientData, IGlobalContext GlobalContext)
    {
      bool ret = false;
      Client.GlobalData.RedrawState.BindPending = false;
      pClientData.GlobalData.RedrawState.FocusChanged = false;
      return ret;
    }

    /// <summary>
    /// Copies registry entries from position 0 into the array until the array is full, and returns
    /// how many were copied. A null array or size 0 gives 0. GetDialogAt turns entries that are not
    /// dialogs into null.
    /// </summary>
    public virtual short CopyDialogList(IVisualisationDialogIEC[] pDialogArray, short pArraySize, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short ret = 0;
      int vCounter = 0;
      if (pDialogArray == vInstanceGlobalContext.Visuelembase.Constants2.NullObject || pArraySize == 0)
      {
        ret = 0;
        return ret;
      }
      for (vCounter = 0; vCounter <= dialogList.GetCount(GlobalContext) - 1; vCounter++)
      {
        if (!(ret < pArraySize))
        {
          break;
        }
        pDialogArray[ret] = GetDialogAt(vCounter, GlobalContext);
        ret++;
      }
      return ret;
    }

    public virtual bool ElementInfo(ElementInfo nd, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    public virtual bool ConnectDialogInterface(IVisualisationDialogIEC pActiveDialog, IDialogInterface pDialogInterface, DialogOutputInfoList pDialogOutputInfoList, short pResult, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Reports whether any of the first MaxIndex*2 entries differs from -1. The table must hold at
    /// least that many entries.
    /// </summary>
    public virtual bool HasValidIndex(short[] pIndexTable, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      short ix = 0;
      for (ix = 0; ix <= vInstanceGlobalContext.Visuelembase.Constants.MaxIndex * 2 - 1; ix++)
      {
        if (pIndexTable[ix] != -1)
        {
          ret = true;
          break;
        }
      }
      return ret;
    }

    /// <summary>
    /// Builds a rectangle with its top-left at pSize and its extent equal to the dialog's design
    /// size, and stores it as the entry's StateHandler. Example: pSize (10,20) and a 200 by 100
    /// dialog give (10,20)-(210,120).
    /// </summary>
    public virtual void SetPositionRect(VisuElementData pDialog, cmpvisuhandler.VisuPoint pSize, IGlobalContext GlobalContext)
    {
      pSize = (cmpvisuhandler.VisuPoint)pSize.__getDeepCopy(GlobalContext);
      cmpvisuhandler.VisuPoint vDialogSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      VisuRectangle vRectangle = new VisuRectangle(GlobalContext);
      vDialogSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pDialog.Dialog).GetSize(GlobalContext);
      vRectangle.TopLeft.X = pSize.X;
      vRectangle.TopLeft.Y = pSize.Y;
      vRectangle.BottomRight.X = (short)(vRectangle.TopLeft.X + vDialogSize.X);
      vRectangle.BottomRight.Y = (short)(vRectangle.TopLeft.Y + vDialogSize.Y);
      pDialog.StateHandler = (VisuRectangle)vRectangle.__getDeepCopy(GlobalContext);
    }

    /// <summary>
    /// Darkens the area behind a dialog with FillShadow. It covers the given background rectangle,
    /// or, when that rectangle is empty, the dialog's placed rectangle with its transformed design
    /// size. Alpha comes from the ShadeAlpha setting (default 200), with negative values raised to
    /// 0. The colour is read only when UseBackgroundForModalDialogKey is on (default true);
    /// otherwise 0 is passed.
    /// </summary>
    public virtual void RenderDialogArea(ListEntry pDialogEntry, VisuRectangle pBackgroundRect, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pBackgroundRect = (VisuRectangle)pBackgroundRect.__getDeepCopy(GlobalContext);
      cmpvisuhandler.VisuPoint vSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      VisuRectangle vRect = new VisuRectangle(GlobalContext);
      short vShadeAlpha = 0;
      long vShadeColor = 0L;
      bool vShadeBackground = false;
      VisuRectangle vClientArea = new VisuRectangle(GlobalContext);
      if (vInstanceGlobalContext.Visuelembase.IsEmptyRect(pBackgroundRect, GlobalContext))
      {
        vSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pDialogEntry.Payload.Dialog).GetSize(GlobalContext);
        // In the empty-background case the position comes from BuildElementRect, already
        // transformed for a pending client with focus, while the size is the design size passed
        // through TransformSize.
        vRect = BuildElementRect(pDialogEntry.Payload.Dialog, pDialogEntry.Payload.StateHandler, pDialogEntry.Payload.Timestamp, Client.IsPending && Client.HasFocus, GlobalContext);
        vSize = Client.GlobalData.ChartMath.TransformSize(vSize, GlobalContext);
      }
      else
      {
        vRect = (VisuRectangle)pBackgroundRect.__getDeepCopy(GlobalContext);
        vSize = vInstanceGlobalContext.Visuelembase.GetRectSize(vRect, GlobalContext);
      }
      vShadeAlpha = Math.Max((short)0, __ConversionFunctions.DINT_TO_INT(vInstanceGlobalContext.Visuelembase.Commands.SettingsManager.GetDintValue(vInstanceGlobalContext.Visuelembase.VariableNames.ShadeAlpha.GetString(), 200, GlobalContext)));
      vShadeBackground = vInstanceGlobalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(vInstanceGlobalContext.Visuelembase.VariableNames.UseBackgroundForModalDialogKey.GetString(), true, GlobalContext);
      if (vShadeBackground)
      {
        // The colour default is used when the style has no DialogModalBackgroundColor, and the
        // value is masked to 32 bits.
        vShadeColor = vInstanceGlobalContext.Visuelembase.Commands.Style.GetColor(vInstanceGlobalContext.Visuelembase.StyleKeys.DialogModalBackgroundColor.GetString(), 1711276032L, (LongWrapper)null, GlobalContext) & 4294967295L;
      }
      if (Client.IsReady)
      {
        vClientArea = (VisuRectangle)Client.PrimaryStore.__getDeepCopy(GlobalContext);
        BoolWrapper vChanged = new BoolWrapper(false);
        ShortWrapper vIndex = new ShortWrapper((short)0);
        vInstanceGlobalContext.Visuelembase.AdjustClientArea(Client, (cmpvisuhandler.VisuPoint)FocusedVisu.GetSize(GlobalContext), vClientArea, vChanged, vIndex, GlobalContext);
      }
      Client.PaintBuffer.FillShadow(vRect.TopLeft.X, vRect.TopLeft.Y, vSize.X, vSize.Y, vShadeAlpha, vShadeColor, GlobalContext);
    }

    public virtual bool CheckNeedsRedraw(bool pDOM, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    public virtual void OnIdle(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Steps ElementTree's position through 0 to 15 and wraps, so 15 becomes 0. GetDialogCount
    /// reports this value.
    /// </summary>
    public virtual bool AdvanceFrameCounter(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      if (ElementTree != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        ElementTree.SetPosition((short)((ElementTree.GetPosition(GlobalContext) + 1) % 16), GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Calls GetDialogInterface on every listed dialog that has a client interface.
    /// </summary>
    public virtual void DetachDialogInterfaces(IGlobalContext GlobalContext)
    {
      SetDialogInterfaces(false, GlobalContext);
    }

    /// <summary>
    /// Moves a rectangle that crosses the right or bottom edge of the bounds back inside; the left
    /// and top edges are not tested. On each axis it shifts left or up by the overlap when the
    /// start coordinate is at least the overlap. Otherwise it pins the start at 0 and marks the
    /// rectangle as shrunk. A shrunk rectangle then takes FitSizeInRect's size for the target
    /// within the bounds, anchored at its new top-left. Example with a bounds right edge of 800:
    /// 700..900 becomes 600..800.
    /// </summary>
    public virtual VisuRectangle ClipRectToObstacle(VisuRectangle pDialogRect, cmpvisuhandler.VisuPoint pTargetSize, VisuRectangle pBoundsRect, BoolWrapper pUseConstantsIfNotMaxed, bool pAlwaysCallGetter, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pDialogRect = (VisuRectangle)pDialogRect.__getDeepCopy(GlobalContext);
      pTargetSize = (cmpvisuhandler.VisuPoint)pTargetSize.__getDeepCopy(GlobalContext);
      pBoundsRect = (VisuRectangle)pBoundsRect.__getDeepCopy(GlobalContext);
      VisuRectangle ret = new VisuRectangle(GlobalContext);
      VisuRectangle vRect = new VisuRectangle(GlobalContext);
      bool vShrunk = false;
      short vOverlap = 0;
      VisuRectangle vFittedRect = new VisuRectangle(GlobalContext);
      VisuRectangle vOriginRect = new VisuRectangle(GlobalContext);
      ret = (VisuRectangle)pDialogRect.__getDeepCopy(GlobalContext);
      vRect = (VisuRectangle)pDialogRect.__getDeepCopy(GlobalContext);
      if (vRect.BottomRight.X > pBoundsRect.BottomRight.X)
      {
        vOverlap = (short)(vRect.BottomRight.X - pBoundsRect.BottomRight.X);
        if (!(vRect.TopLeft.X < vOverlap))
        {
          vRect.TopLeft.X = (short)(vRect.TopLeft.X - vOverlap);
          vRect.BottomRight.X = (short)(vRect.BottomRight.X - vOverlap);
        }
        else
        {
          vShrunk = true;
          // Subtracting TopLeft instead of the overlap keeps the width. Example: 50..900 becomes
          // 0..850 before the resize.
          vRect.BottomRight.X = (short)(vRect.BottomRight.X - vRect.TopLeft.X);
          vRect.TopLeft.X = 0;
        }
      }
      if (vRect.BottomRight.Y > pBoundsRect.BottomRight.Y)
      {
        vOverlap = (short)(vRect.BottomRight.Y - pBoundsRect.BottomRight.Y);
        if (!(vRect.TopLeft.Y < vOverlap))
        {
          vRect.TopLeft.Y = (short)(vRect.TopLeft.Y - vOverlap);
          vRect.BottomRight.Y = (short)(vRect.BottomRight.Y - vOverlap);
        }
        else
        {
          vShrunk = true;
          vRect.BottomRight.Y = (short)(vRect.BottomRight.Y - vRect.TopLeft.Y);
          vRect.TopLeft.Y = 0;
        }
      }
      if (vShrunk)
      {
        // The optional keep-proportion flag passes through a temporary and is written back only
        // when the caller gave one. ComputeDialogRect and ComputeCenteredRect use the same
        // pattern.
        BoolWrapper __tmpCallArg1 = new BoolWrapper();
        if (pUseConstantsIfNotMaxed != null)
        {
          __tmpCallArg1.value = pUseConstantsIfNotMaxed.value;
        }
        vFittedRect = vInstanceGlobalContext.Visuelembase.FitSizeInRect(pBoundsRect, pTargetSize, __tmpCallArg1, GlobalContext);
        if (pUseConstantsIfNotMaxed != null)
        {
          pUseConstantsIfNotMaxed.value = __tmpCallArg1.value;
        }
        // SetRectFromSize reads only vOriginRect's TopLeft.
        vOriginRect.TopLeft.X = vRect.TopLeft.X;
        vOriginRect.TopLeft.Y = vRect.TopLeft.Y;
        SetRectFromSize(vRect, vOriginRect, vFittedRect.BottomRight, GlobalContext);
      }
      ret = (VisuRectangle)vRect.__getDeepCopy(GlobalContext);
      return ret;
    }

    /// <summary>
    /// Returns the highest Level among locked request slots of the given client, skipping slot
    /// pFBIndex, or 0 when there are none. The result is masked to 16 bits.
    /// </summary>
    public virtual int GetMaxZOrder(short pFBIndex, ClientData2 pVisuClientData, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      int ret = 0;
      short ix = 0;
      for (ix = 0; ix <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; ix++)
      {
        if (DialogEntries[ix].IsLocked && DialogEntries[ix].ClientData == pVisuClientData && ix != pFBIndex)
        {
          ret = Math.Max(ret, DialogEntries[ix].Level) & 65535;
        }
      }
      return ret;
    }

    /// <summary>
    /// Feeds the client's invalid region for the current cycle. It first drains OverlayRects into
    /// the canvas while ForceRedraw is held on. It then walks the list from the bottom: each dialog
    /// runs its own GetUpdateRects inside a bracket. A dialog still marked with bit 1 of Offset
    /// also invalidates its element index range and the transformed bounds of its elements. acb is
    /// the running element index: it starts at the caller's value and grows by each dialog's
    /// element count.
    /// </summary>
    public virtual bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      ListEntry vActiveDialog = null;
      int vCounterActiveDialog = 0;
      bool vStoreDebugState = false;
      VisuRectangle vRedrawRect = new VisuRectangle(GlobalContext);
      ElementOwner vInputContext = null;
      int vStackPosNext = 0;
      int vStackPos = 0;
      short vStackElementLength = 0;
      IVisualElementIEC[] vStackArray = null;
      VisuRectangle vStackDrawRect = new VisuRectangle(GlobalContext);
      // ForceRedraw is saved, held on while the queued rectangles are added, and restored before
      // the walk.
      vStoreDebugState = Client.GlobalData.RedrawState.ForceRedraw;
      Client.GlobalData.RedrawState.ForceRedraw = true;
      UpdateWindowRect(GlobalContext);
      for (vCounterActiveDialog = 0; vCounterActiveDialog <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients; vCounterActiveDialog++)
      {
        if (OverlayRects[vCounterActiveDialog].IsActive)
        {
          // The stored rectangle is copied, so the widening below leaves the slot's own rectangle
          // unchanged.
          vRedrawRect = (VisuRectangle)OverlayRects[vCounterActiveDialog].Handler.__getDeepCopy(GlobalContext);
          // The queued rectangle is widened by 10 on every side (DeflateRect moves the edges outwards for -10) before it is invalidated.
          vInstanceGlobalContext.Visuelembase.DeflateRect(vRedrawRect, -10, -10, -10, -10, GlobalContext);
          // SetClipping(false) clears the canvas's RedrawSuppressed flag, so the
          // IsRedrawSuppressed test in the walk below passes after any queued rectangle was
          // drained.
          Client.GlobalData.Canvas.SetClipping(false, GlobalContext);
          // Once the canvas holds as many rectangles as its capacity, a further rectangle turns
          // the whole client invalid.
          Client.GlobalData.Canvas.Invalidate(vRedrawRect, GlobalContext);
          OverlayRects[vCounterActiveDialog].IsActive = false;
        }
      }
      Client.GlobalData.RedrawState.ForceRedraw = vStoreDebugState;
      for (vCounterActiveDialog = 0; vCounterActiveDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterActiveDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterActiveDialog, GlobalContext);
        if (vActiveDialog.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          PaintDialog(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
          // The topmost dialog always draws its update rectangles: ForceRedraw is turned on for it
          // and stays on after the walk.
          if (vCounterActiveDialog == ElementTree.Tracker.GetCount(GlobalContext) - 1)
          {
            Client.GlobalData.RedrawState.ForceRedraw = true;
          }
          // Bit 1 of Offset is set by OpenPendingDialogs on a new entry and cleared by Paint after
          // a dynamic paint.
          if ((vActiveDialog.Payload.Offset & __ConversionFunctions.INT_TO_DWORD(1)) != 0L)
          {
            // An ElementOwner dialog invalidates the full range FullRangeStart..FullRangeEnd. Any
            // other dialog invalidates only its own indices, acb to acb+count-1. Example: with acb
            // 10 and 5 elements the range is 10..14, and the next dialog starts at 15.
            if ((vInputContext = vActiveDialog.Payload.Dialog as ElementOwner) != null)
            {
              vStackPos = vInstanceGlobalContext.Visuelembase.Commands.FullRangeStart;
              vStackPosNext = vInstanceGlobalContext.Visuelembase.Commands.FullRangeEnd;
            }
            else
            {
              vStackPos = __ConversionFunctions.INT_TO_DINT(acb);
              vStackPosNext = __ConversionFunctions.DINT_TO_DINT(acb + __ConversionFunctions.DWORD_TO_DINT(vInstanceGlobalContext.Visuelembase.GetElementCount(vActiveDialog.Payload.Dialog, GlobalContext)) - 1);
            }
            vInstanceGlobalContext.Visuelembase.InvalidateRange(vStackPos, vStackPosNext, Client, GlobalContext);
          }
          // While redraw is suppressed, the dialog's own update rectangles are skipped unless
          // ForceRedraw is on.
          if (!Client.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext) || Client.GlobalData.RedrawState.ForceRedraw)
          {
            ((IVisualElementIEC)vActiveDialog.Payload.Dialog).GetUpdateRects(acb, GlobalContext);
          }
          ShortWrapper vElementCount = new ShortWrapper((short)0);
          vStackArray = ((IVisualisationIEC)vActiveDialog.Payload.Dialog).GetElementArray(vElementCount, GlobalContext);
          vStackElementLength = vElementCount.value;
          if ((vActiveDialog.Payload.Offset & __ConversionFunctions.INT_TO_DWORD(1)) != 0L)
          {
            vStackDrawRect = vInstanceGlobalContext.Visuelembase.GetElementBounds(vStackArray, vStackElementLength, true, GlobalContext);
            Client.GlobalData.ChartMath.TransformRect(vStackDrawRect, GlobalContext);
            Client.GlobalData.Canvas.Invalidate(vStackDrawRect, GlobalContext);
          }
          ShowDialogWindow(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
          vStackElementLength = __ConversionFunctions.DWORD_TO_INT(vInstanceGlobalContext.Visuelembase.GetElementCount(vActiveDialog.Payload.Dialog, GlobalContext));
          acb += vStackElementLength;
        }
      }
      ret = true;
      return ret;
    }

    /// <summary>
    /// Finds the registry position for the name. From there, GetOrOpenDialog with false returns a
    /// dialog that is neither open nor queued to open for the bound client. Returns null when the
    /// name is unknown or no such instance exists.
    /// </summary>
    public virtual IVisualisationDialogIEC OpenDialog3(__IecString pDialogClass, IGlobalContext GlobalContext)
    {
      pDialogClass = pDialogClass.__getDeepCopy();
      IVisualisationDialogIEC ret = null;
      short vFoundIndex = 0;
      vFoundIndex = FindDialogIndexByName(pDialogClass, GlobalContext);
      if (vFoundIndex >= 0 && vFoundIndex < dialogList.GetCount(GlobalContext))
      {
        ret = GetOrOpenDialog(vFoundIndex, false, GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Works only on the dialog that the client's animation state names as its visualisation. It is
    /// skipped while a close request for it is queued. Its elements are updated inside a bracket
    /// that draws to the client's paint buffer.
    /// </summary>
    public virtual bool RefreshActiveDialogs(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounterDialog = 0;
      ListEntry vDialogInfoStruct = null;
      IVisualisationIEC vActVisulizationElement = null;
      for (vCounterDialog = 0; vCounterDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog++)
      {
        vDialogInfoStruct = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        vActVisulizationElement = vDialogInfoStruct.Payload.Dialog;
        if (vDialogInfoStruct.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          if (Client.InputData.Animation.Visualisation == vActVisulizationElement)
          {
            if (IsDialogInUse(Client, vDialogInfoStruct.Payload.Dialog, GlobalContext))
            {
              continue;
            }
            PaintDialog(Client.PaintBuffer, vDialogInfoStruct.Payload.Dialog, vDialogInfoStruct.Payload.StateHandler, vDialogInfoStruct.Payload.Timestamp, 0L, GlobalContext);
            vInstanceGlobalContext.Visuelembase.UpdateDialogElements(vDialogInfoStruct.Payload.Dialog, Client, GlobalContext);
            ShowDialogWindow(Client.PaintBuffer, vDialogInfoStruct.Payload.Dialog, vDialogInfoStruct.Payload.StateHandler, vDialogInfoStruct.Payload.Timestamp, 0L, GlobalContext);
          }
        }
      }
      ret = true;
      return ret;
    }

    /// <summary>
    /// Sets the horizontal span of a rectangle MaxWidth wide from Step. Step 0 aligns its left edge
    /// with the background's, 1 centres it, and 2 aligns the right edges; any other step leaves X
    /// unchanged. The resulting left edge is written to pStack.X. Example: a background of
    /// 100..500, width 200 and step 1 give a centre of 300 and a span of 200..400.
    /// </summary>
    public virtual bool LayoutDialogPosition(VisuRectangle pDialogRect, DisplayDefaults pDefaults, VisuRectangle pBackgroundRect, cmpvisuhandler.VisuPoint pStack, IGlobalContext GlobalContext)
    {
      bool ret = false;
      if (pDefaults.Step == 0)
      {
        pDialogRect.TopLeft.X = pBackgroundRect.TopLeft.X;
        pDialogRect.BottomRight.X = (short)(pBackgroundRect.TopLeft.X + pDefaults.MaxWidth);
      }
      else
      {
        if (pDefaults.Step == 1)
        {
          pDialogRect.TopLeft.X = (short)(pBackgroundRect.TopLeft.X + (pBackgroundRect.BottomRight.X - pBackgroundRect.TopLeft.X) / 2);
          pDialogRect.TopLeft.X = (short)(pDialogRect.TopLeft.X - pDefaults.MaxWidth / 2);
          pDialogRect.BottomRight.X = (short)(pDialogRect.TopLeft.X + pDefaults.MaxWidth);
        }
        else
        {
          if (pDefaults.Step == 2)
          {
            pDialogRect.TopLeft.X = (short)(pBackgroundRect.BottomRight.X - pDefaults.MaxWidth);
            pDialogRect.BottomRight.X = pBackgroundRect.BottomRight.X;
          }
        }
      }
      pStack.X = pDialogRect.TopLeft.X;
      return ret;
    }

    public virtual void NotifyDialogChanged(IDialogOpener pOpener, IGlobalContext GlobalContext)
    {
    }

    public virtual bool IsSuspended(IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = SuspendFlag;
      return ret;
    }

    /// <summary>
    /// Gives an event to the root visualisation first, then to every dialog from the top down. Each
    /// dialog's turn is wrapped in NotifyDialogState calls with true and false, and an outer pair
    /// for the source entry surrounds the whole walk. Unlike DispatchKeyEvent, it neither stops at
    /// a modal dialog nor at a handled event.
    /// </summary>
    public virtual void DispatchInputEvent(VisuEvent pEvent, ListEntry pSourceEntry, IGlobalContext GlobalContext)
    {
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      DialogArrayState vOuterState = new DialogArrayState(GlobalContext);
      DialogArrayState vInnerState = new DialogArrayState(GlobalContext);
      ((IVisualElementIEC)FocusedVisu).HandleInput((IVisuStructEvent)pEvent, GlobalContext);
      NotifyDialogState(true, vOuterState, pSourceEntry.Payload.Dialog, pSourceEntry.Payload.Sequence, GlobalContext);
      for (vCounterDialog = ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog >= 0; vCounterDialog--)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        NotifyDialogState(true, vInnerState, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.Sequence, GlobalContext);
        ((IVisualElementIEC)vActiveDialog.Payload.Dialog).HandleInput((IVisuStructEvent)pEvent, GlobalContext);
        NotifyDialogState(false, vInnerState, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.Sequence, GlobalContext);
      }
      NotifyDialogState(false, vOuterState, pSourceEntry.Payload.Dialog, pSourceEntry.Payload.Sequence, GlobalContext);
    }

    public virtual bool ApplyClientData(ClientData2 qo, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = SetClientAndInit(qo, false, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Marks the event as DialogClosed (masked to 32 bits) and attaches the request slot object
    /// itself, not a copy, as its __Flags.
    /// </summary>
    public virtual void SetEventSource(VisuEvent pEvent, DialogVisualState pDialogStruct, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pEvent.__Flags = pDialogStruct;
      pEvent.Source = vInstanceGlobalContext.Cmpvisuhandler.EventKind.DialogClosed & 4294967295L;
    }

    public virtual bool ResetDialogState(IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Queues a close request with position flag 0, so it is never a pending close. Returns false
    /// when the dialog is neither open nor queued to open for the client, or when a close for it is
    /// already queued.
    /// </summary>
    public virtual bool CloseDialog(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = AddDialogToList(pActiveDialog, (ClientData2)pVisuClientData, 0L, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Carries out queued close requests for the bound client, and pending closes of any client.
    /// Slots whose client no longer matches the stored external id are freed without processing.
    /// For each close request, the list is searched from the top for a matching entry. That entry's
    /// saved animation state is restored and the close is reported, either as a DialogClosed event
    /// or to the entry's handler. The dialog's area is then queued for repaint and the entry is
    /// removed from the list.
    /// </summary>
    public virtual bool ProcessPendingDialogs(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      short ix = 0;
      int vDest = 0;
      VisuRectangle vNewRect = new VisuRectangle(GlobalContext);
      VisuRectangle vDialogRect = new VisuRectangle(GlobalContext);
      IVisualisationDialogIEC vActiveDialog = null;
      long vFlags = 0L;
      VisuEvent vCloseEvent = new VisuEvent(GlobalContext);
      IDialogInterface vDialogInterface = null;
      long vResult = 0L;
      CommandParameters vInternCommandParameters = new CommandParameters(GlobalContext);
      IDialogEventHandler vEventHandler = null;
      ListEntry vActiveDialogInList = null;
      ElementOwner vElementOwner = null;
      RestorableDialog vRestorable = null;
      for (ix = 0; ix <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; ix++)
      {
        if (DialogEntries[ix].IsLocked)
        {
          if (!vInstanceGlobalContext.Visuelembase.Commands.Clients.MatchClientExternalId(DialogEntries[ix].ClientData, DialogEntries[ix].Sequence, GlobalContext))
          {
            DialogEntries[ix].IsLocked = false;
            continue;
          }
        }
        // Pending-close slots (bit 64) are processed for whichever client is bound; other slots
        // only for their own client.
        if (DialogEntries[ix].IsLocked && (DialogEntries[ix].ClientData == Client || (DialogEntries[ix].OffsetX & 64L) != 0L))
        {
          // Input scale is set to 1 for every slot processed for this client, even when no list
          // entry matches.
          Client.InputData.Scale = 1;
          if (!DialogEntries[ix].IsVisible)
          {
            for (vDest = ElementTree.Tracker.GetCount(GlobalContext) - 1; vDest >= 0; vDest--)
            {
              vActiveDialogInList = ElementTree.Tracker.GetAt(vDest, GlobalContext);
              if (IsEntryMatching(Client, DialogEntries[ix], vActiveDialogInList.Payload.Dialog, GlobalContext))
              {
                // A dialog that is not an ElementOwner resets the client's focus; an ElementOwner
                // leaves it as it is.
                if ((vElementOwner = vActiveDialogInList.Payload.Dialog as ElementOwner) == null)
                {
                  vInstanceGlobalContext.Visuelembase.ResetFocus(Client, null, GlobalContext);
                }
                Client.InputData.Timers.Reset(GlobalContext);
                VisuInputData vInputData = Client.InputData;
                Client.InputData.Bindings.Reset(vInputData, GlobalContext);
                Client.GlobalData.DrawBatch.MarkDirty(GlobalContext);
                // A pending close is skipped while the client's dialog timestamp is at or above
                // the slot's Extent, and the search moves on to the next lower entry. An ordinary
                // close frees its slot here, while a pending close keeps its slot.
                bool vPendingClose = IsPendingClose(DialogEntries[ix], GlobalContext);
                if (vPendingClose)
                {
                  if (Client.GlobalData.DialogElements.Timestamp >= DialogEntries[ix].Extent)
                  {
                    continue;
                  }
                }
                else
                {
                  DialogEntries[ix].IsLocked = false;
                }
                Client.GlobalData.RedrawState.FocusChanged = true;
                Client.GlobalData.DialogElements.Timestamp = DialogEntries[ix].Extent & 4294967295L;
                // Closing a modal FileOpenSave dialog clears HasFileDialogPending and executes
                // CommandL.
                if (DialogEntries[ix].IsEnabled && ((IVisualisationIEC)DialogEntries[ix].Dialog).GetName(false, GlobalContext).Equals("FileOpenSave"))
                {
                  HasFileDialogPending = false;
                  vResult = vInstanceGlobalContext.Visuelembase.EventFlags.ParentContext.ExecuteByTag(vInstanceGlobalContext.Visuelembase.VisuConstants2.CommandL, (IVisu_InternCommandParameters)vInternCommandParameters, GlobalContext) & 4294967295L;
                }
                // Restores the animation state that OpenPendingDialogs captured in Initializer
                // when it added this entry, so the client returns to the state it had before the
                // dialog opened.
                Client.InputData.Animation = (VisualElementState)vActiveDialogInList.Payload.Initializer.__getDeepCopy(GlobalContext);
                vInstanceGlobalContext.Visuelembase.RestoreAnimation(Client, GlobalContext);
                vActiveDialog = vActiveDialogInList.Payload.Dialog;
                vFlags = vActiveDialogInList.Payload.Timestamp & 4294967295L;
                vDialogRect = (VisuRectangle)vActiveDialogInList.Payload.StateHandler.__getDeepCopy(GlobalContext);
                vDialogInterface = GetClientInterface(vActiveDialog, Client, GlobalContext);
                ConnectDialogInterface(vActiveDialog, vDialogInterface, vActiveDialogInList.Owner, vActiveDialog.GetResult(GlobalContext), GlobalContext);
                DialogEntries[ix].Element = vActiveDialogInList.Payload.Element;
                DialogEntries[ix].Style = vActiveDialogInList.Payload.ElementLink;
                DialogEntries[ix].Payload = vActiveDialogInList.Payload.Payload;
                // Without a layout handler, the close is announced as a DialogClosed event through
                // DispatchInputEvent. With a handler, an IDialogEventHandler that has a payload
                // receives OnDialogEvent, and any other handler receives LayoutDialog.
                if (DialogEntries[ix].Style == vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
                {
                  SetEventSource(vCloseEvent, DialogEntries[ix], GlobalContext);
                  DispatchInputEvent(vCloseEvent, vActiveDialogInList, GlobalContext);
                }
                else
                {
                  if ((vEventHandler = DialogEntries[ix].Style as IDialogEventHandler) != null && DialogEntries[ix].Payload != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
                  {
                    vEventHandler.OnDialogEvent(DialogEntries[ix].Dialog, DialogEntries[ix].ClientData, DialogEntries[ix].Payload, GlobalContext);
                  }
                  else
                  {
                    DialogEntries[ix].Style.LayoutDialog(DialogEntries[ix].Dialog, DialogEntries[ix].ClientData, GlobalContext);
                  }
                }
                // Interfaces of all listed dialogs are read back while the closing entry is still
                // in the list.
                SetDialogInterfaces(false, GlobalContext);
                // The closed dialog's placed rectangle is queued so that GetUpdateRects repaints
                // the area it covered.
                vNewRect = BuildElementRect(vActiveDialogInList.Payload.Dialog, vDialogRect, vFlags, Client.IsPending && Client.HasFocus, GlobalContext);
                InsertDialogRect(vActiveDialogInList.Payload.Dialog, vDialogRect, vNewRect, vActiveDialogInList.Payload.Timestamp, GlobalContext);
                // ViewChangeCount is an sbyte, raised here as when a request is queued; 127 wraps
                // to -128.
                Client.GlobalData.ViewChangeCount = (sbyte)(Client.GlobalData.ViewChangeCount + 1);
                // vDest still indexes the matched entry, which is removed only after its data was
                // used above.
                ElementTree.Tracker.RemoveAt(vDest, GlobalContext);
                ((IVisualElementIEC)vActiveDialog).SetClientData((IVisuStructClientData)Client, GlobalContext);
                vInstanceGlobalContext.Visuelembase.SetDialogOpen(vActiveDialog, false, true, GlobalContext);
                // RestorableCount drops for a RestorableDialog but never below 0, balancing the
                // increase in OpenPendingDialogs.
                if ((vRestorable = vActiveDialog as RestorableDialog) != null && Client.GlobalData.RestorableCount > 0)
                {
                  Client.GlobalData.RestorableCount = (short)(Client.GlobalData.RestorableCount - 1);
                }
                vInstanceGlobalContext.Visuelembase.Commands.Items.ClearFlagByte(Client, vInstanceGlobalContext.Visuelembase.Constants.DialogListChanged, GlobalContext);
                // Only the first matching entry from the top is closed for each slot.
                break;
              }
            }
          }
        }
      }
      return ret;
    }

    public virtual bool IsDialogQueueEmpty(IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Places a dialog of the given size within the screen rectangle. When pUseClientVisu is set,
    /// it uses the current client visualisation's size from (0,0) instead. An empty initial
    /// rectangle centres the dialog through ComputeCenteredRect. Otherwise the dialog keeps the
    /// initial rectangle's top-left and is pulled inside with ClipRectToObstacle; in the
    /// client-visualisation case its size is first fitted into the visualisation.
    /// pUseConstantsIfNotMaxed must not be null, because it is set to true before any test.
    /// </summary>
    public virtual VisuRectangle ComputeDialogRect(cmpvisuhandler.VisuPoint pTargetRelativeSize, VisuRectangle pInitialOuterRect, long pFlags, bool pUseClientVisu, BoolWrapper pUseConstantsIfNotMaxed, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pTargetRelativeSize = (cmpvisuhandler.VisuPoint)pTargetRelativeSize.__getDeepCopy(GlobalContext);
      VisuRectangle ret = new VisuRectangle(GlobalContext);
      IVisualisationIEC vActiveVisuElement = null;
      cmpvisuhandler.VisuPoint vNewSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      VisuRectangle vResultRect = new VisuRectangle(GlobalContext);
      VisuRectangle vResult = new VisuRectangle(GlobalContext);
      pUseConstantsIfNotMaxed.value = true;
      vResultRect = (VisuRectangle)ScreenRect.__getDeepCopy(GlobalContext);
      if (pUseClientVisu)
      {
        vActiveVisuElement = ((IVisuManager)vInstanceGlobalContext.Visuelembase.Commands.Port).GetCurrentVisu(Client, GlobalContext);
        vNewSize = (cmpvisuhandler.VisuPoint)vActiveVisuElement.GetSize(GlobalContext);
        vResultRect.TopLeft.X = 0;
        vResultRect.TopLeft.Y = 0;
        vResultRect.BottomRight = (cmpvisuhandler.VisuPoint)vNewSize.__getDeepCopy(GlobalContext);
      }
      if (vInstanceGlobalContext.Visuelembase.IsEmptyRect(pInitialOuterRect, GlobalContext))
      {
        BoolWrapper __tmpCallArg1 = new BoolWrapper();
        if (pUseConstantsIfNotMaxed != null)
        {
          __tmpCallArg1.value = pUseConstantsIfNotMaxed.value;
        }
        VisuRectangle _tmpAssignTarget1 = ComputeCenteredRect(vResultRect, pTargetRelativeSize, __tmpCallArg1, pFlags, GlobalContext);
        if (pUseConstantsIfNotMaxed != null)
        {
          pUseConstantsIfNotMaxed.value = __tmpCallArg1.value;
        }
        vResult = _tmpAssignTarget1;
      }
      else
      {
        if (pUseClientVisu)
        {
          BoolWrapper __tmpCallArg2 = new BoolWrapper();
          if (pUseConstantsIfNotMaxed != null)
          {
            __tmpCallArg2.value = pUseConstantsIfNotMaxed.value;
          }
          VisuRectangle _tmpAssignTarget2 = vInstanceGlobalContext.Visuelembase.FitSizeInRect(vResultRect, pTargetRelativeSize, __tmpCallArg2, GlobalContext);
          if (pUseConstantsIfNotMaxed != null)
          {
            pUseConstantsIfNotMaxed.value = __tmpCallArg2.value;
          }
          vResult = _tmpAssignTarget2;
          // vResult's own BottomRight is passed as the size. SetRectFromSize copies it first, so
          // the fitted size is anchored at the initial top-left.
          SetRectFromSize(vResult, pInitialOuterRect, vResult.BottomRight, GlobalContext);
          BoolWrapper __tmpCallArg3 = new BoolWrapper();
          if (pUseConstantsIfNotMaxed != null)
          {
            __tmpCallArg3.value = pUseConstantsIfNotMaxed.value;
          }
          VisuRectangle _tmpAssignTarget3 = ClipRectToObstacle(vResult, vResult.BottomRight, vResultRect, __tmpCallArg3, false, GlobalContext);
          if (pUseConstantsIfNotMaxed != null)
          {
            pUseConstantsIfNotMaxed.value = __tmpCallArg3.value;
          }
          vResult = _tmpAssignTarget3;
        }
        else
        {
          // Anchors the requested size itself at the initial top-left and clips the result against
          // the screen rectangle.
          SetRectFromSize(vResult, pInitialOuterRect, pTargetRelativeSize, GlobalContext);
          BoolWrapper __tmpCallArg4 = new BoolWrapper();
          if (pUseConstantsIfNotMaxed != null)
          {
            __tmpCallArg4.value = pUseConstantsIfNotMaxed.value;
          }
          VisuRectangle _tmpAssignTarget4 = ClipRectToObstacle(vResult, pTargetRelativeSize, ScreenRect, __tmpCallArg4, false, GlobalContext);
          if (pUseConstantsIfNotMaxed != null)
          {
            pUseConstantsIfNotMaxed.value = __tmpCallArg4.value;
          }
          vResult = _tmpAssignTarget4;
        }
      }
      ret = (VisuRectangle)vResult.__getDeepCopy(GlobalContext);
      return ret;
    }

    public virtual bool Initialize(IGlobalContext GlobalContext)
    {
      bool ret = false;
      ActiveSlot = 0;
      return ret;
    }

    /// <summary>
    /// Returns a copy of the client's current ChartMath matrix. It then installs a matrix that
    /// keeps only that matrix's X and Y scale, with every other component set to 0.
    /// </summary>
    public virtual ZoomableElement SaveClientSnapshot(ClientData2 pClientData, IGlobalContext GlobalContext)
    {
      ZoomableElement ret = new ZoomableElement(GlobalContext);
      ZoomableElement vMatrix = new ZoomableElement(GlobalContext);
      ret = (ZoomableElement)pClientData.GlobalData.ChartMath.Matrix.__getDeepCopy(GlobalContext);
      vMatrix = (ZoomableElement)pClientData.GlobalData.ChartMath.Matrix.__getDeepCopy(GlobalContext);
      vMatrix.SetAll(0f, 0f, (float)vMatrix.ScaleX, (float)vMatrix.ScaleY, 0f, 0f, 0f, 0f, 0, GlobalContext);
      pClientData.GlobalData.ChartMath.CloneSummary(vMatrix, GlobalContext);
      return ret;
    }

    public virtual bool ApplyClientDataPreview(ClientData2 qo, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = SetClientAndInit(qo, false, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Centres a target size in the available rectangle. Flag bit 2 hands the placement to
    /// CalcEditboxDialogRect around the edit box's rectangle and the screen rectangle. Otherwise
    /// each axis that fits is centred with an inclusive end. An axis that does not fit spans the
    /// whole available rectangle and clears the keep-proportion flag. When only one axis overflows,
    /// the other axis is scaled by the same factor and centred. When both overflow, both span the
    /// available rectangle.
    /// </summary>
    public virtual VisuRectangle ComputeCenteredRect(VisuRectangle pAvailableRect, cmpvisuhandler.VisuPoint pTargetRelativeSize, BoolWrapper pUseConstantsIfNotMaxed, long pFlags, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pAvailableRect = (VisuRectangle)pAvailableRect.__getDeepCopy(GlobalContext);
      pTargetRelativeSize = (cmpvisuhandler.VisuPoint)pTargetRelativeSize.__getDeepCopy(GlobalContext);
      VisuRectangle ret = new VisuRectangle(GlobalContext);
      VisuRectangle vNewPos = new VisuRectangle(GlobalContext);
      float vAdaptionFactor = 1f;
      bool vClippedX = false;
      bool vClippedY = false;
      cmpvisuhandler.VisuPoint vAvailableSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      // With FixDialogPositionKey on (default IsFeatureOneEnabled), the dialog is placed at (0,0)
      // with inclusive ends and no centring. Example: 400 by 300 gives (0,0)-(399,299).
      if (vInstanceGlobalContext.Visuelembase.Commands.SettingsManager.GetBoolValue(vInstanceGlobalContext.Visuelembase.VariableNames.FixDialogPositionKey.GetString(), vInstanceGlobalContext.Visuelembase.VariableNames.IsFeatureOneEnabled, GlobalContext))
      {
        vNewPos.TopLeft.X = 0;
        vNewPos.TopLeft.Y = 0;
        vNewPos.BottomRight.X = (short)(pTargetRelativeSize.X - 1);
        vNewPos.BottomRight.Y = (short)(pTargetRelativeSize.Y - 1);
        ret = (VisuRectangle)vNewPos.__getDeepCopy(GlobalContext);
        return ret;
      }
      // AllocateDialogSlot clears bit 2 from every queued request, so dialogs opened through the
      // queue do not reach this branch.
      if ((pFlags & __ConversionFunctions.INT_TO_DWORD(2)) != 0L)
      {
        BoolWrapper __tmpCallArg1 = new BoolWrapper();
        if (pUseConstantsIfNotMaxed != null)
        {
          __tmpCallArg1.value = pUseConstantsIfNotMaxed.value;
        }
        VisuRectangle _tmpAssignTarget1 = vInstanceGlobalContext.Visuelembase.CalcEditboxDialogRect(Client.InputData.EditboxInput.GetDialogRect(GlobalContext), ScreenRect, pTargetRelativeSize, __tmpCallArg1, GlobalContext);
        if (pUseConstantsIfNotMaxed != null)
        {
          pUseConstantsIfNotMaxed.value = __tmpCallArg1.value;
        }
        ret = _tmpAssignTarget1;
      }
      else
      {
        vAvailableSize = vInstanceGlobalContext.Visuelembase.GetRectSize(pAvailableRect, GlobalContext);
        // Example: available 800 by 600 at (0,0) with a target of 400 by 300. X runs from
        // (800-400)/2 = 200 to 599, and Y from 150 to 449.
        if (!(vAvailableSize.X < pTargetRelativeSize.X))
        {
          vNewPos.TopLeft.X = (short)((vAvailableSize.X - pTargetRelativeSize.X) / 2 + pAvailableRect.TopLeft.X);
          vNewPos.BottomRight.X = (short)(vNewPos.TopLeft.X + pTargetRelativeSize.X - 1);
        }
        else
        {
          vNewPos.TopLeft.X = pAvailableRect.TopLeft.X;
          vNewPos.BottomRight.X = pAvailableRect.BottomRight.X;
          if (pUseConstantsIfNotMaxed != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            pUseConstantsIfNotMaxed.value = false;
          }
          vClippedX = true;
        }
        if (!(vAvailableSize.Y < pTargetRelativeSize.Y))
        {
          vNewPos.TopLeft.Y = (short)((vAvailableSize.Y - pTargetRelativeSize.Y) / 2 + pAvailableRect.TopLeft.Y);
          vNewPos.BottomRight.Y = (short)(vNewPos.TopLeft.Y + pTargetRelativeSize.Y - 1);
        }
        else
        {
          vNewPos.TopLeft.Y = pAvailableRect.TopLeft.Y;
          vNewPos.BottomRight.Y = pAvailableRect.BottomRight.Y;
          // Y overflows while X fits, so X is rescaled by the ratio of available to target height.
          // Example: target 400 by 1200 in 800 by 600 gives factor 0.5 and width 200, so X runs
          // from 300 to 500. This end is not reduced by 1.
          if (!vClippedX)
          {
            vAdaptionFactor = (float)(vAvailableSize.Y * 1f / pTargetRelativeSize.Y);
            pTargetRelativeSize.X = __ConversionFunctions.REAL_TO_INT((float)(pTargetRelativeSize.X * vAdaptionFactor));
            vNewPos.TopLeft.X = (short)((vAvailableSize.X - pTargetRelativeSize.X) / 2 + pAvailableRect.TopLeft.X);
            vNewPos.BottomRight.X = (short)(vNewPos.TopLeft.X + pTargetRelativeSize.X);
          }
          if (pUseConstantsIfNotMaxed != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            pUseConstantsIfNotMaxed.value = false;
          }
          vClippedY = true;
        }
        // Only X overflowed, so Y is rescaled by the ratio of available to target width. Example:
        // target 1000 by 300 in 800 by 600 gives factor 0.8 and height 240, so Y runs from 180 to
        // 420 while X spans the available rectangle.
        if (!vClippedY && vClippedX)
        {
          vAdaptionFactor = (float)(vAvailableSize.X * 1f / pTargetRelativeSize.X);
          pTargetRelativeSize.Y = __ConversionFunctions.REAL_TO_INT((float)(pTargetRelativeSize.Y * vAdaptionFactor));
          vNewPos.TopLeft.Y = (short)((vAvailableSize.Y - pTargetRelativeSize.Y) / 2 + pAvailableRect.TopLeft.Y);
          vNewPos.BottomRight.Y = (short)(vNewPos.TopLeft.Y + pTargetRelativeSize.Y);
        }
        ret = (VisuRectangle)vNewPos.__getDeepCopy(GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Paints one dialog. With flag bit 65536, the dialog's design area, with corners from (0,0) to
    /// its size, is first tested against the client's draw region, and the dialog is painted only
    /// on a hit. When IsPaintInitMeasureString accepts the flags and the client has focus and is
    /// not pending, the paint runs with the draw context's scale set to 1, and the original context
    /// is restored afterwards.
    /// </summary>
    public virtual void PaintElement(long pFlags, ListEntry pDialogEntry, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool vPaint = true;
      ChildSlots vSlots = new ChildSlots(GlobalContext);
      cmpvisuhandler.VisuPoint vDialogSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint vOrigin = new cmpvisuhandler.VisuPoint(GlobalContext);
      ZoomableElement vMatrixBackup = new ZoomableElement(GlobalContext);
      ZoomableElement vUnscaledMatrix = new ZoomableElement(GlobalContext);
      bool vScaledPaint = false;
      if ((pFlags & 65536L) == 65536L)
      {
        vPaint = false;
        vDialogSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pDialogEntry.Payload.Dialog).GetSize(GlobalContext);
        vInstanceGlobalContext.Visuelembase.SetRectangleCorners(vOrigin, vDialogSize, vSlots, GlobalContext);
        if (Client.GlobalData.ChartMath.DrawRegion(vSlots, Client, GlobalContext))
        {
          vPaint = true;
        }
      }
      vScaledPaint = vInstanceGlobalContext.Visuelembase.IsPaintInitMeasureString(pFlags, GlobalContext);
      if (vScaledPaint && Client.HasFocus && !Client.IsPending)
      {
        vMatrixBackup = Client.GlobalData.ChartMath.GetDrawContext(GlobalContext);
        vUnscaledMatrix = (ZoomableElement)vMatrixBackup.__getDeepCopy(GlobalContext);
        vUnscaledMatrix.SetScale(1f, 1f, GlobalContext);
        Client.GlobalData.ChartMath.CloneSummary(vUnscaledMatrix, GlobalContext);
      }
      if (vPaint)
      {
        ((IVisualElementIEC)pDialogEntry.Payload.Dialog).Paint(pFlags, GlobalContext);
      }
      if (vScaledPaint && Client.HasFocus && !Client.IsPending)
      {
        Client.GlobalData.ChartMath.CloneSummary(vMatrixBackup, GlobalContext);
      }
    }

    /// <summary>
    /// True when a close request for this dialog and client is queued, meaning a locked slot with
    /// IsVisible false. AddDialogToList uses it to keep a single close request per dialog and
    /// client.
    /// </summary>
    public virtual bool IsDialogOpenFor(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      short vCounter = 0;
      for (vCounter = 0; vCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vCounter++)
      {
        if (DialogEntries[vCounter].IsLocked && !DialogEntries[vCounter].IsVisible)
        {
          if (DialogEntries[vCounter].ClientData == pVisuClientData && DialogEntries[vCounter].Dialog == pActiveDialog)
          {
            ret = true;
            return ret;
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Registers the dialog and, for an IShortHandler dialog, passes pSizeMode to SetLimit.
    /// GetLimit is what PaintDialog, ShowDialogWindow and BuildElementRect read as the per-mille
    /// size factor.
    /// </summary>
    public virtual short RegisterDialogWithHandler(IVisualisationDialogIEC pActiveDialog, short pSizeMode, IGlobalContext GlobalContext)
    {
      short ret = 0;
      IShortHandler vHandler = null;
      RegisterDialog(pActiveDialog, GlobalContext);
      if ((vHandler = pActiveDialog as IShortHandler) != null)
      {
        vHandler.SetLimit(pSizeMode, GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Computes the dialog's placed rectangle the way PaintDialog does, scaling the design size by
    /// the per-mille factor before ComputeDialogRect. In the client-visualisation case the result
    /// is transformed through the client's ChartMath. Invalidation, input hit tests and the shadow
    /// behind dialogs rely on it.
    /// </summary>
    public virtual VisuRectangle BuildElementRect(IVisualisationDialogIEC pActiveDialog, VisuRectangle pDialogRectangle, long pFlags, bool pUseClientVisu, IGlobalContext GlobalContext)
    {
      VisuRectangle ret = new VisuRectangle(GlobalContext);
      VisuRectangle vNewPos = new VisuRectangle(GlobalContext);
      cmpvisuhandler.VisuPoint vDialogRectSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      IShortHandler vScaler = null;
      short vScaleFactor = 1000;
      vDialogRectSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pActiveDialog).GetSize(GlobalContext);
      if ((vScaler = pActiveDialog as IShortHandler) != null)
      {
        vScaleFactor = vScaler.GetLimit(GlobalContext);
        if (vScaleFactor != 1000)
        {
          vDialogRectSize.X = __ConversionFunctions.LREAL_TO_INT(vDialogRectSize.X * vScaleFactor / 1000d);
          vDialogRectSize.Y = __ConversionFunctions.LREAL_TO_INT(vDialogRectSize.Y * vScaleFactor / 1000d);
        }
      }
      BoolWrapper vKeepProportion = new BoolWrapper(false);
      vNewPos = ComputeDialogRect(vDialogRectSize, pDialogRectangle, pFlags, pUseClientVisu, vKeepProportion, GlobalContext);
      if (pUseClientVisu)
      {
        Client.GlobalData.ChartMath.TransformRect(vNewPos, GlobalContext);
      }
      ret = (VisuRectangle)vNewPos.__getDeepCopy(GlobalContext);
      return ret;
    }

    public virtual bool IsRecordingEnabled(ClientData2 pVisuClientData, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      if (vInstanceGlobalContext.Visuelembase.Commands.IsRecording)
      {
        ret = true;
      }
      return ret;
    }

    public virtual bool CalcMinimumTimestamp(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      ClientData2 vVisuClientData = null;
      long vLastFocusCounter = 0L;
      ((IClientManager)vInstanceGlobalContext.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
      vVisuClientData = (ClientData2)((IClientManager)vInstanceGlobalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
      while (vVisuClientData != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        if (vLastFocusCounter == 0L)
        {
          vLastFocusCounter = vVisuClientData.GlobalData.DialogElements.Timestamp & 4294967295L;
        }
        else
        {
          vLastFocusCounter = Math.Min(vLastFocusCounter, vVisuClientData.GlobalData.DialogElements.Timestamp) & 4294967295L;
        }
        vVisuClientData = (ClientData2)((IClientManager)vInstanceGlobalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Queues a close request for every listed dialog, bottom to top, but only when the given
    /// client is the bound one. The list itself changes later, in ProcessPendingDialogs.
    /// </summary>
    public virtual bool CloseAllDialogsForClient(ClientData2 pClientData, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      if (pClientData != Client)
      {
        return ret;
      }
      for (vCounterDialog = 0; vCounterDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        if (vActiveDialog.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          CloseDialog(vActiveDialog.Payload.Dialog, pClientData, GlobalContext);
        }
      }
      return ret;
    }

    /// <summary>
    /// Offers an event to the dialogs from the top down, each inside a PaintDialog/ShowDialogWindow
    /// bracket. The walk stops at the first dialog that handles the event. A modal dialog also
    /// stops it and reports true, except for MeasureResult and akp events, which report false.
    /// </summary>
    public virtual bool DispatchKeyEvent(VisuEvent vk, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      ZoomableElement vMatrixBackup = new ZoomableElement(GlobalContext);
      DialogArrayState vState = new DialogArrayState(GlobalContext);
      bool vHasTransform = false;
      for (vCounterDialog = ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog >= 0; vCounterDialog--)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        // A dialog whose flags carry bit 4 ends the walk with true before it is bound, painted or
        // offered the event.
        if ((vActiveDialog.Payload.Timestamp & __ConversionFunctions.INT_TO_DWORD(4)) != 0L)
        {
          ret = true;
          return ret;
        }
        ((IVisualElementIEC)vActiveDialog.Payload.Dialog).SetClientData((IVisuStructClientData)Client, GlobalContext);
        vMatrixBackup = Client.GlobalData.ChartMath.GetDrawContext(GlobalContext);
        vHasTransform = vMatrixBackup.HasTransform(GlobalContext);
        // A transformed draw context is replaced by DefaultLayer while the dialog handles the
        // event, unless the client is pending, and is put back afterwards.
        if (vHasTransform && !Client.IsPending)
        {
          Client.GlobalData.ChartMath.CloneSummary(DefaultLayer, GlobalContext);
        }
        PaintDialog(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
        vInstanceGlobalContext.Visuelembase.ClearEventCache(Client.InputData.Styles, GlobalContext);
        NotifyDialogState(true, vState, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.Sequence, GlobalContext);
        ret = ((IVisualElementIEC)vActiveDialog.Payload.Dialog).HandleInput((IVisuStructEvent)vk, GlobalContext);
        NotifyDialogState(false, vState, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.Sequence, GlobalContext);
        ShowDialogWindow(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
        if (vHasTransform && !Client.IsPending)
        {
          Client.GlobalData.ChartMath.CloneSummary(vMatrixBackup, GlobalContext);
        }
        if (vActiveDialog.Payload.IsEnabled)
        {
          ret = true;
          if (vk.Source == vInstanceGlobalContext.Cmpvisuhandler.EventKind.MeasureResult)
          {
            ret = false;
          }
          if (vk.Source == vInstanceGlobalContext.Cmpvisuhandler.EventKind.akp)
          {
            ret = false;
          }
          return ret;
        }
        if (ret)
        {
          return ret;
        }
      }
      return ret;
    }

    /// <summary>
    /// Returns the registry entry at the position when it is a dialog, and null otherwise.
    /// </summary>
    public virtual IVisualisationDialogIEC GetDialogAt(int pPosition, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      IVisualisationDialogIEC ret = null;
      IVisualisationIEC vTestElement = null;
      vTestElement = dialogList.GetVisualization(pPosition, GlobalContext);
      if (vTestElement != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        ret = vTestElement as IVisualisationDialogIEC;
      }
      return ret;
    }

    /// <summary>
    /// True when a queued close request matches the dialog through IsEntryMatching, either for this
    /// client or as a pending close of any client. RefreshActiveDialogs uses it to skip a dialog
    /// that is about to close.
    /// </summary>
    public virtual bool IsDialogInUse(ClientData2 pClientData, IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounter = 0;
      for (vCounter = 0; vCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vCounter++)
      {
        if (DialogEntries[vCounter].IsLocked && !DialogEntries[vCounter].IsVisible)
        {
          if (IsEntryMatching(pClientData, DialogEntries[vCounter], pActiveDialog, GlobalContext))
          {
            ret = true;
            return ret;
          }
        }
      }
      return ret;
    }

    public virtual void UpdateDialogLayout(bool inv, IVisualisationDialogIEC pVisuIECDialog, VisuRectangle pRect, ZoomableElement pNewMatrix, ZoomableElement pOldMatrix, IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Queues repaint rectangles after a dialog opens or closes. The dialog's surrounding rectangle
    /// is transformed inside a bracket for that dialog and shrunk by 1 at its right and bottom
    /// edges. It is queued when it does not contain the new rectangle. The new rectangle is queued
    /// in every case. Each rectangle takes the first inactive OverlayRects slot and is not queued
    /// when no slot is free.
    /// </summary>
    public virtual bool InsertDialogRect(IVisualisationDialogIEC pActiveDialog, VisuRectangle pDialogRectangle, VisuRectangle pNewRect, long pFlags, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pDialogRectangle = (VisuRectangle)pDialogRectangle.__getDeepCopy(GlobalContext);
      pNewRect = (VisuRectangle)pNewRect.__getDeepCopy(GlobalContext);
      bool ret = false;
      VisuRectangle vSurroundingRect = new VisuRectangle(GlobalContext);
      int vCounter = 0;
      vSurroundingRect = (VisuRectangle)((IVisualElementIEC)pActiveDialog).GetSurroundingRect(GlobalContext);
      PaintDialog(Client.PaintBuffer, pActiveDialog, pDialogRectangle, pFlags, 0L, GlobalContext);
      Client.GlobalData.ChartMath.TransformRect(vSurroundingRect, GlobalContext);
      ShowDialogWindow(Client.PaintBuffer, pActiveDialog, pDialogRectangle, pFlags, 0L, GlobalContext);
      vSurroundingRect.BottomRight.X = (short)(vSurroundingRect.BottomRight.X - 1);
      vSurroundingRect.BottomRight.Y = (short)(vSurroundingRect.BottomRight.Y - 1);
      if (!vInstanceGlobalContext.Visuelembase.ContainsRect(vSurroundingRect, pNewRect, GlobalContext))
      {
        for (vCounter = 0; vCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients; vCounter++)
        {
          if (!OverlayRects[vCounter].IsActive)
          {
            OverlayRects[vCounter].Handler = (VisuRectangle)vSurroundingRect.__getDeepCopy(GlobalContext);
            OverlayRects[vCounter].IsActive = true;
            break;
          }
        }
      }
      for (vCounter = 0; vCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients; vCounter++)
      {
        if (!OverlayRects[vCounter].IsActive)
        {
          OverlayRects[vCounter].Handler = (VisuRectangle)pNewRect.__getDeepCopy(GlobalContext);
          OverlayRects[vCounter].IsActive = true;
          break;
        }
      }
      return ret;
    }

    public virtual bool ValidateDialogInput(VisuEvent vk, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Sends an event straight to the active source element when that element is a visual element.
    /// This happens inside the bracket of the topmost dialog, with the client's Styles.Dialog
    /// pointing at the element for the call and restored afterwards. The list must not be empty, as
    /// the Assert states.
    /// </summary>
    public virtual bool ApplyFullState(VisuEvent p, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      IVisualElementIEC vActiveElement = null;
      ListEntry vActiveDialog = null;
      IVisualisationDialogIEC vBackup = null;
      if (Client.GlobalData.DialogElements.Source != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        vActiveElement = Client.GlobalData.DialogElements.Source as IVisualElementIEC;
        if (vActiveElement != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          vInstanceGlobalContext.Visuelembase.Assert(ElementTree.Tracker.GetCount(GlobalContext) > 0, GlobalContext);
          vActiveDialog = ElementTree.Tracker.GetAt(ElementTree.Tracker.GetCount(GlobalContext) - 1, GlobalContext);
          if (vActiveDialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            PaintDialog(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
            vBackup = Client.InputData.Styles.Dialog;
            Client.InputData.Styles.Dialog = vActiveElement as IVisualisationDialogIEC;
            ret = vActiveElement.HandleInput((IVisuStructEvent)p, GlobalContext);
            Client.InputData.Styles.Dialog = vBackup;
            ShowDialogWindow(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Points the ElementInfo at the properties with DialogProperties as the request. It sets the
    /// client's dialog interface on the dialog when there is one, then passes the info to the
    /// dialog.
    /// </summary>
    public virtual bool AttachDialogInterface(ElementProperties pProperties, IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      ElementInfo vElementInfo = new ElementInfo(GlobalContext);
      IDialogInterface vDialogInterface = null;
      vElementInfo.RequestedInfo = vInstanceGlobalContext.Visuelembase.InfoCodeSet.DialogProperties;
      if (pActiveDialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        vElementInfo.Param1Object = pProperties;
        vDialogInterface = GetClientInterface(pActiveDialog, Client, GlobalContext);
        if (vDialogInterface != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          pActiveDialog.SetDialogInterface(vDialogInterface, GlobalContext);
        }
        ((IVisualElementIEC)pActiveDialog).ElementInfo((IVisu_StructElementInfo)vElementInfo, GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// A child that implements IVisualDispatcher refreshes with the given client; any other child
    /// refreshes its own client data.
    /// </summary>
    public virtual bool NotifyElementClose(ElementOwner pSetChild, ClientData2 pClientData, IGlobalContext GlobalContext)
    {
      bool ret = false;
      IVisualDispatcher vDispatcher = null;
      if ((vDispatcher = pSetChild as IVisualDispatcher) != null)
      {
        vDispatcher.RefreshWithClientData(pClientData, GlobalContext);
      }
      else
      {
        pSetChild.UpdateClientData(GlobalContext);
      }
      ret = true;
      return ret;
    }

    /// <summary>
    /// Binds every listed dialog to the bound client. When the dialog has a client interface, pSet
    /// true calls SetDialogInterface with it, and pSet false calls GetDialogInterface with it.
    /// </summary>
    public virtual bool SetDialogInterfaces(bool pSet, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      IVisualisationDialogIEC vDialog = null;
      IDialogInterface vDialogInterface = null;
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      for (vCounterDialog = 0; vCounterDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        if (vActiveDialog.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          vDialog = vActiveDialog.Payload.Dialog;
          ((IVisualElementIEC)vDialog).SetClientData((IVisuStructClientData)Client, GlobalContext);
          vDialogInterface = GetClientInterface(vDialog, Client, GlobalContext);
          if (vDialogInterface != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            if (pSet)
            {
              vDialog.SetDialogInterface(vDialogInterface, GlobalContext);
            }
            else
            {
              vDialog.GetDialogInterface(vDialogInterface, GlobalContext);
            }
          }
        }
      }
      ret = true;
      return ret;
    }

    public virtual void ClearDialogCache(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Binds a client: ElementTree becomes its dialog list, ScreenRect is refreshed from its
    /// stores, and FocusedVisu becomes its root visualisation. With pCleanup, queued opens and
    /// closes are processed before every listed dialog is bound to the client.
    /// </summary>
    public virtual bool SetClientAndInit(ClientData2 qo, bool pCleanup, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      Client = qo;
      ElementTree = Client.GlobalData.DialogElements;
      UpdateWindowRect(GlobalContext);
      FocusedVisu = qo.GlobalData.RootVisu;
      if (pCleanup)
      {
        CleanupDialogs(GlobalContext);
      }
      for (vCounterDialog = 0; vCounterDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        if (vActiveDialog.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          ((IVisualElementIEC)vActiveDialog.Payload.Dialog).SetClientData((IVisuStructClientData)Client, GlobalContext);
        }
      }
      ret = true;
      return ret;
    }

    /// <summary>
    /// For a mouse event (a MouseInputMask bit in Sequence) while an active source element exists,
    /// the entry matches only when its dialog is that element. Otherwise it matches when its Mode
    /// equals pLevel; OpenPendingDialogs copies Mode from the request slot's Level.
    /// </summary>
    public virtual bool MatchElement(VisuEvent vk, int pLevel, ListEntry pDialogEntry, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      ElementOwner vActiveElement = null;
      ElementOwner vDialogElement = null;
      vActiveElement = GetActiveElement(GlobalContext);
      if (vActiveElement != vInstanceGlobalContext.Visuelembase.Constants2.NullObject && (vk.Sequence & vInstanceGlobalContext.Visuelembase.Constants2.MouseInputMask) != 0L)
      {
        if ((vDialogElement = pDialogEntry.Payload.Dialog as ElementOwner) != null)
        {
          if (vDialogElement == vActiveElement)
          {
            ret = true;
          }
        }
      }
      else
      {
        if (pDialogEntry.Payload.Mode == pLevel)
        {
          ret = true;
        }
      }
      return ret;
    }

    /// <summary>
    /// Tests only mouse events; any other event returns false. From the top, the first dialog that
    /// is modal or an ElementOwner decides. Bit 1024 in its flags, or a surrounding rectangle
    /// larger than its design size on either axis, gives false. A dialog handled as a
    /// non-ElementOwner gives true only when the event has no MouseInputMask bit and its point lies
    /// outside the placed rectangle. With no deciding dialog the result is true.
    /// </summary>
    public virtual bool CheckOverlapForInput(VisuEvent vk, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      cmpvisuhandler.VisuPoint vEventPosition = new cmpvisuhandler.VisuPoint(GlobalContext);
      VisuRectangle vDialogRect = new VisuRectangle(GlobalContext);
      cmpvisuhandler.VisuPoint vDialogSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint vSurroundingSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      ElementOwner vElementOwner = null;
      if (vInstanceGlobalContext.Visuelembase.IsMouseEvent(vk, GlobalContext))
      {
        for (vCounterDialog = ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog >= 0; vCounterDialog--)
        {
          vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
          vElementOwner = null;
          // The || short-circuits. For a modal dialog vElementOwner stays null, so it takes the
          // non-ElementOwner path below even if it implements ElementOwner.
          if (vActiveDialog.Payload.IsEnabled || (vElementOwner = vActiveDialog.Payload.Dialog as ElementOwner) != null)
          {
            if ((vActiveDialog.Payload.Timestamp & __ConversionFunctions.INT_TO_DWORD(1024)) != 0L)
            {
              ret = false;
              return ret;
            }
            vEventPosition = vInstanceGlobalContext.Visuelembase.GetEventPoint(vk, GlobalContext);
            vDialogSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)vActiveDialog.Payload.Dialog).GetSize(GlobalContext);
            vDialogRect = (VisuRectangle)((IVisualElementIEC)vActiveDialog.Payload.Dialog).GetSurroundingRect(GlobalContext);
            vSurroundingSize.X = (short)(vDialogRect.BottomRight.X - vDialogRect.TopLeft.X);
            vSurroundingSize.Y = (short)(vDialogRect.BottomRight.Y - vDialogRect.TopLeft.Y);
            if (vSurroundingSize.X > vDialogSize.X || vSurroundingSize.Y > vDialogSize.Y)
            {
              ret = false;
              return ret;
            }
            vDialogRect = BuildElementRect(vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, Client.IsPending && Client.HasFocus, GlobalContext);
            if (vElementOwner == vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
            {
              if ((vk.Sequence & vInstanceGlobalContext.Visuelembase.Constants2.MouseInputMask) == 0L && !vInstanceGlobalContext.Visuelembase.IsPointInRect(vEventPosition, vDialogRect, GlobalContext))
              {
                ret = true;
                return ret;
              }
              ret = false;
              return ret;
            }
            ret = false;
            return ret;
          }
        }
        ret = true;
      }
      else
      {
        ret = false;
      }
      return ret;
    }

    /// <summary>
    /// Reports whether the dialog is open for the client, either in its dialog list or as a queued
    /// open request, and returns the modal flag through pIsEnabled. A null client gives false.
    /// AllocateDialogSlot, AddDialogToList and IsDialogRegistered all rely on it.
    /// </summary>
    public virtual bool SetDialogResult(ClientData2 pClientData, IVisualisationDialogIEC pActiveDialog, BoolWrapper pIsEnabled, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      ElementList2 vElementList = null;
      int vCounter = 0;
      ListEntry vEntry = null;
      if (pClientData == vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        ret = false;
        return ret;
      }
      vElementList = pClientData.GlobalData.DialogElements;
      for (vCounter = 0; vCounter <= vElementList.Tracker.GetCount(GlobalContext) - 1; vCounter++)
      {
        vEntry = vElementList.Tracker.GetAt(vCounter, GlobalContext);
        if (vEntry != vInstanceGlobalContext.Visuelembase.Constants2.NullObject && vEntry.Payload.Dialog == pActiveDialog)
        {
          ret = true;
          pIsEnabled.value = vEntry.Payload.IsEnabled;
          return ret;
        }
      }
      for (vCounter = 0; vCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vCounter++)
      {
        if (DialogEntries[vCounter].IsLocked)
        {
          // Only open requests (IsVisible) count here; queued closes are ignored.
          if (DialogEntries[vCounter].IsVisible && DialogEntries[vCounter].ClientData == pClientData && DialogEntries[vCounter].Dialog == pActiveDialog)
          {
            ret = true;
            pIsEnabled.value = DialogEntries[vCounter].IsEnabled;
            return ret;
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Open requests never match. A close request matches the dialog for this client, or for any
    /// client when it is a pending close.
    /// </summary>
    public virtual bool IsEntryMatching(ClientData2 pClientData, DialogVisualState pEntry, IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      bool ret = false;
      if (pEntry.IsVisible)
      {
        return ret;
      }
      ret = true;
      bool vPendingClose = IsPendingClose(pEntry, GlobalContext);
      if (vPendingClose && pActiveDialog == pEntry.Dialog)
      {
        return ret;
      }
      else if (pEntry.ClientData == pClientData && pActiveDialog == pEntry.Dialog)
      {
        return ret;
      }
      ret = false;
      return ret;
    }

    /// <summary>
    /// Places a drop-down of MaxHeight by MaxWidth next to the linked element's surrounding
    /// rectangle. Both sizes and both corners pass through pTransform. Scale 2 opens below when the
    /// drop-down ends above the screen bottom, otherwise above when there is room above 0,
    /// otherwise below anyway. Scale 0 always opens above and scale 1 always below; any other value
    /// leaves an empty rectangle. pPosition receives the top-left corner.
    /// </summary>
    public virtual bool ComputeDropRect(VisuRectangle pDropRect, cmpvisuhandler.VisuPoint pReferenceSize, IVisualElementIEC pLinkedElement, IVisualisationDialogIEC pActiveDialog, ClientData2 pClientData, cmpvisuhandler.VisuPoint pPosition, DisplayDefaults pDefaults, ZoomableElement pTransform, IGlobalContext GlobalContext)
    {
      bool ret = false;
      VisuRectangle vScreenRect = new VisuRectangle(GlobalContext);
      VisuRectangle vElementRect = new VisuRectangle(GlobalContext);
      bool vOpenBelow = false;
      VisuRectangle vDropRect = new VisuRectangle(GlobalContext);
      DisplayDefaults vDefaults = new DisplayDefaults(GlobalContext);
      // The screen area follows UpdateWindowRect's rule: SecondaryStore when it is wider than 0,
      // otherwise PrimaryStore.
      if (pClientData.SecondaryStore.BottomRight.X - pClientData.SecondaryStore.TopLeft.X > 0)
      {
        vScreenRect = (VisuRectangle)pClientData.SecondaryStore.__getDeepCopy(GlobalContext);
      }
      else
      {
        vScreenRect = (VisuRectangle)pClientData.PrimaryStore.__getDeepCopy(GlobalContext);
      }
      vElementRect = (VisuRectangle)pLinkedElement.GetSurroundingRect(GlobalContext);
      cmpvisuhandler.VisuPoint vTopLeft = vElementRect.TopLeft;
      pTransform.OnVisualChanged(vTopLeft, GlobalContext);
      cmpvisuhandler.VisuPoint vBottomRight = vElementRect.BottomRight;
      pTransform.OnVisualChanged(vBottomRight, GlobalContext);
      vDefaults = (DisplayDefaults)pDefaults.__getDeepCopy(GlobalContext);
      // Height goes through ForwardCount and width through ForwardIndex on a copy, so the caller's
      // defaults stay unchanged.
      vDefaults.MaxHeight = pTransform.ForwardCount(vDefaults.MaxHeight, GlobalContext);
      vDefaults.MaxWidth = pTransform.ForwardIndex(vDefaults.MaxWidth, GlobalContext);
      if (pDefaults.Scale == 2)
      {
        pPosition.X = vElementRect.TopLeft.X;
        LayoutDialogPosition(vDropRect, vDefaults, vElementRect, pPosition, GlobalContext);
        // Example: element bottom 400, height 150 and screen bottom 600 give 550 < 600, so the
        // drop-down opens below, from 400 to 550.
        if (vElementRect.BottomRight.Y + vDefaults.MaxHeight < vScreenRect.BottomRight.Y)
        {
          vOpenBelow = true;
        }
        else
        {
          // Opening above needs the top minus the height to stay above 0. Example: top 100 with
          // height 150 gives -50, so the drop-down opens below after all.
          if (0 < vElementRect.TopLeft.Y - vDefaults.MaxHeight)
          {
            vOpenBelow = false;
          }
          else
          {
            vOpenBelow = true;
          }
        }
        if (vOpenBelow)
        {
          vDropRect.TopLeft.Y = vElementRect.BottomRight.Y;
          vDropRect.BottomRight.Y = (short)(vElementRect.BottomRight.Y + vDefaults.MaxHeight);
          pPosition.Y = vElementRect.BottomRight.Y;
        }
        else
        {
          vDropRect.TopLeft.Y = (short)(vElementRect.TopLeft.Y - vDefaults.MaxHeight);
          vDropRect.BottomRight.Y = vElementRect.TopLeft.Y;
          pPosition.Y = (short)(vElementRect.TopLeft.Y - vDefaults.MaxHeight);
        }
      }
      else
      {
        if (pDefaults.Scale == 0)
        {
          vDropRect.TopLeft.Y = (short)(vElementRect.TopLeft.Y - vDefaults.MaxHeight);
          vDropRect.BottomRight.Y = vElementRect.TopLeft.Y;
          pPosition.Y = (short)(vElementRect.TopLeft.Y - vDefaults.MaxHeight);
          LayoutDialogPosition(vDropRect, vDefaults, vElementRect, pPosition, GlobalContext);
        }
        else
        {
          if (pDefaults.Scale == 1)
          {
            vDropRect.TopLeft.Y = vElementRect.BottomRight.Y;
            vDropRect.BottomRight.Y = (short)(vElementRect.BottomRight.Y + vDefaults.MaxHeight);
            pPosition.Y = vElementRect.BottomRight.Y;
            LayoutDialogPosition(vDropRect, vDefaults, vElementRect, pPosition, GlobalContext);
          }
        }
      }
      // The result is moved into the caller's rectangle, so pDropRect is written even when no
      // branch set its coordinates.
      pDropRect.__MOVE(vDropRect, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Processes the request queue in a set order. Queued opens come first, then the dialog
    /// interfaces are set, then queued closes, so a close can find an entry that an open added in
    /// the same pass. Without a root visualisation nothing is processed, but the CommandL of a
    /// pending file dialog still runs.
    /// </summary>
    public virtual bool CleanupDialogs(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      CommandParameters vInternCommandParameters = new CommandParameters(GlobalContext);
      ResetDialogState(GlobalContext);
      if (HasFileDialogPending)
      {
        vInstanceGlobalContext.Visuelembase.EventFlags.ParentContext.ExecuteByTag(vInstanceGlobalContext.Visuelembase.VisuConstants2.CommandL, (IVisu_InternCommandParameters)vInternCommandParameters, GlobalContext);
      }
      if (FocusedVisu != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        OpenPendingDialogs(GlobalContext);
        SetDialogInterfaces(true, GlobalContext);
        ProcessPendingDialogs(GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Name lookup that returns the dialog at the found position, without GetOrOpenDialog's
    /// open-state search.
    /// </summary>
    public virtual IVisualisationDialogIEC GetDialog(string pName, IGlobalContext GlobalContext)
    {
      IVisualisationDialogIEC ret = null;
      short vFoundIndex = 0;
      vFoundIndex = FindDialogIndexByName(new __IecString(pName), GlobalContext);
      if (vFoundIndex >= 0 && vFoundIndex < dialogList.GetCount(GlobalContext))
      {
        ret = GetDialogAt(vFoundIndex, GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Anchors a size at the origin rectangle's top-left. Example: origin (10,20) with size 100 by
    /// 50 gives (10,20)-(110,70); unlike the centring branches, the end is not reduced by 1. The
    /// size is copied first, so passing the target's own BottomRight as the size reads the old
    /// value.
    /// </summary>
    public virtual bool SetRectFromSize(VisuRectangle pTargetRect, VisuRectangle pOriginRect, cmpvisuhandler.VisuPoint pSize, IGlobalContext GlobalContext)
    {
      pSize = (cmpvisuhandler.VisuPoint)pSize.__getDeepCopy(GlobalContext);
      bool ret = false;
      pTargetRect.TopLeft.X = pOriginRect.TopLeft.X;
      pTargetRect.TopLeft.Y = pOriginRect.TopLeft.Y;
      pTargetRect.BottomRight.X = (short)(pOriginRect.TopLeft.X + pSize.X);
      pTargetRect.BottomRight.Y = (short)(pOriginRect.TopLeft.Y + pSize.Y);
      return ret;
    }

    /// <summary>
    /// Passes each non-modal dialog's placed rectangle to the client's DrawBatch.ComputeDrawResult
    /// with mode 2048.
    /// </summary>
    public virtual bool NotifyAllElements(IGlobalContext GlobalContext)
    {
      bool ret = false;
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      VisuRectangle vDialogRect = new VisuRectangle(GlobalContext);
      for (vCounterDialog = 0; vCounterDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        if (!vActiveDialog.Payload.IsEnabled)
        {
          vDialogRect = BuildElementRect(vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, Client.IsPending && Client.HasFocus, GlobalContext);
          Client.GlobalData.DrawBatch.ComputeDrawResult(2048L, vDialogRect, false, GlobalContext);
        }
      }
      return ret;
    }

    public virtual void UpdateIndexTable(IVisualisationDialogIEC pActiveDialog, IVisualisationIEC pStackRootElement, short[] pStackElementArray, cmpvisuhandler.VisuPoint pClientAreaPosition, IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Closes the bracket that PaintDialog opened. It recomputes the same placement, chooses the
    /// scaled or plain pop by the same TypeReference test, and with bit 65536 in the flags installs
    /// SavedLayer afterwards. Its arguments should match the PaintDialog call it closes.
    /// </summary>
    public virtual bool ShowDialogWindow(RenderTarget pTarget, IVisualisationDialogIEC pActiveDialog, VisuRectangle pDialogRectangle, long pFlags, long pServiceFunction, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      VisuRectangle vNewPos = new VisuRectangle(GlobalContext);
      cmpvisuhandler.VisuPoint vDialogRectSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint vOrigSize = new cmpvisuhandler.VisuPoint(GlobalContext);
      IShortHandler vScaler = null;
      short vScaleFactor = 1000;
      bool vKeepProportion = false;
      bool vScale = false;
      bool vForce = false;
      ElementInfo vElementInfo = new ElementInfo(GlobalContext);
      vDialogRectSize = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pActiveDialog).GetSize(GlobalContext);
      vForce = (pServiceFunction & 65536L) != 0L;
      if ((pFlags & 65536L) == 65536L)
      {
        vNewPos = (VisuRectangle)pDialogRectangle.__getDeepCopy(GlobalContext);
      }
      else
      {
        vScale = true;
        vKeepProportion = true;
        vOrigSize = (cmpvisuhandler.VisuPoint)vDialogRectSize.__getDeepCopy(GlobalContext);
        if ((vScaler = pActiveDialog as IShortHandler) != null)
        {
          vScaleFactor = vScaler.GetLimit(GlobalContext);
          if (vScaleFactor != 1000)
          {
            vOrigSize.X = __ConversionFunctions.LREAL_TO_INT(vDialogRectSize.X * vScaleFactor / 1000d);
            vOrigSize.Y = __ConversionFunctions.LREAL_TO_INT(vDialogRectSize.Y * vScaleFactor / 1000d);
          }
        }
        BoolWrapper vKeepWrapper = new BoolWrapper();
        vKeepWrapper.value = vKeepProportion;
        vNewPos = ComputeDialogRect(vOrigSize, pDialogRectangle, pFlags, Client.HasFocus && Client.IsPending, vKeepWrapper, GlobalContext);
        vKeepProportion = vKeepWrapper.value;
        if (vScaleFactor != 1000)
        {
          vKeepProportion = false;
        }
      }
      vElementInfo.Prepare(false, false, GlobalContext);
      vElementInfo.RequestedInfo = vInstanceGlobalContext.Visuelembase.InfoCodeSet.TypeReference;
      if (((IVisualElementIEC)pActiveDialog).ElementInfo((IVisu_StructElementInfo)vElementInfo, GlobalContext) == vInstanceGlobalContext.Visuelembase.InfoCodeSet.AccessRead && vElementInfo.Param1 >= 1L)
      {
        Client.GlobalData.ChartMath.PopScaledDialog(vDialogRectSize, vNewPos, vScale, vKeepProportion, vForce, 0, pTarget, GlobalContext);
      }
      else
      {
        Client.GlobalData.ChartMath.PopDialog(vDialogRectSize, vNewPos, vScale, vKeepProportion, vForce, 0, pTarget, GlobalContext);
      }
      // Installs the layer that PaintDialog saved under the same flag.
      if ((pFlags & 65536L) == 65536L)
      {
        Client.GlobalData.ChartMath.CloneSummary(SavedLayer, GlobalContext);
      }
      return ret;
    }

    public virtual IDialogInterface GetClientInterface(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      IDialogInterface ret = null;
      if (pActiveDialog.GetDialogInterfaceSize(GlobalContext) == 0 || (ClientData2)pVisuClientData == vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        ret = null;
        return ret;
      }
      return ret;
    }

    /// <summary>
    /// Returns the position of this dialog object in the registry, or -1 if it is absent. It
    /// compares references, not names.
    /// </summary>
    public virtual short FindDialogIndex(IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      short ret = 0;
      IVisualisationDialogIEC vReferenceDialog = null;
      short vCounterDialog = 0;
      ret = -1;
      for (vCounterDialog = 0; vCounterDialog <= __ConversionFunctions.DINT_TO_INT(dialogList.GetCount(GlobalContext) - 1); vCounterDialog++)
      {
        vReferenceDialog = GetDialogAt(vCounterDialog, GlobalContext);
        if (vReferenceDialog == pActiveDialog)
        {
          ret = vCounterDialog;
          return ret;
        }
      }
      return ret;
    }

    public virtual void ResetFrameState(bool inv, ZoomableElement pFrameMatrix, ZoomableElement pRollbackMatrix, IGlobalContext GlobalContext)
    {
    }

    public virtual bool IsReady(IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Paints the dialog list from the bottom up onto the client's paint buffer, each dialog inside
    /// a bracket, with ForceRedraw on for the topmost. After a dynamic paint, bit 1 of Offset is
    /// cleared. A dialog with bit 4 in its flags opens the edit box once, on its first such paint,
    /// for the element index that its EditElement info returns in Param1. It then marks the edit
    /// box pending on every paint.
    /// </summary>
    public virtual bool Paint(long nb, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounterActiveDialog = 0;
      RenderTarget vCurrentCanvas = null;
      ListEntry vActiveDialog = null;
      ElementInfo vElementInfo = new ElementInfo(GlobalContext);
      IVisualElementIEC[] vCurStackElementList = null;
      short vCurStackLength = 0;
      ZoomableElement vMatrixBackup = new ZoomableElement(GlobalContext);
      vCurrentCanvas = Client.PaintBuffer;
      // The client's info revision must not exceed MinPaintLevel.
      vInstanceGlobalContext.Visuelembase.Assert(Client.Info.Revision <= vInstanceGlobalContext.Visuelembase.Commands.MinPaintLevel, GlobalContext);
      for (vCounterActiveDialog = 0; vCounterActiveDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterActiveDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterActiveDialog, GlobalContext);
        if (vActiveDialog.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          if (vCounterActiveDialog == ElementTree.Tracker.GetCount(GlobalContext) - 1)
          {
            Client.GlobalData.RedrawState.ForceRedraw = true;
          }
          PaintDialog(Client.PaintBuffer, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, nb, GlobalContext);
          if (!Client.GlobalData.Canvas.IsRedrawSuppressed(GlobalContext) || Client.GlobalData.RedrawState.ForceRedraw)
          {
            PaintElement(nb, vActiveDialog, GlobalContext);
          }
          ShowDialogWindow(Client.PaintBuffer, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, nb, GlobalContext);
          if (vInstanceGlobalContext.Visuelembase.PaintsDynamic(nb, GlobalContext))
          {
            // & -2 clears bit 1, which stops GetUpdateRects from invalidating the dialog's whole
            // range. The second mask keeps the value within 32 bits.
            vActiveDialog.Payload.Offset = vActiveDialog.Payload.Offset & -2L & 4294967295L;
          }
          if ((vActiveDialog.Payload.Timestamp & __ConversionFunctions.INT_TO_DWORD(4)) != 0L)
          {
            // IsActive makes the edit box open only on the first paint that sees bit 4.
            if (!vActiveDialog.Payload.IsActive)
            {
              vActiveDialog.Payload.IsActive = true;
              vElementInfo.RequestedInfo = vInstanceGlobalContext.Visuelembase.InfoCodeSet.EditElement;
              if (((IVisualElementIEC)vActiveDialog.Payload.Dialog).ElementInfo((IVisu_StructElementInfo)vElementInfo, GlobalContext) == vInstanceGlobalContext.Visuelembase.InfoCodeSet.AccessRead)
              {
                ShortWrapper vElementCount = new ShortWrapper((short)0);
                vCurStackElementList = ((IVisualisationIEC)vActiveDialog.Payload.Dialog).GetElementArray(vElementCount, GlobalContext);
                vCurStackLength = vElementCount.value;
                vMatrixBackup = Client.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                // The draw context is not swapped for a client that has focus and is pending.
                if (vMatrixBackup.HasTransform(GlobalContext) && !(Client.HasFocus && Client.IsPending))
                {
                  Client.GlobalData.ChartMath.CloneSummary(DefaultLayer, GlobalContext);
                }
                PaintDialog(vCurrentCanvas, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, nb, GlobalContext);
                // Param1 indexes the dialog's element array directly, so it must lie below the
                // element count.
                Client.InputData.EditboxInput.OpenDialog(vCurStackElementList[vElementInfo.Param1], Client, vActiveDialog.Payload.Dialog, __ConversionFunctions.DWORD_TO_INT(vElementInfo.Param1), vActiveDialog.Payload.Mode, GlobalContext);
                ShowDialogWindow(vCurrentCanvas, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, nb, GlobalContext);
                if (vMatrixBackup.HasTransform(GlobalContext) && !(Client.HasFocus && Client.IsPending))
                {
                  Client.GlobalData.ChartMath.CloneSummary(vMatrixBackup, GlobalContext);
                }
              }
            }
          }
          if ((vActiveDialog.Payload.Timestamp & __ConversionFunctions.INT_TO_DWORD(4)) != 0L)
          {
            Client.InputData.EditboxInput.MarkPendingIfOpen(GlobalContext);
          }
        }
      }
      ret = true;
      return ret;
    }

    /// <summary>
    /// Queues a close request. It is refused when the dialog is neither open nor queued to open for
    /// the client, or when a close for it is already queued. Before the second test,
    /// RemoveDuplicateEntries cancels an open and a close queued together. Only bit 64 of the flag
    /// is kept, which makes the request a pending close when set. Returns false when no slot is
    /// free.
    /// </summary>
    public virtual bool AddDialogToList(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, long pInitialPositionFlag, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      short vFoundIndex = 0;
      long vClientId = 0L;
      BoolWrapper vIsEnabled = new BoolWrapper(false);
      bool vIsOpen = SetDialogResult(pVisuClientData, pActiveDialog, vIsEnabled, GlobalContext);
      if (!vIsOpen)
      {
        return ret;
      }
      RemoveDuplicateEntries(GlobalContext);
      if (IsDialogOpenFor(pActiveDialog, pVisuClientData, GlobalContext))
      {
        return ret;
      }
      for (vFoundIndex = 0; vFoundIndex <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vFoundIndex++)
      {
        if (!DialogEntries[vFoundIndex].IsLocked)
        {
          DialogEntries[vFoundIndex].Dialog = pActiveDialog;
          DialogEntries[vFoundIndex].ClientData = pVisuClientData;
          long vDialogDataInt = vInstanceGlobalContext.Visuelembase.Commands.Clients.GetClientExternalId(pVisuClientData, GlobalContext);
          vClientId = vDialogDataInt & 4294967295L;
          DialogEntries[vFoundIndex].Sequence = vClientId & 4294967295L;
          DialogEntries[vFoundIndex].IsVisible = false;
          DialogEntries[vFoundIndex].IsLocked = true;
          pInitialPositionFlag &= 64L;
          DialogEntries[vFoundIndex].OffsetX = pInitialPositionFlag & 4294967295L;
          DialogEntries[vFoundIndex].Extent = DefaultTimestamp & 4294967295L;
          ret = true;
          return ret;
        }
      }
      ret = false;
      return ret;
    }

    /// <summary>
    /// Like OpenDialog3, but GetOrOpenDialog is asked for an instance that is already open or
    /// queued to open for the bound client.
    /// </summary>
    public virtual IVisualisationDialogIEC CreateDialog(__IecString pDialogClass, IGlobalContext GlobalContext)
    {
      pDialogClass = pDialogClass.__getDeepCopy();
      IVisualisationDialogIEC ret = null;
      short vFoundIndex = 0;
      vFoundIndex = FindDialogIndexByName(pDialogClass, GlobalContext);
      if (vFoundIndex >= 0 && vFoundIndex < dialogList.GetCount(GlobalContext))
      {
        ret = GetOrOpenDialog(vFoundIndex, true, GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Calls Update on every listed dialog, bottom to top.
    /// </summary>
    public virtual bool Update(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      int vCounterActiveDialog = 0;
      ListEntry vActiveDialog = null;
      for (vCounterActiveDialog = 0; vCounterActiveDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterActiveDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterActiveDialog, GlobalContext);
        if (vActiveDialog.Payload.Dialog != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
        {
          ((IVisualElementIEC)vActiveDialog.Payload.Dialog).Update(GlobalContext);
        }
      }
      ret = true;
      return ret;
    }

    public virtual bool SetActiveElement(ElementOwner pElement, IGlobalContext GlobalContext)
    {
      bool ret = false;
      Client.GlobalData.DialogElements.Source = pElement;
      return ret;
    }

    /// <summary>
    /// Walks the list from the bottom up inside brackets and renders the client's DrawBatch frame
    /// once, for the topmost dialog. Returns null.
    /// </summary>
    public virtual IVisualisationDialogIEC ProcessDialogClose(IGlobalContext GlobalContext)
    {
      IVisualisationDialogIEC ret = null;
      int vCounterDialog = 0;
      ListEntry vActiveDialog = null;
      for (vCounterDialog = 0; vCounterDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterDialog++)
      {
        vActiveDialog = ElementTree.Tracker.GetAt(vCounterDialog, GlobalContext);
        PaintDialog(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
        if (vCounterDialog == ElementTree.Tracker.GetCount(GlobalContext) - 1)
        {
          Client.GlobalData.DrawBatch.RenderFrame(Client, vActiveDialog.Payload.Dialog, null, GlobalContext);
        }
        ShowDialogWindow(null, vActiveDialog.Payload.Dialog, vActiveDialog.Payload.StateHandler, vActiveDialog.Payload.Timestamp, 0L, GlobalContext);
      }
      return ret;
    }

    public virtual bool HasDialogBounds(IVisualisationDialogIEC pVisuIECDialog, IVisualisationIEC pStackRootElement, short[] pStackElementArray, bool pForce, cmpvisuhandler.VisuPoint pClientAreaPosition, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Starting at a registry position, looks for a dialog whose open state equals pNeedsInstance:
    /// open or queued to open when true, neither when false. The start position is accepted as it
    /// is. Later positions must also carry the same full name as the start. With pNeedsInstance
    /// false and no match, a message reports that the maximum number of instances is open, and null
    /// is returned.
    /// </summary>
    public virtual IVisualisationDialogIEC GetOrOpenDialog(short pPosition, bool pNeedsInstance, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      IVisualisationDialogIEC ret = null;
      IVisualisationDialogIEC vDialog = null;
      __IecString vTestName = new __IecString();
      __IecString vDialogName = new __IecString();
      bool vMatch = false;
      vDialog = GetDialogAt(pPosition, GlobalContext);
      vMatch = pNeedsInstance == IsDialogRegistered(vDialog, GlobalContext);
      if (vMatch)
      {
        ret = vDialog;
        return ret;
      }
      vTestName.__MOVE(((IVisualisationIEC)vDialog).GetName(true, GlobalContext));
      vDialogName.__MOVE(((IVisualisationIEC)vDialog).GetName(true, GlobalContext));
      while (pPosition < dialogList.GetCount(GlobalContext) - 1 && !vMatch)
      {
        pPosition++;
        vDialog = GetDialogAt(pPosition, GlobalContext);
        vTestName.__MOVE(((IVisualisationIEC)vDialog).GetName(true, GlobalContext));
        vMatch = pNeedsInstance == IsDialogRegistered(vDialog, GlobalContext);
        if (vInstanceGlobalContext.Visuelembase.CompareIecStrings(vTestName, vDialogName, GlobalContext) == 0 && vMatch)
        {
          ret = vDialog;
          return ret;
        }
      }
      if (!pNeedsInstance)
      {
        vInstanceGlobalContext.Visuelembase.LogMessage(__IecString.__CONCAT(__IecString.__CONCAT("Visu_FbDialogManager: Maximum number of instances of '", vDialogName), "' are already open."), vInstanceGlobalContext.Cmplog.EventFlags.FlagB, GlobalContext);
      }
      return ret;
    }

    public virtual void ResetFrameRect(long nb, ListEntry pDialogEntry, IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Cancels request pairs: when a queued open and a queued close exist for the same dialog and
    /// client, both slots are freed. Pending-close slots take no part. The outer IsLocked test
    /// skips a slot already freed by an earlier pair.
    /// </summary>
    public virtual void RemoveDuplicateEntries(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short vCounter = 0;
      short vInnerCounter = 0;
      DialogVisualState vFirstEntry = null;
      DialogVisualState vSecondEntry = null;
      for (vCounter = 0; vCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vCounter++)
      {
        bool vFirstPendingClose = IsPendingClose(DialogEntries[vCounter], GlobalContext);
        if (DialogEntries[vCounter].IsLocked && !vFirstPendingClose)
        {
          vFirstEntry = DialogEntries[vCounter];
          for (vInnerCounter = 0; vInnerCounter <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vInnerCounter++)
          {
            bool vSecondPendingClose = IsPendingClose(DialogEntries[vInnerCounter], GlobalContext);
            if (DialogEntries[vInnerCounter].IsLocked && vCounter != vInnerCounter && !vSecondPendingClose)
            {
              vSecondEntry = DialogEntries[vInnerCounter];
              if (vFirstEntry.IsVisible ^ vSecondEntry.IsVisible)
              {
                if (vFirstEntry.Dialog == vSecondEntry.Dialog && vFirstEntry.ClientData == vSecondEntry.ClientData)
                {
                  vFirstEntry.IsLocked = false;
                  vSecondEntry.IsLocked = false;
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// True when the dialog is open or queued to open for the bound client.
    /// </summary>
    public virtual bool IsDialogRegistered(IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      bool ret = false;
      BoolWrapper vIsEnabled = new BoolWrapper(false);
      bool vIsOpen = SetDialogResult(Client, pActiveDialog, vIsEnabled, GlobalContext);
      ret = vIsOpen;
      return ret;
    }

    public virtual short UnregisterDialog(IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short ret = 0;
      ret = vInstanceGlobalContext.Visuelembase.VisuResultCodes.NotFound;
      if (dialogList.Remove(pActiveDialog, GlobalContext) == vInstanceGlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
      {
        ret = vInstanceGlobalContext.Visuelembase.VisuResultCodes.Success;
      }
      return ret;
    }

    /// <summary>
    /// True when any listed dialog is modal and lacks bit 4 in its flags.
    /// </summary>
    public virtual bool HasBlockingDialog(IGlobalContext GlobalContext)
    {
      bool ret = false;
      int vCounterClientCheckDialog = 0;
      ListEntry vDialogToCheck = null;
      for (vCounterClientCheckDialog = 0; vCounterClientCheckDialog <= ElementTree.Tracker.GetCount(GlobalContext) - 1; vCounterClientCheckDialog++)
      {
        vDialogToCheck = ElementTree.Tracker.GetAt(vCounterClientCheckDialog, GlobalContext);
        if (vDialogToCheck.Payload.IsEnabled && (vDialogToCheck.Payload.Timestamp & 4L) == 0L)
        {
          ret = true;
          return ret;
        }
      }
      return ret;
    }

    public virtual void ReleaseEntry(DialogVisualState pEntry, bool pForce, IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Returns ElementTree's position counter, the 0..15 value that AdvanceFrameCounter steps, or 0
    /// without a list.
    /// </summary>
    public virtual short GetDialogCount(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short ret = 0;
      if (ElementTree != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
      {
        ret = ElementTree.GetPosition(GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Runs three lookups. An exact match of the full name anywhere in the registry returns at
    /// once. Failing that, the first dialog whose short name equals the name without its instance
    /// number is used. If no dialog matched that way, the first dialog whose short name FindString
    /// locates in the name at a position above 0 is returned. All three failing gives -1.
    /// </summary>
    public virtual short FindDialogIndexByName(__IecString pName, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      pName = pName.__getDeepCopy();
      short ret = 0;
      short vCounterDialog = 0;
      __IecString vTestName = new __IecString(255);
      __IecString vFilterName1 = new __IecString(255);
      __IecString vFilterName2 = new __IecString(255);
      short vLastMatch = -1;
      IVisualisationDialogIEC vReferenceDialog = null;
      for (vCounterDialog = 0; vCounterDialog <= __ConversionFunctions.DINT_TO_INT(dialogList.GetCount(GlobalContext) - 1); vCounterDialog++)
      {
        vReferenceDialog = GetDialogAt(vCounterDialog, GlobalContext);
        vTestName.__MOVE(((IVisualisationIEC)vReferenceDialog).GetName(true, GlobalContext));
        if (vInstanceGlobalContext.Visuelembase.CompareIecStrings(vTestName, pName, GlobalContext) == 0)
        {
          ret = vCounterDialog;
          return ret;
        }
        if (vLastMatch == -1)
        {
          vFilterName2.__MOVE(vInstanceGlobalContext.Visuelembase.RemoveInstanceNumber(pName, GlobalContext));
          vFilterName1.__MOVE(((IVisualisationIEC)vReferenceDialog).GetName(false, GlobalContext));
          if (vInstanceGlobalContext.Visuelembase.CompareIecStrings(vFilterName1, vFilterName2, GlobalContext) == 0)
          {
            vLastMatch = vCounterDialog;
          }
        }
      }
      if (vLastMatch == -1)
      {
        for (vCounterDialog = 0; vCounterDialog <= __ConversionFunctions.DINT_TO_INT(dialogList.GetCount(GlobalContext) - 1); vCounterDialog++)
        {
          vReferenceDialog = GetDialogAt(vCounterDialog, GlobalContext);
          vTestName.__MOVE(((IVisualisationIEC)vReferenceDialog).GetName(false, GlobalContext));
          if (vInstanceGlobalContext.Stringutils.FindString(pName, vTestName, 0, GlobalContext) > 0)
          {
            ret = vCounterDialog;
            return ret;
          }
        }
      }
      if (vLastMatch != -1)
      {
        ret = vLastMatch;
      }
      else
      {
        ret = -1;
      }
      return ret;
    }

    public virtual bool IsDialogVisible(IDialogOpener pOpener, IGlobalContext GlobalContext)
    {
      bool ret = false;
      return ret;
    }

    /// <summary>
    /// Input goes to DispatchKeyEvent.
    /// </summary>
    public virtual bool HandleInput(VisuEvent vk, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = DispatchKeyEvent(vk, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Queues an open request in the first free slot and returns its index. Returns -1 when the
    /// dialog is already open or queued to open for the client (this case is logged) or when all
    /// slots are taken. The request records the client and its external id, which the queue
    /// processing checks again. It also records the rectangle (zeroed corners when null), the modal
    /// flag, the output info and the position flags.
    /// </summary>
    public virtual short AllocateDialogSlot(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, bool pAlwaysVisibleFlag, VisuRectangle pDialogRectangle, DialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short ret = 0;
      short vFoundIndex = 0;
      BoolWrapper vIsEnabled = new BoolWrapper(false);
      bool vIsOpen = SetDialogResult(pVisuClientData, pActiveDialog, vIsEnabled, GlobalContext);
      if (vIsOpen)
      {
        ret = -1;
        vInstanceGlobalContext.Visuelembase.Gd(new __IecString(51, "Visu_FbDialogManager: This instance of the dialog '"), new __IecString(((IVisualisationIEC)pActiveDialog).GetName(true, GlobalContext)), new __IecString(18, "' is already open."), vInstanceGlobalContext.Cmplog.EventFlags.FlagB, GlobalContext);
        return ret;
      }
      // Clearing bit 2 keeps queued opens out of ComputeCenteredRect's edit-box branch; bit 64 is
      // cleared below, so an open request is never a pending close.
      pInitialPositionFlags = pInitialPositionFlags & ~__ConversionFunctions.INT_TO_DWORD(2) & 4294967295L;
      for (vFoundIndex = 0; vFoundIndex <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; vFoundIndex++)
      {
        if (!DialogEntries[vFoundIndex].IsLocked)
        {
          DialogEntries[vFoundIndex].Dialog = pActiveDialog;
          DialogEntries[vFoundIndex].ClientData = pVisuClientData;
          long vDialogDataInt = vInstanceGlobalContext.Visuelembase.Commands.Clients.GetClientExternalId(pVisuClientData, GlobalContext);
          DialogEntries[vFoundIndex].Sequence = vDialogDataInt & 4294967295L;
          if (pDialogRectangle != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            DialogEntries[vFoundIndex].Handler = (VisuRectangle)pDialogRectangle.__getDeepCopy(GlobalContext);
          }
          else
          {
            DialogEntries[vFoundIndex].Handler.TopLeft.X = 0;
            DialogEntries[vFoundIndex].Handler.TopLeft.Y = 0;
            DialogEntries[vFoundIndex].Handler.BottomRight.X = 0;
            DialogEntries[vFoundIndex].Handler.BottomRight.Y = 0;
          }
          DialogEntries[vFoundIndex].IsEnabled = pAlwaysVisibleFlag;
          DialogEntries[vFoundIndex].IsVisible = true;
          DialogEntries[vFoundIndex].IsLocked = true;
          DialogEntries[vFoundIndex].Layout = pDialogOutputInfoList;
          pInitialPositionFlags &= -65L;
          DialogEntries[vFoundIndex].OffsetX = pInitialPositionFlags & 4294967295L;
          // Bit 2 of OffsetY is cleared, then set again when the client's input is locked or its
          // animation state has an element. OpenPendingDialogs reads it for a modal dialog while
          // no source element is active: it sets the interface, updates the dialog, shows
          // FocusInit and captures input.
          DialogEntries[vFoundIndex].OffsetY = DialogEntries[vFoundIndex].OffsetY & -3L & 4294967295L;
          if (pVisuClientData.InputData.IsLocked || pVisuClientData.InputData.Animation.Element != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
          {
            DialogEntries[vFoundIndex].OffsetY = (DialogEntries[vFoundIndex].OffsetY | 2L) & 4294967295L;
          }
          DialogEntries[vFoundIndex].Extent = DefaultTimestamp & 4294967295L;
          ret = vFoundIndex;
          // ViewChangeCount is an sbyte, so 127 wraps to -128.
          pVisuClientData.GlobalData.ViewChangeCount = (sbyte)(pVisuClientData.GlobalData.ViewChangeCount + 1);
          return ret;
        }
      }
      ret = -1;
      return ret;
    }

    /// <summary>
    /// Copies registry dialogs from pStartIndex into the array from index 0 until the array is full
    /// or the registry ends, and returns the count. RegisterDialogNotifier uses the count both as
    /// the batch size and as its stop condition.
    /// </summary>
    public virtual short InsertDialogs(IVisualisationDialogIEC[] pDialogArray, short pArraySize, short pStartIndex, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short ret = 0;
      int vCounter = 0;
      if (pDialogArray == vInstanceGlobalContext.Visuelembase.Constants2.NullObject || pArraySize == 0)
      {
        ret = 0;
        return ret;
      }
      for (vCounter = pStartIndex; vCounter <= dialogList.GetCount(GlobalContext) - 1; vCounter++)
      {
        if (vCounter - pStartIndex < pArraySize)
        {
          pDialogArray[vCounter - pStartIndex] = GetDialogAt(vCounter, GlobalContext);
          ret++;
        }
        else
        {
          break;
        }
      }
      return ret;
    }

    public virtual short GetDialogTotal(IGlobalContext GlobalContext)
    {
      short ret = 0;
      ret = __ConversionFunctions.DINT_TO_INT(dialogList.GetCount(GlobalContext));
      return ret;
    }

    /// <summary>
    /// Registering a dialog whose short name is FileOpenSave also sets the global
    /// FileDialogState.IsRegistered. Returns Success when the registry accepts the dialog, Failed
    /// otherwise.
    /// </summary>
    public virtual short RegisterDialog(IVisualisationDialogIEC pActiveDialog, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short ret = 0;
      if (((IVisualisationIEC)pActiveDialog).GetName(false, GlobalContext).Equals("FileOpenSave"))
      {
        vInstanceGlobalContext.Visuelembase.FileDialogState.IsRegistered = true;
      }
      if (dialogList.Add(pActiveDialog, GlobalContext) == vInstanceGlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
      {
        ret = vInstanceGlobalContext.Visuelembase.VisuResultCodes.Success;
        return ret;
      }
      ret = vInstanceGlobalContext.Visuelembase.VisuResultCodes.Failed;
      return ret;
    }

    /// <summary>
    /// Opens without output info and with position flags 0.
    /// </summary>
    public virtual bool OpenDialog(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, bool pAlwaysVisibleFlag, IVisuStructSimpleRectangle pDialogRectangle, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ret = OpenDialog2(pActiveDialog, (ClientData2)pVisuClientData, pAlwaysVisibleFlag, (VisuRectangle)pDialogRectangle, null, GlobalContext);
      return ret;
    }

    /// <summary>
    /// Width is tested as BottomRight.X minus TopLeft.X; height is not tested.
    /// </summary>
    public virtual bool UpdateWindowRect(IGlobalContext GlobalContext)
    {
      bool ret = false;
      if (Client.SecondaryStore.BottomRight.X - Client.SecondaryStore.TopLeft.X > 0)
      {
        ScreenRect = (VisuRectangle)Client.SecondaryStore.__getDeepCopy(GlobalContext);
      }
      else
      {
        ScreenRect = (VisuRectangle)Client.PrimaryStore.__getDeepCopy(GlobalContext);
      }
      return ret;
    }

    /// <summary>
    /// Installs vImagePan on the ChartMath, transforms the dialog's design area from (0,0) to its
    /// size into pBackgroundRect, then installs vRollback. Returns true.
    /// </summary>
    public virtual bool PrepareDialogFrame(ListEntry pDialogEntry, VisuRectangle pBackgroundRect, IGlobalContext GlobalContext)
    {
      bool ret = false;
      ZoomableElement vRollback = new ZoomableElement(GlobalContext);
      ZoomableElement vImagePan = new ZoomableElement(GlobalContext);
      ResetFrameState((pDialogEntry.Payload.Timestamp & 65536L) == 65536L, vImagePan, vRollback, GlobalContext);
      Client.GlobalData.ChartMath.CloneSummary(vImagePan, GlobalContext);
      pBackgroundRect.TopLeft.X = 0;
      pBackgroundRect.TopLeft.Y = 0;
      pBackgroundRect.BottomRight = (cmpvisuhandler.VisuPoint)((IVisualisationIEC)pDialogEntry.Payload.Dialog).GetSize(GlobalContext);
      Client.GlobalData.ChartMath.TransformRect(pBackgroundRect, GlobalContext);
      Client.GlobalData.ChartMath.CloneSummary(vRollback, GlobalContext);
      ret = true;
      return ret;
    }

    /// <summary>
    /// Carries out queued open requests for the bound client, and pending closes of any client,
    /// after freeing slots whose client id no longer matches. Each request becomes a new list entry
    /// on top, carrying the dialog, its rectangle, the extras and a snapshot of the client's
    /// animation state for ProcessPendingDialogs to restore. The dialog's area is queued for
    /// repaint and the dialog is marked open.
    /// </summary>
    public virtual bool OpenPendingDialogs(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext vInstanceGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool ret = false;
      short ix = 0;
      VisuRectangle vNewRect = new VisuRectangle(GlobalContext);
      VisuRectangle vDialogRect = new VisuRectangle(GlobalContext);
      IVisualisationDialogIEC vActiveDialog = null;
      long vFlags = 0L;
      ListEntry vNewEntry = new ListEntry(GlobalContext);
      IDialogInterface vDialogInterface = null;
      RestorableDialog vRestorable = null;
      for (ix = 0; ix <= vInstanceGlobalContext.Visuelembase.VisuResultCodes.MaxClients - 1; ix++)
      {
        if (DialogEntries[ix].IsLocked)
        {
          if (!vInstanceGlobalContext.Visuelembase.Commands.Clients.MatchClientExternalId(DialogEntries[ix].ClientData, DialogEntries[ix].Sequence, GlobalContext))
          {
            DialogEntries[ix].IsLocked = false;
            continue;
          }
        }
        // Pending-close slots are taken for whichever client is bound; other slots only for their
        // own client.
        if (DialogEntries[ix].IsLocked && (DialogEntries[ix].ClientData == Client || (DialogEntries[ix].OffsetX & 64L) != 0L))
        {
          Client.InputData.Scale = 1;
          if (DialogEntries[ix].IsVisible)
          {
            if (DialogEntries[ix].IsEnabled)
            {
              vInstanceGlobalContext.Visuelembase.ResetFocus(Client, null, GlobalContext);
            }
            if (DialogEntries[ix].IsDirty)
            {
              ReleaseEntry(DialogEntries[ix], false, GlobalContext);
              DialogEntries[ix].IsDirty = false;
            }
            Client.InputData.Timers.Reset(GlobalContext);
            VisuInputData vInputData = Client.InputData;
            Client.InputData.Bindings.Reset(vInputData, GlobalContext);
            Client.GlobalData.DrawBatch.MarkDirty(GlobalContext);
            bool vPendingClose = IsPendingClose(DialogEntries[ix], GlobalContext);
            // A pending close is skipped while the client's dialog timestamp is at or above
            // Extent. Other requests free their slot here.
            if (vPendingClose)
            {
              if (Client.GlobalData.DialogElements.Timestamp >= DialogEntries[ix].Extent)
              {
                continue;
              }
            }
            else
            {
              DialogEntries[ix].IsLocked = false;
            }
            Client.GlobalData.RedrawState.FocusChanged = true;
            Client.GlobalData.DialogElements.Timestamp = DialogEntries[ix].Extent & 4294967295L;
            // The event forwarder given to DrawElement receives event 1 with the client, then the
            // dialog's short name.
            if (DialogEntries[ix].Target != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
            {
              DialogEntries[ix].Target.SendEvent(1, DialogEntries[ix].ClientData, GlobalContext);
              DialogEntries[ix].Target.ForwardEvent(new __IecString(((IVisualisationIEC)DialogEntries[ix].Dialog).GetName(false, GlobalContext)), GlobalContext);
            }
            vActiveDialog = DialogEntries[ix].Dialog;
            vDialogRect = (VisuRectangle)DialogEntries[ix].Handler.__getDeepCopy(GlobalContext);
            vNewEntry.Payload.Element = DialogEntries[ix].Element;
            vNewEntry.Payload.ElementLink = DialogEntries[ix].Style;
            vNewEntry.Payload.Payload = DialogEntries[ix].Payload;
            vNewEntry.Payload.Dialog = DialogEntries[ix].Dialog;
            vNewEntry.Payload.StateHandler = (VisuRectangle)vDialogRect.__getDeepCopy(GlobalContext);
            vNewEntry.Owner = DialogEntries[ix].Layout;
            // Sequence carries the request's Extent, and Mode carries the slot's Level, which
            // MatchElement compares.
            vNewEntry.Payload.Sequence = DialogEntries[ix].Extent & 4294967295L;
            vNewEntry.Payload.IsEnabled = DialogEntries[ix].IsEnabled;
            vNewEntry.Payload.Mode = DialogEntries[ix].Level & 65535;
            vNewEntry.Payload.Initializer = (VisualElementState)Client.InputData.Animation.__getDeepCopy(GlobalContext);
            // A modal dialog keeps all its position flags for painting and placement. A non-modal
            // dialog keeps only the bits of mask 16711680 in its entry and is placed with flags 0.
            if (DialogEntries[ix].IsEnabled)
            {
              vFlags = DialogEntries[ix].OffsetX & 4294967295L;
              vNewEntry.Payload.Timestamp = DialogEntries[ix].OffsetX & 4294967295L;
              if (((IVisualisationIEC)DialogEntries[ix].Dialog).GetName(false, GlobalContext).Equals("FileOpenSave"))
              {
                HasFileDialogPending = true;
              }
            }
            else
            {
              vNewEntry.Payload.Timestamp = DialogEntries[ix].OffsetX & 16711680L & 4294967295L;
              vFlags = 0L;
            }
            // Bit 1 of Offset marks the new entry. GetUpdateRects invalidates its whole element
            // range while the bit is set, and Paint clears it after a dynamic paint.
            vNewEntry.Payload.Offset = (vNewEntry.Payload.Offset | 1L) & 4294967295L;
            ((IVisualElementIEC)vActiveDialog).SetClientData((IVisuStructClientData)Client, GlobalContext);
            if ((vRestorable = vActiveDialog as RestorableDialog) != null)
            {
              // Balanced by the decrement when ProcessPendingDialogs closes the dialog.
              Client.GlobalData.RestorableCount = (short)(Client.GlobalData.RestorableCount + 1);
            }
            ListEntry vEntryToAdd = vNewEntry;
            ElementTree.Tracker.Add(vEntryToAdd, GlobalContext);
            vNewRect = BuildElementRect(vActiveDialog, vDialogRect, vFlags, Client.IsPending && Client.HasFocus, GlobalContext);
            InsertDialogRect(vActiveDialog, vDialogRect, vNewRect, vFlags, GlobalContext);
            vInstanceGlobalContext.Visuelembase.SetDialogOpen(vActiveDialog, true, true, GlobalContext);
            // Only a modal dialog opened while no source element is active raises
            // DialogListChanged and, with OffsetY bit 2, takes the interface, an update, FocusInit
            // and input capture.
            if (Client.GlobalData.DialogElements.Source == vInstanceGlobalContext.Visuelembase.Constants2.NullObject && vNewEntry.Payload.IsEnabled)
            {
              vInstanceGlobalContext.Visuelembase.Commands.Items.ProcessFlags(Client, vInstanceGlobalContext.Visuelembase.Constants.DialogListChanged, GlobalContext);
              if ((DialogEntries[ix].OffsetY & 2L) != 0L)
              {
                vDialogInterface = GetClientInterface(vActiveDialog, Client, GlobalContext);
                if (vDialogInterface != vInstanceGlobalContext.Visuelembase.Constants2.NullObject)
                {
                  vActiveDialog.SetDialogInterface(vDialogInterface, GlobalContext);
                }
                ((IVisualElementIEC)vActiveDialog).Update(GlobalContext);
                vInstanceGlobalContext.Visuelembase.Commands.Items.ShowPage(Client, vInstanceGlobalContext.Visuelembase.Constants.FocusInit, GlobalContext);
                Client.InputData.IsCaptured = true;
              }
            }
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Translates position flags into window flags by OR-ing into pWindowFlags, so bits already set
    /// there are kept. 4 is always added. Position bits 4096, 8192, 2048, 16384, 1048576, 2097152,
    /// 4194304 and 524288 add 16, 32, 128, 64, 512, 1024, 2048 and 256 in that order. Each result
    /// stays within 32 bits.
    /// </summary>
    public virtual bool MapDialogFlags(LongWrapper pInitialPositionFlags, LongWrapper pWindowFlags, IGlobalContext GlobalContext)
    {
      bool ret = false;
      pWindowFlags.value = (pWindowFlags.value | 4L) & 4294967295L;
      if ((pInitialPositionFlags.value & __ConversionFunctions.INT_TO_UDINT(4096)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 16L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.INT_TO_UDINT(8192)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 32L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.INT_TO_UDINT(2048)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 128L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.INT_TO_UDINT(16384)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 64L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.DWORD_TO_UDINT(1048576L)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 512L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.DWORD_TO_UDINT(2097152L)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 1024L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.DWORD_TO_UDINT(4194304L)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 2048L) & 4294967295L;
      }
      if ((pInitialPositionFlags.value & __ConversionFunctions.DWORD_TO_UDINT(524288L)) != 0L)
      {
        pWindowFlags.value = (pWindowFlags.value | 256L) & 4294967295L;
      }
      return ret;
    }
  }
  #pragma warning restore 1591
}
