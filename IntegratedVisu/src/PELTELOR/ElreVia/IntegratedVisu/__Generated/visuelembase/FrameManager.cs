/*
 * Keeps a registry of named frame elements and lets callers look them up by path, read how many
 * visualizations each holds, and switch the visualization index shown for one client or for every
 * client picked by a bit mask. FindElement is the one linear lookup behind every name-based query.
 * CheckVisuIndex adds range checks on top of it, so the switch methods touch a client only after
 * both the frame and the index have passed. Results are short codes from ResultCodes2, except the
 * name-based count and index getters, which return -1 for a missing frame. ElementList is the
 * state these methods search and change, and __init builds it together with FrameElements.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  //Interface implementation of 'FrameManager'
  public class FrameManager: IFrameController, IFrameManagerBase
  {
    /// <summary>
    /// Holds 21 FrameEntry objects created in __init; the bound 21 sets both the array size and the
    /// fill loop.
    /// </summary>
    public FrameEntry[] FrameElements;
    /// <summary>
    /// Ordered list of registered frames; positions in it are the frameIndex values that
    /// FindElement reports and that ApplyVisuIndex reads back.
    /// </summary>
    public FrameElementList ElementList;

    /// <summary>
    /// Construction runs Reset, which calls __init, so a new instance already has its array and a
    /// fresh element list.
    /// </summary>
    public FrameManager(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      Reset(false, false, GlobalContext);
}

    /// <summary>
    /// Rebuilds all state, so any element registered before is dropped when ElementList is replaced
    /// by a new instance.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      int elementIndex;
      int[] frameElements_bounds = new int[]{21};
      FrameElements = __ArrayCopy.__CREATE_22(frameElements_bounds, GlobalContext);
      elementIndex = 0;
      while (elementIndex < 21)
      {
        FrameElements[elementIndex] = new FrameEntry(GlobalContext);
        elementIndex++;
      }

      ElementList = new FrameElementList(GlobalContext);
}

    /// <summary>
    /// Builds a new instance, which first runs its own __init, then overwrites its state from this
    /// one through __MOVE.
    /// </summary>
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      FrameManager newObject = new FrameManager(GlobalContext);
      newObject.__MOVE(this, GlobalContext);
      return newObject;
}

    /// <summary>
    /// Array entries go through __ArrayCopy.__MOVE into the existing array, while ElementList is
    /// set to the source list's __getDeepCopy result instead of the source's list object.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      FrameManager p_obj = (FrameManager)obj;
      __ArrayCopy.__MOVE(p_obj.FrameElements, FrameElements, GlobalContext);
      ElementList = (FrameElementList)p_obj.ElementList.__getDeepCopy(GlobalContext);
}

    /// <summary>
    /// Both flags are ignored; every reset is a full reinitialisation through __init.
    /// </summary>
    public virtual void Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      __init(GlobalContext);
}

    /// <summary>
    /// Returns the number of visualizations in the named frame, or -1 when no registered path
    /// matches.
    /// </summary>
    public virtual short GetVisuCountByName(__IecString frameName, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      frameName = frameName.__getDeepCopy();
  short RESULT = 0;
      FrameEntry frame = null;
      ShortWrapper frameIndex = new ShortWrapper((short)0);

      FrameEntry found = FindElement(frameName, frameIndex, GlobalContext);
      frame = found;
      if (frame == p.Visuelembase.Constants2.NullObject)
      {
        RESULT = -1;
        return RESULT;
      }
      
      RESULT = frame.Frame.__getVisualizationCount(GlobalContext);
return RESULT;
}

    /// <summary>
    /// Always reports false; the flag is ignored.
    /// </summary>
    public virtual bool IsBusy(bool inCopyCode, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  bool RESULT = false;
return RESULT;
}

    /// <summary>
    /// Validates a frame name and a visualization index, and passes the frame's list position back
    /// through frameIndex even when the index check fails. For a frame with 3 visualizations,
    /// visuIndex 3 or -1 gives IndexOutOfRange and 0 to 2 give Success. A missing frame leaves
    /// frameIndex at -1, because FindElement sets that first.
    /// </summary>
    public virtual short CheckVisuIndex(__IecString frameName, short visuIndex, ShortWrapper frameIndex, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      short visuCount = 0;
      FrameEntry frame = null;

      frame = FindElement(frameName, frameIndex, GlobalContext);
      if (frame == p.Visuelembase.Constants2.NullObject)
      {
        RESULT = p.Visuelembase.ResultCodes2.NotFound;
        return RESULT;
      }
      
      visuCount = frame.Frame.__getVisualizationCount(GlobalContext);
      if (visuIndex < 0 || visuIndex >= visuCount)
      {
        RESULT = p.Visuelembase.ResultCodes2.IndexOutOfRange;
        return RESULT;
      }
      
      RESULT = p.Visuelembase.ResultCodes2.Success;
return RESULT;
}

    /// <summary>
    /// Checks the frame and index once, then walks all clients and applies the index to each one
    /// whose ahn shares a bit with clientMask; mask 6 selects ahn 2 and 4 but not 1.
    /// </summary>
    public virtual short SetVisuIndexForClients(short clientMask, __IecString frameName, short visuIndex, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      frameName = frameName.__getDeepCopy();
  short RESULT = 0;
      short iteration = 0;
      ClientData2 client = null;
      short frameIndex = 0;

      ShortWrapper frameIndexWrapper = new ShortWrapper((short)0);
      short checkResult = CheckVisuIndex(frameName, visuIndex, frameIndexWrapper, GlobalContext);
      frameIndex = frameIndexWrapper.value;
      RESULT = checkResult;
      // Any failure from the check ends the call before a client is visited, so no client is
      // changed.
      if (RESULT != p.Visuelembase.ResultCodes2.Success)
      {
        return RESULT;
      }
      
      // The value from SaveIteration is passed back to RestoreIteration after the loop, so the
      // BeginIteration and GetNextClient walk is bracketed by it.
      iteration = ((IClientManager)p.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext);
      ((IClientManager)p.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
      client = (ClientData2)((IClientManager)p.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
      while (!(client == p.Visuelembase.Constants2.NullObject))
      {
        if ((__ConversionFunctions.INT_TO_DWORD(clientMask) & __ConversionFunctions.INT_TO_DWORD(client.GlobalData.ahn)) != 0)
        {
          ApplyVisuIndex(client, frameIndex, visuIndex, GlobalContext);
        }
        client = (ClientData2)((IClientManager)p.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
      }

      ((IClientManager)p.Visuelembase.Commands.ClientManager).RestoreIteration(iteration, GlobalContext);
// The result is the Success from CheckVisuIndex; the value ApplyVisuIndex returns for each client
// does not change it.
return RESULT;
}

    /// <summary>
    /// Follows the same check-then-apply flow as SetVisuIndexForClients but for one client; a
    /// NullObject client returns NullClient before any lookup.
    /// </summary>
    public virtual short SwitchToVisu(string frameName, IVisuStructClientData clientData, short visuIndex, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      short frameIndex = 0;
      if ((ClientData2)clientData == p.Visuelembase.Constants2.NullObject)
      {
        RESULT = p.Visuelembase.ResultCodes2.NullClient;
        return RESULT;
      }
      
      ShortWrapper frameIndexWrapper = new ShortWrapper((short)0);
      short checkResult = CheckVisuIndex(new __IecString(255, frameName), visuIndex, frameIndexWrapper, GlobalContext);
      frameIndex = frameIndexWrapper.value;
      RESULT = checkResult;
      if (RESULT != p.Visuelembase.ResultCodes2.Success)
      {
        return RESULT;
      }
      
      ApplyVisuIndex((ClientData2)clientData, frameIndex, visuIndex, GlobalContext);
return RESULT;
}

    /// <summary>
    /// Returns one visualization's name, qualified or not, or a fixed message from __GlobalContext
    /// when the frame is missing or the index is out of range; both failures come back as an
    /// ordinary string, not a code.
    /// </summary>
    public virtual __IecString GetVisuName(__IecString frameName, short visuIndex, bool qualified, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      frameName = frameName.__getDeepCopy();
  __IecString RESULT = new __IecString();
      IVisualisationIEC visu = null;
      FrameEntry frame = null;

      ShortWrapper frameIndex = new ShortWrapper((short)0);
      FrameEntry found = FindElement(frameName, frameIndex, GlobalContext);
      frame = found;
      if (frame == p.Visuelembase.Constants2.NullObject)
      {
        RESULT.__MOVE(__GlobalContext.FrameNotFoundMessage);
        return RESULT;
      }
      
      if (visuIndex < 0 || visuIndex >= frame.Frame.__getVisualizationCount(GlobalContext))
      {
        RESULT.__MOVE(__GlobalContext.InvalidIndexMessage);
        return RESULT;
      }

      visu = frame.Frame.GetVisualization(visuIndex, GlobalContext);
      RESULT.__MOVE(visu.GetName(qualified, GlobalContext));
return RESULT;
}

    /// <summary>
    /// Copies up to maxCount element paths into target from slot 0 and returns how many were
    /// written; with 5 elements and maxCount 3 it fills slots 0 to 2 and returns 3. A NullObject
    /// target or a maxCount of 0 returns 0. A negative maxCount also returns 0, because index 0
    /// already meets it.
    /// </summary>
    public virtual short CopyElementNames(__IecString[] target, short maxCount, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      int elementIndex = 0;
      FrameEntry element = null;

      if (target == p.Visuelembase.Constants2.NullObject || maxCount == 0)
      {
        RESULT = 0;
        return RESULT;
      }
      
      elementIndex = 0;
      while (elementIndex <= ElementList.GetCount(GlobalContext) - 1)
      {
        if (elementIndex >= maxCount)
        {
          break;
        }
        
        element = ElementList.GetAt(elementIndex, GlobalContext);
        // RESULT and elementIndex advance together, so RESULT also serves as the next target slot.
        target[(int)RESULT].__MOVE(element.Path);
        RESULT = (short)(RESULT + 1);
        elementIndex = elementIndex + 1;
      }

return RESULT;
}

    public virtual short GetElementCount(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      RESULT = __ConversionFunctions.DINT_TO_INT(ElementList.GetCount(GlobalContext));
return RESULT;
}

    /// <summary>
    /// Linear search by path with CompareIecStrings that returns the first match and its position
    /// through elementIndex; with no match the result stays null and elementIndex.value stays -1.
    /// </summary>
    public virtual FrameEntry FindElement(__IecString elementName, ShortWrapper elementIndex, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  FrameEntry RESULT = null;
      int index = 0;
      FrameEntry element = null;

      elementIndex.value = -1;
      index = 0;
      while (index <= ElementList.GetCount(GlobalContext) - 1)
      {
        element = ElementList.GetAt(index, GlobalContext);
        if (p.Visuelembase.CompareIecStrings(element.Path, elementName, GlobalContext) == 0)
        {
          elementIndex.value = __ConversionFunctions.DINT_TO_INT(index);
          RESULT = element;
          return RESULT;
        }

        index = index + 1;
      }

return RESULT;
}

    /// <summary>
    /// Applies visuIndex to a client through the frame at frameIndex and maps the frame's boolean
    /// answer to Success or IndexOutOfRange. frameIndex is not range-checked here, so callers pass
    /// one that came from FindElement or CheckVisuIndex.
    /// </summary>
    public virtual short ApplyVisuIndex(ClientData2 client, short frameIndex, short visuIndex, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      FrameEntry frame = null;

      frame = ElementList.GetAt(frameIndex, GlobalContext);
      if (((IFrameElementBase)frame.Frame).SetVisuIndex((IVisuStructClientData)client, visuIndex, GlobalContext))
      {
        RESULT = p.Visuelembase.ResultCodes2.Success;
      }
      else
      {
        RESULT = p.Visuelembase.ResultCodes2.IndexOutOfRange;
      }

return RESULT;
}

    public virtual short AddElement(__IecString elementName, IFrameElement element, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      elementName = elementName.__getDeepCopy();
  short RESULT = 0;
      // EmptyName is returned both for a name dki rejects and for an element equal to
      // p.Visuelembase.Constants2.NullObject.
      if (p.Stringutils.IsTextEmpty(elementName.value, GlobalContext) || element == p.Visuelembase.Constants2.NullObject)
      {
        RESULT = p.Visuelembase.ResultCodes2.EmptyName;
        return RESULT;
      }
      
      // ErrorCode0 from ElementList.Add gives Success; any other code becomes NotRegistered.
      if (ElementList.Add(elementName, element, GlobalContext) == p.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
      {
        RESULT = p.Visuelembase.ResultCodes2.Success;
      }
      else
      {
        RESULT = p.Visuelembase.ResultCodes2.NotRegistered;
      }

return RESULT;
}

    public virtual void NoOperationFrame(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
}

    /// <summary>
    /// Removes the entry whose path IndexOfPath finds and reports NotFound for a negative index; an
    /// empty name returns EmptyName before any search.
    /// </summary>
    public virtual short RemoveElement(__IecString elementName, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      elementName = elementName.__getDeepCopy();
  short RESULT = 0;
      int elementIndex = 0;

      if (p.Stringutils.IsTextEmpty(elementName.value, GlobalContext))
      {
        RESULT = p.Visuelembase.ResultCodes2.EmptyName;
        return RESULT;
      }
      
      elementIndex = ElementList.IndexOfPath(elementName, GlobalContext);
      if (!(elementIndex < 0))
      {
        ElementList.RemoveAt(elementIndex, GlobalContext);
        RESULT = p.Visuelembase.ResultCodes2.Success;
      }
      else
      {
        RESULT = p.Visuelembase.ResultCodes2.NotFound;
      }

return RESULT;
}

    /// <summary>
    /// Returns the client's current index in the named frame as the frame reports it, or -1 when
    /// the frame is not registered.
    /// </summary>
    public virtual short GetClientVisuIndex(__IecString frameName, ClientData2 clientData, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      frameName = frameName.__getDeepCopy();
  short RESULT = 0;
      FrameEntry frame = null;

      ShortWrapper frameIndex = new ShortWrapper((short)0);
      FrameEntry found = FindElement(frameName, frameIndex, GlobalContext);
      frame = found;
      if (frame == p.Visuelembase.Constants2.NullObject)
      {
        RESULT = -1;
        return RESULT;
      }
      
      RESULT = frame.Frame.GetVisuIndex((IVisuStructClientData)clientData, GlobalContext);
return RESULT;
}

  }
}
