using System.Collections.Generic;
using System.Diagnostics;

using OEMFDTContainer.Runtime;

using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Class to store AsyncComService instances so that the callback can be found
    /// for a response sent by the DTM
    /// </summary>
    internal class ComServiceStorage
    {
        internal void AddNewComServiceToStorage(IFdtComService comService, Jigfdt.Fdt100.IFdtCommunicationEvents callback, string stInvokeID)
        {
            // Entries without a service, a callback or an invoke ID are silently dropped, so later
            // lookups for them return null.
            if (comService != null && callback != null && stInvokeID != string.Empty)
                _comServices.Add(new ComServiceStorageElement(comService, callback, stInvokeID));
        }

        /// <summary>
        /// Initial concept for CP for device commands did not work
        /// - DTM was unable to read initial result response
        /// - comRef used is necessary for further actions on device
        /// Next best solution - search using initial invoke ids in all entries
        /// If found - update entry with comRef from response
        /// </summary>
        /// <param name="stFieldbusFrame">fieldbus frame supplied by CP</param>
        /// <returns>callback of threaded service using this frame</returns>
        internal Jigfdt.Fdt100.IFdtCommunicationEvents FindAndUpdateCallback( string stFieldbusFrame
                                                                            , string stInvokeID )
        {
            // An empty comRef is stored when the frame has none, which wipes any comRef the entry
            // already had.
            string stCommRef = ExtractCommunicationReference(stFieldbusFrame);
            foreach (ComServiceStorageElement element in _comServices)
            {
                // Matching ignores case on the first invoke ID only, while the other lookups
                // compare IDs and comRefs exactly.
                if (element.ListOfInvokeIDs.Count > 0
                    && element.InitialInvokeID.ToLowerInvariant() == stInvokeID.ToLowerInvariant())
                {
                    element.UpdateComRef(stCommRef);
                    return element.Callback;
                }
            }

            Debug.Write("Could not find and update callback for DTM response");
            return null;
        }

        /// <summary>
        /// Delete unused combinations of invokeIDs and comService instances
        /// </summary>
        /// <param name="stFieldbusFrame">fieldbus frame supplied by CP</param>
        internal void DeleteObsoleteComServiceFromStorage( string stFieldbusFrame)
        {
            string stCommRef = ExtractCommunicationReference(stFieldbusFrame);
            // Only the first entry with this comRef is removed; the break also keeps the foreach
            // from running over the list it just changed.
            foreach( ComServiceStorageElement element in _comServices )
            {
                // A frame without a valid comRef yields an empty string, which removes no entry.
                if( stCommRef != string.Empty && element.CommunicationReference == stCommRef )
                {
                    _comServices.Remove( element );
                    break;
                }
            }
        }

        /// <summary>
        /// Remove invoke id from storage for threaded services, because its result was already
        /// provided by FDTComServiceImpl_Inproc_Synchron_StartDeviceCommand
        /// </summary>
        /// <param name="stInvokeID">invoke id to be removed</param>
        internal void RemoveInvokeIDFromComService( string stInvokeID )
        {
            foreach( ComServiceStorageElement element in _comServices )
            {
                // Only the first entry holding this invoke ID loses it, and only one occurrence of
                // the ID is removed from that entry.
                if( element.ListOfInvokeIDs.Contains( stInvokeID ) )
                {
                    element.RemoveInvokeID( stInvokeID );
                    break;
                }
            }
        }

        /// <summary>
        /// Find callback used by threaded service - try by commRef, then try by invokeID
        /// </summary>
        /// <param name="stInvokeID">InvokeID used for virtual fieldbus</param>
        /// <param name="stComRef">communication reference used</param>
        /// <returns>Callback used by threaded service</returns>
        internal Jigfdt.Fdt100.IFdtCommunicationEvents FindCallbackByComRef( string stInvokeID
                                                                           , string stComRef )
        {
            Jigfdt.Fdt100.IFdtCommunicationEvents cbCOM = null;

            // The comRef takes priority; the invoke ID is only a fallback for entries whose comRef
            // has not been filled in yet.
            foreach( ComServiceStorageElement comServiceElement in _comServices )
            {
                if( stComRef != string.Empty && comServiceElement.CommunicationReference == stComRef )
                {
                    cbCOM = comServiceElement.Callback;
                    return cbCOM;
                }
            }

            foreach( ComServiceStorageElement comServiceElement in _comServices )
            {
                if( comServiceElement.ListOfInvokeIDs.Contains( stInvokeID ) )
                {
                    // A fallback match consumes the invoke ID, so a second lookup with the same ID
                    // and no comRef finds nothing.
                    comServiceElement.RemoveInvokeID( stInvokeID );
                    cbCOM = comServiceElement.Callback;
                    return cbCOM;
                }
            }

            Debug.WriteLine("Could not find callback for DTM response.");
            return null;
        }

        /// <summary>
        /// Find callback used by threaded service
        /// </summary>
        /// <param name="stInvokeID">InvokeID used for virtual fieldbus</param>
        /// <param name="stFieldbusFrame">fieldbus frame supplied by CP</param>
        /// <returns>Callback used by threaded service</returns>
        internal Jigfdt.Fdt100.IFdtCommunicationEvents FindCallback(string stInvokeID, string stFieldbusFrame)
        {
            string stComRef = ExtractCommunicationReference(stFieldbusFrame);
            
            return FindCallbackByComRef( stInvokeID, stComRef );
        }

        /// <summary>
        /// Find the correct comServicea instamce to be used by CP to execute command on device
        /// </summary>
        /// <param name="stInvokeID">invokeID used for fieldbus</param>
        /// <param name="stFieldbusFrame">frame supplied by CP</param>
        /// <returns>Com Service instance to be used by CP</returns>
        internal IFdtComService FindComService(string stInvokeID, string stFieldbusFrame)
        {
            string stComRef = ExtractCommunicationReference(stFieldbusFrame);
            foreach( ComServiceStorageElement element in _comServices )
            {
                // The invoke ID is recorded on the matching entry so the response to this command
                // can still be routed by invoke ID if its frame has no comRef.
                if( element.CommunicationReference == stComRef )
                {
                    element.AddInvokeID(stInvokeID);
                    return element.ComService;
                }
            }

            Debug.WriteLine("Could not find ComService for DTM response");
            return null;
        }

        /// <summary>
        /// extract communication reference from fieldbus frame
        /// if no new comRef generated: return string.Empty
        /// </summary>
        /// <param name="stFieldbusFrame">fieldbus frame string</param>
        /// <returns>communication reference</returns>
        private string ExtractCommunicationReference(string stFieldbusFrame)
        {
            string communicationGuid = string.Empty;

            const string stKeywordComRef = "communicationReference";
            // Plain text search, not XML parsing: the first occurrence of the keyword wins, and
            // the value is taken as the next double-quoted text after it.
            int index = stFieldbusFrame.IndexOf(stKeywordComRef);
            if (index >= 0)
            {
                // IndexOf returns -1 when no quote follows, making iRefBegin 0, which the check
                // below rejects.
                int iRefBegin = stFieldbusFrame.IndexOf('"', index) + 1;
                int iRefEnd = stFieldbusFrame.IndexOf('"', iRefBegin);

                // Example: in communicationReference="abc", iRefBegin points at a and iRefEnd at
                // the closing quote, giving a length of 3; an empty pair of quotes fails iRefEnd >
                // iRefBegin.
                if( iRefBegin > 0 && iRefEnd > 0 && iRefEnd > iRefBegin )
                {
                    communicationGuid = stFieldbusFrame.Substring(iRefBegin, iRefEnd - iRefBegin);
                    try
                    {
                        // Constructing a Guid throws on text that is not a GUID, so only
                        // GUID-shaped references are ever returned.
                        new System.Guid(communicationGuid); // ensure no empty/invalid string
                        return communicationGuid;
                    }
                    catch
                    {
                        Debug.WriteLine("Unexpected XML encountered, extraction of ComRef failed: " + stFieldbusFrame);
                        return string.Empty;
                    }
                }
            }

            return string.Empty;
        }

#pragma warning disable 169
        /// <summary>
        /// list containing invokeID and callback of ComService instances
        /// </summary>
        private List<ComServiceStorageElement> _comServices = new List<ComServiceStorageElement>();
#pragma warning restore 169
    }
    
    /// <summary>
    /// Class to store com service instances to enable retrieval of callback of threaded service
    /// - Initial concept for CP for device commands did not work
    ///   DTM was unable to read initial result response
    ///   comRef used is necessary for further actions on device
    /// </summary>
    internal class ComServiceStorageElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comService">IFDTComService instance to be stored</param>
        /// <param name="callback">callback of ComService instance to be stored</param>
        /// <param name="stInvokeID">invokeID fix used on DTM service request</param>
        internal ComServiceStorageElement(IFdtComService comService, Jigfdt.Fdt100.IFdtCommunicationEvents callback, string stInvokeID)
        {
            _comService = comService;
            _callback = callback;
            // The constructor's invoke ID is always stored first, so InitialInvokeID stays valid
            // until RemoveInvokeID removes it.
            _stInvokeIDs.Add(stInvokeID);
        }

        /// <summary>
        /// get IFDTComService instance
        /// </summary>
        internal IFdtComService ComService
        {
            get
            {
                return _comService;
            }
        }

        /// <summary>
        /// get callback of IFDTComService instance
        /// </summary>
        internal Jigfdt.Fdt100.IFdtCommunicationEvents Callback
        {
            get
            {
                return _callback;
            }
        }

        /// <summary>
        /// get initial invoke ID to be able to find callback of ComServiceInstance even when
        /// communication reference is not yet available after 1st command on device used
        /// </summary>
        internal string InitialInvokeID
        {
            get
            {
                // Throws if every invoke ID has been removed; FindAndUpdateCallback skips such
                // entries.
                return _stInvokeIDs[0];
            }
        }

        /// <summary>
        /// get list of invokeIDs linked to this com service
        /// </summary>
        internal List<string> ListOfInvokeIDs
        {
            get
            {
                // The live list is returned, so callers can change the invoke IDs without going
                // through AddInvokeID or RemoveInvokeID.
                return _stInvokeIDs;
            }
        }

        /// <summary>
        /// get communication reference used by this com service
        /// </summary>
        internal string CommunicationReference
        {
            get
            {
                return _stComRef;
            }
        }
        
        /// <summary>
        /// update comRef when result has been processed
        /// </summary>
        /// <param name="stComRef">Updated comRef</param>
        internal void UpdateComRef(string stComRef)
        {
            _stComRef = stComRef;
        }

        /// <summary>
        /// add invokeID to list of invokeIDs
        /// </summary>
        /// <param name="stInvokeID"></param>
        internal void AddInvokeID(string stInvokeID)
        {
            _stInvokeIDs.Add(stInvokeID);
        }

        /// <summary>
        /// remove invokeID to list of invokeIDs
        /// </summary>
        /// <param name="stInvokeID"></param>
        internal void RemoveInvokeID(string stInvokeID)
        {
            _stInvokeIDs.Remove(stInvokeID);
        }
#pragma warning disable 169
        // COM service instance
        private IFdtComService _comService;

        // where to store OEM callback
        private Jigfdt.Fdt100.IFdtCommunicationEvents _callback;

        // communication reference of service
        private string _stComRef = string.Empty;

        // invokeIDs used with this com service
        private List<string> _stInvokeIDs = new List<string>();
#pragma warning restore 169
    }
}
