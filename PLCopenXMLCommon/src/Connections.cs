using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PELTELOR.ELREVIA.PLCopenXMLCommon
{
    /// <summary>A connection of an input to the output of the element of a local id (and its output pin).</summary>
    public class Connection
    {
        public Connection(object position, AddData addData, object documentation, ulong refLocalId, string formalParameter = null)
        {
            RefLocalId = refLocalId;
            FormalParameter = formalParameter;
        }

        public ulong RefLocalId { get; }
        public string FormalParameter { get; }
        /// <summary>The branch of an LD rung that the connection belongs to (vendor data of the connection).</summary>
        public long BranchId { get; set; }

        public void WriteXml(XmlWriter w)
        {
            w.WriteStartElement("connection");
            w.WriteAttributeString("refLocalId", RefLocalId.ToString());
            if (!string.IsNullOrEmpty(FormalParameter))
                w.WriteAttributeString("formalParameter", FormalParameter);
            w.WriteEndElement();
        }
    }

    public class Connections : List<Connection>
    {
        public Connections(IEnumerable<Connection> connections)
            : base(connections ?? Enumerable.Empty<Connection>())
        {
        }
    }

    /// <summary>The input of an element: the outputs it is connected to.</summary>
    public class ConnectionPointIn
    {
        private readonly Connections _connections;

        public ConnectionPointIn(object relPosition = null, Connections connections = null, object expression = null, object addData = null)
        {
            _connections = connections ?? new Connections(null);
        }

        public Connections GetInputConnections()
        {
            return _connections;
        }

        /// <summary>What the input reads: its connections (an input of an LD body has no expression).</summary>
        public ConnectionPointIn ConnectionsOrExpression => this;

        /// <summary>Writes the point as PLCopen XML (the vendor data of a parallel branch holds it so).</summary>
        public void Dump(XmlWriter w)
        {
            WriteXml(w);
        }

        public void WriteXml(XmlWriter w)
        {
            w.WriteStartElement("connectionPointIn");
            foreach (Connection c in _connections)
                c.WriteXml(w);
            w.WriteEndElement();
        }
    }

    /// <summary>The output of an element.</summary>
    public class ConnectionPointOut
    {
        public ConnectionPointOut(object relPosition, string expression)
        {
            Expression = expression;
        }

        public string Expression { get; }

        public void WriteXml(XmlWriter w)
        {
            w.WriteStartElement("connectionPointOut");
            if (!string.IsNullOrEmpty(Expression))
                w.WriteElementString("expression", Expression);
            w.WriteEndElement();
        }
    }
}
