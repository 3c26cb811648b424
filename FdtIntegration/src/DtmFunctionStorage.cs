/*
 * Keeps a list of DTMFunctionElement objects for each DTM id string, holding one
 * DtmFunctionStorageElement per id in a flat list that every lookup searches in order through
 * FindStorageElement. AddFunctionToStorage creates the entry for a DTM on its first function and
 * afterwards appends only functions whose FunctionID is not yet stored for that DTM. Functions can
 * be removed by FunctionID or by element, and a whole DTM can be dropped. GetFunctionList hands
 * out the stored list itself, so changes made by the caller act on the storage directly.
 */
using System;
using System.Collections.Generic;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;

namespace PELTELOR.ElreVia.FdtIntegration
{
    class DtmFunctionStorage
    {
        /// <summary>
        /// Holds at most one element per DTM id when additions go through AddFunctionToStorage,
        /// because it looks up an existing element before creating one.
        /// </summary>
        private List<DtmFunctionStorageElement> _storage = new List<DtmFunctionStorageElement>();

        internal DtmFunctionStorage()
        {
        }

        /// <summary>
        /// Returns false only when the DTM already has a function with the same FunctionID. For
        /// example, with IDs 3 and 5 stored, adding ID 5 returns false, while adding ID 7 returns
        /// true and the list becomes 3, 5, 7.
        /// </summary>
        internal bool AddFunctionToStorage(DTMFunctionElement dtmFunction, string stDtmObjectGuid)
        {
            DtmFunctionStorageElement storageElement = FindStorageElement(stDtmObjectGuid);

            if (storageElement != null)
            {
                //StorageElement already exist for this DTM
                foreach (DTMFunctionElement dtmFct in storageElement.DtmFunctionElementList)
                {
                    if (dtmFct.FunctionID == dtmFunction.FunctionID)
                    {
                        //Function already in list, do nothing
                        return false;
                    }
                }
                storageElement.DtmFunctionElementList.Add(dtmFunction);
                return true;
            }
            else
            {
                // The constructor already puts the function into the new list, so no duplicate
                // check is needed on this path.
                DtmFunctionStorageElement newStorageElement = new DtmFunctionStorageElement(stDtmObjectGuid, dtmFunction);
                _storage.Add(newStorageElement);
                return true;
            }
        }

        /// <summary>
        /// Removes only the first function with the given FunctionID, and does nothing for an
        /// unknown DTM or ID. An element whose list becomes empty stays in the storage.
        /// </summary>
        internal void RemoveFunctionFromStorage(int nFunctionId, string stDtmObjectGuid)
        {
            DtmFunctionStorageElement storageElement = FindStorageElement(stDtmObjectGuid);

            if (storageElement != null)  //stored Element was found
            {
                foreach (DTMFunctionElement dtmFct in storageElement.DtmFunctionElementList)
                {
                    if (dtmFct.FunctionID == nFunctionId)
                    {
                        //Found specified DTMFunctionElement, removes it from the List
                        storageElement.DtmFunctionElementList.Remove(dtmFct);
                        // Leaving the loop right after Remove is required, because the next step
                        // of a foreach over a modified List throws InvalidOperationException.
                        break;
                    }
                }
            }
        }

        internal void RemoveFunctionFromStorage(DTMFunctionElement dtmFunction, string stDtmObjectGuid)
        {
            DtmFunctionStorageElement storageElement = FindStorageElement(stDtmObjectGuid);

            if (storageElement != null)  //stored Element was found
            {
                // List.Remove matches by the element's Equals, and does nothing when no element
                // matches.
                storageElement.DtmFunctionElementList.Remove(dtmFunction);
            }
        }

        internal void RemoveDtmFromStorage(string stDtmId)
        {
            DtmFunctionStorageElement storageElement = FindStorageElement(stDtmId);
            if (storageElement != null)
            {
                _storage.Remove(storageElement);
            }
        }

        /// <summary>
        /// Returns null for an unknown DTM id.
        /// </summary>
        internal List<DTMFunctionElement> GetFunctionList(string stDtmId)
        {
            DtmFunctionStorageElement storageElement = FindStorageElement(stDtmId);
            if (storageElement != null)
            {
                return storageElement.DtmFunctionElementList;
            }
            else
            {
                return null;
            }
        }

        private DtmFunctionStorageElement FindStorageElement(string stDtmId)
        {
            foreach ( DtmFunctionStorageElement element in _storage)
            {
                // Ordinal string comparison, so ids that differ only in case count as different
                // DTMs, and a null stDtmId matches nothing.
                if (element.DtmId.Equals(stDtmId) == true)
                {
                    return element;
                }
            }
            return null;
        }

        internal void ClearStorage()
        {
            _storage.Clear();
        }


    }
}
