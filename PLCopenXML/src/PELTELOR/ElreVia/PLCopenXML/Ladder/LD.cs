/*
 * Turns a PLCopen LD element into the graphical objects of one body of an implementation object.
 * Read first gives every left power rail the reserved rail id, moving any element that already
 * held that id to one past the highest id. It then builds one object per known child element,
 * reading connections, modifiers and vendor data through the small helpers below. Before the body
 * is made, every input connection must point at an element that was kept, and the body's first
 * free id is set one past the highest kept id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PELTELOR.ELREVIA.PLCopenXMLCommon;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.PLCopenXML.Ladder.Import;

namespace PELTELOR.ElreVia.PLCopenXML.Ladder
{
    /// <summary>
    /// An LD body read from PLCopen XML for the import: its elements, and the networks that the
    /// import has put them in. The ids that the import hands out follow the highest id of the file.
    /// </summary>
    internal class LD : PELTELOR.ELREVIA.PLCopenXMLCommon.LD
    {
        /// <summary>
        /// Private, so a body is made only by Read, with its objects and first free id already
        /// worked out.
        /// </summary>
        private LD(IEmbeddedObject implObj, ulong nFirstFreeLocalId)
            : base(implObj, nFirstFreeLocalId)
        {
        }

        public NetworkSorter NetworkSorter { get; } = new NetworkSorter();

        /// <summary>Reads the elements of a PLCopen "LD" element (of any namespace) into the body of the implementation object.</summary>
        public static LD Read(XmlElement ldElement, IEmbeddedObject implObj)
        {
            // The import finds the left power rail by its reserved id: a file's rail is read under
            // that id, and an element that holds it under a free one.
            HashSet<string> railIds = new HashSet<string>(ldElement.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "leftPowerRail").Select(e => e.GetAttribute("localId")));
            // With no left power rail in the file, the ids are read as they stand. Otherwise the
            // XML attributes themselves are rewritten, so the loop below already sees the new ids.
            if (railIds.Count > 0)
            {
                string stReserved = Common.ReservedIdLeftPowerRail.ToString();
                // With rails 3 and 7 and a highest id of 12, ids and references 3 and 7 both
                // become the reserved id. An element that held the reserved id, with every
                // reference to it, becomes 13. The rewrite covers localId and refLocalId at any
                // depth, including block pins.
                string stFree = (ldElement.SelectNodes(".//@localId").Cast<XmlAttribute>().Max(a => ulong.Parse(a.Value)) + 1).ToString();
                foreach (XmlAttribute a in ldElement.SelectNodes(".//@localId|.//@refLocalId"))
                    a.Value = railIds.Contains(a.Value) ? stReserved : a.Value == stReserved ? stFree : a.Value;
            }
            List<GraphicalObjectBase> objects = new List<GraphicalObjectBase>();
            foreach (XmlElement e in ldElement.ChildNodes.OfType<XmlElement>())
            {
                // The id is parsed before the switch, so every child element, even one of a kind
                // that gets no object, needs a numeric localId or ulong.Parse throws.
                ulong nId = ulong.Parse(e.GetAttribute("localId"));
                AddData ad = ReadAddData(e);
                bool bNegated = e.GetAttribute("negated") == "true";
                EdgeModifier edge = Modifier<EdgeModifier>(e);
                StorageModifier storage = Modifier<StorageModifier>(e);
                switch (e.LocalName)
                {
                    case "leftPowerRail":
                        // All rails now share the reserved id, so only the first is kept and it
                        // stands for every rail the file had.
                        if (!objects.Any(gob => gob is LeftPowerRail))
                            objects.Add(new LeftPowerRail(nId));
                        break;
                    case "rightPowerRail":
                        objects.Add(new RightPowerRail(nId, In(e)));
                        break;
                    case "contact":
                        objects.Add(new Contact(null, ad, null, nId, 0, 0, null, In(e), bNegated, Text(e, "variable"), edge, storage));
                        break;
                    case "coil":
                        objects.Add(new Coil(null, ad, null, nId, 0, 0, null, In(e), null, Text(e, "variable"), storage, bNegated));
                        break;
                    case "inVariable":
                        objects.Add(new InVariable(null, ad, null, nId, 0, 0, null, 0, null, Text(e, "expression"), bNegated, edge, storage));
                        break;
                    case "outVariable":
                        objects.Add(new OutVariable(null, ad, null, nId, 0, 0, null, 0, In(e), Text(e, "expression"), bNegated, edge, storage));
                        break;
                    case "jump":
                        objects.Add(new Jump(null, ad, null, nId, 0, 0, null, 0, In(e), e.GetAttribute("label")));
                        break;
                    case "return":
                        objects.Add(new Return(null, ad, null, nId, 0, 0, null, 0, In(e)));
                        break;
                    case "label":
                        objects.Add(new Label(nId, e.GetAttribute("label")));
                        break;
                    case "comment":
                        objects.Add(new Comment(nId, Child(e, "content")?.InnerText));
                        break;
                    case "vendorElement":
                        objects.Add(new VendorElement(null, ad, Child(e, "alternativeText")?.InnerText, nId, 0, 0, null, 0, null, null, null));
                        break;
                    case "block":
                        // A block keeps only its input and output pins, all made visible, and
                        // reads no in-out pins. An output pin keeps the expression text of its
                        // connectionPointOut. The instance name is null when the attribute is
                        // absent, not empty.
                        objects.Add(new Block(null, ad, null, nId, 0, 0, null, 0,
                            Pins(e, "inputVariables").Select(v => new BoxInputVariable(null, v.GetAttribute("formalParameter"), v.GetAttribute("negated") == "true", Modifier<EdgeModifier>(v), Modifier<StorageModifier>(v), false, In(v))).ToList(),
                            null,
                            Pins(e, "outputVariables").Select(v => new BoxOutputVariable(null, v.GetAttribute("formalParameter"), v.GetAttribute("negated") == "true", Modifier<EdgeModifier>(v), Modifier<StorageModifier>(v), false,
                                new ConnectionPointOut(null, Text(Child(v, "connectionPointOut"), "expression")))).ToList(),
                            e.GetAttribute("typeName"), e.HasAttribute("instanceName") ? e.GetAttribute("instanceName") : null));
                        break;
                }
            }
            // A connection to an id that no kept object has, including an element of a name the
            // switch passed over, fails the whole read before any body is made.
            foreach (GraphicalObjectBase gob in objects)
                foreach (Connection c in gob.GetInputConnections())
                    if (!objects.Any(other => other.LocalId == c.RefLocalId))
                        throw new FormatException("The element " + gob.LocalId + " is connected to the local id " + c.RefLocalId + ", which the body does not hold.");
            // With kept ids 1, 4 and 13 the first free id is 14; an empty body starts at 1.
            LD ld = new LD(implObj, objects.Count == 0 ? 1 : objects.Max(gob => gob.LocalId) + 1);
            ld._objects.AddRange(objects);
            return ld;
        }

        /// <summary>
        /// Matches by local name only, so any namespace is accepted. A null element or no match
        /// gives null, which lets calls chain.
        /// </summary>
        private static XmlElement Child(XmlElement e, string stName)
        {
            return e?.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == stName);
        }

        private static string Text(XmlElement e, string stName)
        {
            return Child(e, stName)?.InnerText;
        }

        private static IEnumerable<XmlElement> Pins(XmlElement block, string stList)
        {
            return Child(block, stList)?.ChildNodes.OfType<XmlElement>() ?? Enumerable.Empty<XmlElement>();
        }

        /// <summary>
        /// The type picks the attribute: edge for EdgeModifier, storage for anything else. A
        /// missing attribute reads as an empty string and gives the enum's default. Other values
        /// are parsed ignoring case, so "none" gives EdgeModifier.None, and a name the enum lacks
        /// throws.
        /// </summary>
        private static T Modifier<T>(XmlElement e) where T : struct
        {
            string stValue = e.GetAttribute(typeof(T) == typeof(EdgeModifier) ? "edge" : "storage");
            return stValue == "" ? default(T) : (T)Enum.Parse(typeof(T), stValue, true);
        }

        private static ConnectionPointIn In(XmlElement e)
        {
            List<Connection> connections = new List<Connection>();
            // An element without connectionPointIn gives an empty set of connections rather than
            // null.
            foreach (XmlElement c in Child(e, "connectionPointIn")?.ChildNodes.OfType<XmlElement>().Where(c => c.LocalName == "connection") ?? Enumerable.Empty<XmlElement>())
            {
                Connection connection = new Connection(null, null, null, ulong.Parse(c.GetAttribute("refLocalId")), c.HasAttribute("formalParameter") ? c.GetAttribute("formalParameter") : null);
                // When the connection's vendor data holds a branch id, it is the text of that
                // data's root element, read as a signed number.
                XmlDocument branch = ReadAddData(c)?[Common.DataNameBranchId];
                if (branch != null)
                    connection.BranchId = long.Parse(branch.DocumentElement.InnerText);
                connections.Add(connection);
            }
            return new ConnectionPointIn(null, new Connections(connections));
        }

        private static AddData ReadAddData(XmlElement e)
        {
            XmlElement addData = Child(e, "addData");
            // Null when there is no addData, which is why callers use null-conditional access on
            // the result.
            if (addData == null)
                return null;
            AddData ad = new AddData(null);
            foreach (XmlElement data in addData.ChildNodes.OfType<XmlElement>())
            {
                XmlDocument content = new XmlDocument();
                // Only the first element under each data entry is copied, deeply, into its own
                // document; an entry with none is stored with an empty document.
                XmlElement root = data.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (root != null)
                    content.AppendChild(content.ImportNode(root, true));
                ad.AddNewData(data.GetAttribute("name"), data.GetAttribute("handleUnknown"), content);
            }
            return ad;
        }
    }
}
