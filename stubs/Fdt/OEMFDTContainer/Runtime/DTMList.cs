// Stand-in for the FDT container (outside code, no package serves it): the DTMs of a frame project; each
// one is an instance of the stand-in DTM.
using System.Collections.Generic;
using System.Linq;
using OEMFDTContainer.Runtime.DTMCatalogData;

namespace OEMFDTContainer.Runtime
{
    internal class DTMList : IDTMList
    {
        private readonly Dictionary<string, StandInDtmProxy> _dtms = new Dictionary<string, StandInDtmProxy>();
        private int _nNextId = 1;

        public DTMListEvents Events { get; } = new DTMListEvents();

        public IDTMListItem this[string dtmID] => _dtms.TryGetValue(dtmID, out StandInDtmProxy dtm) ? dtm : null;

        /// <summary>The DTMs that are open.</summary>
        public IDTMListItem[] Running => _dtms.Values.Where(d => d.IsOpen).ToArray<IDTMListItem>();

        public IDTMListItem AddDTM(DeviceTypeInfo info)
        {
            return AddDTM(new DTMDeviceTypeInfo(info.DTMType, info.DTM.ProgID, info.Name, info.DTM.FdtVersion));
        }

        public IDTMListItem AddDTM(DTMDeviceTypeInfo info)
        {
            StandInDtmProxy dtm = new StandInDtmProxy(this, "DTM" + _nNextId++, info);
            _dtms.Add(dtm.DTMID, dtm);
            return dtm;
        }

        public IEnumerator<IDTMListItem> GetEnumerator() => _dtms.Values.Cast<IDTMListItem>().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public void RemoveDTM(string dtmID, bool bDeleteData)
        {
            _dtms.Remove(dtmID);
        }

        public void DisposeDTM(string dtmID, bool bSave, bool bRelease)
        {
            if (_dtms.TryGetValue(dtmID, out StandInDtmProxy dtm))
                dtm.Dispose();
        }

        public DTMImportExportData ExportDTM(string dtmID)
        {
            StandInDtmProxy dtm = _dtms[dtmID];
            return new DTMImportExportData { DTMDeviceTypeInfo = dtm.DTMDeviceTypeInfo, Data = dtm.Parameters };
        }

        public IDTMListItem ImportDTM(DTMImportExportData data)
        {
            return ImportDTM(data, true);
        }

        public IDTMListItem ImportDTM(DTMImportExportData data, bool bNewId)
        {
            StandInDtmProxy dtm = new StandInDtmProxy(this, "DTM" + _nNextId++, data.DTMDeviceTypeInfo) { Parameters = data.Data };
            _dtms.Add(dtm.DTMID, dtm);
            return dtm;
        }
    }
}
