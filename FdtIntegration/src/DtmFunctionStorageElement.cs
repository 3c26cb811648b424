/*
 * Pairs one DTM id with the list of its function elements. The constructor takes the first
 * function, so a new element never starts empty, though removals in DtmFunctionStorage can empty
 * it later.
 */
using System.Collections.Generic;
using OEMFDTContainer.Runtime.Xml;

namespace PELTELOR.ElreVia.FdtIntegration
{
    class DtmFunctionStorageElement
    {
        private string _stDtmId = string.Empty;
        private List<DTMFunctionElement> _dtmFunctionElementList = new List<DTMFunctionElement>();

        internal DtmFunctionStorageElement(string stDtmId, DTMFunctionElement dtmFunction)
        {
            _stDtmId = stDtmId;
            _dtmFunctionElementList.Add(dtmFunction);
        }

        internal string DtmId
        {
            get
            {
                return _stDtmId;
            }
            set
            {
                _stDtmId = value;
            }
        }
        /// <summary>
        /// The setter swaps in a new list, while callers that already hold the old list keep
        /// working on that old list.
        /// </summary>
        internal List<DTMFunctionElement> DtmFunctionElementList
        {
            get
            {
                return _dtmFunctionElementList;
            }
            set
            {
                _dtmFunctionElementList = value;
            }
        }
    }
}
