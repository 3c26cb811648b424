/*
 * Keeps a list of named frame elements, answers queries about them and sets which visualisation a
 * client shows in a frame. Elements is the list that lookups use: FindElementByName walks it
 * comparing paths, FindElementByIndex reads by position, and AddElement and RemoveElement change
 * it; ElementSlots is a fixed array of 21 FrameEntry objects set up by __init and copied by
 * __MOVE. Several public methods resolve an element by name, check the client and the
 * visualisation index through CheckVisualizationIndex, and then call SetClientVisuIndex, which
 * forwards to the element's Frame. Results are VisuResultCodes values, -1, or message texts from
 * __GlobalContext.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
    public class VisuFrameManager : IFrameHandler, IFrameManager, IFrameManagerBase
    {
        
        public FrameEntry[] ElementSlots;
        
        /// <summary>
        /// Positions in this list are the element indices that FindElementByName reports through
        /// foundIndex and that SetClientVisuIndex receives.
        /// </summary>
        public FrameElementList Elements;
        
        public VisuFrameManager(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Allocates ElementSlots through __ArrayCopy.__CREATE_22 with length 21 and fills each of
        /// the 21 positions with a new FrameEntry, then creates a new FrameElementList, so a Reset
        /// replaces any list of added elements.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            VisuFrameManager __thisVar = ((VisuFrameManager)(this));
            int __varCount0;
            int[] __vlaDims0 = new int[1] {21};
            __thisVar.ElementSlots = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_22(__vlaDims0, ((IGlobalContext)(GlobalContext)));
            __varCount0 = 0;
            for (; (__varCount0 < 21); __varCount0 = (__varCount0 + 1))
            {
                this.ElementSlots[__varCount0] = new FrameEntry(GlobalContext);
            }
            this.Elements = new FrameElementList(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            VisuFrameManager tmp0 = ((VisuFrameManager)(new VisuFrameManager(((IGlobalContext)(GlobalContext)))));
            tmp0.__MOVE(this, GlobalContext);
            return tmp0;
        }
        
        /// <summary>
        /// ElementSlots is filled through __ArrayCopy.__MOVE from the source array into this
        /// object's existing array, while Elements is replaced by the source list's __getDeepCopy.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            VisuFrameManager __obj = ((VisuFrameManager)(obj));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__obj.ElementSlots, this.ElementSlots, ((IGlobalContext)(GlobalContext)));
            this.Elements = (FrameElementList)__obj.Elements.__getDeepCopy(GlobalContext);
        }
        
        /// <summary>
        /// initRetains and inCopyCode are not read; every Reset rebuilds both fields through
        /// __init.
        /// </summary>
        public virtual void Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }
        
        /// <summary>
        /// Returns -1 when no element has the given path, otherwise the Frame's visualisation
        /// count; the position found by FindElementByName is not used.
        /// </summary>
        public virtual short GetVisualizationCount(__IecString elementName, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            elementName = ((__IecString)(elementName.__getDeepCopy()));
            short result = ((short)(0));
            FrameEntry entry = ((FrameEntry)(null));
            ShortWrapper foundIndex = ((ShortWrapper)(new ShortWrapper(((short)(0)))));
            FrameEntry tmp0 = this.FindElementByName(elementName, foundIndex, ((IGlobalContext)(GlobalContext)));
            entry = ((FrameEntry)(tmp0));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(-1));
                return result;
            }
            else
            {
                result = ((short)((0 + entry.Frame.__getVisualizationCount(((IGlobalContext)(GlobalContext))))));
                return result;
            }
        }
        
        /// <summary>
        /// inCopyCode is not read; the method returns false.
        /// </summary>
        public virtual bool IsActive(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// The result is a new __IecString filled by __MOVE, either from EmptyText when the lookup
        /// yields Constants2.NullObject or from the entry's Path, so the caller does not receive
        /// the entry's own Path object.
        /// </summary>
        public virtual __IecString GetFrameName(short index, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            __IecString result = ((__IecString)(new __IecString()));
            FrameEntry entry = ((FrameEntry)(null));
            entry = ((FrameEntry)(this.FindElementByIndex(index, GlobalContext)));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result.__MOVE(__GlobalContext.EmptyText);
                return result;
            }
            else
            {
                result.__MOVE(entry.Path);
                return result;
            }
        }
        
        /// <summary>
        /// Three outcomes: NotFound when the path is unknown, InvalidIndex when visuIndex is
        /// outside 0 to count-1, Success otherwise. For a frame with 3 visualisations, indices 0, 1
        /// and 2 pass while 3 or -1 give InvalidIndex. elementIndex receives the position found by
        /// FindElementByName, or -1 when the path is unknown.
        /// </summary>
        public virtual short CheckVisualizationIndex(__IecString elementName, short visuIndex, ShortWrapper elementIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short result = ((short)(0));
            short visuCount = ((short)(0));
            FrameEntry entry = ((FrameEntry)(null));
            entry = ((FrameEntry)(this.FindElementByName(elementName, elementIndex, GlobalContext)));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(__globalContext.Visuelembase.VisuResultCodes.NotFound));
                return result;
            }
            else
            {
                visuCount = ((short)(entry.Frame.__getVisualizationCount(((IGlobalContext)(GlobalContext)))));
                if (((visuIndex < 0) 
                            | (visuIndex >= visuCount)))
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidIndex));
                    return result;
                }
                else
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.Success));
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Validates the name and index once, then applies visuIndex to every client whose
        /// GlobalData.ahn shares at least one bit with clientMask; for example, mask 5 and ahn 4
        /// share bit 2 and that client is updated, while ahn 2 shares none and is skipped. Results
        /// of the single SetClientVisuIndex calls are discarded, so Success is returned once the
        /// check passes.
        /// </summary>
        public virtual short RefreshClientsByMask(short clientMask, __IecString elementName, short visuIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            elementName = ((__IecString)(elementName.__getDeepCopy()));
            short result = ((short)(0));
            short savedIteration = ((short)(0));
            ClientData2 client = ((ClientData2)(null));
            short elementIndex = ((short)(0));
            ShortWrapper elementIndexWrapper = ((ShortWrapper)(new ShortWrapper(((short)(0)))));
            short tmp0 = this.CheckVisualizationIndex(elementName, visuIndex, elementIndexWrapper, GlobalContext);
            elementIndex = ((short)(elementIndexWrapper.value));
            result = ((short)(tmp0));
            if ((result != __globalContext.Visuelembase.VisuResultCodes.Success))
            {
                return result;
            }
            else
            {
                // The walk is wrapped in SaveIteration and RestoreIteration, so the iteration
                // state saved before BeginIteration is put back afterwards; the loop ends when
                // GetNextClient returns Constants2.NullObject.
                savedIteration = ((short)(__globalContext.Visuelembase.Commands.ClientManager.SaveIteration(((IGlobalContext)(GlobalContext)))));
                __globalContext.Visuelembase.Commands.ClientManager.BeginIteration(((IGlobalContext)(GlobalContext)));
                client = ((ClientData2)(__globalContext.Visuelembase.Commands.ClientManager.GetNextClient(((IGlobalContext)(GlobalContext)))));
                for (; (client != __globalContext.Visuelembase.Constants2.NullObject); )
                {
                    // Both operands go through INT_TO_DWORD and the test is a bitwise AND against
                    // zero, so a clientMask of 0 matches no client.
                    if ((((uint)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(clientMask)) 
                                & PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(client.GlobalData.ahn)) 
                                != 0))
                    {
                        _ = this.SetClientVisuIndex(client, elementIndex, visuIndex, false, false, GlobalContext);
                    }
                    client = ((ClientData2)(__globalContext.Visuelembase.Commands.ClientManager.GetNextClient(((IGlobalContext)(GlobalContext)))));
                }
                __globalContext.Visuelembase.Commands.ClientManager.RestoreIteration(savedIteration, ((IGlobalContext)(GlobalContext)));
                return result;
            }
        }
        
        /// <summary>
        /// The result is -1 unless the index resolves to an entry with a Frame, client is not
        /// Constants2.NullObject and getClientId does not give -1; in that case it is the Frame's
        /// GetVisuIndex for the client.
        /// </summary>
        public virtual short RemoveFrame(short index, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short result = ((short)(0));
            FrameEntry entry = ((FrameEntry)(null));
            entry = ((FrameEntry)(this.FindElementByIndex(index, GlobalContext)));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(-1));
                return result;
            }
            else
            {
                if ((entry.Frame == __globalContext.Visuelembase.Constants2.NullObject))
                {
                    result = ((short)(-1));
                    return result;
                }
                else
                {
                    result = ((short)(-1));
                    if ((client != __globalContext.Visuelembase.Constants2.NullObject))
                    {
                        if ((__globalContext.Visuelembase.Commands.Clients.getClientId(client, GlobalContext) != -1))
                        {
                            result = ((short)(entry.Frame.GetVisuIndex(client, ((IGlobalContext)(GlobalContext)))));
                        }
                    }
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Returns null when index is below 0 or at least the element count; with 4 elements, index
        /// 4 gives null and index 3 gives the last entry.
        /// </summary>
        public virtual FrameEntry FindElementByIndex(short index, IGlobalContext GlobalContext)
        {
            FrameEntry result = ((FrameEntry)(null));
            if (((index >= 0) 
                        & (index < this.Elements.GetCount(GlobalContext))))
            {
                result = ((FrameEntry)(this.Elements.GetAt(index, GlobalContext)));
            }
            return result;
        }
        
        /// <summary>
        /// client is cast to ClientData2 for each check and for the call, so another
        /// IVisuStructClientData implementation throws InvalidCastException. elementName is wrapped
        /// in a new __IecString with 255 as first constructor argument. Both flags passed to
        /// SetClientVisuIndex are false, so the Frame's SetVisuIndex path is used, and the returned
        /// code is that of CheckVisualizationIndex.
        /// </summary>
        public virtual short SwitchToVisu(string elementName, IVisuStructClientData client, short visuIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short tmp1 = 0;
            short elementIndex = 0;
            if ((((ClientData2)(client)) == __globalContext.Visuelembase.Constants2.NullObject))
            {
                tmp1 = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidClient));
                return tmp1;
            }
            else
            {
                if ((__globalContext.Visuelembase.Commands.Clients.getClientId(((ClientData2)(client)), GlobalContext) == -1))
                {
                    tmp1 = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidClient));
                    return tmp1;
                }
                else
                {
                    ShortWrapper elementIndexWrapper = new ShortWrapper(((short)(0)));
                    short tmp0 = this.CheckVisualizationIndex(new __IecString(255, elementName), visuIndex, elementIndexWrapper, GlobalContext);
                    elementIndex = ((short)(elementIndexWrapper.value));
                    tmp1 = ((short)(tmp0));
                    if ((tmp1 != __globalContext.Visuelembase.VisuResultCodes.Success))
                    {
                        return tmp1;
                    }
                    else
                    {
                        _ = this.SetClientVisuIndex(((ClientData2)(client)), elementIndex, visuIndex, false, false, GlobalContext);
                        return tmp1;
                    }
                }
            }
        }
        
        /// <summary>
        /// Error cases return message texts instead of codes: FrameNotFoundMessage for an unknown
        /// path and InvalidIndexMessage for visuIndex outside 0 to count-1; otherwise the result
        /// holds the visualisation's GetName output, with fullName passed through.
        /// </summary>
        public virtual __IecString GetVisualizationName(__IecString elementName, short visuIndex, bool fullName, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            elementName = ((__IecString)(elementName.__getDeepCopy()));
            __IecString result = ((__IecString)(new __IecString()));
            IVisualisationIEC visualization = ((IVisualisationIEC)(null));
            FrameEntry entry = ((FrameEntry)(null));
            ShortWrapper foundIndex = ((ShortWrapper)(new ShortWrapper(((short)(0)))));
            FrameEntry tmp0 = this.FindElementByName(elementName, foundIndex, GlobalContext);
            entry = ((FrameEntry)(tmp0));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result.__MOVE(__GlobalContext.FrameNotFoundMessage);
                return result;
            }
            else
            {
                if (((visuIndex < 0) 
                            | (visuIndex >= entry.Frame.__getVisualizationCount(((IGlobalContext)(GlobalContext))))))
                {
                    result.__MOVE(__GlobalContext.InvalidIndexMessage);
                    return result;
                }
                else
                {
                    visualization = ((IVisualisationIEC)(entry.Frame.GetVisualization(visuIndex, ((IGlobalContext)(GlobalContext)))));
                    result.__MOVE(visualization.GetName(fullName, ((IGlobalContext)(GlobalContext))));
                    return result;
                }
            }
        }
        
        /// <summary>
        /// elementIndex goes straight to Elements.GetAt with no range test in this method;
        /// InvalidIndex comes from here only when GetAt yields Constants2.NullObject. Because &amp;
        /// does not short-circuit, the as-cast to IFrameElementHandler runs even when both flags
        /// are false; ApplyVisuIndex is used only when a flag is set and Frame implements that
        /// interface, SetVisuIndex otherwise. A false result from either maps to InvalidIndex.
        /// </summary>
        public virtual short SetClientVisuIndex(ClientData2 client, short elementIndex, short visuIndex, bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short result = ((short)(0));
            FrameEntry entry = ((FrameEntry)(null));
            bool applied = false;
            IFrameElementHandler handler = ((IFrameElementHandler)(null));
            entry = ((FrameEntry)(this.Elements.GetAt(elementIndex, GlobalContext)));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidIndex));
                return result;
            }
            else
            {
                if (((primaryFlag 
                            | secondaryFlag) 
                            & (handler = (entry.Frame as IFrameElementHandler)) != null))
                {
                    applied = ((bool)(handler.ApplyVisuIndex(client, visuIndex, primaryFlag, secondaryFlag, GlobalContext)));
                }
                else
                {
                    applied = ((bool)(entry.Frame.SetVisuIndex(client, visuIndex, GlobalContext)));
                }
                if (applied)
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.Success));
                }
                else
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidIndex));
                }
                return result;
            }
        }
        
        /// <summary>
        /// Copies paths in list order into names, skipping entries equal to Constants2.NullObject,
        /// and stops once i reaches maxCount, so maxCount limits the entries examined, not only the
        /// names written. Example: 5 entries, maxCount 3, entry 1 equal to NullObject: entries 0
        /// and 2 are copied and 2 is returned. names needs at least as many slots as the returned
        /// count, and a negative maxCount copies nothing.
        /// </summary>
        public virtual short CopyElementNames(__IecString[] names, short maxCount, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short count = ((short)(0));
            int i = 0;
            FrameEntry entry = ((FrameEntry)(null));
            if (((names == __globalContext.Visuelembase.Constants2.NullObject) 
                        | (maxCount == 0)))
            {
                count = ((short)(0));
                return count;
            }
            else
            {
                i = ((int)(0));
                for (; !((i > (this.Elements.GetCount(GlobalContext) - 1))); i = ((int)((i + 1))))
                {
                    if ((i >= maxCount))
                    {
                        break;
                    }
                    entry = ((FrameEntry)(this.Elements.GetAt(i, GlobalContext)));
                    if ((entry != __globalContext.Visuelembase.Constants2.NullObject))
                    {
                        names[((int)(count))].__MOVE(entry.Path);
                        count = ((short)((count + 1)));
                    }
                }
                return count;
            }
        }
        
        /// <summary>
        /// The list's count goes through DINT_TO_INT to fit the short return type.
        /// </summary>
        public virtual short GetElementCount(IGlobalContext GlobalContext)
        {
            short result = ((short)(0));
            result = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.Elements.GetCount(GlobalContext))));
            return result;
        }
        
        /// <summary>
        /// Linear search from index 0; the first entry whose Path compares equal under
        /// CompareIecStrings wins, so with duplicate paths the later ones are not found by name.
        /// foundIndex is set to -1 first and gets the position only on a match; a miss returns
        /// null.
        /// </summary>
        public virtual FrameEntry FindElementByName(__IecString path, ShortWrapper foundIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            FrameEntry result = ((FrameEntry)(null));
            int i = 0;
            FrameEntry entry = ((FrameEntry)(null));
            foundIndex.value = ((short)(-1));
            i = ((int)(0));
            for (; !((i > (this.Elements.GetCount(GlobalContext) - 1))); i = ((int)((i + 1))))
            {
                entry = ((FrameEntry)(this.Elements.GetAt(i, GlobalContext)));
                if ((entry != __globalContext.Visuelembase.Constants2.NullObject))
                {
                    if ((__globalContext.Visuelembase.CompareIecStrings(entry.Path, path, GlobalContext) == 0))
                    {
                        foundIndex.value = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(i)));
                        result = ((FrameEntry)(entry));
                        return result;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Unlike AddNamedFrame, elementIndex is used as given without CheckVisualizationIndex;
        /// once the client passes both checks the return value is elementIndex, whatever
        /// SetClientVisuIndex reports.
        /// </summary>
        public virtual short AddFrame(short elementIndex, ClientData2 client, short visuIndex, bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short result = ((short)(0));
            if ((client == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidClient));
                return result;
            }
            else
            {
                if ((__globalContext.Visuelembase.Commands.Clients.getClientId(client, GlobalContext) == -1))
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidClient));
                    return result;
                }
                else
                {
                    _ = this.SetClientVisuIndex(client, elementIndex, visuIndex, primaryFlag, secondaryFlag, GlobalContext);
                    result = ((short)(elementIndex));
                    return result;
                }
            }
        }
        
        /// <summary>
        /// InvalidArgument when IsTextEmpty holds for path or frame equals Constants2.NullObject;
        /// otherwise Success only when Elements.Add returns ErrorCode0, and NotAllowed for any
        /// other code.
        /// </summary>
        public virtual short AddElement(__IecString path, IFrameElement frame, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            path = ((__IecString)(path.__getDeepCopy()));
            short result = ((short)(0));
            if ((__globalContext.Stringutils.IsTextEmpty(path.value, GlobalContext) 
                        | (frame == __globalContext.Visuelembase.Constants2.NullObject)))
            {
                result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidArgument));
                return result;
            }
            else
            {
                if ((this.Elements.Add(path, frame, GlobalContext) == __globalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0))
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.Success));
                }
                else
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.NotAllowed));
                }
                return result;
            }
        }
        
        public virtual void OnIdle(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// An empty path gives InvalidArgument before any lookup; the result of RemoveAt is not
        /// checked, so a found path reports Success.
        /// </summary>
        public virtual short RemoveElement(__IecString path, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            path = ((__IecString)(path.__getDeepCopy()));
            short result = ((short)(0));
            int index = 0;
            if (__globalContext.Stringutils.IsTextEmpty(path.value, GlobalContext))
            {
                result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidArgument));
                return result;
            }
            else
            {
                index = ((int)(this.Elements.IndexOfPath(path, GlobalContext)));
                // IndexOfPath gives -1 for a path that is not in the list: NotFound.
                if ((index >= 0))
                {
                    _ = this.Elements.RemoveAt(index, GlobalContext);
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.Success));
                }
                else
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.NotFound));
                }
                return result;
            }
        }
        
        /// <summary>
        /// Same checks as SwitchToVisu, but takes a ClientData2 directly and passes primaryFlag and
        /// secondaryFlag on, which lets SetClientVisuIndex choose ApplyVisuIndex; the returned code
        /// is that of CheckVisualizationIndex.
        /// </summary>
        public virtual short AddNamedFrame(string elementName, ClientData2 client, short visuIndex, bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            short result = ((short)(0));
            short elementIndex = ((short)(0));
            if ((client == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidClient));
                return result;
            }
            else
            {
                if ((__globalContext.Visuelembase.Commands.Clients.getClientId(client, GlobalContext) == -1))
                {
                    result = ((short)(__globalContext.Visuelembase.VisuResultCodes.InvalidClient));
                    return result;
                }
                else
                {
                    ShortWrapper elementIndexWrapper = new ShortWrapper(((short)(0)));
                    short tmp0 = this.CheckVisualizationIndex(new __IecString(255, elementName), visuIndex, elementIndexWrapper, GlobalContext);
                    elementIndex = ((short)(elementIndexWrapper.value));
                    result = ((short)(tmp0));
                    if ((result != __globalContext.Visuelembase.VisuResultCodes.Success))
                    {
                        return result;
                    }
                    else
                    {
                        _ = this.SetClientVisuIndex(client, elementIndex, visuIndex, primaryFlag, secondaryFlag, GlobalContext);
                        return result;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns -1 for an unknown path, otherwise the Frame's GetVisuIndex for client; client is
        /// not checked against Constants2.NullObject or getClientId here.
        /// </summary>
        public virtual short GetClientVisuIndexByName(__IecString elementName, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            elementName = ((__IecString)(elementName.__getDeepCopy()));
            short result = ((short)(0));
            FrameEntry entry = ((FrameEntry)(null));
            ShortWrapper foundIndex = ((ShortWrapper)(new ShortWrapper(((short)(0)))));
            FrameEntry tmp0 = this.FindElementByName(elementName, foundIndex, GlobalContext);
            entry = ((FrameEntry)(tmp0));
            if ((entry == __globalContext.Visuelembase.Constants2.NullObject))
            {
                result = ((short)(-1));
                return result;
            }
            else
            {
                result = ((short)(entry.Frame.GetVisuIndex(client, ((IGlobalContext)(GlobalContext)))));
                return result;
            }
        }
    }
}
