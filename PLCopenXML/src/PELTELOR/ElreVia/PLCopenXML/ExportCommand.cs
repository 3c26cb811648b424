/*
 * Writes one POU whose implementation is a network list to a PLCopen XML file. ExecuteBatch
 * resolves the POU by path and asks NWLPLCopenXMLExport for the body's XML text. It takes the POU
 * type from the first word of the POU's first source document. It then wraps the body in a minimal
 * project with a file header, an empty dataTypes element and a single pou.
 */
using System;
using System.IO;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.PLCopenXML
{
    /// <summary>
    /// "Export PLCopenXML" of a POU whose body is networks: "plcopenxml export POU FILE" writes a
    /// PLCopen XML project with the POU and its LD body.
    /// </summary>
    [TypeGuid("{4E8A2C17-9D3B-4F65-A0C1-7B2E5D9F3A68}")]
    public class ExportCommand : BatchOnlyCommand
    {
        /// <summary>
        /// The namespace of the PLCopen TC6 schema, declared as the default namespace on the
        /// project element; the import command reads the same one.
        /// </summary>
        private const string Tc6 = "http://www.plcopen.org/xml/tc6_0200";

        public override string[] BatchCommand => new[] { "plcopenxml", "export" };

        public override string Name => "Export PLCopenXML";

        public override string Description => "Exports a POU in LD to a PLCopen XML file.";

        /// <summary>
        /// Passed to the exporter; it adds nothing of its own.
        /// </summary>
        private class Reporter : IPLCopenXMLExportReporter
        {
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the POU and the file.");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
            IPOUObject pou = mo.Object as IPOUObject;
            NWLImplementationObject implObj = pou?.Implementation as NWLImplementationObject;
            if (implObj == null)
                throw new ArgumentException("'" + mo.Name + "' is no POU in LD.");
            string stBody = NWLPLCopenXMLExport.Export(implObj, new Reporter());
            // Example: a source starting with "function_block Motor" gives FUNCTION_BLOCK and the
            // pouType functionBlock. FUNCTION gives function, and any other word gives program.
            string stKind = pou.GetSourceDocuments()[0].Text.TrimStart().Split(' ', '\n', '\r', '\t')[0].ToUpperInvariant();
            using (XmlWriter w = XmlWriter.Create(arguments[1], new XmlWriterSettings { Indent = true }))
            {
                // The inner elements name no namespace, so they fall into this default one.
                w.WriteStartElement("project", Tc6);
                w.WriteStartElement("fileHeader");
                w.WriteAttributeString("companyName", "");
                w.WriteAttributeString("productName", "ElreVia");
                w.WriteAttributeString("productVersion", "");
                w.WriteAttributeString("creationDateTime", DateTime.Now.ToString("s"));
                w.WriteEndElement();
                w.WriteStartElement("types");
                w.WriteElementString("dataTypes", "");
                w.WriteStartElement("pous");
                w.WriteStartElement("pou");
                w.WriteAttributeString("name", mo.Name);
                w.WriteAttributeString("pouType", stKind == "FUNCTION_BLOCK" ? "functionBlock" : stKind == "FUNCTION" ? "function" : "program");
                w.WriteStartElement("body");
                // The body text is written unescaped, so it must already be well-formed XML.
                w.WriteRaw(stBody);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            // Only the file name is reported, not the full path.
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Exported '" + mo.Name + "' to " + Path.GetFileName(arguments[1]) + ".", Severity.Text));
        }
    }
}
