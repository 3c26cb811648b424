using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// What the platform asks of the address manager beside its own members: the texts of its
    /// language model (the POU of the address errors).
    /// </summary>
    public partial class AddressManagerFactory
    {
        public ITextDocument[] GetSourceDocuments()
        {
            XmlDocument lm = new XmlDocument();
            lm.LoadXml(GetLanguageModel());
            List<ITextDocument> documents = new List<ITextDocument>();
            foreach (XmlElement element in lm.SelectNodes("//interface|//body"))
                documents.Add(new TextDocument.TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n')));
            return documents.ToArray();
        }
    }
}
