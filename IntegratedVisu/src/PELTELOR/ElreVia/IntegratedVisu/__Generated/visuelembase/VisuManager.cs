/*
 * Tracks registered visualizations and each client's position among them, and owns the
 * FrameManager and DialogManager that other code reaches through its getters. Per-client selection
 * goes through the client's GlobalData.by. SetMainVisu resolves a name with FindVisuIndex and
 * moves by to that index, then UpdateClientVisu refreshes MainVisuName, CurrentVisuName and
 * MainChanged. NextMainVisu and LastMainVisu end in the same update. Index lookups fall back to
 * visualization 0 when the index is out of range. The name fields and MainChanged belong to the
 * manager, not to a client, so they reflect whichever client was updated last.
 */
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  //Interface implementation of 'VisuManager'
  public class VisuManager: VisuManagerCore, IVisualisationSelector, IVisuManagerBase
  {
    /// <summary>
    /// Array of 21 entries created in __init; the list operations below go through Visualisations.
    /// </summary>
    public IVisualisationIEC[] VisuArray;
    public VisuList Visualisations;
    public FrameManager Frames;
    public DialogManager Dialogs;
    /// <summary>
    /// Starts true and is set true on every UpdateClientVisu that finds a main visualization; only
    /// SetMainChanged can clear it, and IsMainChanged reads it without changing it.
    /// </summary>
    public bool MainChanged;
    /// <summary>
    /// Qualified name last written by UpdateClientVisu or MoveVisuToFront.
    /// </summary>
    public __IecString MainVisuName;
    /// <summary>
    /// Qualified name of the visualization that GetVisuForClient returned during the last
    /// UpdateClientVisu that found one.
    /// </summary>
    public __IecString CurrentVisuName;

    public VisuManager(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      Reset(false, false, GlobalContext);
}

    /// <summary>
    /// Replaces every collection and manager, so a reset drops registered visualizations, frames
    /// and dialogs and puts fresh strings in both names.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      int[] visuArray_bounds = new int[]{21};
      VisuArray = __ArrayCopy.__CREATE_21(visuArray_bounds, GlobalContext);
      Visualisations = new VisuList(GlobalContext);
      Frames = new FrameManager(GlobalContext);
      Dialogs = new DialogManager(GlobalContext);
      MainChanged = true;
      MainVisuName = new __IecString();
      CurrentVisuName = new __IecString();
}

    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      VisuManager newObject = new VisuManager(GlobalContext);
      newObject.__MOVE(this, GlobalContext);
      return newObject;
}

    /// <summary>
    /// The list and the sub-managers are set to the source's __getDeepCopy results, while the names
    /// are moved into this object's existing strings.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      VisuManager p_obj = (VisuManager)obj;
      __ArrayCopy.__MOVE(p_obj.VisuArray, VisuArray, GlobalContext);
      Visualisations = (VisuList)p_obj.Visualisations.__getDeepCopy(GlobalContext);
      Frames = (FrameManager)p_obj.Frames.__getDeepCopy(GlobalContext);
      Dialogs = (DialogManager)p_obj.Dialogs.__getDeepCopy(GlobalContext);
      MainChanged = p_obj.MainChanged;
      MainVisuName.__MOVE(p_obj.MainVisuName);
      CurrentVisuName.__MOVE(p_obj.CurrentVisuName);
}

    /// <summary>
    /// Flags are ignored; every reset runs __init.
    /// </summary>
    public virtual void Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      __init(GlobalContext);
}

    /// <summary>
    /// Hands every visualization to collector.fk in chunks of at most 20 through one reused buffer,
    /// and advances startIndex by the number copied. With 45 visualizations the calls carry 20, 20
    /// and 5 items, and the loop stops when CopyVisuRange returns 0. After a short chunk, buffer
    /// slots past the count still hold items from the previous chunk, so only the first copied
    /// entries are current. An empty list never calls fk.
    /// </summary>
    public virtual void ForEachVisu(IVisuCollector collector, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      IVisualisationIEC[]visuBuffer = __ArrayCopy.__CREATE_21(new int[]{20}, GlobalContext);
      short startIndex = 0;
      short copied = 0;
      short chunkSize = 20;
      do
      {
        copied = CopyVisuRange(visuBuffer, chunkSize, startIndex, GlobalContext);
        if (copied > 0) {
          collector.fk(visuBuffer, copied, GlobalContext);
          startIndex = (short)(startIndex + copied);
        }
      }
      while (!(copied <= 0));
}

    /// <summary>
    /// Returns a new string filled from CurrentVisuName, not the field itself.
    /// </summary>
    public virtual __IecString CopyCurrentVisuName(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  __IecString RESULT = new __IecString();
      __IecString nameCopy = new __IecString();
      nameCopy.__MOVE(CurrentVisuName);
      RESULT.__MOVE(nameCopy);
return RESULT;
}

    public virtual short NextMainVisu(IVisuStructClientData clientData, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      // Steps the client's position with by.MoveNext, then refreshes the shared names; the result
      // is always 0.
      short RESULT = 0;      ((ClientData2)clientData).GlobalData.by.MoveNext(GlobalContext);
      UpdateClientVisu((ClientData2)clientData, GlobalContext);
return RESULT;
}

    /// <summary>
    /// This always returns 0, even when SetMainVisu fails for an unknown name. A client is selected
    /// when clientMask and client.GlobalData.ahn share a bit, so mask 5 selects ahn values 1 and 4.
    /// </summary>
    public virtual short SetMainVisuForClients(short clientMask, __IecString visuName, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      visuName = visuName.__getDeepCopy();
  short RESULT = 0;
      short iteration = 0;
      ClientData2 client = null;

      iteration = ((IClientManager)p.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext);
      ((IClientManager)p.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
      client = (ClientData2)((IClientManager)p.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
      while (!(client == p.Visuelembase.Constants2.NullObject))
      {
        if ((__ConversionFunctions.INT_TO_DWORD(clientMask) & __ConversionFunctions.INT_TO_DWORD(client.GlobalData.ahn)) != 0)
        {
          SetMainVisu(client, visuName.GetString(), GlobalContext);
        }
        client = (ClientData2)((IClientManager)p.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
      }

      ((IClientManager)p.Visuelembase.Commands.ClientManager).RestoreIteration(iteration, GlobalContext);
return RESULT;
}

    /// <summary>
    /// Resolves the index from by.edr through GetVisuByIndex, so an out-of-range value yields
    /// visualization 0.
    /// </summary>
    public virtual IVisualisationIEC GetVisuForClient(ClientData2 clientData, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IVisualisationIEC RESULT = null;
      short visuIndex = 0;

      visuIndex = clientData.GlobalData.by.edr(GlobalContext);
      RESULT = GetVisuByIndex(clientData, visuIndex, GlobalContext);
return RESULT;
}

    public virtual IInternCommandManagerBase GetInternCommandManagerBase(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IInternCommandManagerBase RESULT = null;

      RESULT = p.Visuelembase.Dkk.dkn;
return RESULT;
}

    /// <summary>
    /// Always false; the flag is ignored.
    /// </summary>
    public virtual bool IsPaused(bool inCopyCode, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  bool RESULT = false;
return RESULT;
}

    /// <summary>
    /// Copies visualizations from startIndex onward into target from slot 0, at most maxCount of
    /// them. With 45 visualizations, startIndex 40 and maxCount 20, it fills slots 0 to 4 and
    /// returns 5. A startIndex at or past the count returns 0, and so does a NullObject target or a
    /// maxCount of 0.
    /// </summary>
    public virtual short CopyVisuRange(IVisualisationIEC[] target, short maxCount, short startIndex, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      int visuIndex = 0;

      if (target == p.Visuelembase.Constants2.NullObject || maxCount == 0)
      {
        RESULT = 0;
        return RESULT;
      }
      
      visuIndex = startIndex;
      while (visuIndex <= Visualisations.czq(GlobalContext) - 1)
      {
        if (visuIndex - startIndex < maxCount)
        {
          target[(int)(visuIndex - startIndex)] = Visualisations.GetVisualization(visuIndex, GlobalContext);
          RESULT = (short)(RESULT + 1);
          visuIndex++;
          continue;
        }
        break;
      }

return RESULT;
}

    /// <summary>
    /// Starts from Cu.aah and switches to Cu.aai only when czd reports ErrorCode0, in which case a
    /// redraw is requested.
    /// </summary>
    public virtual short UnregisterVisu(IVisualisationIEC visu, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;

      RESULT = p.Visuelembase.Cu.aah;
      if (Visualisations.czd(visu, GlobalContext) == p.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
      {
        RESULT = p.Visuelembase.Cu.aai;
        RequestRedraw(GlobalContext);
      }

return RESULT;
}

    /// <summary>
    /// Rereads the client's main visualization from by.GetCurrent. If one is found, it clears the
    /// client's chart buffers, records that visualization's qualified name and sets MainChanged.
    /// CurrentVisuName changes only when GetVisuForClient also yields a visualization.
    /// </summary>
    public virtual void UpdateClientVisu(ClientData2 clientData, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;

      IVisualisationIEC currentVisu = null;
  IVisualisationIEC mainVisu = null;

      mainVisu = GetVisuByIndex(clientData, clientData.GlobalData.by.GetCurrent(GlobalContext), GlobalContext);
      if (mainVisu != p.Visuelembase.Constants2.NullObject)
      {
        clientData.GlobalData.ChartMath.ClearBuffers(GlobalContext);

        MainVisuName.__MOVE(mainVisu.GetName(true, GlobalContext));
        MainChanged = true;

        currentVisu = GetVisuForClient(clientData, GlobalContext);
        if (currentVisu != p.Visuelembase.Constants2.NullObject)
        {
          CurrentVisuName.__MOVE(currentVisu.GetName(true, GlobalContext));
        }
      }
}

    /// <summary>
    /// Adds a visualization through cze; ErrorCode0 gives Cu.aai plus a redraw request, and any
    /// other code gives Cu.aag.
    /// </summary>
    public virtual short RegisterVisu(IVisualisationIEC visu, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;

      if (Visualisations.cze(visu, GlobalContext) == p.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
      {
        RESULT = p.Visuelembase.Cu.aai;
        RequestRedraw(GlobalContext);
      }
      else {
        RESULT = p.Visuelembase.Cu.aag;
      }

return RESULT;
}

    /// <summary>
    /// An exact match of a qualified name returns at once. Otherwise the first entry whose
    /// unqualified name matches hhg of the search name is used, and -1 means neither kind matched.
    /// If entry 1 matches only by short name and entry 3 matches by qualified name, the result is
    /// 3.
    /// </summary>
    public virtual short FindVisuIndex(__IecString visuName, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      visuName = visuName.__getDeepCopy();
  short RESULT = 0;
      short visuIndex = 0;
      IVisualisationIEC visu = null;
      __IecString qualifiedName = new __IecString(255);
      __IecString shortName = new __IecString(255);
      __IecString searchedShortName = new __IecString(255);
      short shortNameMatch = (short)(-1);

      visuIndex = 0;
      while (visuIndex <= __ConversionFunctions.DINT_TO_INT(Visualisations.czq(GlobalContext)) - 1)
      {
        visu = Visualisations.GetVisualization(visuIndex, GlobalContext);
        qualifiedName.__MOVE(visu.GetName(true, GlobalContext));
        if (p.Visuelembase.gpg(qualifiedName, visuName, GlobalContext) == 0)
        {
          RESULT = visuIndex;
          return RESULT;
        }

        // Only the first short-name hit is kept; once one is found, short names are no longer
        // compared.
        if (shortNameMatch == -1)
        {
          searchedShortName.__MOVE(p.Visuelembase.hhg(visuName, GlobalContext));
          shortName.__MOVE(visu.GetName(false, GlobalContext));
          if (p.Visuelembase.gpg(shortName, searchedShortName, GlobalContext) == 0)
          {
            shortNameMatch = visuIndex;
          }
        }

        visuIndex = (short)(visuIndex + 1);
      }

      RESULT = shortNameMatch;
return RESULT;
}

    public virtual ElementCommand GetDialogs(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  ElementCommand RESULT = null;
      RESULT = Dialogs;
return RESULT;
}

    /// <summary>
    /// Copies up to maxCount visualizations from the start of the list. RESULT is both the count
    /// and the next slot, so with 5 visualizations and maxCount 3 it fills slots 0 to 2 and returns
    /// 3. A negative maxCount stops at once with 0.
    /// </summary>
    public virtual short CopyVisuList(IVisualisationIEC[] target, short maxCount, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      int visuIndex = 0;

      if (target == p.Visuelembase.Constants2.NullObject || maxCount == 0)
      {
        RESULT = 0;
        return RESULT;
      }
      
      visuIndex = 0;
      while (visuIndex <= Visualisations.czq(GlobalContext) - 1)
      {
        if (RESULT >= maxCount)
        {
          break;
        }
        
        target[(int)RESULT] = Visualisations.GetVisualization(visuIndex, GlobalContext);
        RESULT = (short)(RESULT + 1);
        visuIndex++;
      }

return RESULT;
}

    /// <summary>
    /// Returns true when the visualization is in the list, including when it already sits at
    /// position 0 and czg is not called. MainVisuName takes its qualified name for any visu other
    /// than NullObject, even one not in the list.
    /// </summary>
    public virtual bool MoveVisuToFront(IVisualisationIEC visu, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  bool RESULT = false;
      int visuIndex = 0;

      if (visu != p.Visuelembase.Constants2.NullObject)
      {
        visuIndex = Visualisations.czf(visu, GlobalContext);
        if (!(visuIndex < 0))
        {
          if (visuIndex != 0)
          {
            Visualisations.czg(0, visuIndex, GlobalContext);
          }
          RESULT = true;
        }

        MainVisuName.__MOVE(visu.GetName(true, GlobalContext));
      }

return RESULT;
}

    /// <summary>
    /// RegisterVisu and UnregisterVisu call this only after their list change reports ErrorCode0.
    /// </summary>
    public virtual void RequestRedraw(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
      p.Visuelembase.Dkk.fnc.fnk(true, GlobalContext);
}

    /// <summary>
    /// Resolves the index from by.edu and falls back to entry 0 when it is out of range.
    /// </summary>
    public virtual IVisualisationIEC GetCurrentVisu(ClientData2 clientData, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IVisualisationIEC RESULT = null;
      short visuIndex = 0;

      visuIndex = clientData.GlobalData.by.edu(GlobalContext);
      //Visu wird beim ersten Mal festgelegt
      if (clientData.GlobalData.beg == -1 && clientData.GlobalData.ahn == 4)
      {
        clientData.GlobalData.beg = visuIndex;
      }
      RESULT = GetVisuByIndex(clientData, visuIndex, GlobalContext);
return RESULT;
}

    /// <summary>
    /// Returns 0 when the name resolves, including when the client is already on that index, and -1
    /// when FindVisuIndex finds nothing, in which case the client is left unchanged.
    /// </summary>
    public virtual short SetMainVisu(IVisuStructClientData clientData, string visuName, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      short visuIndex = 0;

      visuIndex = FindVisuIndex(new __IecString(visuName), GlobalContext);
      if (visuIndex != -1)
      {
        // by is moved only when the index differs, and UpdateClientVisu runs between dcs and edy,
        // so the names are refreshed from the new position.
        if (visuIndex != ((ClientData2)clientData).GlobalData.by.GetCurrent(GlobalContext))
        {
          ((ClientData2)clientData).GlobalData.by.dcs(visuIndex, GlobalContext);
          UpdateClientVisu((ClientData2)clientData, GlobalContext);
          ((ClientData2)clientData).GlobalData.by.edy(GlobalContext);
        }
        //Initalisierung beim ersten Mal
        if (((ClientData2)clientData).GlobalData.beg == -1)
        {
          ((ClientData2)clientData).GlobalData.beg = visuIndex;
        }
      }
      else {
        RESULT = -1;
      }

return RESULT;
}

    public virtual IFrameManagerBase GetFrameManagerBase(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IFrameManagerBase RESULT = null;
      RESULT = Frames;
return RESULT;
}

    public virtual IDialogManagerBase GetDialogManagerBase(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IDialogManagerBase RESULT = null;
      RESULT = GetDialogs(GlobalContext);
return RESULT;
}

    /// <summary>
    /// Count from czq, narrowed to short through DINT_TO_INT.
    /// </summary>
    public virtual short GetVisuCount(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;
      RESULT = __ConversionFunctions.DINT_TO_INT(Visualisations.czq(GlobalContext));
return RESULT;
}

    public virtual bool IsMainChanged(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  bool RESULT = false;
      bool changed = false;
      changed = MainChanged;
      RESULT = changed;
return RESULT;
}

    public virtual IFrameController GetFrameManager(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IFrameController RESULT = null;
      RESULT = Frames;
return RESULT;
}

    public virtual void NoOperation(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
}

    /// <summary>
    /// Mirrors NextMainVisu with by.edv as the step and always returns 0.
    /// </summary>
    public virtual short LastMainVisu(IVisuStructClientData clientData, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  short RESULT = 0;      ((ClientData2)clientData).GlobalData.by.edv(GlobalContext);
      UpdateClientVisu((ClientData2)clientData, GlobalContext);
return RESULT;
}

    /// <summary>
    /// Any index below 0, or at or above the count, yields entry 0; with 4 visualizations index 7
    /// returns entry 0 and index 2 returns entry 2.
    /// </summary>
    public virtual IVisualisationIEC GetVisuByIndex(ClientData2 clientData, short index, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  IVisualisationIEC RESULT = null;
      if (index < 0 || index >= Visualisations.czq(GlobalContext))
      {
        RESULT = Visualisations.GetVisualization(0, GlobalContext);
        return RESULT;
      }
      
      RESULT = Visualisations.GetVisualization(index, GlobalContext);
return RESULT;
}

    /// <summary>
    /// Stores the flag and always returns false.
    /// </summary>
    public virtual bool SetMainChanged(bool changed, IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  bool RESULT = false;
      MainChanged = changed;
return RESULT;
}

    /// <summary>
    /// Returns a new string filled from MainVisuName, not the field itself.
    /// </summary>
    public virtual __IecString CopyMainVisuName(IGlobalContext GlobalContext) 
{ 
      __GlobalContext p = (__GlobalContext)GlobalContext;
  __IecString RESULT = new __IecString();
      __IecString nameCopy = new __IecString();
      nameCopy.__MOVE(MainVisuName);
      RESULT.__MOVE(nameCopy);
return RESULT;
}

  }
}
