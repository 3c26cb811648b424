using System;
using System.Xml;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.Config;
using System.IO;
using System.Text;

namespace PELTELOR.ElreVia.ProfinetIO
{
    class CompileErrorXML
    {
        public CompileErrorXML()
		{
		}
		
		/// <summary>
		/// Fixed id of the generated POU, written as its "id" attribute so every build targets the
		/// same object.
		/// </summary>
		public static Guid ProfiNetErrorGuid = new Guid("{0781C22F-017D-4ee9-9CDC-1176690D7728}");
        /// <summary>
        /// creates xml code for errors at the configuration
        /// </summary>
        /// <param name="applicationGuid">the application guid, because this xml should be linked to application</param>
        /// <param name="compileErrors">all errors</param>
        /// <returns>xml for errors</returns>
        public static string CreateLanguageModel(Guid applicationGuid, List<Config.CompileError> compileErrors)
        {
            StringWriter writer = new StringWriter();
            XmlTextWriter lmWriter = new XmlTextWriter(writer);

            lmWriter.WriteStartElement("language-model");
            lmWriter.WriteAttributeString("application-id", XmlConvert.ToString(applicationGuid));
            
            lmWriter.WriteStartElement("pou");
            lmWriter.WriteAttributeString("id", XmlConvert.ToString(ProfiNetErrorGuid));
            string name = "ASi_Errors";
            lmWriter.WriteAttributeString("name", name);
                        
            // Braces are doubled because String.Format turns "{{" into "{"; the program name is
            // the only placeholder.
            string interfaceCode = "\r\n{{attribute 'signature_flag' := '1073741824'}}\r\n{{implicit}}\r\nPROGRAM {0}\r\nVAR\r\nEND_VAR\r\n";
            string bodyCode = "\r\n{0}\r\n";

            interfaceCode = String.Format(interfaceCode, name);
            StringBuilder body = new StringBuilder();
            foreach (Config.CompileError error in compileErrors)
            {
                string tmpMess = String.Format("{{messageguid '{0}'}}\n", error.ObjectGuid);
                // This line is concatenated, not formatted, so braces in the message cannot break
                // a format string; a quote in it is written as an IEC string writes it ($').
                tmpMess += "{error '" + error.Text.Replace("'", "$'") + "' show_compile}\n\r";
                body.Append(tmpMess);
            }

            string s = body.ToString();
            bodyCode = String.Format(bodyCode, s);

            lmWriter.WriteElementString("interface", interfaceCode);
            lmWriter.WriteElementString("body", bodyCode);

            // Closes "pou" first and then "language-model", in reverse order of opening.
            lmWriter.WriteEndElement();
            lmWriter.WriteEndElement();

            // Close flushes the writer; reading the StringWriter before this could return
            // incomplete XML.
            lmWriter.Close();

            string content = writer.ToString();

            return content;
        }

    }
}
