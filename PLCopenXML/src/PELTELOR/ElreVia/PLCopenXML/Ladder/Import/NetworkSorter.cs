/*
 * Groups ids by network, keeping for each network the local ids and the terminal ids it has been
 * given. An entry for a network is created on the first id added to it; every later id for that
 * network is appended to the same entry, with no duplicate filtering. Terminal ids are recorded in
 * both lists, so each entry's local ids include its terminal ids. The query methods scan the
 * entries linearly and return -1 when a network is unknown or has no terminal ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.PLCopenXML.Properties;

namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import
{
    public class NetworkSorter
    {
        /// <summary>
        /// Creates the network's entry on first use, with the terminal id already in both of its
        /// lists; otherwise appends to the existing entry.
        /// </summary>
        public void AddTerminal(ulong networkId, ulong terminalId)
        {
            NetworkTerminalEntry networkTerminalEntry =
                networkTerminalEntryList.Where(x => x.NetworkId == networkId).FirstOrDefault();
            if (networkTerminalEntry == null)
            {
                networkTerminalEntry = new NetworkTerminalEntry(networkId, terminalId, true);
                networkTerminalEntryList.Add(networkTerminalEntry);
            }
            else
            {
                networkTerminalEntry.AddTerminalId(terminalId);
            }
        }

        /// <summary>
        /// Entries in order of first appearance, at most one per network id, because both add
        /// methods look an id up before creating an entry.
        /// </summary>
        private readonly List<NetworkTerminalEntry> networkTerminalEntryList = new List<NetworkTerminalEntry>();

        /// <summary>
        /// A network first seen here gets an entry with only this local id and an empty terminal
        /// list.
        /// </summary>
        public void AddLocalId(ulong networkId, ulong localId)
        {
            NetworkTerminalEntry networkTerminalEntry =
                networkTerminalEntryList.Where(x => x.NetworkId == networkId).FirstOrDefault();
            if (networkTerminalEntry == null)
            {
                networkTerminalEntry = new NetworkTerminalEntry(networkId, localId, false);
                networkTerminalEntryList.Add(networkTerminalEntry);
            }
            else
            {
                networkTerminalEntry.AddLocalId(localId);
            }
        }

        /// <summary>
        /// Picks the network whose highest terminal id is the largest one still below the given id.
        /// Example: networks 1 (max terminal 3), 2 (max 7) and 3 (no terminals) with terminalId 5
        /// give network 1, because 7 is not below 5. Returns -1 if no network qualifies.
        /// </summary>
        public long CalculateSuitableNetworkForTerminalId(ulong terminalId)
        {
            long networkIdSuitableNetworkID = -1;
            long terminalIndex = -1;

            foreach (NetworkTerminalEntry networkTerminalEntry in networkTerminalEntryList)
            {
                long maxTerminalIdFromNetwork;
                if (networkTerminalEntry.TerminalIdList.Count == 0)
                {
                    // With -1, a network that has no terminals can never win, since the comparison
                    // below needs a value above the running best, which starts at -1.
                    maxTerminalIdFromNetwork = -1;
                }
                else
                {
                    maxTerminalIdFromNetwork = (long) networkTerminalEntry.TerminalIdList.Max();
                }

                // Strict comparisons mean that on a tie the network listed first is kept.
                if (maxTerminalIdFromNetwork < (long) terminalId && maxTerminalIdFromNetwork > terminalIndex)
                {
                    terminalIndex = maxTerminalIdFromNetwork;
                    networkIdSuitableNetworkID = (long) networkTerminalEntry.NetworkId;
                }
            }
            return networkIdSuitableNetworkID;
        }

        /// <summary>
        /// Returns -1 only for an unknown network.
        /// </summary>
        public long GetMaxLocalIdFromNetWork(ulong networkID)
        {
            long maxLocalId = -1;
            NetworkTerminalEntry networkTerminalEntry =
                networkTerminalEntryList.Where(x => x.NetworkId == networkID).FirstOrDefault();
            if (networkTerminalEntry != null)
            {
                // Max cannot fail on an empty list here, because every entry gets a local id when
                // it is created.
                maxLocalId = (long) networkTerminalEntry.LocalIdList.Max();
                return maxLocalId;
            }
            return maxLocalId;
        }

        /// <summary>
        /// Returns -1 both for an unknown network and for one that holds only local ids.
        /// </summary>
        public long GetMaxTerminalIdFromNetwork(ulong networkID)
        {
            NetworkTerminalEntry networkTerminalEntry =
                networkTerminalEntryList.Where(x => x.NetworkId == networkID).FirstOrDefault();
            if (networkTerminalEntry == null)
            {
                return -1;
            }
            if (networkTerminalEntry.TerminalIdList.Count == 0)
            {
                return -1;
            }
            var maxTerminalId = networkTerminalEntry.TerminalIdList.Max();
            return (long) maxTerminalId;
        }

        public long GetMinTerminalIdFromNetwork(ulong networkID)
        {
            NetworkTerminalEntry networkTerminalEntry =
                networkTerminalEntryList.Where(x => x.NetworkId == networkID).FirstOrDefault();
            if (networkTerminalEntry == null)
            {
                return -1;
            }
            if (networkTerminalEntry.TerminalIdList.Count == 0)
            {
                return -1;
            }
            var minTerminalIdFromNetwork = networkTerminalEntry.TerminalIdList.Min();
            return (long) minTerminalIdFromNetwork;
        }

        /// <summary>
        /// Per-network record. The lists are returned directly, so callers share and can change
        /// them.
        /// </summary>
        private class NetworkTerminalEntry
        {
            private const string PlaceHolder = ", ";
            private readonly List<ulong> localIdList;
            private readonly List<ulong> terminalIdList;
            private readonly ulong networkId;

            public List<ulong> LocalIdList
            {
                get { return localIdList; }
            }

            public List<ulong> TerminalIdList
            {
                get { return terminalIdList; }
            }

            public ulong NetworkId
            {
                get { return networkId; }
            }

            public NetworkTerminalEntry(ulong networkId, ulong localId, bool isTerminal)
            {
                terminalIdList = new List<ulong>();
                localIdList = new List<ulong>();
                this.networkId = networkId;

                // The first id always goes into LocalIdList, whether or not it is a terminal.
                LocalIdList.Add(localId);
                if (isTerminal)
                {
                    TerminalIdList.Add(localId);
                }
            }

            public override string ToString()
            {
                string terminalIdString = string.Empty;
                string localdIdSting = string.Empty;
                foreach (ulong pairLocalId in LocalIdList)
                {
                    localdIdSting += pairLocalId + PlaceHolder;
                }
                foreach (ulong pairTerminalId in TerminalIdList)
                {
                    terminalIdString += pairTerminalId + PlaceHolder;
                }
                {
                    // Strips the trailing ", " left by the loops; an empty list leaves its string
                    // empty.
                    int index = terminalIdString.LastIndexOf(PlaceHolder);
                    if (index >= 0)
                    {
                        terminalIdString = terminalIdString.Remove(index, PlaceHolder.Count());
                    }
                    index = localdIdSting.LastIndexOf(PlaceHolder);
                    if (index >= 0)
                    {
                        localdIdSting = localdIdSting.Remove(index, PlaceHolder.Count());
                    }
                    string retVal = string.Format(Resources.NetworkTerminalEntry_ToString_NetworkId____0____localIds____1____terminalIds___2, networkId, localdIdSting, terminalIdString);
                    return retVal;
                }
            }

            /// <summary>
            /// Adds to both lists so that the local ids stay a superset of the terminal ids.
            /// </summary>
            public void AddTerminalId(ulong terminalId)
            {
                TerminalIdList.Add(terminalId);
                LocalIdList.Add(terminalId);
            }

            public void AddLocalId(ulong localId)
            {
                LocalIdList.Add(localId);
            }
        }
    }
}
