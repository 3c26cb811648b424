using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;


namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    class ErrorXML
    {
        /// <summary>
        /// Fixed GUID used as the id attribute of the generated pou element.
        /// </summary>
        public static Guid ASiErrorGuid = new Guid("{D77AB27D-B83C-43d6-929F-E0E83AD5A7A3}");

        /// <summary>
        /// With an empty compileErrors list, the body element contains only the two surrounding
        /// line breaks.
        /// </summary>
        public static string CreateLanguageModel(Guid applicationGuid, List<KeyValuePair<SlaveConfig, string>> compileErrors)
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            //<language-model application-id="{applicationGuid}">
            xmlWriter.WriteStartElement("language-model");
            xmlWriter.WriteAttributeString("application-id", XmlConvert.ToString(applicationGuid));
            
            //<pou id="{ASiErrorGuid}" name="ASi_Errors">
            xmlWriter.WriteStartElement("pou");
            xmlWriter.WriteAttributeString("id", XmlConvert.ToString(ASiErrorGuid));
            string name = "ASi_Errors";
            xmlWriter.WriteAttributeString("name", name);

            // Doubled braces are escapes for string.Format, so after formatting they become single
            // braces, and {0} becomes ASi_Errors.
            string interfaceString = "\r\n{{attribute 'signature_flag' := '1073741824'}}\r\n{{implicit}}\r\n" +
                "PROGRAM {0}\r\nVAR\r\nEND_VAR\r\n";

            string bodyString = "\r\n{0}\r\n";

            String interfaceStringFormatted = string.Format(interfaceString, name);

            StringBuilder sb = new StringBuilder();

            foreach (KeyValuePair<SlaveConfig, string> pair in compileErrors)
            {
                // For an ObjectGuid G this produces "{messageguid 'G'}" followed by a newline. The
                // error text on the next line is inserted verbatim between single quotes.
                string compileError = string.Format("{{messageguid '{0}'}}\n", pair.Key.ObjectGuid);
                compileError += "{error '" + pair.Value + "' show_compile}\n\r";
                sb.Append(compileError);
            }

            string messageList = sb.ToString();
            string bodyStringFormatted = string.Format(bodyString, messageList);

            xmlWriter.WriteElementString("interface", interfaceStringFormatted);
            xmlWriter.WriteElementString("body", bodyStringFormatted);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            // Closing flushes the XML writer, so the StringWriter holds the complete document
            // before it is read.
            xmlWriter.Close();
            string text = stringWriter.ToString();
            return text;
        }
    }
}
