// Stand-in for the OPC .NET API: a connection to an OPC DA server, here the stand-in server of this
// machine that the factory opens. Browsing gives the branches and items below an item ID.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Da
{
    public class Server : IDisposable
    {
        private readonly OpcCom.Factory _factory;
        private IList<string> _items;

        public Server(OpcCom.Factory factory, Opc.URL url)
        {
            _factory = factory;
            Url = url;
        }

        public Opc.URL Url { get; private set; }

        public bool IsConnected => _items != null;

        public List<ISubscription> Subscriptions { get; } = new List<ISubscription>();

        public void Connect(Opc.URL url, Opc.ConnectData connectData)
        {
            Url = url;
            _items = _factory.OpenServer(url);
        }

        public void Disconnect()
        {
            _items = null;
        }

        /// <summary>The branches and items right below the item ID ("" for the root).</summary>
        public BrowseElement[] Browse(Opc.Dx.ItemIdentifier itemId, BrowseFilters filters, out BrowsePosition position)
        {
            position = null;
            if (_items == null)
                throw new InvalidOperationException("The server is not connected.");
            string stPrefix = itemId.ItemName.Length == 0 ? string.Empty : itemId.ItemName + ".";
            List<BrowseElement> elements = new List<BrowseElement>();
            foreach (string stItem in _items.Where(i => i.StartsWith(stPrefix, StringComparison.Ordinal)))
            {
                string stRest = stItem.Substring(stPrefix.Length);
                int nDot = stRest.IndexOf('.');
                string stName = nDot < 0 ? stRest : stRest.Substring(0, nDot);
                if (stName.Length == 0 || elements.Any(e => e.Name == stName))
                    continue;
                bool bBranch = nDot >= 0;
                elements.Add(new BrowseElement { Name = stName, ItemName = stPrefix + stName, HasChildren = bBranch, IsItem = !bBranch });
            }
            if (filters != null && filters.MaxElementsReturned > 0 && elements.Count > filters.MaxElementsReturned)
                elements = elements.Take(filters.MaxElementsReturned).ToList();
            return elements.ToArray();
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
