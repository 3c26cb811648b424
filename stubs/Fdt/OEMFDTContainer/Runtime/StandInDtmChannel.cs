// Stand-in for the FDT container (outside code, no package serves it): the stand-in DTM's one
// communication channel, to the bus of its device. A scan of the bus finds the stations that the DTM's
// parameters configure (<Parameters><Station address="3" type="..."/>...</Parameters>, the type being
// the device type that a found station is identified as) within the request's address range.
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace OEMFDTContainer.Runtime
{
    internal class StandInDtmChannel : ICommChannelProxy, ICommChannelProxyList
    {
        /// <summary>The stand-in's bus protocol.</summary>
        internal const string ProtocolID = "3F0C7A25-9D41-4E6B-B8A2-5C1D0E9F7A63";

        private readonly StandInDtmProxy _dtm;

        internal StandInDtmChannel(StandInDtmProxy dtm)
        {
            _dtm = dtm;
        }

        public string ChannelID => "Bus";

        public BusProtocolInfo[] SupportedProtocols => new[] { new BusProtocolInfo { HumanReadableName = "Stand-in bus", FdtUUID = ProtocolID } };

        public void Scan(ScanRequest request, DTMScanResultHandler progress, DTMScanResultHandler finished)
        {
            XmlDocument parameters = new XmlDocument();
            parameters.LoadXml(_dtm.Parameters);
            List<ScanIdentificationInfo> found = new List<ScanIdentificationInfo>();
            foreach (XmlElement station in parameters.SelectNodes("/Parameters/Station"))
            {
                string stAddress = station.GetAttribute("address");
                if (!InRange(stAddress, request.StartAddresses, request.EndAddresses))
                    continue;
                found.Add(new ScanIdentificationInfo { BusAddress = stAddress, IdType = new IdValue { Value = station.GetAttribute("type") }, ProtocolID = new IdValue { Value = request.ProtocolID } });
                progress?.Invoke(this, _dtm.DTMID, new ScanResult { ScanIdentificationInfos = found.ToArray() });
            }
            finished?.Invoke(this, _dtm.DTMID, new ScanResult { ResultState = ScanResult.resultStateEnum.SCANSTATE_FINISHED, ScanIdentificationInfos = found.ToArray() });
        }

        /// <summary>Numeric addresses are compared with the first range given; without a range every station is found.</summary>
        private static bool InRange(string stAddress, string[] start, string[] end)
        {
            if (start == null || end == null || start.Length == 0 || end.Length == 0)
                return true;
            return long.TryParse(stAddress, out long nAddress)
                && (!long.TryParse(start[0], out long nStart) || nAddress >= nStart)
                && (!long.TryParse(end[0], out long nEnd) || nAddress <= nEnd);
        }

        public ICommChannelProxy this[int index] => index == 0 ? this : null;

        public ICommChannelProxy this[string channelID] => channelID == ChannelID ? this : null;

        public int Count() => 1;

        public IEnumerator<ICommChannelProxy> GetEnumerator() => Enumerable.Repeat<ICommChannelProxy>(this, 1).GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
