/*
 * Loads a PLCopen XML file and adds each POU whose body holds an LD element as a new POU object.
 * For each such POU, the LD element is read into a temporary network implementation. An
 * ImportVisitor then walks the graphical objects from their starting points to build networks. The
 * networks are appended to the implementation of a POU made by the NWL POU factory, and the POU is
 * saved. Each POU is saved before the next is read, so a later failure leaves the earlier ones
 * added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PELTELOR.ELREVIA.PLCopenXMLCommon;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.PLCopenXML.Ladder;
using PELTELOR.ElreVia.PLCopenXML.Ladder.Import;
using PELTELOR.ElreVia.PLCopenXML.Properties;
using PELTELOR.ElreVia.POUObject;
using LD = PELTELOR.ElreVia.PLCopenXML.Ladder.LD;

namespace PELTELOR.ElreVia.PLCopenXML
{
    /// <summary>
    /// "Import PLCopenXML" of POUs in LD: "plcopenxml import FILE" adds each POU of the file whose
    /// body is LD to the project, its networks built from the elements by the ImportVisitor (a
    /// network for each rung that leaves a left power rail or a variable).
    /// </summary>
    [TypeGuid("{A3F61C5E-2B7D-4E09-8C14-D5E7B92A0F36}")]
    public class ImportCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "plcopenxml", "import" };

        public override string Name => "Import PLCopenXML";

        public override string Description => "Imports the POUs in LD of a PLCopen XML file.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the file.");
            XmlDocument doc = new XmlDocument();
            try
            {
                // A malformed file becomes an ArgumentException that names it, like the other
                // argument errors.
                doc.Load(arguments[0]);
            }
            catch (XmlException e)
            {
                throw new ArgumentException("'" + Path.GetFileName(arguments[0]) + "' is no PLCopen XML: " + e.Message);
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("p", "http://www.plcopen.org/xml/tc6_0200");
            // Only POUs with an LD body are selected; other languages in the file are passed over.
            XmlNodeList pous = doc.SelectNodes("/p:project/p:types/p:pous/p:pou[p:body/p:LD]", ns);
            if (pous.Count == 0)
                Print(Resources.PLCopenXMLImportNoObjectFoundNode_GetValue_No_Elements_to_add);
            foreach (XmlElement pou in pous)
            {
                // A temporary implementation that LD.Read and the network building fill; its
                // networks are copied into the real POU below.
                NWLImplementationObject networks = (NWLImplementationObject)ComponentManager.Singleton.CreateInstance(Ladder.Common.GUID_NWLIMPLEMENTATIONOBJECT);
                LD ld;
                try
                {
                    ld = LD.Read((XmlElement)pou.SelectSingleNode("p:body/p:LD", ns), networks);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
                {
                    throw new ArgumentException("The LD body of '" + pou.GetAttribute("name") + "' is no PLCopen XML: " + e.Message);
                }
                ImportVisitor visitor = new ImportVisitor(networks, ld);
                // OrderBy is stable, so left power rails come first in document order, followed by
                // the other starting elements. A follower already placed in a network is skipped.
                // The last argument is true when the rung starts at something other than a rail.
                foreach (GraphicalObjectBase start in ld._objects.Where(gob => GOBHelper.IsStartingGob(ld, gob)).OrderBy(gob => !(gob is LeftPowerRail)).ToList())
                    foreach (GraphicalObjectBase first in visitor.GetFollowers(start, true, true))
                        if (visitor.GetUnProcessedElements(new List<GraphicalObjectBase> { first }).Count > 0)
                            GOBHelper.CreateNetwork(ld, ld.UniqueIdGenerator.GetNextLocalId(), visitor, start, !(start is LeftPowerRail));
                GOBHelper.SetCommentTitleAndLabel(ld, networks);

                // The reverse of the export's mapping: a missing or unknown pouType gives PROGRAM.
                string stKind = pou.GetAttribute("pouType") == "functionBlock" ? "FUNCTION_BLOCK" : pou.GetAttribute("pouType") == "function" ? "FUNCTION" : "PROGRAM";
                IMetaObject mo = ObjectFactories.Add(new NWLPOUObjectFactory(), Guid.Empty, new[] { pou.GetAttribute("name"), stKind });
                IObjectManager om = SystemInstances.ObjectMgr;
                // The added object is fetched again for modification; the networks go into its own
                // implementation, and SetObject stores the change.
                mo = om.GetObjectToModify(mo.ProjectHandle, mo.ObjectGuid);
                INWLImplementationObject implObj = (INWLImplementationObject)((IPOUObject)mo.Object).Implementation;
                foreach (INetwork network in networks.NetworkList)
                    implObj.AppendNetwork(network);
                om.SetObject(mo, true, null);
                Print("Imported '" + mo.Name + "' with " + implObj.NetworkList.Length + " networks.");
            }
        }

        private static void Print(string st)
        {
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(st, Severity.Text));
        }
    }
}
