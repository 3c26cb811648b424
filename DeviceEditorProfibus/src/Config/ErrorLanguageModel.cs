using System.Collections.Generic;
using System;
using System.IO;
using System.Xml;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.Config
{
	class ErrorLanguageModel
	{
		/// <summary>
		/// 囹 : GUID des unbenennbaren POU's
		/// </summary>
		public static readonly Guid ProfibusErrorGuid = new Guid("{B89877B0-B6FD-4389-914E-3A277ECA6C34}");

		/// <summary>
		/// 囹 : Erzeuge das Sprachmodell
		/// </summary>
		internal static string Create(Guid applicationGuid, List<CompileError> compileErrors)
		{
			// ST-Impl.
			string stBody = string.Empty;
			StringBuilder sbBody = new StringBuilder();
			foreach (var errCmp in compileErrors)
			{
				sbBody.AppendFormat("{{messageguid '{0}'}}\n", errCmp.objectGuid);
				sbBody.Append("{error '" + errCmp.errorMessage + "' show_compile}\n\r");
			}
			stBody = sbBody.ToString();

			StringWriter sw = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(sw);
			writer.WriteStartElement("language-model");
			writer.WriteAttributeString("application-id", XmlConvert.ToString(applicationGuid));
			writer.WriteStartElement("pou");
			writer.WriteAttributeString("id", XmlConvert.ToString(ProfibusErrorGuid));
			string pouName = "Profibus_Errors";
			writer.WriteAttributeString("name", pouName);
			// The doubled braces survive string.Format as single braces, so the output reads
			// {attribute ...} and {implicit}.
			string stMask = "\r\n{{attribute 'signature_flag' := '1073741824'}}\r\n{{implicit}}\r\nPROGRAM {0}\r\nVAR\r\nEND_VAR\r\n";
			string stBodyMask = "\r\n{0}\r\n";
			string interfaceSection = string.Format(stMask, pouName);
			string bodySection = string.Format(stBodyMask, stBody);
			writer.WriteElementString("interface", interfaceSection);
			writer.WriteElementString("body", bodySection);
			writer.WriteEndElement();				// pou
			writer.WriteEndElement();				// language-model
			// Closing the writer flushes pending output into the StringWriter before its text is
			// read.
			writer.Close();
			string xmlLanguageModel = sw.ToString();
			return xmlLanguageModel;
		}
	}
}
