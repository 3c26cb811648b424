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
        // DTM IDs are unique in the frame, over all of its projects
        private static int s_nNextId = 1;
        private readonly FrameProject _project;

        internal FrameProject Project => _project;

        internal DTMList(FrameProject project)
        {
            _project = project;
        }

        /// <summary>Writes the DTM's parameters as its engineering data into the environment's database.</summary>
        internal void SaveToDatabase(StandInDtmProxy dtm)
        {
            Callbacks.IProjectRecord project = _project.DBAdapter?.GetProjectRecord(_project.ProjectID, null, DataAccessModeEnum.ReadWrite, out UserInformation[] _);
            Callbacks.IDTMRecord record = project == null ? null : project.DTMTable[dtm.DTMID] ?? project.DTMTable.Add(dtm.DTMID);
            if (record == null || !record.Lock(null, out UserInformation _))
                return;
            record.SaveEngineeringData(dtm.DTMID, System.Text.Encoding.UTF8.GetBytes(dtm.Parameters));
            record.Unlock();
        }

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
            if (info.DTMProgID != StandInDtm.ProgId)
                throw new Exceptions.DTMNotInstalledException();
            StandInDtmProxy dtm = new StandInDtmProxy(this, "DTM" + s_nNextId++, info);
            _dtms.Add(dtm.DTMID, dtm);
            SaveToDatabase(dtm);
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
                dtm.Close();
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
            StandInDtmProxy dtm = new StandInDtmProxy(this, "DTM" + s_nNextId++, data.DTMDeviceTypeInfo) { Parameters = data.Data };
            _dtms.Add(dtm.DTMID, dtm);
            SaveToDatabase(dtm);
            return dtm;
        }
    }
}
