using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The code generated for a visualisation: 138's STCodeGenerator writes its function block
    /// (NAME__vis) from the placed elements, with the Guids that the object keeps for it.
    /// </summary>
    public partial class VisualObject
    {
        /// <summary>The language model of the visualisation as the platform reads it (pou and method elements).</summary>
        public string GetLanguageModel()
        {
            ILibraryIdentifiers idents = LibraryIdentifiersFactory.CreateLibraryIdentifiers(MetaObject);
            VisualizationInterfaceInfo itfInfo = _interface.Trim().Length > 0 ? new VisualizationInterfaceInfo(_interface) : null;
            UniqueIdentifierGenerator ids = new UniqueIdentifierGenerator();
            CodeGenContext context = new CodeGenContext(this, itfInfo, ids, idents, null, null);
            if (!FitsVersion(_languageModelEntries.VisuFbDescription, context.MajorLanguageModelVersion))
                _languageModelEntries.RecreateVisuFbDescription(context.MajorLanguageModelVersion, false);
            STCodeGenerator generator = new STCodeGenerator(_languageModelEntries.VisuFbDescription, new ComplexInputInstanceList(ids), context, VisualUsageType.Visualization);
            string stCode = generator.Generate(new GlobalErrorChecks(context), new string[0], VisualUsageType.Visualization, null);
            return string.Format("<language-model object-id=\"{0}\">{1}</language-model>", MetaObject.ObjectGuid, stCode);
        }

        /// <summary>Whether the kept description has the methods of the version (others, such as the user management's, may be added) (made for another version, it is made again).</summary>
        private static bool FitsVersion(GenericFbDescription desc, MajorLanguageModelVersion version)
        {
            if (desc == null)
                return false;
            System.Collections.Hashtable methods = STCodeGenerator.CreateFbDescription(version, false).Methods;
            foreach (object stName in methods.Keys)
                if (!desc.Methods.ContainsKey(stName))
                    return false;
            return true;
        }

        /// <summary>The interfaces and bodies of the generated language model, as the platform's compiler reads texts.</summary>
        public ITextDocument[] GetSourceDocuments()
        {
            if (MetaObject == null)
                return new ITextDocument[0];
            XmlDocument lm = new XmlDocument();
            lm.LoadXml(GetLanguageModel());
            List<ITextDocument> documents = new List<ITextDocument>();
            foreach (XmlElement element in lm.SelectNodes("//interface|//body"))
                documents.Add(new PELTELOR.ElreVia.TextDocument.TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n', ' ')));
            return documents.ToArray();
        }
    }
}
