using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;


namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    #region ErrorLanguageModel

    #region CompileError

    /// <summary>
    /// Klasse für Compile-Fehler
    /// </summary>
    class CompileError
    {
        internal Guid objectGuid;
        internal string errorMessage;

        internal CompileError(Guid objectGuid, string errorMessage)
        {
            this.objectGuid = objectGuid;
            this.errorMessage = errorMessage;
        }
    }
    #endregion

    #region CompileWarning

    /// <summary>
    /// Klasse für Compile-Warnings
    /// </summary>
    class CompileWarning
    {
        internal Guid  objectGuid;
        internal string warningMessage;

        internal CompileWarning(Guid objectGuid, string warningMessage)
        {
            this.objectGuid = objectGuid;
            this.warningMessage = warningMessage;  
        }
    }
    #endregion

    class ErrorLanguageModel
    {
        public static readonly Guid Sercos3ErrorGuid = new Guid("{4C378E91-79F0-411c-9DE5-7B2CB26CBA54}");

        /// <summary>
        /// Empty lists still produce a pou whose body holds only the surrounding CRLFs; a null list
        /// or a null message text throws when it is enumerated or when Replace is called on it.
        /// </summary>
        internal static string Create(Guid applicationGuid, List<CompileError> compileErrors, List<CompileWarning> compileWarnings)
        {
            string body = string.Empty;
            StringBuilder bodyBuilder = new StringBuilder();

            foreach(CompileError error in compileErrors)
            {
                // Example: Guid G with text "bad 'x'" yields "{messageguid 'G'}\n" then "{error
                // 'bad $'x$'' show_compile}\n\r", where G uses the default hyphenated Guid format.
                if (Guid.Empty != error.objectGuid)
                {
                    bodyBuilder.AppendFormat("{{messageguid '{0}'}}\n", error.objectGuid);
                }
                // Error text is placed between single quotes; a quote in it is written as an IEC
                // string writes it ($'). Each entry ends in "\n\r".
                bodyBuilder.Append("{error '" + error.errorMessage.Replace("'", "$'") + "' show_compile}\n\r");
            }

            // Warnings use the same format as errors, so the output keeps list order within each
            // group.
            foreach(CompileWarning warning in compileWarnings)
            {
                if (Guid.Empty != warning.objectGuid)
                {
                    bodyBuilder.AppendFormat("{{messageguid '{0}'}}\n", warning.objectGuid);
                }
                bodyBuilder.Append("{warning '" + warning.warningMessage.Replace("'", "$'") + "' show_compile}\n\r");
            }

            body = bodyBuilder.ToString();

            // WriteStartDocument is never called, so no XML declaration is written;
            // WriteElementString escapes the body text.
            StringWriter sw1 = new StringWriter();
            XmlTextWriter xw1 = new XmlTextWriter(sw1);
            xw1.WriteStartElement("language-model");
            // XmlConvert gives the Guid in hyphenated form without braces.
            xw1.WriteAttributeString("application-id", XmlConvert.ToString(applicationGuid));

            xw1.WriteStartElement("pou");
            // The pou id is a constant, so every call yields the same pou identity.
            xw1.WriteAttributeString("id", XmlConvert.ToString(Sercos3ErrorGuid));

            string sName = "SercosIII_Errors";
            xw1.WriteAttributeString("name", sName);

            // The doubled braces come out of string.Format as single braces; {0} is replaced with
            // the program name.
            string interfaceTemplate = "\r\n{{attribute 'signature_flag' := '1073741824'}}\r\n{{implicit}}\r\nPROGRAM {0}\r\nVAR\r\nEND_VAR\r\n";

            string bodyTemplate = "\r\n{0}\r\n";
            string interfaceString = string.Format(interfaceTemplate, sName);
            string bodyString = string.Format(bodyTemplate, body);

            xw1.WriteElementString("interface", interfaceString);
            xw1.WriteElementString("body", bodyString);

            // The first call closes pou and the second closes language-model; Close flushes the
            // writer before the StringWriter is read.
            xw1.WriteEndElement();
            xw1.WriteEndElement();
            xw1.Close();
            string sLM = sw1.ToString();
            return sLM;
        }
    }
    #endregion
}
