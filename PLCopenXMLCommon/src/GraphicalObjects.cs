/*
 * Models the elements of a graphical PLCopen body for import and export. Each element keeps its
 * local id and vendor data in the base class. It lists the ids it reads from through
 * GetInputConnections and writes itself through WriteXml: element name and localId, then the
 * attributes and content each kind overrides, then its vendor data. These connections form the
 * body's graph: the import checks them against the ids it holds, and IsTerminal walks them
 * backwards to find where a rung ends. Vendor data also flags intermediate outputs and names a
 * block's call type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PELTELOR.ELREVIA.PLCopenXMLCommon
{
    /// <summary>Where an element is drawn (an import places the elements anew).</summary>
    public class Position
    {
    }

    /// <summary>An element of a graphical body (LD, FBD): its local id, its vendor data, how it is written.</summary>
    public abstract class GraphicalObjectBase
    {
        /// <summary>
        /// Of the common PLCopen arguments, only the vendor data and the local id are kept.
        /// Position, documentation, size and global id are taken so that every kind can pass the
        /// full set, but they are dropped.
        /// </summary>
        protected GraphicalObjectBase(object position, AddData addData, object documentation, ulong localId, decimal height, decimal width, string globalId)
        {
            AddData = addData;
            LocalId = localId;
        }

        public ulong LocalId { get; }
        public AddData AddData { get; }

        /// <summary>The PLCopen element name ("contact", "coil", ...).</summary>
        protected abstract string ElementName { get; }

        /// <summary>
        /// Elements with no input, such as the left power rail, variables that are read, labels and
        /// comments, report none. Every kind with a connectionPointIn overrides this to list its
        /// connections.
        /// </summary>
        public virtual IEnumerable<Connection> GetInputConnections()
        {
            return Enumerable.Empty<Connection>();
        }

        /// <summary>An output in the middle of a rung (vendor data): the rung goes on from what the output reads.</summary>
        protected bool IsIntermediate => AddData?["http://www.3s-software.com/plcopenxml/ldintermediate"]?.DocumentElement?.InnerText == "true";

        /// <summary>Whether the element ends a rung: no element of the body but the right power rail reads it.</summary>
        public bool IsTerminal(LD ld)
        {
            // Scans every element's input connections for this id, so each call costs time in
            // proportion to the body's connections. A contact 4 read by coil 5 is not terminal,
            // while coil 5, read only by the right power rail, is. An element that nothing reads
            // also counts as terminal.
            return !ld._objects.Any(gob => !(gob is RightPowerRail) && gob.GetInputConnections().Any(c => c.RefLocalId == LocalId));
        }

        protected virtual void WriteAttributes(XmlWriter w)
        {
        }

        protected virtual void WriteContent(XmlWriter w)
        {
        }

        protected static void WriteModifiers(XmlWriter w, bool bNegated, EdgeModifier edge, StorageModifier storage)
        {
            // All three attributes are always written, defaults included. Enum values are written
            // as lowercased names, so EdgeModifier.None becomes "none", which the import's
            // case-insensitive parse reads back.
            w.WriteAttributeString("negated", bNegated ? "true" : "false");
            w.WriteAttributeString("edge", edge.ToString().ToLowerInvariant());
            w.WriteAttributeString("storage", storage.ToString().ToLowerInvariant());
        }

        public void WriteXml(XmlWriter w)
        {
            // Attributes are written before any content because an XmlWriter cannot add an
            // attribute once a child element has started. Vendor data goes last, after the
            // content.
            w.WriteStartElement(ElementName);
            w.WriteAttributeString("localId", LocalId.ToString());
            WriteAttributes(w);
            WriteContent(w);
            AddData?.WriteXml(w);
            w.WriteEndElement();
        }
    }

    public class Contact : GraphicalObjectBase
    {
        private readonly ConnectionPointIn _in;

        public Contact(object position, AddData addData, object documentation, ulong localId, decimal height, decimal width, string globalId,
            ConnectionPointIn connectionPointIn, bool bNegated, string stVariable, EdgeModifier edge, StorageModifier storage)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            // A missing connection point becomes an empty one, so GetInputConnections and WriteXml
            // never meet null; every kind with an input does the same.
            _in = connectionPointIn ?? new ConnectionPointIn();
            Negated = bNegated;
            Variable = stVariable;
            Edge = edge;
            Storage = storage;
        }

        public bool Negated { get; }
        public string Variable { get; }
        public EdgeModifier Edge { get; }
        public StorageModifier Storage { get; }

        protected override string ElementName => "contact";

        public override IEnumerable<Connection> GetInputConnections() => _in.GetInputConnections();

        protected override void WriteAttributes(XmlWriter w) => WriteModifiers(w, Negated, Edge, Storage);

        protected override void WriteContent(XmlWriter w)
        {
            _in.WriteXml(w);
            // The object keeps no output of its own, so an empty connectionPointOut is always
            // written between its input and its variable.
            new ConnectionPointOut(null, null).WriteXml(w);
            w.WriteElementString("variable", Variable);
        }
    }

    public class Coil : GraphicalObjectBase
    {
        private readonly ConnectionPointIn _in;

        public Coil(object position, AddData addData, object documentation, ulong localId, int height, int width, string globalId,
            ConnectionPointIn connectionPointIn, ConnectionPointOut connectionPointOut, string stVariable, StorageModifier storage, bool bNegated)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            // The connectionPointOut argument is not kept; WriteContent writes a fresh empty one,
            // as a contact does.
            _in = connectionPointIn ?? new ConnectionPointIn();
            Variable = stVariable;
            Storage = storage;
            Negated = bNegated;
        }

        public bool Negated { get; }
        public string Variable { get; }
        public StorageModifier Storage { get; }
        /// <summary>
        /// True only when the vendor data's text is exactly "true"; Coil, OutVariable, Jump and
        /// Return all expose this same flag.
        /// </summary>
        public bool Intermediate => IsIntermediate;

        protected override string ElementName => "coil";

        public override IEnumerable<Connection> GetInputConnections() => _in.GetInputConnections();

        /// <summary>
        /// A coil has no edge of its own, so None is always written for it.
        /// </summary>
        protected override void WriteAttributes(XmlWriter w) => WriteModifiers(w, Negated, EdgeModifier.None, Storage);

        protected override void WriteContent(XmlWriter w)
        {
            _in.WriteXml(w);
            new ConnectionPointOut(null, null).WriteXml(w);
            w.WriteElementString("variable", Variable);
        }
    }

    /// <summary>A variable read into the body (FBD-style input of a box).</summary>
    public class InVariable : GraphicalObjectBase
    {
        private readonly ConnectionPointOut _out;

        public InVariable(object position, AddData addData, object documentation, ulong localId, int height, int width, string globalId, ulong executionOrderId,
            ConnectionPointOut connectionPointOut, string stExpression, bool bNegated, EdgeModifier edge, StorageModifier storage)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            // Holds only an output point, created empty when none is given, and keeps the base's
            // empty input list, so the graph treats it as a source.
            _out = connectionPointOut ?? new ConnectionPointOut(null, null);
            Expression = stExpression;
            Negated = bNegated;
            Edge = edge;
            Storage = storage;
        }

        public string Expression { get; }
        public bool Negated { get; }
        public EdgeModifier Edge { get; }
        public StorageModifier Storage { get; }

        protected override string ElementName => "inVariable";

        protected override void WriteAttributes(XmlWriter w) => WriteModifiers(w, Negated, Edge, Storage);

        protected override void WriteContent(XmlWriter w)
        {
            _out.WriteXml(w);
            // A null expression is written as empty text, so the expression element is always
            // present.
            w.WriteElementString("expression", Expression ?? "");
        }
    }

    /// <summary>A variable that the body writes (a non-boolean assignment).</summary>
    public class OutVariable : GraphicalObjectBase
    {
        private readonly ConnectionPointIn _in;

        public OutVariable(object position, AddData addData, object documentation, ulong localId, int height, int width, string globalId, ulong executionOrderId,
            ConnectionPointIn connectionPointIn, string stExpression, bool bNegated, EdgeModifier edge, StorageModifier storage)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            _in = connectionPointIn ?? new ConnectionPointIn();
            Expression = stExpression;
            Negated = bNegated;
            Edge = edge;
            Storage = storage;
        }

        public string Expression { get; }
        public bool Negated { get; }
        public EdgeModifier Edge { get; }
        public StorageModifier Storage { get; }
        public bool Intermediate => IsIntermediate;

        protected override string ElementName => "outVariable";

        public override IEnumerable<Connection> GetInputConnections() => _in.GetInputConnections();

        protected override void WriteAttributes(XmlWriter w) => WriteModifiers(w, Negated, Edge, Storage);

        protected override void WriteContent(XmlWriter w)
        {
            _in.WriteXml(w);
            w.WriteElementString("expression", Expression ?? "");
        }
    }

    public class Jump : GraphicalObjectBase
    {
        private readonly ConnectionPointIn _in;

        public Jump(object position, AddData addData, object documentation, ulong localId, int height, int width, string globalId, ulong executionOrderId,
            ConnectionPointIn connectionPointIn, string stLabel)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            _in = connectionPointIn ?? new ConnectionPointIn();
            Label = stLabel;
        }

        public string Label { get; }
        public bool Intermediate => IsIntermediate;

        protected override string ElementName => "jump";

        public override IEnumerable<Connection> GetInputConnections() => _in.GetInputConnections();

        /// <summary>
        /// A null label is written as an empty attribute, so the attribute is always there.
        /// </summary>
        protected override void WriteAttributes(XmlWriter w) => w.WriteAttributeString("label", Label ?? "");

        protected override void WriteContent(XmlWriter w) => _in.WriteXml(w);
    }

    public class Return : GraphicalObjectBase
    {
        private readonly ConnectionPointIn _in;

        public Return(object position, AddData addData, object documentation, ulong localId, int height, int width, string globalId, ulong executionOrderId,
            ConnectionPointIn connectionPointIn)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            _in = connectionPointIn ?? new ConnectionPointIn();
        }

        public bool Intermediate => IsIntermediate;

        protected override string ElementName => "return";

        public override IEnumerable<Connection> GetInputConnections() => _in.GetInputConnections();

        protected override void WriteContent(XmlWriter w) => _in.WriteXml(w);
    }

    /// <summary>An input pin of a block.</summary>
    public class BoxInputVariable
    {
        public BoxInputVariable(object position, string stFormalParameter, bool bNegated, EdgeModifier edge, StorageModifier storage, bool bHidden, ConnectionPointIn connectionPointIn)
        {
            FormalParameter = stFormalParameter;
            Negated = bNegated;
            Edge = edge;
            Storage = storage;
            // The position and hidden flag are dropped, and a null connection point becomes an
            // empty one, so Block can flatten every pin's connections without checks.
            ConnectionPointIn = connectionPointIn ?? new ConnectionPointIn();
        }

        public string FormalParameter { get; set; }
        public bool Negated { get; }
        public EdgeModifier Edge { get; }
        public StorageModifier Storage { get; }
        public ConnectionPointIn ConnectionPointIn { get; }

        public IEnumerable<Connection> GetInputConnections() => ConnectionPointIn.GetInputConnections();
    }

    /// <summary>An output pin of a block.</summary>
    public class BoxOutputVariable
    {
        public BoxOutputVariable(object position, string stFormalParameter, bool bNegated, EdgeModifier edge, StorageModifier storage, bool bHidden, ConnectionPointOut connectionPointOut)
        {
            FormalParameter = stFormalParameter;
            Negated = bNegated;
            Edge = edge;
            Storage = storage;
            // A null output point becomes one built with two nulls, the same empty point that
            // other kinds write.
            ConnectionPointOut = connectionPointOut ?? new ConnectionPointOut(null, null);
        }

        public string FormalParameter { get; }
        public bool Negated { get; }
        public EdgeModifier Edge { get; }
        public StorageModifier Storage { get; }
        public ConnectionPointOut ConnectionPointOut { get; }
    }

    /// <summary>A box: an operator, function or function block call.</summary>
    public class Block : GraphicalObjectBase
    {
        public Block(object position, AddData addData, object documentation, ulong localId, int height, int width, string globalId, ulong executionOrderId,
            IList<BoxInputVariable> inputVariables, IList<BoxInputVariable> inOutVariables, IList<BoxOutputVariable> outputVariables, string stTypeName, string stInstanceName)
            : base(position, addData, documentation, localId, height, width, globalId)
        {
            // In-out pins are not stored. Null pin lists become empty ones, so GetInputConnections
            // and WriteContent can always enumerate them.
            InputVariables = inputVariables ?? new List<BoxInputVariable>();
            OutputVariables = outputVariables ?? new List<BoxOutputVariable>();
            TypeName = stTypeName;
            InstanceName = stInstanceName;
        }

        public IList<BoxInputVariable> InputVariables { get; }
        public IList<BoxOutputVariable> OutputVariables { get; }
        public string TypeName { get; }
        public string InstanceName { get; }
        /// <summary>The kind of call ("function", "functionblock", "program", ...) that the vendor data names, or null.</summary>
        public string FBDCallType => AddData?["http://www.3s-software.com/plcopenxml/fbdcalltype"]?.DocumentElement?.InnerText;

        protected override string ElementName => "block";

        /// <summary>
        /// The connections of all input pins, in pin order, make up the block's inputs. Output pins
        /// add none; an element that reads an output does so through its own connection to this
        /// block's id.
        /// </summary>
        public override IEnumerable<Connection> GetInputConnections() => InputVariables.SelectMany(v => v.ConnectionPointIn.GetInputConnections());

        protected override void WriteAttributes(XmlWriter w)
        {
            // typeName is always written, as empty text when null, while instanceName is left out
            // when it is null or empty.
            w.WriteAttributeString("typeName", TypeName ?? "");
            if (!string.IsNullOrEmpty(InstanceName))
                w.WriteAttributeString("instanceName", InstanceName);
        }

        protected override void WriteContent(XmlWriter w)
        {
            w.WriteStartElement("inputVariables");
            foreach (BoxInputVariable v in InputVariables)
            {
                w.WriteStartElement("variable");
                w.WriteAttributeString("formalParameter", v.FormalParameter ?? "");
                WriteModifiers(w, v.Negated, v.Edge, v.Storage);
                v.ConnectionPointIn.WriteXml(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
            // The in-out list is always written empty, since the block keeps none, so the three
            // lists always appear in the same order.
            w.WriteElementString("inOutVariables", "");
            w.WriteStartElement("outputVariables");
            foreach (BoxOutputVariable v in OutputVariables)
            {
                w.WriteStartElement("variable");
                w.WriteAttributeString("formalParameter", v.FormalParameter ?? "");
                WriteModifiers(w, v.Negated, v.Edge, v.Storage);
                v.ConnectionPointOut.WriteXml(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }

    /// <summary>An element of the vendor's own kind (a parallel branch), written as PLCopen "vendorElement".</summary>
    public class VendorElement : GraphicalObjectBase
    {
        public VendorElement(object position, AddData addData, string stName, ulong localId, int height, int width, string globalId, ulong executionOrderId,
            IList<BoxInputVariable> inputVariables, IList<BoxInputVariable> inOutVariables, IList<BoxOutputVariable> outputVariables)
            : base(position, addData, null, localId, height, width, globalId)
        {
            // Only the name and vendor data survive; the pin lists are dropped, so a vendor
            // element reports no input connections.
            Name = stName;
        }

        public string Name { get; }
        /// <summary>
        /// The name doubles as the alternative text: the import reads it from alternativeText, and
        /// WriteContent writes it back under an xhtml child.
        /// </summary>
        public string AlternativeText => Name;

        protected override string ElementName => "vendorElement";

        protected override void WriteContent(XmlWriter w)
        {
            w.WriteStartElement("alternativeText");
            w.WriteElementString("xhtml", Name);
            w.WriteEndElement();
        }
    }

    /// <summary>The left power rail that every rung starts at.</summary>
    public class LeftPowerRail : GraphicalObjectBase
    {
        public LeftPowerRail(ulong localId)
            : base(null, null, null, localId, 0, 0, null)
        {
        }

        protected override string ElementName => "leftPowerRail";

        protected override void WriteContent(XmlWriter w)
        {
            // The rail writes a single output point with formalParameter "none" and takes no
            // input.
            w.WriteStartElement("connectionPointOut");
            w.WriteAttributeString("formalParameter", "none");
            w.WriteEndElement();
        }
    }

    /// <summary>The right power rail that the rungs end at.</summary>
    public class RightPowerRail : GraphicalObjectBase
    {
        private readonly ConnectionPointIn _in;

        public RightPowerRail(ulong localId, ConnectionPointIn connectionPointIn)
            : base(null, null, null, localId, 0, 0, null)
        {
            // Holds the connections of the rungs that end here. IsTerminal skips this element, so
            // being read by the rail does not stop an element from being terminal.
            _in = connectionPointIn ?? new ConnectionPointIn();
        }

        protected override string ElementName => "rightPowerRail";

        public override IEnumerable<Connection> GetInputConnections() => _in.GetInputConnections();
    }

    /// <summary>The label of a rung (the target of jumps).</summary>
    public class Label : GraphicalObjectBase
    {
        public Label(ulong localId, string stName)
            : base(null, null, null, localId, 0, 0, null)
        {
            Name = stName;
        }

        public string Name { get; }

        protected override string ElementName => "label";
    }

    /// <summary>A comment of the body.</summary>
    public class Comment : GraphicalObjectBase
    {
        public Comment(ulong localId, string stContent)
            : base(null, null, null, localId, 0, 0, null)
        {
            Content = stContent;
        }

        public string Content { get; }

        protected override string ElementName => "comment";
    }
}
