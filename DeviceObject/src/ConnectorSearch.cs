/*
 * Builds predicates that match a connector by role or by ID and applies them to a connector
 * collection, giving the first match or all matches in enumeration order.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    using System;
    using PELTELOR.ElreVia.Utilities;

    internal class ConnectorSearch
    {
        internal static Predicate<Connector> CheckRole(ConnectorRole role)
        {
            return match => match.ConnectorRole == role;
        }

        internal static Predicate<Connector> CheckID(int connectorID)
        {
            return match => match.ConnectorId == connectorID;
        }

        internal static Connector Find(IConnectorCollection connectors, Predicate<Connector> match)
        {
            foreach (Connector connector in connectors)
            {
                // Stops at the first hit, so among duplicates only the earliest connector wins; no
                // match gives null.
                if (match(connector)) return connector;
            }
            return null;
        }

        internal static LList<Connector> FindAll(IConnectorCollection connectors, Predicate<Connector> match)
        {
            LList<Connector> list = new LList<Connector>();
            foreach (Connector item in connectors)
            {
                if (match(item))
                {
                    list.Add(item);
                }
            }
            // Gives an empty list, not null, when nothing matches.
            return list;
        }
    }
}
